/*
 * Plain stand-in for afWlanDll.dll, the maker's WLAN analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Wlan wrapper calls. Not the maker's code.
 * AnalyseMIMO takes objects that each hold an analysed block (one per antenna) and keeps on each of
 * them the set's results: per antenna (channel) and per stream (stream k = the block of object k)
 * the block's power P, and the channel matrix element (antenna a, stream s) as the least-squares
 * gain sum(x_a * conj(x_s)) / sum(|x_s|^2) over the samples both blocks hold. AntennaNumber and
 * StreamNumber index the set from 0.
 */
#include <math.h>
#include <stdio.h>
#include "standin.h"
#define DLL "afWlanDll"

/* WlanError codes the stand-in returns */
#define WLAN_INVALID_ANTENNA (-6 - 0x4000)
#define WLAN_INSUFFICIENT_MIMO_DATA (-18 - 0x4000)
#define WLAN_INVALID_STREAM (-19 - 0x4000)

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int afWlanDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int afWlanDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a result with no Set twin, once a block is recorded */
#define RESULT(NAME, T, VALUE) \
    EXPORT int afWlanDll_##NAME(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))
#define RES_0(NAME) RESULT(NAME, int, SI_PASS)
/* a result of the MIMO set: the power of the antenna or stream selected by SELECT */
#define RES_MIMO(NAME, SELECT, BADINDEX) \
    EXPORT int afWlanDll_##NAME(void *h, float *v) { int a, r = mimo_index(h, SELECT, BADINDEX, &a); if (r == 0) *v = (float)si_get(h, "MIMO_P", a); return r; }

EXPORT int afWlanDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afWlanDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afWlanDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afWlanDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afWlanDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

/* Analyse passes the array length; AnalyseWithOffset passes the end index (offset + length) */
EXPORT int afWlanDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afWlanDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

/* analyseNumber 0: from analyseOffset to the end of the buffer */
EXPORT int afWlanDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset < 0 || analyseNumber < 0 || analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseNumber ? analyseOffset + analyseNumber : numIQ, tag, key);
}

EXPORT int afWlanDll_AnalyseMIMO(void **ids, int numIDs)
{
    int a, s, k, n, t;
    double composite = 0;
    if (numIDs < 1)
        return SI_INVALID_PARAMETER;
    for (a = 0; a < numIDs; a++) {
        CHECK(ids[a]);
        if (!si_has_block(ids[a]))
            return WLAN_INSUFFICIENT_MIMO_DATA;
        composite += pow(10, si_block_p(ids[a]) / 10) / numIDs;
    }
    for (a = 0; a < numIDs; a++)
        for (s = 0; s < numIDs; s++) {
            const float *ia = si_block_i(ids[a]), *qa = si_block_q(ids[a]);
            const float *is = si_block_i(ids[s]), *qs = si_block_q(ids[s]);
            double re = 0, im = 0, norm = 0;
            n = si_block_n(ids[a]) < si_block_n(ids[s]) ? si_block_n(ids[a]) : si_block_n(ids[s]);
            for (k = 0; k < n; k++) {
                re += ia[k] * is[k] + qa[k] * qs[k];
                im += qa[k] * is[k] - ia[k] * qs[k];
                norm += is[k] * is[k] + qs[k] * qs[k];
            }
            for (t = 0; t < numIDs; t++) {
                si_set(ids[t], "MIMO_Re", a * numIDs + s, norm > 0 ? re / norm : 0);
                si_set(ids[t], "MIMO_Im", a * numIDs + s, norm > 0 ? im / norm : 0);
            }
        }
    for (t = 0; t < numIDs; t++) {
        for (a = 0; a < numIDs; a++)
            si_set(ids[t], "MIMO_P", a, si_block_p(ids[a]));
        si_set(ids[t], "MIMO_Composite", 0, 10 * log10(composite));
        si_set(ids[t], "MIMO_Count", 0, numIDs);
    }
    return 0;
}

/* the antenna or stream named by select, once a MIMO set is analysed */
static int mimo_index(void *h, const char *select, int badIndex, int *index)
{
    CHECK(h);
    if (si_get(h, "MIMO_Count", 0) < 1)
        return SI_NO_RESULT_ANALYSIS;
    *index = (int)si_get(h, select, 0);
    return *index < 0 || *index >= si_get(h, "MIMO_Count", 0) ? badIndex : 0;
}

EXPORT int afWlanDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber ? subsetNumber : numIQ - subsetOffset);
    return 0;
}

EXPORT int afWlanDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int afWlanDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afWlanDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afWlanDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int afWlanDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

