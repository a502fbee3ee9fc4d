/*
 * Plain stand-in for afWManOfdmaDll.dll, the maker's WiMAX OFDMA analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.WManOfdma wrapper calls. Not the maker's code.
 *
 * Settings are stored and handed back; results are the recorded block's N and P. Downlink and uplink
 * zones are kept per id (list "DL_Zones" / "UL_Zones"), their bursts per zone (list "DL_Bursts" /
 * "UL_Bursts" at the zone's id); deleting one removes it, and a zone or burst that is not there gives
 * the MeasError WiMAX code for an invalid id.
 */
#include "standin.h"
#include <stdio.h>
#define DLL "afWManOfdmaDll"

/* MeasError WiMAX codes the stand-in returns */
#define INVALID_ZONE_ID (-16513)
#define DUPLICATE_ZONE_ID (-16514)
#define INVALID_BURST_ID (-16517)
#define DUPLICATE_BURST_ID (-16518)

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
/* a Set/Get pair storing one value of type T under NAME */
#define PAIR(NAME, T) \
    EXPORT int afWManOfdmaDll_##NAME##_Set(void *h, T v) { CHECK(h); si_set(h, #NAME, 0, v); return 0; } \
    EXPORT int afWManOfdmaDll_##NAME##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #NAME, 0); return 0; }
/* a result (or a query with no Set twin), once a block is recorded */
#define RESULT(NAME, T, VALUE) \
    EXPORT int afWManOfdmaDll_##NAME##_Get(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = (T)(VALUE); return r; }
#define RES_P(NAME, T) RESULT(NAME, T, si_block_p(h))
#define RES_N(NAME) RESULT(NAME, int, si_block_n(h))
#define RES_PASS(NAME) RESULT(NAME, int, SI_PASS)
/* a zone value, per zone id, of an existing zone */
#define ZPAIR(DIR, NAME) \
    EXPORT int afWManOfdmaDll_##DIR##_Zone_##NAME##_Set(void *h, int zone, int v) { return zone_set(h, #DIR, zone, #NAME, v); } \
    EXPORT int afWManOfdmaDll_##DIR##_Zone_##NAME##_Get(void *h, int zone, int *v) { return zone_get(h, #DIR, zone, #NAME, v); }
/* a burst value, per zone and burst id, of an existing burst */
#define BPAIR(DIR, NAME) \
    EXPORT int afWManOfdmaDll_##DIR##_Zone_Burst_##NAME##_Set(void *h, int zone, int burst, int v) { return burst_set(h, #DIR, zone, burst, #NAME, v); } \
    EXPORT int afWManOfdmaDll_##DIR##_Zone_Burst_##NAME##_Get(void *h, int zone, int burst, int *v) { return burst_get(h, #DIR, zone, burst, #NAME, v); }

/* id lists: the ids kept under list at index, as an array */
static int list_find(void *h, const char *list, int index, int id)
{
    int n = si_get_array(h, list, index, NULL, 0), k;
    double ids[n > 0 ? n : 1];
    si_get_array(h, list, index, ids, n);
    for (k = 0; k < n; k++)
        if (ids[k] == id)
            return k;
    return -1;
}

static void list_add(void *h, const char *list, int index, int id)
{
    int n = si_get_array(h, list, index, NULL, 0);
    double ids[n + 1];
    si_get_array(h, list, index, ids, n);
    ids[n] = id;
    si_set_array(h, list, index, ids, n + 1);
}

static void list_remove(void *h, const char *list, int index, int id)
{
    int n = si_get_array(h, list, index, NULL, 0), k = list_find(h, list, index, id);
    double ids[n > 0 ? n : 1];
    if (k < 0)
        return;
    si_get_array(h, list, index, ids, n);
    for (; k < n - 1; k++)
        ids[k] = ids[k + 1];
    si_set_array(h, list, index, ids, n - 1);
}

static const char *name(char *buf, const char *dir, const char *what)
{
    snprintf(buf, 64, "%s_%s", dir, what);
    return buf;
}

/* 0, or the error for a handle, zone (and burst) that is not there */
static int find_zone(void *h, const char *dir, int zone)
{
    char n[64];
    CHECK(h);
    return list_find(h, name(n, dir, "Zones"), 0, zone) < 0 ? INVALID_ZONE_ID : 0;
}

