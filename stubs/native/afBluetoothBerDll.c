/*
 * Plain stand-in for afBluetoothBerDll.dll, the maker's Bluetooth BER analysis DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.BluetoothBer wrapper calls. Not the maker's code.
 */
#include "standin.h"
#define DLL "afBluetoothBerDll"
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    EXPORT int afBluetoothBerDll_##name##_Set(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afBluetoothBerDll_##name##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* a result with no Set twin: the value once a block is recorded, else "no result available" */
#define RESULT(name, T, value) \
    EXPORT int afBluetoothBerDll_##name##_Get(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *v = (T)(value); return r; }

EXPORT int afBluetoothBerDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afBluetoothBerDll_DestroyObject(void *h) { return si_destroy(h); }
EXPORT int afBluetoothBerDll_GetVersion(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
EXPORT int afBluetoothBerDll_GetErrorMsgLength(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
EXPORT int afBluetoothBerDll_GetErrorMsg(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

EXPORT int afBluetoothBerDll_Analyse(void *h, int meas, const float *i, const float *q, int n)
{
    CHECK(h);
    return si_record(h, i, q, 0, n);
}

/* n is the end index of the block (the wrapper passes offset + length), not a count */
EXPORT int afBluetoothBerDll_AnalyseWithOffset(void *h, int meas, const float *i, const float *q, int n, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, n);
}

EXPORT int afBluetoothBerDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int n, int offset, int number, double tag, double key)
{
    CHECK(h);
    if (offset < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

EXPORT int afBluetoothBerDll_IQ_Subset_Key_Get(const float *i, const float *q, int n, double tag, double key, int offset, int number, double *newTag, double *newKey)
{
    if (offset < 0 || number < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afBluetoothBerDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afBluetoothBerDll_IQ_Key_Convert16(const short *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afBluetoothBerDll_IQ_Key_Convert32(const int *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

/* configuration */
EXPORT int afBluetoothBerDll_GetMinSamplingFreq(void *h, int meas, double *f) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *f = si_block_p(h); return r; }
EXPORT int afBluetoothBerDll_RecommendedIQCaptureSize_Get(void *h, int *n) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *n = si_block_n(h); return r; }
SETGET(SamplingFreq, double)
SETGET(PacketType, int)
SETGET(PayloadBitPattern, int)
SETGET(PayloadSize, int)
SETGET(NumBitsToAnalyse, int)
SETGET(Lap, int)
SETGET(Uap, int)
SETGET(Nap, int)
SETGET(Burst_PreTriggerTime, float)
SETGET(Burst_MinimumOnTime, float)
SETGET(Burst_MinimumOffTime, float)
SETGET(Burst_IntegrationTime, float)
SETGET(Burst_IntegrationSkipTime, float)
SETGET(Burst_ComparatorDelay, int)
SETGET(Burst_RisingEdge_Threshold, float)
SETGET(Burst_FallingEdge_Threshold, float)

/* results: counts are the block's N, rates its power P */
RESULT(NumPacketsAnalysed, int, si_block_n(h))
RESULT(NumBitsAnalysed, int, si_block_n(h))
RESULT(NumInvalidPackets, int, si_block_n(h))
RESULT(NumMissingPackets, int, si_block_n(h))
RESULT(NumCRCErrorPackets, int, si_block_n(h))
RESULT(NumErrorBits, int, si_block_n(h))
RESULT(NumErrorPackets, int, si_block_n(h))
RESULT(BitErrorRate, float, si_block_p(h))
RESULT(PacketErrorRate, float, si_block_p(h))
