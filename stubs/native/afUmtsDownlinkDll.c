/*
 * Plain stand-in for afUmtsDownlinkDll.dll, the maker's UMTS downlink analysis DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.UmtsDownlink wrapper calls. Not the maker's
 * code. The autodetected channels are the configured ones; per-slot and per-region arrays hold at
 * most the stand-in's own count (slots analysed = mask regions = N).
 */
#include "standin.h"
#define DLL "afUmtsDownlinkDll"
#define NR SI_NO_RESULT_ANALYSIS
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define SETGET(name, T) \
    EXPORT int afUmtsDownlinkDll_##name##_Set(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afUmtsDownlinkDll_##name##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
#define RESULT(fn, T, value) \
    EXPORT int afUmtsDownlinkDll_##fn(void *h, T *v) { int r = si_result(h, NR); if (!r) *v = (T)(value); return r; }
#define MEASQ(fn, T, value) \
    EXPORT int afUmtsDownlinkDll_##fn(void *h, int meas, T *v) { int r = si_result(h, NR); if (!r) *v = (T)(value); return r; }
#define ARRAY(fn, T, value) \
    EXPORT int afUmtsDownlinkDll_##fn(void *h, T *out, int n) { \
        int k, r = si_result(h, NR); \
        for (k = 0; !r && k < n && k < si_block_n(h); k++) out[k] = (T)(value); \
        return r; }
#define P si_block_p(h)
#define N si_block_n(h)

static const char *channel_names[] = { "ChType", "ChSF", "ChCode", "ChTimeOffset", "ChModType" };

static int peak(void *h)
{
    const float *i = si_block_i(h), *q = si_block_q(h);
    int k, best = 0;
    for (k = 1; k < N; k++)
        if (i[k] * i[k] + q[k] * q[k] > i[best] * i[best] + q[best] * q[best])
            best = k;
    return best;
}

static int channels(void *h) { return si_get_array(h, "ChType", 0, NULL, 0); }

/* copies the configured channels into the five parallel arrays, at most n of them */
static int get_channels(void *h, int *type, int *sf, int *code, int *offset, int *mod, int n)
{
    int *out[5] = { type, sf, code, offset, mod };
    double v[1024];
    int a, k, m = channels(h);
    for (a = 0; a < 5; a++) {
        si_get_array(h, channel_names[a], 0, v, m < 1024 ? m : 1024);
        for (k = 0; k < n && k < m && k < 1024; k++)
            out[a][k] = (int)v[k];
    }
    return 0;
}

EXPORT int afUmtsDownlinkDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afUmtsDownlinkDll_DestroyObject(void *h) { return si_destroy(h); }
EXPORT int afUmtsDownlinkDll_GetVersion(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }

