/*
 * Plain stand-in for afMeasure1xEvdoRDll.dll, the maker's 1xEV-DO reverse link measurement DLL, which
 * is not to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.1xEvdoR wrapper calls. Not the
 * maker's code. The simulated device and its capture are the core's (si_measure_start).
 */
#include "standin.h"
#define DLL "afMeasure1xEvdoRDll"
#define F(NAME) afMeasure1xEvdoRDll_##NAME

#define CENTRE_FREQUENCY_ID 2 /* _1xEvdoRParamId.CentreFrequency */
#define NUM_PARAM_IDS 32 /* _1xEvdoRParamId runs 0 to 31 */
#define NUM_MEAS_IDS 54 /* _1xEvdoRMeasID runs 0 to 53 */
#define PARAMETER_CONFLICTED 1 /* MeasureWarning.ParameterConflicted */
#define PER_TYPE(id, type) ((id) * 1000 + (type)) /* index of a value per measurement id and ResultType */

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int F(NAME##_Set)(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int F(NAME##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a Get handing back what another name stored */
#define READ(NAME, T, KEY) EXPORT int F(NAME)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, KEY, 0); return 0; }
/* a result with no Set twin: the captured block's power P (floating) or sample count N (integer) */
#define RESULT(NAME, T, VALUE) \
    EXPORT int F(NAME)(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))
/* a refined result and its value per ResultType: both P */
#define RES_PV(NAME, T) RES_P(NAME##_Get, T) \
    EXPORT int F(NAME##_GetValue)(void *h, int type, T *v) { return F(NAME##_Get)(h, v); }
/* a trace: its length N and its points */
#define TRACE(NAME) RES_N(NAME##_GetTraceLength) \
    EXPORT int F(NAME##_GetTrace)(void *h, double *x, double *y, int n) \
    { int r = si_result(h, SI_NO_RESULT_MEASURE); if (r == 0) si_trace(h, 0, x, y, n); return r; }
/* a trace and its points per ResultType */
#define TRACE_V(NAME) TRACE(NAME) \
    EXPORT int F(NAME##_GetTraceValue)(void *h, int type, double *x, double *y, int n) { return F(NAME##_GetTrace)(h, x, y, n); }

EXPORT int F(CreateObject)(void **h) { *h = si_create(); return 0; }
EXPORT int F(DestroyObject)(void *h) { return si_destroy(h); }

EXPORT int F(GetVersion)(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int F(GetErrorMsgLength)(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int F(GetErrorMsg)(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

/* Reset drops the captured block and its results */
EXPORT int F(Reset)(void *h)
{
    CHECK(h);
    si_clear_block(h);
    si_set(h, "ResultsAvailable", 0, 0);
    return 0;
}

/* the digitizer */
EXPORT int F(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int freqStandardIsInternal)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, (lo && *lo) || (rf && *rf));
    return 0;
}

EXPORT int F(AssignDigitizerByInstance)(void *h, void *digitizer)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, digitizer != NULL);
    si_set(h, "DigitizerHandle", 0, (double)(intptr_t)digitizer);
    return 0;
}

/* hands back the digitizer that was assigned by instance */
EXPORT int F(UnassignDigitizerByInstance)(void *h, void **digitizer)
{
    CHECK(h);
    *digitizer = (void *)(intptr_t)si_get(h, "DigitizerHandle", 0);
    si_set(h, "Digitizer", 0, 0);
    si_set(h, "DigitizerHandle", 0, 0);
    return 0;
}

/* the references count as locked while a digitizer is assigned */
EXPORT int F(RFReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }
EXPORT int F(DigitizerReferenceLocked_Get)(void *h, int *locked) { CHECK(h); *locked = si_any(h, "Digitizer"); return 0; }

EXPORT int F(FenmeniaPrivateData_Set)(void *h, void *data)
{
    CHECK(h);
    si_set(h, "FenmeniaPrivateData", 0, (double)(intptr_t)data);
    return 0;
}

/* the stand-in has no test interface */
EXPORT int F(TestInterface_Get)(void *h, void **data)
{
    CHECK(h);
    *data = NULL;
    return 0;
}

/* conflicts: a conflict's id is the id of the parameter in conflict ("Conflict", set by si_set_centre) */
static int conflicts(void *h, int paramId, int *ids, int max)
{
    int k, n = 0;
    for (k = 0; k < NUM_PARAM_IDS; k++)
        if ((paramId < 0 || k == paramId) && si_get(h, "Conflict", k) != 0) {
            if (ids && n < max)
                ids[n] = k;
            n++;
        }
    return n;
}

EXPORT int F(GetParamValidity)(void *h, int id, int *valid) { CHECK(h); *valid = conflicts(h, id, NULL, 0) == 0; return 0; }
EXPORT int F(GetParamNumConflicts)(void *h, int id, int *n) { CHECK(h); *n = conflicts(h, id, NULL, 0); return 0; }
EXPORT int F(GetParamConflicts)(void *h, int id, int *ids, int length, int *n) { CHECK(h); *n = conflicts(h, id, ids, length); return 0; }
/* a parameter in conflict stops every measurement (si_measure_start) */
EXPORT int F(GetMeasValidity)(void *h, int id, int *valid) { CHECK(h); *valid = conflicts(h, -1, NULL, 0) == 0; return 0; }
EXPORT int F(GetMeasNumConflicts)(void *h, int id, int *n) { CHECK(h); *n = conflicts(h, -1, NULL, 0); return 0; }
EXPORT int F(GetMeasConflicts)(void *h, int id, int *ids, int length, int *n) { CHECK(h); *n = conflicts(h, -1, ids, length); return 0; }
EXPORT int F(GetNumParamsAssociatedWithConflict)(void *h, int conflictId, int *n) { CHECK(h); *n = conflicts(h, conflictId, NULL, 0); return 0; }
EXPORT int F(GetParamsAssociatedWithConflict)(void *h, int conflictId, int *ids, int length, int *n)
{
    CHECK(h);
    *n = conflicts(h, conflictId, ids, length);
    return 0;
}

/* callbacks (a NULL handler removes one) */
EXPORT int F(InstallParamConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "ParamConflict", id, fn, user); return 0; }
EXPORT int F(RemoveParamConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "ParamConflict", id, NULL, NULL); return 0; }
EXPORT int F(InstallMeasConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "MeasConflict", id, fn, user); return 0; }
EXPORT int F(RemoveMeasConflictCallback)(void *h, int id, void *fn, void *user) { CHECK(h); si_set_cb(h, "MeasConflict", id, NULL, NULL); return 0; }
EXPORT int F(InstallMeasAbortedCallback)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "Aborted", 0, fn, user); return 0; }
EXPORT int F(Measurement_InstallResultsAvailableCallback)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "ResultsAvailable", 0, fn, user); return 0; }
EXPORT int F(InstallGetInputLossHandler)(void *h, void *fn, void *user) { CHECK(h); si_set_cb(h, "GetLoss", 0, fn, user); return 0; }

