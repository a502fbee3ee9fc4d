/*
 * Plain stand-in for af1xEvdoRDll.dll, the maker's 1xEV-DO reverse link analysis DLL, which is not
 * to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.1xEvdoR wrapper calls. Not the maker's code.
 */
#include "standin.h"
#define DLL "af1xEvdoRDll"

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int af1xEvdoRDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int af1xEvdoRDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a result with no Set twin: the block's power P (floating) or sample count N (integer) */
#define RESULT(NAME, T, VALUE) \
    EXPORT int af1xEvdoRDll_##NAME(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))

EXPORT int af1xEvdoRDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int af1xEvdoRDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int af1xEvdoRDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

/* the wrapper passes the end index (not a count) as nNumIQ */
EXPORT int af1xEvdoRDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int af1xEvdoRDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int af1xEvdoRDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseOffset + analyseNumber, tag, key);
}

EXPORT int af1xEvdoRDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber);
    return 0;
}

EXPORT int af1xEvdoRDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int af1xEvdoRDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int af1xEvdoRDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int af1xEvdoRDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int af1xEvdoRDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

EXPORT int af1xEvdoRDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int af1xEvdoRDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

/* setup */
EXPORT int af1xEvdoRDll_SetCarrierFrequencies(void *h, double *carrierFreqs, int numCarriers)
{
    CHECK(h);
    si_set_array(h, "CarrierFrequencies", 0, carrierFreqs, numCarriers);
    return 0;
}

EXPORT int af1xEvdoRDll_GetCarrierFrequencies(void *h, double *carrierFreqs, int numCarriers)
{
    CHECK(h);
    si_get_array(h, "CarrierFrequencies", 0, carrierFreqs, numCarriers);
    return 0;
}

/* the number of carrier frequencies set */
EXPORT int af1xEvdoRDll_NumCarriers_Get(void *h, int *numCarriers)
{
    CHECK(h);
    *numCarriers = si_get_array(h, "CarrierFrequencies", 0, NULL, 0);
    return 0;
}

PAIR(CarrierIndex, int)
PAIR(DigitizerSpan, double)
PAIR(MeasurementSpan, double)
PAIR(Spectrum_StitchIndex, int)
PAIR(SamplingFreq, double)
PAIR(AnalysisMode, int)
PAIR(ActiveChannels, int)
PAIR(SlotNumber, int)
PAIR(ChannelDetectMode, int)
PAIR(ChannelDetectThreshold, float)
PAIR(LevelCal, float)
PAIR(AcprSpec, int)
PAIR(MaskType, int)
PAIR(FreqAxis_Centre, double)
PAIR(DigitizerCentreFreq, double)
PAIR(FreqAxis_Units, int)
PAIR(PhysicalLayerSubType, int)
PAIR(ModulationType, int)
PAIR(RRIDecodeMode, int)
PAIR(NumQPSKSymbols, int)

EXPORT int af1xEvdoRDll_SetLongCodeMasks(void *h, double imask, double qmask)
{
    CHECK(h);
    si_set(h, "LongCodeMask", 0, imask);
    si_set(h, "LongCodeMask", 1, qmask);
    return 0;
}

EXPORT int af1xEvdoRDll_GetLongCodeMasks(void *h, double *imask, double *qmask)
{
    CHECK(h);
    *imask = si_get(h, "LongCodeMask", 0);
    *qmask = si_get(h, "LongCodeMask", 1);
    return 0;
}

/* five ACPR frequencies (the wrapper passes no count) */
EXPORT int af1xEvdoRDll_SetAcprFreqs(void *h, double *acprFreqs)
{
    CHECK(h);
    si_set_array(h, "AcprFreqs", 0, acprFreqs, 5);
    return 0;
}

EXPORT int af1xEvdoRDll_SetUserMaskPoints(void *h, double *maskFreqs, float *maskLevels, int numMaskPoints)
{
    int k;
    CHECK(h);
    si_set_array(h, "UserMaskFreqs", 0, maskFreqs, numMaskPoints);
    for (k = 0; k < numMaskPoints; k++)
        si_set(h, "UserMaskLevels", k, maskLevels[k]);
    return 0;
}

/* values with no Set twin: P (floating) or N (integer) of the analysed block */
EXPORT int af1xEvdoRDll_GetMinSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int af1xEvdoRDll_GetMinMeasurementSpan(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
RES_N(Spectrum_NumStitches_Get)
RES_P(Spectrum_StitchOffsetFreq_Get, double)
RES_P(GetRequiredCentreFreqForSubtype3Masks, double)

/* results */
RES_N(PayloadIndex_Get)
RES_N(SubPacketIndex_Get)
RES_P(EVM_rms_Get, float)
RES_P(EVM_peak_Get, float)
RES_P(FreqError_Get, float)
RES_P(PhaseError_peak_Get, float)
RES_P(PhaseError_rms_Get, float)
RES_P(MagnitudeError_peak_Get, float)
RES_P(MagnitudeError_rms_Get, float)
RES_P(Rho_Get, float)
RES_P(TransmitTimeError_Get, double)
RES_P(CarrierLeak_Get, float)
RES_P(Qpsk_OriginOffset_Get, float)
RES_P(OriginOffset_Get, float)
RES_P(PeakCDE_I_Get, float)
RES_P(PeakCDE_Q_Get, float)
RES_P(PilotPower_Get, float)
RES_P(AckPower_Get, float)
RES_P(AckPilotRatio_Get, float)
RES_P(DrcPower_Get, float)
RES_P(DrcPilotRatio_Get, float)
RES_P(DataPower_Get, float)
RES_P(DataPilotRatio_Get, float)
RES_P(AuxPilotPower_Get, float)
RES_P(AuxPilotRatio_Get, float)
RES_P(RriPower_Get, float)
RES_P(RriPilotRatio_Get, float)
RES_P(DscPower_Get, float)
RES_P(DscPilotRatio_Get, float)
RES_P(ChannelPower_Get, float)
RES_N(NumAcprFreqs_Get)
RES_P(AveragePower_Get, float)
RESULT(Mask_Result_Get, int, SI_PASS)
RES_N(Mask_NumFailPoints_Get)
RES_P(Mask_MaxFailLevel_Get, float)
RES_P(Mask_MaxFailFreq_Get, double)
RES_P(Mask_LevelError_Get, float)
