/*
 * Plain stand-in for afGenericDll.dll, the maker's generic modulation analysis DLL, which is not to
 * be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Generic wrapper calls. Not the maker's code.
 *
 * Settings are stored and handed back; results are the recorded block's N and P; bits per symbol,
 * symbol mappings and constellation points follow the modulation type; the availability queries
 * follow the set symbol rate, sampling frequency and symbols to analyse.
 */
#include "standin.h"
#include <math.h>
#include <stdlib.h>
#define DLL "afGenericDll"

/* GenericError codes the stand-in returns */
#define INVALID_MOD_TYPE (-16390)
#define INVALID_PRESET (-16391)
#define INVALID_SYMBOL_MAPPING (-16403)
#define NUM_PRESETS 19 /* GenericStdPresetType LrWPan780OQpsk .. ZwaveR3 */
#define PI 3.14159265358979323846

#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define RESULT(h) do { int r_ = si_result(h, SI_NO_RESULT_ANALYSIS); if (r_) return r_; } while (0)

/* Set/Get pair stored under the parameter's name */
#define SETGET(name, T) \
    EXPORT int afGenericDll_##name##_Set(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afGenericDll_##name##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* results with no Set twin: floating values P, integer values N */
#define RESULT_P(name, T) \
    EXPORT int afGenericDll_##name##_Get(void *h, T *v) { RESULT(h); *v = (T)si_block_p(h); return 0; }
#define RESULT_N(name) \
    EXPORT int afGenericDll_##name##_Get(void *h, int *v) { RESULT(h); *v = si_block_n(h); return 0; }
#define AUDIO_P(name, T) \
    EXPORT int afGenericDll_##name##_Get(void *h, int channel, T *v) { RESULT(h); *v = (T)si_block_p(h); return 0; }

EXPORT int afGenericDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afGenericDll_DestroyObject(void *h) { return si_destroy(h); }

EXPORT int afGenericDll_GetVersion(int *version)
{
    version[0] = 1;
    version[1] = version[2] = version[3] = 0;
    return 0;
}

EXPORT int afGenericDll_GetErrorMsgLength(void *h, int code, int *length)
{
    *length = si_error_len(DLL, code);
    return 0;
}

EXPORT int afGenericDll_GetErrorMsg(void *h, int code, char *buf, int size)
{
    si_error_msg(DLL, code, buf, size);
    return 0;
}

/* Analyse: the wrapper passes the end index of the block as numIQ */
EXPORT int afGenericDll_Analyse(void *h, int meas, const float *i, const float *q, int numIQ)
{
    CHECK(h);
    return si_record(h, i, q, 0, numIQ);
}

EXPORT int afGenericDll_AnalyseWithOffset(void *h, int meas, const float *i, const float *q, int numIQ, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, numIQ);
}

