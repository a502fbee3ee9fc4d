using System;

namespace Fenmenia.PXI.Measure.Common
{
  #region Enumerations

  public enum AttenuatorMode
  {
    Auto,
    // There are two spellings for manual, one for use with
    // attenuator measurements, the other for use with the digitizer
    AutoIF,
    /// <summary>
    /// AutoIF takes the value 1 implicitly, the same as Manual, so the two compare equal and cannot
    /// be told apart after a cast or a switch. FullManual follows as 2.
    /// </summary>
    Manual = 1,
    FullManual,
  }
  
  public enum BurstCaptureControl
  {
    Random,
    Consecutive
  }
  
  public enum BurstTriggerType
  {
    IF,
    IQ
  }
  
  public enum CaptureState
  {
    /// <summary>
    /// Numbering starts at 1, so default(CaptureState), which is 0, matches no named state.
    /// </summary>
    Idle = 1,
    Triggering,
    Capturing,
    Analyzing
  }

  public enum FreqUnits
  {
    Hertz,
    KiloHertz,
    MegaHertz,
    GigaHertz
  }
  
  public enum InputOptimizationMode
  {
    LowDistortion,
    LowNoise
  }

  public enum MeasureError
  {
    /// <summary>
    /// Zero means success and every error is negative. -1 to -66 cover instrument and configuration
    /// errors, from -1000 on cover result analysis, and the values near -16383 belong to this
    /// library.
    /// </summary>
    NoError = 0,
    UnknownError = -1,
    FailAllocMem = -2,
    InvalidMemAddress = -3,
    InvalidObject = -4,
    InvalidInputParameter = -5,
    InvalidBufferSize = -6,
    NoResultAvailable = -7,
    MeasurementConflicts = -8,
    AlreadyRunning = -9,
    InvalidErrorCode = -10,
    InvalidId = -11,
    InvalidIndex = -12,
    InvalidDutNumber = -13,
    FailedToBootDigitizerResource = -14,
    FailedToBootSigGenResource = -15,
    DigitizerResourceUnavailable = -16,
    SigGenResourceUnavailable = -17,
    CallbackAlreadyInstalled = -18,
    CallbackNotInstalled = -19,
    InvalidRunMode = -20,
    InvalidTriggerExtSource = -21,
    InvalidAttenuatorMode = -22,
    InvalidBurstCaptureControl = -23,
    NoMeasurementsEnabled = -24,
    MeasurementOptionNotEnabledInDigitizer = -25,
    MeasurementOptionNotEnabledInSigGen = -26,
    InvalidFrequencyUnits = -27,
    MeasurementFailed = -28,
    InvalidTriggerPolarity = -29,
    PreAmpControlNotSupportedByDigitizer = -30,
    DigitizerUnableAchieveRequiredSamplingFrequency = -31,
    CombinerResourceUnavailable = -32,
    InvalidPhaseUnits = -33,
    WaitArmedTimedOut = -34,
    WaitCompleteTimedOut = -35,
    InvalidMeasurementTypes = -36,
    MeasurementTypeInvalid = -37,
    MeasurementTypeNotEnabled = -38,
    SingleMeasurementTypeRequired = -39,
    HeadroomLevelOutOfRange = -40,
    TimedOutWaitingForTrigger = -41,
    InsufficientIQData = -42,
    InvalidSamplingFrequency = -43,
    InvalidMeasurementSpan = -44,
    FailedToBootCombinerResource = -45,
    InvalidBitPattern = -46,
    UnableToLoadArbFile = -47,
    InvalidBurstTriggerType = -48,
    InvalidTriggerTimeConstant = -49,
    IQTriggerNotSupportedByDigitizer = -50,
    NumIQToCaptureExceedsDigitizerMemory = -51,
    DigitizerUnableToAchieveMeasurementSpan = -52,
    InvalidSigGenConfiguration = -53,
    InvalidDigitizerConfiguration = -54,
    InvalidCombinerConfiguration = -55,
    SigGenError = -56,
    DigitizerError = -57,
    CombinerError = -58,
    AnalysisLibraryError = -59,
    InvalidDigitizerHardware = -60,
    MeasurementAbortedADCOverload = -61,
    MaximumStitchedMeasurementSpanExceeded = -62,
    InvalidInputOptimizationMode = -63,
    DigitizerSpanOutsideSpecifiedRange = -64,
    DigitizerThermalShutdown = -65,
    DigitizerFrequencyOutOfRange = -66,
    // Results errors
    UnknownTraceType = -1000,
    NoTraceDataAvailable = -1001,
    NoRisingEdge = -1002,
    IncompleteBurst = -1003,
    // Could not identify a burst (X[i]-X[i-1] >= BurstPulseSpace + BurstPulseWidth)
    // for the thresholds determining by the burst results (BurstPulseHigh, BurstPulseLow)
    NoBurstDefined = -1004,
    // Failed to synchronise the pulse profile with the estimated carrier points during trace analysis
    FailToSync = -1005,
    // Failed to identify the channels in the spectrogram
    ChannelIdentificationFailed = -1006,
    // Not enough valid trace to stitch spectrum
    InvalidSpectrumStitchSetup = -1007,
    // Span for spectrum from digitizer is not valid
    InvalidDigitizerSpan = -1008,
    // Stitch index is not in valid range
    InvalidSpectrumStitchIndex = -1009,
    // Invalid spectrum
    InvalidSpectrum = -1010,
    // Number of data points for FFT is not even number
    InvalidSpectrumLength = -1011,
    // Invalid Mask definition
    InvalidSpectrumMaskDefinition = -1012,
    // Invalid spectrum units
    InvalidSpectrumUnits = -1013,
    // Invalid resolution bandwidth
    InvalidResolutionBW = -1014,
    // Invalid occupied bandwidth percentage
    InvalidOccupiedBWPercentage = -1015,
    // Invalid Channel Power intergration parameters
    InvalidAcpParams = -1016,
    // Invalid symbol rate
    InvalidSymbolRate = -1017,
    // FFT size is not supported
    InvalidFFTSize = -1018,
    // Invalid spectrum window
    InvalidSpectrumWindow = -1019,
    // length of user defined window is invalid for this spectrum
    InvalidSpectrumWindowLength = -1020,
    // Fail to find the start point of the burst profile in burst profiel analysis
    FailToAnalyseBurstProfile = -1021,
    // invalid spectrum flatness mode
    InvalidSpectralFlatnessMode = -1022,
    // Invalid spectrum flatness definition
    InvalidSpectralFlatnessDefinition = -1023,
    // Error in the Symbole clock estimation
    FailToEstSymClkError = -1024,
    // Invalid filter type
    InvalidFilterType = -1025,
    // invalid filter alpha
    InvalidFilterAlpha = -1026,
    // Invalid filter BT
    InvalidFilterBT = -1027,
    // Invalid number of channels
    InvalidNumChannels = -1028,
    // Invalid channel bandwidth
    InvalidChannelBW = -1029,
    // Invalid Channel Spacing
    InvalidChannelSpacing = -1030,
    // invalid number of mask points for mask generation
    InvalidNumSpectrumMaskPoints = -1031,
    // Invalid frequency in spectrum mask definition
    InvalidSpectrumMaskFreq = -1032,
    // Invalid spectrum mask level
    InvalidSpectrumMaskLevel = -1033,
    // Invalid spectrum mask level units
    InvalidSpectrumMaskLevelUnits = -1034,
    // Invalid measurement BW defined in mask
    InvalidSpectrumMaskMeasBW = -1035,
    // No IQ gate defined in RemoteDataSubsetIQBuffer
    NoIQGateDefined = -1036,
    // invalid IQ gate start in IQAnalysis
    InvalidIQGateStart = -1037,
    // Invalid IQ gate length in IQ analysis
    InvalidIQGateLength = -1038,
    // invalid subset
    InvalidSubset = -1039,
    // invalid key to retrieve an IQ data subset
    InvalidKey = -1040,
    DigitizerOptionRequired = -1041,
    // Invalid video bandwidth for spectrum analysis
    InvalidVideoBW = -1042,
    // Invalid center frequency for the spectrum analysis;
    // center frequency is too close to DC and to the edge of Digitizer span.
    InvalidChannelFreq = -1043,

