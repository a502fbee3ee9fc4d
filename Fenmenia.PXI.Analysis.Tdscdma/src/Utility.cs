/*
 * Loads afTdscdmaDll.dll, or the library at a given path, once per process, and can reject it when
 * its reported version is below a required minimum. One static handle records the load for
 * DllLoaded and is reset on each failure. CheckError turns the negative status codes returned by
 * Imports calls into exceptions, split by range into Tdscdma-specific and general measurement
 * errors.
 */
using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    class Utility
    {
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
        static extern IntPtr LoadLibrary(string path);

        static IntPtr dllHandle = IntPtr.Zero;
        internal static bool DllLoaded
        {
            get { return dllHandle != IntPtr.Zero; }
        }

        public static void LoadDLL(string path, Version version)
        {
            // Later calls return here, so a higher minimum version passed to them is never
            // checked.
            if (dllHandle != IntPtr.Zero)
            {
                return;
            }

            if (null == path)
            {
                path = "afTdscdmaDll.dll";

                dllHandle = LoadLibrary(path);
            }
            else
            {
                dllHandle = LoadLibrary(path);
            }

            if (dllHandle == IntPtr.Zero)
            {
                throw new AnalysisException(string.Format("Cannot load {0}", path));
            }

            if (null != version)
            {
                // GetVersion fills the four slots in the order major, minor, build, revision,
                // matching the comparison below.
                int[] ver = new int[4];
                int err = Imports.afTdscdmaDll_GetVersion(ver);
                // Cleared before CheckError throws, so a failed version query leaves DllLoaded
                // false and a later call can retry.
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);

                bool verOk = true;
                if (ver[0] < version.Major)
                {
                    verOk = false;
                }
                else if (version.Major == ver[0])
                {
                    if (ver[1] < version.Minor)
                    {
                        verOk = false;
                    }
                    else if (version.Minor == ver[1])
                    {
                        if (ver[2] < version.Build)
                        {
                            verOk = false;
                        }
                        else if (version.Build == ver[2])
                        {
                            if (ver[3] < version.Revision)
                            {
                                verOk = false;
                            }
                        }
                    }
                }

                if (!verOk)
                {
                    dllHandle = IntPtr.Zero;
                    throw new AnalysisException(string.Format("Version {0} is less than required: {1}", string.Join(".", Array.ConvertAll(ver, v => v.ToString())), version));
                }
            }
        }

        public static void CheckError(int err)
        {
            if (err >= 0)
            {
                return;
            }

            // Codes at or below -16384 are specific to this analysis and map to TdscdmaError;
            // other negative codes are general measurement errors.
            if (err <= -16384)
            {
                throw new TdscdmaErrorException((TdscdmaError)err);
            }

            // For example, -16385 gives a TdscdmaErrorException and -5 a measurement error.
            throw new AnalysisErrorException((MeasError)err, Tdscdma.GetErrorMsgInternal(err));
        }
    }
}
