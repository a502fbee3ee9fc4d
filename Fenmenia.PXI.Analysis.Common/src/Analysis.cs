using System;

namespace Fenmenia.PXI.Analysis.Common
{
	/// <summary>
	/// Holds one x/y trace exactly as supplied. Nothing checks that the arrays are non-null or of
	/// equal length, so callers must not assume XData[i] has a matching YData[i].
	/// </summary>
	public class TraceData
	{
		private double[] xData;
		private double[] yData;
		
		/// <summary>
		/// Stores the array references without copying them. Later writes to the caller's arrays
		/// show through XData and YData, and writes through those properties reach the caller's
		/// arrays.
		/// </summary>
		public TraceData(double[] xData, double[] yData)
		{
			this.xData = xData;
			this.yData = yData;
		}
		
		public double[] XData
		{
			get
			{
				return xData;
			}
		}
		
		public double[] YData
		{
			get
			{
				return yData;
			}
		}
	}
	
	public class IQData
	{
		private float[] iData;
		private float[] qData;
		private IQDataKey keyData;
		
		/// <summary>
		/// Wraps tag and key in a new IQDataKey and chains to the other constructor, so both
		/// constructors end by assigning the same three fields.
		/// </summary>
		public IQData(float[] iData, float[] qData, double tag, double key) : this(iData, qData, new IQDataKey(tag, key))
		{
		}
		
		/// <summary>
		/// keyData is stored as given and may be null; the IQDataKey property then returns null.
		/// </summary>
		public IQData(float[] iData, float[] qData, IQDataKey keyData)
		{
			this.iData = iData;
			this.qData = qData;
			this.keyData = keyData;
		}
		
		public float[] IData
		{
			get
			{
				return iData;
			}
		}
		
		public float[] QData
		{
			get
			{
				return qData;
			}
		}
		
		/// <summary>
		/// The property has the same name as its type, which C# permits. Callers get the same key
		/// instance that was passed in or built by the chained constructor.
		/// </summary>
		public IQDataKey IQDataKey
		{
			get
			{
				return keyData;
			}
		}
	}
	
	/// <summary>
	/// Immutable pair of doubles: both fields are set only in the constructor and have no setters,
	/// so a key can be shared between IQData instances without either one changing it.
	/// </summary>
	public class IQDataKey
	{
		private double tag;
		private double key;
		
		public IQDataKey(double tag, double key)
		{
			this.tag = tag;
			this.key = key;
		}
		
		public double Tag
		{
			get
			{
				return tag;
			}
		}
		
		public double Key
		{
			get
			{
				return key;
			}
		}
	}

	/// <summary>
	/// Base for analysis failures; it only forwards the message to ApplicationException, so
	/// catching AnalysisException also catches AnalysisErrorException.
	/// </summary>
	public class AnalysisException : ApplicationException
	{
		public AnalysisException(string errorMessage) : base(errorMessage)
		{ }
	}

	/// <summary>
	/// Adds a MeasError code to the message so handlers can branch on the code instead of parsing
	/// text.
	/// </summary>
	public class AnalysisErrorException : AnalysisException
	{
		private MeasError errorCode;
		
		/// <summary>
		/// Uses the caller's text as the message unchanged; the code is kept separately and need
		/// not match the text.
		/// </summary>
		public AnalysisErrorException(MeasError errorCode, string errorString) : base(errorString)
		{
			this.errorCode = errorCode;
		}
		
		/// <summary>
		/// The message is computed before the base constructor runs. This is why GetErrorMessage is
		/// static: an argument to a base call cannot use instance members.
		/// </summary>
		public AnalysisErrorException(MeasError errorCode) : base(GetErrorMessage(errorCode))
		{
			this.errorCode = errorCode;
		}
		
		public MeasError ErrorCode
		{
			get
			{
				return errorCode;
			}
		}
		
