/*
 * Plain stand-in for afMeasureLteTddDll.dll, the maker's LTE-TDD measurement DLL, which is not to be
 * had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.LteTdd wrapper calls. Not the maker's code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level (the DUT output level) less the input loss, a centre-frequency conflict
 * outside 0 to 6 GHz. What this file adds:
 *  - the conflict reaches the measurement-conflict callbacks too, and the centre-frequency setter
 *    returns MeasureWarning.ParameterConflicted while it stands; a conflict id is the parameter's id;
 *  - a slot holds at most one PUSCH or PUCCH: adding the other kind to it gives the DLL's
 *    SlotAlreadyAllocatedAsPusch/Pucch; deleting one forgets its per-slot settings;
 *  - the total input offset adds the loss that the installed handler returns at the centre frequency;
 *  - a results set is the object's own handle, a duplicate a new object holding a copy of it and its capture.
 */
#include "standin.h"
#include <stdint.h>
#include <stdlib.h>
#define DLL "afMeasureLteTddDll"

#define PARAM_CENTRE 3          /* LteTddParamId.CentreFrequency */
#define PARAM_COUNT 69          /* LteTddParamId 0 .. 68 */
#define MEAS_COUNT 87           /* LteTddMeasID 0 .. 86 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define SLOT_IS_PUSCH (-0x4030) /* LteTddError.SlotAlreadyAllocatedAsPusch */
#define SLOT_IS_PUCCH (-0x4031) /* LteTddError.SlotAlreadyAllocatedAsPucch */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as failed (or invalid), any other value as passed */
#define PASS_RESULT 0           /* PassFailResult.Pass */

