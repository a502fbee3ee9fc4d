/*
 * Plain stand-in for afSpectrumDll.dll, the maker's spectrum analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Spectrum wrapper calls. Not the maker's code.
 */
#include "standin.h"
#include <math.h>
#include <stdlib.h>
#define DLL "afSpectrumDll"

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define RESULT(h) { int r_ = si_result(h, SI_NO_RESULT_ANALYSIS); if (r_) return r_; }

/* a Set/Get pair stored under the parameter's name */
#define PAIR(name, type) \
    EXPORT int afSpectrumDll_##name##_Set(void *h, type v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afSpectrumDll_##name##_Get(void *h, type *v) { CHECK(h); *v = (type)si_get(h, #name, 0); return 0; }
/* a result with no Set twin: P for floating values, N for counts */
#define RES_P(name, type) \
    EXPORT int afSpectrumDll_##name(void *h, type *v) { RESULT(h); *v = (type)si_block_p(h); return 0; }
#define RES_N(name) \
    EXPORT int afSpectrumDll_##name(void *h, int *v) { RESULT(h); *v = si_block_n(h); return 0; }
/* a derived setting with no Set twin: the result rule, P for frequencies and spans, N for counts */
#define QUERY(type, value) { RESULT(h); *v = (type)(value); return 0; }