		/// <summary>
		/// Maps each named MeasError value to fixed text. The switch names every member of the
		/// enum, so the default branch is reached only for integers cast to MeasError that no
		/// member defines. For example, (MeasError)(-17) formats through enum ToString as "Error
		/// Code: -17".
		/// </summary>
		private static string GetErrorMessage(MeasError error)
		{
			switch (error)
			{
				case MeasError.NoError:
					return "No error";
				case MeasError.UnknownError:
					return "Unknown Error";
				case MeasError.FailAllocMem:
					return "Failed to allocate memory";
				case MeasError.InvalidMemAddress:
					return "Invalid memory address";
				case MeasError.InvalidDllID:
					return "Invalid DLL object ID";
				case MeasError.InvalidInputParameter:
					return "Invalid input parameter";
				case MeasError.UnknownTraceType:
					return "Unknown trace type";
				case MeasError.NoTraceDataAvailable:
					return "No trace data available";
				case MeasError.InvalidSamplingFreq:
					return "Invalid sampling frequency";
				case MeasError.NoRisingEdge:
					return "Failed to find the rising power edge";
				case MeasError.IncompleteBurst:
					return "Incomplete burst";
				case MeasError.NoBurstDefined:
					return "No burst defined";
				case MeasError.InsufficientIQ:
					return "Insufficient IQ samples to analyze the signal";
				case MeasError.FailToSync:
					return "Failed to synchronize to the signal";
				case MeasError.NoResultAvailable:
					return "No measurement result available";
				case MeasError.ChannelIdentificationFailed:
					return "Channel identification failed";
				case MeasError.InvalidBufferSize:
					return "Invalid buffer size";
				case MeasError.InvalidSpectrumStitchSetup:
					return "Invalid spectrum stitch setup";
				case MeasError.InvalidDigitizerSpan:
					return "Invalid digitizer span";
				case MeasError.InvalidMeasurementSpan:
					return "Invalid measurement span";
				case MeasError.InvalidSpectrumStitchIndex:
					return "Invalid spectrum stitch index";
				case MeasError.InvalidSpectrum:
					return "Invalid or incomplete spectrum";
				case MeasError.InvalidSpectrumLength:
					return "Invalid spectrum length";
				case MeasError.InvalidSpectrumMaskDefinition:
					return "Invalid spectrum mask definition";
				case MeasError.InvalidSpectrumUnits:
					return "Invalid spectrum units";
				case MeasError.InvalidResolutionBW:
					return "Invalid resolution bandwidth";
				case MeasError.InvalidOccupiedBWPercentage:
					return "Invalid occupied bandwidth percentage";
				case MeasError.InvalidAcpParams:
					return "Invalid ACP parameters";
				case MeasError.InvalidSymbolRate:
					return "Invalid symbol rate";
				case MeasError.InvalidFFTSize:
					return "Invalid FFT size";
				case MeasError.InvalidSpectrumWindow:
					return "Invalid spectrum window";
				case MeasError.InvalidSpectrumWindowLength:
					return "Invalid spectrum window length";
				case MeasError.FailToAnalyseBurstProfile:
					return "Failed to analyze burst profile";
				case MeasError.InvalidSpectralFlatnessMode:
					return "Invalid spectral flatness mode";
				case MeasError.InvalidSpectralFlatnessDefinition:
					return "Invalid spectral flatness definition";
				case MeasError.FailToEstSymClkError:
					return "Failed to estimate symbol clock error";
				case MeasError.InvalidFilterType:
					return "Invalid filter type";
				case MeasError.InvalidFilterAlpha:
					return "Invalid filter alpha value";
				case MeasError.InvalidFilterBT:
					return "Invalid filter BT value";
				case MeasError.InvalidNumChannels:
					return "Invalid no. of channels";
				case MeasError.InvalidChannelBW:
					return "Invalid channel bandwidth";
				case MeasError.InvalidChannelSpacing:
					return "Invalid channel spacing";
				case MeasError.InvalidNumSpectrumMaskPoints:
					return "Invalid no. of spectrum mask points";
				case MeasError.InvalidSpectrumMaskFreq:
					return "Invalid spectrum mask frequency";
				case MeasError.InvalidSpectrumMaskLevel:
					return "Invalid spectrum mask level";
				case MeasError.InvalidSpectrumMaskLevelUnits:
					return "Invalid spectrum mask level units";
				case MeasError.InvalidSpectrumMaskMeasBW:
					return "Invalid spectrum mask measurement bandwidth";
				case MeasError.NoIQGateDefined:
					return "No IQ gate defined";
				case MeasError.InvalidIQGateStart:
					return "Invalid IQ gate start";
				case MeasError.InvalidIQGateLength:
					return "Invalid IQ gate length";
				case MeasError.InvalidSubset:
					return "The specified subset is invalid";
				case MeasError.InvalidKey:
					return "Invalid key for IQ data";
				case MeasError.DigitizerOptionRequired:
					return "IQ Data key does not contain required digitizer option";
				case MeasError.InvalidVideoBW:
					return "Invalid video bandwidth";
				case MeasError.InvalidChannelFreq:
					return "Invalid channel frequency";
				case MeasError.AnalyseFunctionDeprecated:
					return "The Analyse function is deprecated. Use the new AnalyseIQ function instead.";
				case MeasError.FunctionNotFound:
					return "Function not implemented";
				case MeasError.WManInvalidCarrierIndex:
					return "Invalid carrier index";
				case MeasError.WManInvalidChannelEqualiserMode:
					return "Invalid channel equaliser mode";
				case MeasError.WManOfdmaMaxNumZoneDefs:
					return "The maximum no. of zones have already been defined";
				case MeasError.WManOfdmaInvalidZoneID:
					return "Invalid zone definition ID";
				case MeasError.WManOfdmaDuplicateZoneID:
					return "Duplicate zone definition ID";
				case MeasError.WManOfdmaInvalidZoneDefinition:
					return "Invalid zone definition";
				case MeasError.WManOfdmaInvalidZoneType:
					return "Invalid zone type";
				case MeasError.WManOfdmaInvalidZoneBurstID:
					return "Invalid burst definition ID within the zone";
				case MeasError.WManOfdmaDuplicateZoneBurstID:
					return "Duplicate burst definition ID within the zone";
				case MeasError.WManOfdmaInvalidBurstDefinition:
					return "Invalid burst definition";
				case MeasError.WManOfdmaInvalidZoneLengthSymbolsOccupied:
					return "Invalid zone length, cannot remove symbols occupied by burst(s)";
				case MeasError.WManOfdmaInvalidZoneWidthSubchannelsOccupied:
					return "Invalid zone width, cannot remove subchannels occupied by burst(s)";
				case MeasError.WManOfdmaInvalidZoneLengthWrappedBursts:
					return "Invalid zone length, cannot change the no. of symbols in a zone with wrapped bursts defined";
				case MeasError.WManOfdmInvalidBurstID:
					return "Invalid burst definition ID";
				default:
					return string.Format("Error Code: {0}", error);
			}
		}
	}