#define API(name) EXPORT int afMeasureLteTddDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define IX(a, b) ((a) * 256 + (b)) /* one index from measurement id and ResultType */
#define MIN(a, b) ((a) < (b) ? (a) : (b))
#define NO_RESULT int r = si_result(h, SI_NO_RESULT_MEASURE); if (r) return r

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* the same, per index (measurement or slot) */
#define SETGET_I(name, T) \
    API(name##_Set)(void *h, int i, T v) { CHECK(h); si_set(h, #name, i, v); return 0; } \
    API(name##_Get)(void *h, int i, T *v) { CHECK(h); *v = (T)si_get(h, #name, i); return 0; }
/* the same, per measurement and ResultType: a Set reaches every measurement where i is All (-1), and
 * each type bit set in j (si_set_meas); a Get reads one of each */
#define SETGET_II(name, T) \
    API(name##_Set)(void *h, int i, int j, T v) { CHECK(h); si_set_meas(h, #name, i, j, v, MEAS_COUNT, IX(1, 0)); return 0; } \
    API(name##_Get)(void *h, int i, int j, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(i, j)); return 0; }

/* a result with no Set twin: the value once a block is captured, else "no result available" */
#define RESULT(name, T, value) API(name)(void *h, T *v) { NO_RESULT; *v = (T)(value); return 0; }
#define RES_P(name, T) RESULT(name##_Get, T, si_block_p(h))
#define RES_N(name) RESULT(name##_Get, int, si_block_n(h))
/* a floating result, also per ResultType: the block's power P */
#define POWER(name, T) RES_P(name, T) \
    API(name##_GetValue)(void *h, int type, T *v) { NO_RESULT; *v = (T)si_block_p(h); return 0; }
/* an array result (ints 1: int, 0: float) of the caller's length, filled no further than N */
#define FILL(name, ints, value) API(name)(void *h, void *out, int n) { NO_RESULT; fill(h, out, ints, n, value); return 0; }
/* a trace: N points of the block, x the sample index (the device sets no sampling frequency) */
#define TRACE(name) \
    API(name##_GetTraceLength)(void *h, int *n) { NO_RESULT; *n = si_block_n(h); return 0; } \
    API(name##_GetTrace)(void *h, double *x, double *y, int n) { NO_RESULT; si_trace(h, 0, x, y, n); return 0; }
#define TRACE_V(name) TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { NO_RESULT; si_trace(h, 0, x, y, n); return 0; }
/* a trace per analysed slot */
#define TRACE_S(name) \
    API(name##_GetTraceLength)(void *h, int slot, int *n) { NO_RESULT; *n = si_block_n(h); return 0; } \
    API(name##_GetTrace)(void *h, int slot, double *x, double *y, int n) { NO_RESULT; si_trace(h, 0, x, y, n); return 0; }

/* fills out (ints or floats) with v up to the caller's length n, no further than N */
static void fill(void *h, void *out, int ints, int n, double v)
{
    int k;
    for (k = 0; out && k < MIN(n, si_block_n(h)); k++) {
        if (ints)
            ((int *)out)[k] = (int)v;
        else
            ((float *)out)[k] = (float)v;
    }
}

/* arrays of ints ('i'), floats ('f') or doubles ('d') kept under a name */
static void put(void *h, const char *name, const void *v, char kind, int n)
{
    double *d = malloc(sizeof(double) * (n > 0 ? n : 1));
    int k;
    for (k = 0; k < n; k++)
        d[k] = kind == 'i' ? ((const int *)v)[k] : kind == 'f' ? ((const float *)v)[k] : ((const double *)v)[k];
    si_set_array(h, name, 0, d, n);
    free(d);
}

static void take(void *h, const char *name, void *v, char kind, int n)
{
    int k, count = MIN(n, si_get_array(h, name, 0, NULL, 0));
    double *d = malloc(sizeof(double) * (count > 0 ? count : 1));
    si_get_array(h, name, 0, d, count);
    for (k = 0; v && k < count; k++) {
        if (kind == 'i')
            ((int *)v)[k] = (int)d[k];
        else if (kind == 'f')
            ((float *)v)[k] = (float)d[k];
        else
            ((double *)v)[k] = d[k];
    }
    free(d);
}

static int stored(void *h, const char *name) { return si_get_array(h, name, 0, NULL, 0); }

/* the digitizer: "Digitizer" is 1 while one is given; the instance is kept to hand back */
static int assign(void *h, int given, void *instance)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, given);
    si_set(h, "DigitizerInstance", 0, (double)(intptr_t)instance);
    return 0;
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

/* sets the centre frequency; a change of its conflict reaches the measurement-conflict callbacks
 * (si_set_centre_meas) */
static int centre(void *h, double frequency)
{
    return si_set_centre_meas(h, PARAM_CENTRE, frequency, MEAS_COUNT) ? PARAMETER_CONFLICTED : 0;
}

/* a results set of the object: its own handle, once a block is captured */
static int results_set(void *h, void **set)
{
    NO_RESULT;
    *set = h;
    return 0;
}

/* slots: "PuschSlot" / "PucchSlot" mark the kind a slot holds */
static int slot_add(void *h, int slot, const char *kind, const char *other, int taken)
{
    CHECK(h);
    if (si_get(h, other, slot))
        return taken;
    si_set(h, kind, slot, 1);
    return 0;
}

static int pusch_set(void *h, int slot, int offset, int count, int modulation, int dmrs2)
{
    si_set(h, "Pusch_ResBlockOffset", slot, offset);
    si_set(h, "Pusch_NumberOfResBlocks", slot, count);
    si_set(h, "Pusch_ModulationType", slot, modulation);
    si_set(h, "Pusch_Dmrs2", slot, dmrs2);
    return 0;
}

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* ends a conflict and forgets every setting, the digitizer and the capture; callbacks stay */
API(Reset)(void *h)
{
    CHECK(h);
    centre(h, 0);
    si_reset(h);
    return 0;
}

/* the digitizer and the instance */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, (lo && *lo) || (rf && *rf), NULL); }
API(AssignDigitizerByInstance)(void *h, void *d) { return assign(h, d != NULL, d); }
API(UnassignDigitizerByInstance)(void *h, void **d)
{
    CHECK(h);
    *d = (void *)(intptr_t)si_get(h, "DigitizerInstance", 0);
    return assign(h, 0, NULL);
}
API(RFReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(DigitizerReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
API(FenmeniaPrivateData_Set)(void *h, void *data) { CHECK(h); si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data); return 0; }
/* the stand-in has no internals to hand out */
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
    si_set(h, "CaptureFrequency", 0, si_get(h, "CentreFrequency", 0)); /* before the results-available callback runs */
    r = si_measure_start(h);
    if (r) {
        si_set(h, "CaptureFrequency", 0, was);
        return r;
    }
    si_set(h, "Running", 0, si_get(h, "Measurement_RunMode", 0) == RUN_CONTINUOUS);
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
SETGET_II(MaxIterationCount, int)
SETGET_II(StatisticsOptions, int)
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
API(ResultsSet_Get)(void *h, void **set) { int r = results_set(h, set); if (!r) si_set(h, "Taken", 0, si_get(h, "Captures", 0)); return r; }
API(ResultsSetDuplicate_Get)(void *h, void **set) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *set = si_duplicate(h); return r; }

/* RF and trigger settings */
API(InstallGetInputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", 0, fn, user); }
SETGET(InputOffset, float)
API(TotalInputOffset_Get)(void *h, float *loss)
{
    void *user;
    si_getloss_t handler;
    CHECK(h);
    handler = (si_getloss_t)si_get_cb(h, "GetLoss", 0, &user);
    *loss = (float)si_get(h, "InputOffset", 0) + (handler ? handler(user, si_get(h, "CentreFrequency", 0)) : 0);
    return 0;
}
API(CentreFrequency_Set)(void *h, double frequency) { CHECK(h); return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
/* the DUT output level is the reference level of the capture */
API(DUTOutputLevel_Set)(void *h, float level) { CHECK(h); si_set(h, "RefLevel", 0, level); return 0; }
API(DUTOutputLevel_Get)(void *h, float *level) { CHECK(h); *level = (float)si_get(h, "RefLevel", 0); return 0; }
SETGET(HeadroomLevel, float)
SETGET(AttenuatorMode, int)
SETGET(InputOptimization, int)
SETGET(RFPreAmp_Enabled, int)
SETGET(RFAttenuation, int)
API(RFCurrentPreAmp_Enabled_Get)(void *h, int *state) { CHECK(h); *state = (int)si_get(h, "RFPreAmp_Enabled", 0); return 0; }
API(RFCurrentAttenuation_Get)(void *h, int *attenuation) { CHECK(h); *attenuation = (int)si_get(h, "RFAttenuation", 0); return 0; }
RES_N(RFAttenuationStep)
SETGET(MinCaptureTime, double)
SETGET(Trigger_Delay, double)
SETGET(Trigger_ExternalSource, int)
SETGET(Trigger_Level, float)
SETGET(Trigger_Source, int)
SETGET(Trigger_Polarity, int)

/* LTE-TDD settings */
SETGET(DUTOutputChannel, int)
SETGET(OperatingBand, int)
/* bands, channel ranges and resource-block limits have no Set twin: N of the block */
RES_N(NumberOfSupportedOperatingBands)
RES_N(NumberOfValidOperatingBands)
FILL(GetSupportedOperatingBands, 1, si_block_n(h))
FILL(GetValidOperatingBands, 1, si_block_n(h))
API(GetOperatingBandChannels)(void *h, int band, int *lower, int *upper) { NO_RESULT; *lower = 0; *upper = si_block_n(h); return 0; }
RES_N(NumberOfSymbolsPerSlot)
RES_N(MaxNumberOfResourceBlocks)
API(GetMaxNumResourceBlocks)(void *h, int bandwidth, int *n) { NO_RESULT; *n = si_block_n(h); return 0; }
API(AclrConfig_MeasBandwidth_Get)(void *h, int bandwidth, double *bw) { NO_RESULT; *bw = si_block_p(h); return 0; }
/* the stand-in device knows only the centre-frequency conflict: no slot is ever in conflict */
API(Slot_Conflict_State_Get)(void *h, int slot, int *state) { CHECK(h); *state = 0; return 0; }
SETGET(IQDataMode, int)
SETGET(UplinkDownlinkConfiguration, int)
SETGET(SpecialSubframeConfiguration, int)
SETGET(AnalysisMode, int)
SETGET(Bandwidth, int)
SETGET(CellID, int)
SETGET(CyclicPrefix, int)
SETGET(Downlink_CyclicPrefix, int)
SETGET(EvmWindowPosition, int)
SETGET(SyncSlot, int)
SETGET(NumberOfSlots, int)
SETGET(NumberOfSlots_IncludeAll, int)
SETGET(Evm_ConformanceMode, int)
SETGET(ResourceBlock_AutoDetect, int)
SETGET(Spectrum_FreqAxis_Units, int)
SETGET(Uplink_HalfSubcarrierShift, int)
SETGET(Burst_RisingEdge_Threshold, float)
SETGET(Burst_FallingEdge_Threshold, float)
SETGET(SignalComposition, int)
SETGET(ExtendedFrequencyLock, int)
SETGET(EvmExcludeExclusionPeriod, int)
SETGET(Tracking_Amplitude, int)
SETGET(Tracking_Phase, int)
SETGET(Tracking_Timing, int)
SETGET(SpectrumMask_Type, int)
SETGET(TimeMask_Type, int)
SETGET(TimeMask_SlotOffset, int)
SETGET(Uplink_SpectrumFlatness_Mode, int)
SETGET(Uplink_SpectrumFlatness_FreqBand_Low, double)
SETGET(Uplink_SpectrumFlatness_FreqBand_High, double)

/* user-defined spectrum mask, ACLR channels and flatness limits: arrays kept as set */
API(SpectrumMask_UserDefined_Set)(void *h, const double *f, const float *l, const int *u, const double *bw, int n)
{
    CHECK(h);
    put(h, "MaskFreqs", f, 'd', n);
    put(h, "MaskLevels", l, 'f', n);
    put(h, "MaskLevelUnits", u, 'i', n);
    put(h, "MaskMeasBWs", bw, 'd', n);
    return 0;
}
API(SpectrumMask_UserDefined_Get)(void *h, double *f, float *l, int *u, double *bw, int n)
{
    CHECK(h);
    take(h, "MaskFreqs", f, 'd', n);
    take(h, "MaskLevels", l, 'f', n);
    take(h, "MaskLevelUnits", u, 'i', n);
    take(h, "MaskMeasBWs", bw, 'd', n);
    return 0;
}
API(SpectrumMask_NumUserDefinedPoints_Get)(void *h, int *n) { CHECK(h); *n = stored(h, "MaskFreqs"); return 0; }
API(AclrConfig_Set)(void *h, const double *bw, const double *f, const float *alpha, int n)
{
    CHECK(h);
    put(h, "AclrBandwidths", bw, 'd', n);
    put(h, "AclrFrequencies", f, 'd', n);
    put(h, "AclrAlphas", alpha, 'f', n);
    return 0;
}
API(AclrConfig_Get)(void *h, double *bw, double *f, float *alpha, int n)
{
    CHECK(h);
    take(h, "AclrBandwidths", bw, 'd', n);
    take(h, "AclrFrequencies", f, 'd', n);
    take(h, "AclrAlphas", alpha, 'f', n);
    return 0;
}
API(AclrNumberOfChannels_Get)(void *h, int *n) { CHECK(h); *n = stored(h, "AclrBandwidths"); return 0; }
#define LIMITS(side) \
    API(Uplink_SpectrumFlatness_##side##_SetUserLimits)(void *h, const int *c, const float *l, int n) \
    { CHECK(h); put(h, #side "Carriers", c, 'i', n); put(h, #side "Limits", l, 'f', n); return 0; } \
    API(Uplink_SpectrumFlatness_##side##_GetUserLimits)(void *h, int *c, float *l, int n) \
    { CHECK(h); take(h, #side "Carriers", c, 'i', n); take(h, #side "Limits", l, 'f', n); return 0; } \
    API(Uplink_SpectrumFlatness_##side##_NumUserPoints_Get)(void *h, int *n) { CHECK(h); *n = stored(h, #side "Carriers"); return 0; }
LIMITS(Upper)
LIMITS(Lower)

/* PUSCH, PUCCH, SRS and PRACH */
SETGET(Pusch_Present, int)
SETGET(Pusch_DmrsDeltaSS, int)
SETGET(Pusch_Dmrs1, int)
SETGET_I(Pusch_Dmrs2, int)
SETGET_I(Pusch_ResBlockOffset, int)
SETGET_I(Pusch_NumberOfResBlocks, int)
SETGET_I(Pusch_ModulationType, int)
API(Pusch_Add)(void *h, int slot) { return slot_add(h, slot, "PuschSlot", "PucchSlot", SLOT_IS_PUCCH); }
API(Pusch_Add_WithParams)(void *h, int slot, int offset, int count, int modulation, int dmrs2)
{
    int r = slot_add(h, slot, "PuschSlot", "PucchSlot", SLOT_IS_PUCCH);
    return r ? r : pusch_set(h, slot, offset, count, modulation, dmrs2);
}
API(Pusch_Delete)(void *h, int slot) { CHECK(h); si_set(h, "PuschSlot", slot, 0); return pusch_set(h, slot, 0, 0, 0, 0); }
SETGET(Pucch_Present, int)
SETGET(Pucch_DeltaShift, int)
SETGET(Pucch_CyclicShift, int)
SETGET(Pucch_ResourceIndex2, int)
SETGET(Pucch_NumReservedResourceBlocks, int)
SETGET_I(Pucch_Format, int)
SETGET_I(Pucch_ResourceIndex1, int)
API(Pucch_Add)(void *h, int slot) { return slot_add(h, slot, "PucchSlot", "PuschSlot", SLOT_IS_PUSCH); }
API(Pucch_Delete)(void *h, int slot)
{
    CHECK(h);
    si_set(h, "PucchSlot", slot, 0);
    si_set(h, "Pucch_Format", slot, 0);
    si_set(h, "Pucch_ResourceIndex1", slot, 0);
    return 0;
}
SETGET(Srs_Present, int)
SETGET(Srs_CyclicShift, int)
SETGET(Srs_TransmissionComb, int)
SETGET(Prach_Present, int)
SETGET(Prach_HighSpeedFlag, int)
SETGET(Prach_NcsConfiguration, int)
SETGET(Prach_LogicalRootSequenceNumber, int)

/* results: floating values are P, integer values N, pass/fail and valid flags PASS, ADC overload 0 */
RESULT(ADCOverloaded_Get, int, 0)
RES_N(ActiveAnalyzedSlots)
RES_N(TotalAnalyzedSlots)
RES_N(NumberOfAnalyzedSlots)
POWER(AveragePower, float)
POWER(TimeMask_OnPower, float)
POWER(TimeMask_OnPower2, float)
POWER(TimeMask_LeadingOffPower, float)
POWER(TimeMask_TrailingOffPower, float)
RESULT(SpectrumMask_PassFail_Get, int, PASS)
RES_P(SpectrumMask_FailFreq, double)
RES_P(SpectrumMask_FailLevel, float)
RESULT(Aclr_GetLength, int, si_block_n(h))
FILL(Aclr_Get, 0, si_block_p(h))
API(Aclr_GetValue)(void *h, int type, float *aclr, int n) { NO_RESULT; fill(h, aclr, 0, n, si_block_p(h)); return 0; }
POWER(OccupiedBandwidth, double)
RES_P(OccupiedBandwidth_LowerFreq, double)
RES_P(OccupiedBandwidth_UpperFreq, double)
POWER(Evm_Rms, float)
POWER(Evm_NonAllocatedCarriers, float)
API(Evm_Rms_Carrier_Get)(void *h, int carrier, float *v) { NO_RESULT; *v = (float)si_block_p(h); return 0; }
API(Evm_Rms_CarrierExcNonAllocCarriers_Get)(void *h, int carrier, float *v) { NO_RESULT; *v = (float)si_block_p(h); return 0; }
POWER(FreqError, float)
POWER(IQOriginOffset, float)
POWER(IQGainImbalance, float)
POWER(IQSkew, float)
POWER(SymbolClkError, float)
POWER(Evm_Rms_Pusch, float)
POWER(Evm_Rms_Pucch, float)
POWER(Evm_Rms_Dmrs, float)
POWER(Evm_Rms_Srs, float)
POWER(MagnitudeError_Rms, float)
POWER(MagnitudeError_NonAllocatedCarriers, float)
POWER(MagnitudeError_Rms_Pusch, float)
POWER(MagnitudeError_Rms_Pucch, float)
POWER(MagnitudeError_Rms_Dmrs, float)
POWER(MagnitudeError_Rms_Srs, float)
POWER(PhaseError_Rms, float)
POWER(PhaseError_NonAllocatedCarriers, float)
POWER(PhaseError_Rms_Pusch, float)
POWER(PhaseError_Rms_Pucch, float)
POWER(PhaseError_Rms_Dmrs, float)
POWER(PhaseError_Rms_Srs, float)
FILL(Uplink_SpectrumFlatness_GetValid, 1, PASS)
FILL(Uplink_SpectrumFlatness_GetPassFail, 1, PASS)
FILL(Uplink_SpectrumFlatness_Lower_GetPassFail, 1, PASS)
FILL(Uplink_SpectrumFlatness_Upper_GetPassFail, 1, PASS)
API(Uplink_SpectrumFlatness_Range_Ripple_Get)(void *h, int range, float *v, int n) { NO_RESULT; fill(h, v, 0, n, si_block_p(h)); return 0; }
API(Uplink_SpectrumFlatness_Range_PassFail_Get)(void *h, int range, int *v, int n) { NO_RESULT; fill(h, v, 1, n, PASS); return 0; }
API(Uplink_SpectrumFlatness_Range_Valid_Get)(void *h, int range, int *v, int n) { NO_RESULT; fill(h, v, 1, n, PASS); return 0; }
RES_P(Prach_StartPosition, double)
RES_N(Prach_PreambleID)
RES_N(Prach_PreambleFormat)
POWER(Prach_OnPower, float)
POWER(Prach_LeadingOffPower, float)
POWER(Prach_TrailingOffPower, float)
POWER(Prach_TrailingGapOffPower, float)
RES_N(Prach_RBOffset)
RESULT(Uplink_InBandEmissions_OverallPassFail_Get, int, PASS_RESULT)
FILL(Uplink_InBandEmissions_PassFail_Get, 1, PASS_RESULT)
FILL(Uplink_InBandEmissions_FailRB_Get, 1, si_block_n(h))
FILL(Uplink_InBandEmissions_FailLevel_Get, 0, si_block_p(h))
/* the subcarrier allocation has no Set twin: N entries, every field N */
RES_N(Uplink_SubcarrierAllocationLength)
API(Uplink_SubcarrierAllocation_Get)(void *h, int *content, int *modulation, int *index, int *count, int n)
{
    NO_RESULT;
    fill(h, content, 1, n, si_block_n(h));
    fill(h, modulation, 1, n, si_block_n(h));
    fill(h, index, 1, n, si_block_n(h));
    fill(h, count, 1, n, si_block_n(h));
    return 0;
}
API(ChannelRBCount_Get)(void *h, int type, int *n) { NO_RESULT; *n = si_block_n(h); return 0; }
API(ChannelPower_Get)(void *h, int type, float *p) { NO_RESULT; *p = (float)si_block_p(h); return 0; }

/* traces */
TRACE(PowerVsResourceBlock)
TRACE(PowerRmsVsResourceBlock)
TRACE(PowerVsSlot)
TRACE(PowerRmsVsSlot)
TRACE_V(PowerVsFreq)
TRACE(SpectrumMaskVsFreq)
TRACE_V(SpectrumForMask)
TRACE_V(EvmVsSymbol)
TRACE(EvmVsCarrier)
TRACE(EvmVsCarrierExcNonAllocCarriers)
TRACE(EvmRmsVsCarrier)
TRACE(EvmRmsVsCarrierExcNonAllocCarriers)
TRACE_V(MagnitudeErrorVsSymbol)
TRACE(MagnitudeErrorVsCarrier)
TRACE(MagnitudeErrorRmsVsCarrier)
TRACE(MagnitudeErrorVsCarrierExcNonAllocCarriers)
TRACE(MagnitudeErrorRmsVsCarrierExcNonAllocCarriers)
TRACE_V(PhaseErrorVsSymbol)
TRACE(PhaseErrorVsCarrier)
TRACE(PhaseErrorRmsVsCarrier)
TRACE(PhaseErrorVsCarrierExcNonAllocCarriers)
TRACE(PhaseErrorRmsVsCarrierExcNonAllocCarriers)
TRACE(Constellation)
TRACE(ConstellationExcNonAllocCarriers)
TRACE(Ccdf)
TRACE_S(Uplink_SpectrumFlatness)
TRACE_S(Uplink_SpectrumFlatness_LowerLimit)
TRACE_S(Uplink_SpectrumFlatness_UpperLimit)
TRACE_V(CapturePowerVsTime)
TRACE_V(PrachPowerVsTime)
TRACE_S(Uplink_InBandEmissions)
TRACE_S(Uplink_InBandEmissionsLimits)
TRACE(TimeMaskPowerVsTime)

/* capture data: the captured samples (none once cleared), the centre frequency they were captured at */
API(CaptureData_IQData_GetLength)(void *h, int *n) { CHECK(h); *n = si_block_n(h); return 0; }
API(CaptureData_IQData_Get)(void *h, float *i, float *q, int n)
{
    const float *bi = si_block_i(h), *bq = si_block_q(h);
    int k;
    CHECK(h);
    for (k = 0; bi && k < n && k < si_block_n(h); k++) {
        i[k] = bi[k];
        q[k] = bq[k];
    }
    return 0;
}
RESULT(CaptureData_CentreFrequency_Get, double, si_get(h, "CaptureFrequency", 0))
RES_P(CaptureData_SamplingFrequency, double)
RES_P(CaptureData_CorrectionFactor, float)
API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *path) { NO_RESULT; return si_capture_save(h, path); }
