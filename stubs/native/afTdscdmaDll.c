/*
 * Plain stand-in for afTdscdmaDll.dll, the maker's TD-SCDMA analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Tdscdma wrapper calls. Not the maker's code.
 */
#include "standin.h"
#include <stdlib.h>
#include <string.h>
#define DLL "afTdscdmaDll"

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int afTdscdmaDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int afTdscdmaDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* the same per index (time slot or channel) */
#define PAIR_AT(NAME, T) \
    EXPORT int afTdscdmaDll_##NAME##_Set(void *h, int index, T v) { CHECK(h); si_set(h, #NAME, index, v); return 0; } \
    EXPORT int afTdscdmaDll_##NAME##_Get(void *h, int index, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, index); return 0; }
/* a result with no Set twin, once a block is recorded */
#define RESULT(NAME, T, VALUE) \
    EXPORT int afTdscdmaDll_##NAME(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))
/* a code range with no Set twin: 0 to N of the analysed block */
#define RANGE(NAME) \
    EXPORT int afTdscdmaDll_##NAME##_GetRange(void *h, int *min, int *max) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) { *min = 0; *max = si_block_n(h); } return r; }
/* fills a result array of the caller's length with VALUE, no further than the block's N */
#define FILL(out, length, VALUE) do { int k_; for (k_ = 0; out && k_ < length && k_ < si_block_n(h); k_++) (out)[k_] = VALUE; } while (0)

EXPORT int afTdscdmaDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afTdscdmaDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afTdscdmaDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

/* Analyse passes the array length; AnalyseWithOffset passes the end index (offset + length) */
EXPORT int afTdscdmaDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afTdscdmaDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afTdscdmaDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseOffset + analyseNumber, tag, key);
}

EXPORT int afTdscdmaDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber);
    return 0;
}

EXPORT int afTdscdmaDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int afTdscdmaDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afTdscdmaDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afTdscdmaDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int afTdscdmaDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

EXPORT int afTdscdmaDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afTdscdmaDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

/*
 * Transmit mask: the two periods are recorded as one block. With averaging enabled they are
 * appended to the block already recorded (N counts every averaged sample, P is their mean power);
 * ResetAveraging drops it.
 */
static int transmit_mask(void *h, const float *i1, const float *q1, int n1, const float *i2, const float *q2, int n2)
{
    int keep = si_get(h, "TransmitMask_AveragingEnabled", 0) != 0 ? si_block_n(h) : 0;
    int n = keep + (n1 > 0 ? n1 : 0) + (n2 > 0 ? n2 : 0), r;
    float *i = malloc((n + 1) * sizeof(float)), *q = malloc((n + 1) * sizeof(float));
    if (keep) {
        memcpy(i, si_block_i(h), keep * sizeof(float));
        memcpy(q, si_block_q(h), keep * sizeof(float));
    }
    if (n1 > 0) {
        memcpy(i + keep, i1, n1 * sizeof(float));
        memcpy(q + keep, q1, n1 * sizeof(float));
    }
    if (n2 > 0) {
        memcpy(i + n - n2, i2, n2 * sizeof(float));
        memcpy(q + n - n2, q2, n2 * sizeof(float));
    }
    r = si_record(h, i, q, 0, n);
    free(i);
    free(q);
    return r;
}

EXPORT int afTdscdmaDll_ComputeTransmitMask(void *h, float *iData1, float *qData1, int numIQ1, float levelCal1,
    float *iData2, float *qData2, int numIQ2, float levelCal2)
{
    CHECK(h);
    return transmit_mask(h, iData1, qData1, numIQ1, iData2, qData2, numIQ2);
}

EXPORT int afTdscdmaDll_AnalyseTransmitMask(void *h, float *iData1, float *qData1, int numIQ1, float levelCal1, double tag1, double key1,
    float *iData2, float *qData2, int numIQ2, float levelCal2, double tag2, double key2)
{
    CHECK(h);
    return transmit_mask(h, iData1, qData1, numIQ1, iData2, qData2, numIQ2);
}

EXPORT int afTdscdmaDll_TransmitMask_ResetAveraging(void *h)
{
    CHECK(h);
    si_clear_block(h);
    return 0;
}

PAIR(TransmitMask_AveragingEnabled, int)
PAIR(TransmitMask_NumSlots, int)

/* setup */
EXPORT int afTdscdmaDll_GetMinSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
PAIR(SamplingFreq, double)
PAIR(RfLevelCal, float)
PAIR(Spectrum_FreqAxis_Centre, double)
PAIR(Spectrum_FreqAxis_Scale_Units, int)
PAIR(Spectrum_Mask_Type, int)
PAIR(Aclr_Mode, int)

EXPORT int afTdscdmaDll_Aclr_SetUserFreqs(void *h, double *aclrFreqs, int numAclrFreqs)
{
    CHECK(h);
    si_set_array(h, "AclrUserFreqs", 0, aclrFreqs, numAclrFreqs);
    return 0;
}

EXPORT int afTdscdmaDll_Aclr_GetUserFreqs(void *h, double *aclrFreqs, int numAclrFreqs)
{
    int n;
    CHECK(h);
    n = si_get_array(h, "AclrUserFreqs", 0, NULL, 0);
    si_get_array(h, "AclrUserFreqs", 0, aclrFreqs, numAclrFreqs < n ? numAclrFreqs : n);
    return 0;
}

/* the number of user ACLR frequencies set */
EXPORT int afTdscdmaDll_Aclr_NumUserFreqs_Get(void *h, int *numAclrFreqs)
{
    CHECK(h);
    *numAclrFreqs = si_get_array(h, "AclrUserFreqs", 0, NULL, 0);
    return 0;
}

