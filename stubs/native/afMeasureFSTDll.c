/*
 * Plain stand-in for afMeasureFSTDll.dll, the maker's FST measurement DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.FST wrapper calls. Not the maker's code.
 *
 * The simulated device drives the assigned signal generator and digitizer over a list of steps.
 * What this file adds to the shared core (standin.c):
 *  - Measurement_Start needs a digitizer ("Digitizer"), then a signal generator ("SigGen") on the
 *    FST object, then an enabled measurement id (All enables Power, Phase and FreqError);
 *  - a measurement runs one step per entry of the longest of its Rx/Tx frequency and level arrays
 *    (at least one; a missing entry counts as 0). The generator sends the step's Rx level, the
 *    device loops it back: the step's power is the Rx level less its total output offset
 *    (OutputOffset + the output-loss handler at the Rx frequency) and total input offset
 *    (InputOffset + the input-loss handler at the Tx frequency). Each step captures SI_CAPTURE_N
 *    samples of a tone of that power; the run records all steps as one block;
 *  - the DUT-control callback is called with Setup, Start, Running for each step and Complete;
 *    with IQDataMode Always the I/Q-data-available callback is called for each step, and
 *    IQData_Get hands out that step's data; IQData_Clear/ClearAll drop the I/Q of a results set;
 *  - a step's phase and frequency error are, like every floating result, the step's power P; an
 *    I/Q data object's correction is the step's total offset;
 *  - a step above its Tx level plus HeadroomLevel overloads the ADC: Start returns
 *    MeasureWarning.ADCOverload and ADCOverloaded reads 1;
 *  - a measurement object (Measurement_CreateObject) starts with a copy of the settings and uses
 *    the FST object's instruments and callbacks; a sequence runs its measurements in turn (the
 *    FST object's own when none is set) and its results set holds the steps of all of them;
 *  - a measurement's results set is its own handle; a duplicate, an indexed (earlier) results set,
 *    a sequence results set and an I/Q data object are new objects that the caller destroys.
 */
#include "standin.h"
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#define DLL "afMeasureFSTDll"

#define INVALID_INDEX (-12)          /* MeasureError.InvalidIndex */
#define SIGGEN_UNAVAILABLE (-17)     /* MeasureError.SigGenResourceUnavailable */
#define IQ_NOT_AVAILABLE (-16429)    /* FSTError.IQDataNotAvailable */
#define ADC_OVERLOAD 2               /* MeasureWarning.ADCOverload */
#define CAPTURE_IDLE 1               /* CaptureState.Idle: the run ends within Start */
#define DUT_SETUP 0
#define DUT_START 1
#define DUT_RUNNING 2
#define DUT_COMPLETE 3
#define N SI_CAPTURE_N

#define API(name) EXPORT int afMeasureFSTDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT

/* the settings of a measurement: Set stores, Get hands back, Reset clears, CreateObject copies */
#define SETTINGS(X) \
    X(InputOffset, float) X(OutputOffset, float) X(StepLength, double) X(MeasLength, double) \
    X(MeasOffset, double) X(Phase_ReferenceStepMode, int) X(SamplingFrequency, double) \
    X(Trigger_Source, int) X(Trigger_Delay, double) X(Trigger_ExternalSource, int) \
    X(Trigger_BurstTriggerType, int) X(Trigger_Level, float) X(Trigger_TimeConstant, float) \
    X(Trigger_Polarity, int) X(Trigger_Timeout, int) X(FilterType, int) X(AM_ModulationDepth, int) \
    X(AM_ModulationRate, int) X(DigitizerOptimizerMode, int) X(HeadroomLevel, float) \
    X(IQResolution, int) X(ModulationSource, int) X(Phase_AxisUnits, int) X(Phase_Unwrapped, int) \
    X(RFPreAmp_Enabled, int) X(StartChannel, int) X(TrainRfLevels, int) X(Trigger_InternalSource, int) \
    X(TuningStepMode, int) X(TuningSteps, int) X(DigitizerEnabled, int) X(SigGenEnabled, int) \
    X(IQDataMode, int)
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
#define NAME(name, T) #name,
SETTINGS(SETGET)
static const char *settings[] = { SETTINGS(NAME) };
static const char *arrays[] = { "RxFrequencies", "RxLevels", "TxFrequencies", "TxLevels" };

