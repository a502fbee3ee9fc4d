using System;

namespace Fenmenia.PXI.Analysis
{
    #region Tdscdma Enumerations

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.AclrMode"/> property to 
	/// specify whether to initialize the Adjacent Channel Leakage power Ratio 
	/// (ACLR) measurement parameters to the standard-specified default settings, 
	/// or configured for user definition.
	/// </summary>
	public enum TdscdmaAclrMode
		{
		/// <summary>
		/// Initialize conditions required by the standard.
		/// </summary>
		AclrModeDefault,
		/// <summary>
		/// Allow user to define the conditions.
		/// </summary>
		AclrModeUser
		}

	/// <summary>
	/// This is used in the <see cref="TdscdmaChannelConfig.Status"/> property 
	/// to specify whether the channel is active or inactive.
	/// </summary>
	public enum TdscdmaChannelStatus
	{
		/// <summary>
		/// Channel is not active.
		/// </summary>
		ChannelInactive,

		/// <summary>
		/// Channel is active
		/// </summary>
		ChannelActive
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.SyncULCode"/>, 
	/// <see cref="TdscdmaPreset.SyncDLCode"/>, 
	/// <see cref="TdscdmaPreset.ScrambleCode"/> and 
	/// <see cref="TdscdmaPreset.MidambleBasicCode"/> (and similar) properties 
	/// to identify which code group to use when force searching has been 
	/// identified using <see cref="TdscdmaPreset.SyncCodeSearchType"/> and 
	/// <see cref="TdscdmaPreset.SlotSyncMode"/> active at the same time.
	/// </summary>
	public enum TdscdmaForceCodeGroup
	{
		/// <summary>
		/// SYNC DL code.
		/// </summary>
		SyncDLCode,

		/// <summary>
		/// SYNC UL code.
		/// </summary>
		SyncULCode,

		/// <summary>
		/// Scramble code.
		/// </summary>
		ScrambleCode,

		/// <summary>
		/// Basic midamble code.
		/// </summary>
		BasicMidambleCode,

		/// <summary>
		/// Selects a wildcard to be used as the code group when force 
		/// searching.
		/// </summary>
		AnyCode
	}

	/// <summary>
	/// This is used in <see cref="TdscdmaConfiguration.EnableMeasurements"/> 
	/// method to specify which measurements shall be performed.
	/// </summary>
	[Flags]
	public enum TdscdmaMeasurement
	{
		/// <summary>
		/// Dummy measurement item.
		/// </summary>
		MeasNotDefined = 0,

		/// <summary>
		/// Measure the location of the slot.
		/// </summary>
		MeasLocateSlot = 1,

		/// <summary>
		/// Measure modulation accuracy.
		/// </summary>
		MeasModAccuracy = 2,

		/// <summary>
		/// Measure complementary Cumulative Distribution Function (CCDF).
		/// </summary>
		MeasCcdf = 4,

		/// <summary>
		/// Measure spectrum.
		/// </summary>
		MeasSpectrum = 8,

		/// <summary>
		/// Measure occupied bandwidth.
		/// </summary>
		MeasOccupiedBandwidth = 16,

		/// <summary>
		/// Measure spectrum mask.
		/// </summary>
		MeasSpectrumMask = 32,

		/// <summary>
		/// Measure ACLR.
		/// </summary>
		MeasAclr = 64,

		/// <summary>
		/// Measure transmit mask.
		/// </summary>
		MeasTransmitMask = 128
  
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaResults.GetDetectedChannelResults"/> 
	/// method to describe the detected modulation type for each detected 
	/// channel. Values represent modulation order.
	/// </summary>
	public enum TdscdmaModulationType
	{
		/// <summary>
		/// Quadrature Phase Shift Keying modulation.
		/// </summary>
		ModulationType_Qpsk = 1,

		/// <summary>
		/// Eight level Phase Shift Keying modulation.
		/// </summary>
		ModulationType_8psk = 2,