    // DOTNET API Library specific errors
    FailedToLoadLibrary = -16382,
    FunctionNotImplemented = -16383,
  }
  
  public enum MeasureWarning
  {
    /// <summary>
    /// Warnings are positive, which keeps them apart from the zero or negative MeasureError codes.
    /// </summary>
    ParameterConflicted = 1,
    ADCOverload = 2,
    SigGenWarning = 3,
    DigitizerWarning = 4,
    CombinerWarning = 5,

    // DOTNET API Library specific warning
    UnknownWarning = 0x3FFF,
  }
  
  public enum PassFailResult
  {
    /// <summary>
    /// Follows the error convention: 0 is success and failures are negative.
    /// </summary>
    Pass = 0,
    Fail = -1,
    // No test was completed for this result, e.g. Demo operation was selected, or demod failed to sync.
    NotAvailable = -2
  }
  
  public enum PhaseUnits
  {
    Radians = 0,
    Degrees = 1
  }
  
  public enum ReferenceMode
  {
    Internal,
    ExternalDaisy,
    ExternalTerminated
  }
  
  public enum ResultType
  {
    /// <summary>
    /// Each named state is a distinct bit, so states can be combined with bitwise OR, e.g. MinHold
    /// | MaxHold = 6. All is -1, which has every bit set and so includes any combination.
    /// </summary>
    All = -1,
    /// <summary>
    /// None is 0, so a combination with no bits set equals None.
    /// </summary>
    None = 0,
    Live = 1,
    MinHold = 2,
    MaxHold = 4,
    AbsMinHold = 8,
    AbsMaxHold = 16,
    Mean = 32,
    StandardDeviation = 64
  }
  