typedef void (*dut_t)(void *user, int mode);

/* the FST object a measurement object was made from (the object itself for the FST object) */
static void *root(void *h)
{
    void *parent;
    si_get_cb(h, "Parent", 0, &parent);
    return parent && si_valid(parent) ? parent : h;
}

static void event(void *h, const char *name)
{
    void *user;
    si_event_t fn = (si_event_t)si_get_cb(h, name, 0, &user);
    if (fn)
        fn(user);
}

static void dut(void *h, int mode)
{
    void *user;
    dut_t fn = (dut_t)si_get_cb(h, "DUTControl", 0, &user);
    if (fn)
        fn(user, mode);
}

static float loss(void *h, const char *name, double frequency)
{
    void *user;
    si_getloss_t fn = (si_getloss_t)si_get_cb(h, name, 0, &user);
    return fn ? fn(user, frequency) : 0;
}

/* entry k of an array (0 past its end) */
static double item(void *h, const char *name, int index, int k)
{
    int n = si_get_array(h, name, index, NULL, 0);
    double v[n > 0 ? n : 1];
    si_get_array(h, name, index, v, n);
    return k < n ? v[k] : 0;
}

static void copy_array(void *from, int fi, void *to, int ti, const char *name)
{
    int n = si_get_array(from, name, fi, NULL, 0);
    double v[n > 0 ? n : 1];
    si_get_array(from, name, fi, v, n);
    si_set_array(to, name, ti, v, n);
}

/* appends the array of run fi of from to array ti of to */
static void append_array(void *from, int fi, void *to, int ti, const char *name)
{
    int a = si_get_array(to, name, ti, NULL, 0), b = si_get_array(from, name, fi, NULL, 0);
    double v[a + b > 0 ? a + b : 1];
    si_get_array(to, name, ti, v, a);
    si_get_array(from, name, fi, v + a, b);
    si_set_array(to, name, ti, v, a + b);
}

static int steps_configured(void *h)
{
    int k, n = 1;
    for (k = 0; k < 4; k++)
        if (si_get_array(h, arrays[k], 0, NULL, 0) > n)
            n = si_get_array(h, arrays[k], 0, NULL, 0);
    return n;
}

/* total input (Tx side) or output (Rx side) offset of step k */
static double total_offset(void *h, int input, int k)
{
    return si_get(h, input ? "InputOffset" : "OutputOffset", 0)
        + loss(root(h), input ? "GetLoss" : "GetOutputLoss", item(h, input ? "TxFrequencies" : "RxFrequencies", 0, k));
}

static int run_of(void *h) { return (int)si_get(h, "Captures", 0); }
static int steps_of(void *h) { return si_get_array(h, "StepPower", run_of(h), NULL, 0); }

/* a results set holds a run once one has been made */
static int results(void *h)
{
    CHECK(h);
    return run_of(h) > 0 ? 0 : SI_NO_RESULT_MEASURE;
}

/* records run of h as the block: SI_CAPTURE_N samples of a tone per step */
static void record(void *h, int run)
{
    int n = si_get_array(h, "StepPower", run, NULL, 0), k, s;
    float *i = malloc((n * N + 1) * sizeof(float)), *q = calloc(n * N + 1, sizeof(float));
    for (k = 0; k < n; k++)
        for (s = 0; s < N; s++)
            i[k * N + s] = (float)sqrt(pow(10, item(h, "StepPower", run, k) / 10));
    si_record_key(h, i, q, 0, n * N, 0, run);
    free(i);
    free(q);
}

