using System;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Analysis
{
    //
    // Interop functions and constants
    //
    class Utility
    {
        // ----------------------------------------
        // Functions
        // ----------------------------------------
        [DllImport("Kernel32.dll", CharSet=CharSet.Ansi)]
        private static extern IntPtr LoadLibrary (string path);

        /// <summary>
        /// Dynamically load the specified DLL and optionally check its version
        /// </summary>
        /// <param name="path">Path to DLL or name of DLL</param>
        /// <param name="version">Minimum version required</param>
        public static void LoadDLL(String path, System.Version version)
        {
            // The handle is static, so the first successful load serves every instance. A later
            // call returns here and ignores its own path and version.
            if (dllHandle != IntPtr.Zero)
            {
                // DLL already loaded
                return;
            }

            // Load the DLL
            if (path == null)
            {
                // Default path and name
                path           = "afPolarAlignDll.dll";
                // A bare file name lets LoadLibrary search the Windows DLL search order.
                dllHandle      = LoadLibrary(path);
            }
            else
            {
                dllHandle      = LoadLibrary(path);
            }

            // Check success
            if (dllHandle == IntPtr.Zero)
            {
                // Load error
                throw new Common.AnalysisException(String.Format("Cannot load {0}", path));
            }

            // Check version
            if (version != null)
            {
                // Check versions
                Int32[] v = new Int32[4];
                Int32 err;
                // This import names the same file, so it binds to the module just loaded rather
                // than loading another copy.
                err = Imports.afPolarAlignDll_GetVersion(v);
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);

                // Check required version
                bool ok = true;
                if (version.Major > v[0])
                {
                    ok = false;
                }
                else if (version.Major == v[0])
                {
                    if (version.Minor > v[1])
                    {
                        ok = false;
                    }
                    else if (version.Minor == v[1])
                    {
                        if (version.Build > v[2])
                        {
                            ok = false;
                        }
                        else if (version.Build == v[2])
                        {
                            if (version.Revision > v[3])
                            {
                                ok = false;
                            }
                        }
                    }
                }

                // Check version
                if (ok == false)
                {
                    dllHandle = IntPtr.Zero;
                    throw new Common.AnalysisException(String.Format("Version {0} is less than required: {1}", new System.Version(v[0], v[1], v[2], v[3]), version));
                }
            }
        }

        /// <summary>
        /// Check an analysis error code and raise an Fenmenia PXI Analysis exception if a fault was
        /// detected.
        /// </summary>
        /// <param name="err">The error code (A_OK=Success)</param>
        public static void CheckError(int err)
        {
            // Check for success or error
            if (err >= 0)
                return;

            // Analysis Library error
            if (err <= -16384)
            {
                // PolarAlign error
                throw new PolarAlignErrorException((PolarAlignError) err);
            }
            // Measurement error
            throw new Common.AnalysisErrorException((Common.MeasError) err, PolarAlign.GetErrorMsgInternal(err));
        }

        // ----------------------------------------
        // Properties
        // ----------------------------------------
        internal static bool DllLoaded
        {
            // Only the static handle decides this. Error message lookup depends on it.
            get { return dllHandle != IntPtr.Zero; }
        }

        // ----------------------------------------
        // Fields
        // ----------------------------------------
        private static IntPtr dllHandle      = IntPtr.Zero;
    }
}
