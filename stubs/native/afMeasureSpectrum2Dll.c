/*
 * Plain stand-in for afMeasureSpectrum2Dll.dll, the maker's Spectrum2 measurement DLL, which is not
 * to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.Spectrum2 wrapper calls. Not the
 * maker's code.
 */
#include "standin.h"
#include <stdint.h>
#define DLL "afMeasureSpectrum2Dll"

#define PARAM_CENTRE 1          /* Spectrum2ParamId.CentreFrequency */
#define PARAM_COUNT 58          /* Spectrum2ParamId 0 .. 57 */
#define MEAS_COUNT 18           /* Spectrum2MeasId 0 .. 17 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as failed, any other value as passed */

#define API(name) EXPORT int afMeasureSpectrum2Dll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define RESULT_OK(h) { int r_ = si_result(h, SI_NO_RESULT_MEASURE); if (r_) return r_; }
#define IX(m, t) ((m) * 1024 + (t)) /* one index from a measurement id and a ResultType */

/* a Set/Get pair stored under the parameter's name */
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* a pair per measurement id, and per measurement id and ResultType (a Set reaches every id where m is
 * All (-1), and each type bit set in t: si_set_meas; a Get reads one of each) */
#define SETGET_M(name, T) \
    API(name##_Set)(void *h, int m, T v) { CHECK(h); si_set(h, #name, m, v); return 0; } \
    API(name##_Get)(void *h, int m, T *v) { CHECK(h); *v = (T)si_get(h, #name, m); return 0; }
#define SETGET_MT(name, T) \
    API(name##_Set)(void *h, int m, int t, T v) { CHECK(h); si_set_meas(h, #name, m, t, v, MEAS_COUNT, IX(1, 0)); return 0; } \
    API(name##_Get)(void *h, int m, int t, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(m, t)); return 0; }
/* a read-only value: a stored setting, or a result computed from the captured block */
#define GET(name, T, value) API(name)(void *h, T *v) { CHECK(h); *v = (T)(value); return 0; }
#define RESULT(name, T, value) API(name)(void *h, T *v) { RESULT_OK(h); *v = (T)(value); return 0; }
#define POWER(name, T) RESULT(name##_Get, T, si_block_p(h)) \
    API(name##_GetValue)(void *h, int type, T *v) { RESULT_OK(h); *v = (T)si_block_p(h); return 0; }
/* a trace of N points, live and per ResultType */
#define TRACE(name) \
    RESULT(name##_GetTraceLength, int, si_block_n(h)) \
    API(name##_GetTrace)(void *h, double *x, double *y, int n) { RESULT_OK(h); si_trace(h, 0, x, y, n); return 0; }
#define TRACE_V(name) TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { RESULT_OK(h); si_trace(h, 0, x, y, n); return 0; }

API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }

API(GetVersion)(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

API(GetErrorMsgLength)(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

API(GetErrorMsg)(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

/* the core has no reset of the settings: Reset drops the captured block and the run state */
API(Reset)(void *h)
{
    CHECK(h);
    si_clear_block(h);
    si_set(h, "ResultsAvailable", 0, 0);
    si_set(h, "Running", 0, 0);
    return 0;
}

/* the digitizer */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int freqStandardIsInternal)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, (lo && *lo) || (rf && *rf));
    return 0;
}

API(AssignDigitizerByInstance)(void *h, void *digitizer)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, digitizer != NULL);
    si_set(h, "DigitizerHandle", 0, (double)(intptr_t)digitizer);
    return 0;
}

API(UnassignDigitizerByInstance)(void *h, void **digitizer)
{
    CHECK(h);
    *digitizer = (void *)(intptr_t)si_get(h, "DigitizerHandle", 0);
    si_set(h, "Digitizer", 0, 0);
    si_set(h, "DigitizerHandle", 0, 0);
    return 0;
}

GET(RFReferenceLocked_Get, int, si_any(h, "Digitizer"))
GET(DigitizerReferenceLocked_Get, int, si_any(h, "Digitizer"))
API(FenmeniaPrivateData_Set)(void *h, void *data) { CHECK(h); si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data); return 0; }
API(TestInterface_Get)(void *h, void **data) { CHECK(h); *data = NULL; return 0; }

/* conflicts: only the centre frequency conflicts on the stand-in device; a conflict's id is the
 * id of the parameter in conflict */
static int conflicts(void *h, int *ids, int length)
{
    int id, n = 0;
    for (id = 0; id < PARAM_COUNT; id++)
        if (si_get(h, "Conflict", id) != 0) {
            if (ids && n < length)
                ids[n] = id;
            n++;
        }
    return n;
}

static int one_conflict(void *h, int id, int *ids, int length)
{
    int n = si_get(h, "Conflict", id) != 0;
    if (n && ids && length > 0)
        ids[0] = id;
    return n;
}

API(GetParamValidity)(void *h, int id, int *valid) { CHECK(h); *valid = si_get(h, "Conflict", id) == 0; return 0; }
API(GetParamNumConflicts)(void *h, int id, int *n) { CHECK(h); *n = one_conflict(h, id, NULL, 0); return 0; }
API(GetParamConflicts)(void *h, int id, int *ids, int length, int *n) { CHECK(h); *n = one_conflict(h, id, ids, length); return 0; }
API(GetNumParamsAssociatedWithConflict)(void *h, int conflictId, int *n) { CHECK(h); *n = one_conflict(h, conflictId, NULL, 0); return 0; }
API(GetParamsAssociatedWithConflict)(void *h, int conflictId, int *ids, int length, int *n)
{
    CHECK(h);
    *n = one_conflict(h, conflictId, ids, length);
    return 0;
}
API(GetMeasValidity)(void *h, int m, int *valid) { CHECK(h); *valid = !si_any(h, "Conflict"); return 0; }
API(GetMeasNumConflicts)(void *h, int m, int *n) { CHECK(h); *n = conflicts(h, NULL, 0); return 0; }
API(GetMeasConflicts)(void *h, int m, int *ids, int length, int *n) { CHECK(h); *n = conflicts(h, ids, length); return 0; }

API(InstallParamConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "ParamConflict", id, fn, user); return 0; }
API(RemoveParamConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "ParamConflict", id, NULL, NULL); return 0; }
API(InstallMeasConflictCallback)(void *h, int m, void *fn, void *user) { CHECK(h); si_set_cb(h, "MeasConflict", m, fn, user); return 0; }
API(RemoveMeasConflictCallback)(void *h, int m, void *fn, void *user) { CHECK(h); si_set_cb(h, "MeasConflict", m, NULL, NULL); return 0; }

/* running */
API(Measurement_Start)(void *h)
{
    int err = si_measure_start(h);
    if (!err)
        si_set(h, "Running", 0, si_get(h, "Measurement_RunMode", 0) == RUN_CONTINUOUS);
    return err;
}

API(Measurement_Abort)(void *h)
{
    CHECK(h);
    si_set(h, "Running", 0, 0);
    return si_measure_abort(h);
}

SETGET(Measurement_RunMode, int)
GET(Measurement_CaptureState_Get, int, CAPTURE_IDLE)
GET(Measurement_RunState_Get, int, si_get(h, "Running", 0))
GET(Measurement_ResultsAvailable_Get, int, si_get(h, "ResultsAvailable", 0))
/* new results: captures not yet taken as a results set */
GET(Measurement_NewResultsAvailable_Get, int, si_get(h, "Captures", 0) > si_get(h, "Taken", 0))
API(InstallMeasAbortedCallback)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "Aborted", 0, fn, user); return 0; }
API(Measurement_InstallResultsAvailableCallback)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "ResultsAvailable", 0, fn, user); return 0; }
API(InstallGetLossHandler)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "GetLoss", 0, fn, user); return 0; }