	/// <summary>
	/// Flags enum, so measurements combine with bitwise OR. For example, MeasModAccuracy | MeasCcdf
	/// gives 0x0003, and testing (value &amp; MeasCcdf) != 0 finds that selection. MeasNotDefined
	/// is zero and therefore means nothing is selected.
	/// </summary>
	[Flags]
	public enum LteMeasurement
	{
		MeasNotDefined = 0,
		MeasModAccuracy = 0x0001,
		MeasCcdf = 0x0002,
		MeasSpectrum = 0x0004,
		MeasOccupiedBandwidth = 0x0008,
		MeasSpectrumMask = 0x0010,
		MeasAclr = 0x0020,
		MeasPower = 0x0040,
		MeasSyncToSlot = 0x0080,
		MeasReuseSync = 0x0100,
	}

	/// <summary>
	/// Also combined with bitwise OR. For example, LocateBurst | BurstPower gives 0x000C. No member
	/// uses bit 0x0020 or bits 0x0200 through 0x0800, and MeasCcdf sits at 0x1000.
	/// </summary>
	[Flags]
	public enum WManMeasurement
	{
		MeasNotDefined = 0,
		CWAveragePower = 0x0001,
		CWFreq = 0x0002,
		LocateBurst = 0x0004,
		BurstPower = 0x0008,
		ModAccuracy = 0x0010,
		MeasSpectrum = 0x0040,
		MeasOccupiedBandwidth = 0x0080,
		MeasSpectralMask = 0x0100,
		MeasCcdf = 0x1000,
	}
	/// <summary>
	/// Not a flags enum: the values run 0 through 24 with no gaps, and each value selects exactly
	/// one trace.
	/// </summary>
	public enum LteTraceData
	{
		TraceRawSpectrum = 0,
		TraceSpectrumForMask = 1,
		TraceSpectrumMask = 2,
		TraceCcdf = 3,
		TracePowerVsRB = 4,
		TracePowerRmsVsRB = 5,
		TracePowerVsSlot = 6,
		TracePowerRmsVsSlot = 7,
		TraceConstellation = 8,
		TraceEvmVsCarrier = 9,
		TraceEvmVsSymbol = 10,
		TraceEvmRmsVsCarrier = 11,
		TraceSpectrumFlatness = 12,
		TraceSpectrumFlatnessLowerLimit = 13,
		TraceSpectrumFlatnessUpperLimit = 14,
		TracePrachPowerVsTime = 15,
		TraceInBandEmissionsMeasurement = 16,
		TraceInBandEmissionsLimits = 17,
		TraceMagnitudeErrorVsCarrier = 18,
		TraceMagnitudeErrorVsSymbol = 19,
		TraceMagnitudeErrorRmsVsCarrier = 20,
		TracePhaseErrorVsCarrier = 21,
		TracePhaseErrorVsSymbol = 22,
		TracePhaseErrorRmsVsCarrier = 23,
		TraceTimeMaskPowerVsTime = 24,
	}

