/*
 * Plain stand-in for afCDMA2000RDll.dll, the maker's cdma2000 reverse link analysis DLL, which is
 * not to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Cdma2000R wrapper calls. Not the maker's code.
 */
#include "standin.h"
#define DLL "afCDMA2000RDll"

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int afCdma2000RDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int afCdma2000RDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a result with no Set twin, once a block is recorded */
#define RESULT(NAME, T, VALUE) \
    EXPORT int afCdma2000RDll_##NAME##_Get(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))

EXPORT int afCdma2000RDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afCdma2000RDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afCdma2000RDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

/* Analyse passes the array length; AnalyseWithOffset passes the end index (offset + length) */
EXPORT int afCdma2000RDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afCdma2000RDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afCdma2000RDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseOffset + analyseNumber, tag, key);
}

EXPORT int afCdma2000RDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber);
    return 0;
}

EXPORT int afCdma2000RDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int afCdma2000RDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afCdma2000RDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afCdma2000RDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int afCdma2000RDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

EXPORT int afCdma2000RDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afCdma2000RDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

PAIR(SamplingFreq, double)
PAIR(LevelCal, float)
PAIR(FreqAxis_Centre, double)
PAIR(FreqAxis_Units, int)
PAIR(MaskType, int)
PAIR(AcprSpec, int)
PAIR(LongCodeMask, double)
PAIR(LongCodeState, double)
PAIR(NumQPSKSymbols, int)
PAIR(RadioConfig, int)
PAIR(ChannelDetectThreshold, float)

EXPORT int afCdma2000RDll_SetUserMaskPoints(void *h, double *maskFreqs, float *maskLevels, int numMaskPoints)
{
    double levels[numMaskPoints > 0 ? numMaskPoints : 1];
    int k;
    CHECK(h);
    for (k = 0; k < numMaskPoints; k++)
        levels[k] = maskLevels[k];
    si_set_array(h, "MaskFreqs", 0, maskFreqs, numMaskPoints);
    si_set_array(h, "MaskLevels", 0, levels, numMaskPoints);
    return 0;
}

/* the wrapper marshals a fixed five-element array */
EXPORT int afCdma2000RDll_SetAcprFreqs(void *h, double *acprFreqs)
{
    CHECK(h);
    si_set_array(h, "AcprFreqs", 0, acprFreqs, 5);
    return 0;
}

RES_P(EVM_rms, float)
RES_P(EVM_peak, float)
RES_P(PhaseError_rms, float)
RES_P(PhaseError_peak, float)
RES_P(MagnitudeError_rms, float)
RES_P(MagnitudeError_peak, float)
RES_P(Rho, float)
RES_P(TransmitTimeError, double)
RES_P(CarrierLeak, float)
RES_P(FreqError, float)
RES_P(PeakCDE_I, float)
RES_P(PeakCDE_Q, float)
RES_P(QPSK_OriginOffset, float)
RES_P(AveragePower, float)
RES_P(ChannelPower, float)
RES_N(NumAcprFreqs)
RESULT(Mask_Result, int, SI_PASS)
RES_N(Mask_NumFailPoints)
RES_P(Mask_MaxFailLevel, float)
RES_P(Mask_MaxFailFreq, double)
RES_P(Mask_LevelError, float)
