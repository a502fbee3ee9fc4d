/*
 * Plain stand-in for afLteTddDll.dll, the maker's LTE-TDD analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.LteTdd wrapper calls. Not the maker's code.
 */
#include <stdlib.h>
#include "standin.h"
#define DLL "afLteTddDll"

/* LteTddError codes the stand-in returns */
#define SLOT_NOT_ALLOCATED (-16386)
#define COMPUTE_TRANSMIT_MASK_DEPRECATED (-16503)

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int afLteTddDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int afLteTddDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a Set/Get pair per slot; the slot must hold a channel of that kind (AddPusch / AddPucch) */
#define SLOT_PAIR(KIND, NAME, T) \
    EXPORT int afLteTddDll_##KIND##_##NAME##_Set(void *h, int slot, T v) { CHECK(h); if (!si_get(h, #KIND, slot)) return SLOT_NOT_ALLOCATED; si_set(h, #KIND "_" #NAME, slot, v); return 0; } \
    EXPORT int afLteTddDll_##KIND##_##NAME##_Get(void *h, int slot, T *v) { CHECK(h); if (!si_get(h, #KIND, slot)) return SLOT_NOT_ALLOCATED; *v = (T)si_get(h, #KIND "_" #NAME, slot); return 0; }
/* a result with no Set twin: the block's power P (floating), sample count N (integer) or Pass */
#define RESULT(NAME, T, VALUE) \
    EXPORT int afLteTddDll_##NAME(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))
#define RES_PASS(NAME) RESULT(NAME, int, SI_PASS)
/* the same, per channel type (or bandwidth, or measurement set) */
#define RESULT_BY(NAME, T, VALUE) \
    EXPORT int afLteTddDll_##NAME(void *h, int by, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
/* a per-slot result array of the caller's length, filled with VALUE */
#define RES_ARRAY(NAME, T, VALUE) \
    EXPORT int afLteTddDll_##NAME(void *h, T *out, int n) { int k, r = si_result(h, SI_NO_RESULT_ANALYSIS); for (k = 0; r == 0 && k < n; k++) out[k] = (T)(VALUE); return r; }

/* float and int arrays kept as the core's double arrays */
static void set_f(void *h, const char *name, const float *v, int n)
{
    double *d = malloc((n > 0 ? n : 1) * sizeof(double));
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
    free(d);
}

static void get_f(void *h, const char *name, float *v, int n)
{
    double *d = malloc((n > 0 ? n : 1) * sizeof(double));
    int k;
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (float)d[k];
    free(d);
}

static void set_i(void *h, const char *name, const int *v, int n)
{
    double *d = malloc((n > 0 ? n : 1) * sizeof(double));
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
    free(d);
}

static void get_i(void *h, const char *name, int *v, int n)
{
    double *d = malloc((n > 0 ? n : 1) * sizeof(double));
    int k;
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (int)d[k];
    free(d);
}

EXPORT int afLteTddDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afLteTddDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afLteTddDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

/* the wrapper passes the end index (not a count) as nNumIQ */
EXPORT int afLteTddDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afLteTddDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afLteTddDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset < 0 || analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseOffset + analyseNumber, tag, key);
}

EXPORT int afLteTddDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber);
    return 0;
}

EXPORT int afLteTddDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int afLteTddDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afLteTddDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afLteTddDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int afLteTddDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

EXPORT int afLteTddDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afLteTddDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}


/* capture and spectrum */
RESULT_BY(GetMinSamplingFreq, double, si_block_p(h))
RESULT_BY(GetRecommendedSamplingFreq, double, si_block_p(h))
RESULT_BY(GetMinMeasurementSpan, double, si_block_p(h))
PAIR(SamplingFreq, double)
PAIR(RfLevelCal, float)
PAIR(DigitizerSpan, double)
PAIR(MeasurementSpan, double)
RES_N(Spectrum_NumStitches_Get)
PAIR(Spectrum_StitchIndex, int)
RES_P(Spectrum_StitchOffsetFreq_Get, double)
PAIR(Spectrum_FreqAxis_Centre, double)
PAIR(Spectrum_FreqAxis_Scale_Units, int)

/* ACLR: one channel per index of the three arrays */
EXPORT int afLteTddDll_Aclr_SetConfig(void *h, double *chanBWs, double *chanFreqs, float *chanAlphas, int numChannels)
{
    CHECK(h);
    si_set_array(h, "AclrChanBWs", 0, chanBWs, numChannels);
    si_set_array(h, "AclrChanFreqs", 0, chanFreqs, numChannels);
    set_f(h, "AclrChanAlphas", chanAlphas, numChannels);
    return 0;
}

