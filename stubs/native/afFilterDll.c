/*
 * Plain stand-in for afFilterDll.dll, the maker's filter DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Filter wrapper calls. Not the maker's code.
 * ApplyFilter passes the input through, writing as many output samples as the output arrays hold
 * (Blocksize), and records the input block; the results describe that block. The filter
 * coefficients are NumberOfFilterCoeffs ones.
 */
#include "standin.h"
#define DLL "afFilterDll"

#define UNKNOWN_TRACE_TYPE (-6)
#define TRACE_POWER_VS_TIME 0
#define TRACE_COEFFS 1

#define SETGET_INT(Name) \
    EXPORT int afFilterDll_##Name##_Set(void *h, int v) { if (!si_valid(h)) return SI_INVALID_OBJECT; si_set(h, #Name, 0, v); return 0; } \
    EXPORT int afFilterDll_##Name##_Get(void *h, int *v) { if (!si_valid(h)) return SI_INVALID_OBJECT; *v = (int)si_get(h, #Name, 0); return 0; }
#define SETGET_FLOAT(Name) \
    EXPORT int afFilterDll_##Name##_Set(void *h, float v) { if (!si_valid(h)) return SI_INVALID_OBJECT; si_set(h, #Name, 0, v); return 0; } \
    EXPORT int afFilterDll_##Name##_Get(void *h, float *v) { if (!si_valid(h)) return SI_INVALID_OBJECT; *v = (float)si_get(h, #Name, 0); return 0; }

EXPORT int afFilterDll_CreateObject(void **h)
{
    *h = si_create();
    return 0;
}

EXPORT int afFilterDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afFilterDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afFilterDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afFilterDll_GetErrorMsg(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

SETGET_INT(Blocksize)
SETGET_FLOAT(OSFactor)
SETGET_FLOAT(SymbolRate)
SETGET_FLOAT(RollOffFactor)
SETGET_INT(MeasurementOffset)
SETGET_FLOAT(RfLevelCal)
SETGET_INT(FilterType)

/* output samples for an input length: the input passed through, as far as a Blocksize array holds */
static int num_output(void *h, int inSamps)
{
    int block = (int)si_get(h, "Blocksize", 0);
    int n = inSamps < block ? inSamps : block;
    return n > 0 ? n : 0;
}

EXPORT int afFilterDll_ApplyFilter(void *h, float *inI, float *inQ, float *outI, float *outQ, int numSamples, int filterReset)
{
    int k, n;
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    n = num_output(h, numSamples);
    for (k = 0; k < n; k++) {
        outI[k] = inI[k];
        outQ[k] = inQ[k];
    }
    si_set(h, "FilterReset", 0, filterReset);
    return si_record(h, inI, inQ, 0, numSamples);
}

EXPORT int afFilterDll_GetNumOutputSamples(void *h, int inSamps, int *outSamps)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    *outSamps = num_output(h, inSamps);
    return 0;
}

EXPORT int afFilterDll_Results_AveragePower_Get(void *h, float *v)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *v = (float)si_block_p(h);
    return r;
}

EXPORT int afFilterDll_Results_PeakPower_Get(void *h, float *v)
{
    const float *i = si_block_i(h), *q = si_block_q(h);
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    double p;
    if (r != 0)
        return r;
    *v = (float)si_power_db(i, q, 0, 1);
    for (k = 1; k < si_block_n(h); k++)
        if ((p = si_power_db(i, q, k, k + 1)) > *v)
            *v = (float)p;
    return 0;
}

EXPORT int afFilterDll_Results_NumberOfFilterCoeffs_Get(void *h, int *v)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *v = si_block_n(h);
    return r;
}

EXPORT int afFilterDll_Results_GetFilterCoeffs(void *h, float *coeffs, int numCoeffs)
{
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    for (k = 0; r == 0 && k < numCoeffs; k++)
        coeffs[k] = 1;
    return r;
}

EXPORT int afFilterDll_Results_MinNumSamples_Get(void *h, int *v)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *v = si_block_n(h);
    return r;
}

EXPORT int afFilterDll_GetTraceDataLength(void *h, int type, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r != 0)
        return r;
    if (type != TRACE_POWER_VS_TIME && type != TRACE_COEFFS)
        return UNKNOWN_TRACE_TYPE;
    *length = si_block_n(h);
    return 0;
}

EXPORT int afFilterDll_GetTraceData(void *h, int type, double *x, double *y, int numPoints)
{
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r != 0)
        return r;
    if (type == TRACE_POWER_VS_TIME) {
        si_trace(h, si_get(h, "SymbolRate", 0) * si_get(h, "OSFactor", 0), x, y, numPoints);
        return 0;
    }
    if (type != TRACE_COEFFS)
        return UNKNOWN_TRACE_TYPE;
    for (k = 0; k < numPoints; k++) {
        x[k] = k;
        y[k] = 1;
    }
    return 0;
}