static int find_burst(void *h, const char *dir, int zone, int burst)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r == 0 && list_find(h, name(n, dir, "Bursts"), zone, burst) < 0)
        r = INVALID_BURST_ID;
    return r;
}

static int zone_set(void *h, const char *dir, int zone, const char *what, int v)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r == 0)
        si_set(h, name(n, dir, what), zone, v);
    return r;
}

static int zone_get(void *h, const char *dir, int zone, const char *what, int *v)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r == 0)
        *v = (int)si_get(h, name(n, dir, what), zone);
    return r;
}

/* burst values are named after their zone, indexed by burst id */
static const char *burst_name(char *buf, const char *dir, int zone, const char *what)
{
    snprintf(buf, 64, "%s_Zone%d_Burst_%s", dir, zone, what);
    return buf;
}

static int burst_set(void *h, const char *dir, int zone, int burst, const char *what, int v)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (r == 0)
        si_set(h, burst_name(n, dir, zone, what), burst, v);
    return r;
}

static int burst_get(void *h, const char *dir, int zone, int burst, const char *what, int *v)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (r == 0)
        *v = (int)si_get(h, burst_name(n, dir, zone, what), burst);
    return r;
}

static int add_zone(void *h, const char *dir, int zone, int type, int numSymbols, int symbolOffset, int permBase)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r != INVALID_ZONE_ID)
        return r ? r : DUPLICATE_ZONE_ID;
    list_add(h, name(n, dir, "Zones"), 0, zone);
    si_set_array(h, name(n, dir, "Bursts"), zone, NULL, 0);
    si_set(h, name(n, dir, "Type"), zone, type);
    si_set(h, name(n, dir, "NumSymbols"), zone, numSymbols);
    si_set(h, name(n, dir, "SymbolOffset"), zone, symbolOffset);
    si_set(h, name(n, dir, "PermBase"), zone, permBase);
    return 0;
}

static int delete_zone(void *h, const char *dir, int zone)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r == 0)
        list_remove(h, name(n, dir, "Zones"), 0, zone);
    return r;
}

static int delete_all_zones(void *h, const char *dir)
{
    char n[64];
    CHECK(h);
    si_set_array(h, name(n, dir, "Zones"), 0, NULL, 0);
    return 0;
}

static int zone_max_subchannels(void *h, const char *dir, int zone, int *v)
{
    int r = find_zone(h, dir, zone);
    if (r == 0)
        r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *v = si_block_n(h);
    return r;
}

static int add_burst(void *h, const char *dir, int zone, int burst, int numSymbols, int numSubchannels,
    int symbolOffset, int subchannelOffset, int modulation)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (r != INVALID_BURST_ID)
        return r ? r : DUPLICATE_BURST_ID;
    list_add(h, name(n, dir, "Bursts"), zone, burst);
    si_set(h, burst_name(n, dir, zone, "NumSymbols"), burst, numSymbols);
    si_set(h, burst_name(n, dir, zone, "NumSubchannels"), burst, numSubchannels);
    si_set(h, burst_name(n, dir, zone, "SymbolOffset"), burst, symbolOffset);
    si_set(h, burst_name(n, dir, zone, "SubchannelOffset"), burst, subchannelOffset);
    si_set(h, burst_name(n, dir, zone, "Modulation"), burst, modulation);
    return 0;
}

static int delete_burst(void *h, const char *dir, int zone, int burst)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (r == 0)
        list_remove(h, name(n, dir, "Bursts"), zone, burst);
    return r;
}

static int delete_all_bursts(void *h, const char *dir, int zone)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r == 0)
        si_set_array(h, name(n, dir, "Bursts"), zone, NULL, 0);
    return r;
}

EXPORT int afWManOfdmaDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afWManOfdmaDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afWManOfdmaDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afWManOfdmaDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afWManOfdmaDll_GetErrorMsg(void *h, int code, char *buffer, int size)
{
    si_error_msg(DLL, code, buffer, size);
    return 0;
}