/* running: the stand-in captures and analyses within Measurement_Start, so it is idle, not running, after it */
EXPORT int F(Measurement_Start)(void *h) { return si_measure_start(h); }
EXPORT int F(Measurement_Abort)(void *h) { return si_measure_abort(h); }
EXPORT int F(Measurement_CaptureState_Get)(void *h, int *state) { CHECK(h); *state = 1; return 0; }
EXPORT int F(Measurement_RunState_Get)(void *h, int *running) { CHECK(h); *running = 0; return 0; }
PAIR(Measurement_RunMode, int)
READ(Measurement_ResultsAvailable_Get, int, "ResultsAvailable")
/* new results: captures not yet taken as a results set */
EXPORT int F(Measurement_NewResultsAvailable_Get)(void *h, int *v) { CHECK(h); *v = si_get(h, "Captures", 0) > si_get(h, "Taken", 0); return 0; }

/* per measurement id (and ResultType): a Set reaches every id where the id is All (-1), and each type
 * bit it sets (si_set_meas); a Get reads one id and one type */
EXPORT int F(Measurement_Enabled_Set)(void *h, int id, int state) { CHECK(h); si_set_meas(h, "Enabled", id, 0, state, NUM_MEAS_IDS, 0); return 0; }
EXPORT int F(Measurement_Enabled_Get)(void *h, int id, int *state) { CHECK(h); *state = (int)si_get(h, "Enabled", id); return 0; }
EXPORT int F(ResultTypes_Set)(void *h, int id, int types) { CHECK(h); si_set(h, "ResultTypes", id, types); return 0; }
EXPORT int F(ResultTypes_Get)(void *h, int id, int *types) { CHECK(h); *types = (int)si_get(h, "ResultTypes", id); return 0; }
/* the result types the stand-in gives for a measurement are those asked for */
EXPORT int F(ValidResultTypes_Get)(void *h, int id, int *types) { return F(ResultTypes_Get)(h, id, types); }
EXPORT int F(MaxIterationCount_Set)(void *h, int id, int types, int v) { CHECK(h); si_set_meas(h, "MaxIterationCount", id, types, v, NUM_MEAS_IDS, PER_TYPE(1, 0)); return 0; }
EXPORT int F(MaxIterationCount_Get)(void *h, int id, int type, int *v) { CHECK(h); *v = (int)si_get(h, "MaxIterationCount", PER_TYPE(id, type)); return 0; }
EXPORT int F(StatisticsOptions_Set)(void *h, int id, int types, int v) { CHECK(h); si_set_meas(h, "StatisticsOptions", id, types, v, NUM_MEAS_IDS, PER_TYPE(1, 0)); return 0; }
EXPORT int F(StatisticsOptions_Get)(void *h, int id, int type, int *v) { CHECK(h); *v = (int)si_get(h, "StatisticsOptions", PER_TYPE(id, type)); return 0; }
/* iterations: the captures since the count was last reset for that measurement id and ResultType */
EXPORT int F(Reset_IterationCount)(void *h, int id, int types)
{
    CHECK(h);
    si_set_meas(h, "IterationsReset", id, types, si_get(h, "Captures", 0), NUM_MEAS_IDS, PER_TYPE(1, 0));
    return 0;
}
EXPORT int F(IterationCount_Get)(void *h, int id, int type, int *v)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (r == 0)
        *v = (int)(si_get(h, "Captures", 0) - si_get(h, "IterationsReset", PER_TYPE(id, type)));
    return r;
}

