/*
 * Loads the native measurement dll once per process. When a minimum version is given, it checks
 * the dll's four-part version against it and clears the stored handle on failure, so a later call
 * tries again. CheckError turns dll return codes into outcomes: zero passes, positive codes raise
 * the Warning event, and negative codes throw. DllLoaded reports whether a handle is held.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This module provides utility functions to this assembly.
	/// </summary>
	internal class Utility
	{
		private static IntPtr dllHandle = IntPtr.Zero;

		[DllImport("Kernel32.dll")]
		private static extern IntPtr LoadLibrary(string path);

		/// <summary>
		/// Load the dll, and check version if needed.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="version"></param>
		public static void LoadDLL(string path, Version version)
		{
			if (dllHandle != IntPtr.Zero) // already loaded
				return;

			if (path == null)
			{
				path = "afMeasureFSTDll.dll";
				dllHandle = LoadLibrary(path);
			}
			else
				dllHandle = LoadLibrary(path);

			if (dllHandle == IntPtr.Zero)
				throw new MeasurementException(string.Format("Cannot load {0}", path));

			if (version != null) // check version
			{
				int[] curVer = new int[] {0, 0, 0, 0};
				// The four slots are read as major, minor, build and revision; a negative code
				// clears the handle before CheckError throws.
				int err = Imports.afMeasureFSTDll_GetVersion(curVer);
				if (err < 0) dllHandle = IntPtr.Zero;
				CheckError(err);

				bool fSuccess = true;
				if (version.Major > curVer[0])
					fSuccess = false;
				else if (version.Major == curVer[0])
				{
					if (version.Minor > curVer[1])
						fSuccess = false;
					else if (version.Minor == curVer[1])
					{
						if (version.Build > curVer[2])
							fSuccess = false;
						else if (version.Build == curVer[2])
						{
							if (version.Revision > curVer[3])
								fSuccess = false;
						}
					}
				}
				if (!fSuccess)
				{
					dllHandle = IntPtr.Zero;
					string msg = string.Format("Version {0} is less than required: {1}", string.Join(".", curVer), version);
					throw new MeasurementException(msg);
				}
			} // if (version != null)
		}

		//-------------------------------------------------------------------
		public delegate void WarningHandler(Enum err);

		private static WarningHandler warningd = null;
		/// <summary>
		/// Occurs when a call into the dll returns a warning code.
		/// </summary>
		public static event WarningHandler Warning
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				warningd = (WarningHandler) Delegate.Combine(warningd,
					value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				warningd = (WarningHandler) Delegate.Remove(warningd,
					value);
			}
		}

		public static void CheckError(int err)
		{
			if (err >= 0)
			{
				if (err > 0 && warningd != null) // warning
					warningd((MeasureWarning)err);
				return;
			}

			// Codes at or below -0x4000 become FSTError; other negative codes become the shared
			// MeasureError, with text from FST.
			if (err <= -0x4000) // module specific
				throw new FSTErrorException((FSTError)err);

			throw new MeasurementErrorException((MeasureError)err, FST.GetErrorMsgInternal(err));
		}

		internal static bool DllLoaded
		{
			get
			{
				return dllHandle != IntPtr.Zero;
			}
		}
	}
}
