/*
 * Supplies the LteUplink test plan structure provider and declares the types its settings and
 * results use. Indexed objects pair an index, such as a slot offset or a flatness range, with a
 * value, and convert to and from text through StructHelper. Indexed traces pair a slot offset with
 * X and Y arrays and convert only to text here. The enumerations carry attributes giving a name
 * prefix, a display type converter, mappings from older afPtLteFdd_ member names, and marks on
 * unsupported members. Warnings for never-used and never-assigned fields are switched off for the
 * whole file.
 */
#pragma warning disable 0169
#pragma warning disable 0649

using System;
using Fenmenia.PXI.Maestro.UI.Common;
using Fenmenia.PXI.Maestro.UI.Meas;

namespace Fenmenia.PXI.Maestro.UI.LteUplink
{
    /// <summary>
    /// Hands the name of the test plan structure XML to TestPlanStructureProvider and overrides
    /// Name and MinGUIVersion with fixed values, so every instance reports the same identity.
    /// </summary>
    public class TestPlanProvider : TestPlanStructureProvider
    {
        public TestPlanProvider() : base("LteUplinkTestPlanStructure.xml") { }
        public override string Name
        {
            get { return "LteUplink"; }
        }

        public override Version MinGUIVersion
        {
            // Version parses the four dot-separated parts, giving major 1, minor 0, build 0 and
            // revision 0; a new Version object is built on each read.
            get { return new Version("1.0.0.0"); }
        }
    }