/* RF front end and trigger */
PAIR(InputOffset, float)
READ(TotalInputOffset_Get, float, "InputOffset")
PAIR(RefLevel, float)
PAIR(HeadroomLevel, float)
PAIR(AttenuatorMode, int)
PAIR(InputOptimization, int)
PAIR(RFPreAmp_Enabled, int)
READ(RFCurrentPreAmp_Enabled_Get, int, "RFPreAmp_Enabled")
PAIR(RFAttenuation, int)
READ(RFCurrentAttenuation_Get, int, "RFAttenuation")
PAIR(MinCaptureTime, double)
PAIR(Trigger_Delay, double)
PAIR(Trigger_ExternalSource, int)
PAIR(Trigger_Level, float)
PAIR(Trigger_Source, int)
PAIR(Trigger_Polarity, int)

/* a centre frequency that starts or keeps a conflict comes back as the warning ParameterConflicted;
 * its start and end reach the measurement-conflict callbacks */
EXPORT int F(CentreFrequency_Set)(void *h, double f)
{
    CHECK(h);
    return si_set_centre_meas(h, CENTRE_FREQUENCY_ID, f, NUM_MEAS_IDS) ? PARAMETER_CONFLICTED : 0;
}
READ(CentreFrequency_Get, double, "CentreFrequency")

/* 1xEV-DO settings */
PAIR(SlotNumber, int)
PAIR(AnalysisMode, int)
PAIR(BandClass, int)
PAIR(ChannelNum, int)
PAIR(ModulationType, int)
PAIR(PhysicalLayerSubType, int)
PAIR(RriDecodeMode, int)
PAIR(Spectrum_FreqAxis_Units, int)
PAIR(SpectralMask_Type, int)
PAIR(MultiCarrier_SpectralMask_Type, int)
PAIR(AcprSpecMode, int)
PAIR(ChannelDetectThreshold, float)
PAIR(CodeMaskI, double)
PAIR(CodeMaskQ, double)
PAIR(QPSK_NumSymbols, int)
PAIR(IQDataMode, int)

