/*
 * Plain stand-in for afMeasureTdscdmaDll.dll, the maker's TD-SCDMA measurement DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.Tdscdma wrapper calls. Not the maker's code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level (the uplink level) less the input loss, a centre-frequency conflict outside
 * 0 to 6 GHz. What this file adds:
 *  - the centre-frequency conflict also reaches the measurement-conflict callbacks, and the setter
 *    returns MeasureWarning.ParameterConflicted while it stands; a conflict id is the parameter's id;
 *  - a successful start with a signal generator assigned and an ARB file path set reports the
 *    loading of that one file to the ARB-file callback (1 of 1 files);
 *  - the total input and output offsets add the loss that the installed input and output loss
 *    handlers return at the centre frequency;
 *  - a results set is the object's own handle, a duplicate a new object holding a copy of it and its capture.
 */
#include "standin.h"
#include <stdint.h>
#include <string.h>
#define DLL "afMeasureTdscdmaDll"

#define PARAM_CENTRE 7          /* TdscdmaParamId.CentreFrequency */
#define PARAM_COUNT 56          /* TdscdmaParamId 0 .. 55 */
#define MEAS_COUNT 76           /* TdscdmaMeasId 0 .. 75 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as failed, any other value as passed */

#define API(name) EXPORT int afMeasureTdscdmaDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define IX(a, b) ((a) * 256 + (b)) /* one index from measurement id and ResultType */

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* the same, per index (measurement, time slot or channel) */
#define SETGET_I(name, T) \
    API(name##_Set)(void *h, int i, T v) { CHECK(h); si_set(h, #name, i, v); return 0; } \
    API(name##_Get)(void *h, int i, T *v) { CHECK(h); *v = (T)si_get(h, #name, i); return 0; }
/* the same, per measurement and ResultType: a Set reaches every measurement where i is All (-1), and
 * each type bit set in j (si_set_meas); a Get reads one of each */
#define SETGET_II(name, T) \
    API(name##_Set)(void *h, int i, int j, T v) { CHECK(h); si_set_meas(h, #name, i, j, v, MEAS_COUNT, IX(1, 0)); return 0; } \
    API(name##_Get)(void *h, int i, int j, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(i, j)); return 0; }

/* a result with no Set twin: the value once a block is captured, else "no result available" */
#define RESULT(name, T, value) \
    API(name##_Get)(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (T)(value); return r; }
#define RES_P(name, T) RESULT(name, T, si_block_p(h))
#define RES_N(name) RESULT(name, int, si_block_n(h))
/* a floating result, also per ResultType: the block's power P */
#define POWER(name, T) RES_P(name, T) \
    API(name##_GetValue)(void *h, int type, T *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *v = (T)si_block_p(h); return r; }
/* a code range with no Set twin: 0 to N of the captured block */
#define RANGE(name) \
    API(name##Range_Get)(void *h, int *min, int *max) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) { *min = 0; *max = si_block_n(h); } return r; }
/* a trace: N points of the block, x the sample index (the device sets no sampling frequency) */
#define TRACE(name) \
    API(name##_GetTraceLength)(void *h, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; } \
    API(name##_GetTrace)(void *h, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }
#define TRACE_V(name) TRACE(name) \
    API(name##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) si_trace(h, 0, x, y, n); return r; }

typedef void (*arbfile_t)(void *user, int progress, int files);

/* instruments: "Digitizer" and "SigGen" are 1 while one is given; the instance is kept to hand back */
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

/* the loss that the installed handler ("GetLoss" or "GetOutputLoss") returns at the centre frequency */
static float loss_at_centre(void *h, const char *name)
{
    void *user;
    si_getloss_t loss = (si_getloss_t)si_get_cb(h, name, 0, &user);
    return loss ? loss(user, si_get(h, "CentreFrequency", 0)) : 0;
}

/* a results set of the object: its own handle, once a block is captured */
static int results_set(void *h, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        *set = h;
    return r;
}

/* fills an int array of the caller's length with N, no further than the block's N */
static int fill_n(void *h, int *out, int length)
{
    int k, r = si_result(h, SI_NO_RESULT_MEASURE);
    for (k = 0; !r && out && k < length && k < si_block_n(h); k++)
        out[k] = si_block_n(h);
    return r;
}

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* ends a conflict and forgets the capture and its results; the core keeps the other settings */
API(Reset)(void *h)
{
    CHECK(h);
    centre(h, 0);
    si_clear_block(h);
    si_set(h, "ResultsAvailable", 0, 0);
    si_set(h, "Running", 0, 0);
    return 0;
}

/* instruments */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, "Digitizer", named(lo, rf), NULL); }
API(AssignDigitizerByInstance)(void *h, void *d) { return assign(h, "Digitizer", d != NULL, d); }
API(UnassignDigitizerByInstance)(void *h, void **d) { return unassign(h, "Digitizer", d); }
API(AssignSigGenByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, "SigGen", named(lo, rf), NULL); }
API(AssignSigGenByInstance)(void *h, void *s) { return assign(h, "SigGen", s != NULL, s); }
API(UnassignSigGenByInstance)(void *h, void **s) { return unassign(h, "SigGen", s); }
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
    void *user;
    arbfile_t arb;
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
    arb = (arbfile_t)si_get_cb(h, "ARBFile", 0, &user);
    if (arb && si_any(h, "SigGen") && *si_get_str(h, "ARBFilePath", 0))
        arb(user, 1, 1);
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

/* RF, signal generator and trigger settings */
API(InstallGetInputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", 0, fn, user); }
API(InstallGetOutputLossHandler)(void *h, void *fn, void *user) { return install(h, "GetOutputLoss", 0, fn, user); }
API(InstallARBFileHandler)(void *h, void *fn, void *user) { return install(h, "ARBFile", 0, fn, user); }
SETGET(InputOffset, float)
SETGET(OutputOffset, float)
API(TotalInputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0) + loss_at_centre(h, "GetLoss"); return 0; }
API(TotalOutputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "OutputOffset", 0) + loss_at_centre(h, "GetOutputLoss"); return 0; }
/* the path length counts the terminating NUL, as the error text length does */
API(ARBFilePath_Set)(void *h, const char *path) { CHECK(h); si_set_str(h, "ARBFilePath", 0, path); return 0; }
API(ARBFilePath_Get)(void *h, char *buffer, int size) { CHECK(h); si_copy_str(si_get_str(h, "ARBFilePath", 0), buffer, size); return 0; }
API(ARBFilePath_GetLength)(void *h, int *length) { CHECK(h); *length = (int)strlen(si_get_str(h, "ARBFilePath", 0)) + 1; return 0; }
API(CentreFrequency_Set)(void *h, double frequency) { CHECK(h); return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
/* the uplink level is the reference level of the capture */
API(UplinkLevel_Set)(void *h, float level) { CHECK(h); si_set(h, "RefLevel", 0, level); return 0; }
API(UplinkLevel_Get)(void *h, float *level) { CHECK(h); *level = (float)si_get(h, "RefLevel", 0); return 0; }
SETGET(DownlinkLevel, float)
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

/* TD-SCDMA settings */
SETGET(FrequencyChannel, int)
SETGET(PowerControl_Mode, int)
SETGET(ChannelThreshold, float)
SETGET(SlotThreshold, float)
SETGET(SlotToAnalyse, int)
SETGET_I(Slot_MaxUsersK, int)
SETGET(AutoDetectBasicMidambleCode, int)
SETGET(AutoDetectChannelConfig, int)
SETGET(AutoDetectChannelThreshold, int)
SETGET(SlotFreqRef, int)
SETGET(SlotTimeRef, int)
SETGET(ForceCodeGroup, int)
SETGET(SyncDLCode, int)
SETGET(SyncULCode, int)
SETGET(ScrambleCode, int)
SETGET(BasicMidambleCode, int)
SETGET(RefDataPatternType, int)
SETGET(BER_NumBitsToAnalyse, int)
SETGET(ClpcSteps, int)
SETGET(ClpcAutoMaxPowerThreshold, int)
SETGET(ClpcMaxPowerThreshold, double)
SETGET(ClpcMinPowerThreshold, double)
SETGET(ClpcStartTransientDuration, double)
SETGET(ClpcEndTransientDuration, double)
SETGET(SyncMode, int)
SETGET(UplinkSwitchPoint, int)
SETGET(Spectrum_FreqAxis_ScaleUnits, int)
SETGET(SpectrumMask_Type, int)
SETGET(AclrMode, int)
SETGET(Burst_RisingEdgeThreshold, float)
SETGET(Burst_FallingEdgeThreshold, float)
SETGET(IQDataMode, int)
SETGET(NumberOfTransmitMaskAverages, int)
SETGET_I(ChannelStatus, int)
SETGET_I(ChannelModulationType, int)
SETGET_I(ChannelSpreadingFactor, int)
SETGET_I(ChannelCode, int)
/* the stand-in device knows only the centre-frequency conflict: no channel is ever in conflict */
API(ChannelIsInCodeSpreadingFactorConflict_Get)(void *h, int c, int *v) { CHECK(h); *v = 0; return 0; }
API(ChannelIsInSpreadingFactorModulationConflict_Get)(void *h, int c, int *v) { CHECK(h); *v = 0; return 0; }
API(ChannelIsInOverlapConflict_Get)(void *h, int c, int *v) { CHECK(h); *v = 0; return 0; }
API(AclrUserFreqs_Set)(void *h, const double *f, int n) { CHECK(h); si_set_array(h, "AclrUserFreqs", 0, f, n); return 0; }
API(AclrUserFreqs_Get)(void *h, double *f, int n)
{
    CHECK(h);
    n = n < si_get_array(h, "AclrUserFreqs", 0, NULL, 0) ? n : si_get_array(h, "AclrUserFreqs", 0, NULL, 0);
    si_get_array(h, "AclrUserFreqs", 0, f, n);
    return 0;
}
API(NumberOfAclrUserFreqs_Get)(void *h, int *n) { CHECK(h); *n = si_get_array(h, "AclrUserFreqs", 0, NULL, 0); return 0; }
/* UARFCN sets and code ranges have no Set twin: N of the block, as counts and bounds */
RES_N(NumberOfUarfcnSets)
API(UarfcnSets_Get)(void *h, int *starts, int *stops, int *steps, int n)
{
    int r = fill_n(h, starts, n);
    if (!r) {
        fill_n(h, stops, n);
        fill_n(h, steps, n);
    }
    return r;
}
RANGE(SyncDLCode)
RANGE(SyncULCode)
RANGE(ScrambleCode)
RANGE(BasicMidambleCode)

/* results: floating values are P, integer values N, pass/fail PASS, flags and reasons 0 */
RESULT(ADCOverloaded, int, 0)
POWER(DwPtsPhaseCoding, float)
POWER(TimingError, float)
POWER(PeakCde, float)
POWER(PeakActiveCde, float)
POWER(MidamblePower, float)
POWER(TotalPower, float)
POWER(DataPower, float)
POWER(LeftDataPower, float)
POWER(RightDataPower, float)
POWER(FrequencyError, float)
RES_N(NumberOfAclrFreqsResults)
API(Aclr_Get)(void *h, double *aclr, int n)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        si_fill(aclr, n < si_block_n(h) ? n : si_block_n(h), si_block_p(h));
    return r;
}
POWER(Data_IQGainImbalance, float)
POWER(Data_IQOriginOffset, float)
POWER(Data_IQSkew, float)
POWER(Data_Rho, float)
POWER(Data_EvmPeak, float)
RES_N(Data_EvmPeakPosition)
POWER(Data_EvmRms, float)
POWER(Data_MagnitudeErrorPeak, float)
RES_N(Data_MagnitudeErrorPeakPosition)
POWER(Data_MagnitudeErrorRms, float)
POWER(Data_PhaseErrorPeak, float)
RES_N(Data_PhaseErrorPeakPosition)
POWER(Data_PhaseErrorRms, float)
POWER(Midamble_IQGainImbalance, float)
POWER(Midamble_IQOriginOffset, float)
POWER(Midamble_IQSkew, float)
POWER(Midamble_Rho, float)
POWER(Midamble_EvmPeak, float)
RES_N(Midamble_EvmPeakPosition)
POWER(Midamble_EvmRms, float)
POWER(Midamble_MagnitudeErrorPeak, float)
RES_N(Midamble_MagnitudeErrorPeakPosition)
POWER(Midamble_MagnitudeErrorRms, float)
POWER(Midamble_PhaseErrorPeak, float)
RES_N(Midamble_PhaseErrorPeakPosition)
POWER(Midamble_PhaseErrorRms, float)
RES_N(Midamble_NumMidShiftsDetected)
API(Midamble_MidShifts_Get)(void *h, int *shifts, int n) { return fill_n(h, shifts, n); }
RES_P(DetectedChannelThreshold, float)
RES_N(DetectedBasicMidambleCode)
RES_N(DetectedScrambleCode)
RES_N(NumberOfDetectedCodeChannelResults)
API(DetectedCodeChannelResults_Get)(void *h, int *codes, int *factors, int *modulations, int n)
{
    int r = fill_n(h, codes, n);
    if (!r) {
        fill_n(h, factors, n);
        fill_n(h, modulations, n);
    }
    return r;
}
POWER(OccupiedBandwidth, double)
RES_P(SpectrumMask_FailFreq, double)
RES_P(SpectrumMask_FailLevel, float)
RESULT(SpectrumMask_PassFail, int, PASS)
RES_P(SpectrumMask_RefLevel, float)
RESULT(TransmitMask_PassFail, int, PASS)
RES_N(TransmitMask_FailTime)
RES_P(TransmitMask_FailLevel, float)
POWER(TransmitMask_OnPower, float)
POWER(TransmitMask_OffPower, float)
POWER(TransmitMask_LeadingOffPower, float)
POWER(TransmitMask_TrailingOffPower, float)
RES_P(BER_BitErrorRate, float)
RES_N(BER_NumBitsAnalysed)
RES_N(BER_NumBitsInError)
RES_P(BER_BlockErrorRate, float)
RES_N(BER_NumBlocksAnalysed)
RES_N(BER_NumBlocksInError)
RESULT(ClpcPassFail, int, PASS)
RES_P(ClpcMaxPower, double)
RES_P(ClpcMinPower, double)
RESULT(ClpcFailReason, int, 0)

/* traces */
TRACE(CompositeReferenceIQ)
TRACE(CompositeMeasuredIQ)
TRACE_V(CodeDomainPower)
TRACE_V(CodeDomainError)
TRACE_V(RawSpectrum)
TRACE_V(SpectrumForMask)
TRACE(SpectrumMaskVsFreq)
TRACE(SpectrumMaskFailVsFreq)
TRACE_V(Aclr)
TRACE(Ccdf)
TRACE_V(EvmVsChip)
TRACE_V(PowerForTransmitMask)
TRACE(TransmitMaskVsTime)
TRACE(TransmitMaskFailVsTime)
TRACE_V(CapturePowerVsTime)
TRACE(ClpcAbsolutePowerVsSlot)
TRACE(ClpcAbsolutePowerUpperLimit)
TRACE(ClpcAbsolutePowerLowerLimit)
TRACE(ClpcAbsolutePowerUpperLimitTenSlots)
TRACE(ClpcAbsolutePowerLowerLimitTenSlots)
TRACE(ClpcRelativePowerVsSlot)
TRACE(ClpcRelativePowerVsTenSlots)
TRACE(ClpcRelativePowerUpperLimit)
TRACE(ClpcRelativePowerLowerLimit)
TRACE(ClpcRelativePowerUpperLimitTenSlots)
TRACE(ClpcRelativePowerLowerLimitTenSlots)
TRACE(ClpcPassFailVsSlot)
TRACE(ClpcPassFailVsTenSlots)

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
RESULT(CaptureData_CentreFrequency, double, si_get(h, "CaptureFrequency", 0))
RES_P(CaptureData_SamplingFrequency, double)
RES_P(CaptureData_CorrectionFactor, float)
API(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
API(CaptureData_Save)(void *h, const char *path) { int r = si_result(h, SI_NO_RESULT_MEASURE); return r ? r : si_capture_save(h, path); }
