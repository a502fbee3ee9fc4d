using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Utility class to carry out some basic function.  e.g. DLL loading
	/// </summary>
	class Utility
	{
		#region Variables
		/// <summary>
		/// Non-zero once loaded; the handle is kept and the library is never unloaded.
		/// </summary>
		static IntPtr dllHandle = IntPtr.Zero;
		#endregion
		#region Methods

		#region Imports

		[DllImport("Kernel32.dll")]
		private extern static IntPtr LoadLibrary(string path);

		#endregion

		/// <summary>
		/// explicitly load the dll
		/// </summary>
		/// <param name="path">the full path to the dll.  Null can be used if the dll is installed in the AIM directory</param>
		/// <param name="version">the minimum version required. If null the version check is ignored</param>
		public static void LoadDLL(string path, Version version)
		{
			// don't load the dll twice
			if (dllHandle != IntPtr.Zero) return;

			if(path==null)
			{
				path = "afSpectrumDll.dll";
			}
			dllHandle = LoadLibrary(path);

			// check the library loaded ok
			if (dllHandle == IntPtr.Zero)
			{
				throw new AnalysisException(String.Format("Cannot load {0}", path));
			}

			// now check the version number
			if (version != null)
			{
				int[] val = new int[4];
				int err = Imports.afSpectrumDll_GetVersion(val);
				if (err < 0) dllHandle = IntPtr.Zero;
				CheckError(err);

				bool pass = true;
				// check each number in turn
				if (val[0] < version.Major) pass = false;
				else if (val[0] == version.Major)
				{
					if (val[1] < version.Minor) pass = false;
					else if (val[1] == version.Minor)
					{
						if (val[2] < version.Build) pass = false;
						else if (val[2] == version.Build)
						{
							if (val[3] < version.Revision) pass = false;
						}
					}
				}

				// version number is not high enough
				if (!pass)
				{
					dllHandle = IntPtr.Zero;
					throw new AnalysisException(String.Format("Version {0} is less than required: {1}", String.Join(".", val), version));
				}
			}
		}

		/// <summary>
		/// util method to wrap af errors to exceptions. The spectrum DLL has no error codes of
		/// its own, so every negative code is a measurement error.
		/// </summary>
		/// <param name="err"></param>
		public static void CheckError(int err)
		{
			if (err >= 0)
			{
				return;
			}
			throw new AnalysisErrorException((MeasError)err, Spectrum.GetErrorMsgInternal(err));
		}
		#endregion

		#region Properties
		internal static bool DllLoaded
		{
			get { return (dllHandle != IntPtr.Zero); }
		}
		#endregion

	}
}
