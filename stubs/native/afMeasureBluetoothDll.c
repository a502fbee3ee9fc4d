/*
 * Plain stand-in for afMeasureBluetoothDll.dll, the maker's Bluetooth measurement DLL, which is not
 * to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.Bluetooth wrapper calls. Not the maker's code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level (the DUT output level) less the input loss, a centre-frequency (DUT output
 * frequency) conflict outside 0 to 6 GHz. What this file adds:
 *  - the aliased setters (CentreFrequency / DUTOutputFrequency, RefLevel / DUTOutputLevel,
 *    ChannelNum / DUTOutputChannel) set one value each;
 *  - the centre-frequency conflict also reaches the measurement-conflict callbacks, and the setter
 *    returns MeasureWarning.ParameterConflicted while it stands; a conflict id is the parameter's id;
 *  - a successful start with the trigger synchronised to the ARB file reports the loading of that
 *    one file to the ARB-file callback (1 of 1 files) when a signal generator is assigned, and
 *    returns BluetoothWarning.MeasurementNotSynchronised when none is;
 *  - the total input offset adds the loss that the input-loss handler returns at the centre
 *    frequency, the total output offset the loss that the output-loss handler returns at the DUT
 *    input frequency;
 *  - a results set is the object's own handle, a duplicate a new object holding a copy of it and
 *    its capture.
 */
#include "standin.h"
#include <stdint.h>
#include <string.h>
#define DLL "afMeasureBluetoothDll"

#define PARAM_CENTRE 3          /* BluetoothParamId.DUTOutputFrequency (CentreFrequency) */
#define PARAM_COUNT 45          /* BluetoothParamId 0 .. 44 */
#define MEAS_COUNT 73           /* BluetoothMeasId 0 .. 72 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define NOT_SYNCHRONISED 0x4000 /* BluetoothWarning.MeasurementNotSynchronised */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */

#define API(name) EXPORT int afMeasureBluetoothDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define IX(a, b) ((a) * 256 + (b)) /* one index from measurement id and ResultType */

/* a setting: Set stores it under a name, Get hands it back (0 where nothing was set) */
#define SETGET_AS(name, key, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, key, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, key, 0); return 0; }
#define SETGET(name, T) SETGET_AS(name, #name, T)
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
    CHECK(h);
    return si_set_centre_meas(h, PARAM_CENTRE, frequency, MEAS_COUNT) ? PARAMETER_CONFLICTED : 0;
}

/* the loss that the installed handler ("GetLoss" or "GetOutputLoss") returns at the frequency set under key */
static float loss_at(void *h, const char *name, const char *key)
{
    void *user;
    si_getloss_t loss = (si_getloss_t)si_get_cb(h, name, 0, &user);
    return loss ? loss(user, si_get(h, key, 0)) : 0;
}

/* a results set of the object: its own handle, once a block is captured */
static int results_set(void *h, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        *set = h;
    return r;
}

