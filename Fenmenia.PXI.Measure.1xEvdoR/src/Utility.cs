/*
 * Loads the native measurement library at most once per process, optionally checks its reported
 * version against a required minimum, and turns the library's integer status codes into warnings
 * or exceptions. LoadDLL keeps the handle in a static field that DllLoaded reads. CheckError
 * raises the Warning event for positive codes and throws for negative ones, picking the
 * standard-specific or the general enum by whether the magnitude reaches 16384.
 */
using Fenmenia.PXI.Measure.Common;
using System;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Measure
{
    class Utility
    {
        private static IntPtr dllHandle = IntPtr.Zero;

        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string path);

        public static void LoadDLL(string path, Version version)
        {
            // Once a handle is held, later calls neither reload the library nor recheck the
            // version.
            if (dllHandle != IntPtr.Zero)
                return;

            if (path == null)
            {
                // With no path given, this default file name is passed to LoadLibrary.
                path = "afMeasure1xEvdoRDll.dll";
                dllHandle = LoadLibrary(path);
            }
            else
            {
                dllHandle = LoadLibrary(path);
            }

            if (dllHandle == IntPtr.Zero)
            {
                throw new MeasurementException(String.Format("Cannot load {0}", path));
            }
            if (version != null)
            {
                int[] ver = new int[4];
                int err = Imports.afMeasure1xEvdoRDll_GetVersion(ver);
                // The handle is cleared before CheckError throws, so DllLoaded then reports false.
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);
                bool v = true;

                if (version.Major > ver[0])
                {
                    v = false;
                }
                else if (version.Major == ver[0])
                {
                    if (version.Minor > ver[1])
                    {
                        v = false;
                    }
                    else if (version.Minor == ver[1])
                    {
                        if (version.Build > ver[2])
                        {
                            v = false;
                        }
                        else if (version.Build == ver[2])
                        {
                            if (version.Revision > ver[3])
                            {
                                v = false;
                            }
                            else if (version.Revision == ver[3])
                            {
                                //version OK
                            }
                        }
                    }
                }
                if (!v)
                {
                    // Clearing the handle makes DllLoaded false and lets a later LoadDLL call try
                    // again.
                    dllHandle = IntPtr.Zero;
                    throw new MeasurementException(String.Format("Version {0} is less than required: {1}", String.Join(".", ver), version));
                }
            }
        }

        /// <summary>
        /// measurement level warning
        /// </summary>
        public static event WarningHandler Warning;

        public delegate void WarningHandler(Enum err);

        public static void CheckError(int err)
        {
            if (err >= 0)
            {
                // The handler is copied to a local so an unsubscribe between the null check and
                // Invoke cannot leave it null.
                WarningHandler handler = Warning;
                if (err > 0 && handler != null)
                {
                    // A code of 16384 or more maps to _1xEvdoRWarning, and 1 to 16383 maps to
                    // MeasureWarning. Zero raises nothing.
                    if (err >= 16384)
                    {
                        handler.Invoke((_1xEvdoRWarning)err);
                    }
                    else
                    {
                        handler.Invoke((MeasureWarning)err);
                    }
                }
                return;
            }

            // Codes of -16384 and below map to _1xEvdoRError. Codes from -1 to -16383 map to
            // MeasureError, with a message fetched from the library.
            if (err <= -16384)
            {
                throw new _1xEvdoRErrorException((_1xEvdoRError)err);
            }
            
            throw new MeasurementErrorException((MeasureError)err, _1xEvdoR.GetErrorMsgInternal(err));
        
        }

        internal static bool DllLoaded
        {
            get { return dllHandle!=IntPtr.Zero; }
        }

    }
}