		/// <summary>
		/// Sixteen point Quadrature Amplitude Modulation.
		/// </summary>
		ModulationType_16Qam = 3
  
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.SlotFrequencyReference"/> 
	/// property to specify which TD-SCDMA signal component to use as the 
	/// frequency reference.
	/// </summary>
	public enum TdscdmaSlotFrequencyRef
	{
		/// <summary>
		/// Use the Down Link Pilot Time Slot (DwPTS).
		/// </summary>
		DwPtsFreqRef,			

		/// <summary>
		/// Use the Up Link Pilot Time Slot (UpPTS).
		/// </summary>
		UpPtsFreqRef,

		/// <summary>
		/// Use the midamble as the frequency reference.
		/// </summary>
		MidambleFreqRef
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.SlotTimeReference"/> 
	/// property to specify which TD-SCDMA signal component to use as the 
	/// time reference.
	/// </summary>
	public enum TdscdmaSlotTimeRef
	{
		/// <summary>
		/// Use the Down Link Pilot Time Slot (DwPTS).
		/// </summary>
		DwPtsTimeRef = 1,

		/// <summary>
		/// Use the Up Link Pilot Time Slot (UpPTS).
		/// </summary>
		UpPtsTimeRef = 2
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.SpectrumMaskType"/> 
	/// to specify the type of spectrum mask to use for a measurement.
	/// </summary>
	public enum TdscdmaSpectrumMask
	{
		/// <summary>
		/// Standard release 4 spectrum.
		/// </summary>
		SpectrumMaskStdRel4,

		/// <summary>
		/// Standard release 7 spectrum.
		/// </summary>
		SpectrumMaskStdRel7
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaResults.GetDetectedChannelResults"/>
	/// method to specify the spreading factor (SF) for each detected channel.
	/// </summary>
	public enum TdscdmaSpreadingFactor
	{
		/// <summary>
		/// Spreading factor of 1.
		/// </summary>
		SF1 = 1,

		/// <summary>
		/// Spreading factor of 2.
		/// </summary>
		SF2 = 2,

		/// <summary>
		/// Spreading factor of 4.
		/// </summary>
		SF4 = 4,

		/// <summary>
		/// Spreading factor of 8.
		/// </summary>
		SF8 = 8,

		/// <summary>
		/// Spreading factor of 16.
		/// </summary>
		SF16 = 16
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaPreset.SlotSyncMode"/> property 
	/// to determine which one of the three time slots, in which the 
	/// synquisition sequences occur, to synchronize on.
	/// </summary>
	public enum TdscdmaSyncMode
	{
		/// <summary>
		/// Synchronize on downlink pilot time slot.
		/// </summary>
		DwPtsSync,

		/// <summary>
		/// Synchronize on uplink pilot time slot.
		/// </summary>
		UpPtsSync,

		/// <summary>
		/// Synchronize on midamble code.
		/// </summary>
		MidambleSync
	}

	/// <summary>
	/// This is used in <see cref="TdscdmaConfiguration.EnableMeasurements"/> 
	/// to identify which time slot to measure.
	/// </summary>
	public enum TdscdmaTimeSlot
	{
		/// <summary>
		/// Time slot 0.
		/// </summary>
		Ts0,
		
		/// <summary>
		/// Time slot 1.
		/// </summary>
		Ts1,

		/// <summary>
		/// Time slot 2.
		/// </summary>
		Ts2,

		/// <summary>
		/// Time slot 3.
		/// </summary>
		Ts3,

		/// <summary>
		/// Time slot 4.
		/// </summary>
		Ts4,
		
		/// <summary>
		/// Time slot 5.
		/// </summary>
		Ts5,

		/// <summary>
		/// Time slot 6.
		/// </summary>
		Ts6,

		/// <summary>
		/// Down pilot time slot.
		/// </summary>
		DwPts,

		/// <summary>
		/// Up pilot time slot.
		/// </summary>
		UpPts
	}

