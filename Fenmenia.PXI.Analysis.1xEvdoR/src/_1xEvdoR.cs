using System;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// The _1xEV_DO Reverse Link (Terminal) measurement.
    /// </summary>
    public class _1xEvdoR : _1xEvdoRBase
    {
        /// <summary>
        /// Creates an instance of the _1xEvdoR object for subsequent use.
        /// </summary>
        public _1xEvdoR() : this(null, null)
        {
        }

        /// <summary>
        /// Creates an instance of the _1xEvdoR object for subsequent use, loading a specific DLL from a path of your choosing.
        /// </summary>
        /// <param name="path">Path to the directory containing the C analysis DLL</param>
        public _1xEvdoR(string path) : this(path, null)
        {
        }

        /// <summary>
        /// Creates an instance of the _1xEvdoR object for subsequent use, loading a specific DLL from a DLL search path in a specified version.
        /// </summary>
        /// <param name="version">Version to use</param>
        public _1xEvdoR(Version version) : this(null, version)
        {
        }

        // Objects
        //   These variables hold feature objects.
        //   They make the analysis interface easier to navigate because
        //   they split it into smaller chunks.

        private _1xEvdoRConfiguration configuration = null;
        /// <summary>
        /// Created lazily by the Configuration and Results getters and then reused, so every caller
        /// sees the same wrapper bound to this object's native handle.
        /// </summary>
        private _1xEvdoRResults results = null;


        #region Public Methods

        /// <summary>
        /// Creates an instance of the _1xEvdoR object for subsequent use with specified DLL path and version settings.
        /// </summary>
        /// <param name="path">Path to the directory containing the analysis library; null for the DLL search path.</param>
        /// <param name="version">The version of the analysis library to use; null for the system default.</param>
        public _1xEvdoR(string path, Version version)
            : base(IntPtr.Zero)
        {
            // Load or confirm DLL load
            Utility.LoadDLL(path, version);

            // Get resource object
            IntPtr handle;
            // The native object is created only after the DLL load is confirmed; a failing status
            // code throws here, so SetHandle is never reached with an unset handle.
            Utility.CheckError(Imports.af1xEvdoRDll_CreateObject(out handle));

            // Point base class at dll object
            SetHandle(handle);
        }


        /// <summary>
        /// Determines the version number of the analysis DLL being used.
        /// </summary>
        /// <returns>The version of the analysis dll in use</returns>
        public Version GetVersion()
        {
            // Fetch version
            int[] versionArray = new int[4];
            // The native call fills four integers in order, which map to major, minor, build and
            // revision of the returned Version.
            Utility.CheckError(Imports.af1xEvdoRDll_GetVersion(versionArray));

            // Convert to .NET version array
            return new Version(versionArray[0], versionArray[1], versionArray[2], versionArray[3]);
        }


        /// <summary>
        /// Performs the DLL analysis on an IQ dataset.
        /// </summary>
        /// <param name="nMeasurements"></param>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        public void Analyse(_1xEvdoRMeasurement nMeasurements, float[] iData,
            float[] qData)
        {
            // The sample count passed to the library comes from iData alone, so qData is expected
            // to be at least as long as iData.
            Utility.CheckError(Imports.af1xEvdoRDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
        }

        /// <summary>
        /// Performs the DLL analysis on an IQ dataset.
        /// </summary>
        /// <param name="nMeasurements"></param>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="offset"></param>
        public void Analyse(_1xEvdoRMeasurement nMeasurements, float[] iData,
            float[] qData, int offset)
        {
            // Analysis starts at offset and runs to the end of iData; the offset is passed through
            // unchecked and any range check is left to the native library.
            Utility.CheckError(Imports.af1xEvdoRDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
        }

        /// <summary>
        /// Performs the DLL analysis on an IQ dataset.
        /// </summary>
        /// <param name="nMeasurements"></param>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        public void Analyse(_1xEvdoRMeasurement nMeasurements, float[] iData,
            float[] qData, int offset, int length)
        {
            // Rejects a window that would run past the end of the arrays before any native call is
            // made. For example, offset 100 with length 50 needs at least 150 samples.
            if (((length) + (offset)) > iData.Length)
                throw new AnalysisErrorException(MeasError.InvalidInputParameter);
            // The length argument here is the end index, not the window size: offset 100 with
            // length 50 sends 150, and the library analyses samples 100 to 149.
            Utility.CheckError(Imports.af1xEvdoRDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length + offset, offset));
        }


        /// <summary>
        /// Performs the DLL analysis on an IQ dataset including IQ data analysis key information.
        /// </summary>
        /// <param name="measurements"></param>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="analyseOffset"></param>
        /// <param name="analyseNumber"></param>
        /// <param name="tag"></param>
        /// <param name="key"></param>
        public void AnalyseIQ(_1xEvdoRMeasurement measurements, float[] iData,
            float[] qData, int analyseOffset, int analyseNumber, double tag, double key)
        {
            // The tag and key pair describes the full array, while analyseOffset and analyseNumber
            // select the portion to analyse; iData.Length is passed as the total size.
            Utility.CheckError(Imports.af1xEvdoRDll_AnalyseIQ(Handle, measurements, iData, qData,
                iData.Length, analyseOffset, analyseNumber, tag, key));
        }

        /// <summary>
        /// Performs the DLL analysis on an IQ dataset including IQ data analysis key information.
        /// </summary>
        /// <param name="measurements"></param>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="analyseOffset"></param>
        /// <param name="analyseNumber"></param>
        /// <param name="iqDataKey"></param>
        public void AnalyseIQ(_1xEvdoRMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
        {
            Utility.CheckError(Imports.af1xEvdoRDll_AnalyseIQ(Handle, measurements, iData, qData,
                iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
        }

        /// <summary>
        /// Performs the DLL analysis on an IQ dataset including IQ data analysis key information.
        /// </summary>
        /// <param name="measurements"></param>
        /// <param name="iqData"></param>
        /// <param name="analyseOffset"></param>
        /// <param name="analyseNumber"></param>
        public void AnalyseIQ(_1xEvdoRMeasurement measurements, IQData iqData, int analyseOffset, int analyseNumber)
        {
            // Uses the arrays and key carried by iqData, so the key has to belong to those same
            // arrays.
            Utility.CheckError(Imports.af1xEvdoRDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData,
                iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
        }


        /// <summary>
        /// Obtains a new key (a new pair of tag & key doubles) which can be used to analyse a subset of an existing IQ data set as defined by a given offset and a number of samples to be included in the subset.
        /// </summary>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="tag"></param>
        /// <param name="key"></param>
        /// <param name="subsetOffset"></param>
        /// <param name="subsetNumber"></param>
        /// <returns></returns>
        public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key, int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            // Only the key is derived; the sample arrays are not changed. The returned key is
            // later passed to AnalyseIQ together with the same iData and qData.
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Obtains a new key (a new pair of tag & key doubles) which can be used to analyse a subset of an existing IQ data set as defined by a given offset and a number of samples to be included in the subset.
        /// </summary>
        /// <param name="iData"></param>
        /// <param name="qData"></param>
        /// <param name="iqDataKey"></param>
        /// <param name="subsetOffset"></param>
        /// <param name="subsetNumber"></param>
        /// <returns></returns>
        public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Obtains a new key (a new pair of tag & key doubles) which can be used to analyse a subset of an existing IQ data set as defined by a given offset and a number of samples to be included in the subset.
        /// </summary>
        /// <param name="iqData"></param>
        /// <param name="subsetOffset"></param>
        /// <param name="subsetNumber"></param>
        /// <returns></returns>
        public static IQDataKey IQ_Subset_Key_Get(IQData iqData, int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Obtains a new key (new pair of tag & key doubles) which can be used to analyse a simulated I-Q dataset from the merging of 2 existing datasets. The 2 existing datasets are identified by their keys. 
        /// Noted that the size of the 2 I-Q datasets must be the same. All datasets must be taken from the same sampling clock, at the contiguous time.
        /// </summary>
        /// <param name="iData1"></param>
        /// <param name="qData1"></param>
        /// <param name="tag1"></param>
        /// <param name="key1"></param>
        /// <param name="iData2"></param>
        /// <param name="qData2"></param>
        /// <param name="tag2"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1, float[] iData2, float[] qData2, double tag2, double key2)
        {
            double mergedSetTag, mergedSetKey;
            // Each dataset sends its own length. The summary requires both lengths to be equal,
            // but this wrapper does not compare them.
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out mergedSetTag, out mergedSetKey));
            return new IQDataKey(mergedSetTag, mergedSetKey);
        }

        /// <summary>
        /// Obtains a new key (new pair of tag & key doubles) which can be used to analyse a simulated I-Q dataset from the merging of 2 existing datasets. The 2 existing datasets are identified by their keys. 
        /// Noted that the size of the 2 I-Q datasets must be the same. All datasets must be taken from the same sampling clock, at the contiguous time.
        /// </summary>
        /// <param name="iData1"></param>
        /// <param name="qData1"></param>
        /// <param name="iqDataKey1"></param>
        /// <param name="iData2"></param>
        /// <param name="qData2"></param>
        /// <param name="iqDataKey2"></param>
        /// <returns></returns>
        public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, IQDataKey iqDataKey1, float[] iData2, float[] qData2, IQDataKey iqDataKey2)
        {
            double mergedSetTag, mergedSetKey;
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out mergedSetTag, out mergedSetKey));
            return new IQDataKey(mergedSetTag, mergedSetKey);
        }

        /// <summary>
        /// Obtains a new key (new pair of tag & key doubles) which can be used to analyse a simulated I-Q dataset from the merging of 2 existing datasets. The 2 existing datasets are identified by their keys. 
        /// Noted that the size of the 2 I-Q datasets must be the same. All datasets must be taken from the same sampling clock, at the contiguous time.
        /// </summary>
        /// <param name="iqData1"></param>
        /// <param name="iqData2"></param>
        /// <returns></returns>
        public static IQDataKey IQ_MergedSet_Key_Get(IQData iqData1, IQData iqData2)
        {
            double mergedSetTag, mergedSetKey;
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out mergedSetTag, out mergedSetKey));
            return new IQDataKey(mergedSetTag, mergedSetKey);
        }

        /// <summary>
        /// Convert 16-bit Raw DUC data (in short[] format) into the equivalent complex I-Q dataset which will be then be used by the analysis DLL.
        /// Additionally an IQ Key is generated which caches the important properties of the IQ data set & can be used to more efficiently fetch subsets of the
        /// IQ data set, speeding up multiple analysis DLL calls, by referring to it instead of having to resend the captured IQ data.
        /// </summary>
        /// <param name="data">16-bit Raw source DUC IQ data samples</param>
        /// <param name="tag">Tag of the IQ Data Key</param>
        /// <param name="key">Key of the IQ Data Key</param>
        /// <param name="numIQ">Number of IQ samples</param>
        /// <param name="scale">Scaling factor for IQ data conversion</param>
        /// <returns>Converted IQ data</returns>
        public static IQData IQ_Key_Convert16(short[] data, double tag, double key, int numIQ, float scale)
        {
            // Rejects zero or negative sizes before allocation, so the output arrays are never
            // empty.
            if (numIQ <= 0)
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

            // Allocate memory for converted IQ output
            double iqTag, iqKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // The output arrays are sized numIQ, independent of data.Length; the library receives
            // both sizes and decides how to map raw words into samples.
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale, out iqTag, out iqKey));
            return new IQData(iData, qData, iqTag, iqKey);
        }

        /// <summary>
        /// Convert 16-bit Raw DUC data (in short[] format) into the equivalent complex I-Q dataset which will be then be used by the analysis DLL.
        /// Additionally an IQ Key is generated which caches the important properties of the IQ data set & can be used to more efficiently fetch subsets of the
        /// IQ data set, speeding up multiple analysis DLL calls, by referring to it instead of having to resend the captured IQ data.
        /// </summary>
        /// <param name="data">16-bit Raw source DUC IQ data samples</param>
        /// <param name="iqDataKey">Key of existing IQ data set samples</param>
        /// <param name="numIQ">Number of IQ samples</param>
        /// <param name="scale">Scaling factor for IQ data conversion</param>
        /// <returns>Converted IQ data</returns>
        public static IQData IQ_Key_Convert16(short[] data, IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

            // Allocate memory for converted IQ output
            double iqTag, iqKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out iqTag, out iqKey));
            return new IQData(iData, qData, iqTag, iqKey);
        }

        /// <summary>
        /// Convert 32-bit RAW DUC data (in Int32[] format) into the equivalent complex I-Q dataset which will then be used by the analysis DLL.
        /// Additionally an IQKey is generated which caches the important properties of the IQ data set & can be used to more efficiently fetch subsets of the
        /// IQ data set, speeding up multiple analysis DLL calls, by referring to it instead of having to resend the captured IQ data.
        /// </summary>
        /// <param name="data">32-bit Raw source DUC IQ data samples</param>
        /// <param name="tag">Tag of the IQ Data Key</param>
        /// <param name="key">Key of the IQ Data Key</param>
        /// <param name="numIQ">Number of IQ samples</param>
        /// <param name="scale">Scaling factor for IQ data conversion</param>
        /// <returns>Converted IQ data</returns>
        public static IQData IQ_Key_Convert32(int[] data, double tag, double key, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

            // Allocate memory for converted IQ output
            double iqTag, iqKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // Same as the 16-bit path, except that the raw source words are 32-bit integers.
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale, out iqTag, out iqKey));
            return new IQData(iData, qData, iqTag, iqKey);
        }

        /// <summary>
        /// Convert 32-bit RAW DUC data (in Int32[] format) into the equivalent complex I-Q dataset which will then be used by the analysis DLL.
        /// Additionally an IQKey is generated which caches the important properties of the IQ data set & can be used to more efficiently fetch subsets of the
        /// IQ data set, speeding up multiple analysis DLL calls, by referring to it instead of having to resend the captured IQ data.
        /// </summary>
        /// <param name="data">32-bit Raw source DUC IQ data samples</param>
        /// <param name="iqDataKey">Key of existing IQ data set samples</param>
        /// <param name="numIQ">Number of IQ samples</param>
        /// <param name="scale">Scaling factor for IQ data conversion</param>
        /// <returns>Converted IQ data</returns>
        public static IQData IQ_Key_Convert32(int[] data, IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

            // Allocate memory for converted IQ output
            double iqTag, iqKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.af1xEvdoRDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out iqTag, out iqKey));
            return new IQData(iData, qData, iqTag, iqKey);
        }


        /// <summary>
        /// Retrieves and returns the error string associated with the error code returned by the analysis DLL.
        /// </summary>
        /// <param name="nErrorCode">The error code returned by the analysis DLL.</param>
        /// <returns>A string describing the error.</returns>
        public static string GetErrorMsg(_1xEvdoRError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>
        /// Retrieves and returns the error string associated with the error code returned by the analysis DLL.
        /// </summary>
        /// <param name="nErrorCode">The error code returned by the analysis DLL.</param>
        /// <returns>A string describing the error.</returns>
        public static string GetErrorMsg(MeasError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>
        /// Retrieves and returns the error string associated with the specific error code returned by the analysis DLL.
        /// </summary>
        /// <param name="nErrorCode">The error code</param>
        /// <returns>A string describing the error.</returns>
        public static string GetErrorMsg(int nErrorCode)
        {
            // Unlike GetErrorMsgInternal, this method throws when the DLL is not loaded instead of
            // falling back to the numeric code.
            if (!Utility.DllLoaded)
                throw new AnalysisException("Analysis Library DLL not loaded");

            int bufLen;

            // Measure the string buffer we need to supply
            Utility.CheckError(Imports.af1xEvdoRDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out bufLen));

            // Make space for the string
            StringBuilder sbuf = new StringBuilder(bufLen + 1);

            // Get the string
            Utility.CheckError(Imports.af1xEvdoRDll_GetErrorMsg(IntPtr.Zero, nErrorCode, sbuf, bufLen));

            // Return as a C# string
            return (sbuf.ToString());
        }

        /// <summary>
        /// Retrieves and returns the error string associated with the error code returned by the analysis DLL.
        /// This version of the function will not throw exceptions if the DLL is not loaded, but returns the error
        /// code as the error string.
        /// </summary>
        /// <param name="nErrorCode">The error code returned by the analysis DLL</param>
        /// <returns>The error string (if a DLL function was employed) or the error code (only if a DLL error string could not be fetched)</returns>
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            // Used when an exception message is being built, so it must never throw. Status codes
            // are checked by sign here (negative means failure) instead of going through
            // CheckError, which could recurse back into this method.
            long result;

            // Get the error message if possible
            if (Utility.DllLoaded)
            {
                int buflen;

                // Check the error message string length
                result = Imports.af1xEvdoRDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out buflen);

                // If that succeeds, fetch the message string
                if (result >= 0)
                {
                    // Make plenty of space
                    StringBuilder sbuf = new StringBuilder(buflen + 1);

                    // Get the error message text
                    result = Imports.af1xEvdoRDll_GetErrorMsg(IntPtr.Zero, nErrorCode, sbuf, buflen);

                    // If that succeeds, return the message information
                    if (result >= 0)
                        return (sbuf.ToString());
                }
            }

            // If all else fails, return the error code
            return String.Format("Error Code: {0}", nErrorCode);
        }


        #endregion

        /// <summary>
        /// Gets _1xEvdoR configuration object
        /// </summary>
        public _1xEvdoRConfiguration Configuration
        {
            get
            {
                // Created on first access and cached for the life of this object, sharing the same
                // native handle.
                if (configuration == null)
                    configuration = new _1xEvdoRConfiguration(Handle);

                return configuration;
            }
        }

        /// <summary>
        /// Gets _1xEvdoR results object.
        /// </summary>
        public _1xEvdoRResults Results
        {
            get
            {
                if (results == null)
                    results = new _1xEvdoRResults(Configuration, Handle);

                return results;
            }
        }
    }
}
