/*
 * Defines the enums and per-stream result types used in the WLan UI namespace. Each enum carries a
 * prefix string and the MaestroEnumTypeConverter, and some of its members carry display text. The
 * indexed-object structs each pair a uint stream index with one float result, expose both through
 * the IndexedObject interface, and use StructHelper to turn themselves into text and back. The
 * indexed-trace structs pair a stream index with an X and a Y array of doubles behind the
 * IndexedTrace interface. All of them are value types, so assigning one copies its fields; the
 * trace arrays are the exception, because only their references are copied.
 */
using System;
using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.WLan
{
    #region WLan Enums
    /// <summary>
    /// The prefix string is the leading part of every member name, as in "afPtWLan_fs" before
    /// "Primary". The members take the implicit values 0 and 1 in declaration order, so a default
    /// field of this type is afPtWLan_fsPrimary.
    /// </summary>
    [PrefixAttribute("afPtWLan_fs")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_FreqSegment_t
    {
        afPtWLan_fsPrimary,
        afPtWLan_fsSecondary
    };
    /// <summary>
    /// Values are implicit and count from 0 in declaration order, so they don't follow rate order.
    /// afPtWLan_dr54Mbps is 11, while the lower afPtWLan_dr1_5Mbps is 12. Inserting a member
    /// anywhere but the end shifts every later value.
    /// </summary>
    [PrefixAttribute("afPtWLan_dr")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_DataRate_t
    {
        /// <summary>
        /// Each display text is the rate from the member name, written with a decimal point where
        /// the name has an underscore. For example, afPtWLan_dr5_5Mbps shows as "5.5 Mbps".
        /// </summary>
        [GUIDisplayTextAttribute("1 Mbps")]
        afPtWLan_dr1Mbps,
        [GUIDisplayTextAttribute("2 Mbps")]
        afPtWLan_dr2Mbps,
        [GUIDisplayTextAttribute("5.5 Mbps")]
        afPtWLan_dr5_5Mbps,
        [GUIDisplayTextAttribute("6 Mbps")]
        afPtWLan_dr6Mbps,
        [GUIDisplayTextAttribute("9 Mbps")]
        afPtWLan_dr9Mbps,
        [GUIDisplayTextAttribute("11 Mbps")]
        afPtWLan_dr11Mbps,
        [GUIDisplayTextAttribute("12 Mbps")]
        afPtWLan_dr12Mbps,
        [GUIDisplayTextAttribute("18 Mbps")]
        afPtWLan_dr18Mbps,
        [GUIDisplayTextAttribute("24 Mbps")]
        afPtWLan_dr24Mbps,
        [GUIDisplayTextAttribute("36 Mbps")]
        afPtWLan_dr36Mbps,
        [GUIDisplayTextAttribute("48 Mbps")]
        afPtWLan_dr48Mbps,
        [GUIDisplayTextAttribute("54 Mbps")]
        afPtWLan_dr54Mbps,
        /// <summary>
        /// These six rates take values 12 to 17, above every rate listed before them, even though
        /// several of them are lower rates.
        /// </summary>
        [GUIDisplayTextAttribute("1.5 Mbps")]
        afPtWLan_dr1_5Mbps,
        [GUIDisplayTextAttribute("2.25 Mbps")]
        afPtWLan_dr2_25Mbps,
        [GUIDisplayTextAttribute("3 Mbps")]
        afPtWLan_dr3Mbps,
        [GUIDisplayTextAttribute("4.5 Mbps")]
        afPtWLan_dr4_5Mbps,
        [GUIDisplayTextAttribute("13.5 Mbps")]
        afPtWLan_dr13_5Mbps,
        [GUIDisplayTextAttribute("27 Mbps")]
        afPtWLan_dr27Mbps
    };

    /// <summary>
    /// afPtWLan_dpfLong is 0, so it is also the value of any unset field of this type.
    /// </summary>
    [PrefixAttribute("afPtWLan_dpf")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_DsssPpduFormat_t
    {
        afPtWLan_dpfLong,
        afPtWLan_dpfShort
    };
    /// <summary>
    /// afPtWLan_drftNone is 0, so a default field of this type reads as afPtWLan_drftNone. The
    /// other three members are 1, 2 and 3.
    /// </summary>
    [PrefixAttribute("afPtWLan_drft")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_DsssReferenceFilterType_t
    {
        afPtWLan_drftNone,
        afPtWLan_drftRC,
        afPtWLan_drftRect,
        afPtWLan_drftGaussian
    };
    /// <summary>
    /// afPtWLan_fcmBCC is 0 and afPtWLan_fcmLDPC is 1, so a default field of this type reads as
    /// afPtWLan_fcmBCC.
    /// </summary>
    [PrefixAttribute("afPtWLan_fcm")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_FecCodingMethod_t
    {
        afPtWLan_fcmBCC,
        afPtWLan_fcmLDPC
    };

    /// <summary>
    /// The names spell the decimal point as an underscore, so afPtWLan_fb2_4GHz shows as "2.4 GHz".
    /// </summary>
    [PrefixAttribute("afPtWLan_fb")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_FreqBand_t
    {
        [GUIDisplayTextAttribute("2.4 GHz")]
        afPtWLan_fb2_4GHz,
        [GUIDisplayTextAttribute("5 GHz")]
        afPtWLan_fb5GHz
    };
    /// <summary>
    /// Values run from 0 to 6 in declaration order, so they don't order the widths. afPtWLan_cb5MHz
    /// is 5 and afPtWLan_cb10MHz is 6, both above the wider afPtWLan_cb160MHz at 3.
    /// </summary>
    [PrefixAttribute("afPtWLan_cb")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_ChannelBandwidth_t
    {
        [GUIDisplayTextAttribute("20 MHz")]
        afPtWLan_cb20MHz,
        [GUIDisplayTextAttribute("40 MHz")]
        afPtWLan_cb40MHz,
        [GUIDisplayTextAttribute("80 MHz")]
        afPtWLan_cb80MHz,
        [GUIDisplayTextAttribute("160 MHz")]
        afPtWLan_cb160MHz,
        /// <summary>
        /// The name spells the plus sign as Plus; the display text "80+80 MHz" keeps the sign.
        /// </summary>
        [GUIDisplayTextAttribute("80+80 MHz")]
        afPtWLan_cb80Plus80MHz,
        [GUIDisplayTextAttribute("5 MHz")]
        afPtWLan_cb5MHz,
        [GUIDisplayTextAttribute("10 MHz")]
        afPtWLan_cb10MHz
    };
    /// <summary>
    /// The first three members carry display text and the fourth has none. The comma after the last
    /// member is legal and adds no member.
    /// </summary>
    [PrefixAttribute("afPtWLan_ff")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_FrameFormat_t
    {
        [GUIDisplayTextAttribute("Non-HT")]
        afPtWLan_ffNonHT,
        [GUIDisplayTextAttribute("HT Mixed")]
        afPtWLan_ffHTMixed,
        [GUIDisplayTextAttribute("HT Greenfield")]
        afPtWLan_ffHTGreenfield,
        /// <summary>
        /// afPtWLan_ffVHT is value 3 and has no GUIDisplayTextAttribute, unlike the three members
        /// before it.
        /// </summary>
        afPtWLan_ffVHT,
    };
    /// <summary>
    /// afPtWLan_bdmDefault is 0 and afPtWLan_bdmAutoThreshold is 1. The comma after the last member
    /// adds nothing.
    /// </summary>
    [PrefixAttribute("afPtWLan_bdm")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_BurstDetectionMode_t
    {
        afPtWLan_bdmDefault,
        afPtWLan_bdmAutoThreshold,
    };
    #endregion

    #region OFDM Struct
    #region Stream_Evm_RmsIndexedObject
    /// <summary>
    /// The attribute names uint and float, the same types as the two backing fields and as the
    /// casts in the interface setters. Changing one of these types means changing all three places
    /// together.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Evm_RmsIndexedObject : IndexedObject
    {

        #region Class Data Members

        /// <summary>
        /// CategoryAttribute groups StreamIndex under "Index" and the result under "Value" when the
        /// struct is shown in a property grid.
        /// </summary>
        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Evm_Rms
        {
            get
            {
                return stream_Evm_Rms;
            }
            set
            {
                this.stream_Evm_Rms = value;
            }
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Passes the whole struct to StructHelper, so the text form is whatever that helper builds
        /// from the index and the value. Parse reads text back in through the matching StructHelper
        /// call.
        /// </summary>
        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        /// <summary>
        /// Forwards to the two-argument form with null as defaultIndexValue.
        /// </summary>
        public static new Stream_Evm_RmsIndexedObject Parse(string s)
        {
            return Stream_Evm_RmsIndexedObject.Parse(s, null);
        }
        /// <summary>
        /// StructHelper receives this struct's Type and returns its result as an object. The cast
        /// unboxes that result, so the helper must hand back a boxed Stream_Evm_RmsIndexedObject,
        /// or the cast throws InvalidCastException.
        /// </summary>
        public static new Stream_Evm_RmsIndexedObject Parse(string s, string defaultIndexValue)
        {
            return (Stream_Evm_RmsIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Evm_RmsIndexedObject), defaultIndexValue);
        }
        #endregion


        #region Interface Properties
        /// <summary>
        /// The explicit interface members read and write the same private fields as the public
        /// properties, so a write through either path shows up through the other on the same
        /// instance. Through an interface reference, the writes change only the boxed copy and not
        /// any struct variable it was copied from.
        /// </summary>
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            // This is an unboxing cast, so value must be a boxed uint. A boxed int such as 3
            // throws InvalidCastException instead of converting, and null throws
            // NullReferenceException.
            set
            {
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Evm_Rms;
            }
            // value must be a boxed float. A boxed double such as 0.5 throws InvalidCastException,
            // so convert it to float before setting it.
            set
            {
                this.stream_Evm_Rms = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// A default instance has stream index 0 and a result of 0.0f.
        /// </summary>
        private uint streamIndex;
        private float stream_Evm_Rms;

        #endregion
    };
    #endregion

    #region Stream_Evm_PilotCarriersIndexedObject
    /// <summary>
    /// Same layout, attributes and conversion path as Stream_Evm_RmsIndexedObject, but holding the
    /// pilot-carrier result for each stream.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Evm_PilotCarriersIndexedObject : IndexedObject
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Evm_PilotCarriers
        {
            get
            {
                return stream_Evm_PilotCarriers;
            }
            set
            {
                this.stream_Evm_PilotCarriers = value;
            }
        }

        #endregion

        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static new Stream_Evm_PilotCarriersIndexedObject Parse(string s)
        {
            return Stream_Evm_PilotCarriersIndexedObject.Parse(s, null);
        }
        public static new Stream_Evm_PilotCarriersIndexedObject Parse(string s, string defaultIndexValue)
        {
            // The cast back from object needs the helper to return this exact struct type. A
            // result of any other indexed struct, even one with identical fields, throws.
            return (Stream_Evm_PilotCarriersIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Evm_PilotCarriersIndexedObject), defaultIndexValue);
        }
        #endregion


        #region Interface Properties
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // The unboxing cast needs exactly a boxed uint. A boxed long or int fails even
                // when its value fits in a uint.
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Evm_PilotCarriers;
            }
            set
            {
                // Needs exactly a boxed float, as in the RMS struct above.
                this.stream_Evm_PilotCarriers = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        private uint streamIndex;
        private float stream_Evm_PilotCarriers;

        #endregion
    };
    #endregion

    #region Stream_Evm_DataCarriersIndexedObject
    /// <summary>
    /// Same shape as the other indexed objects, holding the data-carrier result for each stream.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Evm_DataCarriersIndexedObject : IndexedObject
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Evm_DataCarriers
        {
            get
            {
                return stream_Evm_DataCarriers;
            }
            set
            {
                this.stream_Evm_DataCarriers = value;
            }
        }

        #endregion

        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static new Stream_Evm_DataCarriersIndexedObject Parse(string s)
        {
            return Stream_Evm_DataCarriersIndexedObject.Parse(s, null);
        }
        public static new Stream_Evm_DataCarriersIndexedObject Parse(string s, string defaultIndexValue)
        {
            // Forwards this struct's Type so that StructHelper can build the matching struct from
            // the text.
            return (Stream_Evm_DataCarriersIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Evm_DataCarriersIndexedObject), defaultIndexValue);
        }
        #endregion


        #region Interface Properties
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Unboxes to uint; any other boxed type, or null, throws.
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Evm_DataCarriers;
            }
            set
            {
                this.stream_Evm_DataCarriers = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// These fields default to 0 and 0.0f in a new or default instance.
        /// </summary>
        private uint streamIndex;
        private float stream_Evm_DataCarriers;

        #endregion
    };
    #endregion

    #region Stream_Rce_RmsIndexedObject
    /// <summary>
    /// Same pattern as the EVM structs, holding the Rce RMS result for each stream.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Rce_RmsIndexedObject : IndexedObject
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Rce_Rms
        {
            get
            {
                return stream_Rce_Rms;
            }
            set
            {
                this.stream_Rce_Rms = value;
            }
        }

        #endregion

        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static new Stream_Rce_RmsIndexedObject Parse(string s)
        {
            return Stream_Rce_RmsIndexedObject.Parse(s, null);
        }
        public static new Stream_Rce_RmsIndexedObject Parse(string s, string defaultIndexValue)
        {
            // The result is unboxed by the cast, so a helper result of a different type throws
            // InvalidCastException.
            return (Stream_Rce_RmsIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Rce_RmsIndexedObject), defaultIndexValue);
        }
        #endregion


        #region Interface Properties
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Exact-type unbox to uint, as in the other indexed objects.
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Rce_Rms;
            }
            set
            {
                this.stream_Rce_Rms = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        private uint streamIndex;
        private float stream_Rce_Rms;

        #endregion
    };
    #endregion

    #region Stream_Rce_PilotCarriersIndexedObject
    /// <summary>
    /// Same pattern, holding the Rce pilot-carrier result for each stream.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Rce_PilotCarriersIndexedObject : IndexedObject
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Rce_PilotCarriers
        {
            get
            {
                return stream_Rce_PilotCarriers;
            }
            set
            {
                this.stream_Rce_PilotCarriers = value;
            }
        }

        #endregion

        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static new Stream_Rce_PilotCarriersIndexedObject Parse(string s)
        {
            return Stream_Rce_PilotCarriersIndexedObject.Parse(s, null);
        }
        public static new Stream_Rce_PilotCarriersIndexedObject Parse(string s, string defaultIndexValue)
        {
            // Hands StructHelper this struct's Type and unboxes the returned object to it.
            return (Stream_Rce_PilotCarriersIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Rce_PilotCarriersIndexedObject), defaultIndexValue);
        }
        #endregion

        #region Interface Properties
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Rce_PilotCarriers;
            }
            set
            {
                // Only a boxed float is accepted here.
                this.stream_Rce_PilotCarriers = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        private uint streamIndex;
        private float stream_Rce_PilotCarriers;

        #endregion
    };
    #endregion

    #region Stream_Rce_DataCarriersIndexedObject
    /// <summary>
    /// Same pattern, holding the Rce data-carrier result for each stream.
    /// </summary>
    [IndexedObjectType(typeof(uint), typeof(float))]
    public struct Stream_Rce_DataCarriersIndexedObject : IndexedObject
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public float Stream_Rce_DataCarriers
        {
            get
            {
                return stream_Rce_DataCarriers;
            }
            set
            {
                this.stream_Rce_DataCarriers = value;
            }
        }

        #endregion

        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedStructToString(this);
        }

        public static new Stream_Rce_DataCarriersIndexedObject Parse(string s)
        {
            return Stream_Rce_DataCarriersIndexedObject.Parse(s, null);
        }
        public static new Stream_Rce_DataCarriersIndexedObject Parse(string s, string defaultIndexValue)
        {
            // Unboxes the helper's result, which must therefore be a boxed
            // Stream_Rce_DataCarriersIndexedObject.
            return (Stream_Rce_DataCarriersIndexedObject)StructHelper.ConvertStringToIndexedStruct(s, typeof(Stream_Rce_DataCarriersIndexedObject), defaultIndexValue);
        }
        #endregion

        #region Interface Properties
        object IndexedObject.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                this.streamIndex = (uint)value;
            }
        }
        object IndexedObject.Value
        {
            get
            {
                return this.stream_Rce_DataCarriers;
            }
            set
            {
                // Only a boxed float is accepted; a boxed double throws.
                this.stream_Rce_DataCarriers = (float)value;
            }
        }

        #endregion

        #region Class Data Members
        private uint streamIndex;
        private float stream_Rce_DataCarriers;

        #endregion
    };
    #endregion

    #region Stream_ConstellationIndexedTrace
    /// <summary>
    /// Pairs a stream index with two double arrays. Copying the struct copies only the array
    /// references, so both copies share the same elements, and writing an element through one copy
    /// changes the other. Nothing here ties the lengths of XAxis and YAxis together, and both
    /// arrays are null in a default instance.
    /// </summary>
    public struct Stream_ConstellationIndexedTrace : IndexedTrace
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's array reference as it is; later changes the caller makes
        /// to that array show through this property.
        /// </summary>
        [Category("Value")]
        public double[] XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }

        [Category("Value")]
        public double[] YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }
        #endregion


        #region Class Methods

        /// <summary>
        /// Uses ConvertIndexedTraceToString rather than the indexed-object conversion, passing the
        /// index and both arrays as held, null arrays included.
        /// </summary>
        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        #endregion

        #region Interface Properties
        object IndexedTrace.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Unboxes to uint, so only a boxed uint is accepted and null throws
                // NullReferenceException.
                this.streamIndex = (uint)value;
            }
        }
        /// <summary>
        /// Reads and writes the same field as the public XAxis, so both paths see one array.
        /// </summary>
        double[] IndexedTrace.XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }
        double[] IndexedTrace.YAxis
        {
            get
            {
                return this.yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// Default values are index 0 and null for both arrays.
        /// </summary>
        private uint streamIndex;
        private double[] xAxis;
        private double[] yAxis;

        #endregion
    };
    #endregion

    #region Stream_EvmVsCarrierIndexedTrace
    /// <summary>
    /// Same shape as Stream_ConstellationIndexedTrace, holding EVM against carrier for each stream.
    /// </summary>
    public struct Stream_EvmVsCarrierIndexedTrace : IndexedTrace
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public double[] XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }

        [Category("Value")]
        public double[] YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }
        #endregion


        #region Class Methods

        /// <summary>
        /// Converts through StructHelper.ConvertIndexedTraceToString, like the other trace structs.
        /// </summary>
        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        #endregion

        #region Interface Properties
        object IndexedTrace.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Exact-type unbox to uint; any other boxed type throws InvalidCastException.
                this.streamIndex = (uint)value;
            }
        }
        double[] IndexedTrace.XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }
        double[] IndexedTrace.YAxis
        {
            get
            {
                return this.yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// A default instance holds index 0 and null arrays; the references are shared by every
        /// copy of the struct.
        /// </summary>
        private uint streamIndex;
        private double[] xAxis;
        private double[] yAxis;

        #endregion
    };
    #endregion

    #region Stream_EvmRmsVsCarrierIndexedTrace
    /// <summary>
    /// Same shape as the other trace structs, holding the EVM RMS value against carrier for each
    /// stream.
    /// </summary>
    public struct Stream_EvmRmsVsCarrierIndexedTrace : IndexedTrace
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public double[] XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }

        [Category("Value")]
        public double[] YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }
        #endregion


        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        #endregion

        #region Interface Properties
        object IndexedTrace.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // The unbox needs a boxed uint, as in the other traces.
                this.streamIndex = (uint)value;
            }
        }
        double[] IndexedTrace.XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }
        double[] IndexedTrace.YAxis
        {
            get
            {
                return this.yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// Both arrays start as null until something sets them.
        /// </summary>
        private uint streamIndex;
        private double[] xAxis;
        private double[] yAxis;

        #endregion
    };
    #endregion

    #region Stream_EvmVsSymbolIndexedTrace
    /// <summary>
    /// Same shape as the other traces, holding EVM against symbol for each stream.
    /// </summary>
    public struct Stream_EvmVsSymbolIndexedTrace : IndexedTrace
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public double[] XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }

        [Category("Value")]
        public double[] YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }
        #endregion


        #region Class Methods

        public override string ToString()
        {
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        #endregion

        #region Interface Properties
        object IndexedTrace.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Only a boxed uint is accepted; a null or differently typed value throws.
                this.streamIndex = (uint)value;
            }
        }
        double[] IndexedTrace.XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }
        double[] IndexedTrace.YAxis
        {
            get
            {
                return this.yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// Copies of this struct share these array references.
        /// </summary>
        private uint streamIndex;
        private double[] xAxis;
        private double[] yAxis;

        #endregion
    };
    #endregion

    #region Channel_FreqResponseIndexedTrace
    /// <summary>
    /// The index property is named StreamIndex here as well, and it is stored and cast the same way
    /// as in the stream traces.
    /// </summary>
    public struct Channel_FreqResponseIndexedTrace : IndexedTrace
    {

        #region Class Data Members

        [Category("Index")]
        public uint StreamIndex
        {
            get
            {
                return streamIndex;
            }
            set
            {
                this.streamIndex = value;
            }
        }

        [Category("Value")]
        public double[] XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }

        [Category("Value")]
        public double[] YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }
        #endregion


        #region Class Methods

        public override string ToString()
        {
            // Converts through the same StructHelper trace method as the stream traces.
            return StructHelper.ConvertIndexedTraceToString(this);
        }

        #endregion

        #region Interface Properties
        object IndexedTrace.Index
        {
            get
            {
                return this.streamIndex;
            }
            set
            {
                // Unboxes to uint; null throws NullReferenceException.
                this.streamIndex = (uint)value;
            }
        }
        double[] IndexedTrace.XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
            }
        }
        double[] IndexedTrace.YAxis
        {
            get
            {
                return this.yAxis;
            }
            set
            {
                this.yAxis = value;
            }
        }

        #endregion

        #region Class Data Members
        /// <summary>
        /// A default instance holds index 0 and null X and Y arrays.
        /// </summary>
        private uint streamIndex;
        private double[] xAxis;
        private double[] yAxis;

        #endregion
    };
    #endregion
    #endregion
}
