namespace Fenmenia.PXI.Analysis {
	using System;
	using System.Runtime.InteropServices;
	using Fenmenia.PXI.Analysis.Common;

	/// <summary>
	/// 
	/// Defines the LTE TDD signal analysis configuration. 
	/// 
	/// Properties for the LTE TDD signal analysis are grouped into the following four 
	/// categories:
	/// 
	/// Tracking: Controls the function of the signal analysis to track synchronisation 
	/// to the input LTE signal. 
	/// 
	/// Analysis: Controls aspects of the analysis that are common to all measurements. 
	/// 
	/// LTE Signal Description: Controls aspects of the analysis that require information 
	/// about the formatting of the input signal. This includes information about 
	/// the cyclic prefix length, cell identity and whether various logical trans-port 
	/// channels are present in the signal. 
	/// 
	/// Measurements: Controls how the available measurements are to be made. Alternatively, 
	/// property settings in the other categories such as Limits control how the 
	/// measurement results will be interpreted. In TDD mode, measurements can be 
	/// made in three distinct formats - generic frame, specific uplink or specific 
	/// downlink. The "Analysis Mode" property determines which format will be used. 
	/// 
	/// </summary>
	public class LteTddConfiguration : LteTddBase {
		private LteTddPuschCollection pusch = null;
		private LteTddPucchCollection pucch = null;

		internal LteTddConfiguration(IntPtr objectHandle) : base(objectHandle) { } 


		/// <summary>
		/// Gets the minimum sampling frequency at which a signal must be captured in order to perform
		/// the given measurements.
		/// </summary>
		public double GetMinSamplingFreq(LteMeasurement measurements) {
			double returnValue;
			Utility.CheckError(Imports.afLteTddDll_GetMinSamplingFreq(Handle, measurements, out returnValue));
			return returnValue;
		}


		/// <summary>
		/// Gets the recommended sampling frequency at which a signal needs to be captured to
		/// ensure sufficient accuracy on the results for the given measurements.
		/// </summary>
		public double GetRecommendedSamplingFreq(LteMeasurement measurements) {
			double returnValue;
			Utility.CheckError(Imports.afLteTddDll_GetRecommendedSamplingFreq(Handle, measurements, out returnValue));
			return returnValue;
		}


		/// <summary>
		/// Gets the sample length in seconds of the shortest signal that could potentially
		/// be analysed with all of the given measurements.
		/// </summary>
		public double GetMinMeasurementSpan(LteMeasurement measurements) {
			double returnValue;
			Utility.CheckError(Imports.afLteTddDll_GetMinMeasurementSpan(Handle, measurements, out returnValue));
			return returnValue;
		}