/* per measurement */
API(Measurement_Enabled_Set)(void *h, int m, int state) { CHECK(h); si_set_meas(h, "Enabled", m, 0, state, MEAS_COUNT, 0); return 0; }
API(Measurement_Enabled_Get)(void *h, int m, int *state) { CHECK(h); *state = (int)si_get(h, "Enabled", m); return 0; }
SETGET_M(ResultTypes, int)
SETGET_MT(MaxIterationCount, int)
SETGET_MT(StatisticsOptions, int)
/* the result types a measurement can give: Live and those set for it */
API(ValidResultTypes_Get)(void *h, int m, int *types) { CHECK(h); *types = 1 | (int)si_get(h, "ResultTypes", m); return 0; }
/* iterations: the captures made since the count was last reset for that measurement and type */
API(Reset_IterationCount)(void *h, int m, int t)
{
    CHECK(h);
    si_set_meas(h, "IterationsReset", m, t, si_get(h, "Captures", 0), MEAS_COUNT, IX(1, 0));
    return 0;
}
API(IterationCount_Get)(void *h, int m, int t, int *n)
{
    RESULT_OK(h);
    *n = (int)(si_get(h, "Captures", 0) - si_get(h, "IterationsReset", IX(m, t)));
    return 0;
}

/* the results set is the object itself; a duplicate is a new object holding a copy of the block */
API(ResultsSet_Get)(void *h, void **set) { CHECK(h); *set = h; si_set(h, "Taken", 0, si_get(h, "Captures", 0)); return 0; }
API(ResultsSetDuplicate_Get)(void *h, void **set)
{
    RESULT_OK(h);
    *set = si_create();
    return si_record(*set, si_block_i(h), si_block_q(h), 0, si_block_n(h));
}