EXPORT int afSpectrumDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afSpectrumDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afSpectrumDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afSpectrumDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afSpectrumDll_GetErrorMsg(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

/* analysis: the wrapper passes the end index (offset + length) as numIQ */
EXPORT int afSpectrumDll_Analyse(void *h, int meas, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afSpectrumDll_AnalyseWithOffset(void *h, int meas, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afSpectrumDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int numIQ, int offset, int number,
    double tag, double key)
{
    CHECK(h);
    if (offset + number > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

/* I/Q key helpers (no handle) */
EXPORT int afSpectrumDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int offset, int number, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afSpectrumDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afSpectrumDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key, float *i, float *q,
    int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afSpectrumDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key, float *i, float *q,
    int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

/* one-shot work: reads its input arrays, never writes them */
EXPORT int afSpectrumDll_ComputeSpectrum(void *h, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

static void fill_float(float *out, int n, double v)
{
    int k;
    for (k = 0; out && k < n; k++)
        out[k] = (float)v;
}

EXPORT int afSpectrumDll_ComputeAcp(void *h, float *results, int numResults)
{
    RESULT(h);
    fill_float(results, numResults, si_block_p(h));
    return 0;
}

EXPORT int afSpectrumDll_ResetSpectrum(void *h)
{
    CHECK(h);
    si_clear_block(h);
    return 0;
}

/* zero span: time k / sampling frequency (k where none is set) */
static double sample_time(void *h, int k)
{
    double fs = si_get(h, "SamplingFreq", 0);
    return fs > 0 ? k / fs : k;
}

EXPORT int afSpectrumDll_ZeroSpan_PowerVsTime(void *h, const float *i, const float *q, double *time, float *power, int numIQ)
{
    int k;
    CHECK(h);
    if (numIQ < 2)
        return SI_INSUFFICIENT_IQ;
    for (k = 0; k < numIQ; k++) {
        time[k] = sample_time(h, k);
        power[k] = (float)si_power_db(i, q, k, k + 1);
    }
    return 0;
}

/* the phase step from each sample to the next, in Hz (cycles per sample where no sampling frequency is set) */
EXPORT int afSpectrumDll_ZeroSpan_FrequencyVsTime(void *h, const float *i, const float *q, double *time, double *frequency, int numIQ)
{
    double fs = si_get(h, "SamplingFreq", 0);
    int k, a, b;
    CHECK(h);
    if (numIQ < 2)
        return SI_INSUFFICIENT_IQ;
    for (k = 0; k < numIQ; k++) {
        a = k > 0 ? k - 1 : 0;
        b = k > 0 ? k : 1;
        time[k] = sample_time(h, k);
        frequency[k] = atan2((double)q[b] * i[a] - (double)i[b] * q[a], (double)i[b] * i[a] + (double)q[b] * q[a])
            / (2 * M_PI) * (fs > 0 ? fs : 1);
    }
    return 0;
}

EXPORT int afSpectrumDll_ZeroSpan_AveragePower(void *h, const float *i, const float *q, float *avgPower, int numIQ)
{
    CHECK(h);
    if (numIQ < 2)
        return SI_INSUFFICIENT_IQ;
    *avgPower = (float)si_power_db(i, q, 0, numIQ);
    return 0;
}

/* settings */
PAIR(SamplingFreq, double)
PAIR(RfLevelCal, float)
PAIR(DigitizerSpan, double)
PAIR(MeasurementSpan, double)
PAIR(MeasurementRBW, double)
PAIR(MeasurementVBW, double)
PAIR(FFTSize, int)
PAIR(FFTOverlap, float)
PAIR(WindowType, int)
PAIR(AnalysisMode, int)
PAIR(DetectorMode, int)
PAIR(ConfigurationMode, int)
PAIR(NumAverage, int)
PAIR(PeakHoldEnabled, int)
PAIR(Spectrum_StitchIndex, int)
PAIR(Xaxis_CentreFreq, double)
PAIR(Xaxis_Scaling, int)
PAIR(Burst_Position, int)
PAIR(Burst_Length, int)
PAIR(Burst_RisingEdge_Threshold, float)
PAIR(Burst_FallingEdge_Threshold, float)
PAIR(Burst_PreTriggerTime, float)
PAIR(Burst_IntegrationTime, float)
PAIR(Burst_IntegrationSkipTime, float)
PAIR(Burst_ComparatorDelay, int)
PAIR(Burst_MinimumOnTime, float)
PAIR(Burst_MinimumOffTime, float)
PAIR(Gate_Enabled, int)
PAIR(Gate_Start, int)
PAIR(Gate_Length, int)
PAIR(Peak_SearchStart, double)
PAIR(Peak_SearchStop, double)
PAIR(Mask_RefLevel_Mode, int)
PAIR(Mask_RefLevel_ChannelBW, double)
PAIR(Mask_RefLevel_FilterType, int)
PAIR(Mask_RefLevel_FilterAlpha, float)
PAIR(Mask_RefLevel_User, float)
PAIR(OccupiedBW_MeasWidth, double)
PAIR(OccupiedBW_Percentage, float)
PAIR(Acp_Mode, int)
PAIR(Acp_CentreFreq, double)
PAIR(Acp_ChanWidth, double)
PAIR(Acp_ChannelSpacing, double)
PAIR(Acp_NumChannels, int)
PAIR(Acp_FilterType, int)
PAIR(Acp_FilterAlpha, float)
PAIR(ZeroSpan_TimeScaling, int)
PAIR(ZeroSpan_FrequencyScaling, int)
PAIR(ZeroSpan_PhaseUnits, int)
PAIR(ZeroSpan_ReferenceTime, double)

EXPORT int afSpectrumDll_GetMinSamplingFreq(void *h, int meas, double *v) QUERY(double, si_block_p(h))
EXPORT int afSpectrumDll_GetMinMeasurementSpan(void *h, int meas, double *v) QUERY(double, si_block_p(h))
EXPORT int afSpectrumDll_RecommendedFFTSize_Get(void *h, int *v) QUERY(int, si_block_n(h))
EXPORT int afSpectrumDll_Spectrum_NumStitches_Get(void *h, int *v) QUERY(int, si_block_n(h))
EXPORT int afSpectrumDll_Spectrum_StitchOffsetFreq_Get(void *h, double *v) QUERY(double, si_block_p(h))

EXPORT int afSpectrumDll_GetMinNumSamples(void *h, int meas, int *numMeas, int *numPre, int *numPost)
{
    RESULT(h);
    *numMeas = *numPre = *numPost = si_block_n(h);
    return 0;
}

/* arrays of float or int are kept as doubles */
#define SET_AS_DOUBLES(fname, type) \
    static void fname(void *h, const char *name, const type *v, int n) \
    { \
        double *d = malloc(((n > 0 ? n : 0) + 1) * sizeof(double)); \
        int k; \
        for (k = 0; k < n; k++) \
            d[k] = v[k]; \
        si_set_array(h, name, 0, d, n); \
        free(d); \
    }
SET_AS_DOUBLES(set_floats, float)
SET_AS_DOUBLES(set_ints, int)

static double *get_doubles(void *h, const char *name, int n)
{
    double *d = malloc(((n > 0 ? n : 0) + 1) * sizeof(double));
    si_get_array(h, name, 0, d, n);
    return d;
}

/* user mask */
EXPORT int afSpectrumDll_Mask_SetUserDefined(void *h, const double *freqs, const float *levels, const int *units,
    const double *measBWs, int n)
{
    CHECK(h);
    si_set_array(h, "maskFreqs", 0, freqs, n);
    set_floats(h, "maskLevels", levels, n);
    set_ints(h, "maskLevelUnits", units, n);
    si_set_array(h, "maskMeasBWs", 0, measBWs, n);
    return 0;
}

EXPORT int afSpectrumDll_Mask_GetUserDefined(void *h, double *freqs, float *levels, int *units, double *measBWs, int n)
{
    double *l, *u;
    int k;
    CHECK(h);
    si_get_array(h, "maskFreqs", 0, freqs, n);
    si_get_array(h, "maskMeasBWs", 0, measBWs, n);
    l = get_doubles(h, "maskLevels", n);
    u = get_doubles(h, "maskLevelUnits", n);
    for (k = 0; k < n; k++) {
        levels[k] = (float)l[k];
        units[k] = (int)u[k];
    }
    free(l);
    free(u);
    return 0;
}

EXPORT int afSpectrumDll_Mask_NumUserPoints_Get(void *h, int *n)
{
    CHECK(h);
    *n = si_get_array(h, "maskFreqs", 0, NULL, 0);
    return 0;
}

EXPORT int afSpectrumDll_Mask_ResetUserDefined(void *h)
{
    return afSpectrumDll_Mask_SetUserDefined(h, NULL, NULL, NULL, NULL, 0);
}

/* user-defined ACP channels */
EXPORT int afSpectrumDll_Acp_SetUserDefined(void *h, const double *chanFreqs, const double *chanBWs, int n)
{
    CHECK(h);
    si_set_array(h, "chanFreqs", 0, chanFreqs, n);
    si_set_array(h, "chanBWs", 0, chanBWs, n);
    return 0;
}

EXPORT int afSpectrumDll_Acp_GetUserDefined(void *h, double *chanFreqs, double *chanBWs, int n)
{
    CHECK(h);
    si_get_array(h, "chanFreqs", 0, chanFreqs, n);
    si_get_array(h, "chanBWs", 0, chanBWs, n);
    return 0;
}

EXPORT int afSpectrumDll_Acp_NumUserChannels_Get(void *h, int *n)
{
    CHECK(h);
    *n = si_get_array(h, "chanFreqs", 0, NULL, 0);
    return 0;
}

EXPORT int afSpectrumDll_Acp_ResetUserDefined(void *h)
{
    return afSpectrumDll_Acp_SetUserDefined(h, NULL, NULL, 0);
}

EXPORT int afSpectrumDll_SetUserDefinedAcpChannels(void *h, const double *chanBandWidths, const double *chanSpacings, int n)
{
    CHECK(h);
    si_set_array(h, "chanBandWidths", 0, chanBandWidths, n);
    si_set_array(h, "chanSpacings", 0, chanSpacings, n);
    return 0;
}

/* results */
EXPORT int afSpectrumDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    RESULT(h);
    *length = si_block_n(h);
    return 0;
}

EXPORT int afSpectrumDll_GetTraceData(void *h, int traceType, double *x, double *y, int n)
{
    RESULT(h);
    si_trace(h, si_get(h, "SamplingFreq", 0), x, y, n);
    return 0;
}

RES_N(GetTraceLength)

EXPORT int afSpectrumDll_GetTrace(void *h, double *x, double *y, int n)
{
    return afSpectrumDll_GetTraceData(h, 0, x, y, n);
}

EXPORT int afSpectrumDll_GetPowerAtFreq(void *h, double offset, float *power)
{
    RESULT(h);
    *power = (float)si_block_p(h);
    return 0;
}

EXPORT int afSpectrumDll_GetNoiseMarkerPowerAtFreq(void *h, double offset, float *power)
{
    return afSpectrumDll_GetPowerAtFreq(h, offset, power);
}

EXPORT int afSpectrumDll_Peak_Find(void *h, double *freq, float *power)
{
    RESULT(h);
    *freq = si_block_p(h);
    *power = (float)si_block_p(h);
    return 0;
}

EXPORT int afSpectrumDll_Peak_FindNext(void *h, double *freq, float *power)
{
    return afSpectrumDll_Peak_Find(h, freq, power);
}

EXPORT int afSpectrumDll_Mask_PassFail_Get(void *h, int *passFail)
{
    RESULT(h);
    *passFail = SI_PASS;
    return 0;
}

RES_P(Mask_FailLevel_Get, float)
RES_P(Mask_FailFreq_Absolute_Get, double)
RES_P(Mask_FailFreq_Relative_Get, double)
RES_P(Mask_RefLevel_Get, float)
RES_P(OccupiedBW_Get, double)
RES_P(OccupiedBW_UpperFreq_Get, double)
RES_P(OccupiedBW_LowerFreq_Get, double)
RES_N(Acp_NumResults_Get)

EXPORT int afSpectrumDll_Acp_GetResults(void *h, float *results, int n)
{
    return afSpectrumDll_ComputeAcp(h, results, n);
}