EXPORT int afLteTddDll_Aclr_GetConfig(void *h, double *chanBWs, double *chanFreqs, float *chanAlphas, int numChannels)
{
    CHECK(h);
    si_get_array(h, "AclrChanBWs", 0, chanBWs, numChannels);
    si_get_array(h, "AclrChanFreqs", 0, chanFreqs, numChannels);
    get_f(h, "AclrChanAlphas", chanAlphas, numChannels);
    return 0;
}

EXPORT int afLteTddDll_Aclr_NumChannels_Get(void *h, int *numChannels)
{
    CHECK(h);
    *numChannels = si_get_array(h, "AclrChanBWs", 0, NULL, 0);
    return 0;
}

RESULT_BY(Aclr_GetMeasBandwidth, double, si_block_p(h))

/* spectrum mask: one mask point per index of the three arrays */
PAIR(Spectrum_Mask_Type, int)

EXPORT int afLteTddDll_Spectrum_Mask_SetUserDefined(void *h, double *maskFreqs, float *maskLevels, double *maskMeasBWs, int numMaskPoints)
{
    CHECK(h);
    si_set_array(h, "MaskFreqs", 0, maskFreqs, numMaskPoints);
    set_f(h, "MaskLevels", maskLevels, numMaskPoints);
    si_set_array(h, "MaskMeasBWs", 0, maskMeasBWs, numMaskPoints);
    return 0;
}

EXPORT int afLteTddDll_Spectrum_Mask_GetUserDefined(void *h, double *maskFreqs, float *maskLevels, double *maskMeasBWs, int numMaskPoints)
{
    CHECK(h);
    si_get_array(h, "MaskFreqs", 0, maskFreqs, numMaskPoints);
    get_f(h, "MaskLevels", maskLevels, numMaskPoints);
    si_get_array(h, "MaskMeasBWs", 0, maskMeasBWs, numMaskPoints);
    return 0;
}

EXPORT int afLteTddDll_Spectrum_Mask_NumUserPoints_Get(void *h, int *numPoints)
{
    CHECK(h);
    *numPoints = si_get_array(h, "MaskFreqs", 0, NULL, 0);
    return 0;
}

/* the stand-in's default user mask is empty */
EXPORT int afLteTddDll_Spectrum_Mask_ResetUserDefined(void *h)
{
    CHECK(h);
    return afLteTddDll_Spectrum_Mask_SetUserDefined(h, NULL, NULL, NULL, 0);
}

/* frame and signal description */
PAIR(UplinkDownlinkConfiguration, int)
PAIR(SpecialSubframeConfiguration, int)
PAIR(SignalComposition, int)
PAIR(AnalysisMode, int)
PAIR(Bandwidth, int)
RES_N(MaxNumResourceBlocks_Get)
RESULT_BY(GetMaxNumResourceBlocks, int, si_block_n(h))
PAIR(CellID, int)
PAIR(CyclicPrefixType, int)
PAIR(Downlink_CyclicPrefixType, int)
RES_N(NumSymbolsPerSlot_Get)
PAIR(Evm_WindowPosition, int)
PAIR(SyncSlot, int)
PAIR(NumSlotsToAnalyse, int)
PAIR(NumSlotsToAnalyse_IncludeAll, int)
PAIR(ResourceBlock_AutoDetect, int)
PAIR(CarrierIndex, int)
PAIR(TraceData_IncludeNonAllocCarriers, int)
PAIR(TraceData_SlotIndex, int)
PAIR(Uplink_HalfSubcarrierShift, int)
PAIR(PuschPresent, int)
PAIR(PucchPresent, int)
PAIR(SrsPresent, int)
PAIR(PrachPresent, int)
PAIR(Burst_RisingEdge_Threshold, float)
PAIR(Burst_FallingEdge_Threshold, float)
PAIR(Evm_ExcludeExclusionPeriod, int)
PAIR(Evm_ConformanceMode, int)

/* tracking */
PAIR(Tracking_Amplitude, int)
PAIR(Tracking_Phase, int)
PAIR(Tracking_Timing, int)
PAIR(EnableExtendedFreqLock, int)

/* SRS and PRACH */
PAIR(Srs_CyclicShift, int)
PAIR(Srs_TransmissionComb, int)
PAIR(Prach_HighSpeedFlag, int)
PAIR(Prach_NcsConfiguration, int)
PAIR(Prach_LogicalRootSeqNumber, int)

