using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
	/// This class provides access to the results of TD-SCDMA measurements that 
	/// were performed when the <see cref="TdscdmaConfiguration"/> object on 
	/// which the TdscdmaResults instance was based was initiated. The results 
	/// are returned as properties in the class.
	/// </summary>
	public class TdscdmaResults : TdscdmaBase
	{
        /// <summary>
        /// Held for the lifetime of the results object but never read in the code shown; the
        /// results are fetched through the inherited Handle, not through this configuration.
        /// </summary>
        private TdscdmaConfiguration configuration;

        #region Internal Method
		//*///////////////////////////////////////////////////////////////////////
		//
		// Local Constructor
		// 
		internal TdscdmaResults(TdscdmaConfiguration config, nint objectHandle)
			: base(objectHandle)
		{
            // The configuration reference is stored as passed, with no null check, so a null
            // config is accepted here without error.
            this.configuration = config;
		}
		#endregion

		#region Measurement Results
		//*///////////////////////////////////////////////////////////////////////
		//
		// Get trace data for one of the traces.
		//
		/// <summary>
		/// Gets the value or values that the measurement engine has measured on 
		/// the input signal.
		/// </summary>
		/// <param name="nTraceType">Measurement value to
		/// retrieve, as defined by <see cref="TdscdmaTraceData"/></param>
        /// <returns>A <see cref="TraceData"/> instance containing X and Y axis 
		/// values for the measurement requested.</returns>
		public TraceData GetTraceData(TdscdmaTraceData nTraceType)
		{
			// Filled by the length query below and then used as the size of both output arrays.
			int nPoints;

			// The length must be queried first because the native call writes into
			// caller-allocated buffers; a failing status is turned into an exception by CheckError
			// before any array is allocated.
			Utility.CheckError(Imports.afTdscdmaDll_GetTraceDataLength(Handle, nTraceType, out nPoints));

			// X and Y arrays are the same length so each index pairs one X value with one Y value;
			// a zero length yields two empty arrays rather than an error.
			double[] xData = new double[nPoints];
			double[] yData = new double[nPoints];

			// The count passed is the allocated size, which tells the native side how many points
			// it may write. If the trace length changed between the two calls, the arrays would no
			// longer match it.
			Utility.CheckError(Imports.afTdscdmaDll_GetTraceData(Handle, nTraceType, xData, yData, nPoints));

			// The trace type is not stored in the result, so the caller has to remember which
			// trace the X and Y values came from.
			return new TraceData(xData, yData);
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get occupied bandwidth measurement.
		//
		/// <summary>
		/// Reads the value of the amount of 'occupied' frequency bandwidth by 
		/// the signal. Occupied bandwidth represents the width of the band of 
		/// frequencies containing 99.0% of the total integrated power of the 
		/// signal.
		/// </summary>
		/// <returns>A double precision measurement result value.</returns>
		public double OccupiedBandwidth
		{
			get
			{
				double result;
				// Every getter in this class follows the same pattern: call the native getter, let
				// CheckError throw on a failing status, and only then return the out value.
				Utility.CheckError(Imports.afTdscdmaDll_OccupiedBandwidth_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get spectrum mask pass/fail result.
		//
		/// <summary>
		/// Reads the pass/fail result of testing the acquired signal against 
		/// user-defined limits.
		/// </summary>
		/// <returns>Value of the pass/fail result.</returns>
        public PassFailResult SpectrumMaskPassFail
		{
			get
			{
                PassFailResult result;
				// The pass/fail value comes straight from the native layer through the out
				// parameter, with no range check on the managed side.
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_PassFail_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get spectrum mask fail frequency.
		//
		/// <summary>
		/// Reads the value of the frequency at which the measured data failed 
		/// the mask, if applicable. The value returned represents the frequency 
		/// offset from the center frequency. If spectrum mask limits were not
		/// exceeded, zero is returned.
		/// </summary>
		/// <returns>Value of the spectrum mask fail frequency result.</returns>
		public double SpectrumMaskFailFreq
		{
			get
			{
				double result;
				// Per the summary, zero means no failure, so a value of zero cannot be told apart
				// from a real failure at the centre frequency offset of zero.
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_FailFreq_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the spectrum mask power level that failed
		//
		/// <summary>
		/// Reads the value of the power level at which the measured data failed 
		/// the mask limit, if applicable. If spectrum mask limits were not 
		/// exceeded, zero is returned.
		/// </summary>
		/// <returns>Value of the spectrum mask fail level result.</returns>
		public float SpectrumMaskFailLevel
		{
			get
			{
				float result;
				// Zero also signals "no failure" for this level; check SpectrumMaskPassFail before
				// treating zero as a measured value.
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_FailLevel_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the spectrum mask reference power level.  
		//
		/// <summary>
		/// Reads the power level of the highest level user-defined segment of 
		/// the spectrum mask after the mask has been adjusted to conform to the 
		/// measured signal. The mask adjustment is done on the limit lines of 
		/// the mask, and alters the level of the limit lines but not the 
		/// shape/slope of the lines.
		/// </summary>
		/// <returns>Value of the spectrum mask reference level result.</returns>
		public float SpectrumMaskRefLevel
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Spectrum_Mask_RefLevel_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get ACLR reference and offset frequencies.
		//
		/// <summary>
		/// Reads the frequencies used to conduct Adjacent Channel Leakage Ratio
		/// (ACLR) measurement. ACLR measurement yields a number of 
		/// frequencies. The zeroth frequency in this list is the reference or 
		/// center frequency.
		/// </summary>
		/// <returns>A double array of frequencies in Hertz, one per ACLR 
		/// channel.</returns>
		public double[] GetAclrFreqs()
		{
			// The channel count is read again on every call, in a separate native call, so the
			// array size matches the current result. Index 0 of the result is the reference
			// frequency.
			double[] result = new double[AclrNumChannels];
			// result.Length is passed as the buffer capacity so the native side writes no more
			// elements than were allocated.
			Utility.CheckError(Imports.afTdscdmaDll_Aclr_GetFreqs(Handle, result, result.Length));
			return result;
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get ACLR measurement results.
		//
		/// <summary>
		/// Array of ACLR measurement results, one per ACLR channel, in dBm.
		/// </summary>
		/// <returns>The array item at index 0 contains the reference power. 
		/// This is useful for signals where there are multiple reference 
		/// channels, as all of the ACLR results are then calculated using this 
		/// reference. In other cases, items at index 0 and 1 will have 
		/// identical value.</returns>
		public float[] GetAclrResults()
		{
			// Sized the same way as GetAclrFreqs, so matching indices in the two arrays refer to
			// the same ACLR channel as long as the count does not change between the calls.
			float[] result = new float[AclrNumChannels];
			Utility.CheckError(Imports.afTdscdmaDll_Aclr_GetResults(Handle, result, result.Length));
			return result;
		}

		/// <summary>
		/// Kept private because callers only need the array lengths, which the ACLR array getters
		/// already apply.
		/// </summary>
		private int AclrNumChannels
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Aclr_NumChannels_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask pass/fail result.
		//
		/// <summary>
		/// Reads the pass/fail result of testing the measured signal against 
		/// user-defined limits.
		/// </summary>
		/// <returns>Value of the pass/fail result.</returns>
		public PassFailResult TransmitMaskPassFail
		{
			get
			{
				PassFailResult result;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_PassFail_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask fail time.
		//
		/// <summary>
		/// Reads the value of the time at which the measured data failed the 
		/// mask limit, if applicable. Time is given in microseconds, from 
		/// -175 to +175, in 1 us steps.
		/// </summary>
		/// <returns>Value of the transmit mask fail time result.</returns>
		public int TransmitMaskFailTime
		{
			get
			{
				int result;
				// The value is in whole microseconds; per the summary it ranges from -175 to +175.
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_FailTime_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask fail level.
		//
		/// <summary>
		/// Reads the value of the power level at which the measured data failed 
		/// the mask limit, if applicable. Level is given in dBm.
		/// </summary>
		/// <returns>Value of the transmit mask fail level result.</returns>
		public float TransmitMaskFailLevel
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_FailLevel_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask off power.
		//
		/// <summary>
		/// Reads the average power in the trace during the off time defined in 
		/// the 3GPP transmit mask specification. This is different from the 
		/// trailing and leading off power values because the region is empty: 
		/// the power is calculated only from +/-112.5 to +/-125.0 uS.
		/// </summary>
		/// <returns>Value of the transmit mask off power measurement result 
		/// in dBm.</returns>
		public float TransmitMaskOffPower
		{
			get
			{
				float result;
				// Averaged only over the +/-112.5 to +/-125.0 us window, so it differs from the
				// leading and trailing off power values.
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_OffPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask leading off power.
		//
		/// <summary>
		/// Reads the value of the average amount of power in the trace during 
		/// the leading off allocated time, in dBm.
		/// </summary>
		/// <returns>Value of the transmit mask off-power-leading measurement 
		/// result in dBm.</returns>
		public float TransmitMaskLeadingOffPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_LeadingOffPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask on power.
		//
		/// <summary>
		/// Reads the value of the average amount of power in the transmit mask 
		/// trace during the on time period allocated by the user. This power 
		/// measurement excludes the Slot and Burst Transition Regions (SBTR), 
		/// as specified by 3GPP.
		/// </summary>
		/// <returns>Value of the transmit mask on power measurement result 
		/// in dBm.</returns>
		public float TransmitMaskOnPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_OnPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get transmit mask trailing off power.
		//
		/// <summary>
		/// Reads the value of the average amount of power in the trace during 
		/// the trailing off allocated time, in dBm.
		/// </summary>
		/// <returns>Value of the transmit mask off-power-trailing measurement 
		/// result in dBm.</returns>
		public float TransmitMaskTrailingOffPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TransmitMask_TrailingOffPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the power of the slot.
		//
		/// <summary>
		/// Reads the power of the slot (timeSlot) defined as the average power 
		/// measured after synquisition measurement (pilot), excluding the Slot 
		/// and Burst Transition Regions, specified by 3GPP. Units are dBm.
		/// </summary>
		/// <returns>Total power result.</returns>
		public float TotalPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TotalPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get data power.
		//
		/// <summary>
		/// Reads the value of the average amount of power in the two data 
		/// blocks after the synquisition measurement is performed, excluding 
		/// the Slot and Burst Transition Regions, as specified by 3GPP. 
		/// Units are dBm.
		/// </summary>
		/// <returns>Value of the data power result.</returns>
		public float DataPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_DataPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get midamble power.
		//
		/// <summary>
		/// Reads the value of the average amount of power in the midamble 
		/// allocated time of the signal after the synquisition measurement is 
		/// performed, excluding the Slot and Burst Transition Regions, 
		/// specified by 3GPP. All power values are in dBm.
		/// </summary>
		/// <returns>Value of the midamble power result in dBm.</returns>
		public float MidamblePower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_MidamblePower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get left data blocks power.
		//
		/// <summary>
		/// Reads the average power in the first of the two data blocks defined 
		/// in 3GPP specification (left data block) after synquisition, 
		/// excluding the Slot and Burst Transition Regions. This power 
		/// measurement is performed after pilot measurement.
		/// </summary>
		/// <returns>Value of the left data power measurement result in dBm.
		/// </returns>
		public float LeftDataPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_LeftDataPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get right data blocks power.
		//
		/// <summary>
		/// Reads the average power in the second of the two data blocks 
		/// defined in 3GPP specification (right data block) after 
		/// synquisition, excluding the Slot and Burst Transition Regions. 
		/// This power measurement is performed after pilot measurement.
		/// </summary>
		/// <returns>Value of the right data power measurement result in dBm.
		/// </returns>
		public float RightDataPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_RightDataPower_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get detected scramble code.
		//
		/// <summary>
		/// Reads the value of scrambling code detected by User Equipment (UE) 
		/// measurement. Range is 0 (none) through 127.
		/// </summary>
		/// <returns>Value of the detected scramble code result.</returns>
		public int DetectedScrambleCode
		{
			get
			{
				int result;
				// Per the summary, 0 means no code was detected, so 0 is not a valid detected code
				// here.
				Utility.CheckError(Imports.afTdscdmaDll_DetectedScrambleCode_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get detected midamble code.
		//
		/// <summary>
		/// Reads the value of the basic midamble code (0-128). If set to 128, 
		/// then no basic midamble code was detected.
		/// </summary>
		/// <returns>Value of the detected basic midamble code result.</returns>
		public int DetectedBasicMidambleCode
		{
			get
			{
				int result;
				// Per the summary, 128 is the "not detected" value, one past the valid codes 0 to
				// 127.
				Utility.CheckError(Imports.afTdscdmaDll_DetectedBasicMidambleCode_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get detected channel threshold.
		//
		/// <summary>
		/// Reads the value of the minimum Code Domain Power (CDP) required for a 
		/// channel to be detected. This threshold (dB) is for comparison with the 
		/// reference channel level.
		/// </summary>
		/// <returns>Value of the detected channel threshold result in dB.</returns>
		public float DetectedChannelThreshold
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_DetectedChannelThreshold_Get(Handle, out result));
				return result;
			}
		}

		/// <summary>
		/// Re-queried on every access, so the caller pays one native call each time it reads the
		/// count.
		/// </summary>
		private int NumDetectedChannels
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_NumDetectedChannels_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get detected channel results
		//
		/// <summary>
		/// Retrieves results of channels that it detected.
		/// </summary>
		/// <param name="channelCodes">Array of integers (0-15) representing 
		/// the codes of each detected channel</param>
		/// <param name="spreadingFactors">Array of <see cref="TdscdmaSpreadingFactor"/> 
		/// values corresponding to the spreading factor values of each detected 
		/// channel.</param>
		/// <param name="modulationTypes">Array of <see cref="TdscdmaModulationType"/> 
		/// values corresponding to the modulation type of each detected 
		/// channel.</param>
		public void GetDetectedChannelResults(out int[] channelCodes, out TdscdmaSpreadingFactor[] spreadingFactors, out TdscdmaModulationType[] modulationTypes)
		{
			// NumDetectedChannels is read three times, once per array. If the count could change
			// between reads, the arrays would differ in length; only channelCodes.Length is passed
			// to the native call.
			channelCodes = new int[NumDetectedChannels];
			spreadingFactors = new TdscdmaSpreadingFactor[NumDetectedChannels];
			modulationTypes = new TdscdmaModulationType[NumDetectedChannels];
			// The native call fills all three arrays at once, so matching indices describe the
			// same detected channel. When no channels are detected, all three arrays are empty.
			Utility.CheckError(Imports.afTdscdmaDll_GetDetectedChannelResults(Handle, channelCodes, spreadingFactors, modulationTypes, channelCodes.Length));
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get peak Code Domain Error (CDE) power.
		//
		/// <summary>
		/// Reads the value of the maximum amount of power measured in any of 
		/// the 16 possible code channels. Power is measured in dB relative 
		/// to the total signal power.
		/// </summary>
		/// <returns>Value of the peak code domain error measurement result.
		/// </returns>
		public float PeakCDE
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_PeakCDE_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get peak CDE Power for active channels.
		//
		/// <summary>
		/// Reads the value of the maximum amount of power measured in any of 
		/// the active code channels. Power is measured in dB relative to the 
		/// total signal power.
		/// </summary>
		/// <returns>Value of the peak active code domain error measurement 
		/// result.</returns>
		public float PeakActiveCDE
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_PeakActiveCDE_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get DwPTS phase coding.
		//
		/// <summary>
		/// Reads the value of the downlink pilot sequence phase coding, 
		/// described in section 13.4.2 of the 3GPP Technical Specification.
		/// </summary>
		/// <returns>Value of the dw pts phase coding measurement result.
		/// </returns>
		public float DwPtsPhaseCoding
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_DwPtsPhaseCoding_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get timing error.
		//
		/// <summary>
		/// Reads the value of the difference between the actual timing and the 
		/// expected timing of the rising edge of the measured signal in 
		/// microseconds. Unit is microseconds.
		/// </summary>
		/// <returns>Value of the timing error measurement result.</returns>
		public float TimingError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_TimingError_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get frequency error.
		//
		/// <summary>
		/// Reads the value of the difference between the detected frequency of 
		/// the measured signal and its specified center frequency. Unit is Hz.
		/// </summary>
		/// <returns>Value of the frequency error measurement result.
		/// </returns>
		public float FrequencyError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_FrequencyError_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get Rho of the active data channel.
		//
		/// <summary>
		/// Reads the value of the correlation between the ideal and measured 
		/// composite waveform in the data filed, as defined in 3GPP TS 25.141 
		/// for TD-SCDMA with default settings.
		/// </summary>
		/// <returns>Value of the data rho measurement result.</returns>
		public float DataRho
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_Rho_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get error vector magnitude (EVM) of the active data channel.
		//
		/// <summary>
		/// Reads the root mean square value of ratio of the power of the 
		/// measured signal error and the reference signal error in the data 
		/// field, expressed as a percentage.
		/// </summary>
		/// <returns>Value of the data EVM RMS measurement result.</returns>
		public float DataEvmRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_Evm_Rms_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get peak EVM of the active data channel.
		//
		/// <summary>
		/// Reads the value of the maximum value of the EVM in the data field, 
		/// expressed as a percentage.
		/// </summary>
		/// <returns>Value of the data EVM peak measurement result.</returns>
		public float DataEvmPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_Evm_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the position of the peak EVM in the data field.
		//
		/// <summary>
		/// Reads the position of the peak EVM value in the data field. The 
		/// value represents the zero-based index number of the symbol where peak 
		/// EVM occurs.
		/// </summary>
		/// <returns>Value of the data EVM peak position measurement result.
		/// </returns>
		public int DataEvmPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_Evm_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the peak magnitude error in the data payload.
		//
		/// <summary>
		/// Reads the value of the peak magnitude error in the data field, as 
		/// defined in 3GPP TS 25.141 for TD-SCDMA with default settings.
		/// </summary>
		/// <returns>Value of the peak data magnitude error result.
		/// </returns>
		public float DataMagnitudeErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_MagnitudeError_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the symbol position of the peak data magnitude error.
		//
		/// <summary>
		/// Reads the position of the symbol that has the peak data magnitude 
		/// error, 16 to 63.
		/// </summary>
		/// <returns>Value of the symbol position of the peak data magnitude 
		/// error result.</returns>
		public int DataMagnitudeErrorPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_MagnitudeError_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the RMS value of the data magnitude error.
		//
		/// <summary>
		/// Reads the value of the root mean square of the Data Magnitude Error 
		/// (sigma), as defined in 3GPP TS 25.141 for TD-SCDMA with default settings.
		/// </summary>
		/// <returns>Value of the data magnitude error root mean square result.
		/// </returns>
		public float DataMagnitudeErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_MagnitudeError_Rms_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the peak value of the data phase error.
		//
		/// <summary>
		/// Reads the value of the maximum deviation of the ideal phase and 
		/// measured phase in the data field. Units are degrees.
		/// </summary>
		/// <returns>Value of the peak data phase error result.</returns>
		public float DataPhaseErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_PhaseError_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the position of the peak data phase error.
		//
		/// <summary>
		/// Reads the position of the peak error between the ideal and measured 
		/// phase in the data field. The value represents the position of the 
		/// symbol with the peak value of the phase error. The position is measured 
		/// from the first symbol in the burst which has index 0.
		/// </summary>
		/// <returns>Value of the data phase error peak position measurement result.
		/// </returns>
		public int DataPhaseErrorPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_PhaseError_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the root mean square value of the data phase error.
		//
		/// <summary>
		/// Reads the root mean square value of the ideal phase and measured 
		/// phase in the data field. Units in degrees.
		/// </summary>
		/// <returns>Value of the data phase error root mean square 
		/// measurement result.</returns>
		public float DataPhaseErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_PhaseError_Rms_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ origin offset of the data field of the burst.
		//
		/// <summary>
		/// Reads the value of the sum of the DC offsets of the I and Q components 
		/// measured in the data field of the burst.
		/// </summary>
		/// <returns>Value of the IQ origin offset measurement result in dB.
		/// </returns>
		public float DataIQOriginOffset
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_IQOriginOffset_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ skew of the data field of the burst.
		//
		/// <summary>
		/// Reads the value of the time misalignment between the I and Q components 
		/// of the measured signal in the data field of the burst.
		/// </summary>
		/// <returns>Value of the data IQ skew measurement result in nS.
		/// </returns>
		public float DataIQSkew
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_IQSkew_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ gain imbalance of the data field of the burst.
		//
		/// <summary>
		/// Reads the value of the difference between the measured amplitude 
		/// of the I and Q components of the signal in the data field of the 
		/// burst, expressed as a percentage.
		/// </summary>
		/// <returns>Value of the data IQ gain imbalance measurement result 
		/// in dB.</returns>
		public float DataIQGainImbalance
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Data_IQGainImbalance_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get Rho value of the Midamble.
		//
		/// <summary>
		/// Reads the value of the correlation between the ideal and measured 
		/// composite waveform in the midamble.
		/// </summary>
		/// <returns>Value of the midamble rho measurement result.</returns>
		public float MidambleRho
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_Rho_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get EVM RMS value in the Midamble.
		//
		/// <summary>
		/// Reads the root mean square value of ratio of the power of the 
		/// measured signal error and the reference signal error in the midamble.
		/// </summary>
		/// <returns>Value of the midamble EVM RMS measurement result.</returns>
		public float MidambleEvmRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_Evm_Rms_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the peak value of the Midamble EVM.
		//
		/// <summary>
		/// Reads the value of the maximum value of the EVM in the midamble.
		/// </summary>
		/// <returns>Value of the peak midamble EVM measurement result.</returns>
		public float MidambleEvmPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_Evm_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the position of the peak EVM in the midamble.
		//
		/// <summary>
		/// Reads the position of the peak EVM value in the midamble. The 
		/// value represents the position of the symbol where peak EVM occurs.
		/// </summary>
		/// <returns>Value of the midamble EVM peak position measurement result.
		/// </returns>
		public int MidambleEvmPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_Evm_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the peak magnitude error in the midamble.
		//
		/// <summary>
		/// Reads the value of the peak magnitude error in the midamble, as 
		/// defined in 3GPP TS 25.141 for TD-SCDMA with default settings.
		/// </summary>
		/// <returns>Value of the peak midamble magnitude error result.
		/// </returns>
		public float MidambleMagnitudeErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_MagnitudeError_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the symbol position of the peak midamble magnitude error.
		//
		/// <summary>
		/// Reads the position of the symbol that has the peak midamble magnitude 
		/// error.
		/// </summary>
		/// <returns>Value of the midamble magnitude error peak position 
		/// measurement result.</returns>
		public int MidambleMagnitudeErrorPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_MagnitudeError_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the RMS value of the midamble magnitude error.
		//
		/// <summary>
		/// Reads the value of the RMS of the midamble magnitude error (sigma), 
		/// as defined in 3GPP TS 25.141 for TD-SCDMA with default settings.
		/// </summary>
		/// <returns>Value of the midamble magnitude error RMS measurement result.
		/// </returns>
		public float MidambleMagnitudeErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_MagnitudeError_Rms_Get(Handle, out result));
				return result;
			}
		}
		
		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the peak value of the midamble phase error.
		//
		/// <summary>
		/// Reads the value of the maximum deviation of the ideal phase and 
		/// measured phase in the midamble, in degrees.
		/// </summary>
		/// <returns>Value of the peak midamble phase error result.</returns>
		public float MidamblePhaseErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_PhaseError_Peak_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the position of the peak midamble phase error.
		//
		/// <summary>
		/// Reads the position of the peak error between the ideal and measured 
		/// phase in the midamble. The value represents the position of the symbol 
		/// with the peak value of the phase error.
		/// </summary>
		/// <returns>Value of the midamble phase error peak position measurement 
		/// result.</returns>
		public int MidamblePhaseErrorPeakPos
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_PhaseError_PeakPos_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the RMS value of the midamble phase error.
		//
		/// <summary>
		/// Reads the RMS value of the midamble phase error in degrees.
		/// </summary>
		/// <returns>Value of the midamble phase error RMS measurement result.
		/// </returns>
		public float MidamblePhaseErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_PhaseError_Rms_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ origin offset of the midamble of the burst.
		//
		/// <summary>
		/// Reads the value of the sum of the DC offsets of the I and Q components 
		/// measured in the midamble of the burst, in DB.
		/// </summary>
		/// <returns>Value of the IQ origin offset measurement result.
		/// </returns>
		public float MidambleIQOriginOffset
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_IQOriginOffset_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ skew of the midamble of the burst.
		//
		/// <summary>
		/// Reads the value of the time misalignment between the I and Q components 
		/// of the measured signal in the midamble of the burst, in nS.
		/// </summary>
		/// <returns>Value of the midamble IQ skew measurement result in nS.
		/// </returns>
		public float MidambleIQSkew
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_IQSkew_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the IQ gain imbalance of the midamble of the burst.
		//
		/// <summary>
		/// Reads the value of the difference between the measured amplitude 
		/// of the I and Q components of the measured signal in the midamble of 
		/// the burst, expressed as a percentage.
		/// </summary>
		/// <returns>Value of the midamble IQ gain imbalance measurement result.
		/// </returns>
		public float MidambleIQGainImbalance
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_IQGainImbalance_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the number of midshifts in the midamble.
		//
		/// <summary>
		/// Reads the number of midshifts that have been detected when a multiple 
		/// UE midamble code is being analyzed.
		/// </summary>
		/// <returns>Number of midshifts detected.
		/// </returns>
		public int MidambleNumMidShifts
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_Midamble_NumMidShifts_Get(Handle, out result));
				return result;
			}
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get the midshift offset values in the midamble.
		//
		/// <summary>
		/// Reads the midshifts that have been detected when a multiple UE 
		/// midamble code is being analyzed.
		/// </summary>
		/// <returns>Array of integer values offset values for 
		/// each midshift detected.</returns>
		public int[] GetMidambleMidShifts()
		{
			// The midshift count is read first to size the buffer. A count of zero yields an empty
			// array.
			int[] result = new int[MidambleNumMidShifts];
			// result.Length caps how many midshift offsets the native call may write.
			Utility.CheckError(Imports.afTdscdmaDll_Midamble_GetMidShifts(Handle, result, result.Length));
			return result;
		}

		//*///////////////////////////////////////////////////////////////////////
		//
		// Get analysis burst position.
		//
		/// <summary>
		/// Reads the position of the analysis burst. It can be used to determine 
		/// if the auto-timing algorithm positioned the analysis window correctly. 
		/// The value is expressed in chips. For UpPTS burst types, no data is 
		/// analyzed.
		/// </summary>
		/// <returns>Value of the analysis burst position measurement result.
		/// </returns>
		public int AnalysisBurstPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afTdscdmaDll_AnalysisBurstPosition_Get(Handle, out result));
				return result;
			}
		}

		#endregion

	}
}
