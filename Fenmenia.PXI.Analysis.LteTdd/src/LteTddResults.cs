/*
 * Reads analysis results out of the native LTE-TDD object identified by the handle it shares with
 * the configuration it was built with. Scalar properties query the native side on every get and
 * pass the status to Utility.CheckError, so no scalar is cached and each read reflects what the
 * native object holds at that moment. Per-slot array getters first read NumTotalSlotsAnalysed to
 * size the buffer, then have a native call fill it; GetAclrResults instead sizes its buffer from
 * the stored configuration. Per-channel results are reached through small nested collection
 * classes that are created on first use, reuse the same handle and are kept for the life of this
 * object.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
	public class LteTddResults : LteTddBase
	{
		/// <summary>
		/// Held only so GetAclrResults can size its buffer from AclrNumChannels. It is read at the
		/// time of each call, so a configuration change made before that call changes the array
		/// length.
		/// </summary>
		private LteTddConfiguration configuration;

		// Collections
		private ChannelNumRBsCollection				m_channelNumRBs = null;	
		/// <summary>
		/// Lazily created wrappers for the per-channel indexers. Each stays null until its property
		/// is first read, after which the same instance is returned. They hold only the handle, not
		/// any result values.
		/// </summary>
		private ChannelPowerCollection				m_channelPower = null; 
		private ChannelResults_ValidCollection		m_channelResults_Valid = null; 
		private ChannelEvm_ValidCollection			m_channelEvm_Valid = null; 
		private ChannelEvm_RmsCollection			m_channelEvm_Rms = null; 
		private ChannelMagnitudeError_RmsCollection m_channelMagnitudeError_Rms = null; 
		private ChannelPhaseError_RmsCollection		m_channelPhaseError_Rms = null; 
		/// <summary>
		/// Keeps the configuration reference and hands the native handle to LteTddBase, whose
		/// Handle every getter in this class uses.
		/// </summary>
		internal LteTddResults(LteTddConfiguration config, IntPtr objectHandle) : base(objectHandle)
		{
			configuration = config;
		}
		
		/// <summary>
		/// Makes two native calls: the first asks how many points the trace of nTraceType has, and
		/// the second fills X and Y buffers of exactly that size, with nLength passed as the buffer
		/// bound. For a 1024-point trace both arrays hold 1024 doubles before being wrapped in
		/// Common.TraceData; a length of 0 yields two empty arrays.
		/// </summary>
		public Common.TraceData GetTraceData(Common.LteTraceData nTraceType) 
		{
			int nLength;

			Utility.CheckError(Imports.afLteTddDll_GetTraceDataLength(Handle, nTraceType, out nLength));
			double[] dXAxis = new double[nLength];
			double[] dYAxis = new double[nLength];

			Utility.CheckError(Imports.afLteTddDll_GetTraceData(Handle, nTraceType, dXAxis, dYAxis, nLength));
			return (new Common.TraceData(dXAxis, dYAxis));
		}

		public float SyncSlotSampleOffset
		{
			get
			{
				float syncSlotSampleOffset;
				Utility.CheckError(Imports.afLteTddDll_SyncSlot_SampleOffset_Get(Handle, out syncSlotSampleOffset));
				return syncSlotSampleOffset;
			}
		}

		/// <summary>
		/// Also used internally as the length of every per-slot result array below, so each of
		/// those getters makes one extra native query through this property.
		/// </summary>
		public int NumTotalSlotsAnalysed
		{
			get
			{
				int numTotalSlotsAnalysed;
				Utility.CheckError(Imports.afLteTddDll_NumTotalSlotsAnalysed_Get(Handle, out numTotalSlotsAnalysed));
				return numTotalSlotsAnalysed;
			}
		}

		/// <summary>
		/// A separate native count from NumTotalSlotsAnalysed; only the total count, not this one,
		/// sizes the per-slot arrays in this class.
		/// </summary>
		public int NumActiveSlotsAnalysed
		{
			get
			{
				int numActiveSlotsAnalysed;
				Utility.CheckError(Imports.afLteTddDll_NumActiveSlotsAnalysed_Get(Handle, out numActiveSlotsAnalysed));
				return numActiveSlotsAnalysed;
			}
		}

		/// <summary>
		/// The first read builds the collection on this handle and later reads return the same
		/// object. The counts themselves are fetched on each indexer access, not when the
		/// collection is created.
		/// </summary>
		public ChannelNumRBsCollection ChannelNumRBs
		{
			get 
			{
				if (m_channelNumRBs == null) 
				{
					m_channelNumRBs = new ChannelNumRBsCollection(Handle);
				}
				return m_channelNumRBs;
			}
		}

		public float AveragePower
		{
			get
			{
				float averagePower;
				Utility.CheckError(Imports.afLteTddDll_AveragePower_Get(Handle, out averagePower));
				return averagePower;
			}
		}

		public ChannelPowerCollection ChannelPower
		{
			get 
			{
				if (m_channelPower == null) 
				{
					m_channelPower = new ChannelPowerCollection(Handle);
				}
				return m_channelPower;
			}
		}

		public Common.PassFailResult UplinkInBandEmissionsOverallPassFail
		{
			get
			{
				Common.PassFailResult uplinkInBandEmissionsOverallPassFail;
				Utility.CheckError(Imports.afLteTddDll_Uplink_InBandEmissions_Overall_PassFail_Get(Handle, out uplinkInBandEmissionsOverallPassFail));
				return uplinkInBandEmissionsOverallPassFail;
			}
		}

		/// <summary>
		/// The buffer length comes from configuration.AclrNumChannels rather than from a results
		/// query, and that same length is passed to the native call as the buffer size. With
		/// AclrNumChannels of 4 the native side fills four floats; with 0 it receives an empty
		/// array.
		/// </summary>
		public float[] GetAclrResults()
		{
			float[] adjacentCarrierLeakageRatios = new float[configuration.AclrNumChannels];

			Utility.CheckError(Imports.afLteTddDll_Aclr_GetResults(Handle, adjacentCarrierLeakageRatios, adjacentCarrierLeakageRatios.Length));
			return adjacentCarrierLeakageRatios;
		}

		public double OccupiedBandwidth
		{
			get
			{
				double occupiedBandwidth;
				Utility.CheckError(Imports.afLteTddDll_OccupiedBandwidth_Get(Handle, out occupiedBandwidth));
				return occupiedBandwidth;
			}
		}

		public double OccupiedBandwidthLowerFreq
		{
			get
			{
				double occupiedBandwidthLowerFreq;
				Utility.CheckError(Imports.afLteTddDll_OccupiedBandwidth_LowerFreq_Get(Handle, out occupiedBandwidthLowerFreq));
				return occupiedBandwidthLowerFreq;
			}
		}

		public double OccupiedBandwidthUpperFreq
		{
			get
			{
				double occupiedBandwidthUpperFreq;
				Utility.CheckError(Imports.afLteTddDll_OccupiedBandwidth_UpperFreq_Get(Handle, out occupiedBandwidthUpperFreq));
				return occupiedBandwidthUpperFreq;
			}
		}

		public Common.PassFailResult SpectrumMaskPassFail
		{
			get
			{
				Common.PassFailResult spectrumMaskPassFail;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_PassFail_Get(Handle, out spectrumMaskPassFail));
				return spectrumMaskPassFail;
			}
		}

		public double SpectrumMaskFailFreq
		{
			get
			{
				double spectrumMaskFailFreq;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_FailFreq_Get(Handle, out spectrumMaskFailFreq));
				return spectrumMaskFailFreq;
			}
		}

		public float SpectrumMaskFailLevel
		{
			get
			{
				float spectrumMaskFailLevel;
				Utility.CheckError(Imports.afLteTddDll_Spectrum_Mask_FailLevel_Get(Handle, out spectrumMaskFailLevel));
				return spectrumMaskFailLevel;
			}
		}

		public float EvmRms
		{
			get
			{
				float evmRms;
				Utility.CheckError(Imports.afLteTddDll_Evm_Rms_Get(Handle, out evmRms));
				return evmRms;
			}
		}

		public float EvmNonAllocCarriers
		{
			get
			{
				float evmNonAllocCarriers;
				Utility.CheckError(Imports.afLteTddDll_Evm_NonAllocCarriers_Get(Handle, out evmNonAllocCarriers));
				return evmNonAllocCarriers;
			}
		}

		public float EvmCarrier
		{
			get
			{
				float evmCarrier;
				Utility.CheckError(Imports.afLteTddDll_Evm_Carrier_Get(Handle, out evmCarrier));
				return evmCarrier;
			}
		}

		public float MagnitudeErrorRms
		{
			get
			{
				float magnitudeErrorRms;
				Utility.CheckError(Imports.afLteTddDll_MagnitudeError_Rms_Get(Handle, out magnitudeErrorRms));
				return magnitudeErrorRms;
			}
		}

		public float PhaseErrorRms
		{
			get
			{
				float phaseErrorRms;
				Utility.CheckError(Imports.afLteTddDll_PhaseError_Rms_Get(Handle, out phaseErrorRms));
				return phaseErrorRms;
			}
		}

		public float FreqError
		{
			get
			{
				float freqError;
				Utility.CheckError(Imports.afLteTddDll_FreqError_Get(Handle, out freqError));
				return freqError;
			}
		}

		public float IQOriginOffset
		{
			get
			{
				float iqOriginOffset;
				Utility.CheckError(Imports.afLteTddDll_IQOriginOffset_Get(Handle, out iqOriginOffset));
				return iqOriginOffset;
			}
		}

		public float IQGainImbalance
		{
			get
			{
				float iqGainImbalance;
				Utility.CheckError(Imports.afLteTddDll_IQGainImbalance_Get(Handle, out iqGainImbalance));
				return iqGainImbalance;
			}
		}

		public float IQSkew
		{
			get
			{
				float iqSkew;
				Utility.CheckError(Imports.afLteTddDll_IQSkew_Get(Handle, out iqSkew));
				return iqSkew;
			}
		}

		public float SymbolClkError
		{
			get
			{
				float symbolClkError;
				Utility.CheckError(Imports.afLteTddDll_SymbolClkError_Get(Handle, out symbolClkError));
				return symbolClkError;
			}
		}

		/// <summary>
		/// Indexed by LteTddChannelType, unlike ChannelNumRBs and ChannelPower, which take
		/// Common.LteSubCarrierContentType. It is created once on first read, like the other
		/// collection properties.
		/// </summary>
		public ChannelResults_ValidCollection ChannelResultsValid
		{
			get 
			{
				if (m_channelResults_Valid == null) 
				{
					m_channelResults_Valid = new ChannelResults_ValidCollection(Handle);
				}
				return m_channelResults_Valid;
			}
		}

		public ChannelEvm_ValidCollection ChannelEvmValid
		{
			get 
			{
				if (m_channelEvm_Valid == null) 
				{
					m_channelEvm_Valid = new ChannelEvm_ValidCollection(Handle);
				}
				return m_channelEvm_Valid;
			}
		}

		public ChannelEvm_RmsCollection ChannelEvmRms
		{
			get 
			{
				if (m_channelEvm_Rms == null) 
				{
					m_channelEvm_Rms = new ChannelEvm_RmsCollection(Handle);
				}
				return m_channelEvm_Rms;
			}
		}

		public ChannelMagnitudeError_RmsCollection ChannelMagnitudeErrorRms
		{
			get 
			{
				if (m_channelMagnitudeError_Rms == null) 
				{
					m_channelMagnitudeError_Rms = new ChannelMagnitudeError_RmsCollection(Handle);
				}
				return m_channelMagnitudeError_Rms;
			}
		}

		public ChannelPhaseError_RmsCollection ChannelPhaseErrorRms
		{
			get 
			{
				if (m_channelPhaseError_Rms == null) 
				{
					m_channelPhaseError_Rms = new ChannelPhaseError_RmsCollection(Handle);
				}
				return m_channelPhaseError_Rms;
			}
		}

		public float MagnitudeErrorNonAllocCarriers
		{
			get
			{
				float magnitudeErrorNonAllocCarriers;
				Utility.CheckError(Imports.afLteTddDll_MagnitudeError_NonAllocCarriers_Get(Handle, out magnitudeErrorNonAllocCarriers));
				return magnitudeErrorNonAllocCarriers;
			}
		}

		public float PhaseErrorNonAllocCarriers
		{
			get
			{
				float phaseErrorNonAllocCarriers;
				Utility.CheckError(Imports.afLteTddDll_PhaseError_NonAllocCarriers_Get(Handle, out phaseErrorNonAllocCarriers));
				return phaseErrorNonAllocCarriers;
			}
		}

		public int TimeMaskSampleIndex
		{
			get
			{
				int timeMaskSampleIndex;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_SampleIndex_Get(Handle, out timeMaskSampleIndex));
				return timeMaskSampleIndex;
			}
		}

		public float TimeMaskLeadingOffPower
		{
			get
			{
				float timeMaskLeadingOffPower;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_LeadingOffPower_Get(Handle, out timeMaskLeadingOffPower));
				return timeMaskLeadingOffPower;
			}
		}

		public float TimeMaskOnPower
		{
			get
			{
				float timeMaskOnPower;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_OnPower_Get(Handle, out timeMaskOnPower));
				return timeMaskOnPower;
			}
		}

		public float TimeMaskOnPower2
		{
			get
			{
				float timeMaskOnPower2;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_OnPower2_Get(Handle, out timeMaskOnPower2));
				return timeMaskOnPower2;
			}
		}

		public float TimeMaskTrailingOffPower
		{
			get
			{
				float timeMaskTrailingOffPower;
				Utility.CheckError(Imports.afLteTddDll_TimeMask_TrailingOffPower_Get(Handle, out timeMaskTrailingOffPower));
				return timeMaskTrailingOffPower;
			}
		}

		public int PrachPreambleID
		{
			get
			{
				int prachPreambleID;
				Utility.CheckError(Imports.afLteTddDll_Prach_PreambleID_Get(Handle, out prachPreambleID));
				return prachPreambleID;
			}
		}

		public int PrachPreambleFormat
		{
			get
			{
				int prachPreambleFormat;
				Utility.CheckError(Imports.afLteTddDll_Prach_PreambleFormat_Get(Handle, out prachPreambleFormat));
				return prachPreambleFormat;
			}
		}

		public int PrachRBOffset
		{
			get
			{
				int prachRBOffset;
				Utility.CheckError(Imports.afLteTddDll_Prach_RBOffset_Get(Handle, out prachRBOffset));
				return prachRBOffset;
			}
		}

		public int PrachSampleIndex
		{
			get
			{
				int prachSampleIndex;
				Utility.CheckError(Imports.afLteTddDll_Prach_SampleIndex_Get(Handle, out prachSampleIndex));
				return prachSampleIndex;
			}
		}

		public float PrachLeadingOffPower
		{
			get
			{
				float prachLeadingOffPower;
				Utility.CheckError(Imports.afLteTddDll_Prach_LeadingOffPower_Get(Handle, out prachLeadingOffPower));
				return prachLeadingOffPower;
			}
		}

		public float PrachOnPower
		{
			get
			{
				float prachOnPower;
				Utility.CheckError(Imports.afLteTddDll_Prach_OnPower_Get(Handle, out prachOnPower));
				return prachOnPower;
			}
		}

		public float PrachTrailingOffPower
		{
			get
			{
				float prachTrailingOffPower;
				Utility.CheckError(Imports.afLteTddDll_Prach_TrailingOffPower_Get(Handle, out prachTrailingOffPower));
				return prachTrailingOffPower;
			}
		}

		public float PrachTrailingGapOffPower
		{
			get
			{
				float prachTrailingGapOffPower;
				Utility.CheckError(Imports.afLteTddDll_Prach_TrailingGapOffPower_Get(Handle, out prachTrailingGapOffPower));
				return prachTrailingGapOffPower;
			}
		}

		/// <summary>
		/// One entry per analysed slot: NumTotalSlotsAnalysed is read first, and its value is both
		/// the array size and the count passed to the native call. With 3 slots analysed the result
		/// holds three ripple values; with none the array is empty and the native call receives a
		/// length of 0.
		/// </summary>
		public float[] GetUplinkSpectrumFlatnessRange1Ripple()
		{
			float[] results = new float[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range1_GetRipple(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Sized and filled the same way as GetUplinkSpectrumFlatnessRange1Ripple; only the native
		/// range query differs.
		/// </summary>
		public float[] GetUplinkSpectrumFlatnessRange2Ripple()
		{
			float[] results = new float[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range2_GetRipple(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Same per-slot sizing as the other ripple getters, queried for the combined range named
		/// Range12.
		/// </summary>
		public float[] GetUplinkSpectrumFlatnessRange12Ripple()
		{
			float[] results = new float[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range12_GetRipple(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Same per-slot sizing as the other ripple getters, queried for the range named Range21.
		/// </summary>
		public float[] GetUplinkSpectrumFlatnessRange21Ripple()
		{
			float[] results = new float[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range21_GetRipple(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Pass/fail per analysed slot, sized and filled like the ripple arrays, so for a given
		/// slot count it has the same length as they do.
		/// </summary>
		public Common.PassFailResult[] GetUplinkSpectrumFlatnessRange1PassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range1_GetPassFail(Handle, results, results.Length));
			return results;
		}

		public Common.PassFailResult[] GetUplinkSpectrumFlatnessRange2PassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range2_GetPassFail(Handle, results, results.Length));
			return results;
		}

		public Common.PassFailResult[] GetUplinkSpectrumFlatnessRange12PassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range12_GetPassFail(Handle, results, results.Length));
			return results;
		}

		public Common.PassFailResult[] GetUplinkSpectrumFlatnessRange21PassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Range21_GetPassFail(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Follows the same pattern as the range-specific pass/fail getters: one entry per analysed
		/// slot from a single native call. The Upper and Lower variants below work the same way.
		/// </summary>
		public Common.PassFailResult[] GetUplinkSpectrumFlatnessPassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_GetPassFail(Handle, results, results.Length));
			return results;
		}

		public Common.PassFailResult[] GetUplinkSpectrumFlatnessUpperPassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Upper_GetPassFail(Handle, results, results.Length));
			return results;
		}

		public Common.PassFailResult[] GetUplinkSpectrumFlatnessLowerPassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_SpectrumFlatness_Lower_GetPassFail(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// In-band emission results come as three per-slot arrays from separate calls: this
		/// pass/fail array, the fail RB array and the fail level array. Each is sized from
		/// NumTotalSlotsAnalysed when it is called, so all three have the same length for a given
		/// slot count.
		/// </summary>
		public Common.PassFailResult[] GetUplinkInBandEmissionsPassFail()
		{
			Common.PassFailResult[] results = new Common.PassFailResult[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_InBandEmissions_GetPassFail(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Each element is an int RB value written by the native side. The array length equals
		/// NumTotalSlotsAnalysed at the time of the call.
		/// </summary>
		public int[] GetUplinkInBandEmissionsFailRB()
		{
			int[] results = new int[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_InBandEmissions_GetFailRB(Handle, results, results.Length));
			return results;
		}

		public float[] GetUplinkInBandEmissionsFailLevel()
		{
			float[] results = new float[NumTotalSlotsAnalysed];

			Utility.CheckError(Imports.afLteTddDll_Uplink_InBandEmissions_GetFailLevel(Handle, results, results.Length));
			return results;
		}

		/// <summary>
		/// Fills four parallel out arrays, one element per symbol: content type, modulation type,
		/// subcarrier index and subcarrier count. All four are sized from
		/// UplinkSubCarrierAllocationNumSymbols; with 14 symbols each array receives 14 entries.
		/// </summary>
		public void GetUplinkSubCarrierAllocation(out Common.LteSubCarrierContentType[] contentType, out Common.LteModType[] modType, out int[] subCarrierIndex, out int[] subCarrierCount)
		{
			contentType = new Common.LteSubCarrierContentType[UplinkSubCarrierAllocationNumSymbols];
			modType = new Common.LteModType[UplinkSubCarrierAllocationNumSymbols];
			subCarrierIndex = new int[UplinkSubCarrierAllocationNumSymbols];
			subCarrierCount = new int[UplinkSubCarrierAllocationNumSymbols];

			// contentType.Length is passed as the single element count for all four buffers, so
			// the native call relies on the four arrays having equal length.
			Utility.CheckError(Imports.afLteTddDll_Uplink_GetSubCarrierAllocation(Handle, contentType, modType, subCarrierIndex, subCarrierCount, contentType.Length));
		}

		/// <summary>
		/// Private because it only sizes the arrays in GetUplinkSubCarrierAllocation. Each read is
		/// a fresh native query.
		/// </summary>
		private int UplinkSubCarrierAllocationNumSymbols
		{
			get
			{
				int numSymbols;
				Utility.CheckError(Imports.afLteTddDll_Uplink_SubCarrierAllocation_NumSymbols_Get(Handle, out numSymbols));
				return numSymbols;
			}
		}
		#region ChannelNumRBsCollection Class
		/// <summary>
		/// Keeps no state of its own over the parent's handle. Each access asks the native side for
		/// the resource-block count of one Common.LteSubCarrierContentType, so repeated reads
		/// repeat the query.
		/// </summary>
		public class ChannelNumRBsCollection: LteTddBase
		{
			internal ChannelNumRBsCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public int this[Common.LteSubCarrierContentType channelType]
			{
				get 
				{
					int numRBs;
					Utility.CheckError(Imports.afLteTddDll_ChannelNumRBs_Get(Handle, channelType, out numRBs));
					return numRBs;
				}
			}
		}
		#endregion

		#region ChannelPowerCollection Class
		/// <summary>
		/// Works like ChannelNumRBsCollection, but returns the power for each content type as a
		/// float.
		/// </summary>
		public class ChannelPowerCollection: LteTddBase
		{
			internal ChannelPowerCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public float this[Common.LteSubCarrierContentType channelType]
			{
				get 
				{
					float power;
					Utility.CheckError(Imports.afLteTddDll_ChannelPower_Get(Handle, channelType, out power));
					return power;
				}
			}
		}
		#endregion

		#region ChannelResults_ValidCollection Class
		/// <summary>
		/// Converts the native int flag to bool: 0 gives false, and any other value, for example 1
		/// or -1, gives true.
		/// </summary>
		public class ChannelResults_ValidCollection: LteTddBase
		{
			internal ChannelResults_ValidCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public bool this[LteTddChannelType channelType]
			{
				get 
				{
					int valid;
					Utility.CheckError(Imports.afLteTddDll_ChannelResults_Valid_Get(Handle, channelType, out valid));
					if (valid == 0)
					{
						return (false);
					}
					return (true);
				}
			}
		}
		#endregion

		#region ChannelEvm_ValidCollection Class
		/// <summary>
		/// Uses the same int-to-bool conversion as ChannelResults_ValidCollection, applied to the
		/// per-channel EVM validity flag.
		/// </summary>
		public class ChannelEvm_ValidCollection: LteTddBase
		{
			internal ChannelEvm_ValidCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public bool this[LteTddChannelType channelType]
			{
				get 
				{
					int valid;
					Utility.CheckError(Imports.afLteTddDll_ChannelEvm_Valid_Get(Handle, channelType, out valid));
					if (valid == 0)
					{
						return (false);
					}
					return (true);
				}
			}
		}
		#endregion

		#region ChannelEvm_RmsCollection Class
		/// <summary>
		/// RMS EVM for each channel, keyed by LteTddChannelType and read from the native side on
		/// each access with no caching.
		/// </summary>
		public class ChannelEvm_RmsCollection: LteTddBase
		{
			internal ChannelEvm_RmsCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public float this[LteTddChannelType channelType]
			{
				get 
				{
					float evm;
					Utility.CheckError(Imports.afLteTddDll_ChannelEvm_Rms_Get(Handle, channelType, out evm));
					return evm;
				}
			}
		}
		#endregion
		
		#region ChannelMagnitudeError_RmsCollection Class
		/// <summary>
		/// Same per-access native query as ChannelEvm_RmsCollection, returning the RMS magnitude
		/// error for the given channel type.
		/// </summary>
		public class ChannelMagnitudeError_RmsCollection: LteTddBase
		{
			internal ChannelMagnitudeError_RmsCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public float this[LteTddChannelType channelType]
			{
				get 
				{
					float magnitudeError;
					Utility.CheckError(Imports.afLteTddDll_ChannelMagnitudeError_Rms_Get(Handle, channelType, out magnitudeError));
					return magnitudeError;
				}
			}
		}
		#endregion

		#region ChannelPhaseError_RmsCollection Class
		/// <summary>
		/// Same per-access native query as ChannelEvm_RmsCollection, returning the RMS phase error
		/// for the given channel type.
		/// </summary>
		public class ChannelPhaseError_RmsCollection: LteTddBase
		{
			internal ChannelPhaseError_RmsCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			public float this[LteTddChannelType channelType]
			{
				get 
				{
					float phaseError;
					Utility.CheckError(Imports.afLteTddDll_ChannelPhaseError_Rms_Get(Handle, channelType, out phaseError));
					return phaseError;
				}
			}
		}
		#endregion

	}
}
