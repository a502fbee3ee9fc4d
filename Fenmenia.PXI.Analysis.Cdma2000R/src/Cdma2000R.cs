/*
 * Wraps a native CDMA2000 analysis library for managed callers. Cdma2000R loads the DLL, creates
 * one native object, and runs Analyse over paired float I/Q arrays, sending the status of each
 * native call through CheckError. Configuration and Results are built on first access and receive
 * the same handle, so settings and results act on that one native object. The usual order is to
 * construct the analyser, set Configuration, call Analyse, then read Results. The static key
 * helpers and converters need no native object but send each status through CheckError the same
 * way, and the static error-text lookups need the DLL to have been loaded by a constructor first.
 */
namespace Fenmenia.PXI.Analysis {

    /// <summary>
    /// Managed wrapper over one native analysis object; configuration and results views share its
    /// handle rather than owning separate native objects.
    /// </summary>
    public class Cdma2000R: Cdma2000RBase
    {
        #region Public Constructors

        /// <summary>
        /// Each shorter constructor forwards to the two-argument one and fills the missing argument
        /// with null, so the parameterless form passes a null path and a null version.
        /// </summary>
        public Cdma2000R() : this(null, null) {}
        public Cdma2000R(string path): this(path, null) {}
        public Cdma2000R(System.Version version):this(null, version){}

        #endregion // Public Constructors

        #region Private Members

        /// <summary>
        /// Stays null until the Configuration getter first runs. After that the same instance is
        /// returned on every access.
        /// </summary>
        private Cdma2000RConfiguration configuration = null;
        /// <summary>
        /// Built by the Results getter on first access, together with the configuration instance it
        /// is handed.
        /// </summary>
        private Cdma2000RResults results = null;

        #endregion // Private Members

        #region Public Constructors

        /// <summary>
        /// The DLL must be loaded before the native object is created, because CreateObject and
        /// every later call resolve through it. A failing status from CreateObject throws, so
        /// SetHandle is never reached with an unset handle.
        /// </summary>
        public Cdma2000R(string path, System.Version version) : base(System.IntPtr.Zero)
        {
            // Path and version arrive unchanged from whichever public constructor was called.
            Fenmenia.PXI.Analysis.Utility.LoadDLL(path, version);
            // Only meaningful once CheckError has passed. A failing status throws before
            // SetHandle, so the base is never given this variable.
            System.IntPtr objectHandle;
            Fenmenia.PXI.Analysis.Utility.CheckError(Fenmenia.PXI.Analysis.Imports.afCdma2000RDll_CreateObject(out objectHandle));
            // Passes the new native handle to the base in place of the zero given to the base
            // constructor, so Handle refers to the created object from here on.
            this.SetHandle(objectHandle);
        }

        #endregion // Public Constructors

        #region Public Methods
        
        /// <summary>
        /// Four integers come back from native code and become a Version in the order major, minor,
        /// build, revision. The handle is not used, so this reads the library version rather than
        /// anything about the object's state.
        /// </summary>
        public System.Version GetVersion()
        {
            int[] ver = new int[4];
            Fenmenia.PXI.Analysis.Utility.CheckError(
                Fenmenia.PXI.Analysis.Imports.afCdma2000RDll_GetVersion(ver));
            // System.Version's four-argument constructor throws ArgumentOutOfRangeException if any
            // part is negative.
            return new System.Version(ver[0], ver[1], ver[2], ver[3]);
        }

