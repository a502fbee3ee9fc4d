using System;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;
using WLanResultAttribute = Fenmenia.PXI.Measure.WLan.WLanResultAttribute;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// The class only reads results. Every member goes straight to the native library through
	/// Handle, so each read makes a native call and nothing is held here except the two lazy
	/// collections.
	/// </summary>
	[ResultClass(ResultClassType.Standard)]
	public class WLanResults : WLanBase
	{
		/// <summary>
		/// Stays null until Stream is first read.
		/// </summary>
		WLanStreamCollection stream = null;
		/// <summary>
		/// Stays null until CaptureData is first read.
		/// </summary>
		WLanCaptureData captureData = null;

		/// <summary>
		/// Every results object, whether top-level, duplicate, per-antenna or per-segment, is built
		/// from a native handle plus the object it came from. The parent is passed down to
		/// WLanBase.
		/// </summary>
		internal WLanResults(WLanBase parent, IntPtr objectHandle) : base(parent, objectHandle) {}

		/// <summary>
		/// Returns the a results object containing the final results from another set of supported results.
		/// </summary>
		/// <returns>Results object containing final results</returns>
		public WLanResults GetDuplicateResults()
		{
			IntPtr objHandle;
			// The native call supplies a new handle. The returned wrapper takes this object as its
			// parent, so it hangs off this results set.
			Utility.CheckError(Imports.afMeasureWLanDll_ResultsSetDuplicate_Get(Handle, out objHandle));
			// Each call makes a new wrapper. Nothing is cached here, unlike Stream and
			// CaptureData.
			return new WLanResults(this, objHandle);
		}

		/// <summary>
		/// Returns the number of iterations executed for a measurement
		/// </summary>
		/// <param name="measId">The measId for the measurement which you will need to select from WLanMeasId</param>
		/// <param name="resultType">The type of results required. These can be Advanced and or Limit Fail results</param>
		/// <returns>The number of iterations for the selected measurement</returns>
		public int GetIterationCount(WLanMeasId measId, ResultType resultType)
		{
			int iteration;
			// The count depends on both the measurement id and the ResultType, so the same
			// measurement can report different counts for its advanced and limit fail results.
			Utility.CheckError(Imports.afMeasureWLanDll_IterationCount_Get(Handle, measId, resultType, out iteration));
			return iteration;
		}

		#region Results

		/// <summary>
		/// Returns the state of the ADC overload following a measurement
		/// </summary>
		[WLanResult("ADCOverloaded")]
		public Boolean ADCOverloaded
		{
			// The native side reports the flag as an int. Any nonzero value reads as true, not
			// just 1.
			get {int adc; Utility.CheckError(Imports.afMeasureWLanDll_ADCOverloaded_Get(Handle, out adc)); return (adc == 0 ? false : true);}
		}

		/// <summary>
		/// Returns the pass fail result of spectral mask limit test
		/// </summary>
		[WLanResult("SpectralMaskPassFail", WLanMeasId.SpectralMaskPassFail, false)]
		public Boolean SpectralMaskPassFail
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_PassFail_Get(Handle, out rawValue));
				// Only 0 maps to false; every other value, including negatives, maps to true.
				if(rawValue == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the relative frequency relative to the centre frequency at which the spectral mask limit test failed
		/// </summary>
		[WLanResult("SpectralMaskFailRelativeFreq", WLanMeasId.SpectralMaskFailFreq, false)]
		public Double SpectralMaskFailRelativeFreq
		{	
			// in Herz
			get { 
				double rawValue;
				// The value is relative to the centre frequency and is in Hz.
				Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_FailRelativeFreq_Get(Handle, out rawValue));
				return rawValue;
			}
		}
		
		/// <summary>
		/// Returns the absolute frequency at which the spectral mask limit test failed
		/// </summary>
		[WLanResult("SpectralMaskFailAbsoluteFreq", WLanMeasId.SpectralMaskFailFreq, false)]
		public Double SpectralMaskFailAbsoluteFreq
		{	
			// in Hz
			get { 
				double rawValue;
				// The value is an absolute frequency in Hz.
				Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_FailAbsoluteFreq_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the level at which the spectral mask limit test failed
		/// </summary>
		[WLanResult("SpectralMaskFailLevel", WLanMeasId.SpectralMaskFailLevel, false)]
		public float SpectralMaskFailLevel
		{	
			// in dB relative to the highest point in the spectrum
			get { 
				float rawValue;
				// The value is in dB relative to the highest point in the spectrum.
				Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_FailLevel_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the Power Profile Average Power
		/// </summary>
		[WLanResult("PowerProfileAveragePower", WLanMeasId.PowerProfileAveragePower, false)]
		public float PowerProfileAveragePower
		{
			// In dBm
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_AveragePower_Get(Handle, out rawValue));
				return (float)rawValue;
			}
		}

		/// <summary>
		/// Returns the Power Profile Average Power with ResultType advanced or limit fail.  
		/// </summary>
		[WLanResult("PowerProfileAveragePower", WLanMeasId.PowerProfileAveragePower, true)]
		public float GetPowerProfileAveragePower(ResultType type)
		{
			float rawValue;
			// The ResultType overloads call the matching _GetValue entry point. The plain property
			// calls _Get and takes no ResultType.
			Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_AveragePower_GetValue(Handle, type, out rawValue));
			return (float)rawValue;
		}

		/// <summary>
		/// Returns the Power Profile Peak Power
		/// </summary>
		[WLanResult("PowerProfilePeakPower", WLanMeasId.PowerProfilePeakPower, false)]
		public float PowerProfilePeakPower
		{
			// In dBm
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_PeakPower_Get(Handle, out rawValue));
				return (float)rawValue;
			}
		}

		/// <summary>
		/// Returns the Power Profile Peak Power with ResultType advanced or limit fail.  
		/// </summary>
		[WLanResult("PowerProfilePeakPower", WLanMeasId.PowerProfilePeakPower, true)]
		public float GetPowerProfilePeakPower(ResultType type)
		{
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_PeakPower_GetValue(Handle, type, out rawValue));
			return (float)rawValue;
		}

		/// <summary>
		/// Returns the boolean pass/fail result of the overall power profile mask.  A zero indicates
		/// the measurement failed.
		/// </summary>
		[WLanResult("PowerProfilePassFail", WLanMeasId.PowerProfilePassFail, false)]
		public Boolean PowerProfilePassFail
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_PassFail_Get(Handle, out rawValue));
				// Zero is the failure case, as the summary says, and any nonzero value counts as a
				// pass.
				if(rawValue == 0) 
					return false;					// failure 
				else
					return true;					// success
			}
		}


		/// <summary>
		/// Returns the boolean pass/fail result of the power profile rising edge mask.  A zero indicates
		/// the mask failed
		/// </summary>
		[WLanResult("PowerProfileRisingEdgePassFail", WLanMeasId.PowerProfileRisingEdgePassFail, false)]
		public Boolean PowerProfileRisingEdgePassFail
		{
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_RisingEdgePassFail_Get(Handle, out rawValue));
				// Zero means the rising edge mask failed, and any nonzero value means it passed.
				if(rawValue == 0) 
					return false;
				else
					return true;
			}
		}


		/// <summary>
		/// Returns the time at which the power profile mask failed on the rising edge
		/// </summary>
		[WLanResult("PowerProfileRisingEdgeTime", WLanMeasId.PowerProfileRisingEdgeTime, false)]
		public Double PowerProfileRisingEdgeTime
		{	
			// in us
			get { 
				double rawValue;
				// The value is in microseconds.
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_RisingEdgeTime_Get(Handle, out rawValue));
					return rawValue;
			}
		}

		/// <summary>
		/// Returns the time at which the power profile mask failed on the rising edge with ResultType advanced or limit fail.  
		/// </summary>
		[WLanResult("PowerProfileRisingEdgeTime", WLanMeasId.PowerProfileRisingEdgeTime, true)]
		public Double GetPowerProfileRisingEdgeTime(ResultType type)
		{	
			// in us
			double rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_RisingEdgeTime_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the boolean pass/fail result of the power profile falling edge mask.  A zero indicates
		/// the mask failed
		/// </summary>
		[WLanResult("PowerProfileFallingEdgePassFail", WLanMeasId.PowerProfileFallingEdgePassFail, false)]
		public Boolean PowerProfileFallingEdgePassFail
		{
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_FallingEdgePassFail_Get(Handle, out rawValue));
				// Zero means the falling edge mask failed, and any nonzero value means it passed.
				if(rawValue == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the time at which the power profile mask failed on the falling edge
		/// </summary>
		[WLanResult("PowerProfileFallingEdgeTime", WLanMeasId.PowerProfileFallingEdgeTime, false)]
		public Double PowerProfileFallingEdgeTime
		{	
			// in us
			get { 
				double rawValue;
				// The value is in microseconds.
				Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_FallingEdgeTime_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the time at which the power profile mask failed on the falling edge with ResultType advanced or limit fail.  
		/// </summary>
		[WLanResult("PowerProfileFallingEdgeTime", WLanMeasId.PowerProfileFallingEdgeTime, true)]
		public Double GetPowerProfileFallingEdgeTime(ResultType type)
		{	
			// in us
			double rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerProfile_FallingEdgeTime_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the system type associated with the signal
		/// </summary>
		[WLanResult("ModAccSystemType", WLanMeasId.ModAccSystemType, false)]
		public WLanSystemType ModAccSystemType
		{	
			get { 
				WLanSystemType rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SystemType_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the modulation type associated with the signal
		/// </summary>
		[WLanResult("ModAccModulationType", WLanMeasId.ModAccModType, false)]
		public WLanModulationType ModAccModulationType
		{	
			get { 
				WLanModulationType rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ModulationType_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the data rate as an index associated with the modulation type of the signal.  
		/// To convert this index into a data rate (in Mbps), the modulation type must be known.  
		/// </summary>
		[WLanResult("ModAccDataRate", WLanMeasId.ModAccDataRate, false)]
		public Int32 ModAccDataRate
		{	
			get { 
				int rawValue;
				// This is an index, not a rate. Reading it as a rate needs ModAccModulationType as
				// well; ModAccDataRatekbps gives the rate directly.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_DataRate_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the data rate associated with the signal in kbits per second
		/// </summary>
		[WLanResult("ModAccDataRatekbps", WLanMeasId.ModAccDataRate, false)]
		public Int32 ModAccDataRatekbps
		{	
			get { 
				int rawValue;
				// Unit is kbit/s, so 54 Mbit/s reads as 54000.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_DataRatekbps_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the number of bits detected in the PSDU
		/// </summary>
		[WLanResult("ModAccNumberOfPsduBits", WLanMeasId.ModAccNumPsduBits, false)]
		public Int32 ModAccNumberOfPsduBits
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_NumberOfPsduBits_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the number of data symbols detected in the PSDU
		/// </summary>
		[WLanResult("ModAccNumberOfPsduSymbols", WLanMeasId.ModAccNumPsduSymbols, false)]
		public Int32 ModAccNumberOfPsduSymbols
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_NumberOfPsduSymbols_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean frequency error across all detected modulation bursts
		/// </summary>
		[WLanResult("ModAccFreqError", WLanMeasId.ModAccFreqError, false)]
		public float ModAccFreqError
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_FreqError_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean frequency error with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccFreqError", WLanMeasId.ModAccFreqError, true)]
		public float GetModAccFreqError(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_FreqError_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean carrier leak across all detected modulation bursts (dBc)
		/// </summary>
		[WLanResult("ModAccCarrierLeak", WLanMeasId.ModAccCarrierLeak, false)]
		public float ModAccCarrierLeak
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_CarrierLeak_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean carrier leak across all detected modulation bursts (dBc) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccCarrierLeak", WLanMeasId.ModAccCarrierLeak, true)]
		public float GetModAccCarrierLeak(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_CarrierLeak_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean EVM of the data and pilot subcarrier data across all detected modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccEvmRms", WLanMeasId.ModAccEvmRms, false)]
		public float ModAccEvmRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM of the data and pilot subcarrier data across all detected modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccEvmRms", WLanMeasId.ModAccEvmRms, true)]
		public float GetModAccEvmRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean EVM across all detected modulation bursts (in %). If MIMO results is supported the result is 
		/// for frequency segment Total
		/// </summary>
		[WLanResult("ModAccCompositeEvmRms", WLanMeasId.ModAccCompositeEvmRms, false)]
		public float ModAccCompositeEvmRms
		{	
			get { 
				float rawValue;
				// For MIMO, this value is for the Total segment.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Composite_EvmRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM across across all detected modulation bursts (in %) with ResultType advanced or limit fail. If MIMO
		/// results is supported the result is for frequency segment Total
		/// </summary>
		[WLanResult("ModAccCompositeEvmRms", WLanMeasId.ModAccCompositeEvmRms, true)]
		public float GetModAccCompositeEvmRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Composite_EvmRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean peak EVM of the data and pilot subcarrier data across all detected modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccEvmPeak", WLanMeasId.ModAccEvmPeak, false)]
		public float ModAccEvmPeak
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmPeak_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean peak EVM of the data and pilot subcarrier data across all detected modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccEvmPeak", WLanMeasId.ModAccEvmPeak, true)]
		public float GetModAccEvmPeak(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmPeak_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the index of the carrier (from the lowest frequency pilot tone or data carrier) for the 
		/// worst case positive frequency offset EVM measured across all modulation bursts
		/// </summary>
		[WLanResult("ModAccEvmCarrierMin")]
		public Int32 ModAccEvmCarrierMin
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmCarrierMin_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the index of the carrier (from the lowest frequency pilot tone or data carrier) for the 
		/// worst case negative frequency offset EVM measured across all modulation bursts
		/// </summary>
		[WLanResult("ModAccEvmCarrierMax")]
		public Int32 ModAccEvmCarrierMax
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmCarrierMax_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM of the data subcarrier data across all detected modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccEvmDataCarriers", WLanMeasId.ModAccEvmDataCarriers, false)]
		public float ModAccEvmDataCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmDataCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM of the data subcarrier data across all detected modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccEvmDataCarriers", WLanMeasId.ModAccEvmDataCarriers, true)]
		public float GetModAccEvmDataCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmDataCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean EVM of the pilot subcarrier data across all detected modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccEvmPilotCarriers", WLanMeasId.ModAccEvmPilotCarriers, false)]
		public float ModAccEvmPilotCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmPilotCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM of the pilot subcarrier data across all detected modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccEvmPilotCarriers", WLanMeasId.ModAccEvmPilotCarriers, true)]
		public float GetModAccEvmPilotCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmPilotCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean residual component error (RCE) of the data and pilot subcarrier data across all detected
		/// modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccRceRms", WLanMeasId.ModAccRceRms, false)]
		public float ModAccRceRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RceRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean residual component error (RCE) of the data and pilot subcarrier data across all detected
		/// modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccRceRms", WLanMeasId.ModAccRceRms, true)]
		public float GetModAccRceRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RceRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean composite residual component error (RCE) across all detected
		/// modulation bursts (in %). If MIMO results is supported the result is for frequency segment Total
		/// </summary>
		[WLanResult("ModAccCompositeRceRms", WLanMeasId.ModAccCompositeRceRms, false)]
		public float ModAccCompositeRceRms
		{	
			get { 
				float rawValue;
				// For MIMO, this value is for the Total segment.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Composite_RceRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean composite residual component error (RCE) across all detected
		/// modulation bursts (in %) with ResultType advanced or limit fail. If MIMO results is supported the result is 
		/// for frequency segment Total
		/// </summary>
		[WLanResult("ModAccCompositeRceRms", WLanMeasId.ModAccCompositeRceRms, true)]
		public float GetModAccCompositeRceRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Composite_RceRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean peak residual component error (RCE) of the data and pilot subcarrier data across all detected
		/// modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccRcePeak", WLanMeasId.ModAccRcePeak, false)]
		public float ModAccRcePeak
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RcePeak_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean peak residual component error (RCE) of the data and pilot subcarrier data across all detected
		/// modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccRcePeak", WLanMeasId.ModAccRcePeak, true)]
		public float GetModAccRcePeak(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RcePeak_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the mean residual component error (RCE) of the data subcarrier data across all detected
		/// modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccRceDataCarriers", WLanMeasId.ModAccRceDataCarriers, false)]
		public float ModAccRceDataCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RceDataCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean residual component error (RCE) of the data subcarrier data across all detected
		/// modulation bursts (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccRceDataCarriers", WLanMeasId.ModAccRceDataCarriers, true)]
		public float GetModAccRceDataCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RceDataCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean residual component error (RCE) of the pilot subcarrier data across all detected
		/// modulation bursts (in %)
		/// </summary>
		[WLanResult("ModAccRcePilotCarriers", WLanMeasId.ModAccRcePilotCarriers, false)]
		public float ModAccRcePilotCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RcePilotCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean residual component error (RCE) of the pilot subcarrier data across all detected
		/// modulation bursts (in %) with ResultType advanced or limit fail	
		/// </summary>
		[WLanResult("ModAccRcePilotCarriers", WLanMeasId.ModAccRcePilotCarriers, true)]
		public float GetModAccRcePilotCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_RcePilotCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}
		/// <summary>
		/// Returns the mean symbol clock error across all detected modulation bursts (parts per million)
		/// </summary>
		[WLanResult("ModAccSymbolClkError", WLanMeasId.ModAccSymbolClkError, false)]
		public float ModAccSymbolClkError
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SymbolClkError_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean symbol clock error across all detected modulation bursts (parts per million) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccSymbolClkError", WLanMeasId.ModAccSymbolClkError, true)]
		public float GetModAccSymbolClkError(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SymbolClkError_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		[WLanResult("ModAccSpectralFlatnessOverallPassFail", WLanMeasId.ModAccSpectralFlatnessOverallPassFail, false)]
		public Boolean ModAccSpectralFlatnessOverallPassFail
		{	
			// returns 1 if the flatness is within specification 
			// returns 0 if the flatness is not within specification
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessOverallPassFail_Get(Handle, out rawResult));
				// Only 0 reads as out of specification. Any nonzero value, not only 1, reads as
				// within it.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the pass fail result or the upper spectral flatness limit test
		/// </summary>
		[WLanResult("ModAccSpectralFlatnessUpperPassFail", WLanMeasId.ModAccSpectralFlatnessUpperPassFail, false)]
		public Boolean ModAccSpectralFlatnessUpperPassFail
		{	
			// returns 1 if passed the spectral flatness limit test (upper) 
			// returns 0 if failed the spectral flatness limit test
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessUpperPassFail_Get(Handle, out rawResult));
				// Same mapping as the overall flatness flag: 0 is a fail and any nonzero value is
				// a pass.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the pass fail result or the lower Spectral Flatness limit test
		/// </summary>
		[WLanResult("ModAccSpectralFlatnessLowerPassFail", WLanMeasId.ModAccSpectralFlatnessLowerPassFail, false)]
		public Boolean ModAccSpectralFlatnessLowerPassFail
		{	
			// returns 1 if passed the spectral flatness limit test (Lower) 
			// returns 0 if failed the spectral flatness limit test
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessLowerPassFail_Get(Handle, out rawResult));
				// Same mapping as the overall flatness flag: 0 is a fail and any nonzero value is
				// a pass.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the mean I-Q gain imbalance across all detected modulation bursts (dB)
		/// </summary>
		[WLanResult("ModAccIQGainImbalance", WLanMeasId.ModAccIQGainImbalance, false)]
		public float ModAccIQGainImbalance
		{
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_IQGainImbalance_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean I-Q gain imbalance across all detected modulation bursts (dB) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccIQGainImbalance", WLanMeasId.ModAccIQGainImbalance, true)]
		public float GetModAccIQGainImbalance(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_IQGainImbalance_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean I-Q skew across all detected modulation bursts (degrees)
		/// </summary>
		[WLanResult("ModAccIQSkew", WLanMeasId.ModAccIQSkew, false)]
		public float ModAccIQSkew
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_IQSkew_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean I-Q skew across all detected modulation bursts (degrees) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccIQSkew", WLanMeasId.ModAccIQSkew, true)]
		public float GetModAccIQSkew(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_IQSkew_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the HT Format associated with the signal
		/// </summary>
		[WLanResult("ModAccHTFormat", WLanMeasId.ModAccHTFormat, false)]
		public WLanHTFormat ModAccHTFormat
		{	
			get { 
				WLanHTFormat rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HTFormat_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the MCS of the demodulated waveform
		/// </summary>
		[WLanResult("ModAccHTMCS", WLanMeasId.ModAccMCS, false)]
		public Int32 ModAccHTMCS
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HTMCS_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns true when Short GI was detected or false for no Short GI in the demodulated waveform
		/// </summary>
		[WLanResult("ModAccHTShortGIDetected", WLanMeasId.ModAccShortGI, false)]
		public Boolean ModAccHTShortGIDetected
		{	
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HTShortGIDetected_Get(Handle, out rawResult));
				// A nonzero value means short GI was detected.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the cross power as a ratio of the RMS power in the legacy preheader to the RMS power in the High Throughput preheader in dB
		/// </summary>
		[WLanResult("ModAccHTCrossPower", WLanMeasId.ModAccCrossPower, false)]
		public float ModAccHTCrossPower
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HTCrossPower_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the cross power as a ratio of the RMS power in the legacy preheader to the RMS power in the High Throughput preheader in dB with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccHTCrossPower", WLanMeasId.ModAccCrossPower, true)]
		public float GetModAccHTCrossPower(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HTCrossPower_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the MCS  applied across all detected modulation bursts
		/// </summary>
		[WLanResult("ModAccMCS", WLanMeasId.ModAccMCS, false)]
		public Int32 ModAccMCS
		{	
			get { 
				int rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_MCS_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns true when Short GI was detected or false for no Short GI across all detected modulation bursts
		/// </summary>
		[WLanResult("ModAccShortGIDetected", WLanMeasId.ModAccShortGI, false)]
		public Boolean ModAccShortGIDetected
		{	
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ShortGIDetected_Get(Handle, out rawResult));
				// A nonzero value means short GI was detected across the detected bursts.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}


		/// <summary>
		/// Returns the binary representation of the 24 bit L-SIG field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit).  Note result only supported on 802.11n or 802.11ac
		/// </summary>
		[WLanResult("ModAccLSig", WLanMeasId.ModAccLSig, false)]
		public Int32 ModAccLSig
		{	
			get { 
				int rawResult;
				// The 24 field bits sit in the low bits of the Int32, with the first transmitted
				// bit as the most significant of those 24. For example, the first transmitted bit
				// is (value >> 23) & 1.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_LSig_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the binary representation of the 24 bit HT-SIG1 field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit)
		/// </summary>
		[WLanResult("ModAccHtSig1", WLanMeasId.ModAccHtSig1, false)]
		public Int32 ModAccHtSig1
		{	
			get { 
				int rawResult;
				// Same 24-bit packing as the L-SIG field: the first transmitted bit is at bit 23.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HtSig1_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the binary representation of the 24 bit HT-SIG2 field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit)
		/// </summary>
		[WLanResult("ModAccHtSig2", WLanMeasId.ModAccHtSig2, false)]
		public Int32 ModAccHtSig2
		{	
			get { 
				int rawResult;
				// Same 24-bit packing: the first transmitted bit is at bit 23.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HtSig2_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the binary representation of the 24 bit VHT-SIG-A1 field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit)
		/// </summary>
		[WLanResult("ModAccVhtSigA1", WLanMeasId.ModAccVhtSigA1, false)]
		public Int32 ModAccVhtSigA1
		{	
			get { 
				int rawResult;
				// Same 24-bit packing: the first transmitted bit is at bit 23.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_VhtSigA1_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the binary representation of the 24 bit VHT-SIG-A2 field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit)
		/// </summary>
		[WLanResult("ModAccVhtSigA2", WLanMeasId.ModAccVhtSigA2, false)]
		public Int32 ModAccVhtSigA2
		{	
			get { 
				int rawResult;
				// Same 24-bit packing: the first transmitted bit is at bit 23.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_VhtSigA2_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the binary representation of the 24 bit VHT-SIG-B field for the first detected burst in the demodulated waveform (MSB, leftmost bit – the first transmitted bit in the signal field, is the first binary digit)
		/// </summary>
		[WLanResult("ModAccVhtSigB", WLanMeasId.ModAccVhtSigB, false)]
		public Int32 ModAccVhtSigB
		{	
			get { 
				int rawResult;
				// Same 24-bit packing: the first transmitted bit is at bit 23.
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_VhtSigB_Get(Handle, out rawResult));
				return rawResult;
			}
		}

		/// <summary>
		/// Returns the parity status of the 17-bit L-SIG field for the first detected burst in the demodulated waveform (true: ok, false: bad)
		/// </summary>
		[WLanResult("ModAccLSigParityStatus", WLanMeasId.ModAccLSigParityStatus, false)]
		public Boolean ModAccLSigParityStatus
		{	
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_LSigParity_Status_Get(Handle, out rawResult));
				// A nonzero value reads as parity OK, and 0 reads as bad parity.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the CRC status of the HT-SIG field for the first detected burst in the demodulated waveform 
		/// </summary>
		[WLanResult("ModAccHtSigCrcStatus", WLanMeasId.ModAccHtSigCrcStatus, false)]
		public Boolean ModAccHtSigCrcStatus
		{	
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_HtSigCrc_Status_Get(Handle, out rawResult));
				// A nonzero value reads as CRC OK.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns the CRC status of the VHT-SIG-A field for the first detected burst in the demodulated waveform 
		/// </summary>
		[WLanResult("ModAccVhtSigACrcStatus", WLanMeasId.ModAccVhtSigACrcStatus, false)]
		public Boolean ModAccVhtSigACrcStatus
		{	
			get { 
				int rawResult;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_VhtSigACrc_Status_Get(Handle, out rawResult));
				// A nonzero value reads as CRC OK.
				if(rawResult == 0) 
					return false;
				else
					return true;
			}
		}



		/// <summary>
		/// Returns the Cross Power as a ratio of the RMS power in the legacy preheader to the RMS power in the Full Packet
		/// </summary>
		[WLanResult("ModAccCrossPower", WLanMeasId.ModAccCrossPower, false)]
		public float ModAccCrossPower
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_CrossPower_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the Cross Power as a ratio of the RMS power in the legacy preheader to the RMS power in the Full Packet with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccCrossPower", WLanMeasId.ModAccCrossPower, true)]
		public float GetModAccCrossPower(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_CrossPower_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the Mean Frequency Error for all transmit antennas
		/// </summary>
		[WLanResult("MeanFrequencyError", WLanMeasId.MeanFrequencyError, false)]
		public float MeanFrequencyError
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_MeanFrequencyError_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the Mean Frequency Error for all transmit antennas  with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("MeanFrequencyError", WLanMeasId.MeanFrequencyError, true)]
		public float GetMeanFrequencyError(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_MeanFrequencyError_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the Symbol Clock Error for all transmit antennas
		/// </summary>
		[WLanResult("MeanSymbolClkError", WLanMeasId.MeanSymbolClkError, false)]
		public float MeanSymbolClkError
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_MeanSymbolClkError_Get(Handle, out rawValue));
				return rawValue;
			}
		}


		/// <summary>
		/// Returns the Symbol Clock Error for all transmit antennas  with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("MeanSymbolClkError", WLanMeasId.MeanSymbolClkError, true)]
		public float GetMeanSymbolClkError(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_MeanSymbolClkError_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the OBW
		/// </summary>
		[WLanResult("OBW", WLanMeasId.OBW, false)]
		public double OBW
		{	
			get { 
				double rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_OBW_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the OBW with ResultType advanced or limit fail 
		/// </summary>
		[WLanResult("OBW", WLanMeasId.OBW, true)]
		public double GetOBW(ResultType type)
		{	
			double rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_OBW_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the Burst Position
		/// </summary>
		[WLanResult("BurstPosition", WLanMeasId.BurstPosition, false)]
		public double BurstPosition
		{	
			get { 
				double rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Burst_Position_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the Burst Position with ResultType advanced or limit fail  
		/// </summary>
		[WLanResult("BurstPosition", WLanMeasId.BurstPosition, true)]
		public double GetBurstPosition(ResultType type)
		{	
			double rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Burst_Position_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the Burst Length
		/// </summary>
		[WLanResult("BurstLength", WLanMeasId.BurstLength, false)]
		public double BurstLength
		{	
			get { 
				double rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Burst_Length_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the Burst Length with ResultType advanced or limit fail  
		/// </summary>
		[WLanResult("BurstLength", WLanMeasId.BurstLength, true)]
		public double GetBurstLength(ResultType type)
		{	
			double rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Burst_Length_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the Power Spectral Density trace
		/// </summary>
		[WLanResult("PowerVsFreq", WLanMeasId.PowerVsFreq, false, Trace = true)]
		public TraceData GetPowerVsFreqTrace()
		{
			// Trace reads take two native calls. The first asks for the point count, and the
			// second fills arrays of exactly that size. The length passed in tells the native side
			// how many elements each buffer holds, so the arrays must be allocated from this count
			// and not from any earlier one.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsFreq_GetTraceLength(Handle, out traceLength));
			// If the length query fails, CheckError throws before anything is allocated, and no
			// partly filled trace is returned.
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			// X and Y are filled side by side, so xVals[i] pairs with yVals[i]. A count of zero
			// gives an empty TraceData rather than null.
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsFreq_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the Power Spectral Density trace with ResultType advanced or limit fail  
		/// </summary>
		[WLanResult("PowerVsFreq", WLanMeasId.PowerVsFreq, true, Trace = true)]
		public TraceData GetPowerVsFreqTrace(ResultType resultType)
		{
			// This overload uses the same length query as the plain version. Only the fill call
			// takes the ResultType, so the advanced or limit fail trace is sized by the shared
			// point count.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsFreq_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsFreq_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the spectral mask trace that was last generated
		/// </summary>
		[WLanResult("SpectralMaskVsFreq", WLanMeasId.SpectralMask, false, Trace = true)]
		public TraceData GetSpectralMaskVsFreqTrace()
		{	
			// No ResultType overload exists for this trace; only the latest generated mask is
			// read.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_SpectralMaskVsFreq_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_SpectralMaskVsFreq_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest power profile trace by collecting the trace length and 
		/// then reading out the x and y trace data
		/// </summary>
		[WLanResult("PowerVsTime", WLanMeasId.PowerVsTime, false, Trace = true)]
		public TraceData GetPowerVsTimeTrace()
		{	
			// The count is read first so that both arrays can hold the whole profile.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsTime_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_PowerVsTime_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the WLan power burst on a trace
		/// </summary>
		[WLanResult("CapturePowerVsTime", WLanMeasId.CapturePowerVsTime, false, Trace = true)]
		public TraceData GetCapturePowerVsTimeTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_CapturePowerVsTime_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_CapturePowerVsTime_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the WLan power burst on a trace with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("CapturePowerVsTime", WLanMeasId.CapturePowerVsTime, true, Trace = true)]
		public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_CapturePowerVsTime_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}


		/// <summary>
		/// Returns the latest frequency error vs. time trace during the iqFAST L-STF measurements.
		/// </summary>
		[WLanResult("PreambleFrequencyError", WLanMeasId.PreambleFrequencyError, false, Trace = true)]
		public TraceData GetPreambleFrequencyErrorTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_PreambleFrequencyError_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_PreambleFrequencyError_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest frequency error vs. time trace during the iqFAST L-STF measurements with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("PreambleFrequencyError", WLanMeasId.PreambleFrequencyError, true, Trace = true)]
		public TraceData GetPreambleFrequencyErrorTrace(ResultType resultType)
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_PreambleFrequencyError_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_PreambleFrequencyError_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest constellation trace. Only the I-Q value of all data and pilot occasions in the waveform 
		///	(for bursts where the corresponding MCS and packet format are supported), and where the legacy header is fully 
		///	contained in the capture buffer, will be in this result set
		/// </summary>
		[WLanResult("ModAccConstellation", WLanMeasId.ModAccConstellation, false, Trace = true)]
		public TraceData GetModAccConstellationTrace()
		{	
			// Only bursts that meet the conditions in the summary add points, so the count can be
			// zero when none qualify.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Constellation_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_Constellation_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest reference constellation trace. Only the I-Q value of all data and pilot occasions in the waveform 
		///	(for bursts where the corresponding MCS and packet format are supported), and where the legacy header is fully 
		///	contained in the capture buffer, will be in this result set
		/// </summary>
		[WLanResult("ModAccReferenceConstellation", WLanMeasId.ModAccReferenceConstellation, false, Trace = true)]
		public TraceData GetModAccReferenceConstellationTrace()
		{	
			// The reference constellation follows the same inclusion rules as the measured one, so
			// its length comes from its own query.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ReferenceConstellation_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ReferenceConstellation_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest rms EVM versus subcarrier trace
		/// </summary>
		[WLanResult("ModAccEvmVsCarrier", WLanMeasId.ModAccEvmVsCarrier, false, Trace = true)]
		public TraceData GetModAccEvmVsCarrierTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsCarrier_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsCarrier_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}
		
		/// <summary>
		/// Returns the latest per symbol rms EVM exceeding the versus time trace
		/// </summary>
		[WLanResult("ModAccEvmVsSymbol", WLanMeasId.ModAccEvmVsSymbol, false, Trace = true)]
		public TraceData GetModAccEvmVsSymbolTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest per symbol rms EVM exceeding the versus time trace with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccEvmVsSymbol", WLanMeasId.ModAccEvmVsSymbol, true, Trace = true)]
		public TraceData GetModAccEvmVsSymbolTrace(ResultType resultType)
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest RMS EVM versus subcarrier trace. If MIMO results is supported the trace is for 
		/// frequency segment Total
		/// </summary>
		[WLanResult("ModAccEvmRmsVsCarrier", WLanMeasId.ModAccEvmRmsVsCarrier, false, Trace = true)]
		public TraceData GetModAccEvmRmsVsCarrierTrace()
		{	
			// For MIMO, this trace is for the Total segment.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmRmsVsCarrier_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_EvmRmsVsCarrier_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}


		/// <summary>
		/// Returns the latest spectral flatness trace
		/// </summary>
		[WLanResult("ModAccSpectralFlatness", WLanMeasId.ModAccSpectralFlatness, false, Trace = true)]
		public TraceData GetModAccSpectralFlatnessTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatness_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatness_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest spectral flatness trace with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccSpectralFlatness", WLanMeasId.ModAccSpectralFlatness, true, Trace = true)]
		public TraceData GetModAccSpectralFlatnessTrace(ResultType resultType)
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatness_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatness_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest spectral flatness lower limit trace
		/// </summary>
		[WLanResult("ModAccSpectralFlatnessLowerLimit", WLanMeasId.ModAccSpectralFlatnessLowerLimit, false, Trace = true)]
		public TraceData GetModAccSpectralFlatnessLowerLimitTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessLowerLimit_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessLowerLimit_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest spectral flatness upper limit trace
		/// </summary>
		[WLanResult("ModAccSpectralFlatnessUpperLimit", WLanMeasId.ModAccSpectralFlatnessUpperLimit, false, Trace = true)]
		public TraceData GetModAccSpectralFlatnessUpperLimitTrace()
		{	
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessUpperLimit_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_SpectralFlatnessUpperLimit_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest symbol clock error versus time trace
		/// </summary>
		[WLanResult("ModAccClockErrorVsTime", WLanMeasId.ModAccClockErrorVsTime, false, Trace = true)]
		public TraceData GetModAccClockErrorVsTimeTrace()
		{
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest symbol clock error versus time trace with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ModAccClockErrorVsTime", WLanMeasId.ModAccClockErrorVsTime, true, Trace = true)]
		public TraceData GetModAccClockErrorVsTimeTrace(ResultType resultType)
		{
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTraceValue(Handle, resultType, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		/// <summary>
		/// Returns the latest CCDF trace
		/// </summary>
		[WLanResult("Ccdf", WLanMeasId.Ccdf, false, Trace = true)]
		public TraceData GetCcdfTrace()
		{	
			// The CCDF trace is read with the same length-then-fill order as the other traces.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_Ccdf_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_Ccdf_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		[WLanResult("MIMOMatrixConditionNumber", WLanMeasId.MIMOMatrixConditionNumber, false, Trace = true)]
		public TraceData GetMIMOMatrixConditionNumberTrace()
		{	
			int traceLength;
			// The count is read first, then both arrays are filled.
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MatrixConditionNumber_GetTraceLength(Handle, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MatrixConditionNumber_GetTrace(Handle, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		[WLanResult("ChannelFrequencyResponse", WLanMeasId.ChannelFrequencyResponse, false, Trace = true)]
		public TraceData GetChannelFrequencyResponseTrace([ParameterRange(typeof(int), MinValue="0", Count="MIMONumStreamsAnalysed")] Int32 stream)
		{	
			// The length is asked for per stream, because each stream index can carry its own
			// trace length. The same stream value must go to both calls or the buffer size may not
			// match.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ChannelFrequencyResponse_GetTraceLength(Handle, stream, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ChannelFrequencyResponse_GetTrace(Handle, stream, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		[WLanResult("ChannelFrequencyResponse", WLanMeasId.ChannelFrequencyResponse, true, Trace = true)]
		public TraceData GetChannelFrequencyResponseTrace(ResultType resultType, [ParameterRange(typeof(int), MinValue="0", Count="MIMONumStreamsAnalysed")] Int32 stream)
		{	
			// The stream index goes to both the length query and the fill call. Valid indices run
			// from 0 to MIMONumStreamsAnalysed - 1, as the ParameterRange states; for example, 2
			// analysed streams allow 0 and 1.
			int traceLength;
			Utility.CheckError(Imports.afMeasureWLanDll_ChannelFrequencyResponse_GetTraceLength(Handle, stream, out traceLength));
			double[] xVals = new double[traceLength];
			double[] yVals = new double[traceLength];
			Utility.CheckError(Imports.afMeasureWLanDll_ChannelFrequencyResponse_GetTraceValue(Handle, resultType, stream, xVals, yVals, traceLength));
			return new TraceData(xVals, yVals);
		}

		[WLanResult("ACPResultsLength")]
		public Int32 GetACPResultsLength()
		{	
			int resultsLength;
			// The count of ACP values; both GetACP overloads use it to size their arrays.
			Utility.CheckError(Imports.afMeasureWLanDll_ACP_GetResultsLength(Handle, out resultsLength));
			return resultsLength;
		}

		[WLanResult("ACP", WLanMeasId.ACP, false)]
		public float[] GetACP()
		{	
			// The array is sized by a fresh call to GetACPResultsLength each time, so every GetACP
			// call costs two native calls. A length of zero gives an empty array.
			float[] results = new float[GetACPResultsLength()];
			// results.Length is passed as the capacity, so the native side writes at most that
			// many values.
			Utility.CheckError(Imports.afMeasureWLanDll_ACP_Get(Handle, results, results.Length));
			return results;
		}

		[WLanResult("ACP", WLanMeasId.ACP, true)]
		public float[] GetACP(ResultType resultType)
		{	
			// Sized the same way as the plain GetACP. Only the fill call differs, adding the
			// ResultType.
			float[] results = new float[GetACPResultsLength()];
			Utility.CheckError(Imports.afMeasureWLanDll_ACP_GetValues(Handle, resultType, results, results.Length));
			return results;
		}

		[WLanResult("MIMOAntenna")]
		public Int32 MIMOAntenna
		{
			get { 
				int rawValue;
				// Reports which antenna this results set belongs to, as a plain int.
				Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Antenna_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		[WLanResult("MIMOFrequencySegment")]
		public WLanFrequencySegment MIMOFrequencySegment
		{
			get { 
				WLanFrequencySegment rawValue;
				// Reports which frequency segment this results set belongs to.
				Utility.CheckError(Imports.afMeasureWLanDll_MIMO_FrequencySegment_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		[WLanResult("MIMOChannelMatrixElementCartesian", WLanMeasId.MIMOChannelMatrix, false)]
		public void GetMIMOChannelMatrixElementCartesian([ParameterRange(typeof(int), MinValue="0", Count="MIMONumStreamsAnalysed")] Int32 stream, out float pReal, out float pImaginary)
		{	
			// The element for the given stream comes back as real and imaginary parts. The stream
			// index is limited to 0 to MIMONumStreamsAnalysed - 1.
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_ChannelMatrixElement_Cartesian_Get(Handle, stream, out pReal, out pImaginary));
		}

		[WLanResult("MIMOChannelMatrixElementPolar", WLanMeasId.MIMOChannelMatrix, false)]
		public void GetMIMOChannelMatrixElementPolar([ParameterRange(typeof(int), MinValue="0", Count="MIMONumStreamsAnalysed")] Int32 stream, out float pMagnitude, out float pAngle)
		{	
			// The same channel matrix element in magnitude and angle form, with the same stream
			// range as the Cartesian form.
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_ChannelMatrixElement_Polar_Get(Handle, stream, out pMagnitude, out pAngle));
		}

		/// <summary>
		/// UseResult is false here, unlike the value getters, because this method returns a further
		/// results object and not a measured value.
		/// </summary>
		[WLanResult("MIMOAntennaResultsSet", UseResult=false)]
		public WLanResults GetMIMOAntennaResultsSet(Int32 antenna)
		{	
			IntPtr objHandle;
			// The antenna index goes to the native side unchecked. The native call rejects an
			// out-of-range value through CheckError, which throws before a wrapper is built.
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_AntennaResultsSet_Get(Handle, antenna, out objHandle));
			// The antenna results come back as a full WLanResults, so every property in this class
			// can be read per antenna. The parent is this object.
			return new WLanResults(this, objHandle);
		}

		[WLanResult("MIMOAntennaSegmentResultsSet", UseResult=false)]
		public WLanResults GetMIMOAntennaSegmentResultsSet(Int32 antenna, WLanFrequencySegment segment)
		{	
			IntPtr objHandle;
			// Antenna and frequency segment together pick one native results set. It is wrapped as
			// a WLanResults whose parent is this object.
			Utility.CheckError(Imports.afMeasureWLanDll_MIMO_AntennaSegmentResultsSet_Get(Handle, antenna, segment, out objHandle));
			return new WLanResults(this, objHandle);
		}

		[WLanResult("MIMONumStreamsAnalysed")]
		public Int32 MIMONumStreamsAnalysed
		{
			get { 
				int rawValue;
				// This count sets the valid stream range for every stream-indexed method in this
				// class.
				Utility.CheckError(Imports.afMeasureWLanDll_MIMO_NumStreamsAnalysed_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the channel EVM RMS in % for all streams of a MIMO signal.
		/// </summary>
		/// <returns> Channel EVM RMS (%)</returns>
		[WLanResult("ChannelEvmRms", WLanMeasId.ChannelEvmRms, false)]
		public float ChannelEvmRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the channel EVM RMS in % for all streams of a MIMO signal with ResultType advanced or limit fail
		/// </summary>
		/// <returns> Channel EVM RMS (%)</returns>
		[WLanResult("ChannelEvmRms", WLanMeasId.ChannelEvmRms, true)]
		public float GetChannelEvmRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the channel EVM RMS for data carriers in % for all streams of a MIMO signal.
		/// </summary>
		[WLanResult("ChannelEvmDataCarriers", WLanMeasId.ChannelEvmDataCarriers, false)]
		public float ChannelEvmDataCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmDataCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the channel EVM RMS for data carriers in % for all streams of a MIMO signal with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ChannelEvmDataCarriers", WLanMeasId.ChannelEvmDataCarriers, true)]
		public float GetChannelEvmDataCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmDataCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		/// <summary>
		/// Returns the channel EVM RMS for pilot carriers in % for all streams of a MIMO signal.
		/// </summary>
		[WLanResult("ChannelEvmPilotCarriers", WLanMeasId.ChannelEvmPilotCarriers, false)]
		public float ChannelEvmPilotCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmPilotCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the channel EVM RMS for pilot carriers in % for all streams of a MIMO signal with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ChannelEvmPilotCarriers", WLanMeasId.ChannelEvmPilotCarriers, true)]
		public float GetChannelEvmPilotCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_EvmPilotCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the channel RCE RMS in % for all streams of a MIMO signal.
		/// </summary>
		[WLanResult("ChannelRceRms", WLanMeasId.ChannelRceRms, false)]
		public float ChannelRceRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_RceRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the channel RCE RMS in % for all streams of a MIMO signal with ResultType advanced or limit fail	
		/// </summary>
		[WLanResult("ChannelRceRms", WLanMeasId.ChannelRceRms, true)]
		public float GetChannelRceRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_RceRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}


		[WLanResult("ChannelRceDataCarriers", WLanMeasId.ChannelRceDataCarriers, false)]
		public float ChannelRceDataCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_RceDataCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		[WLanResult("ChannelRceDataCarriers", WLanMeasId.ChannelRceDataCarriers, true)]
		public float GetChannelRceDataCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_RceDataCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		[WLanResult("ChannelRcePilotCarriers", WLanMeasId.ChannelRcePilotCarriers, false)]
		public float ChannelRcePilotCarriers
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_RcePilotCarriers_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		[WLanResult("ChannelRcePilotCarriers", WLanMeasId.ChannelRcePilotCarriers, true)]
		public float GetChannelRcePilotCarriers(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_RcePilotCarriers_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the cross power as a ratio of the RMS power in the lowest index analysed stream to html stream in dB
		/// for a MIMO signal.
		/// </summary>
		[WLanResult("ChannelCrossPower", WLanMeasId.ChannelCrossPower, false)]
		public float ChannelCrossPower
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Channel_CrossPower_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the cross power as a ratio of the RMS power in the lowest index analysed stream to html stream in dB
		/// for a MIMO signal with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("ChannelCrossPower", WLanMeasId.ChannelCrossPower, true)]
		public float GetChannelCrossPower(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Channel_CrossPower_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean EVM across all detected modulation bursts - the subcarriers measured for each stream (in %).
		/// </summary>
		[WLanResult("StreamCompositeEvmRms", WLanMeasId.StreamCompositeEvmRms, false)]
		public float StreamCompositeEvmRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_Composite_EvmRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean EVM across all detected modulation bursts - the subcarriers measured for each stream (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("StreamCompositeEvmRms", WLanMeasId.StreamCompositeEvmRms, true)]
		public float GetStreamCompositeEvmRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_Composite_EvmRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Returns the mean composite residual component error across all detected modulation 
		/// bursts and the subcarriers measured for each stream (in %)
		/// </summary>
		[WLanResult("StreamCompositeRceRms", WLanMeasId.StreamCompositeRceRms, false)]
		public float StreamCompositeRceRms
		{	
			get { 
				float rawValue;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_Composite_RceRms_Get(Handle, out rawValue));
				return rawValue;
			}
		}

		/// <summary>
		/// Returns the mean composite residual component error across all detected modulation 
		/// bursts and the subcarriers measured for each stream (in %) with ResultType advanced or limit fail
		/// </summary>
		[WLanResult("StreamCompositeRceRms", WLanMeasId.StreamCompositeRceRms, true)]
		public float GetStreamCompositeRceRms(ResultType type)
		{	
			float rawValue;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_Composite_RceRms_GetValue(Handle, type, out rawValue));
			return rawValue;
		}

		/// <summary>
		/// Per-stream results are reached through this collection, which is built over the same
		/// native handle as this results object.
		/// </summary>
		public WLanStreamCollection Stream
		{
			get
			{
				// The collection is created on first access and then reused, so repeated reads of
				// Stream return the same object. It wraps this object's Handle rather than a new
				// native object.
				if(stream == null)
					stream = new WLanStreamCollection(this, Handle);
				return stream;
			}
		}

		/// <summary>
		/// Captured data for this results set, built over the same native handle.
		/// </summary>
		public WLanCaptureData CaptureData
		{
			get
			{
				// Created lazily and cached like Stream, and it shares this object's Handle. The
				// lazy check has no locking.
				if(captureData == null)
					captureData = new WLanCaptureData(this, Handle);
				return captureData;
			}
		}

		#endregion
	}
}
