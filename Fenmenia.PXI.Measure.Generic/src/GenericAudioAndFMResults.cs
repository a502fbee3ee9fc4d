/*
 * Exposes audio, FM and capture results by reading them from a native measurement object through
 * the Handle each wrapper inherits from GenericBase. Every getter calls a native import with that
 * handle and hands the returned status to Utility.CheckError. Only then does it return the out
 * value, so nothing is cached and each read is a fresh native call. Audio results go one level
 * deeper: each result is a lazily created collection that shares the parent's handle and is
 * indexed by channel. FM deviations come both as plain properties and as methods taking a
 * ResultType, and capture data adds IQ sample retrieval, Clear and Save.
 */
using System;

using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// A reading is reached in two steps, for example results.Snr[GenericAudioChannel.Left]: the
    /// property returns a collection object, and its indexer makes the native call. Every
    /// collection is built with this object as parent and with this object's Handle. So all of them
    /// address the same native object and differ only in which import their indexer calls.
    /// </summary>
    [ResultClass(ResultClassType.Standard)]
    public class GenericAudioResults : GenericBase
    {
        #region Construction

        /// <summary>
        /// Internal, so only code in this assembly creates result wrappers; parent and handle go
        /// straight to GenericBase, which supplies the Handle every getter uses.
        /// </summary>
        internal GenericAudioResults(GenericBase parent, IntPtr objectHandle) :
            base(parent, objectHandle) { }

        #endregion // Construction

        #region Server Type Properties and Methods

        /// <summary>
        /// Cache for the Frequency collection: it is null until the first get, and the same
        /// instance is returned on every get after that. The six other collection fields below
        /// follow the same pattern.
        /// </summary>
        private FrequencyCollection m_frequency = null;
        /// <summary>
        /// Ties this property to the result name "Frequency" and to GenericMeasId.AudioFrequency.
        /// Each audio property below carries its own Audio* id and the same final false, while the
        /// FM methods taking a ResultType use true.
        /// </summary>
        [Generic.GenericResult("Frequency", GenericMeasId.AudioFrequency, false)]
        public FrequencyCollection Frequency
        {
            get
            {
                // Lazy creation: without this check, each get would build a new wrapper around the
                // same handle.
                if (m_frequency == null)
                {
                    m_frequency = new FrequencyCollection(this, this.Handle);
                }
                return m_frequency;
            }
        }

        private LevelRmsCollection m_levelRms = null;
        [Generic.GenericResult("LevelRms", GenericMeasId.AudioLevelRms, false)]
        public LevelRmsCollection LevelRms
        {
            get
            {
                if (m_levelRms == null)
                {
                    m_levelRms = new LevelRmsCollection(this, this.Handle);
                }
                return m_levelRms;
            }
        }

        private SnrCollection m_snr = null;
        [Generic.GenericResult("Snr", GenericMeasId.AudioSnr, false)]
        public SnrCollection Snr
        {
            get
            {
                if (m_snr == null)
                {
                    m_snr = new SnrCollection(this, this.Handle);
                }
                return m_snr;
            }
        }

        private SinadCollection m_sinad = null;
        [Generic.GenericResult("Sinad", GenericMeasId.AudioSinad, false)]
        public SinadCollection Sinad
        {
            get
            {
                if (m_sinad == null)
                {
                    m_sinad = new SinadCollection(this, this.Handle);
                }
                return m_sinad;
            }
        }

        private ThdCollection m_thd = null;
        [Generic.GenericResult("Thd", GenericMeasId.AudioThd, false)]
        public ThdCollection Thd
        {
            get
            {
                if (m_thd == null)
                {
                    m_thd = new ThdCollection(this, this.Handle);
                }
                return m_thd;
            }
        }

        private ThdPlusNoiseCollection m_thdPlusNoise = null;
        [Generic.GenericResult("ThdPlusNoise", GenericMeasId.AudioThdPlusNoise, false)]
        public ThdPlusNoiseCollection ThdPlusNoise
        {
            get
            {
                if (m_thdPlusNoise == null)
                {
                    m_thdPlusNoise = new ThdPlusNoiseCollection(this, this.Handle);
                }
                return m_thdPlusNoise;
            }
        }

        private StereoIsolationCollection m_stereoIsolation = null;
        [Generic.GenericResult("StereoIsolation", GenericMeasId.AudioStereoIsolation, false)]
        public StereoIsolationCollection StereoIsolation
        {
            get
            {
                if (m_stereoIsolation == null)
                {
                    m_stereoIsolation = new StereoIsolationCollection(this, this.Handle);
                }
                return m_stereoIsolation;
            }
        }

        /// <summary>
        /// Indexed by GenericAudioChannel, as the ResultIndex attribute also records. This is the
        /// only audio collection whose values are double; the others return float.
        /// </summary>
        [ResultIndex(typeof(GenericAudioChannel))]
        public class FrequencyCollection : GenericBase
        {
            #region Construction

            internal FrequencyCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            /// <summary>
            /// Each read passes the shared handle and the channel to the native getter; with
            /// GenericAudioChannel as declared, Left reaches it as 0 and Right as 1. No value is
            /// kept, so two reads are two native calls.
            /// </summary>
            public double this[GenericAudioChannel channel]
            {
                get
                {
                    double value;
                    // The out value is returned only after Utility.CheckError has returned on the
                    // status from the call.
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_Frequency_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class LevelRmsCollection : GenericBase
        {
            #region Construction

            internal LevelRmsCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            /// <summary>
            /// Same shape as the Frequency indexer, but the value is read as float through the
            /// LevelRms import.
            /// </summary>
            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_LevelRms_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class SnrCollection : GenericBase
        {
            #region Construction

            internal SnrCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_Snr_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class SinadCollection : GenericBase
        {
            #region Construction

            internal SinadCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_Sinad_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class ThdCollection : GenericBase
        {
            #region Construction

            internal ThdCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_Thd_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class ThdPlusNoiseCollection : GenericBase
        {
            #region Construction

            internal ThdPlusNoiseCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_ThdPlusNoise_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }

        [ResultIndex(typeof(GenericAudioChannel))]
        public class StereoIsolationCollection : GenericBase
        {
            #region Construction

            internal StereoIsolationCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

            #endregion // Construction

            #region Server Type Properties and Methods

            /// <summary>
            /// Per channel like the others, so stereo isolation is requested for Left or Right one
            /// at a time.
            /// </summary>
            public float this[GenericAudioChannel channel]
            {
                get
                {
                    float value;
                    Utility.CheckError(Imports.afMeasureGenericDll_Audio_StereoIsolation_Get(this.Handle, channel, out value));
                    return value;
                }
            }

            #endregion // Server Type Properties and Methods
        }
        #endregion // Server Type Properties and Methods
    }

    /// <summary>
    /// FM deviation results read straight from this object's handle, with no collection layer. Each
    /// of the four results comes as a pair: a property that calls the _Get import, and a Get method
    /// that takes a ResultType and calls the _GetValue import.
    /// </summary>
    [ResultClass(ResultClassType.Standard)]
    public class GenericFMResults : GenericBase
    {
        #region Construction

        internal GenericFMResults(GenericBase parent, IntPtr objectHandle) :
            base(parent, objectHandle) { }

        #endregion // Construction

        #region Server Type Properties and Methods

        /// <summary>
        /// Same name and id as GetFrequencyDeviation below; only the final attribute argument,
        /// false here and true there, tells the two forms apart.
        /// </summary>
        [Generic.GenericResult("FrequencyDeviation", GenericMeasId.FMFrequencyDeviation, false)]
        public double FrequencyDeviation
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("FrequencyDeviation", GenericMeasId.FMFrequencyDeviation, true)]
        public double GetFrequencyDeviation(ResultType type)
        {
            double value;
            // The ResultType is not checked here and goes to the native call unchanged.
            Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_GetValue(this.Handle, type, out value));
            return value;
        }

        /// <summary>
        /// The M, S and P variants repeat the pattern with their own ids and their own
        /// FrequencyDeviation_M, _S and _P imports.
        /// </summary>
        [Generic.GenericResult("FrequencyDeviationM", GenericMeasId.FMFrequencyDeviationM, false)]
        public double FrequencyDeviationM
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_M_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("FrequencyDeviationM", GenericMeasId.FMFrequencyDeviationM, true)]
        public double GetFrequencyDeviationM(ResultType type)
        {
            double value;
            Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_M_GetValue(this.Handle, type, out value));
            return value;
        }

        [Generic.GenericResult("FrequencyDeviationS", GenericMeasId.FMFrequencyDeviationS, false)]
        public double FrequencyDeviationS
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_S_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("FrequencyDeviationS", GenericMeasId.FMFrequencyDeviationS, true)]
        public double GetFrequencyDeviationS(ResultType type)
        {
            double value;
            Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_S_GetValue(this.Handle, type, out value));
            return value;
        }

        [Generic.GenericResult("FrequencyDeviationP", GenericMeasId.FMFrequencyDeviationP, false)]
        public double FrequencyDeviationP
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_P_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("FrequencyDeviationP", GenericMeasId.FMFrequencyDeviationP, true)]
        public double GetFrequencyDeviationP(ResultType type)
        {
            double value;
            Utility.CheckError(Imports.afMeasureGenericDll_FM_FrequencyDeviation_P_GetValue(this.Handle, type, out value));
            return value;
        }

        #endregion // Server Type Properties and Methods
    }

    /// <summary>
    /// Captured IQ data and its capture settings. Unlike the audio and FM results, its attributes
    /// carry only a result name and no GenericMeasId.
    /// </summary>
    [ResultClass(ResultClassType.Standard)]
    public class GenericCaptureData : GenericBase
    {
        #region Construction

        internal GenericCaptureData(GenericBase parent, IntPtr objectHandle) :
            base(parent, objectHandle) { }

        #endregion // Construction

        #region Server Type Properties and Methods

        [Generic.GenericResult("CentreFrequency")]
        public double CentreFrequency
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_CentreFrequency_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("SamplingFrequency")]
        public double SamplingFrequency
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_SamplingFrequency_Get(this.Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Read as float, while the two frequencies above are double and the trigger offset and
        /// sample counts are int.
        /// </summary>
        [Generic.GenericResult("CorrectionFactor")]
        public float CorrectionFactor
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_CorrectionFactor_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("TriggerOffset")]
        public int TriggerOffset
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_TriggerOffset_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("ExtraPreTriggerSamples")]
        public int ExtraPreTriggerSamples
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_ExtraPreTriggerSamples_Get(this.Handle, out value));
                return value;
            }
        }

        [Generic.GenericResult("ExtraPostTriggerSamples")]
        public int ExtraPostTriggerSamples
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_ExtraPostTriggerSamples_Get(this.Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Each call asks the native side for the current sample count; the count is not remembered
        /// between calls.
        /// </summary>
        [Generic.GenericResult("IQDataLength")]
        public int GetIQDataLength()
        {
            int length;
            Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_IQData_GetLength(this.Handle, out length));
            return length;
        }

        /// <summary>
        /// Both out arrays are replaced, not filled: each is allocated to the length the native
        /// side reports, and IData.Length is passed as the count. With a reported length of 1024,
        /// the caller gets two float[1024] arrays and the native call receives 1024. A length of 0
        /// gives two empty arrays.
        /// </summary>
        [Generic.GenericResult("IQData")]
        public void GetIQData(out float[] IData, out float[] QData)
        {
            IData = new float[GetIQDataLength()];
            QData = new float[GetIQDataLength()];

            // The native call fills the arrays in place, and its status goes through CheckError
            // like every getter's.
            Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_IQData_Get(this.Handle, IData, QData, IData.Length));
        }

        /// <summary>
        /// Clear and Save are marked UseResult = false, unlike every getter in this file.
        /// </summary>
        [Generic.GenericResult("Clear", UseResult = false)]
        public void Clear()
        {
            Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_Clear(this.Handle));
        }

        [Generic.GenericResult("Save", UseResult = false)]
        public void Save(string filename)
        {
            // The filename is passed through without any check here.
            Utility.CheckError(Imports.afMeasureGenericDll_CaptureData_Save(this.Handle, filename));
        }

        #endregion // Server Type Properties and Methods
    }
}
