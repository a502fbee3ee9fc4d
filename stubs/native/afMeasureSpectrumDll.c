/*
 * Plain stand-in for afMeasureSpectrumDll.dll, the maker's spectrum measurement DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.Spectrum wrapper calls. Not the maker's code.
 */
#include "standin.h"
#include <stdint.h>
#define DLL "afMeasureSpectrumDll"

#define NMEAS 8    /* SpectrumMeasId PowerVsFreq .. PhaseVsTime */
#define NPARAMS 41 /* SpectrumParamId MeasurementEnabled .. IQDataMode */
#define PARAM_CENTRE 2 /* SpectrumParamId.CentreFrequency */
#define WARN_PARAM_CONFLICTED 1 /* MeasureWarning.ParameterConflicted */

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define RESULT(h) { int r_ = si_result(h, SI_NO_RESULT_MEASURE); if (r_) return r_; }
#define MIN(a, b) ((a) < (b) ? (a) : (b))

/* a Set/Get pair stored under the parameter's name */
#define PAIR(name, type) \
    EXPORT int afMeasureSpectrumDll_##name##_Set(void *h, type v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afMeasureSpectrumDll_##name##_Get(void *h, type *v) { CHECK(h); *v = (type)si_get(h, #name, 0); return 0; }
/* a Set/Get pair per measurement id and result type (a Set reaches every id where meas is
 * SpectrumMeasId.All, -1, and each result type bit set in rts: si_set_meas) */
#define MEAS_RT_PAIR(name) \
    EXPORT int afMeasureSpectrumDll_##name##_Set(void *h, int meas, int rts, int v) { CHECK(h); si_set_meas(h, #name, meas, rts, v, NMEAS, 128); return 0; } \
    EXPORT int afMeasureSpectrumDll_##name##_Get(void *h, int meas, int rt, int *v) { CHECK(h); *v = (int)si_get(h, #name, meas * 128 + rt); return 0; }
/* results with no Set twin: P for floating values, N for counts */
#define RES_P(name, type) \
    EXPORT int afMeasureSpectrumDll_##name(void *h, type *v) { RESULT(h); *v = (type)si_block_p(h); return 0; }
#define RES_N(name) \
    EXPORT int afMeasureSpectrumDll_##name(void *h, int *v) { RESULT(h); *v = si_block_n(h); return 0; }
/* traces: N points of the captured block, x = sample index, y = the sample's power in dB
 * (GetTrace is written out where its parameters differ) */
#define TRACE_LENGTH_VALUE(name) \
    RES_N(name##_GetTraceLength) \
    EXPORT int afMeasureSpectrumDll_##name##_GetTraceValue(void *h, int rt, double *x, double *y, int points) \
        { RESULT(h); si_trace(h, 0, x, y, points); return 0; }
#define TRACE(name) \
    TRACE_LENGTH_VALUE(name) \
    EXPORT int afMeasureSpectrumDll_##name##_GetTrace(void *h, double *x, double *y, int points) \
        { RESULT(h); si_trace(h, 0, x, y, points); return 0; }

EXPORT int afMeasureSpectrumDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afMeasureSpectrumDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afMeasureSpectrumDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetErrorMsg(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

/* Reset drops the results of the last measurement */
EXPORT int afMeasureSpectrumDll_Reset(void *h)
{
    CHECK(h);
    si_clear_block(h);
    si_set(h, "ResultsAvailable", 0, 0);
    si_set(h, "Taken", 0, si_get(h, "Captures", 0));
    return 0;
}

/* digitizer */
EXPORT int afMeasureSpectrumDll_AssignDigitizerByResource(void *h, const char *lo, const char *rf, int freqStandardIsInternal)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, (lo && *lo) || (rf && *rf));
    return 0;
}

EXPORT int afMeasureSpectrumDll_AssignDigitizerByInstance(void *h, void *digitizer)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, digitizer != NULL);
    si_set(h, "DigitizerHandle", 0, (double)(intptr_t)digitizer);
    return 0;
}