	/// <summary>
	/// Values run 0 through 17, one trace each. The numbering does not follow the order of the
	/// matching LteTraceData names, so the two enums cannot be cast into each other.
	/// </summary>
	public enum WManTraceData
	{
		SpectrumForMask = 0,
		PowerVsTime = 1,
		OfdmaZoneConstellation = 2,
		OfdmaZoneEvmVsCarrier = 3,
		OfdmaZoneEvmVsSymbol = 4,
		SpectralFlatness = 5,
		ClockErrorVsTime = 6,
		SpectralMask = 7,
		BurstConstellation = 8,
		BurstEvmVsCarrier = 9,
		BurstEvmVsSymbol = 10,
		SpectralFlatnessLowerLimit = 11,
		SpectralFlatnessUpperLimit = 12,
		OfdmConstellation = 13,
		OfdmEvmVsCarrier = 14,
		OfdmEvmVsSymbol = 15,
		Ccdf = 16,
		RawSpectrum = 17,
	}

	/// <summary>
	/// Zero means success and every failure code is negative. The general codes run from -1 to -56
	/// with -17 unassigned. The WMan codes sit in a separate block from -16384 to -16640, and
	/// FunctionNotFound is -32767. GetErrorMessage depends on these exact values, so existing
	/// numbers must not change.
	/// </summary>
	public enum MeasError
	{
		NoError = 0,
		UnknownError = -1,
		FailAllocMem = -2,
		InvalidMemAddress = -3,
		InvalidDllID = -4,
		InvalidInputParameter = -5,
		UnknownTraceType = -6,
		NoTraceDataAvailable = -7,
		InvalidSamplingFreq = -8,
		NoRisingEdge = -9,
		IncompleteBurst = -10,
		NoBurstDefined = -11,
		InsufficientIQ = -12,
		FailToSync = -13,
		NoResultAvailable = -14,
		ChannelIdentificationFailed = -15,
		InvalidBufferSize = -16,
		InvalidSpectrumStitchSetup = -18,
		InvalidDigitizerSpan = -19,
		InvalidMeasurementSpan = -20,
		InvalidSpectrumStitchIndex = -21,
		InvalidSpectrum = -22,
		InvalidSpectrumLength = -23,
		InvalidSpectrumMaskDefinition = -24,
		InvalidSpectrumUnits = -25,
		InvalidResolutionBW = -26,
		InvalidOccupiedBWPercentage = -27,
		InvalidAcpParams = -28,
		InvalidSymbolRate = -29,
		InvalidFFTSize = -30,
		InvalidSpectrumWindow = -31,
		InvalidSpectrumWindowLength = -32,
		FailToAnalyseBurstProfile = -33,
		InvalidSpectralFlatnessMode = -34,
		InvalidSpectralFlatnessDefinition = -35,
		FailToEstSymClkError = -36,
		InvalidFilterType = -37,
		InvalidFilterAlpha = -38,
		InvalidFilterBT = -39,
		InvalidNumChannels = -40,
		InvalidChannelBW = -41,
		InvalidChannelSpacing = -42,
		InvalidNumSpectrumMaskPoints = -43,
		InvalidSpectrumMaskFreq = -44,
		InvalidSpectrumMaskLevel = -45,
		InvalidSpectrumMaskLevelUnits = -46,
		InvalidSpectrumMaskMeasBW = -47,
		NoIQGateDefined = -48,
		InvalidIQGateStart = -49,
		InvalidIQGateLength = -50,
		InvalidSubset = -51,
		InvalidKey = -52,
		DigitizerOptionRequired = -53,
		InvalidVideoBW = -54,
		InvalidChannelFreq = -55,
		AnalyseFunctionDeprecated = -56,
		FunctionNotFound = -32767,
		WManInvalidCarrierIndex = -16384,
		WManInvalidChannelEqualiserMode = -16385,
		WManOfdmaMaxNumZoneDefs = -16512,
		WManOfdmaInvalidZoneID = -16513,
		WManOfdmaDuplicateZoneID = -16514,
		WManOfdmaInvalidZoneDefinition = -16515,
		WManOfdmaInvalidZoneType = -16516,
		WManOfdmaInvalidZoneBurstID = -16517,
		WManOfdmaDuplicateZoneBurstID = -16518,
		WManOfdmaInvalidBurstDefinition = -16519,
		WManOfdmaInvalidZoneLengthSymbolsOccupied = -16520,
		WManOfdmaInvalidZoneWidthSubchannelsOccupied = -16521,
		WManOfdmaInvalidZoneLengthWrappedBursts = -16522,
		WManOfdmInvalidBurstID = -16640,
	}

