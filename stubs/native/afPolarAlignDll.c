/*
 * Plain stand-in for afPolarAlignDll.dll, the maker's polar alignment analysis DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.PolarAlign wrapper calls. Not the maker's
 * code. The analysed block is cut into Step_Total steps of Step_Length samples; each step that fits
 * in the block is a valid step, and its power is that part's mean power P.
 */
#include "standin.h"
#define DLL "afPolarAlignDll"

#define SETGET(Name, T) \
    EXPORT int afPolarAlignDll_##Name##_Set(void *h, T v) { if (!si_valid(h)) return SI_INVALID_OBJECT; si_set(h, #Name, 0, v); return 0; } \
    EXPORT int afPolarAlignDll_##Name##_Get(void *h, T *v) { if (!si_valid(h)) return SI_INVALID_OBJECT; *v = (T)si_get(h, #Name, 0); return 0; }

EXPORT int afPolarAlignDll_CreateObject(void **h)
{
    *h = si_create();
    return 0;
}

EXPORT int afPolarAlignDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afPolarAlignDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afPolarAlignDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afPolarAlignDll_GetErrorMsg(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

/* analysis: nNumIQ is the end index of the block */
EXPORT int afPolarAlignDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afPolarAlignDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    return si_record(h, i, q, offset, numIQ);
}

/* analyseNumber 0: from analyseOffset to the end of the buffer */
EXPORT int afPolarAlignDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int offset, int number, double tag, double key)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    if (offset < 0 || number < 0 || offset + number > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, number ? offset + number : numIQ, tag, key);
}

EXPORT int afPolarAlignDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int offset, int number, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number ? number : numIQ - offset);
    return 0;
}

EXPORT int afPolarAlignDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afPolarAlignDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuf, float *qBuf, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuf, qBuf, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afPolarAlignDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuf, float *qBuf, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuf, qBuf, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

SETGET(SamplingFreq, double)
SETGET(RfLevelCal, float)
SETGET(Step_Total, int)
SETGET(Step_Length, double)
SETGET(Step_Measurement_Length, double)
SETGET(Step_Measurement_Offset, double)
SETGET(Step_Time_Units, int)
SETGET(Phase_Units, int)
SETGET(Phase_Reference_Steps, int)

EXPORT int afPolarAlignDll_SetRfLevelCalArray(void *h, const float *levelCal, int n)
{
    double values[n > 0 ? n : 1];
    int k;
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    for (k = 0; k < n; k++)
        values[k] = levelCal[k];
    si_set_array(h, "RfLevelCalArray", 0, values, n);
    return 0;
}

static int step_length(void *h) { return (int)si_get(h, "Step_Length", 0); }

EXPORT int afPolarAlignDll_MinNumberOfSamples_Get(void *h, int *v)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    *v = (int)si_get(h, "Step_Total", 0) * step_length(h);
    return 0;
}

/* the steps of the block: Step_Total, as far as they fit in the block */
static int valid_steps(void *h)
{
    int len = step_length(h), total = (int)si_get(h, "Step_Total", 0);
    int fit = len > 0 ? si_block_n(h) / len : 0;
    return total < fit ? total : fit;
}

EXPORT int afPolarAlignDll_Results_NoOfSteps_Get(void *h, int *v)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *v = valid_steps(h);
    return r;
}

EXPORT int afPolarAlignDll_Results_GetPower(void *h, float *power, int size)
{
    int k, len = step_length(h), r = si_result(h, SI_NO_RESULT_ANALYSIS);
    for (k = 0; r == 0 && k < size && k < valid_steps(h); k++)
        power[k] = (float)si_power_db(si_block_i(h), si_block_q(h), k * len, (k + 1) * len);
    return r;
}

static int fill_p(void *h, float *out, int size)
{
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    for (k = 0; r == 0 && k < size; k++)
        out[k] = (float)si_block_p(h);
    return r;
}

EXPORT int afPolarAlignDll_Results_GetFreqError(void *h, float *v, int size) { return fill_p(h, v, size); }
EXPORT int afPolarAlignDll_Results_GetPhase(void *h, float *v, int size) { return fill_p(h, v, size); }
EXPORT int afPolarAlignDll_Results_GetPhaseWrapped(void *h, float *v, int size) { return fill_p(h, v, size); }
EXPORT int afPolarAlignDll_Results_PhaseOrigin_Get(void *h, float *v) { return fill_p(h, v, 1); }
