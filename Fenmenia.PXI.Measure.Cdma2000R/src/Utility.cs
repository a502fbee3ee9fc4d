using System;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Util
	/// </summary>
	internal class Utility			
		{
		//--------------------------
		// P/Invoked Methods
		//-------
		[DllImport("Kernel32.dll")]
		private static extern IntPtr LoadLibrary(String path);
		//-------------------

		public static void LoadDLL(String path, Version version)
		{
			// Loading happens only once; later calls return at once, even with a different path or
			// version.
			if (dllHandle != IntPtr.Zero) return;

			if (path == null)
			{
				path = "afMeasureCdma2000RDll.dll";
				dllHandle = LoadLibrary(path);
			}
			else 
				dllHandle = LoadLibrary(path);

			if (dllHandle == IntPtr.Zero) throw new Common.MeasurementException(String.Format("Cannot load {0}", path));

			if (version != null)
			{
				// The library fills four fields: major, minor, build and revision.
				int[] ver = new int[4];
				int err = Imports.afMeasureCdma2000RDll_GetVersion(ver);
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);

				// The loaded version passes when it is at least the required one, compared field
				// by field from major to revision; an equal version also passes.
				bool mismatch = true;
				//major
				if (version.Major < ver[0])
					mismatch = false;
				else if	(version.Major == ver[0])
				{
					//minor
					if (version.Minor < ver[1])
						mismatch = false;
					else if(version.Minor == ver[1])
					{
						//build
						if (version.Build < ver[2])
							mismatch = false;
						else if(version.Build == ver[2])
						{
							//revision
							if (version.Revision < ver[3])
								mismatch = false;
							else if(version.Revision == ver[3])
								mismatch = false;
						}
					}
				}

				if (mismatch == true)
				{
					dllHandle = IntPtr.Zero;
					throw new Common.MeasurementException(String.Format("Version {0} is less than required: {1}", String.Join(".", ver), version));
				}
			}
		}
		
		/// <summary>
		/// Warning delegate
		/// </summary>
		public delegate void WarningHandler(Enum err);

		/// <summary>
		/// Warning event.
		/// Raised when the measurement returns a warning.
		/// </summary>
		public static event WarningHandler Warning;

		/// <summary>
		/// Checks the return value from a method call.
		/// If it is a an error then throws an exception.
		/// If it is a warning then raises the Warning event.
		/// </summary>
		public static void CheckError(int err)
		{
			if (err < 0)
			{
				// Codes at or below the library's own base are CDMA2000 reverse-link errors;
				// negative codes above it map to the shared measurement errors.
				if (err <= (int)Cdma2000RError.MEASURE_ERROR_CDMA2000R_BASE)
					throw new Cdma2000RErrorException((Cdma2000RError)err);
				else
					throw new Common.MeasurementErrorException((Common.MeasureError)err, Cdma2000R.GetErrorMsgInternal(err));
			}
			
			if (err > 0)
				if (Warning != null)
				{
					// Positive codes at or above the CDMA2000 base become the library's own
					// warnings, lower ones the shared warnings. With no subscriber, warnings are
					// dropped.
					if (err >= (int)Cdma2000RWarning.MEASURE_WARN_CDMA2000R_BASE)
						Warning((Cdma2000RWarning)err);
					else
						Warning((Common.MeasureWarning)err);
				}
		}
		//-------------------------------------

		private static IntPtr dllHandle = IntPtr.Zero;

		internal static bool DllLoaded
		{
			get
			{return dllHandle != IntPtr.Zero;}
		}
	}

}
