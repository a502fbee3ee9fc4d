using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Carries a Bluetooth BER-specific code whose message text comes from the library's own lookup.
    /// </summary>
    public class BluetoothBerErrorException : Fenmenia.PXI.Analysis.Common.AnalysisException
    {
        private BluetoothBerError errorCode;

        public BluetoothBerErrorException(BluetoothBerError errorCode) :
            base(BluetoothBer.GetErrorMsg(errorCode))
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Returns the error code associated with the exception
        /// </summary>
        public BluetoothBerError ErrorCode
        {
            get { return errorCode; }
        }
    }

    /// <summary>
    /// Payload bit patterns, with the values the Bluetooth measurement library uses for its BER
    /// payload pattern.
    /// </summary>
    public enum BluetoothBerBitPattern
    {
        OneZeroOneZero = 0x01,
        FourOnesFourZeros = 0x02,
        PN9seq = 0x05,
    }

    /// <summary>
    /// Enumerations representing Bluetooth BER related errors
    /// </summary>
    public enum BluetoothBerError
    {
        /// <summary>
        /// Codes are negative and sit in a block starting at -16384, as the Bluetooth analysis
        /// library's codes do.
        /// </summary>
        NotSupported = -16384,
        InvalidPacketType = -16385,
        InvalidPayloadSize = -16386
    }

    /// <summary>
    /// Defines which Bluetooth BER measurement will be made
    /// </summary>
    [FlagsAttribute]
    public enum BluetoothBerMeasurement
    {
        MeasNotDefined = 0x0,
        BitErrorRate = 0x0001,
    }

    /// <summary>
    /// Bluetooth packet type
    /// </summary>
    public enum BluetoothBerPacketType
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
}