/* configuration */
PAIR(AutoDetectSignalFields, int)
PAIR(UserDefined_MCS, int)
PAIR(UserDefined_ShortGI, int)
PAIR(UserDefined_Nss, int)
PAIR(SamplingFreq, double)
PAIR(ChannelOffset, int)
PAIR(CaptureOffset, double)
PAIR(RfLevelCal, float)
PAIR(AnalysisMode, int)
PAIR(ChannelBandwidth, int)
PAIR(FrequencySegment, int)
PAIR(Stitched160MHzMode, int)
PAIR(Capture160MHz, int)
PAIR(AntennaNumber, int)
PAIR(StreamNumber, int)
PAIR(VHTDataLengthSource, int)
PAIR(DigitizerSpan, double)
PAIR(MeasurementSpan, double)
PAIR(Spectrum_AnalysisMode, int)
PAIR(Spectrum_StitchIndex, int)
PAIR(Spectrum_FreqAxis_Centre, double)
PAIR(Spectrum_FreqAxis_Scale_Units, int)
PAIR(SpectralMask_Type, int)
PAIR(Burst_Position, int)
PAIR(Burst_Length, int)
PAIR(Burst_PreTriggerTime, float)
PAIR(Burst_MinimumOnTime, float)
PAIR(Burst_MinimumOffTime, float)
PAIR(Burst_IntegrationTime, float)
PAIR(Burst_IntegrationSkipTime, float)
PAIR(Burst_ComparatorDelay, int)
PAIR(Burst_RisingEdge_Threshold, float)
PAIR(Burst_FallingEdge_Threshold, float)
PAIR(Burst_DetectionMode, int)
PAIR(BurstProfile_Mode, int)
PAIR(Dsss_AnalysisMode, int)
PAIR(Dsss_ReferenceFilter_Type, int)
PAIR(Dsss_ReferenceFilter_Alpha, float)
PAIR(Dsss_ReferenceFilter_BT, float)
PAIR(Dsss_EqualizationFilter, int)
PAIR(Dsss_EqualizationFilter_Length, int)
PAIR(CarrierIndex, int)
PAIR(PilotTracking_Amplitude, int)
PAIR(PilotTracking_Phase, int)
PAIR(PilotTracking_Timing, int)
PAIR(ClockCorrectionEnable, int)
PAIR(SpectralFlatness_Mode, int)
PAIR(Ofdm_EqualizationMode, int)
PAIR(NumSymbolsToAnalyse_AutoDetect, int)
PAIR(NumSymbolsToAnalyse, int)
PAIR(OfdmBurstFieldType, int)
PAIR(MultipleCaptureMode, int)
PAIR(UseReferenceFile, int)

/* the capture counter and the stitched 160 MHz flag go back to zero */
EXPORT int afWlanDll_Stitched160MHz_Reset(void *h)
{
    CHECK(h);
    si_set(h, "Capture160MHz", 0, 0);
    si_set(h, "Stitched160MHzMode", 0, 0);
    return 0;
}

/* the MIMO set's results, the antenna and the stream selection are cleared */
EXPORT int afWlanDll_MIMO_Reset(void *h)
{
    CHECK(h);
    si_set(h, "MIMO_Count", 0, 0);
    si_set(h, "AntennaNumber", 0, 0);
    si_set(h, "StreamNumber", 0, 0);
    return 0;
}

EXPORT int afWlanDll_SpectralMask_SetUserDefined(void *h, double *maskFreqs, float *maskLevels, int numMaskPoints)
{
    int k;
    CHECK(h);
    si_set_array(h, "UserMaskFreqs", 0, maskFreqs, numMaskPoints);
    for (k = 0; k < numMaskPoints; k++)
        si_set(h, "UserMaskLevels", k, maskLevels[k]);
    return 0;
}

EXPORT int afWlanDll_CombineSpectrumSegments(void *h, double *primaryFreq, double *primaryPower, float primaryMaskPeakLevel,
    double *secondaryFreq, double *secondaryPower, float secondaryMaskPeakLevel, int numFreqPoints)
{
    CHECK(h);
    return 0;
}

EXPORT int afWlanDll_SetReferenceFilename(void *h, const char *filename)
{
    CHECK(h);
    si_set_str(h, "ReferenceFilename", 0, filename);
    return 0;
}

