using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary> Collection of utility methods for this assembly. </summary>
	internal class Utility
	{
		public delegate void WarningHandler(System.Enum err);
		private static WarningHandler m_warningHandler;

		// Use Kernel32.dll to load dlls and get a library handle
		[DllImport("Kernel32.dll")]
		private static extern IntPtr LoadLibrary(string path);
		
		/// <summary> Method to load the required C/C++ DLL </summary>
		/// <remarks>This method is automatically called by the constructors of any other objects in this assembly - 
		///   typically the application programmer does not call this method.
		///   May be called on its own to determine if the DLL is available.
		/// </remarks>
		/// <param name="path"> Path to the afMeasureSpectrumDll.dll DLL. 
		///   If null it defaults to the expected dll name.
		/// </param>
		/// <param name="version">If not null, check DLL version is at least major, minor, build, revision.
		///   Otherwise, just check the DLL exists (if not already loaded)
		/// </param>
		public static void LoadDLL(String path, Version version)
		{		
			// Load the DLL only if necessary - do nothing if it is already loaded
			if (dllHandle == IntPtr.Zero)
			{
				if (path==null)
				{
					path = "afMeasureSpectrumDll.dll";
					dllHandle = LoadLibrary(path);
				}
				else
				{
					// Load it from the specified path
					dllHandle = LoadLibrary(path);
				}
				// If not OK, throw exception
				if (dllHandle == IntPtr.Zero)
				{
					// The handle stays zero here, so a later call tries the load again.
					throw new MeasurementException(string.Format("Cannot load {0}", path));
				}
				// The version is checked only on the call that loads the library. Once it is
				// loaded, later calls skip the check.
				if (version != null)
				{
					// Query the version of the DLL - throws exception if not OK
					int[] ver = new int[4];
					int err = Imports.afMeasureSpectrumDll_GetVersion(ver);
					if (err < 0) dllHandle = IntPtr.Zero;
					CheckError(err);
					// Compare the version of the DLL with requirements
					// OK if the DLL version is the same as or greater than the required version
					bool ok = true;
					if (version.Major > ver[0]) ok = false;
					else if (version.Major == ver[0])
					{
						if (version.Minor > ver[1]) ok = false;
						else if (version.Minor == ver[1])
						{
							if (version.Build > ver[2]) ok = false;
							else if (version.Build == ver[2])
							{
								if (version.Revision > ver[3]) ok = false;
							}
						}
					}
					if (!ok)
					{
						dllHandle = IntPtr.Zero;
						// Throw exception
						throw new MeasurementException(string.Format("Version {0} is less than required: {1}", string.Join(".", ver), version));                
					}
				}
			}
		}
		
		/// <summary>Event to be fired if a warning is received from the C++ code</summary>
		public static event WarningHandler Warning
		{
			// Synchronized on static accessors locks the type, so concurrent subscribe and
			// unsubscribe calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				m_warningHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				m_warningHandler -= value;
			}
		}

		/// <summary>Check error return value from the C++ code method calls</summary>
		/// <param name="err">error return code from the method call</param>
		public static void CheckError(int err)
		{
			if (err < 0)
			{
				// Codes at or below -16384 are spectrum errors; other negative codes are
				// measurement errors, which carry the library's message text.
				if (err <= -16384)
				{
					throw (new SpectrumErrorException((SpectrumError)err));
				}
				throw (new MeasurementErrorException((MeasureError)err, Spectrum.GetErrorMsgInternal(err)));
			}
			else if (err > 0)
			{
				// Positive codes are warnings, and they are dropped when nothing has subscribed.
				if (m_warningHandler != null)
				{
					m_warningHandler((MeasureWarning)err);
				}
			}
		}

		/// <summary>Determine if DLL is already loaded</summary>
		internal static bool DllLoaded
		{
			get
			{
				return (dllHandle != IntPtr.Zero);
			}
		}

		private static IntPtr dllHandle = IntPtr.Zero;
	}
}