static int run(void *h)
{
    void *r = root(h);
    int n = steps_configured(h), k, kept = si_get(h, "IQDataMode", 0) != 0, over = 0, run;
    double power[n], offset[n];
    CHECK(h);
    if (!si_any(r, "Digitizer"))
        return SI_DIGITIZER_UNAVAILABLE;
    if (!si_any(r, "SigGen"))
        return SIGGEN_UNAVAILABLE;
    if (!si_any(h, "Enabled"))
        return SI_NO_MEAS_ENABLED;
    dut(r, DUT_SETUP);
    dut(r, DUT_START);
    for (k = 0; k < n; k++) {
        dut(r, DUT_RUNNING);
        offset[k] = total_offset(h, 0, k) + total_offset(h, 1, k);
        power[k] = item(h, "RxLevels", 0, k) - offset[k];
        over |= power[k] > item(h, "TxLevels", 0, k) + si_get(h, "HeadroomLevel", 0);
    }
    run = run_of(h) + 1;
    si_set(h, "Captures", 0, run);
    si_set_array(h, "StepPower", run, power, n);
    si_set_array(h, "StepOffset", run, offset, n);
    si_set(h, "Overload", run, over);
    si_set(h, "IQKept", run, kept);
    si_set(h, "SamplingFrequencyUsed", run, si_get(h, "SamplingFrequency", 0));
    record(h, run);
    si_set(h, "ResultsAvailable", 0, 1);
    si_set_cb(r, "LastRun", 0, NULL, h);
    for (k = 0; kept && k < n; k++) {
        si_set(r, "IQStep", 0, k);
        event(r, "IQDataAvailable");
    }
    dut(r, DUT_COMPLETE);
    event(r, "MeasResultsAvailable");
    return over ? ADC_OVERLOAD : 0;
}

/* a new results set object holding run of h (what the caller destroys) */
static void *copy_run(void *h, int run, void *to)
{
    void *c = to ? to : si_create();
    si_set(c, "Captures", 0, 1);
    append_array(h, run, c, 1, "StepPower");
    append_array(h, run, c, 1, "StepOffset");
    si_set(c, "Overload", 1, si_get(c, "Overload", 1) || si_get(h, "Overload", run));
    si_set(c, "IQKept", 1, (to ? si_get(c, "IQKept", 1) : 1) && si_get(h, "IQKept", run));
    si_set(c, "SamplingFrequencyUsed", 1, si_get(h, "SamplingFrequencyUsed", run));
    si_set(c, "UserData", 0, si_get(h, "UserData", 0));
    record(c, 1);
    return c;
}

/* the measurements of the sequence of h (h itself when none is set); returns their count */
static int sequence(void *h, void **out, int max)
{
    int n = si_get_array(h, "Sequence", 0, NULL, 0), k;
    double v[n > 0 ? n : 1];
    si_get_array(h, "Sequence", 0, v, n);
    if (n == 0 && max > 0)
        out[0] = h;
    for (k = 0; k < n && k < max; k++)
        out[k] = (void *)(intptr_t)v[k];
    return n > 0 ? n : 1;
}

/* back to the settings of a new object; instruments and callbacks stay */
static int reset(void *h)
{
    int k;
    CHECK(h);
    for (k = 0; k < (int)(sizeof settings / sizeof *settings); k++)
        si_set(h, settings[k], 0, 0);
    for (k = 0; k < 4; k++)
        si_set_array(h, arrays[k], 0, NULL, 0);
    for (k = -2; k <= 2; k++)
        si_set(h, "Enabled", k, 0);
    si_set_str(h, "AIQFilename", 0, "");
    si_set_array(h, "Sequence", 0, NULL, 0);
    si_set(h, "UserData", 0, 0);
    si_set(h, "Captures", 0, 0);
    si_set(h, "Taken", 0, 0);
    si_set(h, "ResultsAvailable", 0, 0);
    si_set(h, "SequenceRuns", 0, 0);
    si_set(h, "SequenceTaken", 0, 0);
    si_clear_block(h);
    return 0;
}

static int assign(void *h, const char *name, int given, void *instance)
{
    char held[32];
    CHECK(h);
    strcpy(held, name);
    strcat(held, "Instance");
    si_set(h, name, 0, given);
    si_set(h, held, 0, (double)(intptr_t)instance);
    return 0;
}

