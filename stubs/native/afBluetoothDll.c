/*
 * Plain stand-in for afBluetoothDll.dll, the maker's Bluetooth analysis DLL, which is not to be had
 * (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Analysis.Bluetooth wrapper calls. Not the maker's code.
 */
#include "standin.h"
#define DLL "afBluetoothDll"
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    EXPORT int afBluetoothDll_##name##_Set(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    EXPORT int afBluetoothDll_##name##_Get(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* a result with no Set twin: the value once a block is recorded, else "no result available" */
#define RESULT(name, T, value) \
    EXPORT int afBluetoothDll_##name##_Get(void *h, T *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *v = (T)(value); return r; }
/* the same, for a result over a gated region of the burst */
#define GATED(name) \
    EXPORT int afBluetoothDll_##name##_Get(void *h, float start, float stop, float *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *v = (float)si_block_p(h); return r; }
/* the same, per PSK block */
#define BLOCK(name) \
    EXPORT int afBluetoothDll_##name##_Get(void *h, int block, float *v) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) *v = (float)si_block_p(h); return r; }
/* an array result of the caller's length, filled with the block's power */
#define ARRAY(name) \
    EXPORT int afBluetoothDll_##name(void *h, float *v, int n) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (!r) fill(v, n, si_block_p(h)); return r; }

static void fill(float *v, int n, double value)
{
    int k;
    for (k = 0; v && k < n; k++)
        v[k] = (float)value;
}

