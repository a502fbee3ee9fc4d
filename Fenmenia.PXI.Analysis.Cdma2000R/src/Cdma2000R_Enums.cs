/*
 * Declares the enumerations for the Cdma2000R analysis: the measurements to run, mask types, ACPR
 * specifications, trace data kinds, radio configurations, and the negative error codes.
 * Measurement values are bit flags, so one value can ask for several measurements.
 */
namespace Fenmenia.PXI.Analysis
{
    #region Enumerations

    /// <summary>
    /// Error codes are negative and count down by one from -16384.
    /// </summary>
    public enum Cdma2000RError : int
    {
        InvalidLongCodeMask = -16384,
        PilotNotFound       = -16385,
        InvalidLongCodeState = -16386
    }

    /// <summary>
    /// Values can be OR-ed together. For example, ModAccuracy | ComputeACPR gives 0x0011.
    /// MeasNotDefined, at zero, means no measurement is set.
    /// </summary>
    [System.Flags]
    public enum Cdma2000RMeasurement : int
    {
        MeasNotDefined           = 0x0000,
        ModAccuracy              = 0x0001,
        QPSKModAccuracy          = 0x0002,
        AveragePower             = 0x0004,
        CompareSpectrumToMask    = 0x0008,
        ComputeACPR              = 0x0010,
        MeasCcdf                 = 0X0080
        
    }

    public enum Cdma2000RMaskType : int
    {        
        CellMask    = 0,
        PcsMask     = 1,
        UserMask     = 2
    }

    public enum Cdma2000RAcprSpec : int
    {
        cdma2000Spec    = 0,
        UserSpec        = 1
    }
    
    public enum Cdma2000RTraceData : int
    {
        CodeDomainPower     = 0,
        CodeDomainError     = 1,
        MeasuredIQ          = 2,
        ReferenceIQ         = 3,
        MeasuredQPSKIQ      = 4,
        ReferenceQPSKIQ     = 5,
        Spectrum            = 6,
        SpectralMask        = 7,
        MaskFailPoints      = 8,
        Acpr                = 9,
        Ccdf                = 10
    }

        public enum Cdma2000RRadioConfig : int
    {
        /// <summary>
        /// Zero means no radio configuration is chosen. RC1 to RC4 each equal their own number.
        /// </summary>
        CNotDefined = 0,

        RC1 = 1,
        
        RC2 = 2,
        
        RC3 = 3,

        RC4 = 4
    }

    #endregion // Enumerations
}
