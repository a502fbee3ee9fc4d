using System;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Measure
{
    class Utility
    {
        // This code is in separate file so that we should be able to replace it with a Base Utility code.

        // --- Private
        static IntPtr dllHandle = new IntPtr(0);                // Handel to Measure Dll
        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr LoadLibrary(string path);

        // BaseLoadDll  Load Mearusre specific Measure DLL and check it's version.
        public static void LoadDLL(string path, Version version)
        {
            // A second call returns here, so its path and version are ignored and no version check
            // runs again.
            if (dllHandle != IntPtr.Zero) 
                return;                                             // Dll already loaded

            // Load specific DLL
            if (path == null)
            {
                // Default - load Fenmenia afMeasureTdscdmaDll
                path = @"afMeasureTdscdmaDll.dll";          // Hard wired to exclude others unless path specified
                dllHandle = LoadLibrary(path);
            }
            else dllHandle = LoadLibrary(path);             // Load defined Measure DLL

            // On failure the handle stays zero, so a later call can try again.
            if (dllHandle == IntPtr.Zero)
            {
                throw new Common.MeasurementException(string.Format("Cannot load {0}", path));
            }

            // Check DLL version
            if (version != null)
            {
                int[] dllVersion = new int[4];          // Store version number locally
                int err;
                err = Imports.afMeasureTdscdmaDll_GetVersion(dllVersion);
                // A failing version read throws here, before any comparison.
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);

                bool less = true;
                if (version.Major < dllVersion[0]) less = false;
                else if (version.Major == dllVersion[0])
                {
                    if (version.Minor < dllVersion[1]) less = false;
                    else if (version.Minor == dllVersion[1])
                    {
                        if (version.Build < dllVersion[2]) less = false;
                        else if (version.Build == dllVersion[2])
                        {
                            if (version.Revision < dllVersion[3]) less = false;
                            else if (version.Revision == dllVersion[3]) less = false;
                        }
                    }
                }
                if (less)
                {
                    dllHandle = IntPtr.Zero;
                    throw new Common.MeasurementException(string.Format("Version {0} is less than required: {1}", string.Join(".", dllVersion), version));
                }
            }
            return;
        }

        // Warning Handler
        static public event WarningHandler Warning;
        public delegate void WarningHandler(Enum err);

        // Error checking
        static public void CheckError(int err)
        {
            if (err < 0)
            {
                // Codes at or below -16384 are TD-SCDMA errors; codes from -16383 to -1 are
                // measurement errors.
                if (err <= -16384)
                {
                    throw new TdscdmaErrorException((TdscdmaError)err);
                }
                else
                {
                    throw new Common.MeasurementErrorException((Common.MeasureError)err, Tdscdma.GetErrorMsgInternal(err));
                }
            }
            else if (err > 0)
            {
                // Without a subscriber, positive codes are dropped; zero is success and does
                // nothing.
                if (Warning != null)
                {
                    // Warnings split the same way: 16384 and above are TD-SCDMA.
                    if (err >= 16384)
                    {								// TD-SCDMA warning
                        Warning((TdscdmaWarning)err);
                    }
                    else
                    {														// Measure specfic warning
                        Warning((Common.MeasureWarning)err);
                    }
                }
            }
        }

        // Test of the state of the internal Dll load handle.
        internal static bool DllLoaded
        {
            get
            {
                return dllHandle != IntPtr.Zero;
            }
        }
    }
}
