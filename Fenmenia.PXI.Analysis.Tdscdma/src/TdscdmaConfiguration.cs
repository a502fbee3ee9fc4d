using System;

namespace Fenmenia.PXI.Analysis
{
	using Common;

	/// <summary>
	/// The TdscdmaConfiguration class represents the configuration properties in the Analysis Library Tdscdma DLL.
	/// </summary>
	/// <remarks>
	/// Instances of this class are obtained from the <see cref="Tdscdma.Configuration"/> property of the <see cref="Tdscdma"/> class.
	/// </remarks>
	public class TdscdmaConfiguration : TdscdmaBase
	{
		/// <summary>
		/// Shares the owning Tdscdma handle, so settings here change that analysis object directly.
		/// </summary>
		internal TdscdmaConfiguration(IntPtr objectHandle) : base(objectHandle) {}

		/// <summary>
		/// Invokes the ComputeTransmitMask method of the native DLL for the specified I-Q data, scalling and tags.
		/// </summary>
		/// <param name="iData1">The first array of real parts of the IQ data.</param>
		/// <param name="qData1">The first array of imaginary parts of the IQ data.</param>
		/// <param name="levelCal1">The first reference level.</param>
		/// <param name="iData2">The second array of real parts of the IQ data.</param>
		/// <param name="qData2">The second array of imaginary parts of the IQ data.</param>
		/// <param name="levelCal2">The second reference level.</param>
		/// <remarks>
		/// <para>
		/// This function is called to construct a transmit mask measurement.
		/// A transmit mask will typically be constructed using two I and Q (IQ) data periods
		/// When the process is complete, the decaying edge of the measured power will be analsed.
		/// This function must be called for each of the two IQ data periods.
		/// </para>
		/// </remarks>
		/// <exception cref="AnalysisException">The array sizes do not match</exception>
		public void ComputeTransmitMask(float[] iData1, float[] qData1, float levelCal1, float[] iData2, float[] qData2, float levelCal2)
		{
			if (iData1.Length != qData1.Length)
				throw new AnalysisException(string.Format("Array size mismatch between qData1 and iData1"));
			if (iData2.Length != qData2.Length)
				throw new AnalysisException(string.Format("Array size mismatch between qData2 and iData2"));
			// The two periods may differ in length from each other; only each I/Q pair has to
			// agree.
			Utility.CheckError(Imports.afTdscdmaDll_ComputeTransmitMask(this.Handle, iData1, qData1, iData1.Length, levelCal1, iData2, qData2, iData2.Length, levelCal2));
		}

		/// <summary>
		/// Analyse a transmit mask measurement.
		/// </summary>
		/// <param name="iData1">The first array of real parts of the IQ data.</param>
		/// <param name="qData1">The first array of imaginary parts of the IQ data.</param>
		/// <param name="levelCal1">The first reference level.</param>
		/// <param name="tag1">The first tag.</param>
		/// <param name="key1">The first key.</param>
		/// <param name="iData2">The second array of real parts of the IQ data.</param>
		/// <param name="qData2">The second array of imaginary parts of the IQ data.</param>
		/// <param name="levelCal2">The second reference level.</param>
		/// <param name="tag2">The second tag.</param>
		/// <param name="key2">The second key.</param>
		/// <remarks>
		/// This function is called to construct a transmit mask measurement.
		/// A transmit mask will typically be constructed using two I and Q (IQ) data periods
		/// taken before and after the transmit power has crossed the required level threshold.
		/// Data is analysed using a set of IQ data as specified by SetDataFromIQ.
		/// When the process is complete, the measurement results can be obtained via 
		/// a set of GetTxMask() function calls.
		/// </remarks>
		/// <exception cref="AnalysisException">
		/// Array sizes mismatch.
		/// </exception>
		public void AnalyseTransmitMask(float[] iData1, float[] qData1, float levelCal1, double tag1, double key1, float[] iData2, float[] qData2, float levelCal2, double tag2, double key2)
		{
			if (iData1.Length != qData1.Length)
				throw new AnalysisException(string.Format("Array size mismatch between qData1 and iData1"));
			if (iData2.Length != qData2.Length)
				throw new AnalysisException(string.Format("Array size mismatch between qData2 and iData2"));
			// Same length checks as ComputeTransmitMask, with a tag and key per period passed
			// alongside.
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseTransmitMask(this.Handle, iData1, qData1, iData1.Length, levelCal1, tag1, key1, iData2, qData2, iData2.Length, levelCal2, tag2, key2));
		}

