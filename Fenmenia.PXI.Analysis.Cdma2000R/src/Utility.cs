/*
 * Loads the native CDMA2000 analysis library once per process and can check that its reported
 * version is at least a required one. It also turns negative return codes from the native calls
 * into exceptions.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// This class implements some utility functions.
    /// </summary>
    internal class Utility
    {
//------------------------------------------------------------------------------------------------
        /// <summary>
        ///  Load the DLL.
        /// </summary>
        /// <param name="path"></param>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);

        /// <summary>
        /// Non-zero once LoadDLL has loaded the library and passed the version check; it is reset
        /// to zero when either check fails.
        /// </summary>
        static private IntPtr dllHandle = IntPtr.Zero;

        public static void LoadDLL(string path, Version version)
        {
            // A second call after a successful load does nothing, even with a different path or
            // version.
            if (dllHandle != IntPtr.Zero) return;

            if (path == null)
            {
                // With no path, the bare file name is loaded, leaving the search for it to
                // LoadLibrary.
                path = "afCDMA2000RDll.dll";
                dllHandle = LoadLibrary(path);
            }
            else
                dllHandle = LoadLibrary(path);

            if (dllHandle == IntPtr.Zero)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(string.Format("Cannot load {0}", path));

            //Check the version number
            if (version != null)
            {
                int[] ver = new int[4];
                int ret = Imports.afCdma2000RDll_GetVersion(ver);
                // Clearing the handle before CheckError throws keeps DllLoaded false, so a later
                // LoadDLL call tries again.
                if (ret < 0) dllHandle = IntPtr.Zero;
                Utility.CheckError(ret);

                bool b = true;
                if (version.Major > ver[0])
                    b = false;
                else if (version.Major == ver[0])
                {
                    if (version.Minor > ver[1])
                        b = false;
                    else if (version.Minor == ver[1])
                    {
                        if (version.Build > ver[2])
                            b = false;
                        else if (version.Build == ver[2])
                        {
                            if (version.Revision > ver[3])
                                b = false;
                        }
                    }
                }

                if (!b)
                {
                    dllHandle = IntPtr.Zero;
                    throw new Fenmenia.PXI.Analysis.Common.AnalysisException(string.Format("Version {0} is less than required: {1}", string.Join(".", ver), version));
                }
            }
        }

        internal static bool DllLoaded { get { return (dllHandle != IntPtr.Zero); } }


//------------------------------------------------------------------------------------------------
        /// <summary>
        ///  Convert error code to exception.
        /// </summary>
        /// <param name="err"></param>
        public static void CheckError(int err)
        {
            if (err >= 0)
                return;

            // Codes at or below -16384 map to the library's own error type; other negative codes
            // become a shared error carrying the text from GetErrorMsgInternal.
            if (err <= -16384)
                throw new Cdma2000RErrorException((Cdma2000RError)err);
            else
                throw new Fenmenia.PXI.Analysis.Common.AnalysisErrorException((Fenmenia.PXI.Analysis.Common.MeasError)err,
                                                                              Cdma2000R.GetErrorMsgInternal(err));
        }

    }
}