        /// <summary>
        /// Analysis starts at index 0 of iData. nMeasurements goes to native code unchanged, and
        /// what it selects is read afterwards through Results.
        /// </summary>
        public void Analyse(Cdma2000RMeasurement nMeasurements, float[] iData, float[] qData)
        {
            // Only iData.Length is passed as the sample count, so qData is expected to hold at
            // least as many samples as iData.
            Utility.CheckError(Imports.afCdma2000RDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
        }
        
        /// <summary>
        /// Unlike the five-argument overload, no range check is made here, so any check of offset
        /// against the array length is left to native code. For example, 1000 samples with offset
        /// 100 sends count 1000 and offset 100.
        /// </summary>
        public void Analyse(Cdma2000RMeasurement nMeasurements, float[] iData, float[] qData, int offset)
        {
            // The whole of iData is passed as the available count; offset only moves the start of
            // analysis within it.
            Utility.CheckError(Imports.afCdma2000RDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
        }
        
        public void Analyse(Cdma2000RMeasurement nMeasurements, float[] iData, 
            float[] qData, int offset, int length)
        {
            // The native call receives length + offset as the total sample count, so the analysed
            // window ends at that index. For example, offset 100 and length 500 need at least 600
            // samples in iData, or the call is refused before reaching native code.
            if (length + offset > iData.Length)
            {
                // Thrown before any native call, so nothing is sent to the native object when the
                // window does not fit.
                throw new Fenmenia.PXI.Analysis.Common.AnalysisErrorException(Fenmenia.PXI.Analysis.Common.MeasError.InvalidInputParameter);
            }
            else
            {
                // Sending length + offset as the count lets this overload reuse the same native
                // entry point as the four-argument offset overload.
                Utility.CheckError(Imports.afCdma2000RDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length + offset, offset));
            }
        }

        /// <summary>
        /// The tag and key travel with the samples so the native side can check that the I/Q arrays
        /// match the key they were issued with.
        /// </summary>
        public void AnalyseIQ(Cdma2000RMeasurement measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, double tag, double key)
        {
            // iData.Length is sent as the full sample count, while analyseOffset and analyseNumber
            // pick the window inside it. The tag and key are passed through as they are.
            Fenmenia.PXI.Analysis.Utility.CheckError(
                Fenmenia.PXI.Analysis.Imports.afCdma2000RDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length, 
                analyseOffset, analyseNumber, tag, key));
        }
        