PAIR(Burst_RisingEdge_Threshold, float)
PAIR(Burst_FallingEdge_Threshold, float)
PAIR(ForceCodeGroup, int)
PAIR(SyncDLCode, int)
PAIR(SyncULCode, int)
PAIR(ScrambleCode, int)
PAIR(BasicMidambleCode, int)
RANGE(SyncDLCode)
RANGE(SyncULCode)
RANGE(ScrambleCode)
RANGE(BasicMidambleCode)
PAIR(BasicMidambleCode_AutoDetect, int)
PAIR(UplinkSwitchPoint, int)
PAIR(SyncMode, int)
PAIR(SlotFreqRef, int)
PAIR(SlotTimeRef, int)
PAIR_AT(Slot_MaxUsersK, int)
PAIR(SlotThreshold, float)
PAIR(SlotToAnalyse, int)
PAIR(ChannelThreshold, float)
PAIR(ChannelThreshold_AutoDetect, int)
PAIR(ChannelConfig_AutoDetect, int)
PAIR_AT(Channel_Status, int)
PAIR_AT(Channel_Code, int)
PAIR_AT(Channel_SpreadingFactor, int)
PAIR_AT(Channel_ModulationType, int)

/* results */
RES_P(OccupiedBandwidth_Get, double)
RESULT(Spectrum_Mask_PassFail_Get, int, SI_PASS)
RES_P(Spectrum_Mask_FailFreq_Get, double)
RES_P(Spectrum_Mask_FailLevel_Get, float)
RES_P(Spectrum_Mask_RefLevel_Get, float)
RES_N(Aclr_NumChannels_Get)

EXPORT int afTdscdmaDll_Aclr_GetFreqs(void *h, double *aclrFreqs, int numChannels)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        FILL(aclrFreqs, numChannels, si_block_p(h));
    return r;
}

EXPORT int afTdscdmaDll_Aclr_GetResults(void *h, float *aclrResults, int numChannels)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        FILL(aclrResults, numChannels, (float)si_block_p(h));
    return r;
}

RESULT(TransmitMask_PassFail_Get, int, SI_PASS)
RES_N(TransmitMask_FailTime_Get)
RES_P(TransmitMask_FailLevel_Get, float)
RES_P(TransmitMask_OffPower_Get, float)
RES_P(TransmitMask_LeadingOffPower_Get, float)
RES_P(TransmitMask_OnPower_Get, float)
RES_P(TransmitMask_TrailingOffPower_Get, float)
RES_P(TotalPower_Get, float)
RES_P(DataPower_Get, float)
RES_P(MidamblePower_Get, float)
RES_P(LeftDataPower_Get, float)
RES_P(RightDataPower_Get, float)
RES_N(DetectedScrambleCode_Get)
RES_N(DetectedBasicMidambleCode_Get)
RES_P(DetectedChannelThreshold_Get, float)
RES_N(NumDetectedChannels_Get)

EXPORT int afTdscdmaDll_GetDetectedChannelResults(void *h, int *channelCodes, int *spreadingFactors, int *modulationTypes, int numChannels)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0) {
        FILL(channelCodes, numChannels, si_block_n(h));
        FILL(spreadingFactors, numChannels, si_block_n(h));
        FILL(modulationTypes, numChannels, si_block_n(h));
    }
    return r;
}

RES_P(PeakCDE_Get, float)
RES_P(PeakActiveCDE_Get, float)
RES_P(DwPtsPhaseCoding_Get, float)
RES_P(TimingError_Get, float)
RES_P(FrequencyError_Get, float)
RES_P(Data_Rho_Get, float)
RES_P(Data_Evm_Rms_Get, float)
RES_P(Data_Evm_Peak_Get, float)
RES_N(Data_Evm_PeakPos_Get)
RES_P(Data_MagnitudeError_Peak_Get, float)
RES_N(Data_MagnitudeError_PeakPos_Get)
RES_P(Data_MagnitudeError_Rms_Get, float)
RES_P(Data_PhaseError_Peak_Get, float)
RES_N(Data_PhaseError_PeakPos_Get)
RES_P(Data_PhaseError_Rms_Get, float)
RES_P(Data_IQOriginOffset_Get, float)
RES_P(Data_IQSkew_Get, float)
RES_P(Data_IQGainImbalance_Get, float)
RES_P(Midamble_Rho_Get, float)
RES_P(Midamble_Evm_Rms_Get, float)
RES_P(Midamble_Evm_Peak_Get, float)
RES_N(Midamble_Evm_PeakPos_Get)
RES_P(Midamble_MagnitudeError_Peak_Get, float)
RES_N(Midamble_MagnitudeError_PeakPos_Get)
RES_P(Midamble_MagnitudeError_Rms_Get, float)
RES_P(Midamble_PhaseError_Peak_Get, float)
RES_N(Midamble_PhaseError_PeakPos_Get)
RES_P(Midamble_PhaseError_Rms_Get, float)
RES_P(Midamble_IQOriginOffset_Get, float)
RES_P(Midamble_IQSkew_Get, float)
RES_P(Midamble_IQGainImbalance_Get, float)
RES_N(Midamble_NumMidShifts_Get)

EXPORT int afTdscdmaDll_Midamble_GetMidShifts(void *h, int *midShifts, int numMidShifts)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        FILL(midShifts, numMidShifts, si_block_n(h));
    return r;
}

RES_N(AnalysisBurstPosition_Get)
