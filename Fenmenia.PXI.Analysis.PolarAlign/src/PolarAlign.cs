using System;
using System.Text;
using System.Security;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Representation of the PolarAlign managed code object
    /// </summary>
    public class PolarAlign : PolarAlignBase
    {
        /// <summary>
        /// Instantiate PolarAlign object.
        /// </summary>
        public PolarAlign() : this(null, null)
        {
        }

        /// <summary>
        /// Instantiate PolarAlign object.
        /// </summary>
        /// <param name="path">Path to afPolarAlignDll.dll</param>
        public PolarAlign(string path) : this(path, null)
        {
        }

        /// <summary>
        /// Instantiate PolarAlign object.
        /// </summary>
        /// <param name="version">Required version number</param>
        public PolarAlign(Version version) : this(null, version)
        {
        }

        /// <summary>
        /// Instantiate PolarAlign object.
        /// </summary>
        /// <param name="path">Path to afPolarAlignDll.dll</param>
        /// <param name="version">Required version number</param>
        public PolarAlign(string path, Version version) :
            base(IntPtr.Zero)
        {
            // Load dll
            Utility.LoadDLL(path, version);
            // The base object starts with a zero handle. It is replaced only after CreateObject
            // succeeds, so a failed create leaves the handle zero.
            IntPtr ptr;
            // The DLL must already be loaded here so that CheckError can turn a failure into a
            // text message.
            Utility.CheckError(Imports.afPolarAlignDll_CreateObject(out ptr));
            SetHandle(ptr);
        }

        // Version access
        /// <summary>
        /// Get the version number of this DLL.
        /// </summary>
        /// <returns>Version number
        /// 
        /// where:
        /// 
        ///     Major = Major version
        ///     Minor = Minor version
        ///     Build = Patch version
        ///     Revision = Build
        /// </returns>
        public Version GetVersion()
        {
            // No object handle is used, so this reports the version of the loaded library and not
            // of this instance.
            Int32[] v = new Int32[4];
            Int32 err = Imports.afPolarAlignDll_GetVersion(v);
            Utility.CheckError(err);
            return new Version(v[0], v[1], v[2], v[3]);
        }

        // IQ buffer analysis functions
        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data buffers.
        /// </summary>
        /// <param name="nMeasurements">The type of measurements that need to be made.</param>
        /// <param name="iData">Array of I data samples</param>
        /// <param name="qData">Array of Q data samples</param>
        public void Analyse(PolarAlignMeasurement nMeasurements, float[] iData, float[] qData)
        {
            // The sample count comes only from iData. qData must hold at least that many samples,
            // and a null iData throws here before the native call.
            Int32 err = Imports.afPolarAlignDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length);
            Utility.CheckError(err);
        }

        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data buffers.
        /// </summary>
        /// <param name="nMeasurements">The type of measurements that need to be made.</param>
        /// <param name="iData">Array of I data samples</param>
        /// <param name="qData">Array of Q data samples</param>
        /// <param name="offset">Start analysis at offset</param>
        public void Analyse(PolarAlignMeasurement nMeasurements,
                            float[] iData,
                            float[] qData,
                            int offset)
        {
            // The whole buffer length is passed and the offset only moves the start of analysis.
            Int32 err = Imports.afPolarAlignDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset);
            Utility.CheckError(err);
        }

        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data buffers.
        /// </summary>
        /// <param name="nMeasurements">The type of measurements that need to be made.</param>
        /// <param name="iData">Array of I data samples</param>
        /// <param name="qData">Array of Q data samples</param>
        /// <param name="offset">Start analysis at offset</param>
        /// <param name="length">Number of samples</param>
        public void Analyse(PolarAlignMeasurement nMeasurements,
                            float[] iData,
                            float[] qData,
                            int offset,
                            int length)
        {
            // The buffer must reach offset + length. With offset 200 and length 1000, a
            // 1100-sample buffer throws because 1200 > 1100.
            if ((length + offset) > iData.Length)
            {
                // This throws before any native call is made.
                throw new Common.AnalysisErrorException(Common.MeasError.InvalidInputParameter);                
            }
            // The sum is passed as the buffer length, so the library sees the data ending at
            // offset + length. Offset 200 with length 1000 passes 1200, which covers indices 200
            // to 1199.
            Int32 err = Imports.afPolarAlignDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, (length + offset), offset);
            Utility.CheckError(err);
        }

        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data
        /// buffers and associated tag-key information.
        /// </summary>
        ///
        /// <param name="measurements">The type of measurements that need to be made.</param>
        /// <param name="iData">Buffer containing I data samples</param>
        /// <param name="qData">Buffer containing Q data samples</param>
        /// <param name="analyseOffset">Specify the data index offset at which analysis should start (beginning of I/Q data). Set to 0 if no offset required.</param>
        /// <param name="analyseNumber">Total number of data points to analyse from given offset position. Set to 0 if remainder of data buffer required.</param>
        /// <param name="tag">Value tag of IQ data buffer</param>
        /// <param name="key">Value key of IQ data buffer</param>
        public void AnalyseIQ(PolarAlignMeasurement measurements,
                              float[] iData,
                              float[] qData,
                              Int32 analyseOffset,
                              Int32 analyseNumber,
                              double tag,
                              double key)
        {
            // An analyseNumber of 0 asks for everything from analyseOffset to the end of the
            // buffer. The tag and key go through unchanged.
            Int32 err = Imports.afPolarAlignDll_AnalyseIQ(Handle,
                                                          measurements,
                                                          iData,
                                                          qData,
                                                          iData.Length,
                                                          analyseOffset,
                                                          analyseNumber,
                                                          tag,
                                                          key);
            Utility.CheckError(err);
        }

        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data
        /// buffers and associated tag-key information.
        /// </summary>
        ///
        /// <param name="measurements">The type of measurements that need to be made.</param>
        /// <param name="iData">Buffer containing I data samples</param>
        /// <param name="qData">Buffer containing Q data samples</param>
        /// <param name="analyseOffset">Specify the data index offset at which analysis should start (beginning of I/Q data). Set to 0 if no offset required.</param>
        /// <param name="analyseNumber">Total number of data points to analyse from given offset position. Set to 0 if remainder of data buffer required.</param>
        /// <param name="iqDataKey">The IQ Value Key</param>
        public void AnalyseIQ(PolarAlignMeasurement measurements,
                              float[] iData,
                              float[] qData,
                              Int32 analyseOffset,
                              Int32 analyseNumber,
                              Common.IQDataKey iqDataKey)
        {
            Int32 err = Imports.afPolarAlignDll_AnalyseIQ(Handle,
                                                          measurements,
                                                          iData,
                                                          qData,
                                                          iData.Length,
                                                          analyseOffset,
                                                          analyseNumber,
                                                          iqDataKey.Tag,
                                                          iqDataKey.Key);
            Utility.CheckError(err);
        }

        /// <summary>
        /// Perform the polar alignment measurements on the specified IQ data object
        /// containing the IQ data buffers and associated I-Q data length and
        /// tag-key information.
        /// </summary>
        ///
        /// <param name="measurements">The type of measurements that need to be made.</param>
        /// <param name="iqData">The IQ Data object contains the I and Q buffers and the tag-key information. The length of the IQ Data Buffers is included in the object as a property.</param>
        /// <param name="analyseOffset">Specify the data index offset at which analysis should start (beginning of I/Q data). Set to 0 if no offset required.</param>
        /// <param name="analyseNumber">Total number of data points to analyse from given offset position. Set to 0 if remainder of data buffer required.</param>
        public void AnalyseIQ(PolarAlignMeasurement measurements,
                              Common.IQData iqData,
                              Int32 analyseOffset,
                              Int32 analyseNumber)
        {
            // The length comes from the IData array itself, not from a stored property on the data
            // object.
            Int32 err = Imports.afPolarAlignDll_AnalyseIQ(Handle,
                                                          measurements,
                                                          iqData.IData,
                                                          iqData.QData,
                                                          iqData.IData.Length,
                                                          analyseOffset,
                                                          analyseNumber,
                                                          iqData.IQDataKey.Tag,
                                                          iqData.IQDataKey.Key);
            Utility.CheckError(err);
        }

        // IQ value key API

        /// <summary>
        /// Calculate a new IQ Value Key representing an IQ subset from an already existing IQ buffer. 
        /// </summary>
        /// <param name="iData">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="tag">Existing IQ Data Buffer Tag Value</param>
        /// <param name="key">Existing IQ Data Buffer Key Value</param>
        /// <param name="subsetOffset">I/Q subset offset. Should be zero (0) if offset at the beginning is not required.</param>
        /// <param name="subsetNumber">I/Q subset size. Should be zero (0) to access from subset offset position to end of I/Q buffer.</param>
        public static Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key, int subsetOffset, int subsetNumber)
        {
            // Out variables need no starting value. The new key is built only when CheckError does
            // not throw.
            double newTag;
            double newKey;
            // These key functions are static and need no object. If no PolarAlign has loaded the
            // DLL, P/Invoke loads it by name, but errors then show only the numeric code because
            // DllLoaded is false.
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        /// <summary>
        /// Calculate a new IQ Value Key representing an IQ subset from an already existing IQ buffer. 
        /// </summary>
        /// <param name="iData">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="iqDataKey">Existing IQ Data Buffer tag and key values</param>
        /// <param name="subsetOffset">I/Q subset offset. Should be zero (0) if offset at the beginning is not required.</param>
        /// <param name="subsetNumber">I/Q subset size. Should be zero (0) to access from subset offset position to end of I/Q buffer.</param>
        public static Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, Common.IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
        {
            double newTag;
            double newKey;
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        /// <summary>
        /// Calculate a new IQ Value Key representing an IQ subset from an already existing IQ buffer. 
        /// </summary>
        /// <param name="iqData">Existing IQ data object</param>
        /// <param name="subsetOffset">I/Q subset offset. Should be zero (0) if offset at the beginning is not required.</param>
        /// <param name="subsetNumber">I/Q subset size. Should be zero (0) to access from subset offset position to end of I/Q buffer.</param>
        public static Common.IQDataKey IQ_Subset_Key_Get(Common.IQData iqData, int subsetOffset, int subsetNumber)
        {
            double newTag;
            double newKey;
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        /// <summary>
        /// Calculate the merged IQ Value Key representing two continuous data sets from existing IQ buffers. 
        /// </summary>
        /// <param name="iData1">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData1">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="tag1">Existing IQ Data Buffer Tag Value</param>
        /// <param name="key1">Existing IQ Data Buffer Key Value</param>
        /// <param name="iData2">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData2">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="tag2">Existing IQ Data Buffer Tag Value</param>
        /// <param name="key2">Existing IQ Data Buffer Key Value</param>
        public static Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
                                                            float[] iData2, float[] qData2, double tag2, double key2)
        {
            double newTag;
            double newKey;
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        /// <summary>
        /// Calculate the merged IQ Value Key representing two continuous data sets from existing IQ buffers. 
        /// </summary>
        /// <param name="iData1">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData1">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="iqDataKey1">Existing IQ Data Buffer tag-key values</param>
        /// <param name="iData2">Existing IQ Data Buffer containing I Data</param>
        /// <param name="qData2">Existing IQ Data Buffer containing Q Data</param>
        /// <param name="iqDataKey2">Existing IQ Data Buffer tag-key values</param>
        public static Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, Common.IQDataKey iqDataKey1,
                                                            float[] iData2, float[] qData2, Common.IQDataKey iqDataKey2)
        {
            double newTag;
            double newKey;
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        /// <summary>
        /// Calculate the merged IQ Value Key representing two continuous data sets from existing IQ buffers. 
        /// </summary>
        /// <param name="iqData1">Existing IQ data object</param>
        /// <param name="iqData2">Existing IQ data object</param>
        public static Common.IQDataKey IQ_MergedSet_Key_Get(Common.IQData iqData1, Common.IQData iqData2)
        {
            double newTag;
            double newKey;
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }


        /// <summary>
        /// Convert a short array to an IQ data object.
        /// </summary>
        /// <param name="data">The short array to convert. Should be an interleaved array of short I and then Q data.</param>
        /// <param name="tag">Value tag to associate with returned data object</param>
        /// <param name="key">Value key to associate with returned data object</param>
        /// <param name="numIQ">The size of the I buffer of the returned IQ data object.</param>
        /// <param name="scale">Scale factor to apply to the Int16 I/Q data</param>
        public static Common.IQData IQ_Key_Convert16(short[] data, double tag, double key, int numIQ, float scale)
        {
            double newTag;
            double newKey;
            // This rejects zero or negative sizes before allocation. A negative size would
            // otherwise fail inside the array allocation with a different exception.
            if (numIQ <= 0)
            {
                throw new Common.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            // Nothing here ties numIQ to data.Length. With interleaved pairs, 2000 shorts hold
            // 1000 pairs, so numIQ 1000 fills both buffers.
            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];
            // data.Length counts shorts, not pairs. The library derives the pairs itself and
            // reports a mismatch as an error code.
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Key_Convert16(data, data.Length, tag, key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));
            return new Common.IQData(iBuffer, qBuffer, newTag,  newKey);
        }

        /// <summary>
        /// Convert a short array to an IQ data object.
        /// </summary>
        /// <param name="data">The short array to convert. Should be an interleaved array of short I and then Q data.</param>
        /// <param name="iqDataKey">Value tag to associate with returned data object</param>
        /// <param name="numIQ">The size of the I buffer of the returned IQ data object.</param>
        /// <param name="scale">Scale factor to apply to the Int16 I/Q data</param>
        public static Common.IQData IQ_Key_Convert16(short[] data, Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            double newTag;
            double newKey;
            if (numIQ <= 0)
            {
                throw new Common.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));
            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        /// <summary>
        /// Convert an int array to an IQ data object.
        /// </summary>
        /// <param name="data">The int array to convert. Should be an interleaved array of int I and then Q data.</param>
        /// <param name="tag">Value tag to associate with returned data object</param>
        /// <param name="key">Value key to associate with returned data object</param>
        /// <param name="numIQ">The size of the I buffer of the returned IQ data object.</param>
        /// <param name="scale">Scale factor to apply to the Int32 I/Q data</param>
        public static Common.IQData IQ_Key_Convert32(Int32[] data, double tag, double key, int numIQ, float scale)
        {
            double newTag;
            double newKey;
            if (numIQ <= 0)
            {
                throw new Common.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Key_Convert32(data, data.Length, tag, key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));
            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        /// <summary>
        /// Convert an int array to an IQ data object.
        /// </summary>
        /// <param name="data">The int array to convert. Should be an interleaved array of int I and then Q data.</param>
        /// <param name="iqDataKey">Value tag-key to associate with returned data object</param>
        /// <param name="numIQ">The size of the I buffer of the returned IQ data object.</param>
        /// <param name="scale">Scale factor to apply to the Int32 I/Q data</param>
        public static Common.IQData IQ_Key_Convert32(Int32[] data, Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            double newTag;
            double newKey;
            if (numIQ <= 0)
            {
                throw new Common.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];
            Utility.CheckError((Int32)Imports.afPolarAlignDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));
            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        // Error functions
        /// <summary>
        /// Get the error message for a given DLL or measurement error code
        /// </summary>
        /// <param name="nErrorCode">The error code</param>
        public static string GetErrorMsg(PolarAlignError nErrorCode)
        {
            // The enum is cast to its underlying code and shares the integer lookup below.
            return GetErrorMsg((int) nErrorCode);
        }

        /// <summary>
        /// Get the error message for a given measurement error code
        /// </summary>
        /// <param name="nErrorCode">The error code</param>
        public static string GetErrorMsg(Common.MeasError nErrorCode)
        {
            return GetErrorMsg((int) nErrorCode);
        }

        /// <summary>
        /// Get the error message for a given DLL error code
        /// </summary>
        /// <param name="nErrorCode">The error code</param>
        public static string GetErrorMsg(int nErrorCode)
        {
            // This throws if no PolarAlign has loaded the DLL yet. The internal lookup falls back
            // to text instead.
            if (!Utility.DllLoaded)
            {
                throw new Common.AnalysisException("Analysis Library DLL not loaded");
            }
            int l;
            // A zero object handle is passed because message lookup needs no instance, which lets
            // this method be static.
            Utility.CheckError(Imports.afPolarAlignDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out l));
            // One extra character is reserved in the capacity, but only l is passed as the buffer
            // size. A length of 25 gives capacity 26 and a size of 25.
            StringBuilder msg = new StringBuilder(l + 1);
            Utility.CheckError(Imports.afPolarAlignDll_GetErrorMsg(IntPtr.Zero, nErrorCode, msg, l));
            return msg.ToString();
        }

        /// <summary>
        /// CheckError calls this while building an exception. It never calls CheckError itself,
        /// because a failed lookup would then recurse, and every failure ends in the fallback text
        /// instead.
        /// </summary>
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            if (Utility.DllLoaded)
            {
                int l;
                // The status fits in a long without change, and only its sign is tested.
                long ret = Imports.afPolarAlignDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out l);
                if (ret >= 0)
                {
                    StringBuilder msg = new StringBuilder(l + 1);
                    ret = Imports.afPolarAlignDll_GetErrorMsg(IntPtr.Zero, nErrorCode, msg, l);
                    if (ret >= 0)
                    {
                        return msg.ToString();
                    }
                }

            }
            // This is reached when the DLL is not loaded or either native call fails. It returns
            // the raw code as text.
            return String.Format("Error Code: {0}", nErrorCode);
        }

        /// <summary>
        /// Get reference to configuration object
        /// </summary>
        public PolarAlignConfiguration Configuration
        {
            // The configuration is created on first access and reused, and it stays bound to this
            // object's handle.
            get
            {
                if (configuration == null)
                {
                    configuration = new PolarAlignConfiguration(Handle);
                }
                return configuration;
            }
        }

        /// <summary>
        /// Get reference to results object
        /// </summary>
        public PolarAlignResults Results
        {
            get
            {
                if (results == null)
                {
                    // Results takes Configuration, so the first read of Results also creates the
                    // configuration.
                    results = new PolarAlignResults(Configuration, Handle);
                }
                return results;
            }
        }
        // ----------------------------------------
        // Fields
        // ----------------------------------------
        private PolarAlignConfiguration configuration = null;
        /// <summary>
        /// Both fields stay null until the first access of their property.
        /// </summary>
        private PolarAlignResults results = null;
    }
}