  public enum RunMode
  {
    /// <summary>
    /// Numbering starts at 1, so default(RunMode), which is 0, matches no named mode.
    /// </summary>
    Single = 1,
    Continuous,
    RepeatNTimes
  }
  
  public enum StatisticsOptions
  {
    None = 0,
    RetainSign,
    Rolling
  }

  public enum TimeUnits
  {
    Seconds,
    MilliSeconds,
    MicroSeconds,
    NanoSeconds
  }
  
  public enum TriggerExternalSource
  {
    /// <summary>
    /// The only negative source. PXI_TRIG_0 is pinned to 0 so the implicit count does not start
    /// from -1 + 1 by accident.
    /// </summary>
    FRONT_SMB_SIGGEN = -1,
    PXI_TRIG_0 = 0,
    PXI_TRIG_1,
    PXI_TRIG_2,
    PXI_TRIG_3,
    PXI_TRIG_4,
    PXI_TRIG_5,
    PXI_TRIG_6,
    PXI_TRIG_7,
    PXI_STAR,
    PXI_LBL_0,
    PXI_LBL_1,
    PXI_LBL_2,
    PXI_LBL_3,
    PXI_LBL_4,
    PXI_LBL_5,
    PXI_LBL_6,
    PXI_LBL_7,
    PXI_LBL_8,
    PXI_LBL_9,
    PXI_LBL_10,
    PXI_LBL_11,
    PXI_LBL_12,
    LVDS_MARKER_1,
    LVDS_MARKER_2,
    LVDS_MARKER_3,
    LVDS_MARKER_4,
    LVDS_AUX_0,
    LVDS_AUX_1,
    LVDS_AUX_2,
    LVDS_AUX_3,
    LVDS_AUX_4,
    LVDS_SPARE_0,
    /// <summary>
    /// The implicit values run PXI_TRIG_0..7 as 0-7, PXI_STAR as 8, PXI_LBL_0..12 as 9-21,
    /// LVDS_MARKER_1..4 as 22-25, LVDS_AUX_0..4 as 26-30 and LVDS_SPARE_0 as 31. That leaves 32, 33
    /// and 35 unnamed. Inserting a member above this line shifts every later implicit value.
    /// </summary>
    INT_TIMER = 34,
    FRONT_SMB = 36,
    /// <summary>
    /// FRONT_SMB and FRONT_SMB_DIGITIZER share 36, so converting 36 back to a name can give either
    /// spelling.
    /// </summary>
    FRONT_SMB_DIGITIZER = 36,
    FRONT_SMB2 = 37,
  }
  
