/*
 * Defines the enums and value types for UMTS downlink settings and results: analysis modes, data
 * sequences, measurement ids, spectrum mask points, mask region results, and indexed wrappers that
 * pair a uint index with a value. The structs carry an object editor and an expandable converter
 * so a property grid can edit them, and each one turns to and from text through StructHelper, with
 * ToString one way and static Parse the other. Types ending in t1 only hold their fields. Their
 * counterparts without the suffix keep a lazily created guard object and run a zeroing check
 * before any field access. The indexed wrappers expose their index and value as plain objects
 * through the IndexedObject interface.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.UmtsDownlink
{
    /// <summary>
    /// Two analysis modes numbered 0 and 1; each member's GUIDisplayText holds a readable label in
    /// place of the long prefixed identifier.
    /// </summary>
    [PrefixAttribute("afPtUmtsDownlink_am")]
        [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtUmtsDownlink_AnalysisMode_t
    {
        [GUIDisplayText("Random Slot")] afPtUmtsDownlink_amRandomSlot = 0,
        [GUIDisplayText("Specific Slot")] afPtUmtsDownlink_amSpecificSlot = 1,
    }

    /// <summary>
    /// The explicit values 0 through 4 fix each member's number, so reordering the declarations
    /// does not change them.
    /// </summary>
    [PrefixAttribute("afPtUmtsDownlink_dst")]
        [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtUmtsDownlink_DataSequenceType_t
    {
        [GUIDisplayText("PN9")] afPtUmtsDownlink_dstPN9 = 0,
        [GUIDisplayText("PN15")] afPtUmtsDownlink_dstPN15 = 1,
        [GUIDisplayText("All Ones")] afPtUmtsDownlink_dstAllOnes = 2,
        [GUIDisplayText("All Zeros")] afPtUmtsDownlink_dstAllZeros = 3,
        [GUIDisplayText("Alternating Ones Zeros")] afPtUmtsDownlink_dstAlternatingOnesZeros = 4,
    }


    /// <summary>
    /// Unlike the two enums above, these members carry no GUIDisplayText. The ids run without gaps
    /// from 0 to 65, which gives 66 single measurements, plus one member below zero.
    /// </summary>
    [PrefixAttribute("afPtUmtsDownlink_mi")]
    [TypeConverter(typeof(Fenmenia.PXI.Maestro.UI.Common.MaestroEnumTypeConverter))]
    public enum afPtUmtsDownlink_MeasId_t
    {
        /// <summary>
        /// At -1 it sits outside the 0..65 run of single measurements, so it cannot collide with
        /// any of them.
        /// </summary>
        afPtUmtsDownlink_miAll = -1,
        afPtUmtsDownlink_miCapturePowerVsTime = 0,
        afPtUmtsDownlink_miPowerVsFrequency = 1,
        afPtUmtsDownlink_miSpectrumForMask = 2,
        afPtUmtsDownlink_miSpectrumMask = 3,
        afPtUmtsDownlink_miBandSpectrumForMask = 4,
        afPtUmtsDownlink_miBandSpectrumMask = 5,
        afPtUmtsDownlink_miNumSlotsAnalysed = 6,
        afPtUmtsDownlink_miSyncSlot = 7,
        afPtUmtsDownlink_miEvmRms = 8,
        afPtUmtsDownlink_miMaxSlotEvmRms = 9,
        afPtUmtsDownlink_miMagnitudeErrorRms = 10,
        afPtUmtsDownlink_miMaxSlotMagnitudeErrorRms = 11,
        afPtUmtsDownlink_miPhaseErrorRms = 12,
        afPtUmtsDownlink_miMaxSlotPhaseErrorRms = 13,
        afPtUmtsDownlink_miFreqErrorMean = 14,
        afPtUmtsDownlink_miMaxSlotFreqError = 15,
        afPtUmtsDownlink_miFreqErrorMeanPpm = 16,
        afPtUmtsDownlink_miMaxSlotFreqErrorPpm = 17,
        afPtUmtsDownlink_miPcdeMean = 18,
        afPtUmtsDownlink_miMaxSlotPcde = 19,
        afPtUmtsDownlink_miRcde = 20,
        afPtUmtsDownlink_miPcpichPowerMean = 21,
        afPtUmtsDownlink_miRrcFilteredPowerMean = 22,
        afPtUmtsDownlink_miIQOriginOffsetMean = 23,
        afPtUmtsDownlink_miIQGainImbalanceMean = 24,
        afPtUmtsDownlink_miIQSkewMean = 25,
        afPtUmtsDownlink_miClockError = 26,
        afPtUmtsDownlink_miSlotEvmRms = 27,
        afPtUmtsDownlink_miSlotEvmPeak = 28,
        afPtUmtsDownlink_miSlotEvmPeakPosition = 29,
        afPtUmtsDownlink_miSlotMagnitudeErrorRms = 30,
        afPtUmtsDownlink_miSlotMagnitudeErrorPeak = 31,
        afPtUmtsDownlink_miSlotMagnitudeErrorPeakPosition = 32,
        afPtUmtsDownlink_miSlotPhaseErrorRms = 33,
        afPtUmtsDownlink_miSlotPhaseErrorPeak = 34,
        afPtUmtsDownlink_miSlotPhaseErrorPeakPosition = 35,
        afPtUmtsDownlink_miSlotFreqError = 36,
        afPtUmtsDownlink_miSlotPcde = 37,
        afPtUmtsDownlink_miSlotPcdeCode = 38,
        afPtUmtsDownlink_miSlotPcpichPowerMean = 39,
        afPtUmtsDownlink_miSlotRrcFilteredPowerMean = 40,
        afPtUmtsDownlink_miSlotIQOriginOffsetMean = 41,
        afPtUmtsDownlink_miSlotIQGainImbalanceMean = 42,
        afPtUmtsDownlink_miSlotIQSkewMean = 43,
        afPtUmtsDownlink_miPowerMean = 44,
        afPtUmtsDownlink_miAclrRelativeResults = 45,
        afPtUmtsDownlink_miAclrAbsoluteResults = 46,
        afPtUmtsDownlink_miOccupiedBandwidth = 47,
        afPtUmtsDownlink_miSpectrumMaskPassFail = 48,
        afPtUmtsDownlink_miSpectrumMaskFailFreq = 49,
        afPtUmtsDownlink_miSpectrumMaskFailLevel = 50,
        afPtUmtsDownlink_miSpectrumMaskRegionResults = 51,
        afPtUmtsDownlink_miBandSpectrumMaskPassFail = 52,
        afPtUmtsDownlink_miBandSpectrumMaskFailFreq = 53,
        afPtUmtsDownlink_miBandSpectrumMaskFailLevel = 54,
        afPtUmtsDownlink_miBandSpectrumMaskRegionResults = 55,
        afPtUmtsDownlink_miCompositeThroughput = 56,
        afPtUmtsDownlink_miCompositeBer = 57,
        afPtUmtsDownlink_miCompositeBler = 58,
        afPtUmtsDownlink_miAntennaThroughput = 59,
        afPtUmtsDownlink_miAntennaBer = 60,
        afPtUmtsDownlink_miAntennaBler = 61,
        afPtUmtsDownlink_miPsuTxCurrent = 62,
        afPtUmtsDownlink_miPsuIdleCurrent = 63,
        afPtUmtsDownlink_miPsuCurrentDelta = 64,
        afPtUmtsDownlink_miPsuVoltage = 65,
    }

    
        /// <summary>
        /// Plain variant with no guard field: a default instance already has every field at zero,
        /// and the properties read and write the fields directly.
        /// </summary>
        [Editor(typeof(ObjectEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct afPtUmtsDownlink_SpectrumMaskPoint_t1 : ICloneable
    {

        private double frequencyHz;
        

        private float leveldBm;
        

        private double measBandwidthHz;
        
        public double FrequencyHz
        {
            get { return this.frequencyHz; }
            set { this.frequencyHz = value; }
        }
        public float LeveldBm
        {
            get { return this.leveldBm; }
            set { this.leveldBm = value; }
        }
        public double MeasBandwidthHz
        {
            get { return this.measBandwidthHz; }
            set { this.measBandwidthHz = value; }
        }

        /// <summary>
        /// The text form comes from StructHelper over the whole struct value; Parse below goes the
        /// other way.
        /// </summary>
        public override string ToString()
        {
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// The result is exactly what StructHelper produced, with no further check. The cast
        /// unboxes the returned object and throws if it is null or another type.
        /// </summary>
        public static afPtUmtsDownlink_SpectrumMaskPoint_t1 Parse(string s)
        {
            afPtUmtsDownlink_SpectrumMaskPoint_t1 structure;
            structure = (afPtUmtsDownlink_SpectrumMaskPoint_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtUmtsDownlink_SpectrumMaskPoint_t1));
            return structure;
        }

        /// <summary>
        /// As an explicit interface member, Clone is reachable only through ICloneable.
        /// MemberwiseClone on a struct returns a boxed copy holding all three fields.
        /// </summary>
        object ICloneable.Clone()
        {
            //shallow copy the 'this' instance
            return this.MemberwiseClone();
        }
        
    
    }


        /// <summary>
        /// Guarded variant. Every property, ToString, Parse and Clone first passes the instance
        /// through EnsureInitDone, which zeroes the fields and attaches a guard object whenever the
        /// guard is null.
        /// </summary>
        [Editor(typeof(ObjectEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct afPtUmtsDownlink_SpectrumMaskPoint_t : ICloneable
    {

        /// <summary>
        /// A null guard means the instance has not been initialised, as in
        /// default(afPtUmtsDownlink_SpectrumMaskPoint_t) or during Reset. NonSerialized excludes
        /// the field from formatters that honour the attribute.
        /// </summary>
        [NonSerialized()]
            private object initGuard;
        

        private double frequencyHz;
        

        private float leveldBm;
        

        private double measBandwidthHz;
        
        /// <summary>
        /// The bool argument is never read; it only selects this constructor, which zeroes the
        /// three fields and creates the guard at once instead of on first access.
        /// </summary>
        public afPtUmtsDownlink_SpectrumMaskPoint_t(bool ignored)
        {
            this.frequencyHz = Convert.ToDouble(0);
            this.leveldBm = Convert.ToSingle(0);
            this.measBandwidthHz = Convert.ToDouble(0);
            this.initGuard = new object();
        }
        /// <summary>
        /// Takes the struct by ref so the zeroing and the new guard land in the caller's instance
        /// rather than in a copy. When a guard already exists nothing changes, so repeated calls
        /// keep the field values.
        /// </summary>
        private static void EnsureInitDone(ref afPtUmtsDownlink_SpectrumMaskPoint_t obj)
        {
            if (obj.initGuard == null)
            {
                obj.frequencyHz = Convert.ToDouble(0);
                obj.leveldBm = Convert.ToSingle(0);
                obj.measBandwidthHz = Convert.ToDouble(0);
                obj.initGuard = new object();
            }
        }
        /// <summary>
        /// Getters also call EnsureInitDone(ref this), so even a read can write the guard into the
        /// instance. On a copy, such as a struct returned from another property, that write stays
        /// in the copy.
        /// </summary>
        public double FrequencyHz
        {
            get { EnsureInitDone(ref this); return this.frequencyHz; }
            set { EnsureInitDone(ref this); this.frequencyHz = value; }
        }
        public float LeveldBm
        {
            get { EnsureInitDone(ref this); return this.leveldBm; }
            set { EnsureInitDone(ref this); this.leveldBm = value; }
        }
        public double MeasBandwidthHz
        {
            get { EnsureInitDone(ref this); return this.measBandwidthHz; }
            set { EnsureInitDone(ref this); this.measBandwidthHz = value; }
        }
        /// <summary>
        /// Clearing the guard before calling EnsureInitDone forces the zeroing branch. Reset
        /// therefore sets FrequencyHz, LeveldBm and MeasBandwidthHz back to 0 and attaches a fresh
        /// guard.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        
        /// <summary>
        /// Initialises first, so a never-touched default instance is formatted with its zero values
        /// and ends up holding a guard.
        /// </summary>
        public override string ToString()
        {
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// After StructHelper builds the value, EnsureInitDone runs on the local copy before it is
        /// returned, so the caller gets a struct that carries a guard object.
        /// </summary>
        public static afPtUmtsDownlink_SpectrumMaskPoint_t Parse(string s)
        {
            afPtUmtsDownlink_SpectrumMaskPoint_t structure;
            structure = (afPtUmtsDownlink_SpectrumMaskPoint_t)StructHelper.ConvertStringToStruct(s, typeof(afPtUmtsDownlink_SpectrumMaskPoint_t));
            EnsureInitDone(ref structure);
            return structure;
        }

        /// <summary>
        /// The boxed copy from MemberwiseClone shares this instance's guard reference, so the clone
        /// counts as already initialised.
        /// </summary>
        object ICloneable.Clone()
        {
            EnsureInitDone(ref this);
            //shallow copy the 'this' instance
            return this.MemberwiseClone();
        }
        
    
    }


        /// <summary>
        /// Plain variant of the region result: six fields are held directly, read zero by default
        /// and need no guard check on access.
        /// </summary>
        [Editor(typeof(ObjectEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct afPtUmtsDownlink_SpectrumMaskRegionMeas_t1 : ICloneable
    {

        private double startFreqHz;
        

        private double stopFreqHz;
        

        private double rbwHz;
        

        /// <summary>
        /// On zeroing, the guarded variant sets its copy of this field with (AFBOOL)0.
        /// </summary>
        private AFBOOL passFailStatus;
        

        private double failFreqHz;
        

        private float failLeveldB;
        
        public double StartFreqHz
        {
            get { return this.startFreqHz; }
            set { this.startFreqHz = value; }
        }
        public double StopFreqHz
        {
            get { return this.stopFreqHz; }
            set { this.stopFreqHz = value; }
        }
        public double RbwHz
        {
            get { return this.rbwHz; }
            set { this.rbwHz = value; }
        }
        public AFBOOL PassFailStatus
        {
            get { return this.passFailStatus; }
            set { this.passFailStatus = value; }
        }
        public double FailFreqHz
        {
            get { return this.failFreqHz; }
            set { this.failFreqHz = value; }
        }
        public float FailLeveldB
        {
            get { return this.failLeveldB; }
            set { this.failLeveldB = value; }
        }

        public override string ToString()
        {
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Same StructHelper round trip as the plain mask point; the converted value is returned
        /// unchanged.
        /// </summary>
        public static afPtUmtsDownlink_SpectrumMaskRegionMeas_t1 Parse(string s)
        {
            afPtUmtsDownlink_SpectrumMaskRegionMeas_t1 structure;
            structure = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t1));
            return structure;
        }

        object ICloneable.Clone()
        {
            //shallow copy the 'this' instance
            return this.MemberwiseClone();
        }
        
    
    }


        /// <summary>
        /// Guarded variant of the region result, working like afPtUmtsDownlink_SpectrumMaskPoint_t:
        /// any access through a property or method runs EnsureInitDone first.
        /// </summary>
        [Editor(typeof(ObjectEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct afPtUmtsDownlink_SpectrumMaskRegionMeas_t : ICloneable
    {

        /// <summary>
        /// Stays null until the bool constructor, a property access, ToString, Parse or Clone
        /// creates it; Reset clears it again.
        /// </summary>
        [NonSerialized()]
            private object initGuard;
        

        private double startFreqHz;
        

        private double stopFreqHz;
        

        private double rbwHz;
        

        private AFBOOL passFailStatus;
        

        private double failFreqHz;
        

        private float failLeveldB;
        
        /// <summary>
        /// The argument is ignored. All six fields are set to zero, with PassFailStatus set by
        /// casting 0 to AFBOOL, and the guard is created.
        /// </summary>
        public afPtUmtsDownlink_SpectrumMaskRegionMeas_t(bool ignored)
        {
            this.startFreqHz = Convert.ToDouble(0);
            this.stopFreqHz = Convert.ToDouble(0);
            this.rbwHz = Convert.ToDouble(0);
            this.passFailStatus = (AFBOOL)0;
            this.failFreqHz = Convert.ToDouble(0);
            this.failLeveldB = Convert.ToSingle(0);
            this.initGuard = new object();
        }
        /// <summary>
        /// Zeroes all six fields only when the guard is null, then attaches the guard; the ref
        /// parameter makes the change stick to the caller's instance.
        /// </summary>
        private static void EnsureInitDone(ref afPtUmtsDownlink_SpectrumMaskRegionMeas_t obj)
        {
            if (obj.initGuard == null)
            {
                obj.startFreqHz = Convert.ToDouble(0);
                obj.stopFreqHz = Convert.ToDouble(0);
                obj.rbwHz = Convert.ToDouble(0);
                obj.passFailStatus = (AFBOOL)0;
                obj.failFreqHz = Convert.ToDouble(0);
                obj.failLeveldB = Convert.ToSingle(0);
                obj.initGuard = new object();
            }
        }
        /// <summary>
        /// Each accessor below calls EnsureInitDone before touching its field. A setter on a
        /// default instance therefore first gives the other five fields their zero values and a
        /// guard, and only then stores the new value.
        /// </summary>
        public double StartFreqHz
        {
            get { EnsureInitDone(ref this); return this.startFreqHz; }
            set { EnsureInitDone(ref this); this.startFreqHz = value; }
        }
        public double StopFreqHz
        {
            get { EnsureInitDone(ref this); return this.stopFreqHz; }
            set { EnsureInitDone(ref this); this.stopFreqHz = value; }
        }
        public double RbwHz
        {
            get { EnsureInitDone(ref this); return this.rbwHz; }
            set { EnsureInitDone(ref this); this.rbwHz = value; }
        }
        public AFBOOL PassFailStatus
        {
            get { EnsureInitDone(ref this); return this.passFailStatus; }
            set { EnsureInitDone(ref this); this.passFailStatus = value; }
        }
        public double FailFreqHz
        {
            get { EnsureInitDone(ref this); return this.failFreqHz; }
            set { EnsureInitDone(ref this); this.failFreqHz = value; }
        }
        public float FailLeveldB
        {
            get { EnsureInitDone(ref this); return this.failLeveldB; }
            set { EnsureInitDone(ref this); this.failLeveldB = value; }
        }
        /// <summary>
        /// Setting the guard to null first makes EnsureInitDone take its zeroing branch. After
        /// Reset, all six results read zero and PassFailStatus reads (AFBOOL)0.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        
        /// <summary>
        /// As with the mask point, the instance is initialised before it is formatted.
        /// </summary>
        public override string ToString()
        {
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// The converted value passes through EnsureInitDone before it is returned, so the result
        /// always has a non-null guard.
        /// </summary>
        public static afPtUmtsDownlink_SpectrumMaskRegionMeas_t Parse(string s)
        {
            afPtUmtsDownlink_SpectrumMaskRegionMeas_t structure;
            structure = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t)StructHelper.ConvertStringToStruct(s, typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t));
            EnsureInitDone(ref structure);
            return structure;
        }

        /// <summary>
        /// The clone shares the guard reference with the original, so neither copy re-zeroes on its
        /// next access.
        /// </summary>
        object ICloneable.Clone()
        {
            EnsureInitDone(ref this);
            //shallow copy the 'this' instance
            return this.MemberwiseClone();
        }
        
    
    }

    



    /// <summary>
    /// Pairs an antenna number with an AFBOOL state; IndexedObjectType names those two types, uint
    /// for the index and AFBOOL for the value.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(AFBOOL))]
    public struct AntennaTxMeasStateIndexedObject : IndexedObject, IndexedObjectBase
    {
        /// <summary>
        /// CategoryAttribute puts the index and the value under separate headings in a property
        /// grid.
        /// </summary>
        [CategoryAttribute("Index")]
        public uint Antenna {get;set;}
        [CategoryAttribute("Value")]
        public AFBOOL AntennaTxMeasState {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        /// <summary>
        /// Shorthand for the overload below with a null defaultIndexValue; both end in
        /// ConvertStringToIndexedStruct.
        /// </summary>
        public static AntennaTxMeasStateIndexedObject Parse(string s)
        {
            return AntennaTxMeasStateIndexedObject.Parse(s, null);
        }

        /// <summary>
        /// The object result is unboxed to this struct, so a null or differently typed result
        /// throws at the cast.
        /// </summary>
        public static AntennaTxMeasStateIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (AntennaTxMeasStateIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(AntennaTxMeasStateIndexedObject), defaultIndexValue);
        }

        /// <summary>
        /// Explicit implementations let generic code read and write the pair as objects through
        /// IndexedObject without knowing the concrete types.
        /// </summary>
        object IndexedObject.Index
        {
            get { return this.Antenna; }
            // The unboxing cast needs exactly a boxed uint: a boxed int such as 3 throws
            // InvalidCastException even though 3 fits in a uint.
            set { this.Antenna = (uint)value; }
        }

        object IndexedObject.Value
        {
            get { return this.AntennaTxMeasState; }
            // Likewise, the value can only be set from a boxed AFBOOL.
            set { this.AntennaTxMeasState = (AFBOOL)value; }
        }
    }

    /// <summary>
    /// Same layout as AntennaTxMeasStateIndexedObject, with AntennaRxMeasState as its value under
    /// the same uint Antenna index.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(AFBOOL))]
    public struct AntennaRxMeasStateIndexedObject : IndexedObject, IndexedObjectBase
    {
        [CategoryAttribute("Index")]
        public uint Antenna {get;set;}
        [CategoryAttribute("Value")]
        public AFBOOL AntennaRxMeasState {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static AntennaRxMeasStateIndexedObject Parse(string s)
        {
            return AntennaRxMeasStateIndexedObject.Parse(s, null);
        }

        public static AntennaRxMeasStateIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (AntennaRxMeasStateIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(AntennaRxMeasStateIndexedObject), defaultIndexValue);
        }

        object IndexedObject.Index
        {
            get { return this.Antenna; }
            set { this.Antenna = (uint)value; }
        }

        object IndexedObject.Value
        {
            get { return this.AntennaRxMeasState; }
            set { this.AntennaRxMeasState = (AFBOOL)value; }
        }
    }

    /// <summary>
    /// Pairs a region number with a guarded region result. Because the value is a struct, the Value
    /// getter returns a boxed copy, and changes made to that copy do not reach this object.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t))]
    public struct SpectrumMask_RegionResultsIndexedObject : IndexedObject, IndexedObjectBase
    {
        [CategoryAttribute("Index")]
        public uint Region {get;set;}
        [CategoryAttribute("Value")]
        public afPtUmtsDownlink_SpectrumMaskRegionMeas_t SpectrumMask_RegionResults {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static SpectrumMask_RegionResultsIndexedObject Parse(string s)
        {
            return SpectrumMask_RegionResultsIndexedObject.Parse(s, null);
        }

        public static SpectrumMask_RegionResultsIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (SpectrumMask_RegionResultsIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(SpectrumMask_RegionResultsIndexedObject), defaultIndexValue);
        }

        object IndexedObject.Index
        {
            get { return this.Region; }
            set { this.Region = (uint)value; }
        }

        /// <summary>
        /// Setting Value replaces the whole region result; the cast accepts only a boxed
        /// afPtUmtsDownlink_SpectrumMaskRegionMeas_t, not the t1 variant.
        /// </summary>
        object IndexedObject.Value
        {
            get { return this.SpectrumMask_RegionResults; }
            set { this.SpectrumMask_RegionResults = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t)value; }
        }
    }

    /// <summary>
    /// Same pairing as above, but it holds the plain t1 region result, which has no guard to
    /// initialise.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t1))]
    public struct SpectrumMask_RegionResultsIndexedObject1 : IndexedObject, IndexedObjectBase
    {
        [CategoryAttribute("Index")]
        public uint Region {get;set;}
        [CategoryAttribute("Value")]
        public afPtUmtsDownlink_SpectrumMaskRegionMeas_t1 SpectrumMask_RegionResults {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static SpectrumMask_RegionResultsIndexedObject1 Parse(string s)
        {
            return SpectrumMask_RegionResultsIndexedObject1.Parse(s, null);
        }

        public static SpectrumMask_RegionResultsIndexedObject1 Parse(string s, string defaultIndexValue)
        {
            return (SpectrumMask_RegionResultsIndexedObject1)StructHelper.ConvertStringToIndexedStruct(s, typeof(SpectrumMask_RegionResultsIndexedObject1), defaultIndexValue);
        }

        object IndexedObject.Index
        {
            get { return this.Region; }
            set { this.Region = (uint)value; }
        }

        object IndexedObject.Value
        {
            get { return this.SpectrumMask_RegionResults; }
            set { this.SpectrumMask_RegionResults = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t1)value; }
        }
    }

    /// <summary>
    /// Band-mask counterpart of SpectrumMask_RegionResultsIndexedObject, with the same uint Region
    /// index and the guarded region result type.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t))]
    public struct BandSpectrumMask_RegionResultsIndexedObject : IndexedObject, IndexedObjectBase
    {
        [CategoryAttribute("Index")]
        public uint Region {get;set;}
        [CategoryAttribute("Value")]
        public afPtUmtsDownlink_SpectrumMaskRegionMeas_t BandSpectrumMask_RegionResults {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static BandSpectrumMask_RegionResultsIndexedObject Parse(string s)
        {
            return BandSpectrumMask_RegionResultsIndexedObject.Parse(s, null);
        }

        public static BandSpectrumMask_RegionResultsIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (BandSpectrumMask_RegionResultsIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(BandSpectrumMask_RegionResultsIndexedObject), defaultIndexValue);
        }

        object IndexedObject.Index
        {
            get { return this.Region; }
            set { this.Region = (uint)value; }
        }

        object IndexedObject.Value
        {
            get { return this.BandSpectrumMask_RegionResults; }
            set { this.BandSpectrumMask_RegionResults = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t)value; }
        }
    }

    /// <summary>
    /// Band-mask pairing over the plain t1 region result; its Value setter accepts only a boxed
    /// afPtUmtsDownlink_SpectrumMaskRegionMeas_t1.
    /// </summary>
    [IndexedObjectType(typeof(uint),typeof(afPtUmtsDownlink_SpectrumMaskRegionMeas_t1))]
    public struct BandSpectrumMask_RegionResultsIndexedObject1 : IndexedObject, IndexedObjectBase
    {
        [CategoryAttribute("Index")]
        public uint Region {get;set;}
        [CategoryAttribute("Value")]
        public afPtUmtsDownlink_SpectrumMaskRegionMeas_t1 BandSpectrumMask_RegionResults {get;set;}

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static BandSpectrumMask_RegionResultsIndexedObject1 Parse(string s)
        {
            return BandSpectrumMask_RegionResultsIndexedObject1.Parse(s, null);
        }

        public static BandSpectrumMask_RegionResultsIndexedObject1 Parse(string s, string defaultIndexValue)
        {
            return (BandSpectrumMask_RegionResultsIndexedObject1)StructHelper.ConvertStringToIndexedStruct(s, typeof(BandSpectrumMask_RegionResultsIndexedObject1), defaultIndexValue);
        }

        object IndexedObject.Index
        {
            get { return this.Region; }
            set { this.Region = (uint)value; }
        }

        object IndexedObject.Value
        {
            get { return this.BandSpectrumMask_RegionResults; }
            set { this.BandSpectrumMask_RegionResults = (afPtUmtsDownlink_SpectrumMaskRegionMeas_t1)value; }
        }
    }
}
