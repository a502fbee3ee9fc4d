/*
 * Plain stand-in for afMeasureWLanDll.dll, the maker's WLAN measurement DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.WLan wrapper calls. Not the maker's code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level less the input loss, a centre-frequency conflict outside 0 to 6 GHz.
 * What this file adds:
 *  - the conflict reaches the measurement, per-port and per-digitizer-port conflict callbacks too,
 *    and the centre-frequency setter returns MeasureWarning.ParameterConflicted while it stands;
 *    a conflict id is the id of the parameter in conflict;
 *  - the MIMO switch and loss callbacks are called once per enabled antenna after each capture
 *    (the digitizer loss callback for digitizer <antenna>, port 0); the loss they return is added
 *    to that port's TotalInputOffset;
 *  - setting an input offset calls the path-loss-change callback;
 *  - a results set or per-antenna results set is the object's own handle, a duplicate a new object
 *    holding a copy of it and its capture;
 *  - the MIMO device has MIMO_MAX antennas, ports and digitizers.
 */
#include "standin.h"
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#define DLL "afMeasureWLanDll"

#define PARAM_CENTRE 3          /* WLanParamId.CentreFrequency */
#define PARAM_COUNT 63          /* WLanParamId 0 .. 62 */
#define MEAS_COUNT 90           /* WLanMeasId 0 .. 89 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as failed, any other value as passed */
#define MIMO_MAX 4              /* antennas, ports and digitizers of the MIMO device */

