/*
 * Plain stand-in for afMeasureGenericDll.dll, the maker's generic modulation measurement DLL, which
 * is not to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.Generic wrapper calls. Not the
 * maker's code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level less the input loss, a centre-frequency conflict outside 0 to 6 GHz.
 * What this file adds:
 *  - while the conflict stands the centre-frequency setter returns MeasureWarning.ParameterConflicted,
 *    and a change of it reaches the measurement-conflict callbacks too; a conflict id is the id of
 *    the parameter in conflict;
 *  - a results set is the object's own handle, a duplicate a new object holding a copy of it and
 *    its capture;
 *  - bits per symbol, symbol mappings and constellation points follow the modulation type;
 *  - demodulated bits and symbols are the signs and quadrants of the captured samples;
 *  - Reset forgets the settings, arrays, enabled measurements and results (instruments and
 *    callbacks stay); the core has no call for that, so this file zeroes the names it stores.
 */
#include "standin.h"
#include <math.h>
#include <stdint.h>
#define DLL "afMeasureGenericDll"

#define PARAM_CENTRE 1          /* GenericParamId.CentreFrequency */
#define PARAM_COUNT 64          /* GenericParamId 0 .. 63 */
#define MEAS_COUNT 58           /* GenericMeasId 0 .. 57 */
#define MOD_COUNT 21            /* GenericModType Fm .. Msk */
#define STANDARD_COUNT 16       /* GenericStandardType LrWPan780OQpsk .. Bluetooth */
#define TYPE_BITS 7             /* ResultType Live .. StandardDeviation */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as false, any other value as true */
#define INVALID_MOD_TYPE (-0x4000)        /* GenericError.InvalidModulationType */
#define INVALID_STANDARD (-0x4035)        /* GenericError.InvalidStandardType */
#define INVALID_SYMBOL_MAPPING (-0x4045)  /* GenericError.InvalidConstellationSymbolMapping */
#define PI 3.14159265358979323846

#define API(name) EXPORT int afMeasureGenericDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define NR(h) int r = si_result(h, SI_NO_RESULT_MEASURE); if (r) return r
#define P si_block_p(h)
#define N si_block_n(h)
#define IX(m, type) ((m) * 128 + (type)) /* one index from a measurement id and a ResultType */

/* the settings: Set stores under the name, Get hands it back (0 where nothing was set) */
#define SETTINGS(X) \
    X(Measurement_RunMode, int) X(InputOffset, float) X(RefLevel, float) X(HeadroomLevel, float) \
    X(AttenuatorMode, int) X(InputOptimization, int) X(RFPreAmp_Enabled, int) X(RFAttenuation, int) \
    X(MinCaptureTime, double) X(Trigger_Delay, double) X(Trigger_ExternalSource, int) \
    X(Trigger_Level, float) X(Trigger_Source, int) X(Trigger_Polarity, int) \
    X(AnalysisMode, int) X(ModulationType, int) X(SymbolRate, double) \
    X(MeasurementFilterType, int) X(MeasurementFilterAlpha, float) \
    X(ReferenceFilterType, int) X(ReferenceFilterAlpha, float) \
    X(TransmitFilterType, int) X(TransmitFilterAlpha, float) X(TransmitFilterBt, float) \
    X(ChannelFilterType, int) X(ChannelFilterAlpha, float) X(ChannelFilterBt, float) \
    X(SymbolOffset, int) X(NumSymbolsToAnalyse, int) X(IQOriginOffsetRemoval, int) \
    X(Burst_PreTriggerTime, float) X(Burst_MinimumOnTime, float) X(Burst_MinimumOffTime, float) \
    X(Burst_IntegrationTime, float) X(Burst_IntegrationSkipTime, float) X(Burst_ComparatorDelay, int) \
    X(Burst_RisingEdge_Threshold, float) X(Burst_FallingEdge_Threshold, float) \
    X(Spectrum_MinimumSpan, double) X(Spectrum_RBW, double) X(Spectrum_WindowType, int) \
    X(Spectrum_FFTOverlap, float) X(Spectrum_Gate_Enabled, int) X(Spectrum_Gate_Start, float) \
    X(Spectrum_Gate_Length, float) X(Spectrum_FreqAxis_Units, int) \
    X(SpectrumMask_RefLevel_Mode, int) X(SpectrumMask_RefLevel_UserDefined, float) \
    X(OBW_MeasWidth, double) X(OBW_Percentage, float) X(ACP_FilterType, int) X(ACP_FilterAlpha, float) \
    X(UseSyncPattern, int) X(SyncPattern_Type, int) X(SyncPattern_SymbolOffset, int) X(IQDataMode, int) \
    X(Audio_Mode, int) X(Audio_Weighting, int) X(Audio_Deemphasis, int) X(Audio_LevelUnit, int) \
    X(Audio_NumHarmonics, int) X(Audio_LowerFrequencyLimit, double) X(Audio_UpperFrequencyLimit, double)
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
#define NAME(name, T) #name,