/* input level and attenuation */
SETGET(InputOffset, float)
API(TotalInputOffset_Get)(void *h, float *offset)
{
    void *user;
    si_getloss_t loss;
    CHECK(h);
    loss = (si_getloss_t)si_get_cb(h, "GetLoss", 0, &user);
    *offset = (float)si_get(h, "InputOffset", 0);
    if (loss)
        *offset += loss(user, si_get(h, "CentreFrequency", 0));
    return 0;
}
SETGET(RefLevel, float)
SETGET(AttenuatorMode, int)
SETGET(InputOptimization, int)
SETGET(RFPreAmp_Enabled, int)
GET(RFCurrentPreAmp_Enabled_Get, int, si_get(h, "RFPreAmp_Enabled", 0))
SETGET(RFAttenuation, int)
SETGET(IFAttenuation, int)
GET(RFCurrentAttenuation_Get, int, si_get(h, "RFAttenuation", 0))
GET(IFCurrentAttenuation_Get, int, si_get(h, "IFAttenuation", 0))
RESULT(RFAttenuationStep_Get, int, si_block_n(h))
RESULT(IFAttenuationStep_Get, int, si_block_n(h))

API(CentreFrequency_Set)(void *h, double frequency)
{
    CHECK(h);
    return si_set_centre_meas(h, PARAM_CENTRE, frequency, MEAS_COUNT) ? PARAMETER_CONFLICTED : 0;
}
GET(CentreFrequency_Get, double, si_get(h, "CentreFrequency", 0))

/* trigger */
SETGET(Trigger_Delay, double)
SETGET(Trigger_ExternalSource, int)
SETGET(Trigger_Level, float)
SETGET(Trigger_Source, int)
SETGET(Trigger_Polarity, int)

/* spectrum settings */
SETGET(Span, double)
SETGET(ConfigurationMode, int)
SETGET(MeasurementRBW, double)
SETGET(CoupleSpanAndRBW, int)
SETGET(MaxSpanRBWRatio, float)
SETGET(MeasurementVBW, double)
SETGET(CoupleRBWAndVBW, int)
SETGET(MaxRBWVBWRatio, float)
SETGET(DetectorMode, int)
SETGET(WindowType, int)
SETGET(UseFFTAveraging, int)
SETGET(FFTOverlap, float)
SETGET(NPeaks_NumPeaks, int)
SETGET(AutoCaptureTime, int)
SETGET(CaptureTime, double)
SETGET(Gate_Enabled, int)
SETGET(Gate_Start, float)
SETGET(Gate_Length, float)
SETGET(ACP_Mode, int)
SETGET(ACP_CentreFrequencyOffset, double)
SETGET(ACP_NumAutoChannels, int)
SETGET(ACP_AutoChannelSpacing, double)
SETGET(ACP_AutoChannelWidth, double)
SETGET(ACP_FilterType, int)
SETGET(ACP_FilterAlpha, float)
SETGET(OBW_MeasWidth, double)
SETGET(OBW_Percentage, float)
SETGET(Mask_RefLevel_Mode, int)
SETGET(Mask_RefLevel_UserDefined, float)
SETGET(Mask_ChannelFilterType, int)
SETGET(Mask_ChannelFilterAlpha, float)
SETGET(FrequencyXAxisScaling, int)
SETGET(FrequencyYAxisScaling, int)
SETGET(TimeScaling, int)
SETGET(PhaseUnits, int)
SETGET(IQDataMode, int)
RESULT(MinimumSpectrumTime_Get, double, si_block_p(h))

/* user-defined ACP channels and mask points: arrays kept as set */
API(ACP_UserDefined_Set)(void *h, const double *freq, const double *bandwidth, int n)
{
    CHECK(h);
    si_set_array(h, "ACP_UserDefinedFreq", 0, freq, n);
    si_set_array(h, "ACP_UserDefinedBandwidth", 0, bandwidth, n);
    return 0;
}

API(ACP_UserDefined_Get)(void *h, double *freq, double *bandwidth, int n)
{
    int count;
    CHECK(h);
    count = si_get_array(h, "ACP_UserDefinedFreq", 0, NULL, 0);
    n = n < count ? n : count;
    si_get_array(h, "ACP_UserDefinedFreq", 0, freq, n);
    si_get_array(h, "ACP_UserDefinedBandwidth", 0, bandwidth, n);
    return 0;
}

GET(ACP_NumUserDefinedChannels_Get, int, si_get_array(h, "ACP_UserDefinedFreq", 0, NULL, 0))