EXPORT int F(Carrier_Measure_Set)(void *h, int carrier, int enable) { CHECK(h); si_set(h, "CarrierMeasure", carrier, enable); return 0; }
EXPORT int F(Carrier_Measure_Get)(void *h, int carrier, int *enable) { CHECK(h); *enable = (int)si_get(h, "CarrierMeasure", carrier); return 0; }

/* arrays: Get writes no more than the stored count */
static int get_array(void *h, const char *name, double *out, int length)
{
    int n = si_get_array(h, name, 0, NULL, 0);
    si_get_array(h, name, 0, out, length < n ? length : n);
    return n;
}

#define ARRAY(NAME, KEY) \
    EXPORT int F(NAME##_Set)(void *h, const double *v, int n) { CHECK(h); si_set_array(h, KEY, 0, v, n); return 0; } \
    EXPORT int F(NAME##_Get)(void *h, double *v, int n) { CHECK(h); get_array(h, KEY, v, n); return 0; }
#define COUNT(NAME, KEY) EXPORT int F(NAME)(void *h, int *n) { CHECK(h); *n = get_array(h, KEY, NULL, 0); return 0; }

ARRAY(AcprSpec_UserDefined, "AcprSpec")
COUNT(AcprSpec_NumUserDefinedPoints_Get, "AcprSpec")
ARRAY(CarrierOffsets, "CarrierOffsets")
COUNT(NumCarrierOffsets_Get, "CarrierOffsets")
COUNT(SpectralMask_NumUserDefinedPoints_Get, "SpectralMaskFreqs")

EXPORT int F(SpectralMask_UserDefined_Set)(void *h, const double *freqs, const float *levels, int n)
{
    int k;
    CHECK(h);
    si_set_array(h, "SpectralMaskFreqs", 0, freqs, n);
    for (k = 0; k < n; k++)
        si_set(h, "SpectralMaskLevels", k, levels[k]);
    return 0;
}

EXPORT int F(SpectralMask_UserDefined_Get)(void *h, double *freqs, float *levels, int length)
{
    int k, n;
    CHECK(h);
    n = get_array(h, "SpectralMaskFreqs", freqs, length);
    for (k = 0; k < length && k < n; k++)
        levels[k] = (float)si_get(h, "SpectralMaskLevels", k);
    return 0;
}

/* queries with no Set twin: N points of P, once a block is captured */
RES_N(SpectralMask_NumPreDefinedPoints_Get)
EXPORT int F(SpectralMask_PreDefined_Get)(void *h, double *freqs, float *levels, int length)
{
    int k, r = si_result(h, SI_NO_RESULT_MEASURE);
    if (r != 0)
        return r;
    if (length > si_block_n(h))
        length = si_block_n(h);
    si_fill(freqs, length, si_block_p(h));
    for (k = 0; k < length; k++)
        levels[k] = (float)si_block_p(h);
    return 0;
}

RES_N(NumChannelSets_Get)
EXPORT int F(ChannelSets_Get)(void *h, int *start, int *stop, int *step, int length)
{
    int k, r = si_result(h, SI_NO_RESULT_MEASURE);
    for (k = 0; r == 0 && k < length && k < si_block_n(h); k++)
        start[k] = stop[k] = step[k] = si_block_n(h);
    return r;
}
RES_N(RFAttenuationStep_Get)

/* results sets: the object itself, or a copy of it and its capture for one carrier */
EXPORT int F(ResultsSet_Get)(void *h, void **set) { CHECK(h); *set = h; si_set(h, "Taken", 0, si_get(h, "Captures", 0)); return 0; }

static int copy_set(void *h, int carrier, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (r != 0)
        return r;
    *set = si_duplicate(h);
    si_set(*set, "CarrierIndex", 0, carrier);
    return 0;
}

EXPORT int F(ResultsSetDuplicate_Get)(void *h, void **set) { return copy_set(h, (int)si_get(h, "CarrierIndex", 0), set); }
EXPORT int F(Carrier_ResultsSet_Get)(void *h, int carrier, void **set) { return copy_set(h, carrier, set); }
/* the carriers measured are those the carrier offsets set */
RESULT(NumCarriers_Get, int, get_array(h, "CarrierOffsets", NULL, 0))
RESULT(CarrierIndex_Get, int, si_get(h, "CarrierIndex", 0))

/* results */
RESULT(ADCOverloaded_Get, int, 0)
/* the wrapper reads the mask result as a flag: non-zero is a pass */
RESULT(SpectralMask_PassFail_Get, int, 1)
RES_P(SpectralMask_FailFreq_Get, double)
RES_P(SpectralMask_FailLevel_Get, float)
RES_P(SpectralMask_FailLevelError_Get, float)
RES_N(SpectralMask_NumFailPoints_Get)
RES_N(AnalysedSlotNumber_Get)
RES_N(ModAcc_PayloadIndex_Get)
RES_N(ModAcc_SubPacketIndex_Get)
RES_PV(AveragePower, float)
RES_PV(ChannelPower, float)
RES_PV(ModAcc_Rho, float)
RES_PV(ModAcc_EvmRms, float)
RES_PV(ModAcc_EvmPeak, float)
RES_PV(ModAcc_FreqError, float)
RES_PV(ModAcc_CodeDomainErrorIPeak, float)
RES_PV(ModAcc_CodeDomainErrorQPeak, float)
RES_PV(ModAcc_PhaseErrorRms, float)
RES_PV(ModAcc_PhaseErrorPeak, float)
RES_PV(ModAcc_MagnitudeErrorRms, float)
RES_PV(ModAcc_MagnitudeErrorPeak, float)
RES_PV(ModAcc_CarrierLeak, float)
RES_PV(ModAcc_AckPower, float)
RES_PV(ModAcc_AckPilotRatio, float)
RES_PV(ModAcc_AuxPower, float)
RES_PV(ModAcc_AuxPilotRatio, float)
RES_PV(ModAcc_DataPower, float)
RES_PV(ModAcc_DataPilotRatio, float)
RES_PV(ModAcc_DrcPower, float)
RES_PV(ModAcc_DrcPilotRatio, float)
RES_PV(ModAcc_DscPower, float)
RES_PV(ModAcc_DscPilotRatio, float)
RES_PV(ModAcc_PilotPower, float)
RES_PV(ModAcc_RriPower, float)
RES_PV(ModAcc_RriPilotRatio, float)
RES_PV(ModAcc_TransmitTimeError, double)
RES_PV(QPSK_EvmRms, float)
RES_PV(QPSK_EvmPeak, float)
RES_PV(QPSK_FreqError, float)
RES_PV(QPSK_OriginOffset, float)

/* traces */
TRACE_V(Acpr)
TRACE_V(SpectrumForMask)
TRACE_V(PowerVsFreq)
TRACE_V(RawSpectrum)
TRACE_V(CapturePowerVsTime)
TRACE_V(ModAcc_CodeDomainPowerI)
TRACE_V(ModAcc_CodeDomainPowerQ)
TRACE_V(ModAcc_CodeDomainErrorI)
TRACE_V(ModAcc_CodeDomainErrorQ)
TRACE(ModAcc_CompositeMeasuredIQ)
TRACE(ModAcc_CompositeReferenceIQ)
TRACE(QPSK_MeasuredIQ)
TRACE(QPSK_ReferenceIQ)
TRACE(SpectralMaskVsFreq)
TRACE(SpectralMask_FailPoints)
TRACE(Ccdf)

/* capture data: the captured samples (none once cleared) */
EXPORT int F(CaptureData_IQData_GetLength)(void *h, int *length) { CHECK(h); *length = si_block_n(h); return 0; }

EXPORT int F(CaptureData_IQData_Get)(void *h, float *i, float *q, int length)
{
    const float *bi = si_block_i(h), *bq = si_block_q(h);
    int k;
    CHECK(h);
    for (k = 0; k < length && k < si_block_n(h); k++) {
        i[k] = bi[k];
        q[k] = bq[k];
    }
    return 0;
}

RESULT(CaptureData_CentreFrequency_Get, double, si_get(h, "CentreFrequency", 0))
RES_P(CaptureData_SamplingFrequency_Get, double)
RES_P(CaptureData_CorrectionFactor_Get, float)
EXPORT int F(CaptureData_Clear)(void *h) { CHECK(h); si_clear_block(h); return 0; }
EXPORT int F(CaptureData_Save)(void *h, const char *filename) { return si_capture_save(h, filename); }
