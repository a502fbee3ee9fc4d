/*
 * Wraps a native spectrum-measurement library in managed classes. Spectrum2 loads the library,
 * creates the native measurement object and keeps its handle. It exposes control calls, status
 * properties and events over that handle. Spectrum2Results and Spectrum2CaptureData read results
 * through either the same handle or a results-set handle the library hands back. Most reads use
 * two calls: one asks the library for a length, then managed arrays of that size are allocated and
 * passed in to be filled. Nearly every native status goes to Utility.CheckError, and the library
 * must be loaded, as the Spectrum2 constructor does, before any message lookup or handle call.
 */
using System;
using System.Reflection;
using System.Text;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Measure
{
	#region Delegates
	/// <summary>
	/// Signature for measurement-conflict notifications: the sender plus args that carry a
	/// Spectrum2MeasId, a boolean state and optional user data.
	/// </summary>
	public delegate void Spectrum2MeasurementConflictHandler( object sender, Spectrum2MeasurementConflictEventArgs args );
	#endregion

	#region Exceptions
	/// <summary>
	/// Exception that carries a Spectrum2Error code. Its message is fetched from the native library
	/// while the exception is being built. If the library is not loaded, that lookup throws a
	/// MeasurementException, so that exception surfaces in place of this one.
	/// </summary>
	public class Spectrum2ErrorException : MeasurementException
	{
		/// <summary>
		/// Kept so callers can branch on the code rather than parse the message text.
		/// </summary>
		private Spectrum2Error errorCode;

		/// <summary>
		/// The base-class argument is evaluated before this body runs, so the message lookup has
		/// already happened when the code is stored.
		/// </summary>
		public Spectrum2ErrorException( Spectrum2Error errorCode )
			:base( GetErrorMessage(errorCode) )
		{
			this.errorCode = errorCode;
		}
		public Spectrum2Error ErrorCode
		{
			get { return errorCode; }
		}
		/// <summary>
		/// Static because it is called in the constructor initializer, where instance members
		/// cannot be referenced.
		/// </summary>
		private static String GetErrorMessage( Spectrum2Error error )
		{
			return Spectrum2.GetErrorMsg( error );
		}
	}
	#endregion

	#region Event Args
	/// <summary>
	/// Args for the Spectrum2.Warning event. The value is typed as Enum so that whatever
	/// enumeration value Utility passes to OnWarning can travel unchanged; subscribers test its
	/// actual type before casting.
	/// </summary>
	public class Spectrum2WarningEventArgs : EventArgs
	{
		private Enum warning;

		public Spectrum2WarningEventArgs( Enum warning )
		{
			this.warning = warning;
		}
		public Enum Warning
		{
			get { return warning; }
		}
	}
	/// <summary>
	/// Args naming a parameter id and a boolean state, with optional user data handed to
	/// BaseEventArgs. The constructors are internal, so only code in this assembly can build them.
	/// </summary>
	public class Spectrum2ParameterConflictEventArgs : BaseEventArgs
	{
		private Spectrum2ParamId paramId;
		private bool state;

		/// <summary>
		/// Chains to the full constructor with null user data.
		/// </summary>
		internal Spectrum2ParameterConflictEventArgs( Spectrum2ParamId paramId, bool state )
			: this( paramId, state, null )
		{	}
		internal Spectrum2ParameterConflictEventArgs( Spectrum2ParamId paramId, bool state, Object userData )
			: base( userData )
		{
			this.paramId = paramId;
			this.state = state;
		}
		public Spectrum2ParamId ParameterId
		{
			get { return paramId; }
		}
		public bool State
		{
			get { return state; }
		}
	}
	/// <summary>
	/// Same shape as the parameter-conflict args but keyed by Spectrum2MeasId; this is the type the
	/// delegate at the top of the file takes.
	/// </summary>
	public class Spectrum2MeasurementConflictEventArgs : BaseEventArgs
	{
		private Spectrum2MeasId measId;
		private bool state;

		/// <summary>
		/// Chains to the full constructor with null user data.
		/// </summary>
		internal Spectrum2MeasurementConflictEventArgs( Spectrum2MeasId measId, bool state )
			: this( measId, state, null )
		{	}
		internal Spectrum2MeasurementConflictEventArgs( Spectrum2MeasId measId, bool state, Object userData )
			: base( userData )
		{
			this.measId = measId;
			this.state = state;
		}
		public Spectrum2MeasId MeasurementId
		{
			get { return measId; }
		}
		public bool State
		{
			get { return state; }
		}
	}
	#endregion

	#region Enumerations
	#region Spectrum2Error Enumeration
	/// <summary>
	/// A list of possible error values that can be returned by the Spectrum2 assembly
	/// </summary>
	public enum Spectrum2Error
	{
		/// <summary>Specified frequency value is outside of the supported range for the Spectrum2 measurement</summary>
		CentreFreqOutOfRange = -0x4001,
		/// <summary>Specified span value is outside of the supported range for the Spectrum2 measurement</summary>
		SpanOutOfRange = -0x4002,
		/// <summary>Not Used</summary>
		CentreFreqAndSpanInConflict = -0x4003,
		/// <summary>Specified reference level is outside of the supported range for the Spectrum2 measurement</summary>
		RefLevelOutOfRange = -0x4004,
		/// <summary>Specified RF attenuation is outside of the supported range for the Spectrum2 measurement</summary>
		RFAttenuationOutOfRange = -0x4005,
		/// <summary>Specified window type is not supported for the Spectrum2 measurement</summary>
		InvalidWindowType = -0x4006,
		/// <summary>Specified  RBW is outside of the supported range for the Spectrum2 measurement</summary>
		RBWOutOfRange = -0x4007,
		/// <summary>Specified ACP mode is not supported for the Spectrum2 measurement(Used Enum))</summary>
		InvalidACPMode = -0x4008,
		/// <summary>Specified ACP channel spacing is outside of the supported range for the Spectrum2 measurement (Used))</summary>
		ACPChannelSpacingOutOfRange = -0x4009,
		/// <summary>Specified screen channel width is outside of the supported range for the Spectrum2 measurement (Used)</summary>
		ACPChannelWidthOutOfRange = -0x400A,
		/// <summary>Specified filter alpha value for the ACP measurement is outside of the supported range</summary>
		ACPFilterAlphaOutOfRange = -0x400B,
		/// <summary>User defined ACP mode does not define an odd number of channels</summary>
		ACPUserNumChannelsMustBeOdd = -0x400C,
		/// <summary>User defined ACP mode defines channels that exceed the measurement span</summary>
		ACPUserDefinedChannelsExceedMeasurementSpan = -0x400D,
		/// <summary>Auto ACP mode defines channels that exceed the measurement span</summary>
		ACPAutoModeChannelsExceedMeasurementSpan = -0x400E,
		/// <summary>Specified OBW channel width is outside of the supported range for the Spectrum2 measurement  (Used)</summary>
		OBWMeasWidthOutOfRange = -0x400F,
		/// <summary>Not Used</summary>
		OBWPercentageOutOfRange = -0x4010,
		/// <summary>Specified OBW measurement span is greater than the Spectrum2 measurement span (Used)</summary>
		OBWMeasWidthExceedsMeasSpan = -0x4011,
		/// <summary>Specified zero span number of points outside of the supported range for the Spectrum2 measurement</summary>
		ZeroSpanPointsOutOfRange = -0x4012,
		/// <summary>unable to achieve desired sampling frequency in a zero span measurement</summary>
		ZeroSpanUnachievableSamplingFrequency = -0x4013,
		/// <summary>Invalid time scaling mode specfied for a zero span measurement (Used)</summary>
		InvalidZeroSpanTimeScalingMode = -0x4014,
		/// <summary>Specified trigger source is invalid for the Spectrum2 measurement</summary>
		InvalidTriggerSource = -0x4015,
		/// <summary>Specified trigger level is invalid for the Spectrum2 measurement</summary>
		TriggerLevelOutOfRange = -0x4016,
		/// <summary>Specified trigger delay is out of range for the Spectrum2 measurement</summary>
		TriggerDelayOutOfRange = -0x4017,
		/// <summary>Trigger source conflicts with sweep parameters for frequency vs time measurement</summary>
		TriggerSourceConflict = -0x4018,
		/// <summary>Invalid X-Axis scaling mode specfied for a spectrum measurement</summary>
		InvalidXAxisScalingMode = -0x4019,
		/// <summary>obw measurement width less than RBW conflict state</summary>
		OBWWidthLessThanRBWConflictState = -0x401A,
		/// <summary>auto acp channel width less than RBW</summary>
		ACPAutoModeChannelWidthLessThanRBW = -0x401B,
		/// <summary>user acp channel width less than RBW</summary>
		ACPUserModeChannelWidthLessThanRBW = -0x401C,
		/// <summary>zero span time is incompatible with span/RBW settings</summary>
		ZeroSpanTimeImcompatibleWithSpan = -0x401D,
		/// <summary>RBW is incompatible with the current span</summary>
		RBWIncompatibleWithSpan = -0x401E,
		/// <summary>Frequency is outside of current span</summary>
		FrequencyOutsideCurrentSpan = -0x401F,
		/// <summary>Number of peaks must be >= 1</summary>
		NumPeaksOutOfRange = -0x4020,
		/// <summary>User mode should not specify more than one channel</summary>
		InvalidUserModeAcpSettings = -0x4021,
		/// <summary>Invalid stitch configuration</summary>
		InvalidStitchConfiguration = -0x4022,
		/// <summary>Not enough samples in shared IQ for Spectrum2 to satisfy RBW</summary>
		InsufficientSamplesInSharedIQForRBWSetting = -0x4023,
		/// <summary>Spectrum2 span exceeds maximum shared IQ sample rate</summary>
		SpanExceedsSharedIQSampleRate = -0x4024,
		/// <summary>Invalid IQ data mode</summary>
		InvalidIQDataMode = -0x4025,
		/// <summary>Invalid attenuator optimizaion setting</summary>
		InvalidAttenuatorOptimization = -0x4026,
		/// <summary>Invalid gate start value</summary>
		InvalidGateStart = -0x4027,
		/// <summary>Invalid gate length value</summary>
		InvalidGateLength = -0x4028,
		/// <summary>Invalid ACP filter type</summary>
		InvalidACPFilterType = -0x4029,
		/// <summary>Invalid FFT overlap percentage</summary>
		InvalidFFTOverlap = -0x402A,
		/// <summary>The specified MaxSpan/RBW ratio is invalid</summary>
		InvalidMaxSpanRBWRatio = -0x402B,
		/// <summary>Invalid User ACP Number of Points</summary>
		InvalidUserACPNumPoints = -0x402C,
		/// <summary>Invalid Mask Ref Level Mode</summary>
		InvalidMaskRefLevelMode = -0x402D,
		/// <summary>Invalid Mask Channel Filter Type</summary>
		InvalidMaskChannelFilterType = -0x402E,
		/// <summary>Invalid Mask Channel Filter Alpha</summary>
		InvalidMaskChannelFilterAlpha = -0x402F,
		/// <summary>Invalid User Mask Num Points</summary>
		InvalidUserMaskNumPoints = -0x4030,
		/// <summary>Invalid Mask Unit</summary>
		InvalidSpectrumMaskUnit = -0x4031,
		/// <summary>Invalid User Mask Definition</summary>
		InvalidUserMaskDefinition = -0x4032,
		/// <summary>Mask channels exceed the measurement span</summary>
		MaskChannelsExceedMeasurementSpan = -0x4033,
		/// <summary>Mask channel width less than RBW</summary>
		MaskChannelWidthLessThanRBW = -0x4034,
		/// <summary>Subparameters Span and RBW are coupled</summary>
		SpanAndRBWCoupled = -0x4035,
		/// <summary>The phase units are invalid</summary>
		InvalidPhaseUnits = -0x4036,
		/// <summary>The capture time is invalid</summary>
		InvalidCaptureTime = -0x4037,
		/// <summary>The zero span measurements are not available in stitched mode</summary>
		ZeroSpanNotAvailableStitched = -0x4038,
		/// <summary>Capture time is too short for this measurement configuration</summary>
		CaptureTimeTooShort = -0x4039,
		/// <summary>The Number of Channels is invalid for the ACP measurement in Auto mode</summary>
		InvalidAutoACPNumChannels = -0x403A,
		/// <summary>Specified IF attenuation is outside of the supported range for the Spectrum2 measurement</summary>
		IFAttenuationOutOfRange = -0x403B,
		/// <summary>Specified VBW is outside of the supported range for the Spectrum2 measurement</summary>
		VBWOutOfRange = -0x403C,
		/// <summary>Invalid configuration mode</summary>
		InvalidConfigurationMode = -0x403D,
		/// <summary>Invalid detector mode</summary>
		InvalidDetectorMode = -0x403E,
		/// <summary>The specified MaxRBW/VBW ratio is invalid</summary>
		InvalidMaxRBWVBWRatio = -0x403F,
		/// <summary>Subparameters RBW and VBW are coupled</summary>
		RBWAndVBWCoupled = -0x4040,
		/// <summary>VBW is incompatible with the current span</summary>
		VBWIncompatibleWithSpan = -0x4041,
		/// <summary>The measurement is not compatible with the configuration mode</summary>
		InvalidMeasurementForConfigurationMode = -0x4042,
	};
	#endregion

	#region Spectrum2DetectorMode Enumeration
	/// <summary>
	/// Numbering starts at 1, so MaxPeak = 1, MinPeak = 2, Rms = 3, Average = 4 and Sample = 5.
	/// Zero is not a named member, so a default-initialised field of this type holds no listed
	/// mode.
	/// </summary>
	public enum Spectrum2DetectorMode
	{
		MaxPeak = 0x1,
		MinPeak,
		Rms,
		Average,
		Sample
	}
	#endregion

	#region Spectrum2ACPMode Enumeration
	/// <summary>
	/// Implicit numbering gives mAuto = 0 and mUser = 1, so a default-initialised value is mAuto.
	/// </summary>
	public enum Spectrum2ACPMode
	{
		mAuto,
		mUser
	}
	#endregion

	#region Spectrum2ConfigurationMode Enumeration
	/// <summary>
	/// FFTAnalyzer = 0 and SpectrumAnalyzer = 1. The same enum comes back from the library in
	/// Spectrum2CaptureData.ConfigurationMode.
	/// </summary>
	public enum Spectrum2ConfigurationMode
	{
		FFTAnalyzer,
		SpectrumAnalyzer
	}
	#endregion

	#region Spectrum2IQDataMode Enumeration
	/// <summary>
	/// None = 0, OnZeroSpanError = 1 and Always = 2; a default-initialised value is None.
	/// </summary>
	public enum Spectrum2IQDataMode
	{
		None,
		OnZeroSpanError,
		Always
	}
	#endregion

	#region Spectrum2FilterType Enumeration
	/// <summary>
	/// None = 0, Rc = 1 and Rrc = 2; the names are used as they stand.
	/// </summary>
	public enum Spectrum2FilterType
	{
		None,
		Rc,
		Rrc
	}
	#endregion
	#region Spectrum2Measurements Enumeration
	/// <summary>
	/// Measurement IDs for measurements supported by the Spectrum2 Assembly
	/// </summary>
	public enum Spectrum2MeasId
	{
		/// <summary>Operates on all support measurements</summary>
		All = -1,
		/// <summary>Spectrum2 Power vs Frequency Measurement</summary>
		PowerVsFreq = 0,
		/// <summary>Spectrum2 Adjacent Channel Power</summary>
		ACP,
		/// <summary>Spectrum2 Occupied Bandwidth</summary>
		OBW,
		/// <summary>Spectrum2 Power vs Time</summary>
		PowerVsTime,
		/// <summary>Spectrum2 Frequency vs Time</summary>
		FreqVsTime,
		/// <summary>Spectrum2 Average Spectral Power</summary>
		AverageSpectralPower,
		/// <summary>Spectrum2 N Peaks Measurement</summary>
		NPeaks,
		/// <summary>Spectrum2 Phase vs Time</summary>
		PhaseVsTime,
		/// <summary>Spectrum2 Mask Pass/Fail</summary>
		SpectrumMaskPassFail,
		/// <summary>Spectrum2 Mask Fail Frequency</summary>
		SpectrumMaskFailFreq,
		/// <summary>Spectrum2 Mask Fail Level</summary>
		SpectrumMaskFailLevel,
		/// <summary>Spectrum2 Mask Ref Level</summary>
		SpectrumMaskRefLevel,
		/// <summary>Spectrum2 Mask Power Vs Freq</summary>
		SpectrumMaskPowerVsFreq,
		/// <summary>Spectrum2 Mask Reference Vs Freq</summary>
		SpectrumMaskRefVsFreq,
		/// <summary>CCDF measurement</summary>
		Ccdf,
		/// <summary>Capture Power vs Time</summary>
		CapturePowerVsTime,
		/// <summary>Zero Span measurement</summary>
		ZeroSpan,
		/// <summary>Spectrum2 Noise Marker</summary>
		NoiseMarker,
	};
	#endregion
	#region Spectrum2MaskRefLevelMode Enumeration
	/// <summary>
	/// ChannelPower = 0, PeakPower = 1 and UserDefined = 2; a default-initialised value is
	/// ChannelPower.
	/// </summary>
	public enum Spectrum2MaskRefLevelMode
	{
		ChannelPower,
		PeakPower,
		UserDefined
	}
	#endregion
	#region Spectrum2MaskLevelUnit Enumeration
	/// <summary>
	/// dBm = 0 and dBr = 1.
	/// </summary>
	public enum Spectrum2MaskLevelUnit
	{
		dBm,
		dBr
	}
	#endregion
	#endregion

	#region Spectrum2 Class
	/// <summary>
	/// The Spectrum2 measurement: loads the native library, owns the measurement object and hands
	/// out its Measurement and Results, which share its handle.
	/// </summary>
	public class Spectrum2 : Spectrum2Base
	{
		#region Constructors
		/// <summary>
		/// The three shorter constructors pass null for the path or version they omit and leave
		/// that choice to Utility.LoadDLL.
		/// </summary>
		public Spectrum2() : this( null, null ) { }
		public Spectrum2( string path ) : this( path, null ) { }
		public Spectrum2( Version version ) : this( null, version ) { }
		/// <summary>
		/// The base class gets no parent and a zero handle because the native object does not exist
		/// yet; SetHandle stores the real one after creation succeeds.
		/// </summary>
		public Spectrum2( string path, Version version ) : base( null, IntPtr.Zero )
		{
			// Must run first, because the create call below goes into the library this loads.
			Utility.LoadDLL( path, version );

			IntPtr handle;
			// If creation reports a failure and CheckError throws, the constructor ends before
			// SetHandle, so no wrapper is returned with a handle.
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_CreateObject( out handle ) );
			SetHandle( handle );
		}
		#endregion

		#region Methods
		/// <summary>
		/// Works without touching the handle. The library fills a four-element array, which maps in
		/// order onto major, minor, build and revision; for example {2, 1, 0, 7} becomes 2.1.0.7.
		/// </summary>
		public Version GetVersion()
		{
			int[] version = new int[4];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_GetVersion( version ) );
			return new Version( version[0], version[1], version[2], version[3] );
		}

		/// <summary>
		/// Only the native object is reset. The cached Measurement and Results wrappers and any
		/// event subscriptions held in this class are left as they are.
		/// </summary>
		public void Reset()
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Reset( Handle ) );
		}

		/// <summary>
		/// The boolean is passed as an integer: true becomes -1 and false becomes 0.
		/// </summary>
		public void AssignDigitizerByResource( String pLOResourceString, String pRFResourceString, bool freqStandardIsInternal )
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_AssignDigitizerByResource( Handle, pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0 ) );
		}
		/// <summary>
		/// Hands the raw digitizer handle to the library unchanged.
		/// </summary>
		public void AssignDigitizerByInstance( IntPtr digitizerHandle )
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_AssignDigitizerByInstance( Handle, digitizerHandle ) );
		}
		/// <summary>
		/// Takes the handle from the digitizer object. A null digitizer throws
		/// NullReferenceException before any native call is made.
		/// </summary>
		public void AssignDigitizerByInstance( Fenmenia.PXI.Components.Common.IDigitizerHandle digitizer )
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_AssignDigitizerByInstance( Handle, digitizer.GetHandle() ) );
		}
		/// <summary>
		/// The library returns the released digitizer handle through the out parameter; this method
		/// discards it.
		/// </summary>
		public void UnassignDigitizerByInstance()
		{
			IntPtr digitizerHandle;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_UnassignDigitizerByInstance( Handle, out digitizerHandle ) );
		}

		/// <summary>
		/// These typed overloads cast the code to its integer value and share the integer version,
		/// so library-specific and common codes go through the same native lookup.
		/// </summary>
		public static String GetErrorMsg( Spectrum2Error nErrorCode )
		{
			return GetErrorMsg( (int)nErrorCode );
		}
		public static String GetErrorMsg( MeasureError nErrorCode )
		{
			return GetErrorMsg( (int)nErrorCode );
		}
		public static String GetErrorMsg( MeasureWarning nErrorCode )
		{
			return GetErrorMsg( (int)nErrorCode );
		}
		/// <summary>
		/// Uses a zero object handle, so it works without an instance. It asks for the message
		/// length first, then allocates one extra character for the terminator; a reported length
		/// of 20 gives a buffer of capacity 21. It throws MeasurementException if the library is
		/// not loaded.
		/// </summary>
		public static String GetErrorMsg( int nErrorCode )
		{
			if ( !Utility.DllLoaded ) throw new MeasurementException( "Measurement Library DLL not loaded" );
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_GetErrorMsgLength( IntPtr.Zero, nErrorCode, out length ) );
			StringBuilder s = new StringBuilder( length + 1 );
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_GetErrorMsg( IntPtr.Zero, nErrorCode, s, length ) );
			return s.ToString();
		}
		/// <summary>
		/// Non-throwing version for use while another error is already being reported. Any failed
		/// step, including an unloaded library, falls back to a formatted text such as "Error Code:
		/// 5" for code 5.
		/// </summary>
		internal static String GetErrorMsgInternal( int nErrorCode )
		{
			if ( Utility.DllLoaded )
			{
				int length;
				// Status is tested here rather than passed to CheckError. A negative value counts
				// as failure, and the same test follows the second call.
				long status = Imports.afMeasureSpectrum2Dll_GetErrorMsgLength( IntPtr.Zero, nErrorCode, out length );
				if ( status >= 0 )
				{
					StringBuilder s = new StringBuilder( length + 1 );
					status = Imports.afMeasureSpectrum2Dll_GetErrorMsg( IntPtr.Zero, nErrorCode, s, length );
					if ( status >= 0 )
						return s.ToString();
				}
			}
			return String.Format( "Error Code: {0}", nErrorCode );
		}

		/// <summary>
		/// Starts the measurement on this object's handle; what runs depends on the RunMode and
		/// settings already applied.
		/// </summary>
		public void StartMeasurement()
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_Start( Handle ) );
		}
		public void AbortMeasurement()
		{
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_Abort( Handle ) );
		}

		/// <summary>
		/// Unlike the Results property, which wraps this object's own handle, this asks the library
		/// for a separate results-set handle and makes this object the parent of the wrapper.
		/// </summary>
		public Spectrum2Results GetResultsSet()
		{
			IntPtr handle;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ResultsSet_Get( Handle, out handle ) );
			// A new wrapper on every call, around the handle the library returns for the results
			// set.
			return new Spectrum2Results( this, handle );
		}
		#endregion

		#region Properties
		/// <summary>
		/// Nothing is cached here: both get and set go straight to the native object on each
		/// access.
		/// </summary>
		public RunMode RunMode
		{
			get
			{
				RunMode runMode;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_RunMode_Get( Handle, out runMode ) );
				return runMode;
			}
			set
			{
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_RunMode_Set( Handle, value ) );
			}
		}
		/// <summary>
		/// The library reports an integer, and any nonzero value reads as true.
		/// </summary>
		public bool ResultsAvailable
		{
			get
			{
				int available;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_ResultsAvailable_Get( Handle, out available ) );
				return available != 0;
			}
		}
		/// <summary>
		/// Same integer-to-bool mapping as ResultsAvailable, but through a separate native query.
		/// </summary>
		public bool NewResultsAvailable
		{
			get
			{
				int available;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_NewResultsAvailable_Get( Handle, out available ) );
				return available != 0;
			}
		}
		/// <summary>
		/// Any nonzero value from the library reads as locked.
		/// </summary>
		public bool RFReferenceLocked
		{
			get
			{
				int locked;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_RFReferenceLocked_Get( Handle, out locked ) );
				return locked != 0;
			}
		}
		/// <summary>
		/// Same nonzero-is-true mapping as RFReferenceLocked, for the digitizer reference.
		/// </summary>
		public bool DigitizerReferenceLocked
		{
			get
			{
				int locked;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_DigitizerReferenceLocked_Get( Handle, out locked ) );
				return locked != 0;
			}
		}
		/// <summary>
		/// Write-only: the pointer is passed to the native object as given.
		/// </summary>
		public IntPtr FenmeniaPrivateData
		{
			set
			{
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_FenmeniaPrivateData_Set( Handle, value ) );
			}
		}
		/// <summary>
		/// Returns the pointer the library reports for this object.
		/// </summary>
		private IntPtr TestInterface
		{
			get
			{
				IntPtr data;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_TestInterface_Get( Handle, out data ) );
				return data;
			}
		}

		/// <summary>
		/// Null until Measurement is first read.
		/// </summary>
		private Spectrum2Measurement measurement = null;
		/// <summary>
		/// Each later read returns the same instance, so any state that wrapper keeps is shared by
		/// every caller.
		/// </summary>
		public Spectrum2Measurement Measurement
		{
			get
			{
				// Created on first access; it shares this object's handle.
				if ( measurement == null )
					measurement = new Spectrum2Measurement( this, Handle );
				return measurement;
			}
		}
		/// <summary>
		/// Null until Results is first read.
		/// </summary>
		private Spectrum2Results results = null;
		/// <summary>
		/// Reads through this object's own handle, not through a results-set handle from
		/// GetResultsSet, and like Measurement it hands back one shared instance.
		/// </summary>
		public Spectrum2Results Results
		{
			get
			{
				if ( results == null )
					results = new Spectrum2Results( this, Handle );
				return results;
			}
		}
		#endregion

		#region Events
		// The native callbacks are kept in fields so that they stay reachable while the library
		// holds them; each is created once and installed for the first subscriber only.
		private afMeasure_Aborted_Handler_t measurementAbortedHandler = null;
		/// <summary>
		/// The native delegate for the results-available callback.
		/// </summary>
		private afMeasure_ResultsAvailable_Handler_t measurementResultsAvailableHandler = null;
		/// <summary>
		/// The native delegate for the loss callback.
		/// </summary>
		private afMeasure_GetLoss_Handler_t getInputLossHandler = null;
		/// <summary>
		/// The managed subscriber lists. A null list means no subscribers, and the add and remove
		/// accessors use that to decide when to install or clear the native callback.
		/// </summary>
		private MeasurementAbortedHandler measurementAborted = null;
		private MeasurementResultsAvailableHandler measurementResultsAvailable = null;
		private GetLossHandler getInputLoss = null;
		/// <summary>
		/// Subscribers to the Warning event of this instance only.
		/// </summary>
		private Spectrum2WarningHandler warningHandler = null;

		/// <summary>
		/// The native delegate is built once and reused. The subscriber is combined before the
		/// install call, so a callback arriving right after installation already finds someone to
		/// notify.
		/// </summary>
		public event MeasurementAbortedHandler MeasurementAborted
		{
			add
			{
				if ( measurementAbortedHandler == null )
					measurementAbortedHandler = new afMeasure_Aborted_Handler_t( OnMeasurementAborted );
				bool first = measurementAborted == null;
				measurementAborted += value;
				if ( first )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_InstallMeasAbortedCallback( Handle, measurementAbortedHandler, ConvertUserObjectToIntPtr( null ) ) );
			}
			// When the last subscriber leaves, a null callback is installed to detach. Removing
			// from an already empty list also reaches that null install.
			remove
			{
				measurementAborted -= value;
				if ( measurementAborted == null )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_InstallMeasAbortedCallback( Handle, null, ConvertUserObjectToIntPtr( null ) ) );
			}
		}
		/// <summary>
		/// Invoked by the library. It raises the managed event with this object as sender and the
		/// user data converted back from the pointer.
		/// </summary>
		private void OnMeasurementAborted( IntPtr userData )
		{
			if ( measurementAborted != null )
				measurementAborted( this, new MeasurementAbortedEventArgs( ConvertIntPtrToUserObject( userData ) ) );
		}

		/// <summary>
		/// Same install-on-first and clear-on-last pattern as MeasurementAborted, for the
		/// results-available callback.
		/// </summary>
		public event MeasurementResultsAvailableHandler ResultsSetAvailable
		{
			add
			{
				if ( measurementResultsAvailableHandler == null )
					measurementResultsAvailableHandler = new afMeasure_ResultsAvailable_Handler_t( OnMeasurementResultsAvailable );
				bool first = measurementResultsAvailable == null;
				measurementResultsAvailable += value;
				if ( first )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_InstallResultsAvailableCallback( Handle, measurementResultsAvailableHandler, ConvertUserObjectToIntPtr( null ) ) );
			}
			remove
			{
				measurementResultsAvailable -= value;
				if ( measurementResultsAvailable == null )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_Measurement_InstallResultsAvailableCallback( Handle, null, ConvertUserObjectToIntPtr( null ) ) );
			}
		}
		/// <summary>
		/// Invoked by the library when results are available; raises ResultsSetAvailable with this
		/// object as sender.
		/// </summary>
		private void OnMeasurementResultsAvailable( IntPtr userData )
		{
			if ( measurementResultsAvailable != null )
				measurementResultsAvailable( this, new MeasurementResultsAvailableEventArgs( ConvertIntPtrToUserObject( userData ) ) );
		}

		/// <summary>
		/// Same registration pattern again, for the loss callback, which returns a value to the
		/// library.
		/// </summary>
		public event GetLossHandler GetInputLoss
		{
			add
			{
				if ( getInputLossHandler == null )
					getInputLossHandler = new afMeasure_GetLoss_Handler_t( OnGetInputLoss );
				bool first = getInputLoss == null;
				getInputLoss += value;
				if ( first )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_InstallGetLossHandler( Handle, getInputLossHandler, ConvertUserObjectToIntPtr( null ) ) );
			}
			remove
			{
				getInputLoss -= value;
				if ( getInputLoss == null )
					Utility.CheckError( Imports.afMeasureSpectrum2Dll_InstallGetLossHandler( Handle, null, ConvertUserObjectToIntPtr( null ) ) );
			}
		}
		/// <summary>
		/// The library supplies the frequency and receives the float this returns.
		/// </summary>
		private float OnGetInputLoss( IntPtr userData, double frequency )
		{
			// With several subscribers only the value the last one returns reaches the library;
			// with none, the loss is zero.
			if ( getInputLoss != null )
				return getInputLoss( this, new GetLossEventArgs( frequency, ConvertIntPtrToUserObject( userData ) ) );
			return 0.0f;
		}

		/// <summary>
		/// Utility raises warnings for every instance; this forwards them to the subscribers of
		/// this instance, hooking the shared event for the first one only.
		/// </summary>
		public event Spectrum2WarningHandler Warning
		{
			// Hooks the static Utility.Warning only when this instance had no subscribers yet. The
			// test comes before the combine, unlike the native events, which test after it.
			add
			{
				if ( warningHandler == null )
					Utility.Warning += new Utility.WarningHandler( OnWarning );
				warningHandler += value;
			}
			// The unhook builds a new delegate, which still matches the one added because delegate
			// equality compares target and method. Until this runs for the last subscriber, the
			// static event keeps this instance reachable.
			remove
			{
				warningHandler -= value;
				if ( warningHandler == null )
					Utility.Warning -= new Utility.WarningHandler( OnWarning );
			}
		}
		/// <summary>
		/// Wraps the enumeration value in event args and raises Warning with this object as sender.
		/// </summary>
		private void OnWarning( Enum warning )
		{
			if ( warningHandler != null )
				warningHandler( this, new Spectrum2WarningEventArgs( warning ) );
		}
		#endregion

		#region Spectrum2ResultAttribute Class
		/// <summary>
		/// Marks the members that read a result, for reflection over a results set. Without a
		/// measurement id, Id reports Spectrum2MeasId.All.
		/// </summary>
		[AttributeUsage( AttributeTargets.Method | AttributeTargets.Property, Inherited = true, AllowMultiple = false )]
		public class Spectrum2ResultAttribute : ResultAttribute
		{
			/// <summary>
			/// Typed copy of the id. The base class receives only its integer value.
			/// </summary>
			private Spectrum2MeasId measId;

			/// <summary>
			/// Used on members tied to one measurement. In this file, the statistics flag is true
			/// exactly on the overloads that take a ResultType.
			/// </summary>
			public Spectrum2ResultAttribute( String name, Spectrum2MeasId measId, bool statistics )
				: base( name, (int)measId, statistics )
			{
				this.measId = measId;
			}
			/// <summary>
			/// Used on members tied to no single measurement, such as ADCOverloaded, PowerAtFreq
			/// and the capture-data fields; Id then reports All.
			/// </summary>
			public Spectrum2ResultAttribute( String name )
				: base( name )
			{
				this.measId = Spectrum2MeasId.All;
			}
			public Spectrum2MeasId Id
			{
				get { return measId; }
			}
		}
		#endregion
	}
	#endregion

	#region Results Class
	/// <summary>
	/// Reads results through its handle. That is the owning Spectrum2's own handle when reached
	/// through Spectrum2.Results, or a separate results-set handle from GetResultsSet or
	/// GetDuplicateResults.
	/// </summary>
	[ResultClass( ResultClassType.Standard )]
	public class Spectrum2Results : Spectrum2Base
	{
		#region Member Variables
		/// <summary>
		/// Null until CaptureData is first read.
		/// </summary>
		private Spectrum2CaptureData captureData = null;

		#endregion

		#region Constructors
		/// <summary>
		/// Internal, so wrappers are only created by the owner classes here, with a handle already
		/// obtained from the library.
		/// </summary>
		internal Spectrum2Results( Spectrum2Base parent, IntPtr objectHandle )
			: base( parent, objectHandle )
		{
		}
		/// <summary>
		/// The library returns a fresh handle for the duplicate. This results object, not the
		/// Spectrum2, becomes its parent.
		/// </summary>
		public Spectrum2Results GetDuplicateResults()
		{
			IntPtr resultHandle;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ResultsSetDuplicate_Get( Handle, out resultHandle ) );
			return new Spectrum2Results( this, resultHandle );
		}
		#endregion
		#region Methods
        /// <summary>
        /// Takes both the measurement and the result type, so one call covers any measurement's
        /// statistics.
        /// </summary>
        public int GetIterationCount(Spectrum2MeasId measId, ResultType resultType)
        {
            int numIterations;
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_IterationCount_Get(Handle, measId, resultType, out numIterations));
            return numIterations;
        }
		#endregion
		#region Properties
		/// <summary>
		/// The library reports an integer, and any nonzero value reads as true.
		/// </summary>
		[Spectrum2.Spectrum2Result( "ADCOverloaded" )]
		public bool ADCOverloaded
		{
			get
			{
				int value;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_ADCOverloaded_Get( Handle, out value ) );
				return value!=0; }
		}
		#endregion
		#region Measurements
		#region Power vs Frequency 
		#region Power vs Frequency Trace
		/// <summary>
		/// Two calls: the first gets the point count, the second fills arrays of that size. Entries
		/// pair by index; a length of 3 gives three frequency offsets matched to three powers in
		/// TraceData.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PowerVsFreq", Spectrum2MeasId.PowerVsFreq, false, Trace=true )]
		public TraceData GetPowerVsFreqTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsFreq_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsFreq_GetTrace( Handle, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		/// <summary>
		/// Uses the same length query as the plain trace, then fills the arrays for the requested
		/// ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PowerVsFreq", Spectrum2MeasId.PowerVsFreq, true, Trace=true )]
		public TraceData GetPowerVsFreqTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsFreq_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_PowerVsFreq_GetTraceValue(Handle, resultType, freqOffsets, powers, length));
			return new TraceData( freqOffsets, powers );
		}

        #endregion Power vs Frequency Trace

        #endregion Power vs Frequency

        #region Average Spectral Power
        /// <summary>
        /// Single value of the plain result; the ResultType overload below gives its statistics.
        /// </summary>
        [Spectrum2.Spectrum2Result("AverageSpectralPower", Spectrum2MeasId.AverageSpectralPower, false)]
		public float AverageSpectralPower
		{
			get
			{
				float value;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_AverageSpectralPower_Get( Handle, out value ) );
				return value;
			}
		}

        /// <summary>
        /// Per-ResultType value of the same measurement.
        /// </summary>
        [Spectrum2.Spectrum2Result("AverageSpectralPower", Spectrum2MeasId.AverageSpectralPower, true)]
        public float GetAverageSpectralPower(ResultType type)
        {
            float value;
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_AverageSpectralPower_GetValue(Handle, type, out value));
            return value;
        }

        #endregion

		#region Power At Freq
		/// <summary>
		/// Takes a frequency offset and returns the power the library reports there. Its attribute
		/// has no measurement id, so Id reports All.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PowerAtFreq" )]
		public double GetPowerAtFreq( double freqOffset )
		{
			double power;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerAtFreq_Get( Handle, freqOffset, out power ) );
			return power;
		}
		#endregion

		#region NPeaks
		/// <summary>
		/// Read fresh from the library on every access.
		/// </summary>
		[Spectrum2.Spectrum2Result( "NPeaksNumPeaksFound", Spectrum2MeasId.NPeaks, false )]
		public int NPeaksNumPeaksFound
		{
			get
			{
				int numPeaksFound;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_NPeaks_NumPeaksFound_Get( Handle, out numPeaksFound ) );
				return numPeaksFound;
			}
		}
		/// <summary>
		/// Both arrays are sized from NPeaksNumPeaksFound, and the frequency array's length is
		/// passed as the capacity. With zero peaks found, both come back empty.
		/// </summary>
		[Spectrum2.Spectrum2Result( "NPeaksFoundPeaks", Spectrum2MeasId.NPeaks, false )]
		public void GetNPeaksFoundPeaks( out double[] frequency, out double[] power )
		{
			frequency = new double[NPeaksNumPeaksFound];
			power = new double[NPeaksNumPeaksFound];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_NPeaks_GetFoundPeaks( Handle, frequency, power, frequency.Length ) );
		}
		#endregion

		#region NoiseMarker
		#region NoiseMarker Trace
		/// <summary>
		/// The arrays are allocated powers first but passed frequency offsets first. TraceData gets
		/// the offsets as x and the powers as y.
		/// </summary>
		[Spectrum2.Spectrum2Result( "NoiseMarker", Spectrum2MeasId.NoiseMarker, false, Trace=true )]
		public TraceData GetNoiseMarkerTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_NoiseMarker_GetTraceLength( Handle, out length ) );
			double[] powers = new double[length];
			double[] freqOffsets = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_NoiseMarker_GetTrace( Handle, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		/// <summary>
		/// Same length query as the plain trace, then filled for the chosen ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "NoiseMarker", Spectrum2MeasId.NoiseMarker, true, Trace=true )]
		public TraceData GetNoiseMarkerTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_NoiseMarker_GetTraceLength( Handle, out length ) );
			double[] powers = new double[length];
			double[] freqOffsets = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_NoiseMarker_GetTraceValue( Handle, resultType, freqOffsets, powers, length ) );
            return new TraceData(freqOffsets, powers);
		}
		#endregion
		#endregion

		#region ACP
		/// <summary>
		/// Sized by GetACPResultsLength, then filled as one flat float array whose layout the
		/// library defines.
		/// </summary>
		[Spectrum2.Spectrum2Result( "ACP", Spectrum2MeasId.ACP, false )]
		public float[] GetACP()
		{
			float[] values = new float[GetACPResultsLength()];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ACP_Get( Handle, values, values.Length ) );
			return values;
		}
        /// <summary>
        /// Same sizing as the plain overload, filled for the chosen ResultType.
        /// </summary>
        [Spectrum2.Spectrum2Result("ACP", Spectrum2MeasId.ACP, true)]
        public float[] GetACP(ResultType resultType)
        {
            float[] values = new float[GetACPResultsLength()];
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_GetValues(Handle, resultType, values, values.Length));
            return values;
        }
		/// <summary>
		/// Shared by both GetACP overloads so that each array matches the count the library
		/// reports.
		/// </summary>
		[Spectrum2.Spectrum2Result( "ACPResultsLength" )]
		private int GetACPResultsLength()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ACP_GetResultsLength( Handle, out length ) );
			return length;
		}
		#endregion
		#region OBW
		/// <summary>
		/// Single value of the plain result; GetOBW gives its statistics.
		/// </summary>
		[Spectrum2.Spectrum2Result( "OBW", Spectrum2MeasId.OBW, false )]
		public double OBW
		{
			get
			{
				double obw;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_OBW_Get( Handle, out obw ) );
				return obw;
			}
		}
        /// <summary>
        /// Per-ResultType value of the same measurement.
        /// </summary>
        [Spectrum2.Spectrum2Result("OBW", Spectrum2MeasId.OBW, true)]
        public double GetOBW(ResultType type)
        {
            double obw;
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_OBW_GetValue(Handle, type, out obw));
            return obw;
        }
		/// <summary>
		/// Lower edge reported with the OBW result.
		/// </summary>
		[Spectrum2.Spectrum2Result( "OBWLowerFreq", Spectrum2MeasId.OBW, false )]
		public double OBWLowerFreq
		{
			get
			{
				double lowerOffset;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_OBW_LowerFreq_Get( Handle, out lowerOffset ) );
				return lowerOffset;
			}
		}
		/// <summary>
		/// Upper edge, the counterpart of OBWLowerFreq.
		/// </summary>
		[Spectrum2.Spectrum2Result( "OBWUpperFreq", Spectrum2MeasId.OBW, false )]
		public double OBWUpperFreq
		{
			get
			{
				double upperOffset;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_OBW_UpperFreq_Get( Handle, out upperOffset ) );
				return upperOffset;
			}
		}
		#endregion
		#region Spectrum Mask
		/// <summary>
		/// The library reports an integer: zero gives false and any other value gives true.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskPassFail", Spectrum2MeasId.SpectrumMaskPassFail, false )]
		public bool MaskPassFail
		{
			get
			{
				int passFail;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_PassFail_Get( Handle, out passFail ) );
				if ( passFail == 0 ) 
					return false;
				else
					return true;
			}
		}
		/// <summary>
		/// Read straight from the native result on each access.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskFailFreq", Spectrum2MeasId.SpectrumMaskFailFreq, false )]
		public double MaskFailFreq
		{
			get
			{
				double failFreq;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_FailFreq_Get( Handle, out failFreq ) );
				return failFreq;
			}
		}
		/// <summary>
		/// Returned as float, as the library writes it.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskFailLevel", Spectrum2MeasId.SpectrumMaskFailLevel, false )]
		public float MaskFailLevel
		{
			get
			{
				float failLevel;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_FailLevel_Get( Handle, out failLevel ) );
				return failLevel;
			}
		}
		/// <summary>
		/// Returned as float, like the other mask levels.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskRefLevel", Spectrum2MeasId.SpectrumMaskRefLevel, false )]
		public float MaskRefLevel
		{
			get
			{
				float refLevel;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_RefLevel_Get( Handle, out refLevel ) );
				return refLevel;
			}
		}
		/// <summary>
		/// Same two-call length-then-fill pattern as the power-versus-frequency trace.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskPowerVsFreq", Spectrum2MeasId.SpectrumMaskPowerVsFreq, false, Trace=true )]
		public TraceData GetMaskPowerVsFreqTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTrace( Handle, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		/// <summary>
		/// Filled for the chosen ResultType after the same length query.
		/// </summary>
		[Spectrum2.Spectrum2Result("MaskPowerVsFreq", Spectrum2MeasId.SpectrumMaskPowerVsFreq, true, Trace = true)]
		public TraceData GetMaskPowerVsFreqTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTraceValue( Handle, resultType, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		/// <summary>
		/// Offered only without a ResultType. Each call queries the length, then fills.
		/// </summary>
		[Spectrum2.Spectrum2Result( "MaskRefVsFreq", Spectrum2MeasId.SpectrumMaskRefVsFreq, false, Trace=true )]
		public TraceData GetMaskRefVsFreqTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_RefVsFreq_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Mask_RefVsFreq_GetTrace( Handle, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		#endregion

		#region Power vs Time
		#region Power vs Time Trace
		/// <summary>
		/// Here the x array holds time values rather than frequencies.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PowerVsTime", Spectrum2MeasId.PowerVsTime, false, Trace=true )]
		public TraceData GetPowerVsTimeTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsTime_GetTraceLength( Handle, out length ) );
			double[] time = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsTime_GetTrace( Handle, time, powers, length ) );
			return new TraceData( time, powers );
		}
		/// <summary>
		/// Same length query as the plain trace, filled for the chosen ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PowerVsTime", Spectrum2MeasId.PowerVsTime, true, Trace=true )]
		public TraceData GetPowerVsTimeTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsTime_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PowerVsTime_GetTraceValue( Handle, resultType, freqOffsets, powers, length ) );


			return new TraceData( freqOffsets, powers );
		}
		#endregion
		#endregion

		#region Freq vs Time
		#region Freq vs Time Trace
		/// <summary>
		/// The x array is time and the y array is frequency.
		/// </summary>
		[Spectrum2.Spectrum2Result( "FreqVsTime", Spectrum2MeasId.FreqVsTime, false, Trace=true )]
		public TraceData GetFreqVsTimeTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_FreqVsTime_GetTraceLength( Handle, out length ) );
			double[] time = new double[length];
			double[] freq = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_FreqVsTime_GetTrace( Handle, time, freq, length ) );
			return new TraceData( time, freq );
		}
		/// <summary>
		/// Same pairing as the plain trace, filled for the chosen ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "FreqVsTime", Spectrum2MeasId.FreqVsTime, true, Trace=true )]
		public TraceData GetFreqVsTimeTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_FreqVsTime_GetTraceLength( Handle, out length ) );
			double[] time = new double[length];
			double[] freq = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_FreqVsTime_GetTraceValue( Handle, resultType, time, freq, length ) );
			return new TraceData( time, freq );
		}
		#endregion
		#endregion

		#region Phase vs Time
		#region Phase vs Time Trace
		/// <summary>
		/// The x array is time and the y array holds phases.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PhaseVsTime", Spectrum2MeasId.PhaseVsTime, false, Trace=true )]
		public TraceData GetPhaseVsTimeTrace()
		{
			int length;
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_PhaseVsTime_GetTraceLength(Handle, out length));
            double[] time = new double[length];
            double[] phases = new double[length];
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_PhaseVsTime_GetTrace(Handle, time, phases, length));
            return new TraceData(time, phases);
		}
		/// <summary>
		/// Same length query, filled for the chosen ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "PhaseVsTime", Spectrum2MeasId.PhaseVsTime, true, Trace=true )]
		public TraceData GetPhaseVsTimeTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PhaseVsTime_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] phases = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_PhaseVsTime_GetTraceValue( Handle, resultType, freqOffsets, phases, length ) );
			return new TraceData( freqOffsets, phases );
		}
		#endregion
		#endregion
		#region Zero Span
		#region Zero Span Trace
		/// <summary>
		/// The x array is time and the y array holds powers.
		/// </summary>
		[Spectrum2.Spectrum2Result( "ZeroSpan", Spectrum2MeasId.ZeroSpan, false, Trace=true )]
		public TraceData GetZeroSpanTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ZeroSpan_GetTraceLength( Handle, out length ) );
			double[] time = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ZeroSpan_GetTrace( Handle, time, powers, length ) );
			return new TraceData( time, powers );
		}
		/// <summary>
		/// Same length query as the plain trace, filled for the chosen ResultType.
		/// </summary>
		[Spectrum2.Spectrum2Result( "ZeroSpan", Spectrum2MeasId.ZeroSpan, true, Trace=true )]
		public TraceData GetZeroSpanTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ZeroSpan_GetTraceLength( Handle, out length ) );
			double[] freqOffsets = new double[length];
			double[] powers = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_ZeroSpan_GetTraceValue( Handle, resultType, freqOffsets, powers, length ) );
			return new TraceData( freqOffsets, powers );
		}
		#endregion
		#endregion
		#region Ccdf
		#region Ccdf Trace
		/// <summary>
		/// Offered only without a ResultType; the library defines the x and y pairing.
		/// </summary>
		[Spectrum2.Spectrum2Result( "Ccdf", Spectrum2MeasId.Ccdf, false, Trace=true )]
		public TraceData GetCcdfTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Ccdf_GetTraceLength( Handle, out length ) );
			double[] xdata = new double[length];
			double[] ydata = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_Ccdf_GetTrace( Handle, xdata, ydata, length ) );
			return new TraceData( xdata, ydata );
		}
		#endregion
		#endregion
		#region Capture Power Versus Time
		#region Capture Power Versus Time Trace
		/// <summary>
		/// Length query followed by a fill, like every other trace.
		/// </summary>
		[ Spectrum2.Spectrum2Result( "CapturePowerVsTime", Spectrum2MeasId.CapturePowerVsTime, false, Trace=true )]
		public TraceData GetCapturePowerVsTimeTrace()
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_CapturePowerVsTime_GetTraceLength( Handle, out length ) );
			double[] xdata = new double[length];
			double[] yData = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_CapturePowerVsTime_GetTrace( Handle, xdata, yData, length ) );
			return new TraceData( xdata, yData );
		}
		/// <summary>
		/// Filled for the chosen ResultType after the same length query.
		/// </summary>
		[ Spectrum2.Spectrum2Result( "CapturePowerVsTime", Spectrum2MeasId.CapturePowerVsTime, true, Trace=true )]
		public TraceData GetCapturePowerVsTimeTrace( ResultType resultType )
		{
			int length;
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_CapturePowerVsTime_GetTraceLength( Handle, out length ) );
			double[] xdata = new double[length];
			double[] yData = new double[length];
			Utility.CheckError( Imports.afMeasureSpectrum2Dll_CapturePowerVsTime_GetTraceValue( Handle, resultType, xdata, yData, length ) );
			return new TraceData( xdata, yData );
		}	
		#endregion
		#endregion
		#endregion
		#region Capture Data
		/// <summary>
		/// Created once and on the same handle as this results object, so capture data always
		/// matches the results handle this wrapper holds.
		/// </summary>
		public Spectrum2CaptureData CaptureData
		{
			get
			{
				if ( captureData == null )
				{
					captureData = new Spectrum2CaptureData( this, Handle );
				}
				return captureData;
			}
		}
		#endregion
	}
	#endregion

	#region CaptureData Class
	/// <summary>
	/// Reads capture information through the handle of the Spectrum2Results that created it.
	/// </summary>
	[ResultClass( ResultClassType.Standard )]
	public class Spectrum2CaptureData : Spectrum2Base
	{
		internal Spectrum2CaptureData( Spectrum2Base parent, IntPtr objectHandle ) : base( parent, objectHandle )
		{
		}
        #region Methods
        [Spectrum2.Spectrum2Result("IQData")]
        public void GetIQData(out float[] IData, out float[] QData)
        {
            IData = new float[GetIQDataLength()];
            QData = new float[GetIQDataLength()];
            Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_IQData_Get( Handle, IData, QData, IData.Length ) );
        }
        /// <summary>
        /// Public so callers can size their own buffers; GetIQData also uses it.
        /// </summary>
        [Spectrum2.Spectrum2Result("IQDataLength")]
        public int GetIQDataLength()
        {
            int dataLength;
            Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_IQData_GetLength(Handle, out dataLength));
            return dataLength;
        }
		#region Properties
		/// <summary>
		/// Read from the capture through the shared handle on each access.
		/// </summary>
		[Spectrum2.Spectrum2Result( "CentreFrequency" )]
		public double CentreFrequency
		{
			get
			{
				double centreFreq;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_CentreFrequency_Get( Handle, out centreFreq ) );
				return centreFreq;
			}
		}
		/// <summary>
		/// Read through the same handle as the other capture fields.
		/// </summary>
		[Spectrum2.Spectrum2Result( "SamplingFrequency" )]
		public double SamplingFrequency
		{
			get
			{
				double samplingFreq;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_SamplingFrequency_Get( Handle, out samplingFreq ) );
				return samplingFreq;
			}
		}
		/// <summary>
		/// Returned as float, as the library writes it.
		/// </summary>
		[Spectrum2.Spectrum2Result( "CorrectionFactor" )]
		public float CorrectionFactor
		{
			get
			{
				float corrFactor;
				Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_CorrectionFactor_Get( Handle, out corrFactor ) );
				return corrFactor;
			}
		}

        /// <summary>
        /// Each of these getters is one native read with no caching.
        /// </summary>
        [Spectrum2.Spectrum2Result("FFTTime")]
        public double FFTTime
        {
            get
            {
                double fftTime;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_FFTTime_Get(Handle, out fftTime));
                return fftTime;
            }
        }
        /// <summary>
        /// Value stored with the capture.
        /// </summary>
        [Spectrum2.Spectrum2Result("RBW")]
        public double RBW
        {
            get
            {
                double rbw;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_RBW_Get(Handle, out rbw));
                return rbw;
            }
        }
        /// <summary>
        /// Value stored with the capture, read through the same handle.
        /// </summary>
        [Spectrum2.Spectrum2Result("Span")]
        public double Span
        {
            get
            {
                double rbw;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_Span_Get(Handle, out rbw));
                return rbw;
            }
        }
        /// <summary>
        /// Value stored with the capture.
        /// </summary>
        [Spectrum2.Spectrum2Result("CaptureTime")]
        public double CaptureTime
        {
            get
            {
                double rbw;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_CaptureTime_Get(Handle, out rbw));
                return rbw;
            }
        }
        /// <summary>
        /// Value stored with the capture.
        /// </summary>
        [Spectrum2.Spectrum2Result("VBW")]
        public double VBW
        {
            get
            {
                double rbw;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_VBW_Get(Handle, out rbw));
                return rbw;
            }
        }
        /// <summary>
        /// The library writes the enum directly, with the numbering shown on
        /// Spectrum2ConfigurationMode.
        /// </summary>
        [Spectrum2.Spectrum2Result("ConfigurationMode")]
        public Spectrum2ConfigurationMode ConfigurationMode
        {
            get
            {
                Spectrum2ConfigurationMode mode;
                Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureData_ConfigurationMode_Get(Handle, out mode));
                return mode;
            }
        }

        /// <summary>
        /// Marked UseResult = false; the two members marked that way here both return void.
        /// </summary>
        [Spectrum2.Spectrum2Result("Clear", UseResult = false)]
        public void Clear()
        {
            Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_Clear( Handle ) );
        }
        /// <summary>
        /// The file name is passed to the library unchanged.
        /// </summary>
        [Spectrum2.Spectrum2Result("Save", UseResult = false)]
        public void Save( String filename )
        {
            Utility.CheckError( Imports.afMeasureSpectrum2Dll_CaptureData_Save( Handle, filename ) );
        }

        #endregion
        #endregion
    }
    #endregion
}
