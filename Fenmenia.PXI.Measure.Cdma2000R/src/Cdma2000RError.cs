/*
 * Defines the exception for this measurement library's native error codes, and the enum of those
 * codes. The exception builds its message from Cdma2000R.GetErrorMsg before the base constructor
 * runs. It also keeps the code, so callers can branch on ErrorCode instead of parsing the text.
 * The codes count down from -0x4000, which is also the base value.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    #region Error Exception Class

    public class Cdma2000RErrorException : MeasurementException
    {
        #region Private Members

        private Cdma2000RError errorCode;

        #endregion

        #region Constructors

        public Cdma2000RErrorException( Cdma2000RError errorCode )
            : base( GetErrorMessage( errorCode ) )
        {
            this.errorCode = errorCode;
        }

        #endregion
        
        #region Properties
        
        public Cdma2000RError ErrorCode
        {
            get { return errorCode; }
        }
        
        #endregion

        #region Private Functions

        /// <summary>
        /// Static because it is called inside the base-constructor call, where instance members
        /// cannot be used yet.
        /// </summary>
        private static string GetErrorMessage( Cdma2000RError error ) {
            return Cdma2000R.GetErrorMsg( error );
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Several names share a value: CaptureThresholdOutOfRange equals
    /// ChannelDetectThresholdOutOfRange, and CodeMaskOutOfRange equals LongCodeMaskOutOfRange. The
    /// base also equals the first code, so turning -0x4000 back into text may give any of those
    /// names.
    /// </summary>
    public enum Cdma2000RError {
        ChannelDetectThresholdOutOfRange = (-0x4000),
        CentreFrequencyOutOfRange = (-0x4001),
        MinCaptureTimeOutOfRange = (-0x4002),
        InvalidTriggerSource = (-0x4003),
        TriggerDelayOutOfRange = (-0x4004),
        TriggerLevelOutOfRange = (-0x4005),
        TriggerSourceConflict = (-0x4006),
        RefLevelOutOfRange = (-0x4007),
        RefLevelModeOutOfRange = (-0x4008),
        RFAttenuationOutOfRange = (-0x4009),
        InvalidAnalysisLibraryVersion = (-0x400F),
        InvalidSpectralMaskType = (-0x4010),
        InvalidSpectralMaskDefinition = (-0x4011),
        SpectralMaskNumUserDefinedPointsOutOfRange = (-0x4012),
        InvalidRadioConfig = (-0x4013),
        QPSKNumSymbolsOutOfRange = (-0x4014),
        LongCodeMaskOutOfRange = (-0x4015),
        InvalidAcprSpecMode = (-0x4016),
        AcprSpecNumUserDefinedPointsOutOfRange = (-0x4017),
        InvalidAcprSpecDefinition = (-0x4018),
        BandClassOutOfRange = (-0x4019),
        ChannelNumOutOfRange = (-0x401A),
        NumChannelSetsOutOfRange = (-0x401B),
        PilotNotFound = (-0x401C),
        InvalidMeasurementForRC = (-0x401D),
        InvalidIQDataMode = (-0x401E),
        RequiresExternalTrigger = (-0x401F),
        LongCodeStateOutOfRange = (-0x4020),
        CaptureThresholdOutOfRange = (-0x4000),
        CodeMaskOutOfRange = (-0x4015),
        /// <summary>
        /// The threshold of this library's codes: Utility.CheckError takes codes at or below it as
        /// Cdma2000RError.
        /// </summary>
        MEASURE_ERROR_CDMA2000R_BASE = (-0x4000),
    }
}