/* spectral flatness user limits, kept per side ("Upper", "Lower") */
static int set_limits(void *h, const char *side, const int *carriers, const float *limits, int numPoints)
{
    double values[numPoints > 0 ? numPoints : 1];
    char name[32];
    int k;
    CHECK(h);
    for (k = 0; k < numPoints; k++)
        values[k] = carriers[k];
    snprintf(name, sizeof name, "%sCarriers", side);
    si_set_array(h, name, 0, values, numPoints);
    for (k = 0; k < numPoints; k++)
        values[k] = limits[k];
    snprintf(name, sizeof name, "%sLimits", side);
    si_set_array(h, name, 0, values, numPoints);
    return 0;
}

static int get_limits(void *h, const char *side, int *carriers, float *limits, int numPoints)
{
    char name[32];
    int k, n;
    CHECK(h);
    snprintf(name, sizeof name, "%sCarriers", side);
    n = si_get_array(h, name, 0, NULL, 0);
    if (n > numPoints)
        n = numPoints;
    {
        double values[n > 0 ? n : 1];
        si_get_array(h, name, 0, values, n);
        for (k = 0; k < n; k++)
            carriers[k] = (int)values[k];
        snprintf(name, sizeof name, "%sLimits", side);
        si_get_array(h, name, 0, values, n);
        for (k = 0; k < n; k++)
            limits[k] = (float)values[k];
    }
    return 0;
}

static int num_limits(void *h, const char *side, int *numPoints)
{
    char name[32];
    CHECK(h);
    snprintf(name, sizeof name, "%sCarriers", side);
    *numPoints = si_get_array(h, name, 0, NULL, 0);
    return 0;
}

EXPORT int afWlanDll_SpectralFlatness_Upper_SetUserLimits(void *h, int *c, float *l, int n) { return set_limits(h, "Upper", c, l, n); }
EXPORT int afWlanDll_SpectralFlatness_Upper_GetUserLimits(void *h, int *c, float *l, int n) { return get_limits(h, "Upper", c, l, n); }
EXPORT int afWlanDll_SpectralFlatness_Upper_NumUserPoints_Get(void *h, int *n) { return num_limits(h, "Upper", n); }
EXPORT int afWlanDll_SpectralFlatness_Lower_SetUserLimits(void *h, int *c, float *l, int n) { return set_limits(h, "Lower", c, l, n); }
EXPORT int afWlanDll_SpectralFlatness_Lower_GetUserLimits(void *h, int *c, float *l, int n) { return get_limits(h, "Lower", c, l, n); }
EXPORT int afWlanDll_SpectralFlatness_Lower_NumUserPoints_Get(void *h, int *n) { return num_limits(h, "Lower", n); }