/* Analyse passes the array length; AnalyseWithOffset passes the end index (offset + length) */
EXPORT int afWManOfdmaDll_Analyse(void *h, int measurements, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afWManOfdmaDll_AnalyseWithOffset(void *h, int measurements, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afWManOfdmaDll_AnalyseIQ(void *h, int measurements, const float *i, const float *q, int numIQ,
    int analyseOffset, int analyseNumber, double tag, double key)
{
    CHECK(h);
    if (analyseOffset + analyseNumber > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, analyseOffset, analyseOffset + analyseNumber, tag, key);
}

EXPORT int afWManOfdmaDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key,
    int subsetOffset, int subsetNumber, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, subsetOffset, subsetNumber);
    return 0;
}

EXPORT int afWManOfdmaDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int numIQ1, double tag1, double key1,
    const float *i2, const float *q2, int numIQ2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, numIQ1, key2, numIQ2);
    return 0;
}

EXPORT int afWManOfdmaDll_IQ_Key_Convert16(const short *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afWManOfdmaDll_IQ_Key_Convert32(const int *data, int dataLength, double tag, double key,
    float *iBuffer, float *qBuffer, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuffer, qBuffer, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afWManOfdmaDll_GetTraceDataLength(void *h, int traceType, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        *length = si_block_n(h);
    return r;
}

EXPORT int afWManOfdmaDll_GetTraceData(void *h, int traceType, double *x, double *y, int numPoints)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (r == 0)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return r;
}

/* queries with no Set twin */
EXPORT int afWManOfdmaDll_GetRecommendedSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int afWManOfdmaDll_GetMinSamplingFreq(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int afWManOfdmaDll_GetMinMeasurementSpan(void *h, int measurements, double *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_p(h); return r; }
EXPORT int afWManOfdmaDll_GetZoneNumSymbolsPerSlot(void *h, int linkDirection, int zoneType, int *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *v = si_block_n(h); return r; }
RES_N(MinNumSamples)
RES_N(Spectrum_NumStitches)
RES_P(Spectrum_StitchOffsetFreq, double)
RES_P(RawSymbolTime, float)

PAIR(SamplingFreq, double)
PAIR(RfLevelCal, float)
PAIR(DigitizerSpan, double)
PAIR(MeasurementSpan, double)
PAIR(Spectrum_StitchIndex, int)
PAIR(Spectrum_FreqAxis_Centre, double)
PAIR(Spectrum_FreqAxis_Scale_Units, int)
PAIR(Spectrum_Mask_Type, int)
PAIR(Spectrum_Mask_ZerodBrLevel, float)
PAIR(CaptureThreshold, float)
PAIR(BurstPosition, int)
PAIR(BurstLength, int)
PAIR(LinkDirection, int)
PAIR(Bandwidth, double)
PAIR(GuardPeriod, int)
PAIR(FFTSize, int)
PAIR(CarrierIndex, int)
PAIR(TraceData_IncludeUnmodCarriers, int)
PAIR(Measurement_Zone_ID, int)
PAIR(Measurement_Zone_BurstID, int)
PAIR(SpectralFlatness_Mode, int)
PAIR(SpectralFlatness_AdjacentCarrier_UserLimit, float)

EXPORT int afWManOfdmaDll_Spectrum_Mask_SetUserDefined(void *h, double *maskFreqs, float *maskLevels, int *maskLevelUnits,
    double *maskMeasBWs, int numMaskPoints)
{
    double levels[numMaskPoints > 0 ? numMaskPoints : 1], units[numMaskPoints > 0 ? numMaskPoints : 1];
    int k;
    CHECK(h);
    for (k = 0; k < numMaskPoints; k++) {
        levels[k] = maskLevels[k];
        units[k] = maskLevelUnits[k];
    }
    si_set_array(h, "MaskFreqs", 0, maskFreqs, numMaskPoints);
    si_set_array(h, "MaskLevels", 0, levels, numMaskPoints);
    si_set_array(h, "MaskLevelUnits", 0, units, numMaskPoints);
    si_set_array(h, "MaskMeasBWs", 0, maskMeasBWs, numMaskPoints);
    return 0;
}

/* spectral flatness user limits: carriers and limits kept under "<side>Carriers" / "<side>Limits" */
static int set_limits(void *h, const char *side, const int *carriers, const float *limits, int numPoints)
{
    char n[64];
    double c[numPoints > 0 ? numPoints : 1], l[numPoints > 0 ? numPoints : 1];
    int k;
    CHECK(h);
    for (k = 0; k < numPoints; k++) {
        c[k] = carriers[k];
        l[k] = limits[k];
    }
    si_set_array(h, name(n, side, "Carriers"), 0, c, numPoints);
    si_set_array(h, name(n, side, "Limits"), 0, l, numPoints);
    return 0;
}

static int get_limits(void *h, const char *side, int *carriers, float *limits, int numPoints)
{
    char n[64];
    int count, k;
    CHECK(h);
    count = si_get_array(h, name(n, side, "Carriers"), 0, NULL, 0);
    if (numPoints > count)
        numPoints = count;
    {
        double c[numPoints > 0 ? numPoints : 1], l[numPoints > 0 ? numPoints : 1];
        si_get_array(h, name(n, side, "Carriers"), 0, c, numPoints);
        si_get_array(h, name(n, side, "Limits"), 0, l, numPoints);
        for (k = 0; k < numPoints; k++) {
            carriers[k] = (int)c[k];
            limits[k] = (float)l[k];
        }
    }
    return 0;
}

static int num_limits(void *h, const char *side, int *numPoints)
{
    char n[64];
    CHECK(h);
    *numPoints = si_get_array(h, name(n, side, "Carriers"), 0, NULL, 0);
    return 0;
}

EXPORT int afWManOfdmaDll_SpectralFlatness_Upper_SetUserLimits(void *h, int *carriers, float *limits, int numPoints) { return set_limits(h, "Upper", carriers, limits, numPoints); }
EXPORT int afWManOfdmaDll_SpectralFlatness_Upper_GetUserLimits(void *h, int *carriers, float *limits, int numPoints) { return get_limits(h, "Upper", carriers, limits, numPoints); }
EXPORT int afWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get(void *h, int *numPoints) { return num_limits(h, "Upper", numPoints); }
EXPORT int afWManOfdmaDll_SpectralFlatness_Lower_SetUserLimits(void *h, int *carriers, float *limits, int numPoints) { return set_limits(h, "Lower", carriers, limits, numPoints); }
EXPORT int afWManOfdmaDll_SpectralFlatness_Lower_GetUserLimits(void *h, int *carriers, float *limits, int numPoints) { return get_limits(h, "Lower", carriers, limits, numPoints); }
EXPORT int afWManOfdmaDll_SpectralFlatness_Lower_NumUserPoints_Get(void *h, int *numPoints) { return num_limits(h, "Lower", numPoints); }

/* downlink */
PAIR(DL_Preamble_Index, int)
PAIR(DL_Pusc_SubchannelGroups, int)
PAIR(DL_ChannelEqualiser_Mode, int)
PAIR(DL_PilotTracking_Amplitude, int)
PAIR(DL_PilotTracking_Phase, int)
PAIR(DL_PilotTracking_Timing, int)

/* uplink */
PAIR(UL_CellID, int)
PAIR(UL_FrameNumber, int)
PAIR(UL_FrameNumber_AutoDetect, int)
PAIR(UL_ChannelEqualiser_Mode, int)
PAIR(UL_PilotTracking_Amplitude, int)
PAIR(UL_PilotTracking_Phase, int)
PAIR(UL_PilotTracking_Timing, int)

/* zones and bursts, both directions */
EXPORT int afWManOfdmaDll_DL_AddZone(void *h, int zone, int type, int numSymbols, int symbolOffset, int permBase) { return add_zone(h, "DL", zone, type, numSymbols, symbolOffset, permBase); }
EXPORT int afWManOfdmaDll_UL_AddZone(void *h, int zone, int type, int numSymbols, int symbolOffset, int permBase) { return add_zone(h, "UL", zone, type, numSymbols, symbolOffset, permBase); }
EXPORT int afWManOfdmaDll_DL_DeleteZone(void *h, int zone) { return delete_zone(h, "DL", zone); }
EXPORT int afWManOfdmaDll_UL_DeleteZone(void *h, int zone) { return delete_zone(h, "UL", zone); }
EXPORT int afWManOfdmaDll_DL_DeleteAllZones(void *h) { return delete_all_zones(h, "DL"); }
EXPORT int afWManOfdmaDll_UL_DeleteAllZones(void *h) { return delete_all_zones(h, "UL"); }
EXPORT int afWManOfdmaDll_DL_Zone_Type_Get(void *h, int zone, int *v) { return zone_get(h, "DL", zone, "Type", v); }
EXPORT int afWManOfdmaDll_UL_Zone_Type_Get(void *h, int zone, int *v) { return zone_get(h, "UL", zone, "Type", v); }
EXPORT int afWManOfdmaDll_DL_Zone_MaxNumSubchannels_Get(void *h, int zone, int *v) { return zone_max_subchannels(h, "DL", zone, v); }
EXPORT int afWManOfdmaDll_UL_Zone_MaxNumSubchannels_Get(void *h, int zone, int *v) { return zone_max_subchannels(h, "UL", zone, v); }
ZPAIR(DL, NumSymbols)
ZPAIR(UL, NumSymbols)
ZPAIR(DL, SymbolOffset)
ZPAIR(UL, SymbolOffset)
ZPAIR(DL, PermBase)
ZPAIR(UL, PermBase)
ZPAIR(DL, Pusc_UseAllSubchannels)
ZPAIR(DL, PrbsID)

EXPORT int afWManOfdmaDll_DL_Zone_AddBurst(void *h, int zone, int burst, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, int modulation)
{
    return add_burst(h, "DL", zone, burst, numSymbols, numSubchannels, symbolOffset, subchannelOffset, modulation);
}

EXPORT int afWManOfdmaDll_UL_Zone_AddBurst(void *h, int zone, int burst, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, int modulation)
{
    return add_burst(h, "UL", zone, burst, numSymbols, numSubchannels, symbolOffset, subchannelOffset, modulation);
}

EXPORT int afWManOfdmaDll_DL_Zone_DeleteBurst(void *h, int zone, int burst) { return delete_burst(h, "DL", zone, burst); }
EXPORT int afWManOfdmaDll_UL_Zone_DeleteBurst(void *h, int zone, int burst) { return delete_burst(h, "UL", zone, burst); }
EXPORT int afWManOfdmaDll_DL_Zone_DeleteAllBursts(void *h, int zone) { return delete_all_bursts(h, "DL", zone); }
EXPORT int afWManOfdmaDll_UL_Zone_DeleteAllBursts(void *h, int zone) { return delete_all_bursts(h, "UL", zone); }
BPAIR(DL, NumSymbols)
BPAIR(UL, NumSymbols)
BPAIR(DL, NumSubchannels)
BPAIR(UL, NumSubchannels)
BPAIR(DL, SymbolOffset)
BPAIR(UL, SymbolOffset)
BPAIR(DL, SubchannelOffset)
BPAIR(UL, SubchannelOffset)
BPAIR(DL, Modulation)
BPAIR(UL, Modulation)

/* results */
RES_P(CW_Freq, double)
RES_P(CW_AveragePower, float)
RES_P(OccupiedBandwidth, double)
RES_PASS(Spectrum_Mask_PassFail)
RES_P(Spectrum_Mask_FailFreq, double)
RES_P(Spectrum_Mask_FailLevel, float)
RES_P(Spectrum_Mask_RefLevel, float)
RES_P(BurstProfile_PeakPower, float)
RES_P(BurstProfile_AveragePower, float)
RES_P(Evm_Zone_Rms, float)
RES_P(Evm_Zone_PilotCarriers, float)
RES_P(Evm_Zone_DataCarriers, float)
RES_P(Evm_Zone_Carrier, float)
RES_P(Evm_Zone_UnmodCarriers, float)
RES_P(Evm_Burst_Rms, float)
RES_P(Evm_Burst_PilotCarriers, float)
RES_P(Evm_Burst_DataCarriers, float)
RES_P(Evm_Burst_Carrier, float)
RES_P(FreqError, float)
RES_P(CarrierLeak, float)
RES_P(IQGainImbalance, float)
RES_P(IQSkew, float)
RES_P(SymbolClkError, float)
RES_PASS(SpectralFlatness_PassFail)
RES_PASS(SpectralFlatness_Upper_PassFail)
RES_PASS(SpectralFlatness_Lower_PassFail)
RES_PASS(SpectralFlatness_AdjacentCarrier_PassFail)