/* fills a float array of the caller's length with P, no further than the block's N */
static int fill_p(void *h, float *out, int length)
{
    int k, r = si_result(h, SI_NO_RESULT_MEASURE);
    for (k = 0; !r && out && k < length && k < si_block_n(h); k++)
        out[k] = (float)si_block_p(h);
    return r;
}

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* ends a conflict (the centre frequency returns to 0) and forgets the capture and its results; the other
 * settings stay */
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
    if (!si_get(h, "Trigger_SyncToArbFile", 0))
        return 0;
    if (!si_any(h, "SigGen"))
        return NOT_SYNCHRONISED;
    arb = (arbfile_t)si_get_cb(h, "ARBFile", 0, &user);
    if (arb)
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
API(ResultTypes_Set)(void *h, int m, int types) { CHECK(h); si_set(h, "ResultTypes", m, types); return 0; }
API(ResultTypes_Get)(void *h, int m, int *types) { CHECK(h); *types = (int)si_get(h, "ResultTypes", m); return 0; }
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
/* PSK blocks: the captures since the count was last reset */
API(ResetPskBlockCount)(void *h) { CHECK(h); si_set(h, "PskBlocksReset", 0, si_get(h, "Captures", 0)); return 0; }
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
API(TotalInputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0) + loss_at(h, "GetLoss", "CentreFrequency"); return 0; }
API(TotalOutputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "OutputOffset", 0) + loss_at(h, "GetOutputLoss", "DUTInputFrequency"); return 0; }
API(CentreFrequency_Set)(void *h, double frequency) { return centre(h, frequency); }
API(DUTOutputFrequency_Set)(void *h, double frequency) { return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
API(DUTOutputFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
SETGET_AS(RefLevel, "RefLevel", float)
SETGET_AS(DUTOutputLevel, "RefLevel", float)
SETGET_AS(ChannelNum, "DUTOutputChannel", int)
SETGET(DUTOutputChannel, int)
SETGET(DUTOutputLEChannel, int)
SETGET(DUTInputFrequency, double)
SETGET(DUTInputChannel, int)
SETGET(DUTInputLEChannel, int)
SETGET(DUTInputLevel, float)
SETGET(HeadroomLevel, float)
SETGET(AttenuatorMode, int)
SETGET(InputOptimization, int)
SETGET(RFPreAmp_Enabled, int)
SETGET(RFAttenuation, int)
API(RFCurrentPreAmp_Enabled_Get)(void *h, int *state) { CHECK(h); *state = (int)si_get(h, "RFPreAmp_Enabled", 0); return 0; }
API(RFCurrentAttenuation_Get)(void *h, int *attenuation) { CHECK(h); *attenuation = (int)si_get(h, "RFAttenuation", 0); return 0; }
RES_N(RFAttenuationStep)
RES_P(CurrentMeasurementSpan, double)
SETGET(MinCaptureTime, double)
SETGET(Trigger_Delay, double)
SETGET(Trigger_ExternalSource, int)
SETGET(Trigger_Level, float)
SETGET(Trigger_Source, int)
SETGET(Trigger_Polarity, int)
SETGET(Trigger_SyncToArbFile, int)

/* Bluetooth settings */
SETGET(PacketType, int)
SETGET(PayloadLength, int)
SETGET(PayloadPattern, int)
SETGET(Impairments, int)
SETGET(BER_NumBitsToAnalyse, int)
SETGET(IQDataMode, int)
SETGET(Burst_PreTriggerTime, float)
SETGET(Burst_MinimumOnTime, float)
SETGET(Burst_MinimumOffTime, float)
SETGET(Burst_IntegrationTime, float)
SETGET(Burst_IntegrationSkipTime, float)
SETGET(Burst_ComparatorDelay, int)
SETGET(Burst_RisingEdgeThreshold, float)
SETGET(Burst_FallingEdgeThreshold, float)
SETGET(GatedBurstStartPercent, float)
SETGET(GatedBurstEndPercent, float)
SETGET(PskMaximumBlockCount, int)
SETGET(PskDevmThreshold, float)
SETGET(FrequencyBandCentre, double)
SETGET(FrequencyBandBandwidth, double)
SETGET(TimeScaling, int)
SETGET(Spectrum_FreqAxis_Units, int)

/* results: floating values are P, integer values N, flags 0; the cumulative PSK block count counts
 * the captures since ResetPskBlockCount */
RESULT(ADCOverloaded, int, 0)
POWER(OccupiedBandwidth, double)
POWER(Burst_Position, double)
POWER(Burst_Length, double)
POWER(BurstProfile_PeakPower, float)
POWER(BurstProfile_AveragePower, float)
POWER(BurstProfile_RisingEdgeTime, double)
POWER(BurstProfile_FallingEdgeTime, double)
POWER(Gfsk_BurstPosition, double)
POWER(Gfsk_BurstLength, double)
POWER(Gfsk_AveragePower, float)
POWER(Gfsk_PeakPower, float)
POWER(Psk_BurstPosition, double)
POWER(Psk_BurstLength, double)
POWER(Psk_AveragePower, float)
POWER(Edr_RelativeTxPower, float)
POWER(Psk_PacketDevmMaxRms, float)
POWER(Psk_PacketDevmPeak, float)
POWER(Psk_PacketDevmPc99, float)
POWER(Psk_PacketDevmThresholdResult, float)
RES_P(Psk_OriginOffsetMax_Percent, float)
RES_P(Psk_OriginOffsetMax_dB, float)
RES_P(Psk_OriginOffsetMin_Percent, float)
RES_P(Psk_OriginOffsetMin_dB, float)
RES_P(Psk_OriginOffsetAverage_Percent, float)
RES_P(Psk_OriginOffsetAverage_dB, float)
POWER(Edr_PacketInitialFreqError, float)
RES_P(Edr_PacketMaxBlockFreqError, float)
RES_P(Edr_PacketMaxTotalFreqError, float)
RESULT(Psk_CumulativeBlockCount, int, si_get(h, "Captures", 0) - si_get(h, "PskBlocksReset", 0))
RES_P(Psk_CumulativeDevmMaxRms, float)
RES_P(Psk_CumulativeDevmPeak, float)
RES_P(Psk_CumulativeDevmPc99, float)
RES_P(Psk_CumulativeDevmThresholdResult, float)
RES_P(Edr_CumulativeMaxInitialFreqError, float)
RES_P(Edr_CumulativeMaxBlockFreqError, float)
RES_P(Edr_CumulativeMaxTotalFreqError, float)
POWER(CW_FreqOffset, double)
POWER(CW_AveragePower, float)
POWER(Minus20dBBandwidth, double)
POWER(PowerDensity, float)
POWER(FrequencyBandPower, float)
POWER(MinGatedBurstPower, float)
POWER(MaxGatedBurstPower, float)
POWER(AverageGatedBurstPower, float)
RES_P(GatedBurstPowerStdDeviation, float)
POWER(InitialCarrierFrequencyTolerance, float)
POWER(MaxCarrierFreqDrift, float)
POWER(MaxCarrierFreqDriftRate, float)
RES_N(NumFrequencyDriftValues)
API(FrequencyDriftValues_Get)(void *h, float *v, int n) { return fill_p(h, v, n); }
RES_N(DeltaF1PacketCount)
RES_N(NumDeltaF1MaxValues)
API(DeltaF1MaxValues_Get)(void *h, float *v, int n) { return fill_p(h, v, n); }
POWER(DeltaF1Average, float)
RES_N(DeltaF2PacketCount)
RES_N(NumDeltaF2MaxValues)
API(DeltaF2MaxValues_Get)(void *h, float *v, int n) { return fill_p(h, v, n); }
POWER(DeltaF2Average, float)
POWER(DeltaFRatio, float)
POWER(DeltaF2MaxPassRate, float)
RES_N(BER_NumBitsAnalysed)
RES_P(BER_BitErrorRate, float)
RES_N(BER_NumErrorBits)
RES_N(BER_NumPacketsAnalysed)
RES_P(BER_PacketErrorRate, float)
RES_N(BER_NumErrorPackets)
RES_N(BER_NumInvalidPackets)
RES_N(BER_NumMissingPackets)
RES_N(BER_NumCRCErrorPackets)

/* traces */
TRACE_V(BurstSpectrum)
TRACE(PowerVsTime)
TRACE_V(CapturePowerVsTime)
TRACE_V(FreqVsTime)
TRACE(IdealPskConstellation)
TRACE(MeasuredPskConstellation)
TRACE_V(PskDevmVsSymbol)
TRACE_V(AdjacentChannelPower)
TRACE_V(EdrSpuriousEmissions)
TRACE_V(LESpectralEmissions)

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