        /// <summary>
        /// Same native call as the tag-and-key overload, with both values read from the IQDataKey.
        /// </summary>
        public void AnalyseIQ(Cdma2000RMeasurement measurements, float[] iData, float[] qData,
            int analyseOffset, int analyseNumber, Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey)
        {
            Utility.CheckError(Imports.afCdma2000RDll_AnalyseIQ(Handle, measurements, iData, qData,
                iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
        }
        
        /// <summary>
        /// Same as the key-based overload, but tag and key are taken from the IQData bundle so that
        /// samples and key stay paired.
        /// </summary>
        public void AnalyseIQ(Cdma2000RMeasurement measurements, Fenmenia.PXI.Analysis.Common.IQData iqData,
            int analyseOffset, int analyseNumber)
        {
            // Only iqData.IData.Length is sent as the count, so the bundle's QData is taken to be
            // at least as long as its IData.
            Utility.CheckError(Imports.afCdma2000RDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData,
                iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
        }

        /// <summary>
        /// Returns the key for the subset starting at subsetOffset with subsetNumber samples, so
        /// that subset can later be analysed as data in its own right.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key,
            int subsetOffset, int subsetNumber)
        {
            // Native code fills both outputs, and they are wrapped in a new IQDataKey. A failing
            // status throws before that key is built.
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, 
                subsetOffset, subsetNumber, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
         /// <summary>
         /// Same native call as the tag-and-key overload, with Tag and Key read from the given
         /// IQDataKey.
         /// </summary>
         public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, 
             Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
        {
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, 
                subsetOffset, subsetNumber, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
         /// <summary>
         /// Arrays, count and key all come from the one IQData bundle, so the length sent is always
         /// that of the bundle's IData.
         /// </summary>
         public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_Subset_Key_Get(
             Fenmenia.PXI.Analysis.Common.IQData iqData, int subsetOffset, int subsetNumber)
        {
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, 
                iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
        /// <summary>
        /// Each input set is passed with its own length, so the two sets need not be the same size;
        /// the returned key covers the two sets merged.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
            float[] iData2, float[] qData2, double tag2, double key2)
        {
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1,
                iData2, qData2, iData2.Length, tag2, key2, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
        /// <summary>
        /// Same merge as the tag-and-key overload, with each set's Tag and Key read from its
        /// IQDataKey.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, 
            Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey1, float[] iData2, float[] qData2, 
            Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey2)
        {
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length,
                iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key,
                out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
        /// <summary>
        /// Both sets come from IQData bundles, so each set's samples and key are read from one
        /// object.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(Fenmenia.PXI.Analysis.Common.IQData iqData1, 
            Fenmenia.PXI.Analysis.Common.IQData iqData2)
        {
            double outTag, outKey;
            Utility.CheckError(Imports.afCdma2000RDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length,
                iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length,
                iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQDataKey(outTag, outKey);
        }
        
        public static  Fenmenia.PXI.Analysis.Common.IQData IQ_Key_Convert16(short[] data, double tag, double key,
            int numIQ, float scale)
        {
            // numIQ sizes both output arrays, so zero or a negative value is refused here with a
            // readable message before any allocation. Zero would otherwise give empty arrays, and
            // a negative size would fail in the array allocation.
            if (numIQ <= 0)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(
                    string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double outTag, outKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // data.Length is the raw count and iData.Length the output capacity. Both are sent, so
            // native code decides how many raw values become one I/Q pair.
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, 
                iData.Length, scale, out outTag, out outKey));
            // The arrays allocated above are the ones native code filled. They are handed to
            // IQData with the returned tag and key.
            return new Fenmenia.PXI.Analysis.Common.IQData(iData, qData, outTag, outKey);
        }
        
        /// <summary>
        /// Same as the tag-and-key overload, with both values read from the IQDataKey, and with the
        /// same numIQ check.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQData IQ_Key_Convert16(short[] data,
            Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(
                    string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double outTag, outKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, 
                iData, qData, iData.Length, scale, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQData(iData, qData, outTag, outKey);
        }
        
        /// <summary>
        /// 32-bit counterpart of IQ_Key_Convert16, with the same numIQ rule and the same output
        /// shape.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQData IQ_Key_Convert32(int[] data, double tag, 
            double key, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(
                    string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double outTag, outKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            // As in the 16-bit form, data.Length is the raw count and iData.Length equals numIQ.
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, 
                iData.Length, scale, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQData(iData, qData, outTag, outKey);
        }
        
        /// <summary>
        /// Key-based counterpart of the 32-bit converter, with the same numIQ check and output
        /// shape.
        /// </summary>
        public static Fenmenia.PXI.Analysis.Common.IQData IQ_Key_Convert32(int[] data, 
            Fenmenia.PXI.Analysis.Common.IQDataKey iqDataKey, int numIQ, float scale)
        {
            if (numIQ <= 0)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(
                    string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            double outTag, outKey;
            float[] iData = new float[numIQ];
            float[] qData = new float[numIQ];
            Utility.CheckError(Imports.afCdma2000RDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, 
                iqDataKey.Key, iData, qData, iData.Length, scale, out outTag, out outKey));
            return new Fenmenia.PXI.Analysis.Common.IQData(iData, qData, outTag, outKey);
        }       

        /// <summary>
        /// Casts the enum to its integer code and uses the integer lookup, so both enum sets share
        /// one path.
        /// </summary>
        public static string GetErrorMsg(Cdma2000RError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }
        
        /// <summary>
        /// Shared measurement codes take the same integer path as the Cdma2000R-specific codes.
        /// </summary>
        public static string GetErrorMsg(Fenmenia.PXI.Analysis.Common.MeasError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }
        
        /// <summary>
        /// Unlike the instance methods, this needs no native object and passes a zero handle, but
        /// the DLL itself must already be loaded.
        /// </summary>
        public static string GetErrorMsg(int nErrorCode)
        {
            // This check comes before any native call and throws a plain AnalysisException,
            // without going through CheckError.
            if (!Utility.DllLoaded)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException("Analysis Library DLL not loaded");
            int length;
            // The length is asked for first so that the StringBuilder can be sized from the native
            // answer.
            Utility.CheckError(Imports.afCdma2000RDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode, out length));
            // One extra character of capacity leaves room for the terminator beyond the reported
            // message length.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(length + 1);
            // length, not sb.Capacity, is sent as the buffer size, so the extra character of
            // capacity is not offered to native code.
            Utility.CheckError(Imports.afCdma2000RDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, sb, length));
            return sb.ToString();
        }

        /// <summary>
        /// Used while building error messages, so it never throws. Any failing status, or a DLL
        /// that is not loaded, falls back to a text holding only the numeric code, which avoids
        /// recursion through CheckError.
        /// </summary>
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            if (Utility.DllLoaded)
            {
                int length;
                // The status is checked here instead of going through CheckError, so a failing
                // lookup cannot throw from inside error handling.
                long status = Imports.afCdma2000RDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode, out length);
                // A negative status means failure; zero and positive values are accepted.
                if (status >= 0L)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(length + 1);
                    // Same two-step pattern as GetErrorMsg: the buffer is sized from the reported
                    // length, then filled.
                    status = Imports.afCdma2000RDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, sb, length);
                    if (status >= 0L)
                    {
                        return sb.ToString();
                    }
                }
            }
            // For code -5 this gives the text "Error Code: -5".
            return string.Format("Error Code: {0}", nErrorCode);
        }

        #endregion // Public Methods

        #region Public Properties

        /// <summary>
        /// Created on first access and cached afterwards. It wraps the same handle, so settings
        /// apply to this analyser's next Analyse call.
        /// </summary>
        public Cdma2000RConfiguration Configuration
        {
            get
            {
                if (this.configuration == null)
                {
                    // The configuration receives this analyser's handle, so its getters and
                    // setters act on the native object created in the constructor.
                    this.configuration = new Cdma2000RConfiguration(this.Handle);
                }
                return this.configuration;
            }
        }

        /// <summary>
        /// Also created lazily. Touching Results creates Configuration as well, because the results
        /// object keeps a reference to it.
        /// </summary>
        public Cdma2000RResults Results
        {
            get
            {
                if (this.results == null)
                {
                    // this.Configuration is used rather than the field, so the configuration
                    // instance shared by both views is created here if it did not yet exist.
                    this.results = new Cdma2000RResults(this.Configuration, this.Handle);
                }
                return this.results;
            }
        }
        #endregion // Public Properties
    }

    /// <summary>
    /// Every property reads or writes the native object directly; nothing is cached on the managed
    /// side.
    /// </summary>
    public class Cdma2000RConfiguration : Cdma2000RBase
    {
        /// <summary>
        /// Internal, so outside code cannot build one. In the code shown, only the Configuration
        /// getter of Cdma2000R creates it and hands over its own handle.
        /// </summary>
        internal Cdma2000RConfiguration(System.IntPtr objectHandle):base(objectHandle){}

        #region Public Properties

        /// <summary>
        /// Each getter and setter is one native call whose status goes through CheckError. Because
        /// nothing is cached, a value that was just set is read back from native code.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_SamplingFreq_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_SamplingFreq_Set(this.Handle, value));
            }
        }

        public float LevelCal
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_LevelCal_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_LevelCal_Set(this.Handle, value));
            }
        }

        public double FreqAxisCentre
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_FreqAxis_Centre_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_FreqAxis_Centre_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// The enum is marshalled by value, so its numeric values must match the ones the native
        /// library uses.
        /// </summary>
        public Fenmenia.PXI.Analysis.Common.FreqUnits FreqAxisUnits
        {
            get
            {
                Fenmenia.PXI.Analysis.Common.FreqUnits value;
                Utility.CheckError(Imports.afCdma2000RDll_FreqAxis_Units_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_FreqAxis_Units_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Marshalled by value in the same way as FreqAxisUnits.
        /// </summary>
        public Cdma2000RMaskType MaskType
        {
            get
            {
                Cdma2000RMaskType value;
                Utility.CheckError(Imports.afCdma2000RDll_MaskType_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_MaskType_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// The two arrays are paired point by point, so their lengths must match. The shared length
        /// is the point count sent to native code.
        /// </summary>
        public void SetUserMaskPoints(double[] maskFreqs, float[] maskLevels)
        {
            if (maskFreqs.Length != maskLevels.Length)
                throw new Fenmenia.PXI.Analysis.Common.AnalysisException(
                    string.Format("Array size mismatch between maskLevels and maskFreqs"));
            // The check above makes both lengths equal, so maskFreqs.Length is the point count.
            // For example, 5 frequencies with 5 levels send count 5, while 5 with 4 are refused
            // before native code. A null array throws at the Length access.
            Utility.CheckError(Imports.afCdma2000RDll_SetUserMaskPoints(this.Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        public Cdma2000RAcprSpec AcprSpec
        {
            get
            {
                Cdma2000RAcprSpec value;
                Utility.CheckError(Imports.afCdma2000RDll_AcprSpec_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_AcprSpec_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// No count is passed, so the native side decides how many entries it reads from acprFreqs.
        /// </summary>
        public void SetAcprFreqs(double[] acprFreqs)
        {
            // The array is passed unchanged with no length check on the managed side.
            Utility.CheckError(Imports.afCdma2000RDll_SetAcprFreqs(this.Handle, acprFreqs));
        }

        public double LongCodeMask
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_LongCodeMask_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_LongCodeMask_Set(this.Handle, value));
            }
        }

        public double LongCodeState
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_LongCodeState_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_LongCodeState_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// An int count passed to and from native code unchanged. Any range check is left to native
        /// code.
        /// </summary>
        public int NumQPSKSymbols
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afCdma2000RDll_NumQPSKSymbols_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_NumQPSKSymbols_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Enum marshalled by value, like MaskType.
        /// </summary>
        public Cdma2000RRadioConfig RadioConfig
        {
            get
            {
                Cdma2000RRadioConfig value;
                Utility.CheckError(Imports.afCdma2000RDll_RadioConfig_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_RadioConfig_Set(this.Handle, value));
            }
        }

        public float ChannelDetectThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_ChannelDetectThreshold_Get(this.Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afCdma2000RDll_ChannelDetectThreshold_Set(this.Handle, value));
            }
        }

        #endregion // Public Properties
    }
       
    /// <summary>
    /// Values reflect the most recent Analyse call and the measurements that call requested.
    /// </summary>
    public class Cdma2000RResults : Cdma2000RBase
    {        
        /// <summary>
        /// The configuration this results view was built with, set once in the constructor.
        /// </summary>
        private Cdma2000RConfiguration configuration;

        /// <summary>
        /// Internal. In the code shown, only the Results getter of Cdma2000R creates it and passes
        /// the shared configuration and handle.
        /// </summary>
        internal Cdma2000RResults(Cdma2000RConfiguration config, System.IntPtr objectHandle):base(objectHandle)
        {
            this.configuration = config;
        }
		
		#region Public Methods
        
        /// <summary>
        /// Two native calls are made: the first sizes the buffers and the second fills them. The
        /// trace type must not change between the two calls.
        /// </summary>
        public Fenmenia.PXI.Analysis.Common.TraceData GetTraceData(Cdma2000RTraceData nTraceType)
        {
            // Filled by the length call, and it sizes both arrays. A zero length gives empty
            // arrays that are still passed to the fill call.
            int dataLength;
            Utility.CheckError(Imports.afCdma2000RDll_GetTraceDataLength(this.Handle, nTraceType, out dataLength));
            double[] xData = new double[dataLength];
            double[] yData = new double[dataLength];
            // The same dataLength is sent back as the capacity of each array.
            Utility.CheckError(Imports.afCdma2000RDll_GetTraceData(this.Handle, nTraceType, xData, yData, dataLength));
            // X and Y values are kept in two parallel arrays of equal length inside the returned
            // TraceData.
            return new Fenmenia.PXI.Analysis.Common.TraceData(xData, yData);
        }
        
        #endregion // Public Methods

        #region Public Properties

        /// <summary>
        /// Each result property is a single native read with no caching, so reading the same value
        /// twice after one Analyse makes two native calls.
        /// </summary>
        public float EVMrms
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_EVM_rms_Get(this.Handle,out value));
                return value;
            }
        }

        public float EVMpeak
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_EVM_peak_Get(this.Handle,out value));
                return value;
            }
        }

        public float PhaseErrorrms
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_PhaseError_rms_Get(this.Handle,out value));
                return value;
            }
        }

        public float PhaseErrorpeak
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_PhaseError_peak_Get(this.Handle,out value));
                return value;
            }
        }

        public float MagnitudeErrorrms
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_MagnitudeError_rms_Get(this.Handle,out value));
                return value;
            }
        }

        public float MagnitudeErrorpeak
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_MagnitudeError_peak_Get(this.Handle,out value));
                return value;
            }
        }

        public float Rho
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_Rho_Get(this.Handle,out value));
                return value;
            }
        }

        public double TransmitTimeError
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_TransmitTimeError_Get(this.Handle,out value));
                return value;
            }
        }

        public float CarrierLeak
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_CarrierLeak_Get(this.Handle,out value));
                return value;
            }
        }

        public float FreqError
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_FreqError_Get(this.Handle,out value));
                return value;
            }
        }

        public float PeakCDEI
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_PeakCDE_I_Get(this.Handle,out value));
                return value;
            }
        }

        public float PeakCDEQ
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_PeakCDE_Q_Get(this.Handle,out value));
                return value;
            }
        }

        public float QPSKOriginOffset
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_QPSK_OriginOffset_Get(this.Handle,out value));
                return value;
            }
        }

        public float AveragePower
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_AveragePower_Get(this.Handle,out value));
                return value;
            }
        }

        public float ChannelPower
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_ChannelPower_Get(this.Handle,out value));
                return value;
            }
        }

        /// <summary>
        /// An int from native code, returned without any check on the managed side.
        /// </summary>
        public int NumAcprFreqs
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afCdma2000RDll_NumAcprFreqs_Get(this.Handle,out value));
                return value;
            }
        }

        /// <summary>
        /// The pass or fail value is marshalled straight into the PassFailResult enum, so its
        /// numeric values must match the native ones.
        /// </summary>
        public Fenmenia.PXI.Analysis.Common.PassFailResult MaskResult
        {
            get
            {
                Fenmenia.PXI.Analysis.Common.PassFailResult value;
                Utility.CheckError(Imports.afCdma2000RDll_Mask_Result_Get(this.Handle,out value));
                return value;
            }
        }

        public int MaskNumFailPoints
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afCdma2000RDll_Mask_NumFailPoints_Get(this.Handle,out value));
                return value;
            }
        }

        public float MaskMaxFailLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_Mask_MaxFailLevel_Get(this.Handle,out value));
                return value;
            }
        }

        public double MaskMaxFailFreq
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afCdma2000RDll_Mask_MaxFailFreq_Get(this.Handle,out value));
                return value;
            }
        }

        public float MaskLevelError
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afCdma2000RDll_Mask_LevelError_Get(this.Handle,out value));
                return value;
            }
        }
        #endregion // Public Properties
    }

    /// <summary>
    /// The message is looked up from the native library when the exception is built, so that lookup
    /// throws if the DLL is not loaded.
    /// </summary>
    public class Cdma2000RErrorException : Fenmenia.PXI.Analysis.Common.AnalysisException
    {
        #region Private Member

        /// <summary>
        /// Kept so callers can branch on the code. The message text is fixed when the exception is
        /// built.
        /// </summary>
        private Cdma2000RError errorCode;

        #endregion // Private Member
		
		#region Constructors
        /// <summary>
        /// The message is computed by a static helper because a base-constructor argument cannot
        /// use instance members.
        /// </summary>
        public Cdma2000RErrorException(Cdma2000RError errorCode) : base(GetErrorMessage(errorCode))
        {            
            this.errorCode = errorCode;
        }
		
		#endregion // Constructors		

        #region Private Methods

        private static string GetErrorMessage(Cdma2000RError error)
        {
            // Uses the throwing public lookup rather than GetErrorMsgInternal, so a failed lookup
            // raises its own exception while this one is still being built.
            return Cdma2000R.GetErrorMsg(error);
        }
		
		#endregion // Private Methods
        
		#region Public Properties
		
        /// <summary>
        /// Returns the code given to the constructor, unchanged.
        /// </summary>
        public Cdma2000RError ErrorCode
        {
            get
            {
                return this.errorCode;
            }
        }
		
		#endregion // Public Properties

    }
}
