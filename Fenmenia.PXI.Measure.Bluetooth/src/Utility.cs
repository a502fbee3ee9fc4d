/*
 * Loads the native measurement DLL once per process and can reject it when its four-part version
 * is below a required one. It also turns native status codes into exceptions for negative values
 * or warning events for positive ones. LoadDLL must succeed before any import is called, and
 * DllLoaded reports whether it has. Warnings pass through one static event whose add and remove
 * lock on the type.
 */
namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Runtime.InteropServices;

    internal class Utility
    {
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string path);

        public static void LoadDLL(string path, Version version)
        {
            // Only the first successful load counts; later calls return here without loading
            // another path or checking their version.
            if (dllHandle != IntPtr.Zero)
                return;
            if (path == null)
            {
                path = "afMeasureBluetoothDll.dll";
                dllHandle = LoadLibrary(path);
            }
            else
            {
                dllHandle = LoadLibrary(path);
            }
            // A failed load leaves the handle zero, so a later call can retry.
            if (dllHandle == IntPtr.Zero)
                throw new Common.MeasurementException(String.Format("Cannot load {0}", path));
            if (version != null)
            {
                int[] a = new int[4];
                int ret = Imports.afMeasureBluetoothDll_GetVersion(a);
                // If the version query fails, the handle is cleared before CheckError throws, so a
                // later call loads again.
                if (ret < 0) dllHandle = IntPtr.Zero;
                CheckError(ret);
                bool b = true;
                if (a[0] < version.Major)
                    b = false;
                else if (version.Major == a[0])
                {
                    if (a[1] < version.Minor)
                        b = false;
                    else if (version.Minor == a[1])
                    {
                        if (a[2] < version.Build)
                            b = false;
                        else if (version.Build == a[2])
                        {
                            if (a[3] < version.Revision)
                                b = false;
                            else if (version.Revision == a[3])
                                b = true;
                        }
                    }
                }
                if (b == false)
                {
                    // Clearing the handle makes DllLoaded false and lets a later call try again.
                    dllHandle = IntPtr.Zero;
                    throw new Common.MeasurementException(String.Format("Version {0} is less than required: {1}", String.Join(".", a), version));
                }
            }
        }

        private static IntPtr dllHandle = IntPtr.Zero;

        private static WarningHandler warningHandler;
        public static event WarningHandler Warning
        {
            add { lock (typeof(Utility)) warningHandler += value; }
            remove { lock (typeof(Utility)) warningHandler -= value; }
        }

        /// <summary>
        /// CheckError passes either a BluetoothWarning or a Common.MeasureWarning value.
        /// </summary>
        public delegate void WarningHandler(Enum err);

        public static void CheckError(int err)
        {
            if (err < 0)
            {
                // Codes at or below -16384 are Bluetooth errors, and -16383 to -1 are common
                // errors. Zero does nothing.
                if (err <= -16384)
                    throw new BluetoothErrorException((BluetoothError)err);
                else
                    throw new Common.MeasurementErrorException((Common.MeasureError)err, Bluetooth.GetErrorMsgInternal(err));
            }
            else if ((err > 0) && (warningHandler != null))
            {
                // Warnings split the same way at 16384. With no subscriber, warnings are dropped.
                if ((int)err >= 16384)
                    warningHandler((BluetoothWarning)err);
                else
                    warningHandler((Common.MeasureWarning)err);
            }
        }

        /// <summary>
        /// This is true only after a load has succeeded and passed any version check.
        /// </summary>
        internal static bool DllLoaded
        {
            get
            {
                return (dllHandle != IntPtr.Zero);
            }
        }
    }
}
