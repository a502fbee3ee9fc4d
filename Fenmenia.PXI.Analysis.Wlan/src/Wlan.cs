using System;
using System.Text;

namespace Fenmenia.PXI.Analysis
{
    public class Wlan
        : WlanBase
    {
        /// <summary>
        /// With no path or version, both arguments reach the main constructor as null and are
        /// passed to Utility.LoadDLL unchanged.
        /// </summary>
        public Wlan() 
            : this(null, null)
        {
        }

        public Wlan(string path) 
            : this(path, null)
        {
        }

        public Wlan(Version version) 
            : this(null, version)
        {
        }

        public Wlan(string path, Version version)
            : base(IntPtr.Zero) // Temporary - overwritten below
        {
            // LoadDLL runs before any native export is called here; Utility.DllLoaded is static,
            // so the loaded state is shared with GetErrorMsg and with every other instance.
            Utility.LoadDLL(path, version);

            IntPtr phWlan;

            Utility.CheckError(Imports.afWlanDll_CreateObject(out phWlan));

            // SetHandle is reached only after CheckError returns for the create call, so until
            // then the object keeps the zero handle given to the base constructor.
            SetHandle(phWlan);
        }

        public Version GetVersion()
        {
            // The native call fills four integers, which are read as major, minor, build and
            // revision for System.Version.
            int[] versionNums = new int[4];

            Utility.CheckError(Imports.afWlanDll_GetVersion(versionNums));

            return new Version(versionNums[0], versionNums[1], versionNums[2], versionNums[3]);
        }

        public void Analyse(WlanMeasurement nMeasurements, float[] iData,
            float[] qData)
        {
            Utility.CheckError(Imports.afWlanDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
        }

        public void Analyse(WlanMeasurement nMeasurements, float[] iData,
            float[] qData, Int32 offset)
        {
            // The offset is passed along with the full iData.Length, so the native side receives
            // both the start index and the total array size.
            Utility.CheckError(Imports.afWlanDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData,
                iData.Length, offset));
        }

        public void Analyse(WlanMeasurement nMeasurements, float[] iData, float[] qData,
            int offset, int length)
        {
            // Rejects a window that ends past iData before any native call; for example, offset
            // 100 and length 1000 need at least 1100 samples.
            if ((length + offset) > iData.Length)
            {
                throw new Common.AnalysisErrorException(Common.MeasError.InvalidInputParameter);
            }

            // The count argument is the end of the window, not its length: with offset 100 and
            // length 1000 the native call gets 1100 and 100, the same form the offset-only
            // overload uses.
            Utility.CheckError(Imports.afWlanDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData,
                (length + offset), offset));
        }

        public void AnalyseIQ(WlanMeasurement measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, double tag, double key)
        {
            // analyseOffset and analyseNumber select the window to analyse, while tag and key
            // identify the full I-Q set of iData.Length samples.
            Utility.CheckError(Imports.afWlanDll_AnalyseIQ(Handle, measurements, iData, qData,
                iData.Length, analyseOffset, analyseNumber, tag, key));
        }

