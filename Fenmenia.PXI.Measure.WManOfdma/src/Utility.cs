namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Runtime.InteropServices;
    using Fenmenia.PXI.Measure.Common;

// Utility class   
internal class Utility
{
  #region instance vars (non-public)

    // Handle to the DLL
    [DllImport("Kernel32.dll", EntryPoint="LoadLibrary")]
    private static extern IntPtr LoadLibrary(string path);
    /// <summary>
    /// Process-wide handle; zero means nothing loaded yet, so LoadDLL and DllLoaded both key off it
    /// and a second LoadDLL call is a no-op.
    /// </summary>
    private static IntPtr dllHandle = IntPtr.Zero;
    #endregion
  #region events

    /// <summary>
    /// The method that is called by library for warnings.
    /// </summary>
    public delegate void WarningHandler(Enum err);

    /// <summary>
    /// The event that is fired when library has a warning to report.
    /// </summary>
    public static event WarningHandler Warning;
  #endregion

  #region member functions

        /// <summary>
        /// Loads the native DLL.
        /// </summary>
        /// <param name="path">The name of the library to load. If
        ///  you do not pass the path, the default library name 
        /// is used</param>
        /// <param name="version">Ensure that the DLL is greater or
        /// equal to this version, if not, raise an exception</param>
        public static void LoadDLL(string path, Version version)
        {
            // A successful earlier load short-circuits here, so a different path or version passed
            // later is ignored.
            if  (dllHandle != IntPtr.Zero)
                return; // Already loaded, don't do it again, thanks :)
            if (path == null)
            {
            path = "afMeasureWManOfdmaDll.dll";
                dllHandle = LoadLibrary(path);
            }
            else // Load the library that the user specified manually
            {
                dllHandle = LoadLibrary(path);
            }

            if (dllHandle == IntPtr.Zero)
            {
                throw new MeasurementException("Cannot load " + path);            
            }
            // The version check needs the library loaded first, since GetVersion is a native call
            // into it.
            if (version != null
                // check the version of the DLL is greater or equal to required version
                )
            {
                // Filled by the native call as major, minor, build, revision, in that order.
                int[] v = new int[4];
                int err = Imports.afMeasureWManOfdmaDll_GetVersion(v);
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);
                bool ok = true;
                if (v[0] < version.Major)
                    ok = false;
                else if  (version.Major == v[0])
                    if (v[1] < version.Minor)
                        ok = false;
                    else if  (version.Minor == v[1])
                        if (v[2] < version.Build)
                            ok= false;
                        else if  (version.Build == v[2])
                            if (v[3] < version.Revision)
                                ok= false;

                        if (!ok)
                        {
                            dllHandle = IntPtr.Zero;
                            throw new MeasurementException("Version " + string.Join(".", v) + " is less than required: " + version);
                        }
            }
        }

        internal static bool DllLoaded
        {
            get
            {
                return dllHandle != IntPtr.Zero;
            }
        }

        /// <summary>
        /// Checks the error parameter returned by wrapper calls.
        /// </summary>
        /// <param name="err">The error code as return codes by wrapper functions</param>
        /// <remarks>
        /// If this is 0 then action has completed succesfully, if warning value greater
        /// than 0 and only a warning (which could be ignored), if &lt; 0, then throws 
        /// a MeasurementErrorException, except if it is a WiMAX error,
        /// in which case we throw a WManOfdmaErrorException.
        /// If an event for warnings is set before the call to CheckError, then it is
        /// fired with warning argument
        /// </remarks>
        public static void CheckError(int err)
        {
            #region Not an error, check if warning
         
            // Zero and positive codes never throw; positives only raise the Warning event, and
            // only when a handler is attached.
            if (err >= 0)
            {
                if (err > 0 && Warning != null)
                {
                    // Codes at or above 16384 are WiMAX-specific warnings, lower positive ones are
                    // common measurement warnings.
                    if (err >= 16384)
                        Warning((WManOfdmaWarning)err);
                    else Warning((MeasureWarning)err);
                }
                return; // no error
            }
            #endregion
            #region A real error

            // Mirrors the warning split: codes at or below -16384 are WiMAX errors, anything
            // between -16383 and -1 is a common measurement error.
            if (err <= -16384)
                throw new WManOfdmaErrorException((WManOfdmaError)err
            ); // WiMAX error
            
                // Only this path fetches a message text from the library for the exception.
                throw new MeasurementErrorException(
                    (MeasureError)err,
                    WManOfdma.GetErrorMsgInternal(err)
                );
            #endregion
        }
    #endregion
}
}
