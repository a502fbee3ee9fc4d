using System;
using static Fenmenia.PXI.Measure.WManOfdma;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
  /// <summary>
  /// Every result here is read from the native results object behind Handle at the moment it is
  /// asked for. Nothing is cached except CaptureData, so two reads of the same property each call
  /// into the native library.
  /// </summary>
  [ResultClass(ResultClassType.Standard)]
  public class WManOfdmaResults : WManOfdmaBase
  {
    #region constructor
    /// <summary>
    /// Children such as duplicates and zone sets get this object as their parent and their own
    /// native handle.
    /// </summary>
    internal WManOfdmaResults(WManOfdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle){}
    #endregion

    #region Results Methods

    /// <summary>
    /// Gets a duplicate of this set of results.
    /// </summary>
    /// <returns>A WManOfdma.WManOfdmaResults object holding the duplicated results.</returns>
    public WManOfdmaResults GetDuplicateResults()
    {
      IntPtr objectHandle;
      // Every native call goes through Utility.CheckError, so a failing status ends the getter
      // with whatever CheckError raises, and no partly filled value is returned.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ResultsSetDuplicate_Get(this.Handle, out objectHandle));

      // The duplicate is a separate results object on its own handle, with this set as its parent.
      return new WManOfdmaResults(this, objectHandle);
    }

    /// <summary>
    /// Gets the number of iterations used for averaging. If there is no averaging, 
    /// then 1 is returned. 
    /// </summary>
    /// <param name="measId">The id of the measurement to get an iteration count for.</param>
    /// <param name="resultType">The measurement result/evaluation type to get the iteration count for.</param>
    /// <returns>The number of iterations used for averaging</returns>
    public int GetIterationCount(WManOfdmaMeasId measId, ResultType resultType)
    {
      int iterationCount;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_IterationCount_Get(this.Handle, measId, resultType, out iterationCount));

      return iterationCount;
    }
   
    #endregion

    #region Results Properties

    #region General Results Methods

    /// <summary>
    /// This results is returned when retrieving a result.
    /// If this is true, the instrument has been over driven and the measurements are void.
    /// </summary>
    [WManOfdmaResult("ADCOverloaded")]
    public bool ADCOverloaded
    {
      get
      {
        int adcOverloadedAsInt;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ADCOverloaded_Get(this.Handle, out adcOverloadedAsInt));

        // Any nonzero value from the native side counts as overloaded, not only 1.
        return (adcOverloadedAsInt != 0);
      }
    }
             
    /// <summary>
    /// Use this set of results to retrieve results and/or traces for a specific Zone ID.
    /// </summary>
    /// <param name="zoneID">The Zone ID to retrive the results for.</param>
    /// <returns>A WManOfdma.WManOfdmaResults object for retriving results and traces.</returns>
    [WManOfdmaResult("ZoneResultsSet",UseResult=false)]
    public WManOfdmaResults GetZoneResultsSet(int zoneID)
    {
      IntPtr objectHandle;
      // The zone set is a new results object of the same class, so every result and trace below
      // can be read from it in the same way as from this set.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Zone_ResultsSet_Get(this.Handle, zoneID, out objectHandle));

      return new WManOfdmaResults(this, objectHandle);
    }

    /// <summary>
    /// Use this set of results to retrieve results and/or traces for a specific Zone ID and Burst ID.
    /// </summary>
    /// <param name="zoneID">The Zone ID to retrive the results for.</param>
    /// <param name="burstID">The Burst ID to retrieve the results for.</param>
    /// <returns>A WManOfdma.WManOfdmaResults object for retriving results and traces.</returns>
    [WManOfdmaResult("ZoneBurstResultsSet", UseResult = false)]
    public WManOfdmaResults GetZoneBurstResultsSet(int zoneID, int burstID)
    {
      IntPtr objectHandle;
      // Same as the zone set, but narrowed to one burst within the zone.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Zone_Burst_ResultsSet_Get(this.Handle, zoneID, burstID, out objectHandle));

      return new WManOfdmaResults(this, objectHandle);
    }

    /// <summary>
    /// Indicates the Zone Id that this set of results are attached to.
    /// </summary>
    [WManOfdmaResult("ZoneID", UseResult = false)]
    public int ZoneID
    {
      get
      {
        int zoneID;
        // This only has a meaning on a set returned by GetZoneResultsSet or
        // GetZoneBurstResultsSet.
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_Zone_ID_Get(this.Handle, out zoneID));

        return zoneID;
      }
    }

    /// <summary>
    /// Indicates the Zone Burst Id that this set of results are attached to.
    /// </summary>
    [WManOfdmaResult("ZoneBurstID", UseResult = false)]
    public int ZoneBurstID
    {
      get
      {
        int zoneBurstID;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_Zone_Burst_ID_Get(this.Handle, out zoneBurstID));

        return zoneBurstID;
      }
    }

    #endregion

    #region Burst Results Methods
    
    /// <summary>
    /// Gets the burst position.
    /// </summary>
    [WManOfdmaResult("BurstPosition", WManOfdmaMeasId.BurstPosition, false)]
    public double BurstPosition
    {
      get
      {
        double position;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_Burst_Position_Get(this.Handle, out position));

        return position;
      }
    }

    /// <summary>
    /// Gets the burst position for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("BurstPosition", WManOfdmaMeasId.BurstPosition, true)]
    public double GetBurstPosition(ResultType type)
    {
      double position;
      // The ResultType picks which statistic over the averaged iterations is returned;
      // GetIterationCount tells how many iterations fed it.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Burst_Position_GetValue(this.Handle, type, out position));

      return position;
    }
   
    /// <summary>
    /// Gets the burst length. The length will be zero if the measurement was cancelled or stopped.
    /// </summary>
    [WManOfdmaResult("BurstLength", WManOfdmaMeasId.BurstLength, false)]
    public double BurstLength
    {
      get
      {
        double length;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_Burst_Length_Get(this.Handle, out length));

        return length;
      }
    }

    /// <summary>
    /// Gets the burst length for the specified ResultType (Average, StdDev, Min, Max). The length will be zero if the measurement was cancelled or stopped.
    /// </summary>
    [WManOfdmaResult("BurstLength", WManOfdmaMeasId.BurstLength, true)]
    public double GetBurstLength(ResultType type)
    {
      double length;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Burst_Length_GetValue(this.Handle, type, out length));

      return length;
    }

    #endregion

    #region SpectralMask Results Methods

    /// <summary>
    /// Whether the measurement passed or failed.
    /// </summary>
    [WManOfdmaResult("SpectralMaskPassFail", WManOfdmaMeasId.SpectralMaskPassFail, false)]
    public bool SpectralMaskPassFail
    {
      get
      {
        int passFail;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_PassFail_Get(this.Handle, out passFail));

        // If the measurement failed, then return false.
        if (passFail == 0)
        {
          return false;
        }

        // Measurement passed, so return true.
        return true;
      }
    }

    /// <summary>
    /// The frequency (Hz) that the mask failed. If the measurement passed, the value will be 0.
    /// </summary>
    [WManOfdmaResult("SpectralMaskFailFreq", WManOfdmaMeasId.SpectralMaskFailFreq, false)]
    public double SpectralMaskFailFreq
    {
      get
      {
        double failFreq;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_FailFreq_Get(this.Handle, out failFreq));

        return failFreq;
      }
    }

    /// <summary>
    /// The level at which the Spectral Mask has failed. If the measurement passed, the value will be 0.
    /// </summary>
    [WManOfdmaResult("SpectralMaskFailLevel", WManOfdmaMeasId.SpectralMaskFailLevel, false)]
    public float SpectralMaskFailLevel
    {
      get
      {
        float failLevel;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_FailLevel_Get(this.Handle, out failLevel));

        return failLevel;
      }
    }

    #endregion

    #region PowerProfile Results Methods
    
    /// <summary>
    /// The power profile average power result.
    /// </summary>
    [WManOfdmaResult("PowerProfileAveragePower", WManOfdmaMeasId.PowerProfileAveragePower, false)]
    public float PowerProfileAveragePower
    {
      get
      {
        float averagePower;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerProfile_AveragePower_Get(this.Handle, out averagePower));

        return averagePower;
      }
    }

    /// <summary>
    /// Gets the power profile average power result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("PowerProfileAveragePower", WManOfdmaMeasId.PowerProfileAveragePower, true)]
    public float GetPowerProfileAveragePower(ResultType type)
    {
      float averagePower;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerProfile_AveragePower_GetValue(this.Handle, type, out averagePower));

      return averagePower;
    }

    /// <summary>
    /// The power profile peak power result.
    /// </summary>
    [WManOfdmaResult("PowerProfilePeakPower", WManOfdmaMeasId.PowerProfilePeakPower, false)]
    public float PowerProfilePeakPower
    {
      get
      {
        float peakPower;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerProfile_PeakPower_Get(this.Handle, out peakPower));

        return peakPower;
      }
    }

    /// <summary>
    /// Gets the power profile peak power result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("PowerProfilePeakPower", WManOfdmaMeasId.PowerProfilePeakPower, true)]
    public float GetPowerProfilePeakPower(ResultType type)
    {
      float peakPower;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerProfile_PeakPower_GetValue(this.Handle, type, out peakPower));

      return peakPower;
    }

    #endregion

    #region ModAcc Results Methods

    /// <summary>
    /// The modulation accuracy frequency error result.
    /// </summary>
    [WManOfdmaResult("ModAccFreqError", WManOfdmaMeasId.ModAccFreqError, false)]
    public float ModAccFreqError
    {
      get
      {
        float freqError;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_FreqError_Get(this.Handle, out freqError));

        return freqError;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy frequency error result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccFreqError", WManOfdmaMeasId.ModAccFreqError, true)]
    public float GetModAccFreqError(ResultType type)
    {
      float freqError;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_FreqError_GetValue(this.Handle, type, out freqError));

      return freqError;
    }
    
    /// <summary>
    /// The modulation accuracy carrier leakage result.
    /// </summary>
    [WManOfdmaResult("ModAccCarrierLeak", WManOfdmaMeasId.ModAccCarrierLeak, false)]
    public float ModAccCarrierLeak
    {
      get
      {
        float carrierLeak;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_CarrierLeak_Get(this.Handle, out carrierLeak));

        return carrierLeak;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy carrier leakage result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccCarrierLeak", WManOfdmaMeasId.ModAccCarrierLeak, true)]
    public float GetModAccCarrierLeak(ResultType type)
    {
      float carrierLeak;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_CarrierLeak_GetValue(this.Handle, type, out carrierLeak));

      return carrierLeak;
    }

    /// <summary>
    /// The modulation accuracy EVM RMS result.
    /// </summary>
    [WManOfdmaResult("ModAccEvmRms", WManOfdmaMeasId.ModAccEvmRms, false)]
    public float ModAccEvmRms
    {
      get
      {
        float evmRms;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmRms_Get(this.Handle, out evmRms));

        return evmRms;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy RMS result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccEvmRms", WManOfdmaMeasId.ModAccEvmRms, true)]
    public float GetModAccEvmRms(ResultType type)
    {
      float evmRms;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmRms_GetValue(this.Handle, type, out evmRms));

      return evmRms;
    }

    /// <summary>
    /// The modulation accuracy EVM carrier min result. This value is the carrier for the result MAX (EVM).
    /// </summary>
    [WManOfdmaResult("ModAccEvmCarrierMin")]
    public int ModAccEvmCarrierMin
    {
      get
      {
        int evmCarrier;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmCarrierMin_Get(this.Handle, out evmCarrier));

        return evmCarrier;
      }
    }
    
    /// <summary>
    /// The modulation accuracy EVM carrier max result. This value is the carrier for the result MIN (EVM).
    /// </summary>
    [WManOfdmaResult("ModAccEvmCarrierMax")]
    public int ModAccEvmCarrierMax
    {
      get
      {
        int evmCarrier;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmCarrierMax_Get(this.Handle, out evmCarrier));

        return evmCarrier;
      }
    }

    /// <summary>
    /// The modulation accuracy EVM carrier excluding unmodulated carriers min result. This value is the carrier for the result MAX (EVM).
    /// </summary>
    [WManOfdmaResult("ModAccEvmCarrierExcUnmodCarrierMin")]
    public int ModAccEvmCarrierExcUnmodCarrierMin
    {
      get
      {
        int evmCarrierExc;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmCarrierExcUnmodCarrierMin_Get(this.Handle, out evmCarrierExc));

        return evmCarrierExc;
      }
    }

    /// <summary>
    /// The modulation accuracy EVM carrier excluding unmodulated carriers max result. This value is the carrier for the result MIN (EVM).
    /// </summary>
    [WManOfdmaResult("ModAccEvmCarrierExcUnmodCarrierMax")]
    public int ModAccEvmCarrierExcUnmodCarrierMax
    {
      get
      {
        int evmCarrierExc;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmCarrierExcUnmodCarrierMax_Get(this.Handle, out evmCarrierExc));

        return evmCarrierExc;
      }
    }

    /// <summary>
    /// The modulation accuracy EVM data carrier result.
    /// </summary>
    [WManOfdmaResult("ModAccEvmDataCarriers", WManOfdmaMeasId.ModAccEvmDataCarriers, false)]
    public float ModAccEvmDataCarriers
    {
      get
      {
        float evmDataCarriers;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmDataCarriers_Get(this.Handle, out evmDataCarriers));

        return evmDataCarriers;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy EVM data carrier result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccEvmDataCarriers", WManOfdmaMeasId.ModAccEvmDataCarriers, true)]
    public float GetModAccEvmDataCarriers(ResultType type)
    {
      float evmDataCarriers;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmDataCarriers_GetValue(this.Handle, type, out evmDataCarriers));

      return evmDataCarriers;
    }
    
    /// <summary>
    /// The modulation accuracy EVM pilot carrier result.
    /// </summary>
    [WManOfdmaResult("ModAccEvmPilotCarriers", WManOfdmaMeasId.ModAccEvmPilotCarriers, false)]
    public float ModAccEvmPilotCarriers
    {
      get
      {
        float evmPilotCarriers;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmPilotCarriers_Get(this.Handle, out evmPilotCarriers));

        return evmPilotCarriers;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy EVM pilot carrier result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccEvmPilotCarriers", WManOfdmaMeasId.ModAccEvmPilotCarriers, true)]
    public float GetModAccEvmPilotCarriers(ResultType type)
    {
      float evmPilotCarriers;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmPilotCarriers_GetValue(this.Handle, type, out evmPilotCarriers));

      return evmPilotCarriers;
    }

    /// <summary>
    /// The modulation accuracy EVM unmodulated carrier result.
    /// </summary>
    [WManOfdmaResult("ModAccEvmUnmodCarriers", WManOfdmaMeasId.ModAccEvmUnmodCarriers, false)]
    public float ModAccEvmUnmodCarriers
    {
      get
      {
        float evmUnmodCarriers;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmUnmodCarriers_Get(this.Handle, out evmUnmodCarriers));

        return evmUnmodCarriers;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy EVM unmodulated carrier result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccEvmUnmodCarriers", WManOfdmaMeasId.ModAccEvmUnmodCarriers, true)]
    public float GetModAccEvmUnmodCarriers(ResultType type)
    {
      float evmUnmodCarriers;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmUnmodCarriers_GetValue(this.Handle, type, out evmUnmodCarriers));

      return evmUnmodCarriers;
    }

    /// <summary>
    /// The modulation accuracy symbol clock error result.
    /// </summary>
    [WManOfdmaResult("ModAccSymbolClkError", WManOfdmaMeasId.ModAccSymbolClkError, false)]
    public float ModAccSymbolClkError
    {
      get
      {
        float symbolClkError;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SymbolClkError_Get(this.Handle, out symbolClkError));

        return symbolClkError;
      }
    }

    /// <summary>
    /// Gets the modulation accuracy symbol clock error result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccSymbolClkError", WManOfdmaMeasId.ModAccSymbolClkError, true)]
    public float GetModAccSymbolClkError(ResultType type)
    {
      float symbolClkError;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SymbolClkError_GetValue(this.Handle, type, out symbolClkError));

      return symbolClkError;
    }

    /// <summary>
    /// The modulation accuracy pass/fail for the overall spectral flatness. This takes into account the 
    /// Upper, Lower, and Adjacent pass/fail statuses.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessOverallPassFail", WManOfdmaMeasId.ModAccSpectralFlatnessOverallPassFail, false)]
    public bool ModAccSpectralFlatnessOverallPassFail
    {
      get
      {
        int passFail;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessOverallPassFail_Get(this.Handle, out passFail));

        // If the measurement failed, then return false.
        if (passFail == 0)
        {
          return false;
        }

        // Measurement passed, so return true.
        return true;
      }
    }
    
    /// <summary>
    /// The modulation accuracy pass/fail for the spectral flatness of the upper group.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessUpperPassFail", WManOfdmaMeasId.ModAccSpectralFlatnessUpperPassFail, false)]
    public bool ModAccSpectralFlatnessUpperPassFail
    {
      get
      {
        int passFail;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperPassFail_Get(this.Handle, out passFail));

        // If the measurement failed, then return false.
        if (passFail == 0)
        {
          return false;
        }

        // Measurement passed, so return true.
        return true;
      }
    }

    /// <summary>
    /// The modulation accuracy pass/fail for the spectral flatness of the lower group.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessLowerPassFail", WManOfdmaMeasId.ModAccSpectralFlatnessLowerPassFail, false)]
    public bool ModAccSpectralFlatnessLowerPassFail
    {
      get
      {
        int passFail;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerPassFail_Get(this.Handle, out passFail));

        // If the measurement failed, then return false.
        if (passFail == 0)
        {
          return false;
        }

        // Measurement passed, so return true.
        return true;
      }
    }

    /// <summary>
    /// The modulation accuracy pass/fail for the spectral flatness of the carrier adjacent to the DC carrier.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessAdjacentCarrierPassFail", WManOfdmaMeasId.ModAccSpectralFlatnessAdjacentCarrierPassFail, false)]
    public bool ModAccSpectralFlatnessAdjacentCarrierPassFail
    {
      get
      {
        int passFail;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessAdjacentCarrierPassFail_Get(this.Handle, out passFail));

        // If the measurement failed, then return false.
        if (passFail == 0)
        {
          return false;
        }

        // Measurement passed, so return true.
        return true;
      }
    }

    #endregion

    #region OBW Results Methods

    /// <summary>
    /// The OBW (Occupied Bandwidth) result.
    /// </summary>
    [WManOfdmaResult("OBW", WManOfdmaMeasId.OBW, false)]
    public double OBW
    {
      get
      {
        double obw;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_OBW_Get(this.Handle, out obw));

        return obw;
      }
    }

    /// <summary>
    /// Gets the OBW result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("OBW", WManOfdmaMeasId.OBW, true)]
    public double GetOBW(ResultType type)
    {
      double obw;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_OBW_GetValue(this.Handle, type, out obw));

      return obw;
    }

    #endregion

    #region ModAcc OtherResults Methods

    /// <summary>
    /// The modulation accuracy frame number result. The starting frame number of the measured frame.
    /// </summary>
    [WManOfdmaResult("ModAccFrameNumber", WManOfdmaMeasId.ModAccFrameNumber, false)]
    public int ModAccFrameNumber
    {
      get
      {
        int frameNumber;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_FrameNumber_Get(this.Handle, out frameNumber));

        return frameNumber;
      }
    }

    #endregion

    #region PowerVsTime Methods

    /// <summary>
    /// Gets a Power versus time trace.
    /// </summary>
    [WManOfdmaResult("PowerVsTime", WManOfdmaMeasId.PowerVsTime, false, Trace=true)]
    public TraceData GetPowerVsTimeTrace()
    {
      int traceLength;
      // The length is read first so the two arrays can be sized to match; the same count is passed
      // on the next call to tell the native side how many points each buffer can take.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerVsTime_GetTraceLength(this.Handle, out traceLength));

      // X and Y are filled by index and must stay the same length, because TraceData pairs them
      // point by point. A length of zero gives two empty arrays and an empty trace.
      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_PowerVsTime_GetTrace(this.Handle, xdata, ydata, traceLength));
      
      TraceData pvasResult = new TraceData(xdata, ydata);

      return pvasResult;
    }

    /// <summary>
    /// Gets a capture Power versus time trace.
    /// </summary>
    [WManOfdmaResult("CapturePowerVsTime", WManOfdmaMeasId.CapturePowerVsTime, false, Trace = true)]
    public TraceData GetCapturePowerVsTimeTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_CapturePowerVsTime_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_CapturePowerVsTime_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData pvasResult = new TraceData(xdata, ydata);

      return pvasResult;
    }

    /// <summary>
    /// Gets a capture Power versus time trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("CapturePowerVsTime", WManOfdmaMeasId.CapturePowerVsTime, true, Trace = true)]
    public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
    {
      int traceLength;
      // The length comes from the call that takes no result type, so the buffers for the chosen
      // ResultType are sized the same as the plain trace.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_CapturePowerVsTime_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_CapturePowerVsTime_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData pvasResult = new TraceData(xdata, ydata);

      return pvasResult;
    }

    #endregion

    #region ModAcc Constellation Methods
    
    /// <summary>
    /// Gets the modulation accuracy constellation trace.
    /// </summary>
    [WManOfdmaResult("ModAccConstellation", WManOfdmaMeasId.ModAccConstellation, false, Trace = true)]
    public TraceData GetModAccConstellationTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_Constellation_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_Constellation_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy constellation trace. This trace doesn't include the unmodulated carriers.
    /// </summary>
    [WManOfdmaResult("ModAccConstellationExcUnmodCarrier", WManOfdmaMeasId.ModAccConstellationExcUnmodCarrier, false, Trace = true)]
    public TraceData GetModAccConstellationExcUnmodCarrierTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ConstellationExcUnmodCarrier_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ConstellationExcUnmodCarrier_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region ModAcc EVM Methods
    
    /// <summary>
    /// Gets the modulation accuracy EVM versus carrier trace.
    /// </summary>
    [WManOfdmaResult("ModAccEvmVsCarrier", WManOfdmaMeasId.ModAccEvmVsCarrier, false, Trace = true)]
    public TraceData GetModAccEvmVsCarrierTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsCarrier_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsCarrier_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy EVM versus carrier trace, which excludes the unmodulated carriers.
    /// </summary>
    [WManOfdmaResult("ModAccEvmVsCarrierExcUnmodCarrier", WManOfdmaMeasId.ModAccEvmVsCarrierExcUnmodCarrier, false, Trace = true)]
    public TraceData GetModAccEvmVsCarrierExcUnmodCarrierTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsCarrierExcUnmodCarrier_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsCarrierExcUnmodCarrier_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy EVM versus symbol trace.
    /// </summary>
    [WManOfdmaResult("ModAccEvmVsSymbol", WManOfdmaMeasId.ModAccEvmVsSymbol, false, Trace = true)]
    public TraceData GetModAccEvmVsSymbolTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy EVM versus symbol trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccEvmVsSymbol", WManOfdmaMeasId.ModAccEvmVsSymbol, true, Trace = true)]
    public TraceData GetModAccEvmVsSymbolTrace(ResultType resultType)
    {
      int traceLength;
      // Sized with the plain EVM versus symbol length, which the ResultType fetch below relies on.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region ModAcc EVM RMS Methods
    
    /// <summary>
    /// Gets the modulation accuracy EVM RMS versus carrier trace.
    /// </summary>
    [WManOfdmaResult("ModAccEvmRmsVsCarrier", WManOfdmaMeasId.ModAccEvmRmsVsCarrier, false, Trace = true)]
    public TraceData GetModAccEvmRmsVsCarrierTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmRmsVsCarrier_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmRmsVsCarrier_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy EVM RMS result for the specified carrier.
    /// </summary>
    [WManOfdmaResult("ModAccEvmRmsCarrier")]
    public float GetModAccEvmRmsCarrier(int carrierIndex)
    {
      float evmCarrier;
      // The carrier index goes straight to the native library and is not checked here, so an index
      // out of range only shows up through CheckError.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_EvmRmsCarrier_Get(this.Handle, carrierIndex, out evmCarrier));

      return evmCarrier;
    }

    #endregion
    
    #region ModAcc SpectralFlatness Methods
    
    /// <summary>
    /// Gets the modulation accuracy spectral flatness trace.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatness", WManOfdmaMeasId.ModAccSpectralFlatness, false, Trace = true)]
    public TraceData GetModAccSpectralFlatnessTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy spectral flatness trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatness", WManOfdmaMeasId.ModAccSpectralFlatness, true, Trace = true)]
    public TraceData GetModAccSpectralFlatnessTrace(ResultType resultType)
    {
      int traceLength;
      // Sized with the plain spectral flatness length, which the ResultType fetch below relies on.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy spectral flatness lower limit trace.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessLowerLimit", WManOfdmaMeasId.ModAccSpectralFlatnessLowerLimit, false, Trace = true)]
    public TraceData GetModAccSpectralFlatnessLowerLimitTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerLimit_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerLimit_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy spectral flatness upper limit trace.
    /// </summary>
    [WManOfdmaResult("ModAccSpectralFlatnessUpperLimit", WManOfdmaMeasId.ModAccSpectralFlatnessUpperLimit, false, Trace = true)]
    public TraceData GetModAccSpectralFlatnessUpperLimitTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperLimit_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperLimit_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region ModAcc Other Traces Methods
    
    /// <summary>
    /// Gets the modulation accuracy symbol clock versus time trace.
    /// </summary>
    [WManOfdmaResult("ModAccClockErrorVsTime", WManOfdmaMeasId.ModAccClockErrorVsTime, false, Trace = true)]
    public TraceData GetModAccClockErrorVsTimeTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the modulation accuracy symbol clock versus time trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccClockErrorVsTime", WManOfdmaMeasId.ModAccClockErrorVsTime, true, Trace = true)]
    public TraceData GetModAccClockErrorVsTimeTrace(ResultType resultType)
    {
      int traceLength;
      // Sized with the plain clock error length, which the ResultType fetch below relies on.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region RawSpectrum Methods

    /// <summary>
    /// Gets the raw spectrum trace.
    /// </summary>
    [WManOfdmaResult("RawSpectrum", WManOfdmaMeasId.RawSpectrum, false, Trace = true)]
    public TraceData GetRawSpectrumTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_RawSpectrum_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_RawSpectrum_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the raw spectrum trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("RawSpectrum", WManOfdmaMeasId.RawSpectrum, true, Trace = true)]
    public TraceData GetRawSpectrumTrace(ResultType resultType)
    {
      int traceLength;
      // Sized with the plain raw spectrum length, which the ResultType fetch below relies on.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_RawSpectrum_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_RawSpectrum_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the spectrum for mask trace.
    /// </summary>
    [WManOfdmaResult("SpectrumForMask", WManOfdmaMeasId.PowerVsFreq, false, Trace = true)]
    public TraceData GetSpectrumForMaskTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectrumForMask_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectrumForMask_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    /// <summary>
    /// Gets the spectrum for mask trace for the specified Result Type (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("SpectrumForMask", WManOfdmaMeasId.PowerVsFreq, true, Trace = true)]
    public TraceData GetSpectrumForMaskTrace(ResultType resultType)
    {
      int traceLength;
      // Sized with the plain spectrum for mask length, which the ResultType fetch below relies on.
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectrumForMask_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectrumForMask_GetTraceValue(this.Handle, resultType, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region SpectralMask Methods

    /// <summary>
    /// Gets the spectral mask trace.
    /// </summary>
    [WManOfdmaResult("SpectralMask", WManOfdmaMeasId.SpectralMask, false, Trace = true)]
    public TraceData GetSpectralMaskTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }

    #endregion

    #region Ccdf Methods

    /// <summary>
    /// Gets the Complementary Cumulative Distribution Function trace.
    /// </summary>
    [WManOfdmaResult("Ccdf", WManOfdmaMeasId.Ccdf, false, Trace = true)]
    public TraceData GetCcdfTrace()
    {
      int traceLength;
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Ccdf_GetTraceLength(this.Handle, out traceLength));

      double[] xdata = new double[traceLength];
      double[] ydata = new double[traceLength];
      Utility.CheckError(Imports.afMeasureWManOfdmaDll_Ccdf_GetTrace(this.Handle, xdata, ydata, traceLength));

      TraceData result = new TraceData(xdata, ydata);

      return result;
    }
    #endregion

    #region IQ Impairments Results Methods

    /// <summary>
    /// The modulation accuracy IQ gain imbalance result.
    /// </summary>
    [WManOfdmaResult("ModAccIQGainImbalance", WManOfdmaMeasId.ModAccIQGainImbalance, false)]
    public float ModAccIQGainImbalance
    {
        get
        {
            float gainnInbalance;
            // The names here are spelled as they stand, and the native call they are passed to is
            // the IQ gain imbalance getter.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_IQGainImbalance_Get(this.Handle, out gainnInbalance));

            return gainnInbalance;
        }
    }

    /// <summary>
    /// Gets the modulation accuracy IQ gain imbalance result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccIQGainImbalance", WManOfdmaMeasId.ModAccIQGainImbalance, true)]
    public float GetModAccIQGainImbalance(ResultType type)
    {
        float gainnInbalance;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_IQGainImbalance_GetValue (this.Handle, type, out gainnInbalance));

        return gainnInbalance;
    }

    /// <summary>
    /// The modulation accuracy IQ skew result.
    /// </summary>
    [WManOfdmaResult("ModAccIQSkew", WManOfdmaMeasId.ModAccIQSkew, false)]
    public float ModAccIQSkew
    {
        get
        {
            float skew;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_IQSkew_Get(this.Handle, out skew));

            return skew;
        }
    }

    /// <summary>
    /// Gets the modulation accuracy IQ skew result for the specified ResultType (Average, StdDev, Min, Max).
    /// </summary>
    [WManOfdmaResult("ModAccIQSkew", WManOfdmaMeasId.ModAccIQSkew, true)]
    public float GetModAccIQSkew(ResultType type)
    {
        float skew;
        Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_IQSkew_GetValue(this.Handle, type, out skew));

        return skew;
    }

    #endregion
    
    #region CaptureData - Reference to sub-class
    /// <summary>
    /// Created on first read of CaptureData and then reused, so every caller of this results set
    /// shares one capture data object; it is built on this set's handle, not a new native object.
    /// </summary>
    private WManOfdmaCaptureData captureData = null;
    public WManOfdmaCaptureData CaptureData
    {
      get
      {
        // The check and the assignment are not locked, so two threads reading CaptureData at once
        // can each build their own object; only one of them is kept in the field.
        if (captureData == null)
        {
          // The capture data works on the same handle as this set, so it reads from the same
          // native results.
          captureData = new WManOfdmaCaptureData(this, this.Handle);
        }
        return captureData;
      }
    }
    #endregion
 
    #endregion
  }
}