  public enum TriggerPolarity
  {
    Positive,
    Negative
  }

  #endregion

  #region Helper classes

  /// <summary>
  /// An x/y pair of sample arrays for one trace.
  /// </summary>
  public class TraceData
  {
    private double[] xData;
    private double[] yData;

    public TraceData(double[] xData, double[] yData)
    {
      // Both arrays are kept by reference, not copied, so changes the caller makes afterwards show
      // through XData and YData.
      this.xData = xData;
      this.yData = yData;
    }

    public double[] XData
    {
      get { return xData; }
    }

    public double[] YData
    {
      get { return yData; }
    }
  }

  #region Exceptions

  /// <summary>
  /// The base type for measurement failures that carry only a message.
  /// </summary>
  public class MeasurementException : ApplicationException
  {
    public MeasurementException(string errorMessage) : base(errorMessage)
    {
    }
  }

  /// <summary>
  /// Carries the MeasureError code alongside the message, so callers can branch on the code instead
  /// of parsing text.
  /// </summary>
  public class MeasurementErrorException : MeasurementException
  {
    private MeasureError errorCode;

    public MeasurementErrorException(MeasureError errorCode, string errorString) :
      base(errorString)
    {
      this.errorCode = errorCode;
    }

    public MeasureError ErrorCode
    {
      get { return errorCode; }
    }
  }

  #endregion

  #region EventArgs classes

  /// <summary>
  /// The base for all event data here. It carries an opaque caller object through to the handler.
  /// The parameterless constructors in derived classes pass null.
  /// </summary>
  public abstract class BaseEventArgs : EventArgs
  {
    private object userData;

    public BaseEventArgs(object userData)
    {
      this.userData = userData;
    }

    public object UserData
    {
      get { return userData; }
    }
  }

  public class MeasurementAbortedEventArgs : BaseEventArgs
  {
    public MeasurementAbortedEventArgs() : this(null)
    {
    }

    public MeasurementAbortedEventArgs(object userData) : base(userData)
    {
    }
  }

  public class MeasurementResultsAvailableEventArgs : BaseEventArgs
  {
    public MeasurementResultsAvailableEventArgs() : this(null)
    {
    }

    public MeasurementResultsAvailableEventArgs(object userData) : base(userData)
    {
    }
  }

  /// <summary>
  /// Data for a loss lookup at one frequency. GetLossHandler returns the loss for it as a float.
  /// </summary>
  public class GetLossEventArgs : BaseEventArgs
  {
    private double frequency;

    public GetLossEventArgs(double frequency) : this(frequency, null)
    {
    }

    public GetLossEventArgs(double frequency, object userData) : base(userData)
    {
      this.frequency = frequency;
    }

    public double Frequency
    {
      get { return frequency; }
    }
  }

  /// <summary>
  /// Same as GetLossEventArgs, with the DUT number added so the loss can differ per device.
  /// </summary>
  public class GetDutLossEventArgs : BaseEventArgs
  {
    private int dut;
    private double frequency;

    public GetDutLossEventArgs(int dut, double frequency) : this(dut, frequency, null)
    {
    }

    public GetDutLossEventArgs(int dut, double frequency, object userData) : base(userData)
    {
      this.dut = dut;
      this.frequency = frequency;
    }

    public int Dut
    {
      get { return dut; }
    }

    public double Frequency
    {
      get { return frequency; }
    }
  }

  /// <summary>
  /// Progress while ARB files load.
  /// </summary>
  public class ARBFileEventArgs : BaseEventArgs
  {
    private int progress;
    private int files;

    public ARBFileEventArgs(int progress, int files) : this(progress, files, null)
    {
    }

    public ARBFileEventArgs(int progress, int files, object userData) : base(userData)
    {
      // The first constructor argument is stored as progress and read back as FilesLoaded. It is a
      // count of files, not a percentage.
      this.progress = progress;
      this.files = files;
    }

    public int FilesLoaded
    {
      get { return progress; }
    }

    public int TotalFiles
    {
      get { return files; }
    }
  }

  public class IQDataAvailableEventArgs : BaseEventArgs
  {
    public IQDataAvailableEventArgs() : this(null)
    {
    }

    public IQDataAvailableEventArgs(object userData) : base(userData)
    {
    }
  }