/* PUSCH: "Pusch" per slot is 1 while the slot holds one */
PAIR(Pusch_Dmrs_DeltaSS, int)
PAIR(Pusch_Dmrs1, int)

EXPORT int afLteTddDll_AddPusch(void *h, int slotIndex)
{
    CHECK(h);
    si_set(h, "Pusch", slotIndex, 1);
    return 0;
}

EXPORT int afLteTddDll_AddPuschWithParams(void *h, int slotIndex, int rbOffset, int numRBs, int modType, int dmrs2)
{
    CHECK(h);
    si_set(h, "Pusch", slotIndex, 1);
    si_set(h, "Pusch_ResourceBlockOffset", slotIndex, rbOffset);
    si_set(h, "Pusch_NumResourceBlocks", slotIndex, numRBs);
    si_set(h, "Pusch_ModulationType", slotIndex, modType);
    si_set(h, "Pusch_Dmrs2", slotIndex, dmrs2);
    return 0;
}

EXPORT int afLteTddDll_DeletePusch(void *h, int slotIndex)
{
    CHECK(h);
    si_set(h, "Pusch", slotIndex, 0);
    return 0;
}

SLOT_PAIR(Pusch, ResourceBlockOffset, int)
SLOT_PAIR(Pusch, NumResourceBlocks, int)
SLOT_PAIR(Pusch, ModulationType, int)
SLOT_PAIR(Pusch, Dmrs2, int)

/* PUCCH: "Pucch" per slot is 1 while the slot holds one */
PAIR(Pucch_DeltaShift, int)
PAIR(Pucch_CyclicShift, int)
PAIR(Pucch_ResourceIndex2, int)
PAIR(Pucch_NumReservedResourceBlocks, int)

EXPORT int afLteTddDll_AddPucch(void *h, int slotIndex)
{
    CHECK(h);
    si_set(h, "Pucch", slotIndex, 1);
    return 0;
}

EXPORT int afLteTddDll_DeletePucch(void *h, int slotIndex)
{
    CHECK(h);
    si_set(h, "Pucch", slotIndex, 0);
    return 0;
}

SLOT_PAIR(Pucch, Format, int)
SLOT_PAIR(Pucch, ResourceIndex1, int)

/* uplink spectrum flatness: one user limit per index of carriers and limits */
PAIR(Uplink_SpectrumFlatness_Mode, int)
PAIR(Uplink_SpectrumFlatness_FreqBand_Low, double)
PAIR(Uplink_SpectrumFlatness_FreqBand_High, double)