/* values with no Set twin: P (floating) or N (integer) of the analysed block */
EXPORT int afWlanDll_GetMinSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int afWlanDll_GetRecommendedSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int afWlanDll_GetMinMeasurementSpan(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
RES_N(Spectrum_NumStitches_Get)
RES_P(Spectrum_StitchOffsetFreq_Get, double)

/* results */
RES_P(CW_Freq_Get, double)
RES_P(CW_AveragePower_Get, float)
RES_P(OccupiedBandwidth_Get, double)
RES_0(SpectralMask_PassFail_Get)
RES_P(SpectralMask_FailFreq_Absolute_Get, double)
RES_P(SpectralMask_FailFreq_Relative_Get, double)
RES_P(SpectralMask_FailLevel_Get, float)
RES_P(SpectralMask_PeakLevel_Get, float)
RES_0(BurstProfile_PassFail_Get)
RES_P(BurstProfile_PeakPower_Get, float)
RES_P(BurstProfile_AveragePower_Get, float)
RES_0(BurstProfile_RisingEdge_PassFail_Get)
RES_P(BurstProfile_RisingEdge_Time_Get, double)
RES_0(BurstProfile_FallingEdge_PassFail_Get)
RES_P(BurstProfile_FallingEdge_Time_Get, double)
RES_0(SystemType_Get)
RES_0(ModulationType_Get)
RES_N(DataRate_Get)
RES_N(DataRatekbps_Get)
RES_N(NumberOfPsduBits_Get)
RES_N(NumberOfPsduSymbols_Get)
RES_P(FreqError_Get, float)
RES_P(CarrierLeak_Get, float)
RES_P(IQImbalance_Get, float)
RES_P(IQSkew_Get, float)
RES_P(Evm_Rms_Get, float)
RES_P(Rce_Rms_Get, float)
RES_P(Evm_Peak_Get, float)
RES_P(Rce_Peak_Get, float)
RES_P(ChipClkError_Get, float)
RES_P(Evm_Carrier_Get, float)
RES_P(Rce_Carrier_Get, float)
RES_P(Evm_DataCarriers_Get, float)
RES_P(Rce_DataCarriers_Get, float)
RES_P(Evm_PilotCarriers_Get, float)
RES_P(Rce_PilotCarriers_Get, float)
RES_P(SymbolClkError_Get, float)
RES_0(SpectralFlatness_OverallPassFail_Get)
RES_0(SpectralFlatness_UpperPassFail_Get)
RES_0(SpectralFlatness_LowerPassFail_Get)
RES_0(HT_Format_Get)
RES_N(MCS_Get)
RES_N(HT_MCS_Get)
RES_N(NumAntennas_Get)
RES_N(HT_NumAntennas_Get)
RES_0(ShortGI_Detected_Get)
RES_0(HT_ShortGI_Detected_Get)
RES_P(CrossPower_Get, float)
RES_P(HT_CrossPower_Get, float)
RES_P(MeanFrequencyError_Get, float)
RES_P(MeanSymbolClkError_Get, float)
RES_N(DecodedBits_Lsig_Get)
RES_N(DecodedBits_HtSig1_Get)
RES_N(DecodedBits_HtSig2_Get)
RES_N(DecodedBits_VhtSigA1_Get)
RES_N(DecodedBits_VhtSigA2_Get)
RES_N(DecodedBits_VhtSigB_Get)
RES_0(Status_LsigParity_Get)
RES_0(Status_HtSigCrc_Get)
RES_0(Status_VhtSigACrc_Get)
RES_P(OfdmBurstFieldPower_Get, float)

/* the wrapper passes a five-element array and its length */
EXPORT int afWlanDll_GetAcp(void *h, float *acpResults, int numChannels)
{
    int k, r = si_result(h, SI_NO_RESULT_ANALYSIS);
    for (k = 0; r == 0 && k < numChannels; k++)
        acpResults[k] = (float)si_block_p(h);
    return r;
}

/* results of the MIMO set (AnalyseMIMO) */
RES_MIMO(Channel_Evm_Rms_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_Evm_DataCarriers_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_Evm_PilotCarriers_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_Rce_Rms_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_Rce_DataCarriers_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_Rce_PilotCarriers_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Channel_CrossPower_Get, "AntennaNumber", WLAN_INVALID_ANTENNA)
RES_MIMO(Stream_Evm_Rms_Get, "StreamNumber", WLAN_INVALID_STREAM)
RES_MIMO(Stream_Evm_DataCarriers_Get, "StreamNumber", WLAN_INVALID_STREAM)
RES_MIMO(Stream_Evm_PilotCarriers_Get, "StreamNumber", WLAN_INVALID_STREAM)
RES_MIMO(Stream_Rce_Rms_Get, "StreamNumber", WLAN_INVALID_STREAM)
RES_MIMO(Stream_Rce_DataCarriers_Get, "StreamNumber", WLAN_INVALID_STREAM)
RES_MIMO(Stream_Rce_PilotCarriers_Get, "StreamNumber", WLAN_INVALID_STREAM)

/* the power of the whole set */
static int composite(void *h, float *v)
{
    CHECK(h);
    if (si_get(h, "MIMO_Count", 0) < 1)
        return SI_NO_RESULT_ANALYSIS;
    *v = (float)si_get(h, "MIMO_Composite", 0);
    return 0;
}

EXPORT int afWlanDll_Stream_Composite_Evm_Rms_Get(void *h, float *v) { return composite(h, v); }
EXPORT int afWlanDll_Stream_Composite_Rce_Rms_Get(void *h, float *v) { return composite(h, v); }

/* the channel matrix element (AntennaNumber, StreamNumber) */
static int matrix_element(void *h, double *re, double *im)
{
    int a, s, r = mimo_index(h, "AntennaNumber", WLAN_INVALID_ANTENNA, &a);
    if (r == 0)
        r = mimo_index(h, "StreamNumber", WLAN_INVALID_STREAM, &s);
    if (r == 0) {
        int n = (int)si_get(h, "MIMO_Count", 0);
        *re = si_get(h, "MIMO_Re", a * n + s);
        *im = si_get(h, "MIMO_Im", a * n + s);
    }
    return r;
}

EXPORT int afWlanDll_GetMIMOChannelMatrixElement_Cartesian(void *h, float *real, float *imaginary)
{
    double re, im;
    int r = matrix_element(h, &re, &im);
    if (r == 0) {
        *real = (float)re;
        *imaginary = (float)im;
    }
    return r;
}

EXPORT int afWlanDll_GetMIMOChannelMatrixElement_Polar(void *h, float *magnitude, float *angle)
{
    double re, im;
    int r = matrix_element(h, &re, &im);
    if (r == 0) {
        *magnitude = (float)hypot(re, im);
        *angle = (float)atan2(im, re);
    }
    return r;
}