		/// <summary>
		/// Resets any extant transmit mask averaging.
		/// </summary>
		public void TransmitMaskResetAveraging()
		{
			Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_ResetAveraging(this.Handle));
		}

		/// <summary>
		/// Gets or sets a value indicating whether the transmit mask averaging is enabled.
		/// </summary>
		/// <value>
		/// A bool value specifying whether averaging is enabled.
		/// </value>
		public bool TransmitMaskAveragingEnabled
		{
			get {
				int bool32;
				// The native side reports a 32-bit integer, and any nonzero value reads as true.
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_AveragingEnabled_Get(this.Handle, out bool32));
				if (bool32 == 0)
					return false;
				return true;
			}

			// True is written as -1, not 1, and false as 0; the other boolean setters use the same
			// encoding.
			set {Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_AveragingEnabled_Set(this.Handle, value ? -1 : 0));}
		}

		/// <summary>
		/// Gets the Minimum Sampling Frequency required for the specified measurements.
		/// </summary>
		/// <param name="measurements">The measurements.</param>
		/// <param name="sampFreq">The sample frequency.</param>
		public void GetMinSamplingFreq(TdscdmaMeasurement measurements, out double sampFreq)
		{
			// Returned through an out parameter, so the caller can size the sampling rate before
			// any capture.
			Utility.CheckError(Imports.afTdscdmaDll_GetMinSamplingFreq(this.Handle, measurements, out sampFreq));
		}

		/// <summary>
		/// Gets or sets the sampling frequency.
		/// </summary>
		public double SamplingFreq
		{
			get 
			{
				double sampleFreq;
				Utility.CheckError(Imports.afTdscdmaDll_SamplingFreq_Get(this.Handle, out sampleFreq));
				return sampleFreq;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_SamplingFreq_Set(this.Handle, value)); }
		}

		/// <summary>
		/// Gets or sets the reference input RF Level for the analysed data. The RF levels shown in the
		/// results are offset by the amount specified.
		/// </summary>
		public float RfLevelCal
		{
			get
			{
				float level;
				Utility.CheckError(Imports.afTdscdmaDll_RfLevelCal_Get(this.Handle, out level));
				return level;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_RfLevelCal_Set(this.Handle, value)); }
		}

		/// <summary>
		/// This method sets the bandwidth centre frequency for the spectrum measurements.
		/// The default is set to TDSCDMA centre frequency.
		/// </summary>
		public double SpectrumFreqAxisCentre
		{
			get 
			{
				double freqCentre;
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_FreqAxis_Centre_Get(this.Handle, out freqCentre));
				return freqCentre;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Spectrum_FreqAxis_Centre_Set(this.Handle, value)); }
		}

		/// <summary>
		/// Determines the scalling of the frequency axis for the spectrum data.
		/// The default is set to MHz.
		/// </summary>
		public FreqUnits SpectrumFreqAxisScaleUnits
		{
			get 
			{
				FreqUnits units;
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_FreqAxis_Scale_Units_Get(this.Handle, out units));
				return units;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Spectrum_FreqAxis_Scale_Units_Set(this.Handle, value)); }
		}

		/// <summary>
		/// This method sets the spectrum mask type to be loaded.
		/// The mask describes the spectrum outside of the power occupied bandwidth.
		/// Separate masks are provided for each globally-accepted band, and the spectrum is compared against
		/// that mask.
		/// </summary>
		public TdscdmaSpectrumMask SpectrumMaskType
		{
			get 
			{
				TdscdmaSpectrumMask maskType;
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_Type_Get(this.Handle, out maskType));
				return maskType;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_Type_Set(this.Handle, value)); }
		}

		/// <summary>
		/// This method sets the preferred mode for ACLR.
		/// </summary>
		public TdscdmaAclrMode AclrMode
		{
			get 
			{
				TdscdmaAclrMode mode;
				Utility.CheckError(Imports.afTdscdmaDll_Aclr_Mode_Get(this.Handle, out mode));
				return mode;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Aclr_Mode_Set(this.Handle, value)); }
		}

		/// <summary>
		/// This method allows the user to define the constant TX offset and TX+RX offset frequencies to 
		/// be analysed.
		/// </summary>
		public void SetAclrUserFreqs(double[] aclrFreqs)
		{
			// The count passed is the array length, so the native side stores exactly the values
			// given.
			Utility.CheckError(Imports.afTdscdmaDll_Aclr_SetUserFreqs(Handle, aclrFreqs, aclrFreqs.Length));
		}

		/// <summary>
		/// This method gets the ACLR frequencies defined by the user.
		/// </summary>
		public double[] GetAclrUserFreqs()
		{
			// The count is read first so the buffer matches what the native side holds; an empty
			// set gives an empty array.
			double[] aclrFreqs = new double[AclrNumUserFreqs];
			Utility.CheckError(Imports.afTdscdmaDll_Aclr_GetUserFreqs(Handle, aclrFreqs, aclrFreqs.Length));
			return aclrFreqs;
		}

		/// <summary>
		/// This method gets the numbers of defined user ACLR frequencies set by the user 
		/// so that the arrays could allocated.
		/// </summary>
		private int AclrNumUserFreqs
		{
			get 
			{
				int aclrUserFreqNum;
				// Kept private because it exists only to size the buffer in GetAclrUserFreqs.
				Utility.CheckError(Imports.afTdscdmaDll_Aclr_NumUserFreqs_Get(Handle, out aclrUserFreqNum));
				return aclrUserFreqNum;
			}
		}

		/// <summary>
		/// This method sets the number of slots used within a transmit mask measurement.
		/// </summary>
		public int TransmitMaskNumSlots
		{
			get 
			{
				int maxSlots;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_NumSlots_Get(Handle, out maxSlots));
				return maxSlots;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_NumSlots_Set(Handle, value));}
		}

		/// <summary>
		/// This method sets the threshold power reference level for the rising edge of a slot.
		/// </summary>
		public float BurstRisingEdgeThreshold
		{
			get 
			{
				float riseEdge;
				Utility.CheckError(Imports.afTdscdmaDll_Burst_RisingEdge_Threshold_Get(Handle, out riseEdge));
				return riseEdge;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_Burst_RisingEdge_Threshold_Set(Handle, value));}
		}

		/// <summary>
		/// This method sets the threshold power reference level for the falling edge of a slot.
		/// </summary>
		public float BurstFallingEdgeThreshold
		{
			get 
			{
				float fallingEdge;
				Utility.CheckError(Imports.afTdscdmaDll_Burst_FallingEdge_Threshold_Get(Handle, out fallingEdge));
				return fallingEdge;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_Burst_FallingEdge_Threshold_Set(Handle, value));}
		}

		/// <summary>
		/// Determines whether the analysis will be controled by the measurements. If the user sets a given
		/// evaluation, then that reference is heeded. If, however, the auto detect option is selected, then the 
		/// analysis wil automatically detect the correct code over-riding the user set channels. If the code is different
		/// to half cycle and full cycle, then the channel set will be used.
		/// </summary>
		public TdscdmaForceCodeGroup ForceCodeGroup
		{
			get 
			{
				TdscdmaForceCodeGroup forceCodeGroup;
				Utility.CheckError(Imports.afTdscdmaDll_ForceCodeGroup_Get(Handle, out forceCodeGroup));
				return forceCodeGroup;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_ForceCodeGroup_Set(Handle, value));}
		}

		/// <summary>
		/// This method sets the synchronization downlink code. The default is set to 1 as used in th
		/// Fenmenia testset implemetation.
		/// </summary>
		public int SyncDLCode
		{
			get 
			{
				int twSyncDL;
				Utility.CheckError(Imports.afTdscdmaDll_SyncDLCode_Get(Handle, out twSyncDL));
				return twSyncDL;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SyncDLCode_Set(Handle, value));}
		}

		/// <summary>
		/// This method gets the available range for the synchronization downlink code.
		/// </summary>
		public void GetSyncDLCodeRange(out int minimum, out int maximum)
		{
			// The range comes from the native library, so callers can check a value before setting
			// SyncDLCode.
			Utility.CheckError(Imports.afTdscdmaDll_SyncDLCode_GetRange(Handle, out minimum, out maximum));
		}

		/// <summary>
		/// This method sets the synchronization uplink code. The default is set to 1 as used in th
		/// Fenmenia testset implemetation.
		/// </summary>
		public int SyncULCode
		{
			get 
			{
				int twSyncUL;
				Utility.CheckError(Imports.afTdscdmaDll_SyncULCode_Get(Handle, out twSyncUL));
				return twSyncUL;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SyncULCode_Set(Handle, value));}
		}

		/// <summary>
		/// This method gets the available range for the synchronization uplink code.
		/// </summary>
		public void GetSyncULCodeRange(out int minimum, out int maximum)
		{
			Utility.CheckError(Imports.afTdscdmaDll_SyncULCode_GetRange(Handle, out minimum, out maximum));
		}

		/// <summary>
		/// This method sets the scramble code for the analysed signal. The default is set to 0
		/// as set within the Radio Access Standard.
		/// </summary>
		public int ScrambleCode
		{
			get 
			{
				int twScramble;
				Utility.CheckError(Imports.afTdscdmaDll_ScrambleCode_Get(Handle, out twScramble));
				return twScramble;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_ScrambleCode_Set(Handle, value));}
		}

		/// <summary>
		/// This method gets the available range for the scramble code.
		/// </summary>
		public void GetScrambleCodeRange(out int minimum, out int maximum)
		{
			Utility.CheckError(Imports.afTdscdmaDll_ScrambleCode_GetRange(Handle, out minimum, out maximum));
		}

		/// <summary>
		/// This method sets the basic midamble code for the analysed signal. The default is set to 0
		/// as set within the Radio Access Standard.
		/// </summary>
		public int BasicMidambleCode
		{
			get 
			{
				int twBasicMidambleCode;
				Utility.CheckError(Imports.afTdscdmaDll_BasicMidambleCode_Get(Handle, out twBasicMidambleCode));
				return twBasicMidambleCode;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_BasicMidambleCode_Set(Handle, value));}
		}

		/// <summary>
		/// This method gets the available range for the basic midamble code.
		/// </summary>
		public void GetBasicMidambleCodeRange(out int minimum, out int maximum)
		{
			Utility.CheckError(Imports.afTdscdmaDll_BasicMidambleCode_GetRange(Handle, out minimum, out maximum));
		}

		/// <summary>
		/// Gets or sets a value indicating whether the basic midamble code is detected automatically.
		/// </summary>
		public bool BasicMidambleCodeAutoDetect
		{
			get
			{
				int bool32;
				// Any nonzero value reads as true, matching the -1/0 encoding of the setter.
				Utility.CheckError(Imports.afTdscdmaDll_BasicMidambleCode_AutoDetect_Get(Handle, out bool32));
				if (bool32 == 0)
					return false;
				return true;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_BasicMidambleCode_AutoDetect_Set(Handle, (value ? -1 : 0)));}
		}

		/// <summary>
		/// This method sets the available uplink switch point for the analysed signal.
		/// </summary>
		/// <remarks>
		/// This reference will refer to the TS#0 uplink switch point function within the analysis library.
		/// Every other uplink switch point reference will be based on the offset of this uplink channel.
		/// </remarks>
		public TdscdmaTimeSlot UplinkSwitchPoint
		{
			get 
			{
				TdscdmaTimeSlot timeSlot;
				Utility.CheckError(Imports.afTdscdmaDll_UplinkSwitchPoint_Get(Handle, out timeSlot));
				return timeSlot;
			}				
			set {Utility.CheckError(Imports.afTdscdmaDll_UplinkSwitchPoint_Set(Handle, value));}
		}

		/// <summary>
		/// Sets the search mode for the unknown Sync Code. Determines whether the search analysis will be controled by the measurements or by 
		/// brute force. If the user sets AutoMeasurement then the analysis wil automatically detect the correct code over-riding any changes
		/// made using the SyncCode function. If the user sets AutoBrute the analysis will ignory any announced value for the channels and brute
		/// force search all thirty two values. If the user sets Manual mode the analysis will search the value set via the SyncCode function only.
		/// </summary>
		public TdscdmaSyncMode SyncMode
		{
			get 
			{
				TdscdmaSyncMode syncMode;
				Utility.CheckError(Imports.afTdscdmaDll_SyncMode_Get(Handle, out syncMode));
				return syncMode;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SyncMode_Set(Handle, value));}
		}

		/// <summary>
		/// The Slot Frequency Reference value must be set so that slot frequency and uplink power calcuations can be accurately performed.
		/// </summary>
		public TdscdmaSlotFrequencyRef SlotFreqRef
		{
			get 
			{
				TdscdmaSlotFrequencyRef slotFreqRef;
				Utility.CheckError(Imports.afTdscdmaDll_SlotFreqRef_Get(Handle, out slotFreqRef));
				return slotFreqRef;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SlotFreqRef_Set(Handle, value));}
		}

		/// <summary>
		/// The Slot Time Reference value must be set so that slot frequency and uplink power calcuations can be accurately performed.
		/// </summary>
		public TdscdmaSlotTimeRef SlotTimeRef
		{
			get 
			{
				TdscdmaSlotTimeRef slotTimeRef;
				Utility.CheckError(Imports.afTdscdmaDll_SlotTimeRef_Get(Handle, out slotTimeRef));
				return slotTimeRef;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SlotTimeRef_Set(Handle, value));}
		}

		/// <summary>
		/// This method provides access to the active users for each timeslot.
		/// </summary>
		private Slot_MaxUsersKCollection m_slot_MaxUsersK = null;

		/// <summary>
		/// Gets the Slot_MaxUsersK parameters.
		/// </summary>
		public Slot_MaxUsersKCollection SlotMaxUsersK
		{
			get {
				// Created lazily and cached, holding the same handle as this configuration.
				if (m_slot_MaxUsersK == null)
					m_slot_MaxUsersK = new Slot_MaxUsersKCollection(Handle);
				return m_slot_MaxUsersK;
			}			
		}

		/// <summary>
		/// This method sets the power threshold for a slot to be declared active. The reference is required in dB.
		/// </summary>
		public float SlotThreshold
		{
			get 
			{
				float slotThresh;
				Utility.CheckError(Imports.afTdscdmaDll_SlotThreshold_Get(Handle, out slotThresh));
				return slotThresh;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SlotThreshold_Set(Handle, value));}
		}

		/// <summary>
		/// This method sets the available slot to be analysed.
		/// </summary>
		public TdscdmaTimeSlot SlotToAnalyse
		{
			get 
			{
				TdscdmaTimeSlot twTsToAnalyse;
				Utility.CheckError(Imports.afTdscdmaDll_SlotToAnalyse_Get(Handle, out twTsToAnalyse));
				return twTsToAnalyse;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_SlotToAnalyse_Set(Handle, value));}
		}

		/// <summary>
		/// This method sets the threshold power reference level for the code channel to decide whether a code is active or not.
		/// </summary>
		public float ChannelThreshold
		{
			get 
			{
				float channelThresh;
				Utility.CheckError(Imports.afTdscdmaDll_ChannelThreshold_Get(Handle, out channelThresh));
				return channelThresh;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_ChannelThreshold_Set(Handle, value));}
		}

		/// <summary>
		/// This method allows the analysis procedure to detect the threshold without relying upon the 
		/// user set auto detect on.
		/// </summary>
		public bool ChannelThresholdAutoDetect
		{
			get
			{
				int bool32;
				Utility.CheckError(Imports.afTdscdmaDll_ChannelThreshold_AutoDetect_Get(Handle, out bool32));
				if (bool32 == 0)
					return false;
				return true;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_ChannelThreshold_AutoDetect_Set(Handle, (value ? -1 : 0)));}
		}

		/// <summary>
		/// This method allows the analysis procedure to ignore the user set channels and determine
		/// the channels to analyse using the active channels determined from the analysis.
		/// The channels will be determined using PN1 unless ForceHalfCycle is programmed.
		/// ForceHalfCycle will instruct the software to utilise PN0 during the analysis.
		/// </summary>
		public bool ChannelConfigAutoDetect
		{
			get
			{
				int bool32;
				Utility.CheckError(Imports.afTdscdmaDll_ChannelConfig_AutoDetect_Get(Handle, out bool32));
				if (bool32 == 0)
					return false;
				return true;
			}
			set {Utility.CheckError(Imports.afTdscdmaDll_ChannelConfig_AutoDetect_Set(Handle, (value ? -1 : 0)));}
		}

		private TdscdmaChannelCollection channel = null;
		/// <summary>
		/// Gets the Code Channel parameters.
		/// </summary>
		public TdscdmaChannelCollection Channel
		{
			get 
			{
				// Created on first access and cached, so every read returns the same collection.
				if (channel == null)
					channel = new TdscdmaChannelCollection(Handle);
				return channel;
			}
		}

		/// <summary>
		/// Represents a collection of maximum active slots in a frame. Accesses into this collection 
		/// should specify a time slot to refer to the maximum active users in that timeslot only. 
		/// </summary>
		/// <example>
		/// Set the maximum active users in timeslot #0:
		/// configuration.SlotMaxUsersK[TdscdmaTimeSlot.T0] = 5;
		/// </example>
		public class Slot_MaxUsersKCollection : TdscdmaBase
		{
			/// <summary>
			/// Holds only the handle; each indexer access goes to the native library, and nothing
			/// is cached.
			/// </summary>
			internal Slot_MaxUsersKCollection(IntPtr objectHandle) : base(objectHandle) {}

			/// <summary>
			/// Gets or sets the maximum active users in the specified timeslot.
			/// </summary>
			public int this[TdscdmaTimeSlot timeSlot]
			{
				get 
				{
					int maxUser;
					// The time slot is passed straight to the native call; an out-of-range slot is
					// reported through CheckError.
					Utility.CheckError(Imports.afTdscdmaDll_Slot_MaxUsersK_Get(Handle, timeSlot, out maxUser));
					return maxUser;
				}
				set { Utility.CheckError(Imports.afTdscdmaDll_Slot_MaxUsersK_Set(Handle, timeSlot, value)); }
			}
		}
	}
}
