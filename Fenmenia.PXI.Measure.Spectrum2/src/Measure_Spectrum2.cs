#region Using Directives

using Fenmenia.PXI.Components;
using System;

#endregion

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Native callback signatures. Each one gets back the same userData pointer that was supplied
    /// when it was registered, and the handler uses it to find its own context. An instance of any
    /// of these delegates handed to native code must stay referenced from managed code for as long
    /// as it can be called. Otherwise the garbage collector may reclaim it and leave the native
    /// side holding a dead function pointer. These notifications may arrive on a thread that native
    /// code owns, so handlers should not touch UI state directly.
    /// </summary>
    internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
    /// <summary>
    /// Fires when results are ready to be read. It carries no data itself, only userData, so the
    /// handler has to fetch the results separately.
    /// </summary>
    internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
    /// <summary>
    /// Fires when captured IQ data is ready. As with the results callback, the data is read through
    /// a separate call rather than passed in here.
    /// </summary>
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    /// <summary>
    /// The only callback here that returns a value. Native code passes a frequency and takes the
    /// float result as the path loss to use at that frequency. Any exception thrown inside the
    /// handler has no managed caller to catch it, so the handler should return a value on every
    /// path.
    /// </summary>
    internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);
    /// <summary>
    /// Reports waveform-file progress as two ints, the progress value and the file count. Their
    /// range and units are set by the native side, so a handler should not assume either one is
    /// bounded, nonzero or increasing.
    /// </summary>
    internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);
    /// <summary>
    /// Signature of the native parameter-conflict notification. The ID and state arrive as raw
    /// ints, so converting them to the public Spectrum2ParamId and
    /// Spectrum2ParameterConflictHandler types happens on the managed side. A value outside the
    /// declared enum range still casts without error, so a converter has to check for it rather
    /// than rely on the cast. The native code calls this only when a conflict state changes, not on
    /// every parameter write.
    /// </summary>
    internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);

    /// <summary>
    /// Defines the trigger source
    /// </summary>
    public enum Spectrum2TriggerSource : int
    {
        /// <summary>
        /// Internal Video Trigger e.g. trigger when detected power goes above trigger level
        /// </summary>
        Video = 0,
        /// <summary>
        /// No trigger delay
        /// </summary>
        Immediate = 1,
        /// <summary>
        /// External trigger on PXI backplane
        /// </summary>
        External = 2
    }

    /// <summary>
    /// Defines the IFBW window type
    /// </summary>
    public enum Spectrum2WindowType : int
    {
        /// <summary>
        /// Gaussian noise window
        /// </summary>
        GaussianNoise = 0,
        /// <summary>
        /// 3dB Gaussian window
        /// </summary>
        Gaussian3dB = 1,
        /// <summary>
        /// Blackman-Harris window
        /// </summary>
        BlackmanHarris = 2,
        /// <summary>
        /// 5 pole window
        /// </summary>
        _5Pole = 3,
        /// <summary>
        /// Flat-Top window
        /// </summary>
        FlatTop = 4
    }

    /// <summary>
    /// Defines measurement parameters that can generate parameter change conflicts.
    /// </summary>
    public enum Spectrum2ParamId : int
    {
        /// <summary>
        /// Measurement Run Mode
        /// </summary>
        MeasurementRunMode = 0,
        /// <summary>
        /// Centre Frequency
        /// </summary>
        CentreFrequency = 1,
        /// <summary>
        /// Span
        /// </summary>
        Span = 2,
        /// <summary>
        /// Reference Level
        /// </summary>
        RefLevel = 3,
        /// <summary>
        /// Attenuator Mode
        /// </summary>
        AttenuatorMode = 4,
        /// <summary>
        /// RF Attenuation
        /// </summary>
        RFAttenuation = 5,
        /// <summary>
        /// Window Type
        /// </summary>
        WindowType = 6,
        /// <summary>
        /// Measurement RBW
        /// </summary>
        MeasurementRBW = 7,
        /// <summary>
        /// ADJ/ACI Mode
        /// </summary>
        ACPMode = 8,
        /// <summary>
        /// ADJ/ACI Center Frequency Offset
        /// </summary>
        ACPCentreFrequencyOffset = 9,
        /// <summary>
        /// ADJ/ACI Auto Channel Spacing
        /// </summary>
        ACPAutoChannelSpacing = 10,
        /// <summary>
        /// ADJ/ACI Auto Channel Width
        /// </summary>
        ACPAutoChannelWidth = 11,
        /// <summary>
        /// PFilter Alpha
        /// </summary>
        ACPFilterAlpha = 12,
        /// <summary>
        /// OBW Measurement Width
        /// </summary>
        OBWMeasWidth = 13,
        /// <summary>
        /// OBW Percentage
        /// </summary>
        OBWPercentage = 14,
        /// <summary>
        /// Frequency Axis Units
        /// </summary>
        FrequencyXAxisScaling = 15,
        /// <summary>
        /// Absolute/Relative Power Axis
        /// </summary>
        FrequencyYAxisScaling = 16,
        /// <summary>
        /// Time Scaling
        /// </summary>
        TimeScaling = 17,
        /// <summary>
        /// Trigger Source
        /// </summary>
        TriggerSource = 18,
        /// <summary>
        /// Trigger Level
        /// </summary>
        TriggerLevel = 19,
        /// <summary>
        /// Trigger External
        /// </summary>
        TriggerExternalSource = 20,
        /// <summary>
        /// Trigger Delay
        /// </summary>
        TriggerDelay = 21,
        /// <summary>
        /// Input Offset
        /// </summary>
        InputOffset = 22,
        /// <summary>
        /// NPeaks - Number of Peaks
        /// </summary>
        NPeaksNumPeaks = 23,
        /// <summary>
        /// Trigger Polarity
        /// </summary>
        TriggerPolarity = 24,
        /// <summary>
        /// RF Preamp Enable
        /// </summary>
        RFPreAmpEnabled = 25,
        /// <summary>
        /// IQ Data Mode
        /// </summary>
        IQDataMode = 26,
        /// <summary>
        /// Time Domain IQ Gate Enabled
        /// </summary>
        GateEnabled = 27,
        /// <summary>
        /// Time Domain IQ Gate Start
        /// </summary>
        GateStart = 28,
        /// <summary>
        /// Time Domain IQ Gate Length
        /// </summary>
        GateLength = 29,
        /// <summary>
        /// ADJ/ACI Channel Filter Type
        /// </summary>
        ACPFilterType = 30,
        /// <summary>
        /// FFT Overlap
        /// </summary>
        FFTOverlap = 31,
        /// <summary>
        /// Couple Span and RBW
        /// </summary>
        CoupleSpanAndRBW = 32,
        /// <summary>
        /// Maximum Span/RBW Ratio
        /// </summary>
        MaxSpanRBWRatio = 33,
        /// <summary>
        /// Mask Reference Level Mode
        /// </summary>
        MaskRefLevelMode = 34,
        /// <summary>
        /// Mask User Defined Reference Level
        /// </summary>
        MaskRefLevelUserDefined = 35,
        /// <summary>
        /// Mask Channel Filter Type
        /// </summary>
        MaskChannelFilterType = 36,
        /// <summary>
        /// Mask Channel Filter Alpha
        /// </summary>
        MaskChannelFilterAlpha = 37,
        /// <summary>
        /// ADJ/ACI User Defined Channel Offset
        /// </summary>
        ACPUserDefinedChannelOffset = 38,
        /// <summary>
        /// ADJ/ACI User Defined Channel Bandwidth
        /// </summary>
        ACPUserDefinedChannelBandwidth = 39,
        /// <summary>
        /// ADJ/ACI User Defined Number of Channels
        /// </summary>
        ACPUserDefinedNumChannels = 40,
        /// <summary>
        /// Mask User Defined Mask Point Frequency
        /// </summary>
        MaskUserDefinedFreq = 41,
        /// <summary>
        /// Mask User Defined Mask Point Level
        /// </summary>
        MaskUserDefinedLevel = 42,
        /// <summary>
        /// Mask User Defined Mask Point Level Unit
        /// </summary>
        MaskUserDefinedLevelUnit = 43,
        /// <summary>
        /// Mask User Defined Mask Point Channel Bandwidth
        /// </summary>
        MaskUserDefinedBandwidth = 44,
        /// <summary>
        /// Mask User Defined Number of Points
        /// </summary>
        MaskUserDefinedNumPoints = 45,
        /// <summary>
        /// Use FFT Averaging
        /// </summary>
        UseFFTAveraging = 46,
        /// <summary>
        /// Phase Units
        /// </summary>
        PhaseUnits = 47,
        /// <summary>
        /// Capture Time Mode
        /// </summary>
        AutoCaptureTime = 48,
        /// <summary>
        /// Capture Time
        /// </summary>
        CaptureTime = 49,
        /// <summary>
        /// ADJ/ACI Number of Auto Channels
        /// </summary>
        ACPNumAutoChannels = 50,
        /// <summary>
        /// Input optimization
        /// </summary>
        InputOptimization = 51,
        /// <summary>
        /// IF attenuation
        /// </summary>
        IFAttenuation = 52,
        /// <summary>
        /// Configuration Mode
        /// </summary>
        ConfigurationMode = 53,
        /// <summary>
        /// Measurement VBW
        /// </summary>
        MeasurementVBW = 54,
        /// <summary>
        ///  Couple RBW and VBW
        /// </summary>
        CoupleRBWAndVBW = 55,
        /// <summary>
        /// RBW/VBW Ratio
        /// </summary>
        MaxRBWVBWRatio = 56,
        /// <summary>
        /// Trace Detector Mode
        /// </summary>
        DetectorMode = 57,
    };

    /// <summary>
    /// Defines the signature for the callbacks that are called when a measurement parameter
    /// <b>conflict</b> occurs. For certain combinations of user-requested changes to
    /// measurement parameters there is no way of changing all the required measurement parameters to honour 
    /// those requests. This can occur when unrelated parameters conflict, or a user specified measurement
    /// range does not lie within the hardware range. Parameter conflicts typically occur because the
    /// user configures the measurement in an inconsistent manner.
    /// <para><b>NOTE:</b> This is to be distinguished from a parameter <b>coupling</b>, where a change
    /// to a user parameter in one measurement <b>code module</b> causes measurement parameters that are used by other
    /// measurement <b>code modules</b> to be changed. We have defined a coupling to be from the point of
    /// view of the <b>code module</b>, e.g. a measurement parameter used by one <b>code module</b> that coupled
    /// to another measurement parameter in another <b>code module</b>.</para>
    /// <para>If there is a change in parameter conflict state this callback will be called to allow the
    /// caller to take action such as informing the user that a conflict has occurred.</para>
    /// <para>The only way to communicate that a conflict has occurred to the measurement code is to
    /// register a callback to be called on a change in parameter conflict state e.g. this
    /// callback will be called if conflict state of a parameter <b>changes</b>.</para>
    /// <para>The measurement layer will sort out the actual resolution of a conflict according to the
    /// rules employed.</para> 
    /// <para>The code will only inform the user of parameters the user has control over.</para>
    /// </summary>
    /// <param name="sender">The sender of the event e.g. the object registering to receive callbacks.</param>
    /// <param name="args">The event arguments for this callback. Further details on the event arguments can be found in the associated Spectrum2ParameterConflictEventArgs class</param>
    public delegate void Spectrum2ParameterConflictHandler(object sender, Spectrum2ParameterConflictEventArgs args);

    /// <summary>
    /// Represents a callback function for signalling that the measurement limits have been exceeded. The
    /// 'severity' is returned to identify whether measurements can still be achieved
    /// <para>For Warning types see ScpiIdentifiers.Warnings.WarnTypeXXX</para>
    /// </summary>
    /// <param name="sender">Reference to the sender of the event.</param>
    /// <param name="args">The event arguments for this callback. Further details on the event arguments can be found in the associated Spectrum2WarningEventArgs class</param>
    public delegate void Spectrum2WarningHandler(object sender, Spectrum2WarningEventArgs args);

}