static int unassign(void *h, const char *name, void **instance)
{
    char held[32];
    CHECK(h);
    strcpy(held, name);
    strcat(held, "Instance");
    *instance = (void *)(intptr_t)si_get(h, held, 0);
    return assign(h, name, 0, NULL);
}

static int named(const char *lo, const char *rf) { return (lo && *lo) || (rf && *rf); }

static int install(void *h, const char *name, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, name, 0, fn, user);
    return 0;
}

/* a float array out of a stored double array: no more than the stored count */
static int get_floats(void *h, const char *name, int index, float *v, int max)
{
    int n = si_get_array(h, name, index, NULL, 0), k;
    double d[n > 0 ? n : 1];
    si_get_array(h, name, index, d, n);
    for (k = 0; k < n && k < max; k++)
        v[k] = (float)d[k];
    return 0;
}

static int set_floats(void *h, const char *name, const float *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    CHECK(h);
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
    return 0;
}

static int length(void *h, const char *name, int *n) { CHECK(h); *n = si_get_array(h, name, 0, NULL, 0); return 0; }

static int get_doubles(void *h, const char *name, double *v, int max)
{
    int n;
    CHECK(h);
    n = si_get_array(h, name, 0, NULL, 0);
    si_get_array(h, name, 0, v, max < n ? max : n);
    return 0;
}

/* a step of the results set h: 0, or why there is none */
static int step_of(void *h, int step)
{
    int r = results(h);
    return r ? r : step < 0 || step >= steps_of(h) ? INVALID_INDEX : 0;
}

static int at_step(void *h, int step, float *v)
{
    int r = step_of(h, step);
    if (!r)
        *v = (float)item(h, "StepPower", run_of(h), step);
    return r;
}

static int all_steps(void *h, float *v, int max)
{
    int r = results(h);
    return r ? r : get_floats(h, "StepPower", run_of(h), v, max);
}

/* the samples of the block: no more than its count */
static int copy_block(void *h, float *i, float *q, int n)
{
    if (n > si_block_n(h))
        n = si_block_n(h);
    if (n > 0) {
        memcpy(i, si_block_i(h), n * sizeof(float));
        memcpy(q, si_block_q(h), n * sizeof(float));
    }
    return 0;
}

/* a new I/Q data object with the samples of one step of h (what the caller destroys) */
static int iq_at_step(void *h, int step, void **iq)
{
    int r = step_of(h, step);
    if (r)
        return r;
    if (!si_get(h, "IQKept", run_of(h)) || !si_has_block(h))
        return IQ_NOT_AVAILABLE;
    *iq = si_create();
    si_record(*iq, si_block_i(h), si_block_q(h), step * N, (step + 1) * N);
    si_set(*iq, "Step", 0, step);
    si_set(*iq, "Correction", 0, item(h, "StepOffset", run_of(h), step));
    return 0;
}

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *n) { *n = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }
API(Reset)(void *h) { return reset(h); }
API(Measurement_Reset)(void *h) { return reset(h); }

/* instruments */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, "Digitizer", named(lo, rf), NULL); }
API(AssignDigitizerByInstance)(void *h, void *d) { return assign(h, "Digitizer", d != NULL, d); }
API(UnassignDigitizerByInstance)(void *h, void **d) { return unassign(h, "Digitizer", d); }
API(AssignSigGenByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, "SigGen", named(lo, rf), NULL); }
API(AssignSigGenByInstance)(void *h, void *s) { return assign(h, "SigGen", s != NULL, s); }
API(UnassignSigGenByInstance)(void *h, void **s) { return unassign(h, "SigGen", s); }

