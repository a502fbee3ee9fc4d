/*
 * Loads the native Bluetooth BER library into the process once and, if asked, checks that its
 * four-part version is at least a required one. After that it turns negative native return codes
 * into exceptions. LoadDLL records the module handle in a static field, which DllLoaded reads.
 * CheckError is the shared check for native results and gets general error text from
 * BluetoothBer.GetErrorMsgInternal.
 */
using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    //! \cond DUMMY
    /// <summary>
    /// Not for user use.
    /// Utility class.
    /// </summary>
    class Utility
    {
        [DllImport("Kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);
        /// <summary>
        /// Zero means not loaded or rejected; once it is nonzero, later LoadDLL calls return at
        /// once, whatever path or version they pass.
        /// </summary>
        static IntPtr dllHandle = IntPtr.Zero;

        public static void LoadDLL(string path, Version version)
        {
            if(dllHandle != IntPtr.Zero)
                return; // If user defines the search path we are not able to check the ordering so 
                // we assume the library is already correct

            if (path == null)
            {
                path = "afBluetoothBerDll.dll";
                // A bare file name lets the normal Windows DLL search order find the library.
                dllHandle = LoadLibrary(path);
            }
            else
			{
                dllHandle = LoadLibrary(path);
            }
        
            if (dllHandle == IntPtr.Zero)
            {
                throw new AnalysisException(
                    String.Format("Cannot load {0}", path));
            }

            if (version != null)
            {
                // Check version
                int[] analysisVersion = new int[4];
                int err;
                err = Imports.afBluetoothBerDll_GetVersion(analysisVersion);
                // The handle is cleared before CheckError throws, so DllLoaded reports false after
                // a failed version query.
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);
                bool ver_ok = true;
                if (version.Major > analysisVersion[0])
                    ver_ok = false;
                else if (version.Major == analysisVersion[0])
                {
                    if (version.Minor > analysisVersion[1])
                        ver_ok = false;
                    else if (version.Minor == analysisVersion[1])
                    {
                        if (version.Build > analysisVersion[2])
                            ver_ok = false;
                        else if (version.Build == analysisVersion[2])
                        {
                            if (version.Revision > analysisVersion[3])
                                ver_ok = false;
                            else if (version.Revision == analysisVersion[3])
                                ver_ok = true;
                        }
                    }
                }
                if (!ver_ok)
                {
                    dllHandle = IntPtr.Zero;
                    String msg = String.Format("Version {0} is less than required: {1}",
                        String.Join(".", analysisVersion), version);
                    throw new AnalysisException(msg);
                }
            }
        }

        internal static bool DllLoaded
        {
            get { return dllHandle != IntPtr.Zero; }
        }

        public static void CheckError(int err)
        {
            if (err >= 0)
                return; // Not an error

            // Codes at or below -16384 are Bluetooth BER errors; for example -16384 raises
            // BluetoothBerErrorException. Higher negatives such as -5 become general MeasError
            // exceptions.
            if (err <= -16384)
                throw new BluetoothBerErrorException((BluetoothBerError)err);
            throw new AnalysisErrorException((MeasError)err, BluetoothBer.GetErrorMsgInternal(err));
        }
    }
    //! \endcond
}