/* names Reset zeroes besides the settings: index 0, per measurement id, per IX, arrays */
static const char *settings[] = { SETTINGS(NAME) "Measurement_Running", "FenmeniaPrivateData",
    "ResultsAvailable", "Captures", "Taken", "CaptureFrequency" };
static const char *per_meas[] = { "Enabled", "ResultTypes" };
static const char *per_type[] = { "MaxIterationCount", "StatisticsOptions", "IterationsReset" };
static const char *arrays[] = { "MaskFreqs", "MaskLevels", "MaskUnits", "MaskMeasBWs", "ACPFreqs",
    "ACPBandwidths", "UserDefinedBits" };

/* a result with no Set twin: the value once a block is captured, else "no result available" */
#define RESULT(name, T, value) API(name##_Get)(void *h, T *v) { NR(h); *v = (T)(value); return 0; }
/* a floating result, also per ResultType: the block's power P */
#define POWER(name, T) RESULT(name, T, P) \
    API(name##_GetValue)(void *h, int type, T *v) { NR(h); *v = (T)P; return 0; }
/* an audio result per channel: P */
#define AUDIO(name, T) API(name##_Get)(void *h, int channel, T *v) { NR(h); *v = (T)P; return 0; }
/* a trace: N points of the block, x the sample index (the device sets no sampling frequency) */
#define TRACE(name) \
    API(name##_GetTraceLength)(void *h, int *n) { NR(h); *n = N; return 0; } \
    API(name##_GetTrace)(void *h, double *x, double *y, int n) { NR(h); si_trace(h, 0, x, y, n); return 0; }
#define TRACE_V(name) TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { NR(h); si_trace(h, 0, x, y, n); return 0; }

/* arrays of ints and floats kept as doubles; getters copy at most the stored count */
static void put(void *h, const char *name, int index, const int *iv, const float *fv, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    for (k = 0; k < n; k++)
        d[k] = iv ? iv[k] : fv[k];
    si_set_array(h, name, index, d, n);
}

static int get(void *h, const char *name, int index, int *iv, float *fv, double *dv, int n)
{
    int m = si_get_array(h, name, index, NULL, 0), k;
    double d[m > 0 ? m : 1];
    si_get_array(h, name, index, d, m);
    for (k = 0; k < n && k < m; k++) {
        if (iv)
            iv[k] = (int)d[k];
        if (fv)
            fv[k] = (float)d[k];
        if (dv)
            dv[k] = d[k];
    }
    return m;
}

static int install(void *h, const char *name, int index, void *fn, void *user)
{
    CHECK(h);
    si_set_cb(h, name, index, fn, user);
    return 0;
}

/* conflicts: a parameter is in conflict while "Conflict" holds for its id; a measurement while any is */
static int param_conflicts(void *h, int id, int *ids, int max)
{
    if (id < 0 || id >= PARAM_COUNT || !si_get(h, "Conflict", id))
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

/* sets the centre frequency; a change of its conflict reaches the measurement-conflict callbacks
 * (si_set_centre_meas) */
static int centre(void *h, double frequency)
{
    return si_set_centre_meas(h, PARAM_CENTRE, frequency, MEAS_COUNT) ? PARAMETER_CONFLICTED : 0;
}

/* the first ResultType bit of a type (All: Live) */
static int first_bit(int type)
{
    int b;
    for (b = 0; b < TYPE_BITS; b++)
        if ((type >> b) & 1)
            return 1 << b;
    return 0;
}

/* bits per symbol of each GenericModType; -1: no such type */
static int bits_per_symbol(int mod)
{
    static const int bits[MOD_COUNT] = { 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 6, 1, 1, 5, 7, 8, 9, 1, 2, 1 };
    return mod >= 0 && mod < MOD_COUNT ? bits[mod] : -1;
}

static int points(int mod) { return bits_per_symbol(mod) < 0 ? -1 : 1 << bits_per_symbol(mod); }

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* back to the settings of a new object; a conflict ends, instruments and callbacks stay */
API(Reset)(void *h)
{
    int k, m, b;
    CHECK(h);
    centre(h, 0);
    for (k = 0; k < (int)(sizeof settings / sizeof settings[0]); k++)
        si_set(h, settings[k], 0, 0);
    for (m = 0; m < MEAS_COUNT; m++) {
        for (k = 0; k < 2; k++)
            if (si_isset(h, per_meas[k], m))
                si_set(h, per_meas[k], m, 0);
        for (k = 0; k < 3; k++)
            for (b = 1; b < 1 << TYPE_BITS; b <<= 1)
                if (si_isset(h, per_type[k], IX(m, b)))
                    si_set(h, per_type[k], IX(m, b), 0);
    }
    for (k = 0; k < (int)(sizeof arrays / sizeof arrays[0]); k++)
        si_set_array(h, arrays[k], 0, NULL, 0);
    for (m = 0; m < MOD_COUNT; m++)
        si_set_array(h, "SymbolMapping", m, NULL, 0);
    si_clear_block(h);
    return 0;
}

/* the digitizer: "Digitizer" is 1 while one is assigned */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, (lo && *lo) || (rf && *rf));
    return 0;
}

API(AssignDigitizerByInstance)(void *h, void *d)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, d != NULL);
    si_set(h, "DigitizerInstance", 0, (double)(intptr_t)d);
    return 0;
}

