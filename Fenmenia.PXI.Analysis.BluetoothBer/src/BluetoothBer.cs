using System;
using System.Text;

using AnalysisCommon   = Fenmenia.PXI.Analysis.Common;
using AnalysisMeasType = Fenmenia.PXI.Analysis.BluetoothBerMeasurement;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Provides Bluetooth bit and packet error rate analysis functionality.
    /// </summary>
    /// <remarks>
    /// Allocating an instance of this class loads the Bluetooth BER Analysis Library
    /// (afBluetoothBerDll.dll) at runtime, so this DLL must be installed.
    /// </remarks>
    public class BluetoothBer : BluetoothBerBase
    {
        /// <summary>
        /// Initializes an instance of BluetoothBer and loads latest version of dll
        /// from default location.
        /// </summary>
        public BluetoothBer() : this(null, null) {}

        /// <summary>
        /// Initializes an instance of BluetoothBer and loads a version of the dll
        /// from default location.
        /// </summary>
        /// <param name="version">The lowest version of the DLL that the user expects to
        /// use. Specifying null implies that any version of the DLL can be used.
        /// </param>
        public BluetoothBer(Version version) : this(null, version) {}

        /// <summary>
        /// Initializes an instance of BluetoothBer.
        /// </summary>
        /// <param name="path">The path of the DLL from which to load the Bluetooth BER analysis library.
        /// </param>
        public BluetoothBer(string path) : this(path, null) {}

        /// <summary>
        /// Initializes an instance of BluetoothBer.
        /// </summary>
        /// <param name="path">The path of the DLL from which to load the Bluetooth BER analysis library.
        /// Specifying null loads it by its name from the default location.
        /// </param>
        /// <param name="version">The lowest version of the DLL that the user expects to
        /// use. Specifying null implies that any version of the DLL can be used.
        /// </param>
        public BluetoothBer(string path, Version version) : base(IntPtr.Zero)
        {
            // The library must be loaded before any import is called.
            Utility.LoadDLL(path, version);

            IntPtr newHandle;
            Utility.CheckError(Imports.afBluetoothBerDll_CreateObject(out newHandle));
            SetHandle(newHandle);
        }

        /// <summary>
        /// Gets the version of the Bluetooth BER analysis library that is in use.
        /// </summary>
        /// <returns>The version of the library, expressed in the format Major.Minor.Patch.Build.</returns>
        public Version GetVersion()
        {
            int[] versionElements = new int[4];
            Utility.CheckError(Imports.afBluetoothBerDll_GetVersion(versionElements));
            return new Version(versionElements[0], versionElements[1], versionElements[2], versionElements[3]);
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="nMeasurements">Measurement settings.</param>
        /// <param name="iData">An array containing the first component of each sample received.</param>
        /// <param name="qData">An array containing the second component of each sample received.</param>
        public void Analyse(AnalysisMeasType nMeasurements, float[] iData, float[] qData)
        {
            Utility.CheckError(Imports.afBluetoothBerDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="nMeasurements">Measurement settings.</param>
        /// <param name="iData">An array containing the first component of each sample received.</param>
        /// <param name="qData">An array containing the second component of each sample received.</param>
        /// <param name="offset">The offset within the arrays to the first element to analyse.</param>
        public void Analyse(AnalysisMeasType nMeasurements, float[] iData, float[] qData, int offset)
        {
            Utility.CheckError(Imports.afBluetoothBerDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="nMeasurements">Measurement settings.</param>
        /// <param name="iData">An array containing the first component of each sample received.</param>
        /// <param name="qData">An array containing the second component of each sample received.</param>
        /// <param name="offset">The offset within the arrays to the first element to analyse.</param>
        /// <param name="length">The number of elements to be analysed.</param>
        public void Analyse(AnalysisMeasType nMeasurements, float[] iData, float[] qData, int offset, int length)
        {
            if (length + offset > iData.Length)
                throw new AnalysisCommon.AnalysisErrorException(AnalysisCommon.MeasError.InvalidInputParameter);
            // The library takes the index one past the last sample rather than a count.
            Utility.CheckError(Imports.afBluetoothBerDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length + offset, offset));
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="measurements">Measurement settings.</param>
        /// <param name="iData">An array containing the first component of each sample received.</param>
        /// <param name="qData">An array containing the second component of each sample received.</param>
        /// <param name="analyseOffset">The offset within the arrays to the first element to analyse.</param>
        /// <param name="analyseNumber">The number of elements to be analysed.</param>
        /// <param name="tag">Tag for I-Q data set represented by iData and qData.</param>
        /// <param name="key">Key for data tagged with the tag parameter.</param>
        public void AnalyseIQ(AnalysisMeasType measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, double tag, double key)
        {
            Utility.CheckError(Imports.afBluetoothBerDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length,
                analyseOffset, analyseNumber, tag, key));
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="measurements">Measurement settings.</param>
        /// <param name="iData">An array containing the first component of each sample received.</param>
        /// <param name="qData">An array containing the second component of each sample received.</param>
        /// <param name="analyseOffset">The offset within the arrays to the first element to analyse.</param>
        /// <param name="analyseNumber">The number of elements to be analysed.</param>
        /// <param name="iqDataKey">Key for data tagged with the tag parameter.</param>
        public void AnalyseIQ(AnalysisMeasType measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, AnalysisCommon.IQDataKey iqDataKey)
        {
            Utility.CheckError(Imports.afBluetoothBerDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length,
                analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
        }

        /// <summary>
        /// Analyse data received from a mobile device.
        /// </summary>
        /// <param name="measurements">Measurement settings.</param>
        /// <param name="iqData">An I-Q data set.</param>
        /// <param name="analyseOffset">The offset within the arrays to the first element to analyse.</param>
        /// <param name="analyseNumber">The number of elements to be analysed.</param>
        public void AnalyseIQ(AnalysisMeasType measurements, AnalysisCommon.IQData iqData,
            int analyseOffset, int analyseNumber)
        {
            Utility.CheckError(Imports.afBluetoothBerDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length,
                analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
        }

        /// <summary>
        /// Compute key for a subset of an I-Q data set.
        /// </summary>
        /// <remarks>
        /// This method can be used to derive a key for a subset of a larger I-Q data set when subsequently
        /// calling IQ analysis methods.
        /// </remarks>
        /// <param name="iData">An array containing the first component of each sample in an I-Q pair of arrays.</param>
        /// <param name="qData">An array containing the second component of each sample in an I-Q pair of arrays.</param>
        /// <param name="tag">Tag for the I-Q data set represented by the iData and qData parameters.</param>
        /// <param name="key">Key for data tagged with the tag parameter.</param>
        /// <param name="subsetOffset">Offset of subset within the iData and qData parameters.</param>
        /// <param name="subsetNumber">Number of samples in subset from offset specified in subsetOffset parameter.</param>
        /// <returns>New key value.</returns>
        public static AnalysisCommon.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key,
            int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag,
                key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new AnalysisCommon.IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Compute key for a subset of an I-Q data set.
        /// </summary>
        /// <remarks>
        /// This method can be used to derive a key for a subset of a larger I-Q data set when subsequently
        /// calling IQ analysis methods.
        /// </remarks>
        /// <param name="iData">An array containing the first component of each sample in an I-Q pair of arrays.</param>
        /// <param name="qData">An array containing the second component of each sample in an I-Q pair of arrays.</param>
        /// <param name="iqDataKey">I-Q data key.</param>
        /// <param name="subsetOffset">Offset of subset within the iData and qData parameters.</param>
        /// <param name="subsetNumber">Number of samples in subset from offset specified in subsetOffset parameter.</param>
        /// <returns>New key value.</returns>
        public static AnalysisCommon.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, AnalysisCommon.IQDataKey iqDataKey,
            int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag,
                iqDataKey.Key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new AnalysisCommon.IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Compute key for a subset of an I-Q data set.
        /// </summary>
        /// <remarks>
        /// This method can be used to derive a key for a subset of a larger I-Q data set when subsequently
        /// calling IQ analysis methods.
        /// </remarks>
        /// <param name="iqData">An I-Q data set.</param>
        /// <param name="subsetOffset">Offset of subset within the iData and qData parameters.</param>
        /// <param name="subsetNumber">Number of samples in subset from offset specified in subsetOffset parameter.</param>
        /// <returns>New key value.</returns>
        public static AnalysisCommon.IQDataKey IQ_Subset_Key_Get(AnalysisCommon.IQData iqData, int subsetOffset, int subsetNumber)
        {
            double subsetTag, subsetKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length,
                iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out subsetTag, out subsetKey));
            return new AnalysisCommon.IQDataKey(subsetTag, subsetKey);
        }

        /// <summary>
        /// Computes merged key value.
        /// </summary>
        /// <param name="iData1">First I component of I-Q pair for the first set.</param>
        /// <param name="qData1">First Q component of I-Q pair for the first set.</param>
        /// <param name="tag1">First set tag value.</param>
        /// <param name="key1">First set key value.</param>
        /// <param name="iData2">Second I component of I-Q pair for the second set.</param>
        /// <param name="qData2">Second Q component of I-Q pair for the second set.</param>
        /// <param name="tag2">Second set tag value.</param>
        /// <param name="key2">Second set key value.</param>
        /// <returns>A merged key value for the first and second sets.</returns>
        public static AnalysisCommon.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
            float[] iData2, float[] qData2, double tag2, double key2)
        {
            double mergedTag, mergedKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_MergedSet_Key_Get(
                iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2,
                out mergedTag, out mergedKey));
            return new AnalysisCommon.IQDataKey(mergedTag, mergedKey);
        }

        /// <summary>
        /// Computes merged key value.
        /// </summary>
        /// <param name="iData1">First I component of I-Q pair for the first set.</param>
        /// <param name="qData1">First Q component of I-Q pair for the first set.</param>
        /// <param name="iqDataKey1">First set I-Q data key.</param>
        /// <param name="iData2">Second I component of I-Q pair for the second set.</param>
        /// <param name="qData2">Second Q component of I-Q pair for the second set.</param>
        /// <param name="iqDataKey2">Second set I-Q data key.</param>
        /// <returns>A merged key value for the first and second sets.</returns>
        public static AnalysisCommon.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, AnalysisCommon.IQDataKey iqDataKey1,
            float[] iData2, float[] qData2, AnalysisCommon.IQDataKey iqDataKey2)
        {
            double mergedTag, mergedKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_MergedSet_Key_Get(
                iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key,
                iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key,
                out mergedTag, out mergedKey));
            return new AnalysisCommon.IQDataKey(mergedTag, mergedKey);
        }

        /// <summary>
        /// Computes merged key value.
        /// </summary>
        /// <param name="iqData1">First I-Q data set.</param>
        /// <param name="iqData2">Second I-Q data set.</param>
        /// <returns>A merged key value for the first and second sets.</returns>
        public static AnalysisCommon.IQDataKey IQ_MergedSet_Key_Get(AnalysisCommon.IQData iqData1, AnalysisCommon.IQData iqData2)
        {
            double mergedTag, mergedKey;
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_MergedSet_Key_Get(
                iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key,
                iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key,
                out mergedTag, out mergedKey));
            return new AnalysisCommon.IQDataKey(mergedTag, mergedKey);
        }

        /// <summary>
        /// Convert 16 bit bus data to I-Q format for internal use, with
        /// key computation when required.
        /// </summary>
        /// <param name="data">The data retrieved from a logger memory in 16 bit format.</param>
        /// <param name="tag">Initial tag which describes the data format.</param>
        /// <param name="key">Initial key value for the set of bus data.</param>
        /// <param name="numIQ">Number of I-Q pairs transferred.</param>
        /// <param name="scale">I-Q Normalisation factor.</param>
        /// <returns>A new I-Q data set.</returns>
        public static AnalysisCommon.IQData IQ_Key_Convert16(short[] data, double tag, double key, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale,
                out iqDataTag, out iqDataKey));
            return new AnalysisCommon.IQData(iData, qData, iqDataTag, iqDataKey);
        }

        /// <summary>
        /// Convert 16 bit bus data to I-Q format for internal use, with
        /// key computation when required.
        /// </summary>
        /// <param name="data">The data retrieved from a logger memory in 16 bit format.</param>
        /// <param name="iqDataKey">Initial I-Q data key which describes the data format.</param>
        /// <param name="numIQ">Number of I-Q pairs transferred.</param>
        /// <param name="scale">I-Q Normalisation factor.</param>
        /// <returns>A new I-Q data set.</returns>
        public static AnalysisCommon.IQData IQ_Key_Convert16(short[] data, AnalysisCommon.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey1;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
                out iqDataTag, out iqDataKey1));
            return new AnalysisCommon.IQData(iData, qData, iqDataTag, iqDataKey1);
        }

        /// <summary>
        /// Convert 32 bit bus data to I-Q format for internal use, with
        /// key computation when required.
        /// </summary>
        /// <param name="data">The data retrieved from a logger memory in 32 bit format.</param>
        /// <param name="tag">Initial tag which describes the data format.</param>
        /// <param name="key">Initial key value for the set of bus data.</param>
        /// <param name="numIQ">Number of I-Q pairs transferred.</param>
        /// <param name="scale">I-Q Normalisation factor.</param>
        /// <returns>A new I-Q data set.</returns>
        public static AnalysisCommon.IQData IQ_Key_Convert32(int[] data, double tag, double key, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale,
                out iqDataTag, out iqDataKey));
            return new AnalysisCommon.IQData(iData, qData, iqDataTag, iqDataKey);
        }

        /// <summary>
        /// Convert 32 bit bus data to I-Q format for internal use, with
        /// key computation when required.
        /// </summary>
        /// <param name="data">The data retrieved from a logger memory in 32 bit format.</param>
        /// <param name="iqDataKey">Initial I-Q data key which describes the data format.</param>
        /// <param name="numIQ">Number of I-Q pairs transferred.</param>
        /// <param name="scale">I-Q Normalisation factor.</param>
        /// <returns>A new I-Q data set.</returns>
        public static AnalysisCommon.IQData IQ_Key_Convert32(int[] data, AnalysisCommon.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey1;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afBluetoothBerDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
                out iqDataTag, out iqDataKey1));
            return new AnalysisCommon.IQData(iData, qData, iqDataTag, iqDataKey1);
        }

        /// <summary>
        /// Gets the error message associated with a particular error code.
        /// </summary>
        /// <remarks>The method takes an error code as a parameter and returns a message describing the
        /// error.</remarks>
        /// <param name="nErrorCode">The error code.</param>
        /// <returns>The error message string.</returns>
        public static string GetErrorMsg(BluetoothBerError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>
        /// Gets the error message associated with a particular error code.
        /// </summary>
        /// <remarks>The method takes an error code as a parameter and returns a message describing the
        /// error.</remarks>
        /// <param name="nErrorCode">The error code.</param>
        /// <returns>The error message string.</returns>
        public static string GetErrorMsg(AnalysisCommon.MeasError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>
        /// Gets the error message associated with a particular error code.
        /// </summary>
        /// <remarks>The method takes an error code as a parameter and returns a message describing the
        /// error.</remarks>
        /// <param name="nErrorCode">The error code.</param>
        /// <returns>The error message string.</returns>
        public static string GetErrorMsg(int nErrorCode)
        {
            if (!Utility.DllLoaded)
                throw new AnalysisCommon.AnalysisException("Analysis Library DLL not loaded");

            int nMsgLength;
            Utility.CheckError(Imports.afBluetoothBerDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nMsgLength));

            StringBuilder message = new StringBuilder(nMsgLength + 1);
            Utility.CheckError(Imports.afBluetoothBerDll_GetErrorMsg(IntPtr.Zero, nErrorCode, message, nMsgLength));
            return message.ToString();
        }

        /// <summary>
        /// Gets the error message associated with a particular error code
        /// </summary>
        /// <param name="nErrorCode">The error code.</param>
        /// <returns>The error message.</returns>
        /// <remarks>Unlike GetErrorMsg, this method does not throw an exception if there is a failure</remarks>
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            string errorMessage = null;

            if (Utility.DllLoaded)
            {
                int nMsgLength;
                long retVal = Imports.afBluetoothBerDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nMsgLength);

                if (retVal >= 0)
                {
                    StringBuilder message = new StringBuilder(nMsgLength + 1);
                    retVal = Imports.afBluetoothBerDll_GetErrorMsg(IntPtr.Zero, nErrorCode, message, nMsgLength);

                    if (retVal >= 0)
                        errorMessage = message.ToString();
                }
            }

            return errorMessage != null ? errorMessage : String.Format("Error Code: {0}", nErrorCode);
        }

        BluetoothBerConfiguration configuration = null;
        /// <summary>
        /// Accesses configuration information for Bluetooth BER analysis.
        /// </summary>
        public BluetoothBerConfiguration Configuration
        {
            get
            {
                if (configuration == null)
                    configuration = new BluetoothBerConfiguration(Handle);

                return configuration;
            }
        }

        BluetoothBerResults results = null;
        /// <summary>
        /// Accesses the results of Bluetooth BER analysis.
        /// </summary>
        public BluetoothBerResults Results
        {
            get
            {
                if (results == null)
                    results = new BluetoothBerResults(Handle);

                return results;
            }
        }
    }

    /// <summary>
    /// Provides access to configuration information for Bluetooth BER analysis.
    /// </summary>
    public class BluetoothBerConfiguration : BluetoothBerBase
    {
        internal BluetoothBerConfiguration(IntPtr objectHandle) : base(objectHandle) { }

        /// <summary>
        /// Gets or sets the sampling frequency (in MHz) for data received.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afBluetoothBerDll_SamplingFreq_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_SamplingFreq_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets the minimum sampling frequency (in MHz) required for correct analysis of data received.
        /// </summary>
        /// <param name="nMeasurements">Active Bluetooth BER measurements.</param>
        public double GetMinSamplingFreq(AnalysisMeasType nMeasurements)
        {
            double minSampleRate;
            Utility.CheckError(Imports.afBluetoothBerDll_GetMinSamplingFreq(Handle, nMeasurements, out minSampleRate));
            return minSampleRate;
        }

        /// <summary>
        /// Gets or sets Bluetooth packet type.
        /// </summary>
        public BluetoothBerPacketType PacketType
        {
            get
            {
                BluetoothBerPacketType value;
                Utility.CheckError(Imports.afBluetoothBerDll_PacketType_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_PacketType_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets the bit pattern of the packet payload.
        /// </summary>
        public BluetoothBerBitPattern PayloadBitPattern
        {
            get
            {
                BluetoothBerBitPattern value;
                Utility.CheckError(Imports.afBluetoothBerDll_PayloadBitPattern_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_PayloadBitPattern_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets size of Bluetooth packet payload in bytes.
        /// </summary>
        public int PayloadSize
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_PayloadSize_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_PayloadSize_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets the number of bits to analyse.
        /// </summary>
        public int NumBitsToAnalyse
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumBitsToAnalyse_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_NumBitsToAnalyse_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets the recommended I-Q capture size (in samples) for the current settings.
        /// </summary>
        public int RecommendedIQCaptureSize
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_RecommendedIQCaptureSize_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets or sets the lower address part (LAP) of the device address.
        /// </summary>
        public int Lap
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_Lap_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Lap_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets the upper address part (UAP) of the device address.
        /// </summary>
        public int Uap
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_Uap_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Uap_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets the non-significant address part (NAP) of the device address.
        /// </summary>
        public int Nap
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_Nap_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Nap_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets burst pre-trigger time (us).
        /// </summary>
        public float BurstPreTriggerTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_PreTriggerTime_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_PreTriggerTime_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets minimum \b on time (in us).
        /// </summary>
        public float BurstMinimumOnTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_MinimumOnTime_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_MinimumOnTime_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets minimum \b off time (in us).
        /// </summary>
        public float BurstMinimumOffTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_MinimumOffTime_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_MinimumOffTime_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets integration period used for amplitude tuning (in us).
        /// </summary>
        public float BurstIntegrationTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_IntegrationTime_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_IntegrationTime_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets integration start position (in us) for amplitude tuning.
        /// </summary>
        public float BurstIntegrationSkipTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_IntegrationSkipTime_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_IntegrationSkipTime_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets comparator delay (in samples) for timing edge detection.
        /// </summary>
        public int BurstComparatorDelay
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_ComparatorDelay_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_ComparatorDelay_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets rising edge detection power threshold (relative to burst average power) for timing edge detection.
        /// </summary>
        public float BurstRisingEdgeThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_RisingEdge_Threshold_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_RisingEdge_Threshold_Set(Handle, value)); }
        }

        /// <summary>
        /// Gets or sets falling edge detection power threshold (relative to burst average power) for timing edge detection.
        /// </summary>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_Burst_FallingEdge_Threshold_Get(Handle, out value));
                return value;
            }
            set { Utility.CheckError(Imports.afBluetoothBerDll_Burst_FallingEdge_Threshold_Set(Handle, value)); }
        }
    }

    /// <summary>
    /// Provides access to results of Bluetooth BER analysis.
    /// </summary>
    public class BluetoothBerResults : BluetoothBerBase
    {
        internal BluetoothBerResults(IntPtr objectHandle) : base(objectHandle) { }

        /// <summary>
        /// Gets the number of packets analysed in previous Bluetooth BER analysis.
        /// </summary>
        public int NumPacketsAnalysed
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumPacketsAnalysed_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of bits analysed in previous Bluetooth BER analysis.
        /// </summary>
        public int NumBitsAnalysed
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumBitsAnalysed_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of invalid packets found in previous Bluetooth BER analysis.
        /// </summary>
        public int NumInvalidPackets
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumInvalidPackets_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of missing packets found in previous Bluetooth BER analysis.
        /// </summary>
        public int NumMissingPackets
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumMissingPackets_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of packets with a CRC error found in previous Bluetooth BER analysis.
        /// </summary>
        public int NumCRCErrorPackets
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumCRCErrorPackets_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of bits in error found in previous Bluetooth BER analysis.
        /// </summary>
        public int NumErrorBits
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumErrorBits_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the number of packets in error found in previous Bluetooth BER analysis.
        /// </summary>
        public int NumErrorPackets
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothBerDll_NumErrorPackets_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the bit error rate from previous Bluetooth BER analysis.
        /// </summary>
        public float BitErrorRate
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_BitErrorRate_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the packet error rate from previous Bluetooth BER analysis.
        /// </summary>
        public float PacketErrorRate
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothBerDll_PacketErrorRate_Get(Handle, out value));
                return value;
            }
        }
    }
}