#define USER_LIMITS(SIDE) \
    EXPORT int afLteTddDll_Uplink_SpectrumFlatness_##SIDE##_SetUserLimits(void *h, int *carriers, float *limits, int numPoints) \
    { CHECK(h); set_i(h, #SIDE "Carriers", carriers, numPoints); set_f(h, #SIDE "Limits", limits, numPoints); return 0; } \
    EXPORT int afLteTddDll_Uplink_SpectrumFlatness_##SIDE##_GetUserLimits(void *h, int *carriers, float *limits, int numPoints) \
    { CHECK(h); get_i(h, #SIDE "Carriers", carriers, numPoints); get_f(h, #SIDE "Limits", limits, numPoints); return 0; } \
    EXPORT int afLteTddDll_Uplink_SpectrumFlatness_##SIDE##_NumUserPoints_Get(void *h, int *numPoints) \
    { CHECK(h); *numPoints = si_get_array(h, #SIDE "Carriers", 0, NULL, 0); return 0; }
USER_LIMITS(Upper)
USER_LIMITS(Lower)

/* transmit time mask: records the first capture that is not empty */
EXPORT int afLteTddDll_AnalyseTransmitMask(void *h, float *iData1, float *qData1, int numIQ1, float levelCal1, double tag1, double key1,
    float *iData2, float *qData2, int numIQ2, float levelCal2, double tag2, double key2)
{
    CHECK(h);
    if (numIQ1 > 0)
        return si_record_key(h, iData1, qData1, 0, numIQ1, tag1, key1);
    return si_record_key(h, iData2, qData2, 0, numIQ2, tag2, key2);
}

/* the DLL's error list names this call deprecated (ComputeTransmitMaskFunctionDeprecated) */
EXPORT int afLteTddDll_ComputeTransmitMask(void *h, float *iData1, float *qData1, int numIQ1, float levelCal1,
    float *iData2, float *qData2, int numIQ2, float levelCal2)
{
    CHECK(h);
    return COMPUTE_TRANSMIT_MASK_DEPRECATED;
}

PAIR(TimeMask_Type, int)
PAIR(TimeMask_SlotOffset, int)

/* results */
RES_P(SyncSlot_SampleOffset_Get, float)
RES_N(NumTotalSlotsAnalysed_Get)
RES_N(NumActiveSlotsAnalysed_Get)
RESULT_BY(ChannelNumRBs_Get, int, si_block_n(h))
RES_P(AveragePower_Get, float)
RESULT_BY(ChannelPower_Get, float, si_block_p(h))
RES_PASS(Uplink_InBandEmissions_Overall_PassFail_Get)
RES_ARRAY(Aclr_GetResults, float, si_block_p(h))
RES_P(OccupiedBandwidth_Get, double)
RES_P(OccupiedBandwidth_LowerFreq_Get, double)
RES_P(OccupiedBandwidth_UpperFreq_Get, double)
RES_PASS(Spectrum_Mask_PassFail_Get)
RES_P(Spectrum_Mask_FailFreq_Get, double)
RES_P(Spectrum_Mask_FailLevel_Get, float)
RES_P(Evm_Rms_Get, float)
RES_P(Evm_NonAllocCarriers_Get, float)
RES_P(Evm_Carrier_Get, float)
RES_P(MagnitudeError_Rms_Get, float)
RES_P(PhaseError_Rms_Get, float)
RES_P(FreqError_Get, float)
RES_P(IQOriginOffset_Get, float)
RES_P(IQGainImbalance_Get, float)
RES_P(IQSkew_Get, float)
RES_P(SymbolClkError_Get, float)
/* per-channel results are valid (1) once a block is analysed */
RESULT_BY(ChannelResults_Valid_Get, int, 1)
RESULT_BY(ChannelEvm_Valid_Get, int, 1)
RESULT_BY(ChannelEvm_Rms_Get, float, si_block_p(h))
RESULT_BY(ChannelMagnitudeError_Rms_Get, float, si_block_p(h))
RESULT_BY(ChannelPhaseError_Rms_Get, float, si_block_p(h))
RES_P(MagnitudeError_NonAllocCarriers_Get, float)
RES_P(PhaseError_NonAllocCarriers_Get, float)
RES_N(TimeMask_SampleIndex_Get)
RES_P(TimeMask_LeadingOffPower_Get, float)
RES_P(TimeMask_OnPower_Get, float)
RES_P(TimeMask_OnPower2_Get, float)
RES_P(TimeMask_TrailingOffPower_Get, float)
RES_N(Prach_PreambleID_Get)
RES_N(Prach_PreambleFormat_Get)
RES_N(Prach_RBOffset_Get)
RES_N(Prach_SampleIndex_Get)
RES_P(Prach_LeadingOffPower_Get, float)
RES_P(Prach_OnPower_Get, float)
RES_P(Prach_TrailingOffPower_Get, float)
RES_P(Prach_TrailingGapOffPower_Get, float)

/* per-slot results */
RES_ARRAY(Uplink_SpectrumFlatness_Range1_GetRipple, float, si_block_p(h))
RES_ARRAY(Uplink_SpectrumFlatness_Range2_GetRipple, float, si_block_p(h))
RES_ARRAY(Uplink_SpectrumFlatness_Range12_GetRipple, float, si_block_p(h))
RES_ARRAY(Uplink_SpectrumFlatness_Range21_GetRipple, float, si_block_p(h))
RES_ARRAY(Uplink_SpectrumFlatness_Range1_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_Range2_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_Range12_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_Range21_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_Upper_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_SpectrumFlatness_Lower_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_InBandEmissions_GetPassFail, int, SI_PASS)
RES_ARRAY(Uplink_InBandEmissions_GetFailRB, int, si_block_n(h))
RES_ARRAY(Uplink_InBandEmissions_GetFailLevel, float, si_block_p(h))

/* subcarrier allocation: numSymbols = N entries; content and modulation type 0, index and count N */
EXPORT int afLteTddDll_Uplink_GetSubCarrierAllocation(void *h, int *contentType, int *modType, int *subCarrierIndex, int *subCarrierCount, int numSymbols)
{
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    for (k = 0; r == 0 && k < numSymbols; k++) {
        contentType[k] = modType[k] = 0;
        subCarrierIndex[k] = subCarrierCount[k] = si_block_n(h);
    }
    return r;
}

RES_N(Uplink_SubCarrierAllocation_NumSymbols_Get)