	public enum BitPattern
	{
		BitPatternAllOnes = 0,
		BitPatternAllZeros = 1,
		BitPatternPN9 = 2,
		BitPatternPN15 = 3,
	}

	public enum BurstDetectionMode
	{
		BurstDetectionModeDefault = 0,
		BurstDetectionModeAutoThreshold = 1,
	}
	
	public enum BurstProfileMode
	{
		BurstPeakPower = 0,
		BurstAveragePower = 1,
	}
	
	/// <summary>
	/// Gaussian and GaussianRect both have value 5, so they are the same value at run time. A
	/// switch cannot list both as separate cases, and the platform does not specify which name
	/// ToString returns for 5.
	/// </summary>
	public enum FilterType
	{
		None = 0,
		Rc = 1,
		Rrc = 2,
		HalfSine = 3,
		Rect = 4,
		Gaussian = 5,
		GaussianRect = 5,
		EdgeTx = 6,
		EdgeMeas = 7,
	}
	
	public enum FreqUnits
	{
		Hz = 0,
		kHz = 1,
		MHz = 2,
		GHz = 3,
	}
	
	/// <summary>
	/// Not defined is -1, so default(LteModType), which is 0, means Qpsk rather than undefined.
	/// </summary>
	public enum LteModType
	{
		LteModType_ModTypeNotDefined = -1,
		LteModType_Qpsk = 0,
		LteModType_16Qam = 1,
		LteModType_64Qam = 2,
	}
	
	/// <summary>
	/// Only Pass is zero; both non-pass outcomes are negative.
	/// </summary>
	public enum PassFailResult
	{
		Pass = 0,
		Fail = -1,
		NotAvailable = -2,
	}
	
	public enum PhaseUnits
	{
		Radians = 0,
		Degrees = 1,
	}

	/// <summary>
	/// Same layout as LteModType for the first three values, with Bpsk added at 3. The two are
	/// still distinct types and need an explicit cast between them.
	/// </summary>
	public enum WManModType
	{
		WManModType_ModTypeNotDefined = -1,
		WManModType_Qpsk = 0,
		WManModType_16Qam = 1,
		WManModType_64Qam = 2,
		WManModType_Bpsk = 3,
	}

