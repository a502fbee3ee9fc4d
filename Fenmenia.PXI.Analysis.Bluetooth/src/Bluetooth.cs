using System;
using System.Text;

using AnalysisCommon   = Fenmenia.PXI.Analysis.Common;
using AnalysisMeasType = Fenmenia.PXI.Analysis.BluetoothMeasurement;

namespace Fenmenia.PXI.Analysis
{
   /// <summary>
   /// Provides Bluetooth signal analysis functionality.
   /// </summary>
   /// <remarks>
   /// Allocating an instance of this class loads a Bluetooth Analysis
   /// Library (afBluetoothdll.dll or afBluetoothdllx64.dll) at runtime, so this
   /// DLL must be installed.
   /// </remarks>
   public class Bluetooth : BluetoothBase
   {
      /// <summary>
      /// Initializes an instance of Bluetooth and loads latest version of dll
      /// from default location.
      /// </summary>
      public Bluetooth() : this(null, null) {}

      /// <summary>
      /// Initializes an instance of Bluetooth and loads a version of the dll
      /// from default location.
      /// </summary>
      /// <param name="version">The lowest version of the DLL that the user expects to
      /// use. Specifying null implies that any version of the DLL can be used.
      /// </param>
      public Bluetooth(Version version) : this(null, version) {}

      /// <summary>
      /// Initializes an instance of Bluetooth.
      /// </summary>
      /// <param name="path">The path to the directory containing the DLL from which to load
      /// the Bluetooth analysis library.
      /// </param>
      /// <remarks>
      /// Specifying null for path implies that the DLL will be found in the directory
      /// containing the application or library that called the method.
      /// </remarks>
      public Bluetooth(string path) : this(path, null) {}

      /// <summary>
      /// Initializes an instance of Bluetooth.
      /// </summary>
      /// <param name="path">The path to the directory containing the DLL from which to load
      /// the Bluetooth analysis library.
      /// </param>
      /// <param name="version">The lowest version of the DLL that the user expects to
      /// use. Specifying null implies that any version of the DLL can be used.
      /// </param>
      /// <remarks>
      /// Specifying null for path implies that the DLL will be found in the directory
      /// containing the application or library that called the method.
      /// </remarks>
      public Bluetooth(string path, Version version) : base(IntPtr.Zero)
      {
         // The library must be loaded before any import is called, so this has to come before the
         // object is created below.
         Utility.LoadDLL(path, version);

         // call wrapper to create an object for access to Bluetooth data
         IntPtr newHandle;
         // The instance is created with a zero handle and only gets a real one here. If creation
         // fails, CheckError throws and SetHandle is never reached.
         Utility.CheckError(Imports.afBluetoothDll_CreateObject(out newHandle));

         // Configuration, Results and every analysis call pass this handle to the library, so it
         // must be set before any of them are used.
         SetHandle(newHandle);
    }