/* callbacks */
API(InstallMeasAbortedCallback)(void *h, void *fn, void *user) { return install(h, "Aborted", fn, user); }
API(InstallGetInputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", fn, user); }
API(InstallGetOutputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetOutputLoss", fn, user); }
API(InstallResultsAvailableCallback)(void *h, void *fn, void *user) { return install(h, "ResultsAvailable", fn, user); }
API(Measurement_InstallResultsAvailableCallback)(void *h, void *fn, void *user) { return install(h, "MeasResultsAvailable", fn, user); }
API(InstallDUTControlHandler)(void *h, void *fn, void *user) { return install(h, "DUTControl", fn, user); }
API(InstallIQDataAvailableHandler)(void *h, void *fn, void *user) { return install(h, "IQDataAvailable", fn, user); }

/* measurement control */
API(Measurement_Enabled_Set)(void *h, int m, int state)
{
    int k;
    CHECK(h);
    si_set(h, "Enabled", m, state);
    for (k = 0; m == -1 && k <= 2; k++) /* FSTMeasId.All: Power, Phase and FreqError */
        si_set(h, "Enabled", k, state);
    return 0;
}
API(Measurement_Enabled_Get)(void *h, int m, int *state) { CHECK(h); *state = (int)si_get(h, "Enabled", m); return 0; }

API(Measurement_Start)(void *h)
{
    int r = run(h);
    if (r >= 0)
        event(root(h), "ResultsAvailable");
    return r;
}

API(Measurement_CreateObject)(void *h, void **m)
{
    int k;
    CHECK(h);
    *m = si_create();
    si_set_cb(*m, "Parent", 0, NULL, root(h));
    for (k = 0; k < (int)(sizeof settings / sizeof *settings); k++)
        si_set(*m, settings[k], 0, si_get(h, settings[k], 0));
    for (k = 0; k < 4; k++)
        copy_array(h, 0, *m, 0, arrays[k]);
    for (k = -2; k <= 2; k++)
        si_set(*m, "Enabled", k, si_get(h, "Enabled", k));
    si_set_str(*m, "AIQFilename", 0, si_get_str(h, "AIQFilename", 0));
    return 0;
}

API(Measurement_Abort)(void *h) { CHECK(h); return si_measure_abort(root(h)); }
API(Abort)(void *h) { CHECK(h); return si_measure_abort(root(h)); }
API(Measurement_WaitArmed)(void *h, int timeout) { CHECK(h); return 0; }
API(Measurement_WaitComplete)(void *h, int timeout) { CHECK(h); return 0; }
API(WaitComplete)(void *h, int timeout) { CHECK(h); return 0; }
API(Measurement_RunState_Get)(void *h, int *running) { CHECK(h); *running = 0; return 0; }
API(RunState_Get)(void *h, int *running) { CHECK(h); *running = 0; return 0; }
API(Measurement_CaptureState_Get)(void *h, int *state) { CHECK(h); *state = CAPTURE_IDLE; return 0; }
API(CaptureState_Get)(void *h, int *state) { CHECK(h); *state = CAPTURE_IDLE; return 0; }
API(Measurement_ResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = (int)si_get(h, "ResultsAvailable", 0); return 0; }
/* new results: runs not yet taken as a results set */
API(Measurement_NewResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = run_of(h) > si_get(h, "Taken", 0); return 0; }
API(Measurement_ResultsSet_Get)(void *h, void **set)
{
    int r = results(h);
    if (r)
        return r;
    si_set(h, "Taken", 0, run_of(h));
    *set = h;
    return 0;
}

/* settings */
SETGET(UserData, intptr_t)
API(AIQFilename_Set)(void *h, const char *name) { CHECK(h); si_set_str(h, "AIQFilename", 0, name); return 0; }
API(AIQFilename_GetLength)(void *h, int *n) { CHECK(h); *n = (int)strlen(si_get_str(h, "AIQFilename", 0)); return 0; }
API(AIQFilename_Get)(void *h, char *name, int size) { CHECK(h); si_copy_str(si_get_str(h, "AIQFilename", 0), name, size); return 0; }
API(RxFrequencies_Set)(void *h, const double *f, int n) { CHECK(h); si_set_array(h, "RxFrequencies", 0, f, n); return 0; }
API(RxFrequencies_GetLength)(void *h, int *n) { return length(h, "RxFrequencies", n); }
API(RxFrequencies_Get)(void *h, double *f, int n) { return get_doubles(h, "RxFrequencies", f, n); }
API(TxFrequencies_Set)(void *h, const double *f, int n) { CHECK(h); si_set_array(h, "TxFrequencies", 0, f, n); return 0; }
API(TxFrequencies_GetLength)(void *h, int *n) { return length(h, "TxFrequencies", n); }
API(TxFrequencies_Get)(void *h, double *f, int n) { return get_doubles(h, "TxFrequencies", f, n); }
API(RxLevels_Set)(void *h, const float *v, int n) { return set_floats(h, "RxLevels", v, n); }
API(RxLevels_GetLength)(void *h, int *n) { return length(h, "RxLevels", n); }
API(RxLevels_Get)(void *h, float *v, int n) { CHECK(h); return get_floats(h, "RxLevels", 0, v, n); }
API(TxLevels_Set)(void *h, const float *v, int n) { return set_floats(h, "TxLevels", v, n); }
API(TxLevels_GetLength)(void *h, int *n) { return length(h, "TxLevels", n); }
API(TxLevels_Get)(void *h, float *v, int n) { CHECK(h); return get_floats(h, "TxLevels", 0, v, n); }
/* channels: one per configured step */
API(OptimizedDigitizerChannels_Get)(void *h, int *n) { CHECK(h); *n = steps_configured(h); return 0; }
API(OptimizedSigGenChannels_Get)(void *h, int *n) { CHECK(h); *n = steps_configured(h); return 0; }
API(TotalInputOffsets_GetLength)(void *h, int *n) { CHECK(h); *n = steps_configured(h); return 0; }
API(TotalOutputOffsets_GetLength)(void *h, int *n) { CHECK(h); *n = steps_configured(h); return 0; }
API(TotalInputOffsets_Get)(void *h, float *v, int max)
{
    int k;
    CHECK(h);
    for (k = 0; k < steps_configured(h) && k < max; k++)
        v[k] = (float)total_offset(h, 1, k);
    return 0;
}
API(TotalOutputOffsets_Get)(void *h, float *v, int max)
{
    int k;
    CHECK(h);
    for (k = 0; k < steps_configured(h) && k < max; k++)
        v[k] = (float)total_offset(h, 0, k);
    return 0;
}

/* sequence */
API(Sequence_Set)(void *h, void **m, int n)
{
    double v[n > 0 ? n : 1];
    int k;
    CHECK(h);
    for (k = 0; k < n; k++) {
        if (!si_valid(m[k]))
            return SI_INVALID_OBJECT;
        v[k] = (double)(intptr_t)m[k];
    }
    si_set_array(h, "Sequence", 0, v, n);
    return 0;
}
API(Sequence_GetLength)(void *h, int *n) { CHECK(h); *n = sequence(h, NULL, 0); return 0; }
API(Sequence_Get)(void *h, void **m, int n) { CHECK(h); sequence(h, m, n); return 0; }
API(Sequence_Start)(void *h)
{
    int n, k, r, warning = 0;
    CHECK(h);
    n = sequence(h, NULL, 0);
    {
        void *m[n];
        sequence(h, m, n);
        for (k = 0; k < n; k++)
            if (!si_valid(m[k]))
                return SI_INVALID_OBJECT;
        for (k = 0; k < n; k++) {
            r = run(m[k]);
            if (r < 0)
                return r;
            warning |= r;
        }
    }
    si_set(h, "SequenceRuns", 0, si_get(h, "SequenceRuns", 0) + 1);
    event(h, "ResultsAvailable");
    return warning;
}
API(Sequence_ResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = si_get(h, "SequenceRuns", 0) > 0; return 0; }
API(Sequence_NewResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = si_get(h, "SequenceRuns", 0) > si_get(h, "SequenceTaken", 0); return 0; }
/* a new results set holding the latest run of every measurement of the sequence, in order */
API(Sequence_ResultsSet_Get)(void *h, void **set)
{
    int n, k;
    CHECK(h);
    if (si_get(h, "SequenceRuns", 0) == 0)
        return SI_NO_RESULT_MEASURE;
    n = sequence(h, NULL, 0);
    {
        void *m[n];
        sequence(h, m, n);
        for (k = 0; k < n; k++)
            if (!si_valid(m[k]) || run_of(m[k]) == 0)
                return SI_NO_RESULT_MEASURE;
        *set = NULL;
        for (k = 0; k < n; k++)
            *set = copy_run(m[k], run_of(m[k]), *set);
    }
    si_set(h, "SequenceTaken", 0, si_get(h, "SequenceRuns", 0));
    return 0;
}

/* results */
API(NumberOfSteps_Get)(void *h, int *n) { int r = results(h); if (!r) *n = steps_of(h); return r; }
API(PowerAtStep_Get)(void *h, int step, float *v) { return at_step(h, step, v); }
API(PhaseAtStep_Get)(void *h, int step, float *v) { return at_step(h, step, v); }
API(FreqErrorAtStep_Get)(void *h, int step, float *v) { return at_step(h, step, v); }
API(Power_Get)(void *h, float *v, int n) { return all_steps(h, v, n); }
API(Phase_Get)(void *h, float *v, int n) { return all_steps(h, v, n); }
API(FreqError_Get)(void *h, float *v, int n) { return all_steps(h, v, n); }
API(Phase_Origin_Get)(void *h, float *v) { int r = results(h); if (!r) *v = (float)si_block_p(h); return r; }
API(ADCOverloaded_Get)(void *h, int *v) { int r = results(h); if (!r) *v = (int)si_get(h, "Overload", run_of(h)); return r; }
API(ResultsSetDuplicate_Get)(void *h, void **set) { int r = results(h); if (!r) *set = copy_run(h, run_of(h), NULL); return r; }
/* n = 0 the latest run, 1 the one before ... */
API(IndexedResultsSet_Get)(void *h, int n, void **set)
{
    int r = results(h);
    if (r)
        return r;
    if (n < 0 || n >= run_of(h))
        return INVALID_INDEX;
    *set = copy_run(h, run_of(h) - n, NULL);
    return 0;
}
API(NumberOfIndexedResultsSets_Get)(void *h, int *n) { int r = results(h); if (!r) *n = run_of(h) - 1; return r; }

/* I/Q data per step */
API(IQDataAtStep_Get)(void *h, int step, void **iq) { return iq_at_step(h, step, iq); }
/* the step whose data was made available last, of the measurement that ran last */
API(IQData_Get)(void *h, void **iq)
{
    void *last;
    CHECK(h);
    si_get_cb(root(h), "LastRun", 0, &last);
    if (!last || !si_valid(last))
        return IQ_NOT_AVAILABLE;
    return iq_at_step(last, (int)si_get(root(h), "IQStep", 0), iq);
}
API(IQData_Buffer_GetLength)(void *h, int *n) { CHECK(h); *n = si_block_n(h); return 0; }
API(IQData_Buffer_Get)(void *h, float *i, float *q, int n)
{
    CHECK(h);
    return copy_block(h, i, q, n);
}
API(IQData_Correction_Get)(void *h, float *v) { CHECK(h); *v = (float)si_get(h, "Correction", 0); return 0; }
API(IQData_Power_Get)(void *h, float *v) { CHECK(h); *v = (float)si_block_p(h); return 0; }
API(IQData_Step_Get)(void *h, int *v) { CHECK(h); *v = (int)si_get(h, "Step", 0); return 0; }
API(IQData_Clear)(void *h) { CHECK(h); si_set(h, "IQKept", run_of(h), 0); return 0; }
API(IQData_ClearAll)(void *h)
{
    int k;
    CHECK(h);
    for (k = 1; k <= run_of(h); k++)
        si_set(h, "IQKept", k, 0);
    return 0;
}

/* capture data: the samples of every step of the latest run */
API(CaptureData_IQData_GetLength)(void *h, int *n) { int r = results(h); if (!r) *n = si_block_n(h); return r; }
API(CaptureData_IQData_Get)(void *h, float *i, float *q, int n)
{
    int r = results(h);
    return r ? r : copy_block(h, i, q, n);
}
API(CaptureData_SamplingFrequency_Get)(void *h, double *f) { int r = results(h); if (!r) *f = si_get(h, "SamplingFrequencyUsed", run_of(h)); return r; }
API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *path) { int r = results(h); return r ? r : si_capture_save(h, path); }
