using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Carries a Bluetooth-specific code whose message text comes from the library's own lookup.
    /// </summary>
    public class BluetoothErrorException : Fenmenia.PXI.Analysis.Common.AnalysisException
    {
        private BluetoothError errorCode;

        public BluetoothErrorException(BluetoothError errorCode) :
            base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Returns the error code associated with the exception
        /// </summary>
        public BluetoothError ErrorCode
        {
            get { return errorCode; }
        }

        private static System.String GetErrorMessage(BluetoothError error)
        {
            return Bluetooth.GetErrorMsg(error);
        }
    }

    /// <summary>
    /// Bit patterns to be used with PSK deviation meas 
    /// </summary>
    public enum BluetoothBitPattern
    {
        BitPatternUnknown,
        BitPatternOneZeroOneZero,
        BitPatternFourOnesFourZeros,
        BitPatternFourZerosFourOnes,
        BitPatternZeroOneZeroOne
    }

    /// <summary>
    /// Enumerations representing Bluetooth related errors
    /// </summary>
    public enum BluetoothError
    {
        /// <summary>
        /// Codes are negative and sit in a block starting at -16384, matching the native status
        /// values.
        /// </summary>
        NotSupported = -16384,
        InvalidPacketType = -16385,
        InvalidPayloadSize = -16386
    }

    /// <summary>
    /// Defines which Bluetooth measurement will be made
    /// </summary>
    [FlagsAttribute]
    public enum BluetoothMeasurement
    {
        MeasNotDefined = 0x0,
        CWFreq = 0x0001,
        CWAveragePower = 0x0002,
        LocateBurst = 0x0004,
        ModAccuracy = 0x0008,
        SpectrumAnalysis = 0x0010,
        CarrierAccuracy = 0x0020,
        AdjacentChannelPower = 0x0040,
        InBandEmissions = 0x0080,
        /// <summary>
        /// Same bit as InBandEmissions, so these two selections cannot be told apart in a flags
        /// value.
        /// </summary>
        EdrSpuriousEmissions = 0x0080,
    }

    /// <summary>
    /// Bluetooth packet type
    /// </summary>
    public enum BluetoothPacketType
    {
        PacketType_DH1,
        PacketType_DH3,
        PacketType_DH5,
        PacketType_2DH1,
        PacketType_2DH3,
        PacketType_2DH5,
        PacketType_2EV3,
        PacketType_2EV5,
        PacketType_3DH1,
        PacketType_3DH3,
        PacketType_3DH5,
        PacketType_LETest
    }

    /// <summary>
    /// Enumeration representing the different trace data available for Bluetooth
    /// </summary>
    public enum BluetoothTraceData
    {
        Spectrum,
        PowerVsTime,
        FrequencyVsTime,
        /// <summary>
        /// Value 3 is skipped; the numbers must stay aligned with the native trace identifiers, so
        /// members should not be renumbered.
        /// </summary>
        IdealPskConstellation = 4,
        /// <summary>
        /// Takes the value 5, following the explicit 4 above it.
        /// </summary>
        MeasPskConstellation
    }
}