API(Mask_UserDefined_Set)(void *h, const double *freqs, const float *levels, const int *units, const double *bws, int n)
{
    double d[n > 0 ? n : 1], u[n > 0 ? n : 1];
    int k;
    CHECK(h);
    for (k = 0; k < n; k++) {
        d[k] = levels[k];
        u[k] = units[k];
    }
    si_set_array(h, "Mask_UserDefinedFreq", 0, freqs, n);
    si_set_array(h, "Mask_UserDefinedLevel", 0, d, n);
    si_set_array(h, "Mask_UserDefinedLevelUnit", 0, u, n);
    si_set_array(h, "Mask_UserDefinedBandwidth", 0, bws, n);
    return 0;
}

API(Mask_UserDefined_Get)(void *h, double *freqs, float *levels, int *units, double *bws, int n)
{
    int k, count;
    CHECK(h);
    count = si_get_array(h, "Mask_UserDefinedFreq", 0, NULL, 0);
    n = n < count ? n : count;
    {
        double d[n > 0 ? n : 1], u[n > 0 ? n : 1];
        si_get_array(h, "Mask_UserDefinedFreq", 0, freqs, n);
        si_get_array(h, "Mask_UserDefinedLevel", 0, d, n);
        si_get_array(h, "Mask_UserDefinedLevelUnit", 0, u, n);
        si_get_array(h, "Mask_UserDefinedBandwidth", 0, bws, n);
        for (k = 0; k < n; k++) {
            levels[k] = (float)d[k];
            units[k] = (int)u[k];
        }
    }
    return 0;
}

GET(Mask_NumUserDefinedPoints_Get, int, si_get_array(h, "Mask_UserDefinedFreq", 0, NULL, 0))

/* results of the captured block */
RESULT(ADCOverloaded_Get, int, 0)
TRACE_V(PowerVsFreq)
POWER(AverageSpectralPower, float)
API(PowerAtFreq_Get)(void *h, double freqOffset, double *power) { RESULT_OK(h); *power = si_block_p(h); return 0; }
RESULT(NPeaks_NumPeaksFound_Get, int, si_block_n(h))
API(NPeaks_GetFoundPeaks)(void *h, double *frequency, double *power, int n) { RESULT_OK(h); si_trace(h, 0, frequency, power, n); return 0; }
TRACE_V(NoiseMarker)

static int acp(void *h, float *values, int n)
{
    int k;
    RESULT_OK(h);
    for (k = 0; k < n && k < si_block_n(h); k++)
        values[k] = (float)si_block_p(h);
    return 0;
}
API(ACP_Get)(void *h, float *values, int n) { return acp(h, values, n); }
API(ACP_GetValues)(void *h, int type, float *values, int n) { return acp(h, values, n); }
RESULT(ACP_GetResultsLength, int, si_block_n(h))

POWER(OBW, double)
RESULT(OBW_LowerFreq_Get, double, si_block_p(h))
RESULT(OBW_UpperFreq_Get, double, si_block_p(h))
RESULT(Mask_PassFail_Get, int, PASS)
RESULT(Mask_FailFreq_Get, double, si_block_p(h))
RESULT(Mask_FailLevel_Get, float, si_block_p(h))
RESULT(Mask_RefLevel_Get, float, si_block_p(h))
TRACE_V(Mask_PowerVsFreq)
TRACE(Mask_RefVsFreq)
TRACE_V(PowerVsTime)
TRACE_V(FreqVsTime)
TRACE_V(PhaseVsTime)
TRACE_V(ZeroSpan)
TRACE(Ccdf)
TRACE_V(CapturePowerVsTime)

/* capture data: the captured samples and the settings they were captured with */
RESULT(CaptureData_IQData_GetLength, int, si_block_n(h))
API(CaptureData_IQData_Get)(void *h, float *i, float *q, int n)
{
    int k;
    RESULT_OK(h);
    for (k = 0; k < n && k < si_block_n(h); k++) {
        i[k] = si_block_i(h)[k];
        q[k] = si_block_q(h)[k];
    }
    return 0;
}
RESULT(CaptureData_CentreFrequency_Get, double, si_get(h, "CentreFrequency", 0))
RESULT(CaptureData_SamplingFrequency_Get, double, si_block_p(h))
RESULT(CaptureData_CorrectionFactor_Get, float, si_block_p(h))
RESULT(CaptureData_FFTTime_Get, double, si_block_p(h))
RESULT(CaptureData_RBW_Get, double, si_get(h, "MeasurementRBW", 0))
RESULT(CaptureData_Span_Get, double, si_get(h, "Span", 0))
RESULT(CaptureData_CaptureTime_Get, double, si_get(h, "CaptureTime", 0))
RESULT(CaptureData_VBW_Get, double, si_get(h, "MeasurementVBW", 0))
RESULT(CaptureData_ConfigurationMode_Get, int, si_get(h, "ConfigurationMode", 0))
API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *filename) { return si_capture_save(h, filename); }
