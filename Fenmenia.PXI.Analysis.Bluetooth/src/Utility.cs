/*
 * Loads the native Bluetooth analysis library at most once per process, optionally rejects it if
 * its four-part version is older than required, and turns negative native status codes into
 * exceptions. The static handle is shared state: LoadDLL sets or clears it, and DllLoaded reports
 * it.
 */
using System;
using System.Linq;
using System.Security;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    class Utility
    {
        /// <summary>
        /// Non-zero after a successful load; reset to zero if the version check fails, so a later
        /// LoadDLL call tries again.
        /// </summary>
        static System.IntPtr dllHandle = System.IntPtr.Zero;
        
        [DllImport("Kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);

        public static void LoadDLL(string path, System.Version version)
        {
            if (dllHandle != System.IntPtr.Zero)
                return;
            if (path == null)
            {
                // A null path falls back to the default library name, which LoadLibrary resolves
                // through the normal Windows DLL search order.
                path = @"afBluetoothDll.dll";
                dllHandle = LoadLibrary(path);
            }
            else
                dllHandle = LoadLibrary(path);

            if (dllHandle == System.IntPtr.Zero)
                throw new AnalysisException(string.Format("Cannot load {0}", path));

            // check the dll version
            if (version != null)
            {
                int[] DLLVersion = new int[4];
                int error = Imports.afBluetoothDll_GetVersion(DLLVersion);
                // The handle is cleared before CheckError throws, so DllLoaded reads false after a
                // failed version query.
                if (error < 0) dllHandle = IntPtr.Zero;
                CheckError(error);

                bool ok = true;
                if (version.Major > DLLVersion[0])
                    ok = false;
                else if (version.Major == DLLVersion[0])
                {
                    if (version.Minor > DLLVersion[1])
                        ok = false;
                    else if (version.Minor == DLLVersion[1])
                    {
                        if (version.Build > DLLVersion[2])
                            ok = false;
                        else if (version.Build == DLLVersion[2])
                        {
                            if (version.Revision > DLLVersion[3])
                                ok = false;
                        }
                    }
                }

                if (!ok)
                {
                    dllHandle = IntPtr.Zero;
                    throw new AnalysisException(string.Format("Version {0} is less than required: {1}", string.Join(".", DLLVersion), version));
                }
            }
        }

        public static void CheckError(int err)
        {
            if (err >= 0)
                return;
            // Codes at or below -16384 are Bluetooth-specific errors. Other negative codes become
            // measurement errors, with message text from the library.
            if (err <= -16384)
                throw new BluetoothErrorException((BluetoothError)err);
            throw new AnalysisErrorException((MeasError)err, Bluetooth.GetErrorMsgInternal(err));
        }

        internal static bool DllLoaded { get { return dllHandle != System.IntPtr.Zero; } }
    }
}