EXPORT int afBluetoothDll_CreateObject(void **h) { *h = si_create(); return 0; }
EXPORT int afBluetoothDll_DestroyObject(void *h) { return si_destroy(h); }
EXPORT int afBluetoothDll_GetVersion(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
EXPORT int afBluetoothDll_GetErrorMsgLength(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
EXPORT int afBluetoothDll_GetErrorMsg(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

EXPORT int afBluetoothDll_Analyse(void *h, int meas, const float *i, const float *q, int n)
{
    CHECK(h);
    return si_record(h, i, q, 0, n);
}

/* n is the end index of the block (the wrapper passes offset + length), not a count */
EXPORT int afBluetoothDll_AnalyseWithOffset(void *h, int meas, const float *i, const float *q, int n, int offset)
{
    CHECK(h);
    return si_record(h, i, q, offset, n);
}

EXPORT int afBluetoothDll_AnalyseIQ(void *h, int meas, const float *i, const float *q, int n, int offset, int number, double tag, double key)
{
    CHECK(h);
    if (offset < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    return si_record_key(h, i, q, offset, offset + number, tag, key);
}

EXPORT int afBluetoothDll_IQ_Subset_Key_Get(const float *i, const float *q, int n, double tag, double key, int offset, int number, double *newTag, double *newKey)
{
    if (offset < 0 || number < 0 || offset + number > n)
        return SI_INVALID_PARAMETER;
    *newTag = tag;
    *newKey = si_subset_key(key, offset, number);
    return 0;
}

EXPORT int afBluetoothDll_IQ_MergedSet_Key_Get(const float *i1, const float *q1, int n1, double tag1, double key1,
    const float *i2, const float *q2, int n2, double tag2, double key2, double *newTag, double *newKey)
{
    *newTag = tag1;
    *newKey = si_merged_key(key1, n1, key2, n2);
    return 0;
}

EXPORT int afBluetoothDll_IQ_Key_Convert16(const short *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 16, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

EXPORT int afBluetoothDll_IQ_Key_Convert32(const int *data, int length, double tag, double key, float *i, float *q, int numIQ, float scale, double *newTag, double *newKey)
{
    si_convert(data, 32, length, i, q, numIQ, scale);
    *newTag = tag;
    *newKey = key;
    return 0;
}

/* every trace type: N points of the block, x in time at the set sampling frequency */
EXPORT int afBluetoothDll_GetTraceDataLength(void *h, int type, int *length)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (!r)
        *length = si_trace(h, si_get(h, "SamplingFreq", 0), NULL, NULL, 0);
    return r;
}

EXPORT int afBluetoothDll_GetTraceData(void *h, int type, double *x, double *y, int n)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (!r)
        si_trace(h, si_get(h, "SamplingFreq", 0), x, y, n);
    return r;
}

/* configuration */
EXPORT int afBluetoothDll_MinSamplingFreq_Get(void *h, int meas, double *f) { int r = si_result(h, SI_NO_RESULT_ANALYSIS); if (r == 0) *f = si_block_p(h); return r; }
SETGET(SamplingFreq, double)
SETGET(RfLevelCal, float)
SETGET(PacketType, int)
SETGET(PayloadSize, int)
SETGET(TimeScaling, int)
SETGET(Psk_Devm_Threshold, float)
SETGET(Spectrum_FreqAxis_Centre, double)
SETGET(Spectrum_FreqAxis_Scale_Units, int)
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

/* spectrum results */
RESULT(OccupiedBandwidth, double, si_block_p(h))
RESULT(Minus20dBBandwidth, double, si_block_p(h))
RESULT(PowerDensity, float, si_block_p(h))
RESULT(NumAcpChannels, int, si_block_n(h))
ARRAY(GetAdjChanPower)
RESULT(NumEseChannels, int, si_block_n(h))
ARRAY(GetEdrSpuriousEmissions)
RESULT(NumInBandEmissionChannels, int, si_block_n(h))
ARRAY(GetInBandEmissions)
RESULT(FreqBandPowerMeasSpan, double, si_block_p(h))

EXPORT int afBluetoothDll_FrequencyBandPower_Get(void *h, double centre, double bandwidth, float *v)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (!r)
        *v = (float)si_block_p(h);
    return r;
}

/* burst and power results; positions are 0: the burst starts at the block's first sample */
RESULT(Burst_Profile_PeakPower, float, si_block_p(h))
RESULT(Burst_Profile_AveragePower, float, si_block_p(h))
RESULT(Burst_Profile_RisingEdge_Time, double, si_block_p(h))
RESULT(Burst_Profile_FallingEdge_Time, double, si_block_p(h))
GATED(GatedBurst_Power_Min)
GATED(GatedBurst_Power_Max)
GATED(GatedBurst_Power_Avg)
GATED(GatedBurst_Power_Stdev)
RESULT(Gfsk_Burst_Length, int, si_block_n(h))
RESULT(Gfsk_Burst_Position, int, 0)
RESULT(Psk_Burst_Length, int, si_block_n(h))
RESULT(Psk_Burst_Position, int, 0)
RESULT(Psk_AveragePower, float, si_block_p(h))
RESULT(Gfsk_AveragePower, float, si_block_p(h))
RESULT(Gfsk_PeakPower, float, si_block_p(h))
RESULT(Edr_RelativeTxPower, float, si_block_p(h))
RESULT(CW_Freq, double, si_block_p(h))
RESULT(CW_AveragePower, float, si_block_p(h))

/* modulation results; the payload bit pattern is BitPatternUnknown (0) */
RESULT(Gfsk_NumDeltaFmaxValues, int, si_block_n(h))
ARRAY(Gfsk_GetDeltaFmaxValues)
RESULT(Gfsk_MaxDeltaFmax, float, si_block_p(h))
RESULT(Gfsk_MinDeltaFmax, float, si_block_p(h))
RESULT(Gfsk_DeltaFavg, float, si_block_p(h))
RESULT(Gfsk_PayloadBitPattern, int, 0)
RESULT(Psk_Devm_MaxRms, float, si_block_p(h))
RESULT(Psk_Devm_MaxPeak, float, si_block_p(h))
RESULT(Psk_Devm_Pc99, float, si_block_p(h))
RESULT(Psk_Devm_Threshold_Result, float, si_block_p(h))
RESULT(Psk_NumBlocks, int, si_block_n(h))
RESULT(Psk_BlockSize, int, si_block_n(h))
RESULT(Edr_InitialFreqError, float, si_block_p(h))
RESULT(InitialCarrierFreqTolerance, float, si_block_p(h))
RESULT(Carrier_NumTenBitGroupsInPayload, int, si_block_n(h))
ARRAY(Carrier_GetFrequencyDrifts)
RESULT(Carrier_MaxFreqDrift, float, si_block_p(h))
RESULT(Carrier_MaxFreqDriftRate, float, si_block_p(h))
RESULT(Carrier_MaxFreqDev, float, si_block_p(h))

/* per PSK block */
EXPORT int afBluetoothDll_Psk_Devm_GetBlockValues(void *h, int block, float *v, int n)
{
    int r = si_result(h, SI_NO_RESULT_ANALYSIS);
    if (!r)
        fill(v, n, si_block_p(h));
    return r;
}
BLOCK(Psk_Devm_BlockRms)
BLOCK(Psk_Devm_BlockPeak)
BLOCK(Psk_OriginOffset_PC)
BLOCK(Psk_OriginOffset_dB)
BLOCK(Edr_BlockFreqError)