		/// <summary>
		/// The sampling rate at which the input signal was (or will be) captured.
		/// </summary>
		public double SamplingFreq {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_SamplingFreq_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_SamplingFreq_Set(Handle, value));
			}
		}



		/// <summary>
		/// The level of calibration applied to the input.
		/// </summary>
		public float RfLevelCal {
			get {
				float returnValue;
				Utility.CheckError(Imports.afLteTddDll_RfLevelCal_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_RfLevelCal_Set(Handle, value));
			}
		}



		/// <summary>
		/// The span of the digitiser. This is the maximum amount of input data that can be read 
		/// in one shot from the digitiser at the maximum sampling frequency.
		/// </summary>
		public double DigitizerSpan {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_DigitizerSpan_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_DigitizerSpan_Set(Handle, value));
			}
		}



		/// <summary>
		/// The required length (in seconds) of the input data to be analysed.
		/// </summary>
		public double MeasurementSpan {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_MeasurementSpan_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_MeasurementSpan_Set(Handle, value));
			}
		}



		/// <summary>
		/// Returns the number of stitches that are currently required for producing a spectrum
		/// at the current sampling frequency and resolution bandwidth.
		/// </summary>
		public int SpectrumNumStitches {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_NumStitches_Get(Handle, out returnValue));
				return returnValue;
			}
		}



		/// <summary>
		/// Set to the stitch index from which you want to generate results from (get value larger
		/// than the number of available stitches to request all within the current sweep)
		/// </summary>
		public int SpectrumStitchIndex {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_StitchIndex_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Spectrum_StitchIndex_Set(Handle, value));
			}
		}



		/// <summary>
		/// Returns the offset in Hz from the centre frequency of this stitch to the centre
		/// of the first sweep of the stitch
		/// </summary>
		public double SpectrumStitchOffsetFreq {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_StitchOffsetFreq_Get(Handle, out returnValue));
				return returnValue;
			}
		}



		/// <summary>
		/// The x-axis marker position for spectrum traces. 
		/// </summary>
		public double SpectrumFreqAxisCentre {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_FreqAxis_Centre_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Spectrum_FreqAxis_Centre_Set(Handle, value));
			}
		}


		/// <summary>
		/// The x-axis scale Units for spectrum traces. 
		/// </summary>
		public FreqUnits SpectrumFreqAxisScaleUnits {
			get {
				FreqUnits returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_FreqAxis_Scale_Units_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Spectrum_FreqAxis_Scale_Units_Set(Handle, value));
			}
		}



		/// <summary>
		/// Sets the ACLR configuration for the upper and lower measurements. Channels are measured
		/// in the order that they appear in the provided arrays.
		/// 
		/// Channels need not be continuous, or in ascending frequency/channel number order. Up to 11
		/// channels pairs may be configured. If fewer pairs are supplied they will be used in the order provided
		/// in the arrays. The measurement channel will occur where chanFreq is 0 (typically the first element).
		/// If chanFreq is negative, that channel is in the lower band.
		/// 
		/// Note that adjacent channel meausurement offset is derived from the channel gaps.
		/// </summary>
		/// <param name="chanFreqs">Channel frequencies (in Hz)</param>
		/// <param name="chanBWs">Channel measurement bandwidths</param>
		/// <param name="chanAlphas">Channel measurement alphas</param>
		public void SetAclrConfig(double[] chanBWs, double[] chanFreqs, float[] chanAlphas) {
			// Each index across the three arrays describes one channel, so all three arrays must
			// have the same length. The length of chanBWs is passed to the engine as the channel
			// count for every array.
			if(chanBWs.Length != chanFreqs.Length) {
				throw new AnalysisException("Array size mismatch between chanFreqs and chanBWs");
			}
			if(chanBWs.Length != chanAlphas.Length) {
				throw new AnalysisException("Array size mismatch between chanAlphas and chanBWs");
			}
			// The engine reads the arrays in the order given, which sets the order in which the
			// channels are measured. An empty set of arrays passes the length checks and is sent
			// with a count of 0.
			Utility.CheckError(Imports.afLteTddDll_Aclr_SetConfig(Handle, chanBWs, chanFreqs, chanAlphas, chanBWs.Length));
		}


		/// <summary>
		/// Returns the ACLR configuration for the upper and lower measurements. Channels are measured
		/// in the order that they appear in the provided arrays.
		/// 
		/// Channels need not be continuous, or in ascending frequency/channel number order. Up to 11
		/// channels pairs may be configured. If fewer pairs are supplied they will be used in the order provided
		/// in the arrays. The measurement channel will occur where chanFreq is 0 (typically the first element).
		/// If chanFreq is negative, that channel is in the lower band.
		/// 
		/// Note that adjacent channel meausurement offset is derived from the channel gaps.
		/// </summary>
		/// <param name="chanFreqs">Channel frequencies (in Hz)</param>
		/// <param name="chanBWs">Channel measurement bandwidths</param>
		/// <param name="chanAlphas">Channel measurement alphas</param>
		public void GetAclrConfig(out double[] chanBWs, out double[] chanFreqs, out float[] chanAlphas) {
			// The arrays are sized from AclrNumChannels, read once for each array. If the
			// configuration changes between those reads, the three arrays could end up with
			// different lengths.
			chanBWs =new double[AclrNumChannels];
			chanFreqs = new double[AclrNumChannels];
			chanAlphas = new float[AclrNumChannels];
			// chanBWs.Length is passed as the capacity for all three buffers. This only holds
			// because all three are allocated from the same count just above.
			Utility.CheckError(Imports.afLteTddDll_Aclr_GetConfig(Handle, chanBWs, chanFreqs, chanAlphas, chanBWs.Length));
		}


		/// <summary>
		/// The number of ACLR channel pairs that pass verification. Each channel pair consists of a lower and upper channel.
		/// The measurement channel will occur where chanFreq is 0 (typically the first element).
		/// </summary>
		public int AclrNumChannels {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Aclr_NumChannels_Get(Handle, out returnValue));
				return returnValue;
			}
		}


		/// <summary>
		/// Defines the type of spectrum mask limits to be used in LTE TDD measurements. 
		///<br>
		/// Limits for the LTE TDD transmitter spectrum emissions measurements are defined by 
		/// the 3GPP standards specification TS 36.104 using a spectrum emissions mask with 
		/// one of two standard limit lines depending on the eUTRA band. In some cases, i.e. 
		/// for some types of base stations, certain eUTRA bands have more stringent limits 
		/// defined by the 3GPP specifications. The standard masks can be modified to include 
		/// additional spectrum lines if a regional body imposes additional restrictions on 
		/// the transmit emissions - this can be enabled by setting "UserDefined". 
		/// </summary>
		public LteTddSpectrumMask SpectrumMaskType {
			get {
				LteTddSpectrumMask returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_Type_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_Type_Set(Handle, value));
			}
		}



	/// <summary>
	/// Sets the transmit spectrum user defined mask points. The user mask is only applied if SpectrumMaskType is set
	/// to LteTddSpectrumMask.LteTddSpectrumMask_UserDefined
	/// </summary>
	/// <param name="maskFreqs">Frequency of mask points in Hz from carrier</param>
	/// <param name="maskLevels">Level of mask points in dB relative to carrier peak</param>
	/// <param name="maskMeasBWs">Integration bandwith of mask points in Hz</param>
	public void SetSpectrumMaskUserDefined(double[] maskFreqs, float[] maskLevels, double[] maskMeasBWs) {
		// Mask points are matched by index across the three arrays, so a length mismatch is
		// rejected before any data reaches the engine.
		if(	maskFreqs.Length != maskLevels.Length) {
			throw new AnalysisException("Array size mismatch between maskLevels and maskFreqs");
		}
		if(	maskFreqs.Length != maskMeasBWs.Length) {
			throw new AnalysisException("Array size mismatch between maskMeasBWs and maskFreqs");
		}
		// maskFreqs.Length is sent as the point count for all three arrays. The checks above
		// guarantee that it matches the other two.
		Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_SetUserDefined(Handle, maskFreqs, maskLevels, maskMeasBWs, maskFreqs.Length));
	}


	/// <summary>
	/// Gets the transmit spectrum user defined mask points. The user mask is only applied if SpectrumMaskType is set
	/// to LteTddSpectrumMask.LteTddSpectrumMask_UserDefined.
	/// </summary>
	/// <param name="maskFreqs">Frequency of mask points in Hz from carrier</param>
	/// <param name="maskLevels">Level of mask points in dB relative to carrier peak</param>
	/// <param name="maskMeasBWs">Integration bandwith of mask points in Hz</param>
	public void GetSpectrumMaskUserDefined(out double[] maskFreqs, out float[] maskLevels, out double[] maskMeasBWs) { 
		// SpectrumMaskNumUserPoints is a native call, and it is made once for each buffer. With no
		// user points, the caller gets three empty arrays.
		maskFreqs = new double[SpectrumMaskNumUserPoints];
		maskLevels = new float[SpectrumMaskNumUserPoints];
		maskMeasBWs = new double[SpectrumMaskNumUserPoints];
		// The engine fills the buffers in place. Their shared length tells it how many points it
		// may write.
		Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_GetUserDefined(Handle, maskFreqs, maskLevels, maskMeasBWs, maskFreqs.Length));
	}


	

	/// <summary>
	/// The number of frequency-dependent transmit spectrum mask points (mask lines). 
	/// </summary>
	private int SpectrumMaskNumUserPoints {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_NumUserPoints_Get(Handle, out returnValue));
				return returnValue;
			}
		}



		/// <summary>
		/// Resets the transmit spectrum user defined mask to default values.
		/// The user mask is only applied if SpectrumMaskType is set to LteTddSpectrumMask.LteTddSpectrumMask_UserDefined 
		/// </summary>
		public void SpectrumMaskResetUserDefined() {
			// After a reset, the mask point count can change. Any arrays read earlier from
			// GetSpectrumMaskUserDefined may then be out of date.
			Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_ResetUserDefined(Handle));
		}


		/// <summary>
		/// The current UE uplink-downlink configuration (See 36.211 section 4.2.Table 4.2-2)
		/// </summary>
		public int UplinkDownlinkConfiguration {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_UplinkDownlinkConfiguration_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_UplinkDownlinkConfiguration_Set(Handle, value));
			}
		}

		/// <summary>
		/// The current UE special subframe configuration (See 36.211 section 4.2 Table 4.2-1)
		/// </summary>
		public int SpecialSubframeConfiguration {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_SpecialSubframeConfiguration_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_SpecialSubframeConfiguration_Set(Handle, value));
			}
		}


		/// <summary>
		/// Determines whether more than one carrier may be present in the input signal. 
		/// By default it is assumed that only one is present. 
		/// </summary>
		public LteTddSignalComposition SignalComposition {
			get {
				LteTddSignalComposition returnValue;
				Utility.CheckError(Imports.afLteTddDll_SignalComposition_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_SignalComposition_Set(Handle, value));
			}
		}



		/// <summary>
		/// Selects which analysis mode to use - the three analysis modes are 'Generic Frame',
		/// 'Specific Uplink' and 'Specific Downlink'.
		/// 
		/// Generic frame mode will decide the uplink or downlink status of each subframe based on
		/// the vendor spec frame structure type given in uplink downlink config property
		/// when tracking is off, or based upon the mapping of allocations of the received signal
		/// if tracking is on. Bear in mind that, in this mode, the uplink downlink config is largely
		/// ignored, even when tracking is off, because the calculations depend only on the current
		/// signal which is being tracked rather than the expected signal.
		/// 
		/// Specific uplink will care only about the uplink subframes but will ignore all other
		/// subframes in the input signal. Their status must still be given in the uplink downlink config
		/// property, and the analysis is performed on the relevant parts of the uplink subframes only.
		/// 
		/// Specific downlink will care only about the downlink subframes, but will ignore all
		/// other uplink subframes. The uplink downlink config property still applies but the analysis
		/// is performed only on downlink subframes.
		/// </summary>
		public LteTddAnalysisMode AnalysisMode {
			get {
				LteTddAnalysisMode returnValue;
				Utility.CheckError(Imports.afLteTddDll_AnalysisMode_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_AnalysisMode_Set(Handle, value));
			}
		}



		/// <summary>
		/// The channel bandwidth
		/// </summary>
		public LteBandwidth Bandwidth {
			get {
				LteBandwidth returnValue;
				Utility.CheckError(Imports.afLteTddDll_Bandwidth_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Bandwidth_Set(Handle, value));
			}
		}



		/// <summary>
		/// Maximum number of resource blocks for the current Bandwidth
		/// </summary>
		public int MaxNumResourceBlocks {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_MaxNumResourceBlocks_Get(Handle, out returnValue));
				return returnValue;
			}
		}


		/// <summary>
		/// Maximum number of resource blocks for specified Bandwidth
		/// </summary>
		public int GetMaxNumResourceBlocks(LteBandwidth bandwidth) {
			int returnValue;
			Utility.CheckError(Imports.afLteTddDll_GetMaxNumResourceBlocks(Handle, bandwidth, out returnValue));
			return returnValue;
		}


		/// <summary>
		/// The Cell ID. For a 'Generic Frame' measurement, the expected input signal should have
		/// CellID with a value of 0 to signify unknown (patterns with unknown ID use CellID 0),
		/// or a valid value of 1 to 503. For specific uplink or specific downlink measurements
		/// the valid range is 0 to 503.
		/// </summary>
		public int CellID {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_CellID_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_CellID_Set(Handle, value));
			}
		}



		/// <summary>
		/// The Cyclic Prefix type of the input LTE signal.
		/// 
		/// NOTE: This has no effect on Downlink subframes when uplink-downlink-config
		/// is set such that the uplink cyclic prefix type does not match the downlink cyclic
		/// prefix type, or when analysis mode is set to specific downlink. In those
		/// cases, for proper function, you must set DownlinkCycicPrefixType to match
		/// the downlink signal type and leave this CyclicPrefixType as it is.
		/// </summary>
		public LteCyclicPrefixType CyclicPrefixType {
			get {
				LteCyclicPrefixType returnValue;
				Utility.CheckError(Imports.afLteTddDll_CyclicPrefixType_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_CyclicPrefixType_Set(Handle, value));
			}
		}


		/// <summary>
		/// The Cyclic Prefix type of the Downlink framesin the input LTE signal.
		/// This is applicable when signal composition is Single Carrier and the uplink-downlink-config
		/// is set such that the uplink cyclic prefix type does not match the downlink cyclic
		/// prefix type, or when analysis mode is set to Specific Downlink. In any other
		/// case, this is unapplicable and CyclicPrefixType sets the cyclic prefix type
		/// of all frames.
		/// </summary>
		public LteCyclicPrefixType DownlinkCyclicPrefixType {
			get {
				LteCyclicPrefixType returnValue;
				Utility.CheckError(Imports.afLteTddDll_Downlink_CyclicPrefixType_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Downlink_CyclicPrefixType_Set(Handle, value));
			}
		}


		/// <summary>
		/// The number of time domain symbols per slot. This is 6 for extended cyclic prefix and 7 for normal. 
		/// </summary>
		public int NumSymbolsPerSlot {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_NumSymbolsPerSlot_Get(Handle, out returnValue));
				return returnValue;
			}
		}


		/// <summary>
		/// The EVM window position. The EVM and other symbol-level results are measured over
		/// the EVM window, which is the set of samples which are included in the FFT for a given 
		/// symbol. All but one of the samples in the window have to be within the cyclic prefix 
		/// of the given symbol (and thus are considered to be inter-symbol interference), so the EVM 
		/// window can only be set to its extreme start position (earliest possible samples) 
		/// or extreme end position (latest possible samples). 
		///
		/// NOTE: Setting this to Any is NOT compliant to 3GPP 36.521 section 6.5.2.4.3. Any other 
		/// method is compliant.
		/// </summary>
		public LteEvmWindowPosition EvmWindowPosition {
			get {
				LteEvmWindowPosition returnValue;
				Utility.CheckError(Imports.afLteTddDll_Evm_WindowPosition_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Evm_WindowPosition_Set(Handle, value));
			}
		}



		/// <summary>
		/// The index of the slot in which synchronisation is expected.
		///
		/// NOTE: For specific uplink analysis, this is always considered to be 0 so this 
		/// property is unapplicable.
		/// </summary>
		public int SyncSlot {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_SyncSlot_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_SyncSlot_Set(Handle, value));
			}
		}



		/// <summary>
		/// The number of slots to analyse.
		///
		/// NOTE: For specific uplink analysis, this overrides the setting of NumSlotsToAnalyseIncludeAll
		/// and is forcibly set to 2 such that only the two uplink slots in each uplink
		/// subframe are analysed.
		/// </summary>
		public int NumSlotsToAnalyse {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_NumSlotsToAnalyse_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_NumSlotsToAnalyse_Set(Handle, value));
			}
		}



		/// <summary>
		/// Determines whether the captured waveform contains a multiple of ten milliseconds or not.
		/// Setting this to true means that the S/W will not explicitly demand the capture of more data,
		/// but rather it will assume that the measurement window has been set to include this 
		/// additional requirement.
		/// 
		/// Alternatively, we may leave this set to false (its default) and capture ten milliseconds
		/// of data at a time.
		///
		/// NOTE: For specific uplink analysis, this setting has no effect since only
		/// the first two slots of any uplink subframe ever need to be analysed.
		/// </summary>
		public bool NumSlotsToAnalyseIncludeAll {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_NumSlotsToAnalyse_IncludeAll_Get(Handle, out returnValue));
				// The engine reports flags as integers. Any nonzero value counts as true, not just
				// the -1 that the setter writes.
				if (returnValue == 0) { return false; } return true;
			}
			set {
				// True is written to the engine as -1 and false as 0. Every bool property in this
				// class uses this same convention.
				Utility.CheckError(Imports.afLteTddDll_NumSlotsToAnalyse_IncludeAll_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Determines whether the number of resource blocks is known in advance, or whether it must be determined automatically.
		/// 
		/// When set to true, the number of resource blocks may be determined from side information.
		/// 
		/// When set to false, the number of resource blocks may not be determined from side information 
		/// and property value ResourceBlockAllocated will be set appropriately.
		/// 
		/// By default, this property is set to false.
		/// 
		/// NOTE: For specific uplink analysis, the uplink downlink config property is used to determined
		/// the number of resource blocks regardless of this settings.
		/// </summary>
		public bool ResourceBlockAutoDetect {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_ResourceBlock_AutoDetect_Get(Handle, out returnValue));
				// Any nonzero value read back is treated as true.
				if (returnValue == 0) { return false; } return true;
			}
			set {
				// The engine's encoding is -1 for true and 0 for false.
				Utility.CheckError(Imports.afLteTddDll_ResourceBlock_AutoDetect_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Determines whether or not amplitude tracking is to be performed. 
		/// 
		/// </summary>
		public bool TrackingAmplitude {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Tracking_Amplitude_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Tracking_Amplitude_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Determines whether or not phase tracking is to be performed. 
		/// 
		/// </summary>
		public bool TrackingPhase {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Tracking_Phase_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Tracking_Phase_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Determines whether or not timing tracking is to be performed. 
		/// 
		/// </summary>
		public bool TrackingTiming {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Tracking_Timing_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Tracking_Timing_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Extended lock range in frequency results in no signal found in case of low RF level/mm wave. Setting this property
		/// to false will result in signal search from -4kHz to +4kHz only rather than -5kHz to +5kHz. This will result in
		/// faster sync and can address issues with a low signal to noise ratio, but will reduce the possible dynamic range
		/// of the signal analysis.		
		/// </summary>
		public bool EnableExtendedFreqLock {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_EnableExtendedFreqLock_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_EnableExtendedFreqLock_Set(Handle, value ? -1 : 0));
			}
		}




		/// <summary>
		/// The index of the carrier to analyse by default, which is used whenever multiple carrier bandwidths are not present.
		/// In this case, users do not have to specify the index whenever calling measurements with the arguments carrierIndex and
		/// ccMask. If the value of this property exceeds the number of carriers in the measurement, zero will be used instead.
		/// 
		/// NOTE that, when using CA and a cell is configured for two carriers and only one is switched on, the index will be
		/// the same property (TransmittingCarrierIndex) since its purpose is to relate the resultant measurements with their
		/// relative position in the configured carriers array.
		/// </summary>
		public int CarrierIndex {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_CarrierIndex_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_CarrierIndex_Set(Handle, value));
			}
		}


		/// <summary>
		/// Determines whether the (frequency domain power) trace data structure includes a
		/// full set of subcarriers (e.g. 1200 for 20MHz) corresponding to the entire bandwidth,
		/// or whether it includes only the subcarriers of the carriers which have been allocated
		/// with resource blocks (but too many of course if there are guard bands).
		///
		/// NOTE: If there are multiple carriers and only one is switched on, this property
		/// has no effect and the trace data will not include all of the subcarriers unless
		/// it is switched on.
		/// </summary>
		public bool TraceDataIncludeNonAllocCarriers {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_TraceData_IncludeNonAllocCarriers_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_TraceData_IncludeNonAllocCarriers_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// Determines which slot index to generate results for. This is only relevant
		/// when there are uplink and downlink channels switched on in the same carrier.
		/// 
		/// For Generic Frame and Specific Downlink analysis modes this value may be from 0 to 19
		/// to request the trace data for any of the 20 slots in a radio frame. For Specific Uplink analysis
		/// this value is ignored and any trace data requested must be for only part of that frame.
		/// </summary>
		public int TraceDataSlotIndex {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_TraceData_SlotIndex_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_TraceData_SlotIndex_Set(Handle, value));
			}
		}



		/// <summary>
		/// Gets the measurement bandwidth used in ACLR measurements. This bandwidth will be either as defined
		/// in the standard, or the signal bandwidth if insufficient bandwidth is available.
		/// </summary>
		public double GetAclrMeasBandwidth(LteBandwidth bandwidth) {
			double returnValue;
			Utility.CheckError(Imports.afLteTddDll_Aclr_GetMeasBandwidth(Handle, bandwidth, out returnValue));
			return returnValue;
		}

		/// <summary>
		/// For Specific Uplink mode, this determines whether or not there is a half subcarrier offset
		/// (of +/- 7.5 kHz) for the SC-FDMA signal subcarriers. If a base station is requested to have
		/// an offset but the UE is configured without an offset (vice versa) or there is a mismatch in
		/// the timing between the base station and UE (i.e. slot offset in DL and UL), sync detection
		/// is erroneous and the normal results are not returned. This property allows the S/W to find
		/// sync signals when there is a difference in the subcarrier +/- 7.5kHz offset between the base
		/// station and UE. However, setting this property will not yield the correct results
		/// if the subcarriers are misaligned (since there is no shifting operation performed in the S/W).
		///
		/// NOTE: If equipment used is a simulator, this property should not be set since the
		/// simulator does not apply the offset. For a simulator, sync detection is optimal if the
		/// timing between the simulator UE and a base station is also optimally set.
		/// 
		/// NOTE: For analysis modes other than Specific Uplink, this property has no effect.
		/// </summary>
		public bool UplinkHalfSubcarrierShift {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_HalfSubcarrierShift_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Uplink_HalfSubcarrierShift_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// Determines whether or not a Physical Uplink Shared Channel is present in the signal.
		/// This must be set to true if it is present, so that its properties will be available to set,
		/// as well as the PUSCH-level results accordingly.
		/// </summary>
		public bool PuschPresent {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_PuschPresent_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_PuschPresent_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// Determines whether or not a Physical Uplink Control Channel is present in the signal.
		/// This must be set to true if it is present, so that its properties will be available to set,
		/// as well as the PUCCH-level results accordingly.
		/// </summary>
		public bool PucchPresent {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_PucchPresent_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_PucchPresent_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// Determines whether or not a Sounding Reference Signal (SRS) is present in the signal.
		/// This must be set to true if it is present, so that its properties will be available to set,
		/// as well as the SRS-level results accordingly.
		/// </summary>
		public bool SrsPresent {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_SrsPresent_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_SrsPresent_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// Determines whether or not a Physical Random Access Channel is present in the signal.
		/// This must be set to true if it is present, so that its properties will be available to set,
		/// as well as the PRACH-level results accordingly.
		/// </summary>
		public bool PrachPresent {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_PrachPresent_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_PrachPresent_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// The threshold used for declaring rising edge of a burst.
		/// </summary>
		public float BurstRisingEdgeThreshold {
			get {
				float returnValue;
				Utility.CheckError(Imports.afLteTddDll_Burst_RisingEdge_Threshold_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Burst_RisingEdge_Threshold_Set(Handle, value));
			}
		}



		/// <summary>
		/// The threshold used for declaring falling edge of a burst.
		/// </summary>
		public float BurstFallingEdgeThreshold {
			get {
				float returnValue;
				Utility.CheckError(Imports.afLteTddDll_Burst_FallingEdge_Threshold_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Burst_FallingEdge_Threshold_Set(Handle, value));
			}
		}


		/// <summary>
		/// Determines whether or not to exclude exclusion period from measurements.
		/// </summary>
		public bool EvmExcludeExclusionPeriod {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Evm_ExcludeExclusionPeriod_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Evm_ExcludeExclusionPeriod_Set(Handle, value ? -1 : 0));
			}
		}



		/// <summary>
		/// The option relates to scalar EVM measurements considering the situation where receiver provide
		/// different data points. If set to false, EVM will certainly fail if receiver is unable to detect
		/// all data points. On the other hand, setting to true will show EVM performance as long as the
		/// receiver detects sufficient number signal points. In the situation when receiver doesn't detect
		/// enough number of signal points (details in SS data sheet), scalar EVM measurement will switch
		/// to vector EVM, in which case the Vector and Scalar EVM will be t the same value.
		/// </summary>
		public bool EvmConformanceMode {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Evm_ConformanceMode_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Evm_ConformanceMode_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// The cyclic shift of the SRS. If PRACH Cyclic Shift High Speed flag is set to 
		/// false use a value from 0 - 7 inclusive and if true use a value from 0 - 15 inclusive.
		/// </summary>
		public int SrsCyclicShift {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Srs_CyclicShift_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Srs_CyclicShift_Set(Handle, value));
			}
		}


		/// <summary>
		/// The SRS transmission comb of the SRS. Valid range of values is 0 - 1 inclusive.
		/// </summary>
		public int SrsTransmissionComb {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Srs_TransmissionComb_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Srs_TransmissionComb_Set(Handle, value));
			}
		}



		/// <summary>
		/// The high speed flag of the PRACH.
		/// </summary>
		public bool PrachHighSpeedFlag {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Prach_HighSpeedFlag_Get(Handle, out returnValue));
				if (returnValue == 0) { return false; } return true;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Prach_HighSpeedFlag_Set(Handle, value ? -1 : 0));
			}
		}


		/// <summary>
		/// The NCS configuration of the PRACH.
		/// If PRACH High Speed Flag is set to false the range of valid values
		/// is 0 - 15 inclusive and if true the range of valid values is 0 - 14 inclusive.
		/// </summary>
		public int PrachNcsConfiguration {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Prach_NcsConfiguration_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Prach_NcsConfiguration_Set(Handle, value));
			}
		}


		/// <summary>
		/// The logical root sequence number of the PRACH.
		/// Valid range of values is: 0 - 837 inclusive for TDD
		/// </summary>
		public int PrachLogicalRootSeqNumber {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Prach_LogicalRootSeqNumber_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Prach_LogicalRootSeqNumber_Set(Handle, value));
			}
		}


		/// <summary>
		/// Delta ss parameter used in the calculation of demodulation reference signal (RS)
		/// for the Physical Uplink Shared Channel (PUSCH).
		/// </summary>
		public int PuschDmrsDeltaSS {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs_DeltaSS_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs_DeltaSS_Set(Handle, value));
			}
		}



		/// <summary>
		/// Determines which reference signal will be analysed for the front-end mapping and the DMRS power-related
		/// measurements (RMS DMRS power, RMS SRS power and MaxDataSignalMinusRmsRsDelta). The valid range of
		/// values is 0 to the number of DMRS reference signals in this slot minus 1. To determine whether a
		/// certain reference signal is a DMRS or not, see additional results: DMRS power or DMRS power
		/// dBm. Note also that DMRS normally only appear in slots 3 and 10 for LTE TDD.
		/// </summary>
		public int PuschDmrs1 {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs1_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs1_Set(Handle, value));
			}
		}


		/// <summary>
		/// Adds a Physical Uplink Shared Channel to the specified slot.
		/// </summary>
		public void AddPusch(int slotIndex) {
			Utility.CheckError(Imports.afLteTddDll_AddPusch(Handle, slotIndex));
		}

		/// <summary>
		/// Adds a Physical Uplink Shared Channel to the specified slot, where the default parameters
		/// may be optionally overridden. Each of the PUSCH properties is as described above for the other property sets.
		/// Note that DMRS physical layer 2 is available only for dynamic scheduling, not semi-persistent scheduling.
		/// </summary>
		public void AddPuschWithParams(int slotIndex, int rbOffset, int numRBs, LteModType modType, int dmrs2) {
			Utility.CheckError(Imports.afLteTddDll_AddPuschWithParams(Handle, slotIndex, rbOffset, numRBs, modType, dmrs2));
		}


		/// <summary>
		/// Deletes a Physical Uplink Shared Channel on the specified slot.
		/// </summary>
		public void DeletePusch(int slotIndex) {
			Utility.CheckError(Imports.afLteTddDll_DeletePusch(Handle, slotIndex));
		}


		/// <summary>
		/// The Physical Uplink Shared Channels present in the signal, indexed by slot.
		/// </summary>
		public LteTddPuschCollection Pusch {
			get {
				// The collection is created on first use and reused after that, so the same
				// instance is returned every time. It is built from the same handle as this
				// configuration.
				if (pusch == null) {
					pusch = new LteTddPuschCollection(Handle);
				}
				return pusch;
			}
		}


		/// <summary>
		/// The rotation of the phase applied to each symbol with the cyclic shift.
		/// The valid range of values is dependent on the PRACH CyclicShift and the parameter
		/// must be selected depenent on the Uplink Configuration and Format parameters. For example
		/// if Format is 0, Cyclic Shift 0 and Uplink Configuration 1 then a DeltaShift of 1 is valid.
		/// If the parameter was selected for example as 12 then the Physical Uplink Control Channel
		/// will not be detected.
		/// </summary>
		public int PucchDeltaShift {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pucch_DeltaShift_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pucch_DeltaShift_Set(Handle, value));
			}
		}



		/// <summary>
		/// The Cyclic Shift for the Physical Uplink Channel.
		/// Valid range of values is from 0 to 7 inclusive.
		/// </summary>
		public int PucchCyclicShift {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pucch_CyclicShift_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pucch_CyclicShift_Set(Handle, value));
			}
		}



		/// <summary>
		/// The Resource Index Two for PUCCH.
		/// </summary>
		public int PucchResourceIndex2 {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pucch_ResourceIndex2_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pucch_ResourceIndex2_Set(Handle, value));
			}
		}



		/// <summary>
		/// The Number of Reserved Resource Blocks for PUCCH.
		/// </summary>
		public int PucchNumReservedResourceBlocks {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Pucch_NumReservedResourceBlocks_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Pucch_NumReservedResourceBlocks_Set(Handle, value));
			}
		}



		/// <summary>
		/// Adds a Physical Uplink Control Channel to the specified slot
		/// </summary>
		public void AddPucch(int slotIndex) {
			Utility.CheckError(Imports.afLteTddDll_AddPucch(Handle, slotIndex));
		}


		/// <summary>
		/// Deletes a Physical Uplink Control Channel from the specified slot.
		/// </summary>
		public void DeletePucch(int slotIndex) {
			Utility.CheckError(Imports.afLteTddDll_DeletePucch(Handle, slotIndex));
		}


		/// <summary>
		/// The Physical Uplink Control Channels in the signal, indexed by slot.
		/// </summary>
		public LteTddPucchCollection Pucch {
			get {
				// The collection is created lazily and cached, as with Pusch. It shares this
				// configuration's handle.
				if (pucch == null) {
					pucch = new LteTddPucchCollection(Handle);
				}
				return pucch;
			}
		}



		/// <summary>
		/// The test method to measure the spectrum flatness. Setting the "Determined from Signal" option indicates that 
		/// the DL RS section will be used to measure the uplink spectrum flatness. Ihis option is only available when 
		/// "Analysis Mode" is set to "UplinkOnly". On the other hand, selecting the option "Determined from Config" can 
		/// be applied to all three analysis modes, which means the measurement will be based on THE subcarriers allocated 
		/// on any PUSCH present. In this case it is not necessary to analyse a signal with PRACH or SRS preset in the signal. In addition, 
		/// different frequency band can be selected to measure the spectrum flatness by specifying values to the two below properties
		/// </summary>
		public LteTddUplinkSpectrumFlatnessMode UplinkSpectrumFlatnessMode {
			get {
				LteTddUplinkSpectrumFlatnessMode returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Mode_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Mode_Set(Handle, value));
			}
		}
		

		/// <summary>
		/// Lower edge of the selected frequency range to measure the spectrum flatness
		/// </summary>
		public double UplinkSpectrumFlatnessFreqBandLow {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Set(Handle, value));
			}
		}



		/// <summary>
		/// Upper edge of the selected frequency range to measure the spectrum flatness
		/// </summary>
		public double UplinkSpectrumFlatnessFreqBandHigh {
			get {
				double returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Set(Handle, value));
			}
		}



		/// <summary>
		/// The user defined uplink spectrum flatness frequency dependent upper limit allows the default upper limit to be replaced
		/// with a user-defined limit. The replacement capability allows for testing under proposed conditions. The
		/// replacement frequency dependent limit is not applied if UplinkSpectrumFlatnessUpperLimit is set by the user. 
		/// </summary>
		public void SetUplinkSpectrumFlatnessUpperUserLimits(int[] carriers, float[] limits) {
			// Carriers and limits are paired by index, so their lengths must be equal. Their
			// shared length is the point count given to the engine.
			if(	carriers.Length != limits.Length) {
				throw new AnalysisException("Array size mismatch between limits and carriers");
			}
			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Upper_SetUserLimits(Handle, carriers, limits, carriers.Length));
		}


		/// <summary>
		/// Gets the uplink spectrum flatness default and user-defined upper limit. The user-defined the uplink spectrum
		/// flatness frequency dependent upper limit allows the default upper limit to be replaced with a user-defined
		/// limit. The replacement capability allows for testing under proposed conditions. The replacement the
		/// uplink spectrum flatness frequency dependent upper limit is not applied if UplinkSpectrumFlatnessUpperLimit
		/// is set by the user.
		/// </summary>
		public void GetUplinkSpectrumFlatnessUpperUserLimits(out int[] carriers, out float[] limits) { 
			// Both buffers are sized from the engine's current point count, which is read
			// separately for each buffer.
			carriers = new int[UplinkSpectrumFlatnessUpperNumUserPoints];
			limits = new float[UplinkSpectrumFlatnessUpperNumUserPoints];
			// carriers.Length is passed as the capacity for both buffers. Both were allocated from
			// the same count.
			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Upper_GetUserLimits(Handle, carriers, limits, carriers.Length));
		}


		/// <summary>
		/// The number of frequency dependent spectrum flatness Upper mask points. 
		/// </summary>
		public int UplinkSpectrumFlatnessUpperNumUserPoints {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Upper_NumUserPoints_Get(Handle, out returnValue));
				return returnValue;
			}
		}



		/// <summary>
		/// The user defined uplink spectrum flatness frequency dependent lower limit allows the default lower limit to be replaced
		/// with a user-defined limit. The replacement capability allows for testing under proposed conditions. The
		/// replacement frequency dependent limit is not applied if UplinkSpectrumFlatnessUpperLimit is set by the user. 
		/// </summary>
		public void SetUplinkSpectrumFlatnessLowerUserLimits(int[] carriers, float[] limits) {
			// Each carrier pairs with the limit at the same index. Unequal lengths are rejected
			// before the native call.
			if(	carriers.Length != limits.Length) {
				throw new AnalysisException("Array size mismatch between limits and carriers");
			}
			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Lower_SetUserLimits(Handle, carriers, limits, carriers.Length));
		}


		/// <summary>
		/// Gets the uplink spectrum flatness default and user-defined lower limit. The user-defined the uplink spectrum
		/// flatness frequency dependent lower limit allows the default lower limit to be replaced with a user-defined
		/// limit. The replacement capability allows for testing under proposed conditions. The replacement the
		/// uplink spectrum flatness frequency dependent lower limit is not applied if UplinkSpectrumFlatnessLowerLimit
		/// is set by the user.
		/// </summary>
		public void GetUplinkSpectrumFlatnessLowerUserLimits(out int[] carriers, out float[] limits) { 
			// Each buffer is sized from its own read of UplinkSpectrumFlatnessLowerNumUserPoints.
			// If there are no points, both arrays are empty.
			carriers = new int[UplinkSpectrumFlatnessLowerNumUserPoints];
			limits = new float[UplinkSpectrumFlatnessLowerNumUserPoints];
			// The engine fills both buffers up to carriers.Length entries.
			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Lower_GetUserLimits(Handle, carriers, limits, carriers.Length));
		}


		/// <summary>
		/// The number of frequency dependent spectrum flatness Lower mask points. 
		/// </summary>
		public int UplinkSpectrumFlatnessLowerNumUserPoints {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Lower_NumUserPoints_Get(Handle, out returnValue));
				return returnValue;
			}
		}



		/// <summary>
		/// Performs the full set of uplink transmit spectrum mask measurements, pass/fail testing and a visual
		/// comparison of the test results with the required transmit mask. After the analysis is complete, results
		/// can be obtained using GetResult.
		/// 
		/// MIMO is supported, interpreted as follows:
		/// 1) If either signal is empty (length=0), it is ignored. To perform this measurement on only one signal, set the other signal to be empty.
		/// 2) If both signals have nonzero length, then the measurement is performed simultaneously on both input signals.
		/// </summary>
		/// <param name="iData1">In-phase signal samples of antenna 1</param>
		/// <param name="qData1">Quadrature signal samples of antenna 1</param>
		/// <param name="levelCal1">Level calibration of antenna 1</param>
		/// <param name="tag1">The tag associated with antenna 1</param>
		/// <param name="key1">The key associated with the carrier 1</param>
		/// <param name="iData2">In-phase signal samples of antenna 2</param>
		/// <param name="qData2">Quadrature signal samples of antenna 2</param>
		/// <param name="levelCal2">Level calibration of antenna 2</param>
		/// <param name="tag2">The tag associated with antenna 2</param>
		/// <param name="key2">The key associated with the carrier 2</param>
		public void AnalyseTransmitMask(float[] iData1, float[] qData1, float levelCal1, double tag1, double key1, float[] iData2, float[] qData2, float levelCal2, double tag2, double key2) {
			if(	iData1.Length != qData1.Length) {
				throw new AnalysisException("Array size mismatch between qData1 and iData1");
			}
			// A null array for either antenna throws here, before the native call. To leave an
			// antenna out, pass an empty array rather than null.
			if(	iData2.Length != qData2.Length) {
				throw new AnalysisException("Array size mismatch between qData2 and iData2");
			}
			// Each antenna's sample count comes from its iData array. The checks above ensure it
			// equals the length of the matching qData array.
			Utility.CheckError(Imports.afLteTddDll_AnalyseTransmitMask(Handle, iData1, qData1, iData1.Length, levelCal1, tag1, key1, iData2, qData2, iData2.Length, levelCal2, tag2, key2));
		}



		/// <summary>
		/// Computes results for the full set of uplink transmit spectrum mask measurements. This function returns an array of results.
		/// 
		/// MIMO is supported, interpreted as follows:
		/// 1) If either signal is empty (length=0), it is ignored. To perform this measurement on only one signal, set the other signal to be empty.
		/// 2) If both signals have nonzero length, then the measurement is performed simultaneously on both input signals.
		/// </summary>
		/// <param name="iData1">In-phase signal samples of antenna 1</param>
		/// <param name="qData1">Quadrature signal samples of antenna 1</param>
		/// <param name="levelCal1">Level calibration of antenna 1</param>
		/// <param name="iData2">In-phase signal samples of antenna 2</param>
		/// <param name="qData2">Quadrature signal samples of antenna 2</param>
		/// <param name="levelCal2">Level calibration of antenna 2</param>
		public void ComputeTransmitMask(float[] iData1, float[] qData1, float levelCal1, float[] iData2, float[] qData2, float levelCal2) {
			if(	iData1.Length != qData1.Length) {
				throw new AnalysisException("Array size mismatch between qData1 and iData1");
			}
			if(	iData2.Length != qData2.Length) {
				throw new AnalysisException("Array size mismatch between qData2 and iData2");
			}
			// Each antenna's length is taken from its iData array, which the checks above match to
			// its qData array.
			Utility.CheckError(Imports.afLteTddDll_ComputeTransmitMask(Handle, iData1, qData1, iData1.Length, levelCal1, iData2, qData2, iData2.Length, levelCal2));
		}



		/// <summary>
		/// Defines the time masks to be used in LTE TDD measurement. 
		/// 
		/// Limits for the LTE UL transmitter time mask measurements are defined by 
		/// the 3GPP standards specification TS 36.521. It defines three which apply at the 
		/// start of the transmit burst (when the UL transmitter is turned on) and three 
		/// which apply at the end of the transmit burst (when the UL transmitter is turned off). 
		/// The power measured in the time masks which apply at the start of the transmission 
		/// is independent of the conditions set by Slot Offset. The power measured in the 
		/// time masks which apply at the end of the transmit burst can be influenced by setting 
		/// the Slot Offset to a value not equal to 0. 
		/// </summary>
		public LteTddTimeMaskType TimeMaskType {
			get {
				LteTddTimeMaskType returnValue;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_Type_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_TimeMask_Type_Set(Handle, value));
			}
		}



		/// <summary>
		/// Defines the number of frames before the UL measurement window the transmitter will be 
		/// turned off. This property is only relevant to measurements that take place at the end of the transmit burst.
		/// 
		/// setting the Slot Offset to a value not equal to 0 measures the average transmitted power over 20 µs 
		/// during the unused symbol (TDD) and the following 2 PUCCH symbols for 3 slots 
		/// (i.e. PUCCH only carries E-UTRA ACK/NACK for 2 slots) and 4 PUCCH symbols for 
		/// 17/18/19 slots (i.e. PUCCH carries E-UTRA ACK/NACK for the entire burst of 20 slots).
		/// 
		/// It is worth noting that in case of MIMO, these parameters are applied to all the three 
		/// time masks that measure the transient.
		/// </summary>
		public int TimeMaskSlotOffset {
			get {
				int returnValue;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_SlotOffset_Get(Handle, out returnValue));
				return returnValue;
			}
			set {
				Utility.CheckError(Imports.afLteTddDll_TimeMask_SlotOffset_Set(Handle, value));
			}
		}
	}
}