	public enum SpecMaskLevelUnits
	{
		dBm = 0,
		dBr = 1,
	}
	
	public enum TimeUnits
	{
		s = 0,
		ms = 1,
		us = 2,
		ns = 3,
	}

	/// <summary>
	/// The values are indices 0 through 5, not bandwidths. Casting Bandwidth10MHz to int gives 3,
	/// not a frequency.
	/// </summary>
	public enum LteBandwidth
	{
		Bandwidth1M4Hz = 0,
		Bandwidth3MHz = 1,
		Bandwidth5MHz = 2,
		Bandwidth10MHz = 3,
		Bandwidth15MHz = 4,
		Bandwidth20MHz = 5,
	}

	/// <summary>
	/// Numbering starts at 1, so default(LteCyclicPrefixType), which is 0, names no member.
	/// </summary>
	public enum LteCyclicPrefixType
	{
		CyclicPrefixTypeNormal = 1,
		CyclicPrefixTypeExtended = 2,
	}

	public enum LteEvmWindowPosition
	{
		EvmWindowPositionLow = 0,
		EvmWindowPositionMiddle = 1,
		EvmWindowPositionHigh = 2,
	}

	public enum LteSubCarrierContentType
	{
		Dtx = 0,
		Pucch = 1,
		Pusch = 2,
		Srs = 3,
		PuschDmrs = 4,
		PucchDmrs = 5,
	}

	/// <summary>
	/// Each value equals the denominator in the member's name; for example, WManGuardPeriod_1over8
	/// is 8. The numeric value is therefore not the fraction itself.
	/// </summary>
	public enum WManGuardPeriod
	{
		WManGuardPeriod_1over32 = 32,
		WManGuardPeriod_1over16 = 16,
		WManGuardPeriod_1over8 = 8,
		WManGuardPeriod_1over4 = 4,
	}
	
	/// <summary>
	/// Not defined is -1, so default(WManLinkDirection), which is 0, is Uplink rather than
	/// undefined.
	/// </summary>
	public enum WManLinkDirection
	{
		LinkDirectionNotDefined = -1,
		Uplink = 0,
		Downlink = 1,
	}
	
	/// <summary>
	/// default(WManDLChEqMode) is 0, which is DLChEqPreamble, not DLChEqModeNotDefined.
	/// </summary>
	public enum WManDLChEqMode
	{
		DLChEqModeNotDefined = -1,
		DLChEqPreamble = 0,
		DLChEqPreambleAndPilots = 1,
	}
	
	/// <summary>
	/// default(WManULChEqMode) is 0, which is ULChEqNoEqualisation, not ULChEqModeNotDefined.
	/// </summary>
	public enum WManULChEqMode
	{
		ULChEqModeNotDefined = -1,
		ULChEqNoEqualisation = 0,
		ULChEqPilotsOnly = 1,
	}
	
	public enum SpectralFlatnessMode
	{
		SpectralFlatnessStandard = 0,
		SpectralFlatnessUser = 1,
	}
	
	/// <summary>
	/// SpectralFlatnessUser is 1 here and also in SpectralFlatnessMode, but value 0 names a
	/// different standard in each enum, so casting between the two types is only meaningful for the
	/// user mode.
	/// </summary>
	public enum WManSpectralFlatnessMode
	{
		SpectralFlatnessStd80216e2005 = 0,
		SpectralFlatnessUser = 1,
		SpectralFlatnessStdWiMaxForum = 2,
	}
	
	/// <summary>
	/// Not defined is -1; a zero-initialised field is SpectralMaskDefault10MHz.
	/// </summary>
	public enum WManSpectralMaskType
	{
		SpectralMaskNotDefined = -1,
		SpectralMaskDefault10MHz = 0,
		SpectralMaskDefault20MHz = 1,
		SpectralMaskUserDefined = 2,
		SpectralMaskBandClass3a5MHz = 3,
		SpectralMaskBandClass3a10MHz = 4,
	}
}