    //// IndexedObjects


    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Power_Rms_SlotIndexedObject : IndexedObject, IndexedObjectBase
    {
        /// <summary>
        /// slotOffset is this object's index and power_Rms_Slot is its value. The uint and float
        /// types match the pair given in IndexedObjectType above, which the casts in the explicit
        /// IndexedObject members rely on.
        /// </summary>
        private uint slotOffset;
        private float power_Rms_Slot;

        /// <summary>
        /// Category attributes sort the properties into Index and Value groups in a property grid;
        /// the explicit IndexedObject members below mirror the same split.
        /// </summary>
        [System.ComponentModel.Category("Index")]
        public uint SlotOffset { get => slotOffset; set => slotOffset = value; }
        [System.ComponentModel.Category("Value")]
        public float Power_Rms_Slot { get => power_Rms_Slot; set => power_Rms_Slot = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        /// <summary>
        /// The setters unbox, so the object passed must hold exactly a uint, or a float for Value.
        /// A boxed int such as 3 throws InvalidCastException even though 3 fits in a uint.
        /// </summary>
        object IndexedObject.Index { get => slotOffset; set => slotOffset = (uint)value; }
        object IndexedObject.Value { get => power_Rms_Slot; set => power_Rms_Slot = (float)value; }
        /// <summary>
        /// Delegates with a null default index, so the helper receives no fallback index text.
        /// </summary>
        public static Power_Rms_SlotIndexedObject Parse(string s)
        {
            return Parse(s, null);
        }

        /// <summary>
        /// StructHelper returns the parsed struct boxed as object; the cast unboxes it, and a null
        /// result would throw NullReferenceException.
        /// </summary>
        public static Power_Rms_SlotIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (Power_Rms_SlotIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Power_Rms_SlotIndexedObject), defaultIndexValue);
        }

    }


    [IndexedObjectType(typeof(afPtLteUplink_SpectrumFlatnessRange_t), typeof(float[]))]
    public struct SpectrumFlatness_Range_RippleIndexedObject : IndexedObject, IndexedObjectBase
    {
        /// <summary>
        /// The index is a whole flatness range struct rather than a number, and the value is an
        /// array. Copying this struct copies only the array reference, so copies share and can
        /// mutate the same ripple values.
        /// </summary>
        private afPtLteUplink_SpectrumFlatnessRange_t range;
        private float[] spectrumFlatness_Range_Ripple;

        [System.ComponentModel.Category("Index")]
        public afPtLteUplink_SpectrumFlatnessRange_t Range { get => range; set => range = value; }
        [System.ComponentModel.Category("Value")]
        public float[] SpectrumFlatness_Range_Ripple { get => spectrumFlatness_Range_Ripple; set => spectrumFlatness_Range_Ripple = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        /// <summary>
        /// A null value passes the float[] cast and is stored as is; any other array or object type
        /// throws InvalidCastException.
        /// </summary>
        object IndexedObject.Index { get => range; set => range = (afPtLteUplink_SpectrumFlatnessRange_t)value; }
        object IndexedObject.Value { get => spectrumFlatness_Range_Ripple; set => spectrumFlatness_Range_Ripple = (float[])value; }
        public static SpectrumFlatness_Range_RippleIndexedObject Parse(string s)
        {
            return Parse(s, null);
        }

        public static SpectrumFlatness_Range_RippleIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (SpectrumFlatness_Range_RippleIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(SpectrumFlatness_Range_RippleIndexedObject), defaultIndexValue);
        }

    }


    /// <summary>
    /// This has the same layout as the ripple object above and is keyed by the same range type, but
    /// each value holds an array of afPtMeas_PassFailResult_t instead of floats.
    /// </summary>
    [IndexedObjectType(typeof(afPtLteUplink_SpectrumFlatnessRange_t), typeof(afPtMeas_PassFailResult_t[]))]
    public struct SpectrumFlatness_Range_PassFailIndexedObject : IndexedObject, IndexedObjectBase
    {
        private afPtLteUplink_SpectrumFlatnessRange_t range;
        private afPtMeas_PassFailResult_t[] spectrumFlatness_Range_PassFail;

        [System.ComponentModel.Category("Index")]
        public afPtLteUplink_SpectrumFlatnessRange_t Range { get => range; set => range = value; }
        [System.ComponentModel.Category("Value")]
        public afPtMeas_PassFailResult_t[] SpectrumFlatness_Range_PassFail { get => spectrumFlatness_Range_PassFail; set => spectrumFlatness_Range_PassFail = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        object IndexedObject.Index { get => range; set => range = (afPtLteUplink_SpectrumFlatnessRange_t)value; }
        object IndexedObject.Value { get => spectrumFlatness_Range_PassFail; set => spectrumFlatness_Range_PassFail = (afPtMeas_PassFailResult_t[])value; }
        public static SpectrumFlatness_Range_PassFailIndexedObject Parse(string s)
        {
            return Parse(s, null);
        }

        public static SpectrumFlatness_Range_PassFailIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (SpectrumFlatness_Range_PassFailIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(SpectrumFlatness_Range_PassFailIndexedObject), defaultIndexValue);
        }

    }



    //// IndexedTraces


    public struct SpectrumFlatnessSlotPowerVsCarrierIndexedTrace : IndexedTrace, IndexedTraceBase
    {
        /// <summary>
        /// The index is a slot offset and the value is two arrays; the public XAxis and YAxis
        /// properties and the explicit IndexedTrace ones all read and write these same fields.
        /// </summary>
        private uint slotOffset;
        private double[] xAxis;
        private double[] yAxis;

        [System.ComponentModel.Category("Index")]
        public uint SlotOffset { get => slotOffset; set => slotOffset = value; }
        [System.ComponentModel.Category("Value")]
        public double[] XAxis { get => xAxis; set => xAxis = value; }
        [System.ComponentModel.Category("Value")]
        public double[] YAxis { get => yAxis; set => yAxis = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        /// <summary>
        /// Setting through the IndexedTrace interface on a struct that was cast to it changes only
        /// the boxed copy, not the original variable. Index also unboxes, so it needs exactly a
        /// uint.
        /// </summary>
        object IndexedTrace.Index { get => slotOffset; set => slotOffset = (uint)value; }
        double[] IndexedTrace.XAxis { get => xAxis; set => xAxis = value; }
        double[] IndexedTrace.YAxis { get => yAxis; set => yAxis = value; }
    }


    /// <summary>
    /// Shares the slot-offset and two-array layout of the flatness trace above; only the type name
    /// differs.
    /// </summary>
    public struct InBandEmissionsSlotPowerVsRBIndexedTrace : IndexedTrace, IndexedTraceBase
    {
        private uint slotOffset;
        private double[] xAxis;
        private double[] yAxis;

        [System.ComponentModel.Category("Index")]
        public uint SlotOffset { get => slotOffset; set => slotOffset = value; }
        [System.ComponentModel.Category("Value")]
        public double[] XAxis { get => xAxis; set => xAxis = value; }
        [System.ComponentModel.Category("Value")]
        public double[] YAxis { get => yAxis; set => yAxis = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        object IndexedTrace.Index { get => slotOffset; set => slotOffset = (uint)value; }
        double[] IndexedTrace.XAxis { get => xAxis; set => xAxis = value; }
        double[] IndexedTrace.YAxis { get => yAxis; set => yAxis = value; }
    }


    /// <summary>
    /// Identical in layout to InBandEmissionsSlotPowerVsRBIndexedTrace; keeping a separate type
    /// lets the two traces be told apart by type alone.
    /// </summary>
    public struct InBandEmissionsLimitsSlotPowerVsRBIndexedTrace : IndexedTrace, IndexedTraceBase
    {
        private uint slotOffset;
        private double[] xAxis;
        private double[] yAxis;

        [System.ComponentModel.Category("Index")]
        public uint SlotOffset { get => slotOffset; set => slotOffset = value; }
        [System.ComponentModel.Category("Value")]
        public double[] XAxis { get => xAxis; set => xAxis = value; }
        [System.ComponentModel.Category("Value")]
        public double[] YAxis { get => yAxis; set => yAxis = value; }

        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        object IndexedTrace.Index { get => slotOffset; set => slotOffset = (uint)value; }
        double[] IndexedTrace.XAxis { get => xAxis; set => xAxis = value; }
        double[] IndexedTrace.YAxis { get => yAxis; set => yAxis = value; }
    }


    /// <summary>
    /// Each DeprecatedMemberName pairs an older afPtLteFdd_ member name with its afPtLteUplink_
    /// replacement, one per member below; Prefix names the leading text the members share.
    /// </summary>
    [DeprecatedMemberName("afPtLteFdd_bw1_4MHz", "afPtLteUplink_bw1_4MHz")]
    [DeprecatedMemberName("afPtLteFdd_bw3MHz", "afPtLteUplink_bw3MHz")]
    [DeprecatedMemberName("afPtLteFdd_bw5MHz", "afPtLteUplink_bw5MHz")]
    [DeprecatedMemberName("afPtLteFdd_bw10MHz", "afPtLteUplink_bw10MHz")]
    [DeprecatedMemberName("afPtLteFdd_bw15MHz", "afPtLteUplink_bw15MHz")]
    [DeprecatedMemberName("afPtLteFdd_bw20MHz", "afPtLteUplink_bw20MHz")]
    [Prefix("afPtLteUplink_bw")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_Bandwidth_t
    {
        /// <summary>
        /// Values are implicit from 0 in declaration order, so 1.4 MHz is 0 and 20 MHz is 5;
        /// inserting or reordering members changes these numbers. UnsupportedMember marks 1.4, 3
        /// and 15 MHz, leaving 5, 10 and 20 MHz unmarked.
        /// </summary>
        [UnsupportedMember]
        afPtLteUplink_bw1_4MHz,
        [UnsupportedMember]
        afPtLteUplink_bw3MHz,
        afPtLteUplink_bw5MHz,
        afPtLteUplink_bw10MHz,
        [UnsupportedMember]
        afPtLteUplink_bw15MHz,
        afPtLteUplink_bw20MHz
    }


    [DeprecatedMemberName("afPtLteFdd_ewpLow", "afPtLteUplink_ewpLow")]
    [DeprecatedMemberName("afPtLteFdd_ewpMiddle", "afPtLteUplink_ewpMiddle")]
    [DeprecatedMemberName("afPtLteFdd_ewpHigh", "afPtLteUplink_ewpHigh")]
    [Prefix("afPtLteUplink_ewp")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_EvmWindowPosition_t
    {
        /// <summary>
        /// Implicit values make Low 0, Middle 1 and High 2, so a default-valued field of this type
        /// is Low.
        /// </summary>
        afPtLteUplink_ewpLow,
        afPtLteUplink_ewpMiddle,
        afPtLteUplink_ewpHigh
    }


    [Prefix("afPtLteUplink_mi")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_MeasId_t
    {
        /// <summary>
        /// All is -1 and every other member has an explicit number from 0 to 54, so a new member
        /// needs its own unused number. Omitting the number would make it one more than the member
        /// before.
        /// </summary>
        afPtLteUplink_miAll = -1,
        afPtLteUplink_miCapturePowerVsTime = 0,
        afPtLteUplink_miSpectrumFlatnessSlotPowerVsCarrier = 1,
        afPtLteUplink_miPowerVsSlot = 2,
        afPtLteUplink_miPowerRmsVsSlot = 3,
        afPtLteUplink_miInBandEmissionsSlotPowerVsRB = 4,
        afPtLteUplink_miInBandEmissionsLimitsSlotPowerVsRB = 5,
        afPtLteUplink_miPowerVsFreq = 6,
        afPtLteUplink_miSpectrumForMask = 7,
        afPtLteUplink_miSpectrumMaskVsFreq = 8,
        afPtLteUplink_miActiveAnalyzedSlots = 9,
        afPtLteUplink_miActiveSlots = 10,
        afPtLteUplink_miTotalAnalyzedSlots = 11,
        afPtLteUplink_miEvmRms = 12,
        afPtLteUplink_miEvmRmsNonAllocatedCarriers = 13,
        afPtLteUplink_miEvmRmsPusch = 14,
        afPtLteUplink_miEvmRmsPucch = 15,
        afPtLteUplink_miEvmRmsDmrs = 16,
        afPtLteUplink_miMagnitudeErrorRms = 17,
        afPtLteUplink_miMagnitudeErrorRmsNonAllocatedCarriers = 18,
        afPtLteUplink_miMagnitudeErrorRmsPusch = 19,
        afPtLteUplink_miMagnitudeErrorRmsPucch = 20,
        afPtLteUplink_miMagnitudeErrorRmsDmrs = 21,
        afPtLteUplink_miPhaseErrorRms = 22,
        afPtLteUplink_miPhaseErrorRmsNonAllocatedCarriers = 23,
        afPtLteUplink_miPhaseErrorRmsPusch = 24,
        afPtLteUplink_miPhaseErrorRmsPucch = 25,
        afPtLteUplink_miPhaseErrorRmsDmrs = 26,
        afPtLteUplink_miFrequencyError = 27,
        afPtLteUplink_miFrequencyErrorPpm = 28,
        afPtLteUplink_miIQOriginOffset = 29,
        afPtLteUplink_miIQGainImbalance = 30,
        afPtLteUplink_miIQSkew = 31,
        afPtLteUplink_miSymbolClockError = 32,
        afPtLteUplink_miSpectrumFlatnessPassFail = 33,
        afPtLteUplink_miSpectrumFlatnessRangeRipple = 34,
        afPtLteUplink_miSpectrumFlatnessRangePassFail = 35,
        afPtLteUplink_miAveragePower = 36,
        afPtLteUplink_miPowerRmsSlot = 37,
        afPtLteUplink_miInBandEmissionsOverallPassFail = 38,
        afPtLteUplink_miInBandEmissionsPassFail = 39,
        afPtLteUplink_miInBandEmissionsFailRB = 40,
        afPtLteUplink_miInBandEmissionsFailLevel = 41,
        afPtLteUplink_miSpectrumMaskPassFail = 42,
        afPtLteUplink_miSpectrumMaskFailFreq = 43,
        afPtLteUplink_miSpectrumMaskFailLevel = 44,
        afPtLteUplink_miOccupiedBandwidth = 45,
        afPtLteUplink_miOccupiedBandwidthLowerFreq = 46,
        afPtLteUplink_miOccupiedBandwidthUpperFreq = 47,
        afPtLteUplink_miAclr = 48,
        afPtLteUplink_miRxPower = 49,
        afPtLteUplink_miDiversityRxPower = 50,
        afPtLteUplink_miBler = 51,
        afPtLteUplink_miThroughputKbps = 52,
        afPtLteUplink_miThroughputPercent = 53,
        afPtLteUplink_miPSUCurrent = 54,
    }


    [DeprecatedMemberName("afPtLteFdd_mtQpsk", "afPtLteUplink_mtQpsk")]
    [DeprecatedMemberName("afPtLteFdd_mt16Qam", "afPtLteUplink_mt16Qam")]
    [DeprecatedMemberName("afPtLteFdd_mt64Qam", "afPtLteUplink_mt64Qam")]
    [Prefix("afPtLteUplink_mt")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_ModulationType_t
    {
        /// <summary>
        /// Implicit values are 0, 1 and 2; the UnsupportedMember mark leaves QPSK and 64QAM as the
        /// unmarked choices, while 16QAM keeps value 1.
        /// </summary>
        afPtLteUplink_mtQpsk,
        [UnsupportedMember]
        afPtLteUplink_mt16Qam,
        afPtLteUplink_mt64Qam
    }


    [DeprecatedMemberName("afPtLteFdd_nsvNS_01", "afPtLteUplink_nsvNS_01")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_02", "afPtLteUplink_nsvNS_02")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_03", "afPtLteUplink_nsvNS_03")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_04", "afPtLteUplink_nsvNS_04")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_05", "afPtLteUplink_nsvNS_05")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_06", "afPtLteUplink_nsvNS_06")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_07", "afPtLteUplink_nsvNS_07")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_08", "afPtLteUplink_nsvNS_08")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_09", "afPtLteUplink_nsvNS_09")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_10", "afPtLteUplink_nsvNS_10")]
    [DeprecatedMemberName("afPtLteFdd_nsvNS_11", "afPtLteUplink_nsvNS_11")]
    [Prefix("afPtLteUplink_nsv")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_NetworkSignalledValue_t
    {
        /// <summary>
        /// Numbering starts at 1, so NS_01 is 1 and NS_11 is 11; 0, the value of a
        /// default-initialised field, matches no member.
        /// </summary>
        afPtLteUplink_nsvNS_01 = 1,
        afPtLteUplink_nsvNS_02,
        afPtLteUplink_nsvNS_03,
        afPtLteUplink_nsvNS_04,
        afPtLteUplink_nsvNS_05,
        afPtLteUplink_nsvNS_06,
        afPtLteUplink_nsvNS_07,
        afPtLteUplink_nsvNS_08,
        afPtLteUplink_nsvNS_09,
        afPtLteUplink_nsvNS_10,
        afPtLteUplink_nsvNS_11
    }


    [DeprecatedMemberName("afPtLteFdd_rpsMain", "afPtLteUplink_rpsMain")]
    [DeprecatedMemberName("afPtLteFdd_rpsDiversity", "afPtLteUplink_rpsDiversity")]
    [DeprecatedMemberName("afPtLteFdd_rpsBoth", "afPtLteUplink_rpsBoth")]
    [Prefix("afPtLteUplink_rps")]
    [System.ComponentModel.TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtLteUplink_RxPortSelection_t
    {
        /// <summary>
        /// Main is 1, Diversity 2 and Both 3; as with the signalled values, 0 names no member.
        /// </summary>
        afPtLteUplink_rpsMain = 1,
        afPtLteUplink_rpsDiversity,
        /// <summary>
        /// GUIDisplayText supplies the label shown in place of the member name for Both.
        /// </summary>
        [GUIDisplayText("Main + Diversity")]
        afPtLteUplink_rpsBoth
    }

}