API(UnassignDigitizerByInstance)(void *h, void **d)
{
    CHECK(h);
    *d = (void *)(intptr_t)si_get(h, "DigitizerInstance", 0);
    si_set(h, "Digitizer", 0, 0);
    si_set(h, "DigitizerInstance", 0, 0);
    return 0;
}

API(RFReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(DigitizerReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(FenmeniaPrivateData_Set)(void *h, void *data) { CHECK(h); si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data); return 0; }
API(TestInterface_Get)(void *h, void **data) { CHECK(h); *data = NULL; return 0; }

/* validity and conflicts */
API(GetParamValidity)(void *h, int id, int *v) { CHECK(h); *v = !param_conflicts(h, id, NULL, 0); return 0; }
API(GetParamNumConflicts)(void *h, int id, int *n) { CHECK(h); *n = param_conflicts(h, id, NULL, 0); return 0; }
API(GetParamConflicts)(void *h, int id, int *ids, int max, int *n) { CHECK(h); *n = param_conflicts(h, id, ids, max); return 0; }
API(InstallParamConflictCallback)(void *h, int id, void *fn, void *user) { return install(h, "ParamConflict", id, fn, user); }
API(RemoveParamConflictCallback)(void *h, int id, void *fn, void *user) { return install(h, "ParamConflict", id, NULL, NULL); }
API(GetMeasValidity)(void *h, int m, int *v) { CHECK(h); *v = !all_conflicts(h, NULL, 0); return 0; }
API(GetMeasNumConflicts)(void *h, int m, int *n) { CHECK(h); *n = all_conflicts(h, NULL, 0); return 0; }
API(GetMeasConflicts)(void *h, int m, int *ids, int max, int *n) { CHECK(h); *n = all_conflicts(h, ids, max); return 0; }
API(InstallMeasConflictCallback)(void *h, int m, void *fn, void *user) { return install(h, "MeasConflict", m, fn, user); }
API(RemoveMeasConflictCallback)(void *h, int m, void *fn, void *user) { return install(h, "MeasConflict", m, NULL, NULL); }
API(GetNumParamsAssociatedWithConflict)(void *h, int c, int *n) { CHECK(h); *n = param_conflicts(h, c, NULL, 0); return 0; }
API(GetParamsAssociatedWithConflict)(void *h, int c, int *ids, int max, int *n) { CHECK(h); *n = param_conflicts(h, c, ids, max); return 0; }

/* measurement control */
API(Measurement_Start)(void *h)
{
    double was;
    int r;
    CHECK(h);
    was = si_get(h, "CaptureFrequency", 0);
    si_set(h, "CaptureFrequency", 0, si_get(h, "CentreFrequency", 0)); /* before the results-available callback */
    r = si_measure_start(h);
    if (r) {
        si_set(h, "CaptureFrequency", 0, was);
        return r;
    }
    si_set(h, "Measurement_Running", 0, si_get(h, "Measurement_RunMode", 0) == RUN_CONTINUOUS);
    return 0;
}

API(Measurement_Abort)(void *h)
{
    CHECK(h);
    si_set(h, "Measurement_Running", 0, 0);
    return si_measure_abort(h);
}

API(Measurement_Enabled_Set)(void *h, int m, int state) { CHECK(h); si_set_meas(h, "Enabled", m, 0, state, MEAS_COUNT, 0); return 0; }
API(Measurement_Enabled_Get)(void *h, int m, int *state) { CHECK(h); *state = (int)si_get(h, "Enabled", m); return 0; }
API(ResultTypes_Set)(void *h, int m, int types) { CHECK(h); si_set(h, "ResultTypes", m, types); return 0; }
API(ResultTypes_Get)(void *h, int m, int *types) { CHECK(h); *types = (int)si_get(h, "ResultTypes", m); return 0; }
/* the result types a measurement can give: Live and those set for it */
API(ValidResultTypes_Get)(void *h, int m, int *types) { CHECK(h); *types = 1 | (int)si_get(h, "ResultTypes", m); return 0; }
/* per measurement and ResultType: a Set applies to every measurement where m is All (-1) and to every
 * type in its mask (si_set_meas), a Get reads its first */
API(MaxIterationCount_Set)(void *h, int m, int types, int n) { CHECK(h); si_set_meas(h, "MaxIterationCount", m, types, n, MEAS_COUNT, IX(1, 0)); return 0; }
API(MaxIterationCount_Get)(void *h, int m, int type, int *n) { CHECK(h); *n = (int)si_get(h, "MaxIterationCount", IX(m, first_bit(type))); return 0; }
API(StatisticsOptions_Set)(void *h, int m, int types, int o) { CHECK(h); si_set_meas(h, "StatisticsOptions", m, types, o, MEAS_COUNT, IX(1, 0)); return 0; }
API(StatisticsOptions_Get)(void *h, int m, int type, int *o) { CHECK(h); *o = (int)si_get(h, "StatisticsOptions", IX(m, first_bit(type))); return 0; }
/* iterations: the captures since the count was last reset for that measurement and ResultType */
API(Reset_IterationCount)(void *h, int m, int types)
{
    CHECK(h);
    si_set_meas(h, "IterationsReset", m, types, si_get(h, "Captures", 0), MEAS_COUNT, IX(1, 0));
    return 0;
}
API(IterationCount_Get)(void *h, int m, int type, int *n)
{
    NR(h);
    *n = (int)(si_get(h, "Captures", 0) - si_get(h, "IterationsReset", IX(m, first_bit(type))));
    return 0;
}

API(Measurement_CaptureState_Get)(void *h, int *state) { CHECK(h); *state = CAPTURE_IDLE; return 0; }
API(Measurement_RunState_Get)(void *h, int *running) { CHECK(h); *running = (int)si_get(h, "Measurement_Running", 0); return 0; }
API(InstallMeasAbortedCallback)(void *h, void *fn, void *user) { return install(h, "Aborted", 0, fn, user); }
API(Measurement_InstallResultsAvailableCallback)(void *h, void *fn, void *user) { return install(h, "ResultsAvailable", 0, fn, user); }
API(InstallGetInputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", 0, fn, user); }
API(Measurement_ResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = (int)si_get(h, "ResultsAvailable", 0); return 0; }
/* new results: captures not yet taken as a results set */
API(Measurement_NewResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = si_get(h, "Captures", 0) > si_get(h, "Taken", 0); return 0; }

API(ResultsSet_Get)(void *h, void **set)
{
    NR(h);
    *set = h;
    si_set(h, "Taken", 0, si_get(h, "Captures", 0));
    return 0;
}

API(ResultsSetDuplicate_Get)(void *h, void **set) { NR(h); *set = si_duplicate(h); return 0; }

/* RF front end, trigger and analysis settings */
SETTINGS(SETGET)
API(CentreFrequency_Set)(void *h, double frequency) { CHECK(h); return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
API(TotalInputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0); return 0; }
API(RFCurrentPreAmp_Enabled_Get)(void *h, int *state) { CHECK(h); *state = (int)si_get(h, "RFPreAmp_Enabled", 0); return 0; }
API(RFCurrentAttenuation_Get)(void *h, int *attenuation) { CHECK(h); *attenuation = (int)si_get(h, "RFAttenuation", 0); return 0; }
API(RFAttenuationStep_Get)(void *h, int *step) { CHECK(h); *step = 0; return 0; } /* the device has no steps */

API(PresetToStandard)(void *h, int standard)
{
    CHECK(h);
    if (standard < 0 || standard >= STANDARD_COUNT)
        return INVALID_STANDARD;
    si_set(h, "Standard", 0, standard);
    return 0;
}

/* user-defined spectrum mask and ACP channels: kept as set */
API(SpectrumMask_UserDefined_Set)(void *h, const double *f, const float *l, const int *u, const double *bw, int n)
{
    CHECK(h);
    si_set_array(h, "MaskFreqs", 0, f, n);
    put(h, "MaskLevels", 0, NULL, l, n);
    put(h, "MaskUnits", 0, u, NULL, n);
    si_set_array(h, "MaskMeasBWs", 0, bw, n);
    return 0;
}

API(SpectrumMask_UserDefined_Get)(void *h, double *f, float *l, int *u, double *bw, int n)
{
    CHECK(h);
    get(h, "MaskFreqs", 0, NULL, NULL, f, n);
    get(h, "MaskLevels", 0, NULL, l, NULL, n);
    get(h, "MaskUnits", 0, u, NULL, NULL, n);
    get(h, "MaskMeasBWs", 0, NULL, NULL, bw, n);
    return 0;
}

API(SpectrumMask_NumUserDefinedPoints_Get)(void *h, int *n) { CHECK(h); *n = si_get_array(h, "MaskFreqs", 0, NULL, 0); return 0; }

API(ACP_UserDefined_Set)(void *h, const double *f, const double *bw, int n)
{
    CHECK(h);
    si_set_array(h, "ACPFreqs", 0, f, n);
    si_set_array(h, "ACPBandwidths", 0, bw, n);
    return 0;
}

API(ACP_UserDefined_Get)(void *h, double *f, double *bw, int n)
{
    CHECK(h);
    get(h, "ACPFreqs", 0, NULL, NULL, f, n);
    get(h, "ACPBandwidths", 0, NULL, NULL, bw, n);
    return 0;
}

API(ACP_NumUserDefinedChannels_Get)(void *h, int *n) { CHECK(h); *n = si_get_array(h, "ACPFreqs", 0, NULL, 0); return 0; }

/* sync pattern: the user-defined bits are kept; the current bits are those when the type is User (0) */
API(SyncPattern_UserDefinedBits_Set)(void *h, const int *bits, int n) { CHECK(h); put(h, "UserDefinedBits", 0, bits, NULL, n); return 0; }
API(SyncPattern_UserDefinedBits_Get)(void *h, int *bits, int n) { CHECK(h); get(h, "UserDefinedBits", 0, bits, NULL, NULL, n); return 0; }
API(SyncPattern_NumUserDefinedBits_Get)(void *h, int *n) { CHECK(h); *n = si_get_array(h, "UserDefinedBits", 0, NULL, 0); return 0; }
API(SyncPattern_NumBits_Get)(void *h, int *n)
{
    CHECK(h);
    *n = si_get(h, "SyncPattern_Type", 0) == 0 ? si_get_array(h, "UserDefinedBits", 0, NULL, 0) : 0;
    return 0;
}

API(SyncPattern_CurrentBits_Get)(void *h, int *bits, int n)
{
    CHECK(h);
    if (si_get(h, "SyncPattern_Type", 0) == 0)
        get(h, "UserDefinedBits", 0, bits, NULL, NULL, n);
    return 0;
}

/* modulation: bits per symbol, symbol mappings and constellation points per GenericModType */
API(NumBitsPerSymbol_Get)(void *h, int mod, int *n)
{
    CHECK(h);
    if (bits_per_symbol(mod) < 0)
        return INVALID_MOD_TYPE;
    *n = bits_per_symbol(mod);
    return 0;
}

API(Constellation_NumSymbolMappingPoints_Get)(void *h, int mod, int *n)
{
    CHECK(h);
    if (points(mod) < 0)
        return INVALID_MOD_TYPE;
    *n = points(mod);
    return 0;
}

API(Constellation_NumCoordinates_Get)(void *h, int mod, int *n) { return afMeasureGenericDll_Constellation_NumSymbolMappingPoints_Get(h, mod, n); }

API(Constellation_SymbolMapping_Set)(void *h, int mod, const int *mapping, int n)
{
    CHECK(h);
    if (points(mod) < 0)
        return INVALID_MOD_TYPE;
    if (n != points(mod))
        return INVALID_SYMBOL_MAPPING;
    put(h, "SymbolMapping", mod, mapping, NULL, n);
    return 0;
}

/* the mapping set for the type, else the plain 0, 1, 2 ... */
API(Constellation_SymbolMapping_Get)(void *h, int mod, int *mapping, int n)
{
    int k;
    CHECK(h);
    if (points(mod) < 0)
        return INVALID_MOD_TYPE;
    if (!get(h, "SymbolMapping", mod, mapping, NULL, NULL, n))
        for (k = 0; k < n && k < points(mod); k++)
            mapping[k] = k;
    return 0;
}

API(Constellation_SymbolMapping_Reset)(void *h, int mod)
{
    CHECK(h);
    if (points(mod) < 0)
        return INVALID_MOD_TYPE;
    si_set_array(h, "SymbolMapping", mod, NULL, 0);
    return 0;
}

/* the points on the unit circle */
API(Constellation_Coordinates_Get)(void *h, int mod, float *i, float *q, int n)
{
    int k, m;
    CHECK(h);
    if ((m = points(mod)) < 0)
        return INVALID_MOD_TYPE;
    for (k = 0; k < n && k < m; k++) {
        i[k] = (float)cos(2 * PI * k / m);
        q[k] = (float)sin(2 * PI * k / m);
    }
    return 0;
}

/* results: floating values are P, positions and counts N */
RESULT(ADCOverloaded, int, 0)
RESULT(Burst_Position, double, P)
RESULT(Burst_Length, double, P)
POWER(Power, float)
POWER(AveragePower, float)
POWER(PeakPower, float)
POWER(CWFreqOffset, double)
POWER(Evm_Rms, float)
POWER(Evm_Peak, float)
RESULT(Evm_Peak_Position, int, N)
POWER(PhaseError_Rms, float)
POWER(PhaseError_Peak, float)
RESULT(PhaseError_Peak_Position, int, N)
POWER(MagnitudeError_Rms, float)
POWER(MagnitudeError_Peak, float)
RESULT(MagnitudeError_Peak_Position, int, N)
POWER(FreqError, float)
POWER(IQOriginOffset, float)
POWER(IQGainImbalance, float)
POWER(IQSkew, float)
POWER(FskError_Rms, double)
POWER(FskError_Peak, double)
RESULT(FskError_Peak_Position, int, N)
POWER(FskFrequencyDeviation, double)
RESULT(NumDemodulatedBits, int, N)
RESULT(NumDemodulatedSymbols, int, N)
RESULT(FirstAnalyzedSymbol, int, si_get(h, "SymbolOffset", 0))
RESULT(SyncPattern_Detected, int, si_get(h, "UseSyncPattern", 0) != 0)
RESULT(SpectrumMask_PassFail, int, PASS)
RESULT(SpectrumMask_FailFreq, double, P)
RESULT(SpectrumMask_FailLevel, float, P)
RESULT(SpectrumMask_RefLevel, float, P)
RESULT(Spectrum_MinimumTime, double, P)
POWER(OBW, double)
RESULT(OBW_LowerFreq, double, P)
RESULT(OBW_UpperFreq, double, P)
AUDIO(Audio_Frequency, double)
AUDIO(Audio_LevelRms, float)
AUDIO(Audio_Snr, float)
AUDIO(Audio_Sinad, float)
AUDIO(Audio_Thd, float)
AUDIO(Audio_ThdPlusNoise, float)
AUDIO(Audio_StereoIsolation, float)
POWER(FM_FrequencyDeviation, double)
POWER(FM_FrequencyDeviation_M, double)
POWER(FM_FrequencyDeviation_S, double)
POWER(FM_FrequencyDeviation_P, double)

/* demodulated bits: 1 where the sample's I is not negative; symbols: the sample's quadrant 0 .. 3 */
API(DemodulatedBits_Get)(void *h, int *bits, int n)
{
    int k;
    NR(h);
    for (k = 0; k < n && k < N; k++)
        bits[k] = si_block_i(h)[k] >= 0;
    return 0;
}

API(DemodulatedSymbols_Get)(void *h, int *symbols, int n)
{
    int k;
    NR(h);
    for (k = 0; k < n && k < N; k++)
        symbols[k] = (si_block_i(h)[k] < 0) + 2 * (si_block_q(h)[k] < 0);
    return 0;
}

/* ACP: one power P per user-defined channel */
API(ACP_GetLength)(void *h, int *n) { NR(h); *n = si_get_array(h, "ACPFreqs", 0, NULL, 0); return 0; }

API(ACP_Get)(void *h, float *power, int n)
{
    int k;
    NR(h);
    for (k = 0; k < n && k < si_get_array(h, "ACPFreqs", 0, NULL, 0); k++)
        power[k] = (float)P;
    return 0;
}

API(ACP_GetValues)(void *h, int type, float *power, int n) { return afMeasureGenericDll_ACP_Get(h, power, n); }

TRACE_V(PowerVsFreq)
TRACE_V(SpectrumMaskPowerVsFreq)
TRACE(SpectrumMaskRefVsFreq)
TRACE(IdealConstellation)
TRACE(MeasuredConstellation)
TRACE_V(EvmVsSymbol)
TRACE_V(PhaseErrorVsSymbol)
TRACE_V(MagnitudeErrorVsSymbol)
TRACE(Ccdf)
TRACE(BurstPowerVsTime)
TRACE_V(CapturePowerVsTime)
TRACE(FskRefVsSymbol)
TRACE_V(FskMeasVsSymbol)
TRACE_V(FskErrorVsSymbol)

/* capture data: the captured samples at the capture's centre frequency (the device sets no
 * sampling frequency, correction or trigger offsets) */
RESULT(CaptureData_CentreFrequency, double, si_get(h, "CaptureFrequency", 0))
RESULT(CaptureData_SamplingFrequency, double, 0)
RESULT(CaptureData_CorrectionFactor, float, 0)
RESULT(CaptureData_TriggerOffset, int, 0)
RESULT(CaptureData_ExtraPreTriggerSamples, int, 0)
RESULT(CaptureData_ExtraPostTriggerSamples, int, 0)
API(CaptureData_IQData_GetLength)(void *h, int *n) { CHECK(h); *n = N; return 0; }

API(CaptureData_IQData_Get)(void *h, float *i, float *q, int n)
{
    int k;
    CHECK(h);
    for (k = 0; k < n && k < N; k++) {
        i[k] = si_block_i(h)[k];
        q[k] = si_block_q(h)[k];
    }
    return 0;
}

API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *path) { NR(h); return si_capture_save(h, path); }