EXPORT int afMeasureSpectrumDll_UnassignDigitizerByInstance(void *h, void **digitizer)
{
    CHECK(h);
    *digitizer = (void *)(intptr_t)si_get(h, "DigitizerHandle", 0);
    si_set(h, "Digitizer", 0, 0);
    si_set(h, "DigitizerHandle", 0, 0);
    return 0;
}

/* conflicts: the id of a parameter's conflict is that parameter's id; a measurement is in
 * conflict while any parameter is */
static int param_conflicts(void *h, int *ids, int max)
{
    int k, n = 0;
    for (k = 0; k < NPARAMS; k++)
        if (si_get(h, "Conflict", k) != 0) {
            if (ids && n < max)
                ids[n] = k;
            n++;
        }
    return n;
}

EXPORT int afMeasureSpectrumDll_GetParamValidity(void *h, int id, int *valid)
{
    CHECK(h);
    *valid = si_get(h, "Conflict", id) == 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetParamNumConflicts(void *h, int id, int *n)
{
    CHECK(h);
    *n = si_get(h, "Conflict", id) != 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetParamConflicts(void *h, int id, int *ids, int length, int *n)
{
    CHECK(h);
    *n = si_get(h, "Conflict", id) != 0;
    if (*n && length > 0)
        ids[0] = id;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetMeasValidity(void *h, int meas, int *valid)
{
    CHECK(h);
    *valid = param_conflicts(h, NULL, 0) == 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetMeasNumConflicts(void *h, int meas, int *n)
{
    CHECK(h);
    *n = param_conflicts(h, NULL, 0);
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetMeasConflicts(void *h, int meas, int *ids, int length, int *n)
{
    CHECK(h);
    *n = param_conflicts(h, ids, length);
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetNumParamsAssociatedWithConflict(void *h, int conflict, int *n)
{
    CHECK(h);
    *n = si_get(h, "Conflict", conflict) != 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_GetParamsAssociatedWithConflict(void *h, int conflict, int *ids, int length, int *n)
{
    CHECK(h);
    *n = si_get(h, "Conflict", conflict) != 0;
    if (*n && length > 0)
        ids[0] = conflict;
    return 0;
}

EXPORT int afMeasureSpectrumDll_InstallParamConflictCallback(void *h, int id, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "ParamConflict", id, fn, user);
    return 0;
}

EXPORT int afMeasureSpectrumDll_RemoveParamConflictCallback(void *h, int id, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "ParamConflict", id, NULL, NULL);
    return 0;
}

EXPORT int afMeasureSpectrumDll_InstallMeasConflictCallback(void *h, int meas, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "MeasConflict", meas, fn, user);
    return 0;
}

EXPORT int afMeasureSpectrumDll_RemoveMeasConflictCallback(void *h, int meas, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "MeasConflict", meas, NULL, NULL);
    return 0;
}

/* measurement control */
EXPORT int afMeasureSpectrumDll_Measurement_Start(void *h) { return si_measure_start(h); }
EXPORT int afMeasureSpectrumDll_Measurement_Abort(void *h) { return si_measure_abort(h); }

EXPORT int afMeasureSpectrumDll_Measurement_Enabled_Set(void *h, int meas, int state)
{
    CHECK(h);
    si_set_meas(h, "Enabled", meas, 0, state, NMEAS, 0);
    return 0;
}

EXPORT int afMeasureSpectrumDll_Measurement_Enabled_Get(void *h, int meas, int *state)
{
    CHECK(h);
    *state = (int)si_get(h, "Enabled", meas);
    return 0;
}

EXPORT int afMeasureSpectrumDll_ResultTypes_Set(void *h, int meas, int rts)
{
    CHECK(h);
    si_set_meas(h, "ResultTypes", meas, 0, rts, NMEAS, 0);
    return 0;
}

EXPORT int afMeasureSpectrumDll_ResultTypes_Get(void *h, int meas, int *rts)
{
    CHECK(h);
    *rts = (int)si_get(h, "ResultTypes", meas);
    return 0;
}

/* the valid result types of a measurement are those set for it */
EXPORT int afMeasureSpectrumDll_ValidResultTypes_Get(void *h, int meas, int *rts)
{
    return afMeasureSpectrumDll_ResultTypes_Get(h, meas, rts);
}

MEAS_RT_PAIR(MaxIterationCount)
MEAS_RT_PAIR(StatisticsOptions)

/* iterations: the captures since the count was last reset for that measurement and result type */
EXPORT int afMeasureSpectrumDll_Reset_IterationCount(void *h, int meas, int rts)
{
    CHECK(h);
    si_set_meas(h, "IterationsReset", meas, rts, si_get(h, "Captures", 0), NMEAS, 128);
    return 0;
}

EXPORT int afMeasureSpectrumDll_IterationCount_Get(void *h, int meas, int rt, int *v)
{
    RESULT(h);
    *v = (int)(si_get(h, "Captures", 0) - si_get(h, "IterationsReset", meas * 128 + rt));
    return 0;
}

/* the stand-in device captures within Measurement_Start: asked afterwards, it is idle, not running */
EXPORT int afMeasureSpectrumDll_Measurement_CaptureState_Get(void *h, int *state)
{
    CHECK(h);
    *state = 1; /* CaptureState.Idle */
    return 0;
}

EXPORT int afMeasureSpectrumDll_Measurement_RunState_Get(void *h, int *running)
{
    CHECK(h);
    *running = 0;
    return 0;
}

PAIR(Measurement_RunMode, int)

EXPORT int afMeasureSpectrumDll_InstallMeasAbortedCallback(void *h, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "Aborted", 0, fn, user);
    return 0;
}

EXPORT int afMeasureSpectrumDll_Measurement_InstallResultsAvailableCallback(void *h, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "ResultsAvailable", 0, fn, user);
    return 0;
}

EXPORT int afMeasureSpectrumDll_InstallGetLossHandler(void *h, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, "GetLoss", 0, fn, user);
    return 0;
}