#define API(name) EXPORT int afMeasureWLanDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define IX(a, b) ((a) * 256 + (b)) /* one index from two: id/digitizer/measurement and port/ResultType */

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* the same, per index (measurement, antenna, port or digitizer) */
#define SETGET_I(name, T) \
    API(name##_Set)(void *h, int i, T v) { CHECK(h); si_set(h, #name, i, v); return 0; } \
    API(name##_Get)(void *h, int i, T *v) { CHECK(h); *v = (T)si_get(h, #name, i); return 0; }
/* the same, per pair of indices (digitizer and port) */
#define SETGET_II(name, T) \
    API(name##_Set)(void *h, int i, int j, T v) { CHECK(h); si_set(h, #name, IX(i, j), v); return 0; } \
    API(name##_Get)(void *h, int i, int j, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(i, j)); return 0; }
/* per measurement and ResultType: a Set reaches every measurement where m is All (-1), and each type
 * bit set in types (si_set_meas); a Get reads one of each */
#define SETGET_MT(name, T) \
    API(name##_Set)(void *h, int m, int types, T v) { CHECK(h); si_set_meas(h, #name, m, types, v, MEAS_COUNT, IX(1, 0)); return 0; } \
    API(name##_Get)(void *h, int m, int type, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(m, type)); return 0; }

/* a result with no Set twin: the value once a block is captured, else "no result available" */
#define RESULT(name, T, value) \
    API(name##_Get)(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (T)(value); return r; }
/* a floating result, also per ResultType: the block's power P */
#define POWER(name, T) RESULT(name, T, si_block_p(h)) \
    API(name##_GetValue)(void *h, int type, T *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (T)si_block_p(h); return r; }
/* the same, per analysed stream */
#define STREAM_POWER(name) \
    API(name##_Get)(void *h, int s, float *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (float)si_block_p(h); return r; } \
    API(name##_GetValue)(void *h, int type, int s, float *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (float)si_block_p(h); return r; }
/* a trace: N points of the block, x the sample index (the device sets no sampling frequency) */
#define TRACE(name) \
    API(name##_GetTraceLength)(void *h, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; } \
    API(name##_GetTrace)(void *h, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }
#define TRACE_V(name) TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }
/* the same, per analysed stream */
#define STREAM_TRACE(name) \
    API(name##_GetTraceLength)(void *h, int s, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; } \
    API(name##_GetTrace)(void *h, int s, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }
#define STREAM_TRACE_V(name) STREAM_TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, int s, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }

typedef float (*port_loss_t)(void *user, int port, double frequency);
typedef float (*digitizer_loss_t)(void *user, int digitizer, int port, double frequency);
typedef void (*switch_t)(void *user, int index);

/* instruments: "Digitizer" (per index), "Combiner" and "Mac" are 1 while one is given */
static int assign(void *h, const char *name, int index, int given, void *instance)
{
    char held[32];
    CHECK(h);
    snprintf(held, sizeof held, "%sInstance", name);
    si_set(h, name, index, given);
    si_set(h, held, index, (double)(intptr_t)instance);
    return 0;
}

static int unassign(void *h, const char *name, void **instance)
{
    char held[32];
    CHECK(h);
    snprintf(held, sizeof held, "%sInstance", name);
    *instance = (void *)(intptr_t)si_get(h, held, 0);
    return assign(h, name, 0, 0, NULL);
}

static int named(const char *lo, const char *rf) { return (lo && *lo) || (rf && *rf); }

static int install(void *h, const char *name, int index, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, name, index, fn, user);
    return 0;
}

/* conflicts: a parameter is in conflict while "Conflict" holds for its id; a measurement while any is */
static int param_conflicts(void *h, int id, int *ids, int max)
{
    if (!si_get(h, "Conflict", id))
        return 0;
    if (ids && max > 0)
        ids[0] = id;
    return 1;
}

static int all_conflicts(void *h, int *ids, int max)
{
    int id, n = 0;
    for (id = 0; id < PARAM_COUNT; id++)
        if (si_get(h, "Conflict", id)) {
            if (ids && n < max)
                ids[n] = id;
            n++;
        }
    return n;
}

static int param_valid(void *h, int id, int *v) { CHECK(h); *v = !param_conflicts(h, id, NULL, 0); return 0; }
static int param_count(void *h, int id, int *n) { CHECK(h); *n = param_conflicts(h, id, NULL, 0); return 0; }
static int param_list(void *h, int id, int *ids, int max, int *n) { CHECK(h); *n = param_conflicts(h, id, ids, max); return 0; }
static int meas_valid(void *h, int *v) { CHECK(h); *v = !all_conflicts(h, NULL, 0); return 0; }
static int meas_count(void *h, int *n) { CHECK(h); *n = all_conflicts(h, NULL, 0); return 0; }
static int meas_list(void *h, int *ids, int max, int *n) { CHECK(h); *n = all_conflicts(h, ids, max); return 0; }

static void notify(void *h, const char *name, int index, int id, int state)
{
    void *user;
    si_conflict_t cb = (si_conflict_t)si_get_cb(h, name, index, &user);
    if (cb)
        cb(user, id, state);
}

/* sets the centre frequency (si_set_centre calls the "ParamConflict" callback) and passes a change
 * of its conflict on to the per-port, per-digitizer-port and measurement conflict callbacks */
static int centre(void *h, double frequency)
{
    int was = si_get(h, "Conflict", PARAM_CENTRE) != 0, now, m, d, p;
    si_set_centre(h, PARAM_CENTRE, frequency);
    now = si_get(h, "Conflict", PARAM_CENTRE) != 0;
    if (now != was) {
        for (p = 0; p < MIMO_MAX; p++) {
            notify(h, "PortParamConflict", IX(PARAM_CENTRE, p), PARAM_CENTRE, now);
            for (d = 0; d < MIMO_MAX; d++)
                notify(h, "DigitizerParamConflict", IX(IX(PARAM_CENTRE, d), p), PARAM_CENTRE, now);
        }
        for (m = 0; m < MEAS_COUNT; m++) {
            notify(h, "MeasConflict", m, m, now);
            for (p = 0; p < MIMO_MAX; p++) {
                notify(h, "PortMeasConflict", IX(m, p), m, now);
                for (d = 0; d < MIMO_MAX; d++)
                    notify(h, "DigitizerMeasConflict", IX(IX(m, d), p), m, now);
            }
        }
    }
    return now ? PARAMETER_CONFLICTED : 0;
}

/* an input offset is a path loss: setting one calls the path-loss-change callback */
static int offset(void *h, const char *name, int index, float value)
{
    void *user;
    si_event_t cb;
    CHECK(h);
    si_set(h, name, index, value);
    cb = (si_event_t)si_get_cb(h, "PathLossChange", 0, &user);
    if (cb)
        cb(user);
    return 0;
}

static void switch_to(void *h, const char *name, int index)
{
    void *user;
    switch_t cb = (switch_t)si_get_cb(h, name, 0, &user);
    if (cb)
        cb(user, index);
}

/* once per enabled antenna a: switch to it, then ask the losses of port a and of digitizer a */
static void mimo_capture(void *h, double frequency)
{
    void *user;
    port_loss_t loss;
    digitizer_loss_t digitizerLoss;
    int a;
    for (a = 0; a < MIMO_MAX; a++) {
        if (!si_get(h, "MIMO_AntennaEnable", a))
            continue;
        switch_to(h, "SwitchAntenna", a);
        switch_to(h, "SwitchPort", a);
        loss = (port_loss_t)si_get_cb(h, "MIMOGetLoss", 0, &user);
        si_set(h, "MIMOLoss", a, loss ? loss(user, a, frequency) : 0);
        digitizerLoss = (digitizer_loss_t)si_get_cb(h, "DigitizerGetLoss", 0, &user);
        si_set(h, "DigitizerLoss", IX(a, 0), digitizerLoss ? digitizerLoss(user, a, 0, frequency) : 0);
    }
}

static int enabled_antennas(void *h)
{
    int a, n = 0;
    for (a = 0; a < MIMO_MAX; a++)
        n += si_get(h, "MIMO_AntennaEnable", a) != 0;
    return n;
}

/* a results set of the object: its own handle, once a block is captured */
static int results_set(void *h, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        *set = h;
    return r;
}

static void store_f(void *h, const char *name, const float *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
}

static void store_i(void *h, const char *name, const int *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
}

static void load_f(void *h, const char *name, float *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (float)d[k];
}

static void load_i(void *h, const char *name, int *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (int)d[k];
}

static int points(void *h, const char *name, int *n) { CHECK(h); *n = si_get_array(h, name, 0, NULL, 0); return 0; }

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* back to the state of a new object; installed callbacks stay, a conflict ends */
API(Reset)(void *h)
{
    CHECK(h);
    centre(h, 0);
    si_reset(h);
    return 0;
}

/* instruments */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, "Digitizer", 0, named(lo, rf), NULL); }
API(AssignDigitizerByInstance)(void *h, void *d) { return assign(h, "Digitizer", 0, d != NULL, d); }
API(UnassignDigitizerByInstance)(void *h, void **d) { return unassign(h, "Digitizer", d); }
API(Digitizer_AddByResource)(void *h, int i, const char *lo, const char *rf, int internal) { return assign(h, "Digitizer", i, named(lo, rf), NULL); }
API(Digitizer_AddByInstance)(void *h, int i, void *d) { return assign(h, "Digitizer", i, d != NULL, d); }
API(Digitizer_RemoveByIndex)(void *h, int i) { return assign(h, "Digitizer", i, 0, NULL); }
API(Assign3061ByResource)(void *h, const char *resource) { return assign(h, "Combiner", 0, named(resource, NULL), NULL); }
API(Assign3061ByInstance)(void *h, void *c) { return assign(h, "Combiner", 0, c != NULL, c); }
API(Unassign3061ByInstance)(void *h, void **c) { return unassign(h, "Combiner", c); }
API(AssignMacByResource)(void *h, const char *resource) { return assign(h, "Mac", 0, named(resource, NULL), NULL); }
API(AssignMacByInstance)(void *h, void *m) { return assign(h, "Mac", 0, m != NULL, m); }
API(UnassignMacByInstance)(void *h, void **m) { return unassign(h, "Mac", m); }
API(RFReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(DigitizerReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(FenmeniaPrivateData_Set)(void *h, void *data) { CHECK(h); si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data); return 0; }
API(TestInterface_Get)(void *h, void **data) { CHECK(h); *data = NULL; return 0; }

/* validity and conflicts */
API(GetParamValidity)(void *h, int id, int *v) { return param_valid(h, id, v); }
API(GetParamNumConflicts)(void *h, int id, int *n) { return param_count(h, id, n); }
API(GetParamConflicts)(void *h, int id, int *ids, int max, int *n) { return param_list(h, id, ids, max, n); }
API(InstallParamConflictCallback)(void *h, int id, void *fn, void *user) { return install(h, "ParamConflict", id, fn, user); }
API(RemoveParamConflictCallback)(void *h, int id, void *fn, void *user) { return install(h, "ParamConflict", id, NULL, NULL); }
API(GetMeasValidity)(void *h, int m, int *v) { return meas_valid(h, v); }
API(GetMeasNumConflicts)(void *h, int m, int *n) { return meas_count(h, n); }
API(GetMeasConflicts)(void *h, int m, int *ids, int max, int *n) { return meas_list(h, ids, max, n); }
API(InstallMeasConflictCallback)(void *h, int m, void *fn, void *user) { return install(h, "MeasConflict", m, fn, user); }
API(RemoveMeasConflictCallback)(void *h, int m, void *fn, void *user) { return install(h, "MeasConflict", m, NULL, NULL); }
API(GetNumParamsAssociatedWithConflict)(void *h, int c, int *n) { return param_count(h, c, n); }
API(GetParamsAssociatedWithConflict)(void *h, int c, int *ids, int max, int *n) { return param_list(h, c, ids, max, n); }

/* measurement control */
API(Measurement_Start)(void *h)
{
    double was, frequency;
    int r;
    CHECK(h);
    was = si_get(h, "CaptureFrequency", 0);
    frequency = si_get(h, "CentreFrequency", 0);
    si_set(h, "CaptureFrequency", 0, frequency); /* before the results-available callback runs */
    r = si_measure_start(h);
    if (r) {
        si_set(h, "CaptureFrequency", 0, was);
        return r;
    }
    si_set(h, "Running", 0, si_get(h, "Measurement_RunMode", 0) == RUN_CONTINUOUS);
    mimo_capture(h, frequency);
    return 0;
}

API(Measurement_Abort)(void *h)
{
    CHECK(h);
    si_set(h, "Running", 0, 0);
    return si_measure_abort(h);
}

API(Measurement_Enabled_Set)(void *h, int m, int state) { CHECK(h); si_set_meas(h, "Enabled", m, 0, state, MEAS_COUNT, 0); return 0; }
API(Measurement_Enabled_Get)(void *h, int m, int *state) { CHECK(h); *state = (int)si_get(h, "Enabled", m); return 0; }
SETGET_I(ResultTypes, int)
SETGET_MT(MaxIterationCount, int)
SETGET_MT(StatisticsOptions, int)
SETGET(Measurement_RunMode, int)
/* the result types a measurement can give: Live and those set for it */
API(ValidResultTypes_Get)(void *h, int m, int *types) { CHECK(h); *types = 1 | (int)si_get(h, "ResultTypes", m); return 0; }
/* iterations: the captures since the count was last reset for that measurement and ResultType */
API(Reset_IterationCount)(void *h, int m, int type)
{
    CHECK(h);
    si_set_meas(h, "IterationsReset", m, type, si_get(h, "Captures", 0), MEAS_COUNT, IX(1, 0));
    return 0;
}
API(IterationCount_Get)(void *h, int m, int type, int *n) { CHECK(h); *n = (int)(si_get(h, "Captures", 0) - si_get(h, "IterationsReset", IX(m, type))); return 0; }
API(Measurement_CaptureState_Get)(void *h, int *state) { CHECK(h); *state = CAPTURE_IDLE; return 0; }
API(Measurement_RunState_Get)(void *h, int *running) { CHECK(h); *running = (int)si_get(h, "Running", 0); return 0; }
API(InstallMeasAbortedCallback)(void *h, void *fn, void *user) { return install(h, "Aborted", 0, fn, user); }
API(Measurement_InstallResultsAvailableCallback)(void *h, void *fn, void *user) { return install(h, "ResultsAvailable", 0, fn, user); }
API(Measurement_ResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = (int)si_get(h, "ResultsAvailable", 0); return 0; }
/* new results: captures not yet taken as a results set */
API(Measurement_NewResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = si_get(h, "Captures", 0) > si_get(h, "Taken", 0); return 0; }

API(ResultsSet_Get)(void *h, void **set)
{
    int r = results_set(h, set);
    if (!r)
        si_set(h, "Taken", 0, si_get(h, "Captures", 0));
    return r;
}

API(ResultsSetDuplicate_Get)(void *h, void **set) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *set = si_duplicate(h); return r; }

/* RF and trigger settings */
API(InstallGetLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", 0, fn, user); }
API(CentreFrequency_Set)(void *h, double frequency) { CHECK(h); return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
API(InputOffset_Set)(void *h, float loss) { return offset(h, "InputOffset", 0, loss); }
API(InputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0); return 0; }
API(TotalInputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0); return 0; }
SETGET(RefLevel, float)
SETGET(HeadroomLevel, float)
SETGET(AttenuatorMode, int)
SETGET(InputOptimization, int)
SETGET(RFPreAmp_Enabled, int)
SETGET(RFAttenuation, int)
API(RFCurrentPreAmp_Enabled_Get)(void *h, int *state) { CHECK(h); *state = (int)si_get(h, "RFPreAmp_Enabled", 0); return 0; }
API(RFCurrentAttenuation_Get)(void *h, int *attenuation) { CHECK(h); *attenuation = (int)si_get(h, "RFAttenuation", 0); return 0; }
API(RFAttenuationStep_Get)(void *h, int *step) { CHECK(h); *step = 0; return 0; }
API(CurrentMeasurementSpan_Get)(void *h, double *span) { CHECK(h); *span = 0; return 0; }
SETGET(MinCaptureTime, double)
SETGET(Trigger_Delay, double)
SETGET(Trigger_ExternalSource, int)
SETGET(Trigger_Level, float)
SETGET(Trigger_Source, int)
SETGET(Trigger_Polarity, int)

/* analysis settings */
SETGET(BurstProfile_Mode, int)
SETGET(Spectrum_FreqAxis_Units, int)
SETGET(Spectrum_AnalysisMode, int)
SETGET(SpectralMask_Type, int)
SETGET(PilotTracking_Amplitude, int)
SETGET(PilotTracking_Phase, int)
SETGET(PilotTracking_Timing, int)
SETGET(Burst_DetectionMode, int)
SETGET(Burst_PreTriggerTime, float)
SETGET(Burst_MinimumOnTime, float)
SETGET(Burst_MinimumOffTime, float)
SETGET(Burst_IntegrationTime, float)
SETGET(Burst_IntegrationSkipTime, float)
SETGET(Burst_ComparatorDelay, int)
SETGET(Burst_RisingEdge_Threshold, float)
SETGET(Burst_FallingEdge_Threshold, float)
SETGET(AnalysisMode, int)
SETGET(AutoBSSBandwidth, int)
SETGET(BSSBandwidth, int)
SETGET(ChannelBandwidth, int)
SETGET(ChannelOffset, int)
SETGET(DsssReferenceFilterType, int)
SETGET(DsssReferenceFilterAlpha, float)
SETGET(DsssReferenceFilterBT, float)
SETGET(NumSymbolsToAnalyse, int)
SETGET(NumSymbolsToAnalyse_AutoDetect, int)
SETGET(OfdmEqualizationMode, int)
SETGET(DsssEqualizationFilter, int)
SETGET(DsssEqualizationFilterLength, int)
SETGET(SpectralFlatness_Mode, int)
SETGET(IQDataMode, int)
SETGET(FrequencySegmentSeparation, double)
SETGET(VHTDataLengthSource, int)
SETGET(AutoDetectSignalFields, int)
SETGET(UserDefinedMCS, int)
SETGET(UserDefinedNss, int)
SETGET(UserDefinedShortGI, int)

/* spectral mask and flatness limits: arrays kept as set; the stand-in has no predefined masks */
API(SpectralMask_UserDefined_Set)(void *h, const double *f, const float *l, int n) { CHECK(h); si_set_array(h, "MaskFreqs", 0, f, n); store_f(h, "MaskLevels", l, n); return 0; }
API(SpectralMask_UserDefined_Get)(void *h, double *f, float *l, int n) { CHECK(h); si_get_array(h, "MaskFreqs", 0, f, n); load_f(h, "MaskLevels", l, n); return 0; }
API(SpectralMask_NumUserDefinedPoints_Get)(void *h, int *n) { return points(h, "MaskFreqs", n); }
API(SpectralMask_PreDefined_Get)(void *h, int type, double *f, float *l, int n) { CHECK(h); return 0; }
API(SpectralMask_NumPreDefinedPoints_Get)(void *h, int type, int *n) { CHECK(h); *n = 0; return 0; }
API(SpectralFlatness_Upper_SetUserLimits)(void *h, const int *c, const float *l, int n) { CHECK(h); store_i(h, "UpperCarriers", c, n); store_f(h, "UpperLimits", l, n); return 0; }
API(SpectralFlatness_Upper_GetUserLimits)(void *h, int *c, float *l, int n) { CHECK(h); load_i(h, "UpperCarriers", c, n); load_f(h, "UpperLimits", l, n); return 0; }
API(SpectralFlatness_Upper_NumUserPoints_Get)(void *h, int *n) { return points(h, "UpperCarriers", n); }
API(SpectralFlatness_Lower_SetUserLimits)(void *h, const int *c, const float *l, int n) { CHECK(h); store_i(h, "LowerCarriers", c, n); store_f(h, "LowerLimits", l, n); return 0; }
API(SpectralFlatness_Lower_GetUserLimits)(void *h, int *c, float *l, int n) { CHECK(h); load_i(h, "LowerCarriers", c, n); load_f(h, "LowerLimits", l, n); return 0; }
API(SpectralFlatness_Lower_NumUserPoints_Get)(void *h, int *n) { return points(h, "LowerCarriers", n); }

/* path loss change and reference file */
API(InstallPathLossChangeCallback)(void *h, void *fn, void *user) { return install(h, "PathLossChange", 0, fn, user); }
API(RemovePathLossChangeCallback)(void *h, void *fn, void *user) { return install(h, "PathLossChange", 0, NULL, NULL); }
API(ReferenceFilename_Set)(void *h, const char *name) { CHECK(h); si_set_str(h, "ReferenceFilename", 0, name); return 0; }
API(ReferenceFilename_Get)(void *h, char *name, int size) { CHECK(h); si_copy_str(si_get_str(h, "ReferenceFilename", 0), name, size); return 0; }
API(ReferenceFilename_GetLength)(void *h, int *length) { CHECK(h); *length = (int)strlen(si_get_str(h, "ReferenceFilename", 0)); return 0; }

/* MIMO */
API(MIMO_MaxNumSupportedAntennas_Get)(int *n) { *n = MIMO_MAX; return 0; }
API(MIMO_MaxNumSupportedPorts_Get)(void *h, int *n) { CHECK(h); *n = MIMO_MAX; return 0; }
API(MIMO_MaxNumAvailablePorts_Get)(void *h, int *n) { CHECK(h); *n = MIMO_MAX; return 0; }
API(MIMO_MaxNumSupportedDigitizers_Get)(void *h, int *n) { CHECK(h); *n = MIMO_MAX; return 0; }
API(MIMO_InstallGetLossHandler)(void *h, void *fn, void *user) { return install(h, "MIMOGetLoss", 0, fn, user); }
API(MIMO_Digitizer_InstallGetLossHandler)(void *h, void *fn, void *user) { return install(h, "DigitizerGetLoss", 0, fn, user); }
API(MIMO_InstallSwitchPortHandler)(void *h, void *fn, void *user) { return install(h, "SwitchPort", 0, fn, user); }
API(MIMO_InstallSwitchAntennaHandler)(void *h, void *fn, void *user) { return install(h, "SwitchAntenna", 0, fn, user); }
SETGET(MIMO_Mode, int)
SETGET(MIMO_MasterDigitizer, int)
SETGET(MIMO_SyncEnable, int)
SETGET(MIMO_DefaultDigitizerSyncSource, int)
SETGET_I(MIMO_AntennaEnable, int)
SETGET_I(MIMO_Port_Enable, int)
SETGET_I(MIMO_Port_Antenna, int)
SETGET_I(MIMO_Port_FrequencySegment, int)
API(MIMO_InputOffset_Set)(void *h, int p, float loss) { return offset(h, "MIMO_InputOffset", p, loss); }
API(MIMO_InputOffset_Get)(void *h, int p, float *loss) { CHECK(h); *loss = (float)si_get(h, "MIMO_InputOffset", p); return 0; }
API(MIMO_TotalInputOffset_Get)(void *h, int p, float *loss) { CHECK(h); *loss = (float)(si_get(h, "MIMO_InputOffset", p) + si_get(h, "MIMOLoss", p)); return 0; }
API(MIMO_SegmentTotalInputOffset_Get)(void *h, int p, int segment, float *loss) { return afMeasureWLanDll_MIMO_TotalInputOffset_Get(h, p, loss); }
API(MIMO_GetParamValidity)(void *h, int id, int p, int *v) { return param_valid(h, id, v); }
API(MIMO_GetParamNumConflicts)(void *h, int id, int p, int *n) { return param_count(h, id, n); }
API(MIMO_GetParamConflicts)(void *h, int id, int p, int *ids, int max, int *n) { return param_list(h, id, ids, max, n); }
API(MIMO_InstallParamConflictCallback)(void *h, int id, int p, void *fn, void *user) { return install(h, "PortParamConflict", IX(id, p), fn, user); }
API(MIMO_RemoveParamConflictCallback)(void *h, int id, int p, void *fn, void *user) { return install(h, "PortParamConflict", IX(id, p), NULL, NULL); }
API(MIMO_GetMeasValidity)(void *h, int m, int p, int *v) { return meas_valid(h, v); }
API(MIMO_GetMeasNumConflicts)(void *h, int m, int p, int *n) { return meas_count(h, n); }
API(MIMO_GetMeasConflicts)(void *h, int m, int p, int *ids, int max, int *n) { return meas_list(h, ids, max, n); }
API(MIMO_InstallMeasConflictCallback)(void *h, int m, int p, void *fn, void *user) { return install(h, "PortMeasConflict", IX(m, p), fn, user); }
API(MIMO_RemoveMeasConflictCallback)(void *h, int m, int p, void *fn, void *user) { return install(h, "PortMeasConflict", IX(m, p), NULL, NULL); }
API(MIMO_GetNumParamsAssociatedWithConflict)(void *h, int c, int p, int *n) { return param_count(h, c, n); }
API(MIMO_GetParamsAssociatedWithConflict)(void *h, int c, int p, int *ids, int max, int *n) { return param_list(h, c, ids, max, n); }

/* MIMO digitizers and their ports */
API(MIMO_Digitizer_CaptureState_Get)(void *h, int d, int *state, int *source, int *external)
{
    CHECK(h);
    *state = CAPTURE_IDLE;
    *source = (int)si_get(h, "Trigger_Source", 0);
    *external = (int)si_get(h, "Trigger_ExternalSource", 0);
    return 0;
}

API(MIMO_Digitizer_MaxNumAvailablePorts_Get)(void *h, int d, int *n) { CHECK(h); *n = MIMO_MAX; return 0; }
SETGET_I(MIMO_Digitizer_SyncOffset, double)
SETGET_I(MIMO_Digitizer_SyncInput, int)
SETGET_I(MIMO_Digitizer_SyncOutput, int)
SETGET_I(MIMO_Digitizer_LOOutputMode, int)
API(MIMO_Digitizer_RFAttenuationStep_Get)(void *h, int d, int *step) { return afMeasureWLanDll_RFAttenuationStep_Get(h, step); }
API(MIMO_Digitizer_RFCurrentAttenuation_Get)(void *h, int d, int *attenuation) { return afMeasureWLanDll_RFCurrentAttenuation_Get(h, attenuation); }
API(MIMO_Digitizer_RFCurrentPreAmp_Enabled_Get)(void *h, int d, int *state) { return afMeasureWLanDll_RFCurrentPreAmp_Enabled_Get(h, state); }
SETGET_II(MIMO_Digitizer_Port_Enable, int)
SETGET_II(MIMO_Digitizer_Port_Antenna, int)
SETGET_II(MIMO_Digitizer_Port_FrequencySegment, int)
API(MIMO_Digitizer_InputOffset_Set)(void *h, int d, int p, float loss) { return offset(h, "MIMO_Digitizer_InputOffset", IX(d, p), loss); }
API(MIMO_Digitizer_InputOffset_Get)(void *h, int d, int p, float *loss) { CHECK(h); *loss = (float)si_get(h, "MIMO_Digitizer_InputOffset", IX(d, p)); return 0; }
API(MIMO_Digitizer_TotalInputOffset_Get)(void *h, int d, int p, float *loss) { CHECK(h); *loss = (float)(si_get(h, "MIMO_Digitizer_InputOffset", IX(d, p)) + si_get(h, "DigitizerLoss", IX(d, p))); return 0; }
API(MIMO_Digitizer_SegmentTotalInputOffset_Get)(void *h, int d, int p, int segment, float *loss) { return afMeasureWLanDll_MIMO_Digitizer_TotalInputOffset_Get(h, d, p, loss); }
API(MIMO_Digitizer_GetParamValidity)(void *h, int id, int d, int p, int *v) { return param_valid(h, id, v); }
API(MIMO_Digitizer_GetParamNumConflicts)(void *h, int id, int d, int p, int *n) { return param_count(h, id, n); }
API(MIMO_Digitizer_GetParamConflicts)(void *h, int id, int d, int p, int *ids, int max, int *n) { return param_list(h, id, ids, max, n); }
API(MIMO_Digitizer_GetMeasValidity)(void *h, int m, int d, int p, int *v) { return meas_valid(h, v); }
API(MIMO_Digitizer_GetMeasNumConflicts)(void *h, int m, int d, int p, int *n) { return meas_count(h, n); }
API(MIMO_Digitizer_GetMeasConflicts)(void *h, int m, int d, int p, int *ids, int max, int *n) { return meas_list(h, ids, max, n); }
API(MIMO_Digitizer_GetNumParamsAssociatedWithConflict)(void *h, int c, int d, int p, int *n) { return param_count(h, c, n); }
API(MIMO_Digitizer_GetParamsAssociatedWithConflict)(void *h, int c, int d, int p, int *ids, int max, int *n) { return param_list(h, c, ids, max, n); }
API(MIMO_Digitizer_InstallParamConflictCallback)(void *h, int id, int d, int p, void *fn, void *user) { return install(h, "DigitizerParamConflict", IX(IX(id, d), p), fn, user); }
API(MIMO_Digitizer_RemoveParamConflictCallback)(void *h, int id, int d, int p, void *fn, void *user) { return install(h, "DigitizerParamConflict", IX(IX(id, d), p), NULL, NULL); }
API(MIMO_Digitizer_InstallMeasConflictCallback)(void *h, int m, int d, int p, void *fn, void *user) { return install(h, "DigitizerMeasConflict", IX(IX(m, d), p), fn, user); }
API(MIMO_Digitizer_RemoveMeasConflictCallback)(void *h, int m, int d, int p, void *fn, void *user) { return install(h, "DigitizerMeasConflict", IX(IX(m, d), p), NULL, NULL); }

/* results: floating values are P, integer values N, pass/fail PASS, flags and enums 0 */
RESULT(ADCOverloaded, int, 0)
RESULT(SpectralMask_PassFail, int, PASS)
RESULT(SpectralMask_FailRelativeFreq, double, si_block_p(h))
RESULT(SpectralMask_FailAbsoluteFreq, double, si_block_p(h))
RESULT(SpectralMask_FailLevel, float, si_block_p(h))
POWER(PowerProfile_AveragePower, float)
POWER(PowerProfile_PeakPower, float)
RESULT(PowerProfile_PassFail, int, PASS)
RESULT(PowerProfile_RisingEdgePassFail, int, PASS)
POWER(PowerProfile_RisingEdgeTime, double)
RESULT(PowerProfile_FallingEdgePassFail, int, PASS)
POWER(PowerProfile_FallingEdgeTime, double)
RESULT(ModAcc_SystemType, int, 0)
RESULT(ModAcc_ModulationType, int, 0)
RESULT(ModAcc_DataRate, int, si_block_n(h))
RESULT(ModAcc_DataRatekbps, int, si_block_n(h))
RESULT(ModAcc_NumberOfPsduBits, int, si_block_n(h))
RESULT(ModAcc_NumberOfPsduSymbols, int, si_block_n(h))
POWER(ModAcc_FreqError, float)
POWER(ModAcc_CarrierLeak, float)
POWER(ModAcc_EvmRms, float)
POWER(ModAcc_Composite_EvmRms, float)
POWER(ModAcc_EvmPeak, float)
RESULT(ModAcc_EvmCarrierMin, int, si_block_n(h))
RESULT(ModAcc_EvmCarrierMax, int, si_block_n(h))
POWER(ModAcc_EvmDataCarriers, float)
POWER(ModAcc_EvmPilotCarriers, float)
POWER(ModAcc_RceRms, float)
POWER(ModAcc_Composite_RceRms, float)
POWER(ModAcc_RcePeak, float)
POWER(ModAcc_RceDataCarriers, float)
POWER(ModAcc_RcePilotCarriers, float)
POWER(ModAcc_SymbolClkError, float)
RESULT(ModAcc_SpectralFlatnessOverallPassFail, int, PASS)
RESULT(ModAcc_SpectralFlatnessUpperPassFail, int, PASS)
RESULT(ModAcc_SpectralFlatnessLowerPassFail, int, PASS)
POWER(ModAcc_IQGainImbalance, float)
POWER(ModAcc_IQSkew, float)
RESULT(ModAcc_HTFormat, int, 0)
RESULT(ModAcc_HTMCS, int, si_block_n(h))
RESULT(ModAcc_HTShortGIDetected, int, 0)
POWER(ModAcc_HTCrossPower, float)
RESULT(ModAcc_MCS, int, si_block_n(h))
RESULT(ModAcc_ShortGIDetected, int, 0)
RESULT(ModAcc_LSig, int, si_block_n(h))
RESULT(ModAcc_HtSig1, int, si_block_n(h))
RESULT(ModAcc_HtSig2, int, si_block_n(h))
RESULT(ModAcc_VhtSigA1, int, si_block_n(h))
RESULT(ModAcc_VhtSigA2, int, si_block_n(h))
RESULT(ModAcc_VhtSigB, int, si_block_n(h))
RESULT(ModAcc_LSigParity_Status, int, PASS)
RESULT(ModAcc_HtSigCrc_Status, int, PASS)
RESULT(ModAcc_VhtSigACrc_Status, int, PASS)
POWER(ModAcc_CrossPower, float)
POWER(MeanFrequencyError, float)
POWER(MeanSymbolClkError, float)
POWER(OBW, double)
/* the burst is the whole block: it starts at sample 0 and is N samples long */
RESULT(Burst_Position, double, 0)
API(Burst_Position_GetValue)(void *h, int type, double *v) { return afMeasureWLanDll_Burst_Position_Get(h, v); }
RESULT(Burst_Length, double, si_block_n(h))
API(Burst_Length_GetValue)(void *h, int type, double *v) { return afMeasureWLanDll_Burst_Length_Get(h, v); }

/* traces */
TRACE_V(PowerVsFreq)
TRACE(SpectralMaskVsFreq)
TRACE(PowerVsTime)
TRACE_V(CapturePowerVsTime)
TRACE_V(PreambleFrequencyError)
TRACE(ModAcc_Constellation)
TRACE(ModAcc_ReferenceConstellation)
TRACE(ModAcc_EvmVsCarrier)
TRACE_V(ModAcc_EvmVsSymbol)
TRACE(ModAcc_EvmRmsVsCarrier)
TRACE_V(ModAcc_SpectralFlatness)
TRACE(ModAcc_SpectralFlatnessLowerLimit)
TRACE(ModAcc_SpectralFlatnessUpperLimit)
TRACE_V(ModAcc_ClockErrorVsTime)
TRACE(Ccdf)
TRACE(MIMO_MatrixConditionNumber)
STREAM_TRACE_V(ChannelFrequencyResponse)

/* ACP: N values of the caller's length, each P */
API(ACP_GetResultsLength)(void *h, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; }

API(ACP_GetValues)(void *h, int type, float *v, int n)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE), k;
    for (k = 0; !r && k < n; k++)
        v[k] = (float)si_block_p(h);
    return r;
}

API(ACP_Get)(void *h, float *v, int n) { return afMeasureWLanDll_ACP_GetValues(h, 0, v, n); }

/* MIMO results; streams analysed: one per enabled antenna, at least one */
RESULT(MIMO_Antenna, int, 0)
RESULT(MIMO_FrequencySegment, int, 0)
RESULT(MIMO_NumStreamsAnalysed, int, enabled_antennas(h) > 1 ? enabled_antennas(h) : 1)
API(MIMO_AntennaResultsSet_Get)(void *h, int a, void **set) { return results_set(h, set); }
API(MIMO_AntennaSegmentResultsSet_Get)(void *h, int a, int segment, void **set) { return results_set(h, set); }

API(MIMO_ChannelMatrixElement_Cartesian_Get)(void *h, int s, float *re, float *im)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        *re = *im = (float)si_block_p(h);
    return r;
}

API(MIMO_ChannelMatrixElement_Polar_Get)(void *h, int s, float *magnitude, float *angle)
{
    return afMeasureWLanDll_MIMO_ChannelMatrixElement_Cartesian_Get(h, s, magnitude, angle);
}

POWER(Channel_EvmRms, float)
POWER(Channel_EvmDataCarriers, float)
POWER(Channel_EvmPilotCarriers, float)
POWER(Channel_RceRms, float)
POWER(Channel_RceDataCarriers, float)
POWER(Channel_RcePilotCarriers, float)
POWER(Channel_CrossPower, float)
POWER(Stream_Composite_EvmRms, float)
POWER(Stream_Composite_RceRms, float)
STREAM_POWER(Stream_EvmRms)
STREAM_POWER(Stream_EvmDataCarriers)
STREAM_POWER(Stream_EvmPilotCarriers)
STREAM_POWER(Stream_RceRms)
STREAM_POWER(Stream_RceDataCarriers)
STREAM_POWER(Stream_RcePilotCarriers)
STREAM_TRACE(Stream_EvmVsCarrier)
STREAM_TRACE_V(Stream_EvmRmsVsCarrier)
STREAM_TRACE(Stream_EvmVsSymbol)
STREAM_TRACE(Stream_Constellation)
STREAM_TRACE(Stream_ReferenceConstellation)

/* capture data: the captured samples, taken at the centre frequency of that start; the device
 * sets no sampling frequency and applies no correction */
API(CaptureData_IQData_Get)(void *h, float *i, float *q, int n)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE), k;
    for (k = 0; !r && k < n && k < si_block_n(h); k++) {
        i[k] = si_block_i(h)[k];
        q[k] = si_block_q(h)[k];
    }
    return r;
}

API(CaptureData_IQData_GetLength)(void *h, int *n) { return afMeasureWLanDll_ACP_GetResultsLength(h, n); }
RESULT(CaptureData_IQDataTag, double, si_block_tag(h))
RESULT(CaptureData_IQDataKey, double, si_block_key(h))
RESULT(CaptureData_CentreFrequency, double, si_get(h, "CaptureFrequency", 0))
RESULT(CaptureData_SamplingFrequency, double, 0)
RESULT(CaptureData_CorrectionFactor, float, 0)
API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *path) { int r = si_result(h, SI_NO_RESULT_MEASURE); return r ? r : si_capture_save(h, path); }
