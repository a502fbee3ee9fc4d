using System;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines errors specific to LteTdd.
	/// </summary>
	public enum LteTddError
	{
		/// <summary>
		/// Invalid carrier index specified.
		/// </summary>
		InvalidCarrierIndex					= -16384,

		/// <summary>
		/// Slot definition add failed.
		/// </summary>
		FailToAddSlotDefinition				= -16385,

		/// <summary>
		/// Slot not allocated as either PUSCH or PUCCH.
		/// </summary>
		SlotNotAllocated					= -16386,

		/// <summary>
		/// Invalid PUSCH RB location specified.
		/// </summary>
		InvalidPuschRBAllocation			= -16387,

		/// <summary>
		/// Invalid slot index specified.
		/// </summary>
		InvalidSlotIndex					= -16388,

		/// <summary>
		/// Invalid Spectrum Flatness Freq Band Low.
		/// </summary>
		InvalidSpectrumFlatnessFreqBandLow	= -16389,

		/// <summary>
		/// Invalid Spectrum Flatness Freq Band High.
		/// </summary>
		InvalidSpectrumFlatnessFreqBandHigh	= -16390,

		/// <summary>
		/// Invalid PUCCH Format.
		/// </summary>
		InvalidPucchFormat					= -16391,

		/// <summary>
		/// Invalid PUCCH Cyclic Shift.
		/// </summary>
		InvalidPucchCyclicShift				= -16392,

		/// <summary>
		/// Invalid PUCCH Delta Shift.
		/// </summary>
		InvalidPucchDeltaShift				= -16393,

		/// <summary>
		/// Invalid PUCCH Resource Index 1.
		/// </summary>
		InvalidPucchResourceIndex1			= -16394,

		/// <summary>
		/// Invalid PUCCH Resource Index 2.
		/// </summary>
		InvalidPucchResourceIndex2			= -16395,

		/// <summary>
		/// Invalid PUCCH RB Reserved.
		/// </summary>
		InvalidPucchRBReserved				= -16396,

		/// <summary>
		/// Slot already allocated as PUSCH.
		/// </summary>
		SlotAlreadyAllocatedAsPusch			= -16397,

		/// <summary>
		/// Slot already allocated as PUCCH.
		/// </summary>
		SlotAlreadyAllocatedAsPucch			= -16398,

		/// <summary>
		/// No channels defined.
		/// </summary>
		NoChannelsDefinedAsPresent			= -16399,

		/// <summary>
		/// QPSK with greater than 32 resource blocks allocated.
		/// </summary>
		InvalidRBAllocation					= -16400,

		/// <summary>
		/// In Band Emissions limits not applicable (5MHz and 10Hz only).
		/// </summary>
		InBandEmissionsLimitsNotApplicable	= -16401,

		/// <summary>
		/// Invalid conformance test signal (Table 6.5.2.2-1 or Table 6.5.2.3-1).
		/// </summary>
		InvalidConformanceTestSignal		= -16402,

		/// <summary>
		/// Invalid subframe for time mask.
		/// </summary>
		InvalidSubframeForTimeMask			= -16403,

		/// <summary>
		/// Subframe not in measurement interval.
		/// </summary>
		SubframeNotInMeasurementInterval	= -16404,

		/// <summary>
		/// Insufficient leading samples.
		/// </summary>
		InsufficientLeadingSamples			= -16405,

		/// <summary>
		/// Insufficient trailing samples.
		/// </summary>
		InsufficientTrailingSamples			= -16406,

		/// <summary>
		/// Channel type not supported or not enabled in configuration.
		/// </summary>
		ChannelTypeNotSupported				= -16407,

		/// <summary>
		/// Operation not support in this configuration.
		/// </summary>
		UnsupportedFunction					= -16408,

		/// <summary>
		/// Trace not supported in this configuration.
		/// </summary>
		UnsupportedTrace					= -16409,

		/// <summary>
		/// The sync slot index is out range, please select a valid sync slot index to analyse.
		/// </summary>
		InvalidSyncSlot						= -16500,

		/// <summary>
		/// The number of slots to analyse is invalid.
		/// </summary>
		InvalidNumSlotsToAnalyse			= -16501,

		/// <summary>
		/// Only one instance of the SRS slot was found.
		/// </summary>
		DualSrsNotDetected					= -16502,

		/// <summary>
		/// Deprecated function
		/// </summary>
		ComputeTransmitMaskFunctionDeprecated	= -16503
	}

}