      /// <summary>
      /// Gets the version of the Bluetooth analysis library that is in use.
      /// </summary>
      /// <returns>The version of the Bluetooth analysis library, expressed in the format
      /// Major.Minor.Patch.Build.</returns>
      public Version GetVersion()
      {
         // The library fills four integers in the order major, minor, patch, build, and they map
         // straight onto the Version constructor.
         int[] versionElements = new int[4];
         Utility.CheckError(Imports.afBluetoothDll_GetVersion(versionElements));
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
            // The sample count comes only from iData, so qData must be at least as long as iData.
            Utility.CheckError(Imports.afBluetoothDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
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
            // The full length of iData is passed, so the library sees offset as a start point
            // inside the whole array.
            Utility.CheckError(Imports.afBluetoothDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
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
            // The end of the range (offset + length) must not go past the end of iData. With
            // offset 100 and length 500, a 550-sample array is rejected and a 600-sample array is
            // accepted.
            if (length + offset > iData.Length)
                throw new AnalysisCommon.AnalysisErrorException(AnalysisCommon.MeasError.InvalidInputParameter);
            // The library takes the index one past the last sample rather than a count. With
            // offset 100 and length 500, it receives 600 and analyses samples 100 to 599.
            Utility.CheckError(Imports.afBluetoothDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length + offset, offset));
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
            // The tag and key describe the whole iData/qData pair, not just the analysed range.
            Utility.CheckError(Imports.afBluetoothDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length,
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
            // This does the same as the overload above, with the tag and key taken from one
            // IQDataKey.
            Utility.CheckError(Imports.afBluetoothDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length,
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
            // The count comes from IData, so QData in the set must be at least as long as IData.
            Utility.CheckError(Imports.afBluetoothDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length,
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
            // The library fills both values for the subset; the input tag and key are left as they
            // are.
            double subsetTag, subsetKey;
            // The offset and count are passed as given. Checking them against iData.Length is left
            // to the library.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag,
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
            // This does the same as the overload above, with the tag and key taken from iqDataKey.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag,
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
            // The subset is taken from the set's own arrays and key.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length,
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
            Utility.CheckError(Imports.afBluetoothDll_IQ_MergedSet_Key_Get(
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
            Utility.CheckError(Imports.afBluetoothDll_IQ_MergedSet_Key_Get(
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
            // This does the same as the array overloads, with both sets taken from IQData objects.
            Utility.CheckError(Imports.afBluetoothDll_IQ_MergedSet_Key_Get(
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
            // The output arrays are sized from numIQ, so a count of zero or less is rejected
            // before anything is allocated.
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey;
            // The library writes into these arrays. Their length, not data.Length, sets how many
            // pairs it produces.
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // data.Length is passed separately, so the library can check the raw buffer against
            // the requested pair count.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale,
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
            // This applies the same check as the tag/key overload: zero or a negative count is
            // rejected before allocation.
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey1;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // The returned key is kept in a separate local so that it does not shadow the
            // iqDataKey parameter.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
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
            // This applies the same rule as the 16-bit conversion: only a positive pair count is
            // accepted.
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afBluetoothDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale,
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
            // This applies the same rule as the other conversions: only a positive pair count is
            // accepted.
            if (numIQ <= 0)
                throw new AnalysisCommon.AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double iqDataTag;
            double iqDataKey1;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // The returned key is kept in a separate local so that it does not shadow the
            // iqDataKey parameter.
            Utility.CheckError(Imports.afBluetoothDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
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
        public static string GetErrorMsg(BluetoothError nErrorCode)
        {
            // The enum is cast to its integer code and looked up the same way as any other code.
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
            // This static method has no instance, so it needs the library to have been loaded
            // already by constructing a Bluetooth object. Otherwise it throws.
            if (!Utility.DllLoaded)
                throw new AnalysisCommon.AnalysisException("Analysis Library DLL not loaded");

            int nMsgLength;
            // A zero handle is passed because message lookup here is not tied to any analysis
            // object. The length is read first so the buffer can be sized to fit.
            Utility.CheckError(Imports.afBluetoothDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nMsgLength));

            // The extra character leaves room for the string terminator the library writes after
            // the message.
            StringBuilder message = new StringBuilder(nMsgLength + 1);
            Utility.CheckError(Imports.afBluetoothDll_GetErrorMsg(IntPtr.Zero, nErrorCode, message, nMsgLength));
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
            // This version never throws. Any failure, or an unloaded library, falls through to the
            // plain code text below.
            string errorMessage = null;

            if (Utility.DllLoaded)
            {
                int nMsgLength;
                // A result of zero or more counts as success here. A negative result leaves the
                // message null.
                long retVal = Imports.afBluetoothDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nMsgLength);

                if (retVal >= 0)
                {
                    StringBuilder message = new StringBuilder(nMsgLength + 1);
                    retVal = Imports.afBluetoothDll_GetErrorMsg(IntPtr.Zero, nErrorCode, message, nMsgLength);

                    if (retVal >= 0)
                        errorMessage = message.ToString();
                }
            }

            // A failed lookup returns text such as "Error Code: -5" instead of throwing.
            return errorMessage != null ? errorMessage : String.Format("Error Code: {0}", nErrorCode);
        }

      /// <summary>
      /// This is created on first use and then reused for the life of this instance.
      /// </summary>
      BluetoothConfiguration configuration = null;
      /// <summary>
      /// Accesses configuration information for Bluetooth analysis.
      /// </summary>
      /// <remarks>
      /// The BluetoothConfiguration class exposes a number of properties relating to the Bluetooth analysis to be carried out.  Some of these properties must be configured
      /// before some analysis can be performed.
      /// </remarks>
      public BluetoothConfiguration Configuration
      {
         get
         {
            // The configuration shares this object's handle, so its settings apply to later
            // Analyse calls on this same instance.
            if (configuration == null)
               configuration = new BluetoothConfiguration(Handle);

            return configuration;
         }
      }

      /// <summary>
      /// This is created on first use and then reused.
      /// </summary>
      BluetoothResults results = null;
      /// <summary>
      /// Accesses the results of Bluetooth analysis.
      /// </summary>
      /// <remarks>
      /// The BluetoothResults class exposes properties relating to the results of a specified Bluetooth analysis.
      /// </remarks>
      public BluetoothResults Results
      {
         get
         {
            // Reading Results also creates the Configuration object, because results keep a
            // reference to it.
            if (results == null)
               results = new BluetoothResults(Configuration, Handle);

            return results;
         }
      }

   }

   /// <summary>
   /// Provides access to configuration information for Bluetooth analysis.
   /// </summary>
   public class BluetoothConfiguration : BluetoothBase
   {
      /// <summary>
      /// It wraps the handle it is given and does not create its own native object.
      /// </summary>
      internal BluetoothConfiguration(IntPtr objectHandle) : base(objectHandle) { }

      /// <summary>
      /// Gets or sets the sampling frequency (in MHz) for data received.
      /// </summary>
      public double SamplingFreq
      {
         get
         {
            double localSamplingFreq;
            Utility.CheckError(Imports.afBluetoothDll_SamplingFreq_Get(Handle, out localSamplingFreq));
            return localSamplingFreq;
         }
         // Setting a value is passed straight to the library; its range is checked there and
         // reported through CheckError.
         set { Utility.CheckError(Imports.afBluetoothDll_SamplingFreq_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets the minimum sampling frequency (in MHz) required for correct analysis of data received.
      /// </summary>
      /// <param name="nMeasurements">Active Bluetooth measurements.</param>
      public double GetMinSamplingFreq(AnalysisMeasType nMeasurements)
      {
         double minSampleRate;
         // The answer depends on which measurements are chosen, so it should be queried with the
         // same flags later passed to Analyse.
         Utility.CheckError(Imports.afBluetoothDll_MinSamplingFreq_Get(Handle, nMeasurements, out minSampleRate));
         return minSampleRate;
      }

      /// <summary>
      /// Gets or sets RF level offset calibration constant.
      /// </summary>
      public float RfLevelCal
      {
         get
         {
            float rfLevel;
            Utility.CheckError(Imports.afBluetoothDll_RfLevelCal_Get(Handle, out rfLevel));
            return rfLevel;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_RfLevelCal_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets Bluetooth packet type.
      /// </summary>
      public BluetoothPacketType PacketType
      {
         get
         {
            BluetoothPacketType packetType;
            Utility.CheckError(Imports.afBluetoothDll_PacketType_Get(Handle, out packetType));
            return packetType;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_PacketType_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets size of Bluetooth packet payload in bytes.
      /// </summary>
      public int PayloadSize
      {
         get
         {
            int payloadSize;
            Utility.CheckError(Imports.afBluetoothDll_PayloadSize_Get(Handle, out payloadSize));
            return payloadSize;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_PayloadSize_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets time units used to express some results.
      /// </summary>
      public AnalysisCommon.TimeUnits TimeScaling
      {
         get
         {
            AnalysisCommon.TimeUnits timeScaling;
            Utility.CheckError(Imports.afBluetoothDll_TimeScaling_Get(Handle, out timeScaling));
            return timeScaling;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_TimeScaling_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets PSK burst DEVM test threshold factor.
      /// </summary>
      public float PskDevmThreshold
      {
         get
         {
            float devmThreshold;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_Threshold_Get(Handle, out devmThreshold));
            return devmThreshold;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_Threshold_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets absolute axis centre frequency (in MHz) for the spectrum measurement.
      /// </summary>
      public double SpectrumFreqAxisCentre
      {
         get
         {
            double spectrumFreqAxisCentre;
            Utility.CheckError(Imports.afBluetoothDll_Spectrum_FreqAxis_Centre_Get(Handle, out spectrumFreqAxisCentre));
            return spectrumFreqAxisCentre;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Spectrum_FreqAxis_Centre_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets the frequency axis scaling for the spectrum measurement.
      /// </summary>
      public AnalysisCommon.FreqUnits SpectrumFreqAxisScaleUnits
      {
         get
         {
            AnalysisCommon.FreqUnits spectrumFreqAxisScaleUnits;
            Utility.CheckError(Imports.afBluetoothDll_Spectrum_FreqAxis_Scale_Units_Get(Handle, out spectrumFreqAxisScaleUnits));
            return spectrumFreqAxisScaleUnits;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Spectrum_FreqAxis_Scale_Units_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets burst pulse start position (in samples): set to 0 to disable burst extraction function (tunes to signal and uses whole data set received).
      /// </summary>
      public Int32 BurstPosition
      {
         get
         {
            Int32 burstPosition;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Position_Get(Handle, out burstPosition));
            return burstPosition;
         }
         // A value of 0 turns off burst extraction, and the whole data set is then used.
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_Position_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets burst pulse length (in samples).
      /// </summary>
      public Int32 BurstLength
      {
         get
         {
            Int32 burstLength;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Length_Get(Handle, out burstLength));
            return burstLength;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_Length_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets burst pre-trigger time (us).
      /// </summary>
      public float BurstPreTriggerTime
      {
         get
         {
            float burstPreTriggerTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_PreTriggerTime_Get(Handle, out burstPreTriggerTime));
            return burstPreTriggerTime;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_PreTriggerTime_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets minimum \b on time (in us).
      /// </summary>
      public float BurstMinimumOnTime
      {
         get
         {
            float burstMinimumOnTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_MinimumOnTime_Get(Handle, out burstMinimumOnTime));
            return burstMinimumOnTime;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_MinimumOnTime_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets minimum \b off time (in us).
      /// </summary>
      public float BurstMinimumOffTime
      {
         get
         {
            float burstMinimumOffTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_MinimumOffTime_Get(Handle, out burstMinimumOffTime));
            return burstMinimumOffTime;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_MinimumOffTime_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets integration period used for amplitude tuning (in us).
      /// </summary>
      public float BurstIntegrationTime
      {
         get
         {
            float burstIntegrationTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_IntegrationTime_Get(Handle, out burstIntegrationTime));
            return burstIntegrationTime;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_IntegrationTime_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets integration start position (in us) for amplitude tuning.
      /// </summary>
      public float BurstIntegrationSkipTime
      {
         get
         {
            float burstIntegrationSkipTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_IntegrationSkipTime_Get(Handle, out burstIntegrationSkipTime));
            return burstIntegrationSkipTime;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_IntegrationSkipTime_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets comparator delay (in samples) for timing edge detection.
      /// </summary>
      public Int32 BurstComparatorDelay
      {
         get
         {
            Int32 burstComparatorDelay;
            Utility.CheckError(Imports.afBluetoothDll_Burst_ComparatorDelay_Get(Handle, out burstComparatorDelay));
            return burstComparatorDelay;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_ComparatorDelay_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets rising edge detection power threshold (relative to burst average power) for timing edge detection.
      /// </summary>
      public float BurstRisingEdgeThreshold
      {
         get
         {
            float burstRisingEdgeThreshold;
            Utility.CheckError(Imports.afBluetoothDll_Burst_RisingEdge_Threshold_Get(Handle, out burstRisingEdgeThreshold));
            return burstRisingEdgeThreshold;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_RisingEdge_Threshold_Set(Handle, value)); }
      }

      /// <summary>
      /// Gets or sets falling edge detection power threshold (relative to burst average power) for timing edge detection.
      /// </summary>
      public float BurstFallingEdgeThreshold
      {
         get
         {
            float burstFallingEdgeThreshold;
            Utility.CheckError(Imports.afBluetoothDll_Burst_FallingEdge_Threshold_Get(Handle, out burstFallingEdgeThreshold));
            return burstFallingEdgeThreshold;
         }
         set { Utility.CheckError(Imports.afBluetoothDll_Burst_FallingEdge_Threshold_Set(Handle, value)); }
      }
   }

   /// <summary>
   /// Provides access to results of Bluetooth analysis.
   /// </summary>
   public class BluetoothResults : BluetoothBase
   {
      private BluetoothConfiguration configuration;
      /// <summary>
      /// The configuration is kept alongside the shared handle so that results can be read in terms
      /// of the same settings.
      /// </summary>
      internal BluetoothResults(BluetoothConfiguration config, IntPtr objectHandle) : base(objectHandle) { configuration = config; }

      /// <summary>
      /// Gets BluetoothTraceData from previous Bluetooth analysis.
      /// </summary>
      /// <param name="nTraceType">Type of trace data to prepare.</param>
      public AnalysisCommon.TraceData GetTraceData(BluetoothTraceData nTraceType)
      {
         // Trace data takes two calls: the length is read first, then arrays of exactly that
         // length are filled.
         Int32 length;
         Utility.CheckError(Imports.afBluetoothDll_GetTraceDataLength(Handle, nTraceType, out length));
         double[] x = new double[length];
         double[] y = new double[length];
         // x and y always have the same length, which is the one the library reported.
         Utility.CheckError(Imports.afBluetoothDll_GetTraceData(Handle, nTraceType, x, y, length));
         return new AnalysisCommon.TraceData(x, y);
      }

      /// <summary>
      /// Gets Bluetooth 99% occupied Bandwidth calculated from previous Bluetooth analysis.
      /// </summary>
      public double OccupiedBandwidth
      {
         get
         {
            double occupiedBandwidth;
            Utility.CheckError(Imports.afBluetoothDll_OccupiedBandwidth_Get(Handle, out occupiedBandwidth));
            return occupiedBandwidth;
         }
      }

      /// <summary>
      /// Gets Bluetooth -20dB bandwidth calculated from previous Bluetooth analysis.
      /// </summary>
      public double Minus20dBBandwidth
      {
         get
         {
            double minus20dBBandwidth;
            Utility.CheckError(Imports.afBluetoothDll_Minus20dBBandwidth_Get(Handle, out minus20dBBandwidth));
            return minus20dBBandwidth;
         }
      }

      /// <summary>
      /// Gets Bluetooth power density in dBm/Hz calculated from previous Bluetooth analysis.
      /// </summary>
      public float PowerDensity
      {
         get
         {
            float powerDensity;
            Utility.CheckError(Imports.afBluetoothDll_PowerDensity_Get(Handle, out powerDensity));
            return powerDensity;
         }
      }

      /// <summary>
      /// This count sizes the array filled by GetAdjChanPower.
      /// </summary>
      private Int32 NumAcpChannels
      {
         get
         {
            Int32 numAcpChannels;
            Utility.CheckError(Imports.afBluetoothDll_NumAcpChannels_Get(Handle, out numAcpChannels));
            return numAcpChannels;
         }
      }
      /// <summary>
      /// Gets Bluetooth adjacent channel power ratios from previous Bluetooth analysis.
      /// </summary>
      /// <remarks>
      /// Values returned are relative to the total carrier power when the spectrum was originally leveled to 0dB.
      /// </remarks>
      public float[] GetAdjChanPower()
      {
         // The count is read fresh on each call, so the array matches the most recent analysis.
         float[] powerArray = new float[NumAcpChannels];
         Utility.CheckError(Imports.afBluetoothDll_GetAdjChanPower(Handle, powerArray, powerArray.Length));
         return powerArray;
      }

      /// <summary>
      /// This count sizes the array filled by GetEdrSpuriousEmissions.
      /// </summary>
      private Int32 NumEseChannels
      {
         get
         {
            Int32 numEseChannels;
            Utility.CheckError(Imports.afBluetoothDll_NumEseChannels_Get(Handle, out numEseChannels));
            return numEseChannels;
         }
      }
      /// <summary>
      /// Gets Bluetooth EDR spurious emission powers from previous Bluetooth analysis.
      /// </summary>
      public float[] GetEdrSpuriousEmissions()
      {
         // The count is read fresh from the library, so the array matches the most recent
         // analysis.
         float[] powerArray = new float[NumEseChannels];
         Utility.CheckError(Imports.afBluetoothDll_GetEdrSpuriousEmissions(Handle, powerArray, powerArray.Length));
         return powerArray;
      }

      /// <summary>
      /// This count sizes the array filled by GetInBandEmissions.
      /// </summary>
      private Int32 NumInBandEmissionChannels
      {
         get
         {
            Int32 numInBandEmissionChannels;
            Utility.CheckError(Imports.afBluetoothDll_NumInBandEmissionChannels_Get(Handle, out numInBandEmissionChannels));
            return numInBandEmissionChannels;
         }
      }
      /// <summary>
      /// Gets Bluetooth EDR in-band emissions from previous Bluetooth analysis.
      /// </summary>
      public float[] GetInBandEmissions()
      {
         // The array length follows the count from the most recent analysis.
         float[] powerArray = new float[NumInBandEmissionChannels];
         Utility.CheckError(Imports.afBluetoothDll_GetInBandEmissions(Handle, powerArray, powerArray.Length));
         return powerArray;
      }

      /// <summary>
      /// Gets frequency band power measurement span from previous Bluetooth analysis.
      /// </summary>
      public double FreqBandPowerMeasSpan
      {
         get
         {
            double measSpan;
            Utility.CheckError(Imports.afBluetoothDll_FreqBandPowerMeasSpan_Get(Handle, out measSpan));
            return measSpan;
         }
      }

      /// <summary>
      /// Gets measurement of power in specified frequency band span from previous Bluetooth analysis.
      /// </summary>
      /// <param name="centreFreq">Centre frequency (MHz).</param>
      /// <param name="bandwidth">Total bandwidth (MHz).</param>
      public float GetFrequencyBandPower(double centreFreq, double bandwidth)
      {
         float power;
         // The centre frequency and bandwidth are both in MHz, like the configuration's frequency
         // settings.
         Utility.CheckError(Imports.afBluetoothDll_FrequencyBandPower_Get(Handle, centreFreq, bandwidth, out power));
         return power;
      }

      /// <summary>
      /// Gets burst pulse start position from previous Bluetooth analysis.
      /// </summary>
      public Int32 BurstPosition
      {
         get
         {
            // This reads the same native value that BluetoothConfiguration.BurstPosition sets, so
            // after analysis it returns whatever the library stored there.
            Int32 burstPosition;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Position_Get(Handle, out burstPosition));
            return burstPosition;
         }
      }

      /// <summary>
      /// Gets the peak power of the burst profile shape from previous Bluetooth analysis.
      /// </summary>
      public float BurstProfilePeakPower
      {
         get
         {
            float burstProfilePeakPower;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Profile_PeakPower_Get(Handle, out burstProfilePeakPower));
            return burstProfilePeakPower;
         }
      }

      /// <summary>
      /// Gets the average power of the burst profile shape from previous Bluetooth analysis.
      /// </summary>
      public float BurstProfileAveragePower
      {
         get
         {
            float burstProfileAveragePower;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Profile_AveragePower_Get(Handle, out burstProfileAveragePower));
            return burstProfileAveragePower;
         }
      }

      /// <summary>
      /// Gets the time of the rising edge of the burst profile shape from previous Bluetooth analysis.
      /// </summary>
      public double BurstProfileRisingEdgeTime
      {
         get
         {
            double burstProfileRisingEdgeTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Profile_RisingEdge_Time_Get(Handle, out burstProfileRisingEdgeTime));
            return burstProfileRisingEdgeTime;
         }
      }

      /// <summary>
      /// Gets the time of the falling edge of the burst profile shape from previous Bluetooth analysis.
      /// </summary>
      public double BurstProfileFallingEdgeTime
      {
         get
         {
            double burstProfileFallingEdgeTime;
            Utility.CheckError(Imports.afBluetoothDll_Burst_Profile_FallingEdge_Time_Get(Handle, out burstProfileFallingEdgeTime));
            return burstProfileFallingEdgeTime;
         }
      }

      /// <summary>
      /// Gets the minimum power for a gated region of the burst pulse from previous Bluetooth analysis.
      /// </summary>
      /// <param name="relStartPos">Relative start position (as burst pulse extraction percentage)</param>
      /// <param name="relStopPos">Relative stop position (as burst pulse extraction percentage).</param>
      public float GetGatedBurstPowerMin(float relStartPos, float relStopPos)
      {
         float gatedPowerMin;
         // The start and stop are percentages of the extracted burst pulse, not sample positions.
         Utility.CheckError(Imports.afBluetoothDll_GatedBurst_Power_Min_Get(Handle, relStartPos, relStopPos, out gatedPowerMin));
         return gatedPowerMin;
      }

      /// <summary>
      /// Gets the maximum power for a gated region of the burst pulse from previous Bluetooth analysis.
      /// </summary>
      /// <param name="relStartPos">Relative start position (as burst pulse extraction percentage)</param>
      /// <param name="relStopPos">Relative stop position (as burst pulse extraction percentage).</param>
      public float GetGatedBurstPowerMax(float relStartPos, float relStopPos)
      {
         float gatedPowerMax;
         Utility.CheckError(Imports.afBluetoothDll_GatedBurst_Power_Max_Get(Handle, relStartPos, relStopPos, out gatedPowerMax));
         return gatedPowerMax;
      }

      /// <summary>
      /// Gets the average power for a gated region of the burst pulse from previous Bluetooth analysis.
      /// </summary>
      /// <param name="relStartPos">Relative start position (as burst pulse extraction percentage)</param>
      /// <param name="relStopPos">Relative stop position (as burst pulse extraction percentage).</param>
      public float GetGatedBurstPowerAvg(float relStartPos, float relStopPos)
      {
         float gatedPowerAvg;
         Utility.CheckError(Imports.afBluetoothDll_GatedBurst_Power_Avg_Get(Handle, relStartPos, relStopPos, out gatedPowerAvg));
         return gatedPowerAvg;
      }

      /// <summary>
      /// Gets the power standard deviation for a gated region of the burst pulse from previous Bluetooth analysis.
      /// </summary>
      /// <param name="relStartPos">Relative start position (as burst pulse extraction percentage)</param>
      /// <param name="relStopPos">Relative stop position (as burst pulse extraction percentage).</param>
      public float GetGatedBurstPowerStdev(float relStartPos, float relStopPos)
      {
         float gatedPowerStd;
         Utility.CheckError(Imports.afBluetoothDll_GatedBurst_Power_Stdev_Get(Handle, relStartPos, relStopPos, out gatedPowerStd));
         return gatedPowerStd;
      }

      /// <summary>
      /// Gets the Bluetooth GFSK burst length from previous Bluetooth analysis.
      /// </summary>
      public Int32 GfskBurstLength
      {
         get
         {
            Int32 gfskBurstLength;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_Burst_Length_Get(Handle, out gfskBurstLength));
            return gfskBurstLength;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK burst position from previous Bluetooth analysis.
      /// </summary>
      public Int32 GfskBurstPosition
      {
         get
         {
            Int32 gfskBurstPosition;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_Burst_Position_Get(Handle, out gfskBurstPosition));
            return gfskBurstPosition;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK burst length from previous Bluetooth analysis.
      /// </summary>
      public Int32 PskBurstLength
      {
         get
         {
            Int32 pskBurstLength;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Burst_Length_Get(Handle, out pskBurstLength));
            return pskBurstLength;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK burst position from previous Bluetooth analysis.
      /// </summary>
      public Int32 PskBurstPosition
      {
         get
         {
            Int32 pskBurstPosition;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Burst_Position_Get(Handle, out pskBurstPosition));
            return pskBurstPosition;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK average power from previous Bluetooth analysis.
      /// </summary>
      public float PskAveragePower
      {
         get
         {
            float averagePower;
            Utility.CheckError(Imports.afBluetoothDll_Psk_AveragePower_Get(Handle, out averagePower));
            return averagePower;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK average power from previous Bluetooth analysis.
      /// </summary>
      public float GfskAveragePower
      {
         get
         {
            float averagePower;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_AveragePower_Get(Handle, out averagePower));
            return averagePower;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK peak power from previous Bluetooth analysis.
      /// </summary>
      public float GfskPeakPower
      {
         get
         {
            float peakPower;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_PeakPower_Get(Handle, out peakPower));
            return peakPower;
         }
      }

      /// <summary>
      /// Gets the relative transmit power for the EDR packet header and sync sequence from previous Bluetooth analysis.
      /// </summary>
      public float EdrRelativeTxPower
      {
         get
         {
            float relativeTxPower;
            Utility.CheckError(Imports.afBluetoothDll_Edr_RelativeTxPower_Get(Handle, out relativeTxPower));
            return relativeTxPower;
         }
      }

      /// <summary>
      /// This count sizes the array filled by GetGfskDeltaFmaxValues.
      /// </summary>
      private Int32 GfskNumDeltaFmaxValues
      {
         get
         {
            Int32 gfskNumDeltaFmaxValues;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_NumDeltaFmaxValues_Get(Handle, out gfskNumDeltaFmaxValues));
            return gfskNumDeltaFmaxValues;
         }
      }
      /// <summary>
      /// Gets the Bluetooth GFSK delta f max test values from previous Bluetooth analysis.
      /// </summary>
      public float[] GetGfskDeltaFmaxValues()
      {
         // The count is read fresh from the library, so the array matches the most recent
         // analysis.
         float[] deltaFmaxArray = new float[GfskNumDeltaFmaxValues];
         Utility.CheckError(Imports.afBluetoothDll_Gfsk_GetDeltaFmaxValues(Handle, deltaFmaxArray, deltaFmaxArray.Length));
         return deltaFmaxArray;
      }

      /// <summary>
      /// Gets the Bluetooth GFSK maximum delta f max from previous Bluetooth analysis.
      /// </summary>
      public float GfskMaxDeltaFmax
      {
         get
         {
            float gfskMaxDeltaFmax;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_MaxDeltaFmax_Get(Handle, out gfskMaxDeltaFmax));
            return gfskMaxDeltaFmax;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK minimum delta f max from previous Bluetooth analysis.
      /// </summary>
      public float GfskMinDeltaFmax
      {
         get
         {
            float gfskMinDeltaFmax;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_MinDeltaFmax_Get(Handle, out gfskMinDeltaFmax));
            return gfskMinDeltaFmax;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK average delta f from previous Bluetooth analysis.
      /// </summary>
      public float GfskDeltaFavg
      {
         get
         {
            float gfskDeltaFavg;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_DeltaFavg_Get(Handle, out gfskDeltaFavg));
            return gfskDeltaFavg;
         }
      }

      /// <summary>
      /// Gets the Bluetooth GFSK payload bit pattern from previous Bluetooth analysis.
      /// </summary>
      public BluetoothBitPattern GfskPayloadBitPattern
      {
         get
         {
            BluetoothBitPattern bitPattern;
            Utility.CheckError(Imports.afBluetoothDll_Gfsk_PayloadBitPattern_Get(Handle, out bitPattern));
            return bitPattern;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK DEVM maximum rms value from previous Bluetooth analysis.
      /// </summary>
      public float PskDevmMaxRms
      {
         get
         {
            float pskDevmMaxRms;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_MaxRms_Get(Handle, out pskDevmMaxRms));
            return pskDevmMaxRms;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK DEVM maximum peak value from previous Bluetooth analysis.
      /// </summary>
      public float PskDevmMaxPeak
      {
         get
         {
            float pskDevmMaxPeak;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_MaxPeak_Get(Handle, out pskDevmMaxPeak));
            return pskDevmMaxPeak;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK DEVM 99th percentile from previous Bluetooth analysis.
      /// </summary>
      public float PskDevmPc99
      {
         get
         {
            float pskDevmPc99;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_Pc99_Get(Handle, out pskDevmPc99));
            return pskDevmPc99;
         }
      }

      /// <summary>
      /// Gets the Bluetooth PSK DEVM threshold result (as 99 percentile value or maximum value according to limit type set).
      /// </summary>
      public float PskDevmThresholdResult
      {
         get
         {
            float pskDevmThresholdResult;
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_Threshold_Result_Get(Handle, out pskDevmThresholdResult));
            return pskDevmThresholdResult;
         }
      }

      /// <summary>
      /// Gets the number of DEVM blocks (groups of data) for PSK/EDR DEVM analysis.
      /// </summary>
      public Int32 PskNumBlocks
      {
         get
         {
            Int32 pskNumBlocks;
            Utility.CheckError(Imports.afBluetoothDll_Psk_NumBlocks_Get(Handle, out pskNumBlocks));
            return pskNumBlocks;
         }
      }

      /// <summary>
      /// Size of each EDR DEVM block in bytes.
      /// </summary>
      public Int32 PskBlockSize
      {
         get
         {
            Int32 pskBlockSize;
            Utility.CheckError(Imports.afBluetoothDll_Psk_BlockSize_Get(Handle, out pskBlockSize));
            return pskBlockSize;
         }
      }

      /// <summary>
      /// Gets the initial frequency error in the preamble of the packet payload from previous Bluetooth analysis.
      /// </summary>
      public float EdrInitialFreqError
      {
         get
         {
            float edrInitialFreqError;
            Utility.CheckError(Imports.afBluetoothDll_Edr_InitialFreqError_Get(Handle, out edrInitialFreqError));
            return edrInitialFreqError;
         }
      }

      /// <summary>
      /// This is created on first use and shares the results handle, so it always reflects the most
      /// recent analysis.
      /// </summary>
      BluetoothBlockDataCollection blockData = null;
      /// <summary>
      /// Accesses block-by-block results of a Bluetooth analysis.
      /// </summary>
      public BluetoothBlockDataCollection BlockData
      {
         get
         {
            if (blockData == null)
               blockData = new BluetoothBlockDataCollection(Handle);

            return blockData;
         }
      }

      /// <summary>
      /// Gets the initial carrier frequency tolerance from previous Bluetooth analysis.
      /// </summary>
      public float InitialCarrierFreqTolerance
      {
         get
         {
            float initialCarrierFreqTolerance;
            Utility.CheckError(Imports.afBluetoothDll_InitialCarrierFreqTolerance_Get(Handle, out initialCarrierFreqTolerance));
            return initialCarrierFreqTolerance;
         }
      }

      /// <summary>
      /// There is one drift value per ten-bit group in the payload, and this count sizes the array
      /// filled below.
      /// </summary>
      private Int32 CarrierNumTenBitGroupsInPayload
      {
         get
         {
            Int32 numGroups;
            Utility.CheckError(Imports.afBluetoothDll_Carrier_NumTenBitGroupsInPayload_Get(Handle, out numGroups));
            return numGroups;
         }
      }
      /// <summary>
      /// This returns one carrier frequency drift per ten-bit payload group from the most recent
      /// analysis.
      /// </summary>
      public float[] GetCarrierFrequencyDrifts()
      {
         float[] freqDriftArray = new float[CarrierNumTenBitGroupsInPayload];
         Utility.CheckError(Imports.afBluetoothDll_Carrier_GetFrequencyDrifts(Handle, freqDriftArray, freqDriftArray.Length));
         return freqDriftArray;
      }

      /// <summary>
      /// Gets the carrier maximum frequency drift from previous Bluetooth analysis.
      /// </summary>
      public float CarrierMaxFreqDrift
      {
         get
         {
            float carrierMaxFreqDrift;
            Utility.CheckError(Imports.afBluetoothDll_Carrier_MaxFreqDrift_Get(Handle, out carrierMaxFreqDrift));
            return carrierMaxFreqDrift;
         }
      }

      /// <summary>
      /// Gets the carrier maximum frequency drift rate from previous Bluetooth analysis.
      /// </summary>
      public float CarrierMaxFreqDriftRate
      {
         get
         {
            float carrierMaxFreqDriftRate;
            Utility.CheckError(Imports.afBluetoothDll_Carrier_MaxFreqDriftRate_Get(Handle, out carrierMaxFreqDriftRate));
            return carrierMaxFreqDriftRate;
         }
      }

      /// <summary>
      /// Gets the Bluetooth carrier maximum frequency deviation from previous Bluetooth analysis.
      /// </summary>
      public float CarrierMaxFreqDev
      {
         get
         {
            float carrierMaxFreqDev;
            Utility.CheckError(Imports.afBluetoothDll_Carrier_MaxFreqDev_Get(Handle, out carrierMaxFreqDev));
            return carrierMaxFreqDev;
         }
      }

      /// <summary>
      /// Gets the Bluetooth measured CW frequency from previous Bluetooth analysis.
      /// </summary>
      public double CWFreq
      {
         get
         {
            double cwFreq;
            Utility.CheckError(Imports.afBluetoothDll_CW_Freq_Get(Handle, out cwFreq));
            return cwFreq;
         }
      }

      /// <summary>
      /// Gets the Bluetooth CW wave average power from previous Bluetooth analysis.
      /// </summary>
      public float CWAveragePower
      {
         get
         {
            float averagePower;
            Utility.CheckError(Imports.afBluetoothDll_CW_AveragePower_Get(Handle, out averagePower));
            return averagePower;
         }
      }
   }
}