/* results sets are the object itself; taking one marks its results as no longer new */
EXPORT int afMeasureSpectrumDll_ResultsSet_Get(void *h, void **set)
{
    CHECK(h);
    *set = h;
    si_set(h, "Taken", 0, si_get(h, "Captures", 0));
    return 0;
}

/* a duplicate is a new object holding a copy of the capture and the settings its results read */
EXPORT int afMeasureSpectrumDll_ResultsSetDuplicate_Get(void *h, void **set)
{
    RESULT(h);
    *set = si_duplicate(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_Measurement_ResultsAvailable_Get(void *h, int *available)
{
    CHECK(h);
    *available = si_get(h, "ResultsAvailable", 0) != 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_Measurement_NewResultsAvailable_Get(void *h, int *available)
{
    CHECK(h);
    *available = si_get(h, "Captures", 0) > si_get(h, "Taken", 0);
    return 0;
}

/* front end */
PAIR(InputOffset, float)

EXPORT int afMeasureSpectrumDll_TotalInputOffset_Get(void *h, float *v)
{
    CHECK(h);
    *v = (float)si_get(h, "InputOffset", 0);
    return 0;
}

PAIR(RefLevel, float)
PAIR(AttenuatorMode, int)
PAIR(RFPreAmp_Enabled, int)
PAIR(RFAttenuation, int)

/* outside the device's 0 to 6 GHz a conflict stands, reported as MeasureWarning.ParameterConflicted;
 * its start and end reach the measurement-conflict callbacks */
EXPORT int afMeasureSpectrumDll_CentreFrequency_Set(void *h, double f)
{
    CHECK(h);
    return si_set_centre_meas(h, PARAM_CENTRE, f, NMEAS) ? WARN_PARAM_CONFLICTED : 0;
}

EXPORT int afMeasureSpectrumDll_CentreFrequency_Get(void *h, double *f)
{
    CHECK(h);
    *f = si_get(h, "CentreFrequency", 0);
    return 0;
}

/* trigger */
PAIR(Trigger_Delay, double)
PAIR(Trigger_ExternalSource, int)
PAIR(Trigger_Level, float)
PAIR(Trigger_Source, int)
PAIR(Trigger_Polarity, int)

/* overload protection: the current attenuation is the one set */
EXPORT int afMeasureSpectrumDll_RFCurrentAttenuation_Get(void *h, int *v)
{
    CHECK(h);
    *v = (int)si_get(h, "RFAttenuation", 0);
    return 0;
}

RES_N(RFAttenuationStep_Get)

/* the reference is locked while a digitizer is assigned */
EXPORT int afMeasureSpectrumDll_RFReferenceLocked_Get(void *h, int *locked)
{
    CHECK(h);
    *locked = si_any(h, "Digitizer");
    return 0;
}

EXPORT int afMeasureSpectrumDll_ADCOverloaded_Get(void *h, int *overloaded)
{
    RESULT(h);
    *overloaded = 0;
    return 0;
}

EXPORT int afMeasureSpectrumDll_FenmeniaPrivateData_Set(void *h, void *data)
{
    CHECK(h);
    si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data);
    return 0;
}

/* spectrum settings */
PAIR(Measurement_FavourSpeedOverResolution, int)
PAIR(Span, double)
PAIR(StartFrequency, double)
PAIR(StopFrequency, double)
PAIR(WindowType, int)
PAIR(MaxHoldEnabled, int)
PAIR(MeasurementRBW, double)
PAIR(NumAverage, int)

EXPORT int afMeasureSpectrumDll_Measurement_AveragingMaxHoldReset(void *h)
{
    CHECK(h);
    return 0;
}

PAIR(XAxis_Scaling, int)
PAIR(ACP_Mode, int)
PAIR(ACP_CentreFrequency, double)
PAIR(ACP_ChannelSpacing, double)
PAIR(ACP_ChannelWidth, double)
PAIR(ACP_FilterAlpha, float)

EXPORT int afMeasureSpectrumDll_ACP_UserDefinedChannels_Set(void *h, const double *bandwidths, const double *spacings, int n)
{
    CHECK(h);
    si_set_array(h, "ACP_UserDefinedChannelBandwidths", 0, bandwidths, n);
    si_set_array(h, "ACP_UserDefinedChannelSpacings", 0, spacings, n);
    return 0;
}

EXPORT int afMeasureSpectrumDll_ACP_UserDefinedChannels_Get(void *h, double *bandwidths, double *spacings, int n)
{
    int stored;
    CHECK(h);
    stored = si_get_array(h, "ACP_UserDefinedChannelBandwidths", 0, NULL, 0);
    si_get_array(h, "ACP_UserDefinedChannelBandwidths", 0, bandwidths, MIN(n, stored));
    si_get_array(h, "ACP_UserDefinedChannelSpacings", 0, spacings, MIN(n, stored));
    return 0;
}

EXPORT int afMeasureSpectrumDll_ACP_NumUserDefinedChannels_Get(void *h, int *n)
{
    CHECK(h);
    *n = si_get_array(h, "ACP_UserDefinedChannelBandwidths", 0, NULL, 0);
    return 0;
}

PAIR(OBW_MeasWidth, double)
PAIR(OBW_Percentage, float)
PAIR(NPeaks_NumPeaks, int)
PAIR(ZeroSpan_Time, double)
PAIR(ZeroSpan_Points, int)
PAIR(ZeroSpan_AutoPoints, int)
PAIR(ZeroSpan_FrequencyScaling, int)
PAIR(ZeroSpan_TimeScaling, int)
PAIR(IQDataMode, int)
PAIR(Peak_SearchStart, float)
PAIR(Peak_SearchStop, float)

/* results */
TRACE_LENGTH_VALUE(PowerVsFreq)
TRACE(ZeroSpan_PowerVsTime)
TRACE(ZeroSpan_FreqVsTime)
TRACE(ZeroSpan_PhaseVsTime)

EXPORT int afMeasureSpectrumDll_PowerVsFreq_GetTrace(void *h, double *freq, double *power, int *averageCount, int points)
{
    RESULT(h);
    si_trace(h, 0, freq, power, points);
    *averageCount = si_block_n(h);
    return 0;
}

static void fill_float(float *out, int n, double v)
{
    int k;
    for (k = 0; out && k < n; k++)
        out[k] = (float)v;
}

RES_N(ACP_GetResultsLength)

EXPORT int afMeasureSpectrumDll_ACP_Get(void *h, float *results, int n, int *averageCount)
{
    RESULT(h);
    fill_float(results, MIN(n, si_block_n(h)), si_block_p(h));
    *averageCount = si_block_n(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_ACP_GetValues(void *h, int rt, float *results, int n)
{
    RESULT(h);
    fill_float(results, MIN(n, si_block_n(h)), si_block_p(h));
    return 0;
}

EXPORT int afMeasureSpectrumDll_AverageSpectralPower_Get(void *h, float *power, int *averageCount)
{
    RESULT(h);
    *power = (float)si_block_p(h);
    *averageCount = si_block_n(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_AverageSpectralPower_GetValue(void *h, int rt, float *power)
{
    RESULT(h);
    *power = (float)si_block_p(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_OBW_Get(void *h, double *obw, double *lower, double *upper, int *averageCount)
{
    RESULT(h);
    *obw = *lower = *upper = si_block_p(h);
    *averageCount = si_block_n(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_OBW_GetValue(void *h, int rt, double *obw)
{
    RESULT(h);
    *obw = si_block_p(h);
    return 0;
}

RES_P(OBW_LowerFreq_Get, double)
RES_P(OBW_UpperFreq_Get, double)

/* peaks: the captured tone lies at the centre frequency with power P; as many peaks are found as
 * were asked for (NPeaks_NumPeaks), at most N */
EXPORT int afMeasureSpectrumDll_NPeaks_NumPeaksFound_Get(void *h, int *found)
{
    RESULT(h);
    *found = MIN((int)si_get(h, "NPeaks_NumPeaks", 0), si_block_n(h));
    return 0;
}

EXPORT int afMeasureSpectrumDll_NPeaks_GetFoundPeaks(void *h, double *freq, double *power, int *averageCount, int size)
{
    int n;
    RESULT(h);
    afMeasureSpectrumDll_NPeaks_NumPeaksFound_Get(h, &n);
    si_fill(freq, MIN(n, size), si_get(h, "CentreFrequency", 0));
    si_fill(power, MIN(n, size), si_block_p(h));
    *averageCount = si_block_n(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_Peak_Find(void *h, double *freq, double *level)
{
    RESULT(h);
    *freq = si_get(h, "CentreFrequency", 0);
    *level = si_block_p(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_Peak_FindNext(void *h, double *freq, double *level)
{
    return afMeasureSpectrumDll_Peak_Find(h, freq, level);
}

EXPORT int afMeasureSpectrumDll_PowerAtFreq_Get(void *h, double freqOffset, double *power)
{
    RESULT(h);
    *power = si_block_p(h);
    return 0;
}

/* captured I/Q: the recorded block; Clear empties it */
EXPORT int afMeasureSpectrumDll_CaptureData_IQData_GetLength(void *h, int *length)
{
    CHECK(h);
    *length = si_block_n(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_CaptureData_IQData_Get(void *h, float *i, float *q, int length)
{
    const float *bi = si_block_i(h), *bq = si_block_q(h);
    int k;
    CHECK(h);
    for (k = 0; k < MIN(length, si_block_n(h)); k++) {
        i[k] = bi[k];
        q[k] = bq[k];
    }
    return 0;
}

EXPORT int afMeasureSpectrumDll_CaptureData_CentreFrequency_Get(void *h, double *f)
{
    RESULT(h);
    *f = si_get(h, "CentreFrequency", 0);
    return 0;
}

RES_P(CaptureData_SamplingFrequency_Get, double)
RES_P(CaptureData_CorrectionFactor_Get, float)

EXPORT int afMeasureSpectrumDll_CaptureData_Clear(void *h)
{
    CHECK(h);
    si_clear_block(h);
    return 0;
}

EXPORT int afMeasureSpectrumDll_CaptureData_Save(void *h, const char *path) { return si_capture_save(h, path); }