EXPORT int afGenericDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int numIQ, int offset, int number, double tag, double key)
{
    CHECK(h);
    if (offset < 0 || number < 0 || offset + number > numIQ)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

/* I/Q key helpers (no handle) */
EXPORT int afGenericDll_IQ_Subset_Key_Get(const float *i, const float *q, int numIQ, double tag, double key, int offset, int number, double *newTag, double *newKey)
{
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afGenericDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
                                             const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afGenericDll_IQ_Key_Convert16(const int16_t *data, int dataLength, double tag, double key, float *iBuf, float *qBuf, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, dataLength, iBuf, qBuf, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afGenericDll_IQ_Key_Convert32(const int32_t *data, int dataLength, double tag, double key, float *iBuf, float *qBuf, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, dataLength, iBuf, qBuf, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

/* traces: N points of the recorded block */
EXPORT int afGenericDll_GetTraceDataLength(void *h, int type, int *length)
{
    RESULT(h);
    *length = si_block_n(h);
    return 0;
}

EXPORT int afGenericDll_GetTraceData(void *h, int type, double *x, double *y, int numPoints)
{
    RESULT(h);
    si_trace(h, si_get(h, "SamplingFreq", 0), x, y, numPoints);
    return 0;
}

/* availability: 2 (minimum) or 4 (recommended) samples per symbol; minimum samples cover the symbols
 * to analyse at the set sampling frequency */
EXPORT int afGenericDll_GetMinSamplingFreq(void *h, int meas, double *fs)
{
    CHECK(h);
    *fs = 2 * si_get(h, "SymbolRate", 0);
    return 0;
}

EXPORT int afGenericDll_GetRecommendedSamplingFreq(void *h, int meas, double *fs)
{
    CHECK(h);
    *fs = 4 * si_get(h, "SymbolRate", 0);
    return 0;
}

EXPORT int afGenericDll_GetMinNumSamples(void *h, int meas, int *n)
{
    double rate;
    CHECK(h);
    rate = si_get(h, "SymbolRate", 0);
    *n = rate > 0 ? (int)ceil(si_get(h, "NumSymbolsToAnalyse", 0) * si_get(h, "SamplingFreq", 0) / rate) : 0;
    return 0;
}

/* configuration */
SETGET(SamplingFreq, double)
SETGET(RfLevelCal, float)
SETGET(AnalysisMode, int)
SETGET(SymbolRate, double)
SETGET(ModulationType, int)
SETGET(NumSymbolsToAnalyse, int)
SETGET(SymbolOffset, int)
SETGET(IQOriginOffsetRemoval, int)
SETGET(Oqpsk_Hs_Unity_Ref_Mag_Enable, int)
SETGET(MeasurementFilter_Type, int)
SETGET(MeasurementFilter_Alpha, float)
SETGET(ReferenceFilter_Type, int)
SETGET(ReferenceFilter_Alpha, float)
SETGET(TransmitFilter_Type, int)
SETGET(TransmitFilter_Alpha, float)
SETGET(TransmitFilter_Bt, float)
SETGET(ChannelFilter_Type, int)
SETGET(ChannelFilter_Alpha, float)
SETGET(ChannelFilter_Bt, float)
SETGET(Burst_Position, int)
SETGET(Burst_Length, int)
SETGET(Burst_PreTriggerTime, float)
SETGET(Burst_MinimumOnTime, float)
SETGET(Burst_MinimumOffTime, float)
SETGET(Burst_IntegrationTime, float)
SETGET(Burst_IntegrationSkipTime, float)
SETGET(Burst_ComparatorDelay, int)
SETGET(Burst_RisingEdge_Threshold, float)
SETGET(Burst_FallingEdge_Threshold, float)
SETGET(Audio_NumChannels, int)
SETGET(Audio_Weighting, int)
SETGET(Audio_Deemphasis, int)
SETGET(Audio_LevelUnits, int)
SETGET(Audio_NumHarmonicsForTHD, int)
SETGET(Audio_LowerFrequencyLimit, double)
SETGET(Audio_UpperFrequencyLimit, double)
SETGET(SyncPattern_SearchEnabled, int)
SETGET(SyncPattern_SymbolOffset, int)
SETGET(SyncPattern_Type, int)

EXPORT int afGenericDll_PresetToStandard(void *h, int preset)
{
    CHECK(h);
    if (preset < 0 || preset >= NUM_PRESETS)
        return INVALID_PRESET;
    si_set(h, "StdPreset", 0, preset);
    return 0;
}

/* bits per symbol of each GenericModType (FM .. 2FskManchester); -1: no such type */
static int bits_per_symbol(int modType)
{
    static const int bits[] = { 1, 1, 2, 2, 1, 1, 2, 2, 3, 3, 3, 3, 4, 5, 6, 7, 8, 9, 1, 1, 2, 1 };
    static const int types[] = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 19, 20, 21, 22 };
    int k;
    for (k = 0; k < (int)(sizeof types / sizeof types[0]); k++)
        if (types[k] == modType)
            return bits[k];
    return -1;
}

EXPORT int afGenericDll_NumBitsPerSymbol_Get(void *h, int modType, int *n)
{
    CHECK(h);
    if (bits_per_symbol(modType) < 0)
        return INVALID_MOD_TYPE;
    *n = bits_per_symbol(modType);
    return 0;
}

/* constellation: 2^bits points per modulation type, on the unit circle; the symbol mapping is the
 * one set for that type ("SymbolMapping" per modType), else the ideal 0, 1, 2 ... */
static int num_points(int modType) { return bits_per_symbol(modType) < 0 ? -1 : 1 << bits_per_symbol(modType); }

EXPORT int afGenericDll_Constellation_NumSymbolMappingPoints_Get(void *h, int modType, int *n)
{
    CHECK(h);
    if (num_points(modType) < 0)
        return INVALID_MOD_TYPE;
    *n = num_points(modType);
    return 0;
}

EXPORT int afGenericDll_Constellation_NumCoordinates_Get(void *h, int modType, int *n)
{
    return afGenericDll_Constellation_NumSymbolMappingPoints_Get(h, modType, n);
}

EXPORT int afGenericDll_Constellation_SetSymbolMapping(void *h, int modType, const int *mapping, int len)
{
    double values[512];
    int k;
    CHECK(h);
    if (num_points(modType) < 0)
        return INVALID_MOD_TYPE;
    if (len != num_points(modType))
        return INVALID_SYMBOL_MAPPING;
    for (k = 0; k < len; k++)
        values[k] = mapping[k];
    si_set_array(h, "SymbolMapping", modType, values, len);
    return 0;
}

EXPORT int afGenericDll_Constellation_GetSymbolMapping(void *h, int modType, int *mapping, int len)
{
    double values[512];
    int k, n;
    CHECK(h);
    if (num_points(modType) < 0)
        return INVALID_MOD_TYPE;
    n = si_get_array(h, "SymbolMapping", modType, values, 512);
    for (k = 0; k < len && k < 512; k++)
        mapping[k] = n ? (int)values[k] : k;
    return 0;
}

EXPORT int afGenericDll_Constellation_ResetSymbolMapping(void *h, int modType)
{
    CHECK(h);
    if (num_points(modType) < 0)
        return INVALID_MOD_TYPE;
    si_set_array(h, "SymbolMapping", modType, NULL, 0);
    return 0;
}

EXPORT int afGenericDll_Constellation_GetCoordinates(void *h, int modType, float *i, float *q, int len)
{
    int k, m;
    CHECK(h);
    if ((m = num_points(modType)) < 0)
        return INVALID_MOD_TYPE;
    for (k = 0; k < len && k < m; k++) {
        i[k] = (float)cos(2 * PI * k / m);
        q[k] = (float)sin(2 * PI * k / m);
    }
    return 0;
}

/* sync pattern: the user-defined bits are kept; the current bits are those when Type is user-defined
 * (0), none otherwise */
EXPORT int afGenericDll_SyncPattern_SetUserDefinedBits(void *h, const int *bits, int len)
{
    double *values;
    int k;
    CHECK(h);
    values = malloc((len > 0 ? len : 1) * sizeof(double));
    for (k = 0; k < len; k++)
        values[k] = bits[k];
    si_set_array(h, "UserDefinedBits", 0, values, len);
    free(values);
    return 0;
}

static int get_bits(void *h, int *bits, int len)
{
    double *values = malloc((len > 0 ? len : 1) * sizeof(double));
    int k;
    si_get_array(h, "UserDefinedBits", 0, values, len);
    for (k = 0; k < len; k++)
        bits[k] = (int)values[k];
    free(values);
    return 0;
}

EXPORT int afGenericDll_SyncPattern_GetUserDefinedBits(void *h, int *bits, int len)
{
    CHECK(h);
    return get_bits(h, bits, len);
}

EXPORT int afGenericDll_SyncPattern_GetCurrentBits(void *h, int *bits, int len)
{
    CHECK(h);
    return si_get(h, "SyncPattern_Type", 0) == 0 ? get_bits(h, bits, len) : 0;
}

EXPORT int afGenericDll_SyncPattern_NumUserDefinedBits_Get(void *h, int *n)
{
    CHECK(h);
    *n = si_get_array(h, "UserDefinedBits", 0, NULL, 0);
    return 0;
}

EXPORT int afGenericDll_SyncPattern_NumBits_Get(void *h, int *n)
{
    CHECK(h);
    *n = si_get(h, "SyncPattern_Type", 0) == 0 ? si_get_array(h, "UserDefinedBits", 0, NULL, 0) : 0;
    return 0;
}

/* results */
RESULT_P(CWFreqOffset, double)
RESULT_P(Power, float)
RESULT_P(Evm_Rms, float)
RESULT_P(Evm_Alt_Rms, float)
RESULT_P(Evm_Peak, float)
RESULT_P(Evm_Alt_Peak, float)
RESULT_N(Evm_Peak_Position)
RESULT_N(Evm_Alt_Peak_Position)
RESULT_P(PhaseError_Rms, float)
RESULT_P(PhaseError_Peak, float)
RESULT_N(PhaseError_Peak_Position)
RESULT_P(MagnitudeError_Rms, float)
RESULT_P(MagnitudeError_Peak, float)
RESULT_N(MagnitudeError_Peak_Position)
RESULT_P(FreqError, float)
RESULT_P(IQOriginOffset, float)
RESULT_P(IQGainImbalance, float)
RESULT_P(IQSkew, float)
RESULT_P(AveragePower, float)
RESULT_P(PeakPower, float)
RESULT_P(FskError_Rms, double)
RESULT_P(FskError_Peak, double)
RESULT_N(FskError_Peak_Position)
RESULT_P(FskFrequencyDeviation, double)
RESULT_P(SymbolClkError, float)
RESULT_N(NumDemodSymbols)
RESULT_N(NumDemodBits)
RESULT_P(FM_FrequencyDeviation, double)
RESULT_P(FM_FrequencyDeviation_M, double)
RESULT_P(FM_FrequencyDeviation_S, double)
RESULT_P(FM_FrequencyDeviation_P, double)
AUDIO_P(Audio_Frequency, double)
AUDIO_P(Audio_LevelRms, float)
AUDIO_P(Audio_Snr, float)
AUDIO_P(Audio_Sinad, float)
AUDIO_P(Audio_Thd, float)
AUDIO_P(Audio_ThdPlusNoise, float)
AUDIO_P(Audio_StereoIsolation, float)

/* sync detected (bool as -1/0): the search is enabled */
EXPORT int afGenericDll_SyncPattern_Detected_Get(void *h, int *detected)
{
    RESULT(h);
    *detected = si_get(h, "SyncPattern_SearchEnabled", 0) != 0 ? -1 : 0;
    return 0;
}

/* demodulated bits and symbols: filled to the caller's length with P, rounded */
static int fill_int(void *h, int *out, int len)
{
    int k;
    RESULT(h);
    for (k = 0; k < len; k++)
        out[k] = (int)lround(si_block_p(h));
    return 0;
}

EXPORT int afGenericDll_GetDemodBits(void *h, int *bits, int len) { return fill_int(h, bits, len); }
EXPORT int afGenericDll_GetDemodSymbols(void *h, int *symbols, int len) { return fill_int(h, symbols, len); }