  #endregion

  #region Delegates

  public delegate void ARBFileHandler(object sender, ARBFileEventArgs args);
  /// <summary>
  /// The loss value is whatever the handler returns. Nothing here fixes its units.
  /// </summary>
  public delegate float GetDutLossHandler(object sender, GetDutLossEventArgs args);
  public delegate float GetLossHandler(object sender, GetLossEventArgs args);
  public delegate void IQDataAvailableHandler(object sender, IQDataAvailableEventArgs args);
  public delegate void MeasurementAbortedHandler(object sender, MeasurementAbortedEventArgs args);
  public delegate void MeasurementResultsAvailableHandler(object sender, MeasurementResultsAvailableEventArgs args);

  #endregion

  #endregion

  namespace Private
  {

    #region Attribute classes

    /// <summary>
    /// Describes one result member. The one-argument constructor sets MeasId to -1 and Statistics
    /// to false.
    /// </summary>
    public abstract class ResultAttribute : Attribute
    {
      public ResultAttribute(string name)
        : this(name, -1, false)
      {
      }

      public ResultAttribute(string name, int measId, bool statistics)
      {
        this.name = name;
        this.measId = measId;
        this.statistics = statistics;
        // Trace starts as false and UseResult starts as true. Both can be changed through named
        // arguments on the attribute.
        isTrace = false;
        useResult = true;
      }

      public string Name
      {
        get { return name; }
      }

      public int MeasId
      {
        get { return measId; }
      }

      public bool Statistics
      {
        get { return statistics; }
      }

      public bool Trace
      {
        get { return isTrace; }
        set { isTrace = value; }
      }

      public bool UseResult
      {
        get { return useResult; }
        set { useResult = value; }
      }

      private string name;
      private int measId;
      private bool statistics;
      private bool isTrace;
      private bool useResult;
    }

    public enum ResultClassType
    {
      Standard,
      Indexed
    }

    /// <summary>
    /// No AttributeUsage is declared, so the defaults apply: any target, at most one per target,
    /// inherited.
    /// </summary>
    public class ResultClassAttribute : Attribute
    {
      public ResultClassAttribute(ResultClassType classType)
      {
        this.classType = classType;
      }

      public ResultClassType ClassType
      {
        get { return classType; }
      }

      private ResultClassType classType;
    }

    /// <summary>
    /// AllowMultiple lets a member carry one index attribute per dimension, each with its own type
    /// and bounds.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ResultIndexAttribute : Attribute
    {
      #region Construction

      public ResultIndexAttribute(Type type)
      {
        this.type = type;
      }

      #endregion

      #region Properties

      public Type Type
      {
        get { return type; }
      }

      /// <summary>
      /// Bounds and Count are strings that are left for the reader of the attribute to convert
      /// using Type. Null means the value was not given.
      /// </summary>
      public string MinValue
      {
        get { return minValue; }
        set { minValue = value; }
      }

      public string MaxValue
      {
        get { return maxValue; }
        set { maxValue = value; }
      }

      public string Count
      {
        get { return count; }
        set { count = value; }
      }

      #endregion
      
      #region Implementation

      private Type type;
      private string minValue = null;
      private string maxValue = null;
      private string count = null;

      #endregion
    }

    /// <summary>
    /// Has the same shape as ResultIndexAttribute but without AllowMultiple, so only one range can
    /// go on each target.
    /// </summary>
    public class ParameterRangeAttribute : Attribute
    {
      #region Construction

      public ParameterRangeAttribute(Type type)
      {
        this.type = type;
      }

      #endregion

      #region Properties

      public Type Type
      {
        get { return type; }
      }

      /// <summary>
      /// Null means no minimum was given. The string is interpreted against Type.
      /// </summary>
      public string MinValue
      {
        get { return minValue; }
        set { minValue = value; }
      }

      public string MaxValue
      {
        get { return maxValue; }
        set { maxValue = value; }
      }

      public string Count
      {
        get { return count; }
        set { count = value; }
      }

      #endregion
      
      #region Implementation

      private Type type;
      private string minValue = null;
      private string maxValue = null;
      private string count = null;

      #endregion
    }

    #endregion
  }
}