        public void AnalyseIQ(WlanMeasurement measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, Common.IQDataKey iqDataKey)
        {
            Utility.CheckError(Imports.afWlanDll_AnalyseIQ(Handle, measurements, iData, qData,
                iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
        }

        public void AnalyseIQ(WlanMeasurement measurements, Common.IQData iqData,
            int analyseOffset, int analyseNumber)
        {
            // This overload reads the arrays and the key stored with them from one IQData, so the
            // key sent belongs to the same object as the arrays.
            Utility.CheckError(Imports.afWlanDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData,
                iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
        }

        /// <summary>
        /// Analyses several Wlan objects together as one MIMO set, one per antenna capture. Each
        /// one is configured and analysed first; the native call takes their handles in the order
        /// given, and the per-channel and per-stream results are then read from each object.
        /// </summary>
        public static void AnalyseMIMO(Wlan[] wlanObjects)
        {
            // Handles are copied in array order, so handles[n] belongs to wlanObjects[n]; an empty
            // array reaches the native call with a count of zero.
            IntPtr[] handles = new IntPtr[wlanObjects.Length];

            for (int n = 0; n < wlanObjects.Length; n++)
            {
                handles[n] = wlanObjects[n].Handle;
            }

            Utility.CheckError(Imports.afWlanDll_AnalyseMIMO(handles, handles.Length));
        }

        public static Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key,
            int subsetOffset, int subsetNumber)
        {
            double newTag, newKey;

            // The native call returns a new tag and key describing subsetNumber samples starting
            // at subsetOffset within the full set of iData.Length samples.
            Utility.CheckError(Imports.afWlanDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag,
                key, subsetOffset, subsetNumber, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData,
            Common.IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
        {
            double newTag, newKey;

            Utility.CheckError(Imports.afWlanDll_IQ_Subset_Key_Get(iData, qData, iData.Length,
                iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQDataKey IQ_Subset_Key_Get(Common.IQData iqData,
            int subsetOffset, int subsetNumber)
        {
            double newTag, newKey;

            Utility.CheckError(Imports.afWlanDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData,
                iqData.IData.Length, iqData.IQDataKey.Tag,
                iqData.IQDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1,
            double tag1, double key1, float[] iData2, float[] qData2, double tag2, double key2)
        {
            double newTag, newKey;

            Utility.CheckError(Imports.afWlanDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length,
                tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1,
            Common.IQDataKey iqDataKey1, float[] iData2, float[] qData2, Common.IQDataKey iqDataKey2)
        {
            double newTag, newKey;

            Utility.CheckError(Imports.afWlanDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length,
                iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length,
                iqDataKey2.Tag, iqDataKey2.Key, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQDataKey IQ_MergedSet_Key_Get(Common.IQData iqData1,
            Common.IQData iqData2)
        {
            double newTag, newKey;

            Utility.CheckError(Imports.afWlanDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData,
                iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key,
                iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag,
                iqData2.IQDataKey.Key, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Common.IQData IQ_Key_Convert16(short[] data, double tag, double key,
            int numIQ, float scale)
        {
            // numIQ sets the length of both output arrays, and zero or a negative value is refused
            // here before any allocation; numIQ 512 gives two 512-element arrays.
            if (numIQ <= 0)
                throw new Common.AnalysisException(String.Format("Invalid value for " +
                    "I-Q data set size ({0})", numIQ));

            double newTag, newKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];

            // data.Length counts the raw integers going in and iData.Length the output capacity;
            // the tag and key returned by the native call are stored with the new arrays.
            Utility.CheckError(Imports.afWlanDll_IQ_Key_Convert16(data, data.Length, tag, key, iData,
                qData, iData.Length, scale, out newTag, out newKey));

            return new Common.IQData(iData, qData, newTag, newKey);
        }

        public static Common.IQData IQ_Key_Convert16(short[] data,
            Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Common.AnalysisException(String.Format("Invalid value for " +
                    "I-Q data set size ({0})", numIQ));

            double newTag, newKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];

            Utility.CheckError(Imports.afWlanDll_IQ_Key_Convert16(data, data.Length,
                iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
                out newTag, out newKey));

            return new Common.IQData(iData, qData, newTag, newKey);
        }

        /// <summary>
        /// Same flow as the 16-bit form, for Int32 input.
        /// </summary>
        public static Common.IQData IQ_Key_Convert32(Int32[] data, double tag, double key,
            int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Common.AnalysisException(
                    String.Format("Invalid value for " +
                    "I-Q data set size ({0})", numIQ));

            double newTag, newKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];

            Utility.CheckError(Imports.afWlanDll_IQ_Key_Convert32(data, data.Length, tag,
                key, iData, qData, iData.Length, scale, out newTag, out newKey));

            return new Common.IQData(iData, qData, newTag, newKey);
        }

        public static Common.IQData IQ_Key_Convert32(Int32[] data,
            Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Common.AnalysisException(
                    String.Format("Invalid value for " +
                    "I-Q data set size ({0})", numIQ));

            double newTag, newKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];

            Utility.CheckError(Imports.afWlanDll_IQ_Key_Convert32(data, data.Length,
                iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,
                out newTag, out newKey));

            return new Common.IQData(iData, qData, newTag, newKey);
        }

        /// <summary>
        /// Retrieve the error message associated with an error code.
        /// </summary>
        /// <param name="nErrorCode">Error Code to retrieve the message for.</param>
        /// <returns>Error Message.</returns>
        public static string GetErrorMsg(WlanError nErrorCode)
        {
            // The enum value is cast to its integer code and looked up through the Int32 overload.
            return GetErrorMsg((Int32)nErrorCode);
        }

        /// <summary>
        /// Retrieve the error message associated with an error code.
        /// </summary>
        /// <param name="nErrorCode">Error Code to retrieve the message for.</param>
        /// <returns>Error Message.</returns>
        public static string GetErrorMsg(Common.MeasError nErrorCode)
        {
            return GetErrorMsg((Int32)nErrorCode);
        }

        /// <summary>
        /// Retrieve the error message associated with an error code.
        /// </summary>
        /// <param name="nErrorCode">Error Code to retrieve the message for.</param>
        /// <returns>Error Message.</returns>
        public static string GetErrorMsg(Int32 nErrorCode)
        {
            // This check comes before the native message calls, so an unloaded library gives an
            // AnalysisException with a fixed message.
            if (!Utility.DllLoaded)
            {
                throw new Common.AnalysisException("Analysis Library DLL not loaded");
            }

            int charCount;

            // A zero handle is passed, so lookup needs no Wlan instance; this first call reports
            // the message length.
            Utility.CheckError(Imports.afWlanDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out charCount));

            // Capacity is one more than the reported character count, leaving room for a
            // terminating character.
            StringBuilder errMsg = new StringBuilder(charCount + 1);

            Utility.CheckError(Imports.afWlanDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errMsg,
                charCount));

            return errMsg.ToString();
        }

        /// <summary>
        /// Does not throw on a failing native status: it returns the library message only when the
        /// library is loaded and both native calls return a non-negative status.
        /// </summary>
        internal static string GetErrorMsgInternal(Int32 nErrorCode)
        {
            long status;

            if (Utility.DllLoaded)
            {
                int charCount;

                status = Imports.afWlanDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out charCount);

                if (status >= 0)
                {
                    StringBuilder errMsg = new StringBuilder(charCount + 1);

                    status = Imports.afWlanDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errMsg, 
                        charCount);

                    if (status >= 0)
                    {
                        return errMsg.ToString();
                    }
                }
            }

            // Fallback text for every other case; for example, code -16385 with the library
            // unloaded gives "Error Code: -16385".
            return String.Format("Error Code: {0}", nErrorCode);
        }

        public WlanConfiguration Configuration
        {
            get
            {
                // Built on first access and cached, so later reads return the same wrapper over
                // this handle.
                if (configuration == null)
                {
                    configuration = new WlanConfiguration(Handle);
                }

                return configuration;
            }
        }

        public WlanResults Results
        {
            get
            {
                if (results == null)
                {
                    // Reading Results also creates Configuration if needed, because the results
                    // wrapper is built from it.
                    results = new WlanResults(Configuration, Handle);
                }

                return results;
            }
        }

        private WlanConfiguration configuration = null;
        private WlanResults results = null;
    }
}