	/// <summary>
	/// This is used in the <see cref="TdscdmaResults.GetTraceData"/> method 
	/// to identify the type of trace data to extract.
	/// </summary>
	public enum TdscdmaTraceData
	{
		/// <summary>
		/// Raw spectrum.
		/// </summary>
		TraceRawSpectrum,
	
		/// <summary>
		/// Spectrum for mask test.
		/// </summary>
		TraceSpectrumForMask,

		/// <summary>
		/// Spectrum for mask limit.
		/// </summary>
		TraceSpectrumMask,

		/// <summary>
		/// Spectrum mask failed points.
		/// </summary>
		TraceSpectrumMaskFailPoints,

		/// <summary>
		/// Complementary cumulative distribution function.
		/// </summary>
		TraceCcdf,

		/// <summary>
		/// Composite reference IQ.
		/// </summary>
		TraceCompositeReferenceIQ,

		/// <summary>
		/// Composite measured IQ.
		/// </summary>
		TraceCompositeMeasuredIQ,

		/// <summary>
		/// Code domain power.
		/// </summary>
		TraceCodeDomainPower,

		/// <summary>
		/// Code domain error.
		/// </summary>
		TraceCodeDomainError,

		/// <summary>
		/// Error vector magnitude versus chip.
		/// </summary>
		TraceEvmVsChip,

		/// <summary>
		/// EVM versus chip.
		/// </summary>
		EvmVsChip = TraceEvmVsChip,

		/// <summary>
		/// Transmit power versus time.
		/// </summary>
		TraceTransmitPowerVsTime,

		/// <summary>
		/// Transmit mask versus time.
		/// </summary>
		TraceTransmitMaskVsTime,

		/// <summary>
		/// Transmit mask versus time failure points.
		/// </summary>
		TraceTransmitMaskVsTimeFailPoints
	}

    /// <summary>
    /// Specifies the type of error returned by the TD-SCDMA analysis library.
    /// </summary>
	public enum TdscdmaError
	{
		/// <summary>
        /// Invalid SYNC DL Code
		/// </summary>
        InvalidSyncDLCode = -16384,

		/// <summary>
        /// Invalid SYNC UL Code
		/// </summary>
        InvalidSyncULCode = -16385,

		/// <summary>
        /// Invalid Scramble Code
		/// </summary>
        InvalidScrambleCode = -16386,

		/// <summary>
        /// Invalid Basic Midamble Code
		/// </summary>
        InvalidBasicMidambleCode = -16387,

		/// <summary>
        /// Invalid Sync Mode for Pilot TS
		/// </summary>
        InvalidSyncModeForPilotTS = -16388,

		/// <summary>
        /// Invalid Sync Mode for Downlink TS
		/// </summary>
        InvalidSyncModeForDownlinkTS = -16389,

		/// <summary>
        /// Invalid Frequency Reference for Pilot TS
		/// </summary>
        InvalidFreqRefForPilotTS = -16390,

		/// <summary>
        /// Inactive Time Slot
		/// </summary>
        InactiveTimeSlot = -16391,

		/// <summary>
        /// Inactive Pilot Frequency Reference
		/// </summary>
        InactivePilotFreqRef = -16392,

		/// <summary>
        /// Invalid Time Slot
		/// </summary>
        InvalidTimeSlot = -16393,

		/// <summary>
        /// Invalid Time Slot Configuration
		/// </summary>
        InvalidTimeSlotConfig = -16394,

		/// <summary>
        /// Insufficient IQ pre Rising Edge
		/// </summary>
        InsufficientIQPreRisingEdge = -16395,

		/// <summary>
        /// Invalid Sync Mode for Time Mask
		/// </summary>
        InvalidSyncModeForTimeMask = -16396,

		/// <summary>
        /// No Channels Detected
		/// </summary>
        NoChannelsDetected = -16397,

		/// <summary>
        /// Compute Transmit Mask vs. Time is obsolete.
		/// </summary>
        ComputeTransmitMaskFunctionDeprecated = -16398

	}
    #endregion
}
