/*
 * Plain stand-in for afTdscdmaBerDll.dll, the maker's TD-SCDMA BER analysis DLL, which is not to be
 * had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.TdscdmaBer wrapper calls. Not the maker's code.
 */
#include "standin.h"
#define DLL "afTdscdmaBerDll"
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define SETGET(name, T) \
    EXPORT int afTdscdmaBerDll_##name##_Set(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afTdscdmaBerDll_##name##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
#define RESULT(name, T, value) \
    EXPORT int afTdscdmaBerDll_##name##_Get(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *v = (T)(value); return r; }

EXPORT int afTdscdmaBerDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afTdscdmaBerDll_DestroyObject(void *h) { return si_destroy(h); }
EXPORT int afTdscdmaBerDll_GetVersion(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }

EXPORT int afTdscdmaBerDll_Analyse(void *h, int meas, const float *i, const float *q, int n)
{
    CHECK(h);
    return si_record(h, i, q, 0, n);
}

/* n is the end index of the block, not a count */
EXPORT int afTdscdmaBerDll_AnalyseWithOffset(void *h, int meas, const float *i, const float *q, int n, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, n);
}

EXPORT int afTdscdmaBerDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int n, int offset, int number, double tag, double key)
{
    CHECK(h);
    if (offset < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

EXPORT int afTdscdmaBerDll_IQ_Subset_Key_Get(const float *i, const float *q, int n, double tag, double key, int offset, int number, double *newTag, double *newKey)
{
    if (offset < 0 || number < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afTdscdmaBerDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afTdscdmaBerDll_IQ_Key_Convert16(const short *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afTdscdmaBerDll_IQ_Key_Convert32(const int *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afTdscdmaBerDll_GetErrorMsgLength(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
EXPORT int afTdscdmaBerDll_GetErrorMsg(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

EXPORT int afTdscdmaBerDll_GetMinSamplingFreq(void *h, int meas, double *f) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *f = si_block_p(h); return r; }
RESULT(RecommendedIQCaptureSize, int, si_block_n(h))
SETGET(SamplingFreq, double)
SETGET(BasicMidambleCode, int)
SETGET(RefDataPatternType, int)
SETGET(NumBitsToAnalyse, int)
SETGET(Burst_RisingEdge_Threshold, float)
SETGET(Burst_FallingEdge_Threshold, float)

RESULT(NumBitsAnalysed, int, si_block_n(h))
RESULT(NumBlocksAnalysed, int, si_block_n(h))
RESULT(NumErrorBits, int, si_block_n(h))
RESULT(NumErrorBlocks, int, si_block_n(h))
RESULT(BitErrorRate, float, si_block_p(h))
RESULT(BlockErrorRate, float, si_block_p(h))