EXPORT int afUmtsDownlinkDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int n, int offset, int number, double tag, double key)
{
    CHECK(h);
    if (offset < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

EXPORT int afUmtsDownlinkDll_IQ_Subset_Key_Get(const float *i, const float *q, int n, double tag, double key, int offset, int number, double *newTag, double *newKey)
{
    if (offset < 0 || number < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afUmtsDownlinkDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afUmtsDownlinkDll_IQ_Key_Convert16(const short *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afUmtsDownlinkDll_IQ_Key_Convert32(const int *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afUmtsDownlinkDll_GetTraceDataLength(void *h, int type, int *length) { int r = si_result(h, NR); if (!r) *length = N; return r; }
EXPORT int afUmtsDownlinkDll_GetTraceData(void *h, int type, double *x, double *y, int n)
{
    int r = si_result(h, NR);
    if (!r)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, n);
    return r;
}

EXPORT int afUmtsDownlinkDll_GetErrorMsgLength(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
EXPORT int afUmtsDownlinkDll_GetErrorMsg(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

SETGET(SamplingFreq, double)
SETGET(RfLevelCal, float)
MEASQ(GetMinSamplingFreq, double, P)
MEASQ(GetMinNumSamples, int, N)
MEASQ(GetRecommendedNumSamples, int, N)
MEASQ(GetMinMeasurementSpan, double, P)
EXPORT int afUmtsDownlinkDll_SetupForTestModel(void *h, int model) { CHECK(h); si_set(h, "TestModel", 0, model); return 0; }
SETGET(ScramblingCode, int)

EXPORT int afUmtsDownlinkDll_SetChannelConfig(void *h, const int *type, const int *sf, const int *code, const int *offset, const int *mod, int n)
{
    const int *in[5] = { type, sf, code, offset, mod };
    double v[1024];
    int a, k;
    CHECK(h);
    if (n < 0 || n > 1024)
        return SI_INVALID_PARAMETER;
    for (a = 0; a < 5; a++) {
        for (k = 0; k < n; k++)
            v[k] = in[a][k];
        si_set_array(h, channel_names[a], 0, v, n);
    }
    return 0;
}

EXPORT int afUmtsDownlinkDll_GetChannelConfig(void *h, int *type, int *sf, int *code, int *offset, int *mod, int n) { CHECK(h); return get_channels(h, type, sf, code, offset, mod, n); }
EXPORT int afUmtsDownlinkDll_NumChannels_Get(void *h, int *n) { CHECK(h); *n = channels(h); return 0; }
SETGET(EnableChannelAutodetection, int)
SETGET(EnableDtxChannelDetection, int)
SETGET(EnableHsdpaChannelDetection, int)
SETGET(EnableAutoActiveChannelDetectionThreshold, int)
SETGET(ActiveChannelDetectionThreshold, float)
SETGET(SyncMethod, int)
SETGET(AnalysisMode, int)
SETGET(SyncStartSlot, int)
SETGET(NumSlotsToAnalyse, int)
SETGET(EnableIQOriginOffsetRemoval, int)
SETGET(Cde_SpreadingFactor, int)
SETGET(ChannelResults_SpreadingFactor, int)
SETGET(ChannelResults_CodeNumber, int)
SETGET(SlotResults_SlotOffset, int)
SETGET(DigitizerSpan, double)
SETGET(MeasurementSpan, double)

EXPORT int afUmtsDownlinkDll_NumAclrFrequencies_Get(void *h, int *n) { CHECK(h); *n = si_get_array(h, "AclrFrequencies", 0, NULL, 0); return 0; }
EXPORT int afUmtsDownlinkDll_SetAclrFrequencies(void *h, const double *f, int n) { CHECK(h); si_set_array(h, "AclrFrequencies", 0, f, n); return 0; }
EXPORT int afUmtsDownlinkDll_GetAclrFrequencies(void *h, double *f, int n)
{
    CHECK(h);
    int m = si_get_array(h, "AclrFrequencies", 0, NULL, 0);
    si_get_array(h, "AclrFrequencies", 0, f, n < m ? n : m);
    return 0;
}

RESULT(Spectrum_NumStitches_Get, int, N)
SETGET(Spectrum_StitchIndex, int)
RESULT(Spectrum_StitchOffsetFreq_Get, double, P)
SETGET(Spectrum_FreqAxis_Scale_Units, int)
SETGET(Spectrum_FreqAxis_Centre, double)

EXPORT int afUmtsDownlinkDll_SpectrumMaskNumUserPoints_Get(void *h, int *n) { CHECK(h); *n = si_get_array(h, "MaskFreqs", 0, NULL, 0); return 0; }
EXPORT int afUmtsDownlinkDll_SetSpectrumMaskUserDefined(void *h, const double *f, const float *levels, const double *bw, int n)
{
    int k;
    CHECK(h);
    si_set_array(h, "MaskFreqs", 0, f, n);
    si_set_array(h, "MaskBWs", 0, bw, n);
    for (k = 0; k < n; k++)
        si_set(h, "MaskLevels", k, levels[k]);
    return 0;
}
EXPORT int afUmtsDownlinkDll_GetSpectrumMaskUserDefined(void *h, double *f, float *levels, double *bw, int n)
{
    int k, m;
    CHECK(h);
    m = si_get_array(h, "MaskFreqs", 0, NULL, 0);
    n = n < m ? n : m;
    si_get_array(h, "MaskFreqs", 0, f, n);
    si_get_array(h, "MaskBWs", 0, bw, n);
    for (k = 0; k < n; k++)
        levels[k] = (float)si_get(h, "MaskLevels", k);
    return 0;
}
SETGET(SpectrumMask_Type, int)
SETGET(SpectrumMask_HomeBS, int)
SETGET(SpectrumMask_MaxOutputPower, double)
SETGET(OperatingBand_HighFreq, double)
SETGET(OperatingBand_LowFreq, double)
SETGET(ChannelFreq, double)
SETGET(SpectrumMask_ResultSelect, int)

EXPORT int afUmtsDownlinkDll_ChannelAutodetection_GetNumChannels(void *h, int slot, int *n) { int r = si_result(h, NR); if (!r) *n = channels(h); return r; }
EXPORT int afUmtsDownlinkDll_ChannelAutodetection_GetSlotConfig(void *h, int slot, int *type, int *sf, int *code, int *offset, int *mod, int n)
{
    int r = si_result(h, NR);
    return r ? r : get_channels(h, type, sf, code, offset, mod, n);
}
RESULT(ChannelAutodetection_OverallNumChannels_Get, int, channels(h))
EXPORT int afUmtsDownlinkDll_ChannelAutodetection_GetOverallConfig(void *h, int *type, int *sf, int *code, int *offset, int *mod, int n)
{
    int r = si_result(h, NR);
    return r ? r : get_channels(h, type, sf, code, offset, mod, n);
}

RESULT(NumSlotsAnalysed_Get, int, N)
RESULT(SyncSlotNum_Get, int, si_get(h, "SyncStartSlot", 0))
RESULT(Evm_Rms_Get, float, P)
RESULT(Evm_MaxRms_Get, float, P)
RESULT(MagnitudeError_Rms_Get, float, P)
RESULT(MagnitudeError_MaxRms_Get, float, P)
RESULT(PhaseError_Rms_Get, float, P)
RESULT(PhaseError_MaxRms_Get, float, P)
RESULT(FreqError_Mean_Get, double, P)
RESULT(FreqError_Max_Get, double, P)
RESULT(Pcde_Mean_Get, float, P)
RESULT(Pcde_Max_Get, float, P)
RESULT(Rcde_Get, float, P)
RESULT(PcpichPower_Mean_Get, float, P)
RESULT(IQOriginOffset_Mean_Get, float, P)
RESULT(IQGainImbalance_Mean_Get, float, P)
RESULT(IQSkew_Mean_Get, float, P)
RESULT(ClockError_Get, float, P)
RESULT(RrcFilteredPower_Mean_Get, float, P)
RESULT(Power_Mean_Get, float, P)

ARRAY(Evm_Rms_GetSlotResults, float, P)
ARRAY(Chip_Evm_Peak_GetSlotResults, float, P)
ARRAY(Chip_Evm_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(MagnitudeError_Rms_GetSlotResults, float, P)
ARRAY(Chip_MagnitudeError_Peak_GetSlotResults, float, P)
ARRAY(Chip_MagnitudeError_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(PhaseError_Rms_GetSlotResults, float, P)
ARRAY(Chip_PhaseError_Peak_GetSlotResults, float, P)
ARRAY(Chip_PhaseError_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(FreqError_GetSlotResults, double, P)
ARRAY(Pcde_GetSlotResults, float, P)
ARRAY(Pcde_ChCodeNum_GetSlotResults, int, si_get(h, "ChannelResults_CodeNumber", 0))
ARRAY(PcpichPower_GetSlotResults, float, P)
ARRAY(IQOriginOffset_GetSlotResults, float, P)
ARRAY(IQSkew_GetSlotResults, float, P)
ARRAY(IQGainImbalance_GetSlotResults, float, P)
ARRAY(RrcFilteredPower_GetSlotResults, float, P)
ARRAY(Channel_Evm_Rms_GetSlotResults, float, P)
ARRAY(Channel_Symbol_Evm_Peak_GetSlotResults, float, P)
ARRAY(Channel_Symbol_Evm_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(Channel_MagnitudeError_Rms_GetSlotResults, float, P)
ARRAY(Channel_Symbol_MagnitudeError_Peak_GetSlotResults, float, P)
ARRAY(Channel_Symbol_MagnitudeError_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(Channel_PhaseError_Rms_GetSlotResults, float, P)
ARRAY(Channel_Symbol_PhaseError_Peak_GetSlotResults, float, P)
ARRAY(Channel_Symbol_PhaseError_PeakPosition_GetSlotResults, int, peak(h))
ARRAY(Channel_GetSlotResultsValidity, int, 1)

EXPORT int afUmtsDownlinkDll_Aclr_GetRelativeResults(void *h, float *out, int n)
{
    int k, r = si_result(h, NR), m = si_get_array(h, "AclrFrequencies", 0, NULL, 0);
    for (k = 0; !r && k < n && k < m; k++)
        out[k] = (float)P;
    return r;
}
EXPORT int afUmtsDownlinkDll_Aclr_GetAbsoluteResults(void *h, float *out, int n) { return afUmtsDownlinkDll_Aclr_GetRelativeResults(h, out, n); }
RESULT(OccupiedBandwidth_Get, double, P)
RESULT(SpectrumMask_FailFreq_Get, double, P)
RESULT(SpectrumMask_FailLevel_Get, float, P)
RESULT(SpectrumMask_PassFail_Get, int, SI_PASS)
RESULT(SpectrumMask_NumRegions_Get, int, N)
ARRAY(SpectrumMask_GetRegion_StartFreq, double, P)
ARRAY(SpectrumMask_GetRegion_StopFreq, double, P)
ARRAY(SpectrumMask_GetRegion_Rbw, double, P)
ARRAY(SpectrumMask_GetRegion_FailFreq, double, P)
ARRAY(SpectrumMask_GetRegion_FailLevel, float, P)
ARRAY(SpectrumMask_GetRegion_PassFail, int, SI_PASS)
