/*
 * Plain stand-in for afMeasureWManOfdmaDll.dll, the maker's WiMAX OFDMA measurement DLL, which is not
 * to be had (shared/DESIGN.md 3.1): exports the functions that the Fenmenia.PXI.Measure.WManOfdma wrapper calls. Not the maker's
 * code.
 *
 * The simulated device is the shared one of standin.c: a capture of SI_CAPTURE_N samples of a tone
 * at the reference level less the input loss, a centre-frequency conflict outside 0 to 6 GHz. What
 * this file adds:
 *  - the centre-frequency conflict also reaches the measurement-conflict callbacks, and the setter
 *    returns MeasureWarning.ParameterConflicted while it stands; a conflict id is the parameter's id;
 *  - uplink and downlink zones are kept per id (list "<UL|DL>_Zones"), their bursts per zone (list
 *    "<UL|DL>_Bursts" at the zone's id); adding one hands out the next id (from 1), deleting one
 *    removes it, and a zone or burst that is not there gives WManOfdmaError.InvalidZoneID /
 *    InvalidZoneBurstID;
 *  - the results set is the object itself; a duplicate and a zone (or zone burst) results set are
 *    copies of its capture, the zone one for a zone of the set link direction, holding its ids;
 *  - new results are the captures not yet taken as a results set.
 */
#include "standin.h"
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#define DLL "afMeasureWManOfdmaDll"

#define PARAM_CENTRE 2          /* WManOfdmaParamId.CentreFrequency */
#define PARAM_COUNT 41          /* WManOfdmaParamId 0 .. 40 */
#define MEAS_COUNT 38           /* WManOfdmaMeasId 0 .. 37 */
#define PARAMETER_CONFLICTED 1  /* MeasureWarning.ParameterConflicted */
#define CAPTURE_IDLE 1          /* CaptureState.Idle: the capture ends within Measurement_Start */
#define RUN_CONTINUOUS 2        /* RunMode.Continuous: runs on until aborted */
#define PASS (-1)               /* the wrapper reads 0 as failed, any other value as passed */
#define INVALID_ZONE_ID (-16513)        /* WManOfdmaError.InvalidZoneID */
#define INVALID_ZONE_BURST_ID (-16517)  /* WManOfdmaError.InvalidZoneBurstID */

#define API(name) EXPORT int afMeasureWManOfdmaDll_##name
#define CHECK(h) if (!si_valid(h)) return SI_INVALID_OBJECT
#define IX(a, b) ((a) * 256 + (b)) /* one index from measurement id and ResultType */

/* a setting: Set stores it under its name, Get hands it back (0 where nothing was set) */
#define SETGET(name, T) \
    API(name##_Set)(void *h, T v) { CHECK(h); si_set(h, #name, 0, v); return 0; } \
    API(name##_Get)(void *h, T *v) { CHECK(h); *v = (T)si_get(h, #name, 0); return 0; }
/* the same, per measurement */
#define SETGET_I(name, T) \
    API(name##_Set)(void *h, int i, T v) { CHECK(h); si_set(h, #name, i, v); return 0; } \
    API(name##_Get)(void *h, int i, T *v) { CHECK(h); *v = (T)si_get(h, #name, i); return 0; }
/* the same, per measurement and ResultType: a Set reaches every measurement where i is All (-1), and
 * each type bit set in j (si_set_meas); a Get reads one of each */
#define SETGET_II(name, T) \
    API(name##_Set)(void *h, int i, int j, T v) { CHECK(h); si_set_meas(h, #name, i, j, v, MEAS_COUNT, IX(1, 0)); return 0; } \
    API(name##_Get)(void *h, int i, int j, T *v) { CHECK(h); *v = (T)si_get(h, #name, IX(i, j)); return 0; }
/* a zone value of an existing zone, per zone id */
#define ZONE(dir, name) \
    API(dir##_Zone_##name##_Set)(void *h, int z, int v) { return zone_value(h, #dir, z, #name, &v, 1); } \
    API(dir##_Zone_##name##_Get)(void *h, int z, int *v) { return zone_value(h, #dir, z, #name, v, 0); }
/* a burst value of an existing burst, per zone and burst id */
#define BURST(dir, name) \
    API(dir##_Zone_Burst_##name##_Set)(void *h, int z, int b, int v) { return burst_value(h, #dir, z, b, #name, &v, 1); } \
    API(dir##_Zone_Burst_##name##_Get)(void *h, int z, int b, int *v) { return burst_value(h, #dir, z, b, #name, v, 0); }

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

/* instruments: "Digitizer" is 1 while one is given; the instance is kept to hand back */
static int assign(void *h, int given, void *instance)
{
    CHECK(h);
    si_set(h, "Digitizer", 0, given);
    si_set(h, "DigitizerInstance", 0, (double)(intptr_t)instance);
    return 0;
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
    if (id < 0 || !si_get(h, "Conflict", id))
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

/* arrays of int or float values, kept as the core's double arrays; a Get writes no more than were set */
static void put_ints(void *h, const char *name, const int *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
}

static void put_floats(void *h, const char *name, const float *v, int n)
{
    double d[n > 0 ? n : 1];
    int k;
    for (k = 0; k < n; k++)
        d[k] = v[k];
    si_set_array(h, name, 0, d, n);
}

static int count(void *h, const char *name) { return si_get_array(h, name, 0, NULL, 0); }

static void get_ints(void *h, const char *name, int *v, int max)
{
    int n = count(h, name) < max ? count(h, name) : max, k;
    double d[n > 0 ? n : 1];
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (int)d[k];
}

static void get_floats(void *h, const char *name, float *v, int max)
{
    int n = count(h, name) < max ? count(h, name) : max, k;
    double d[n > 0 ? n : 1];
    si_get_array(h, name, 0, d, n);
    for (k = 0; k < n; k++)
        v[k] = (float)d[k];
}

/* zones and bursts: id lists, the next id to hand out, values per id */
static const char *key(char *buf, const char *dir, const char *what)
{
    snprintf(buf, 64, "%s_%s", dir, what);
    return buf;
}

static const char *burst_key(char *buf, const char *dir, int zone, const char *what)
{
    snprintf(buf, 64, "%s_Zone%d_Burst_%s", dir, zone, what);
    return buf;
}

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

/* adds the next id to the list and hands it out */
static void list_add(void *h, const char *list, int index, int *id)
{
    char next[72];
    int n = si_get_array(h, list, index, NULL, 0);
    double ids[n + 1];
    snprintf(next, sizeof next, "%s_Next", list);
    *id = (int)si_get(h, next, index) + 1;
    si_set(h, next, index, *id);
    si_get_array(h, list, index, ids, n);
    ids[n] = *id;
    si_set_array(h, list, index, ids, n + 1);
}

static void list_remove(void *h, const char *list, int index, int id)
{
    int n = si_get_array(h, list, index, NULL, 0), k = list_find(h, list, index, id);
    double ids[n > 0 ? n : 1];
    si_get_array(h, list, index, ids, n);
    for (; k >= 0 && k < n - 1; k++)
        ids[k] = ids[k + 1];
    if (k >= 0)
        si_set_array(h, list, index, ids, n - 1);
}

static int list_get(void *h, const char *list, int index, int *out, int max)
{
    int n = si_get_array(h, list, index, NULL, 0), k;
    double ids[n > 0 ? n : 1];
    si_get_array(h, list, index, ids, n);
    for (k = 0; out && k < n && k < max; k++)
        out[k] = (int)ids[k];
    return n;
}

/* 0, or the error for a handle, zone (and burst) that is not there */
static int find_zone(void *h, const char *dir, int zone)
{
    char n[64];
    CHECK(h);
    return list_find(h, key(n, dir, "Zones"), 0, zone) < 0 ? INVALID_ZONE_ID : 0;
}

static int find_burst(void *h, const char *dir, int zone, int burst)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (!r && list_find(h, key(n, dir, "Bursts"), zone, burst) < 0)
        r = INVALID_ZONE_BURST_ID;
    return r;
}

/* sets (set != 0) or gets one value of a zone, or of a burst */
static int zone_value(void *h, const char *dir, int zone, const char *what, int *v, int set)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (!r && set)
        si_set(h, key(n, dir, what), zone, *v);
    else if (!r)
        *v = (int)si_get(h, key(n, dir, what), zone);
    return r;
}

static int burst_value(void *h, const char *dir, int zone, int burst, const char *what, int *v, int set)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (!r && set)
        si_set(h, burst_key(n, dir, zone, what), burst, *v);
    else if (!r)
        *v = (int)si_get(h, burst_key(n, dir, zone, what), burst);
    return r;
}

static int add_zone(void *h, const char *dir, int type, int numSymbols, int symbolOffset, int permBase, int *zone)
{
    char n[64];
    CHECK(h);
    list_add(h, key(n, dir, "Zones"), 0, zone);
    si_set_array(h, key(n, dir, "Bursts"), *zone, NULL, 0);
    si_set(h, key(n, dir, "Type"), *zone, type);
    si_set(h, key(n, dir, "NumSymbols"), *zone, numSymbols);
    si_set(h, key(n, dir, "SymbolOffset"), *zone, symbolOffset);
    si_set(h, key(n, dir, "PermBase"), *zone, permBase);
    return 0;
}

static int delete_zone(void *h, const char *dir, int zone)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (!r)
        list_remove(h, key(n, dir, "Zones"), 0, zone);
    return r;
}

static int delete_all_zones(void *h, const char *dir)
{
    char n[64];
    CHECK(h);
    si_set_array(h, key(n, dir, "Zones"), 0, NULL, 0);
    return 0;
}

static int zone_ids(void *h, const char *dir, int *ids, int max)
{
    char n[64];
    CHECK(h);
    list_get(h, key(n, dir, "Zones"), 0, ids, max);
    return 0;
}

static int zone_count(void *h, const char *dir, int *count)
{
    char n[64];
    CHECK(h);
    *count = list_get(h, key(n, dir, "Zones"), 0, NULL, 0);
    return 0;
}

/* the largest number of subchannels a zone can hold has no Set twin: N of the block */
static int zone_max_subchannels(void *h, const char *dir, int zone, int *v)
{
    int r = find_zone(h, dir, zone);
    if (!r)
        r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r)
        *v = si_block_n(h);
    return r;
}

static int add_burst(void *h, const char *dir, int zone, int numSymbols, int numSubchannels, int symbolOffset,
    int subchannelOffset, int modulation, int *burst)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (r)
        return r;
    list_add(h, key(n, dir, "Bursts"), zone, burst);
    si_set(h, burst_key(n, dir, zone, "NumSymbols"), *burst, numSymbols);
    si_set(h, burst_key(n, dir, zone, "NumSubchannels"), *burst, numSubchannels);
    si_set(h, burst_key(n, dir, zone, "SymbolOffset"), *burst, symbolOffset);
    si_set(h, burst_key(n, dir, zone, "SubchannelOffset"), *burst, subchannelOffset);
    si_set(h, burst_key(n, dir, zone, "ModulationType"), *burst, modulation);
    return 0;
}

static int delete_burst(void *h, const char *dir, int zone, int burst)
{
    char n[64];
    int r = find_burst(h, dir, zone, burst);
    if (!r)
        list_remove(h, key(n, dir, "Bursts"), zone, burst);
    return r;
}

static int delete_all_bursts(void *h, const char *dir, int zone)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (!r)
        si_set_array(h, key(n, dir, "Bursts"), zone, NULL, 0);
    return r;
}

static int burst_ids(void *h, const char *dir, int zone, int *ids, int max, int *count)
{
    char n[64];
    int r = find_zone(h, dir, zone);
    if (!r && count)
        *count = list_get(h, key(n, dir, "Bursts"), zone, NULL, 0);
    else if (!r)
        list_get(h, key(n, dir, "Bursts"), zone, ids, max);
    return r;
}

/* a copy of the object's capture with what its results read besides, for a zone and burst (0: none) */
static int copy_set(void *h, int zone, int burst, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (r)
        return r;
    *set = si_create();
    si_record_key(*set, si_block_i(h), si_block_q(h), 0, si_block_n(h), si_block_tag(h), si_block_key(h));
    si_set(*set, "CaptureFrequency", 0, si_get(h, "CaptureFrequency", 0));
    si_set(*set, "Captures", 0, si_get(h, "Captures", 0));
    si_set(*set, "ZoneID", 0, zone);
    si_set(*set, "BurstID", 0, burst);
    return 0;
}

/* the zone results are for a zone of the set link direction (WManOfdmaLinkDirection: 0 uplink, 1 downlink) */
static const char *direction(void *h) { return si_get(h, "LinkDirection", 0) ? "DL" : "UL"; }

/* the loss that the installed handler returns at the centre frequency */
static float loss_at_centre(void *h)
{
    void *user;
    si_getloss_t loss = (si_getloss_t)si_get_cb(h, "GetLoss", 0, &user);
    return loss ? loss(user, si_get(h, "CentreFrequency", 0)) : 0;
}

/* object, version, error text */
API(CreateObject)(void **h) { *h = si_create(); return 0; }
API(DestroyObject)(void *h) { return si_destroy(h); }
API(GetVersion)(int *v) { v[0] = 1; v[1] = v[2] = v[3] = 0; return 0; }
API(GetErrorMsgLength)(void *h, int code, int *length) { *length = si_error_len(DLL, code); return 0; }
API(GetErrorMsg)(void *h, int code, char *buffer, int size) { si_error_msg(DLL, code, buffer, size); return 0; }

/* back to the state of a new object; installed callbacks stay, a conflict ends */
API(Reset)(void *h)
{
    CHECK(h);
    centre(h, 0);
    si_reset(h);
    return 0;
}

/* instruments */
API(AssignDigitizerByResource)(void *h, const char *lo, const char *rf, int internal) { return assign(h, named(lo, rf), NULL); }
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
API(Measurement_NewResultsAvailable_Get)(void *h, int *available) { CHECK(h); *available = si_get(h, "Captures", 0) > si_get(h, "Taken", 0); return 0; }
API(ResultsSet_Get)(void *h, void **set)
{
    int r = si_result(h, SI_NO_RESULT_MEASURE);
    if (!r) {
        *set = h;
        si_set(h, "Taken", 0, si_get(h, "Captures", 0));
    }
    return r;
}
API(ResultsSetDuplicate_Get)(void *h, void **set) { return copy_set(h, (int)si_get(h, "ZoneID", 0), (int)si_get(h, "BurstID", 0), set); }

/* RF and trigger settings */
API(InstallGetLossHandler)(void *h, void *fn, void *user) { return install(h, "GetLoss", 0, fn, user); }
SETGET(InputOffset, float)
/* the total input offset adds the loss that the installed handler returns at the centre frequency */
API(TotalInputOffset_Get)(void *h, float *loss) { CHECK(h); *loss = (float)si_get(h, "InputOffset", 0) + loss_at_centre(h); return 0; }
SETGET(RefLevel, float)
SETGET(HeadroomLevel, float)
SETGET(AttenuatorMode, int)
SETGET(InputOptimization, int)
SETGET(RFPreAmp_Enabled, int)
SETGET(RFAttenuation, int)
API(RFCurrentPreAmp_Enabled_Get)(void *h, int *state) { CHECK(h); *state = (int)si_get(h, "RFPreAmp_Enabled", 0); return 0; }
API(RFCurrentAttenuation_Get)(void *h, int *attenuation) { CHECK(h); *attenuation = (int)si_get(h, "RFAttenuation", 0); return 0; }
RES_N(RFAttenuationStep)
API(CentreFrequency_Set)(void *h, double frequency) { CHECK(h); return centre(h, frequency); }
API(CentreFrequency_Get)(void *h, double *frequency) { CHECK(h); *frequency = si_get(h, "CentreFrequency", 0); return 0; }
SETGET(MinCaptureTime, double)
SETGET(Trigger_Delay, double)
SETGET(Trigger_ExternalSource, int)
SETGET(Trigger_Level, float)
SETGET(Trigger_Source, int)
SETGET(Trigger_Polarity, int)
SETGET(CaptureThreshold, float)
SETGET(FreqAxis_Units, int)

/* WiMAX settings */
SETGET(SpectralMask_Type, int)
SETGET(Bandwidth, int)
SETGET(LinkDirection, int)
SETGET(GuardPeriod, int)
SETGET(FFTSize, int)
SETGET(FrameLength, int)
SETGET(ModAcc_FrameNumber_AutoDetect, int)
SETGET(SpectralFlatness_Mode, int)
SETGET(SpectralFlatness_AdjacentCarrier_UserLimit, float)
SETGET(IQDataMode, int)
/* queries with no Set twin: N of the block */
API(ZoneNumSymbolsPerSlot_Get)(void *h, int direction, int type, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; }
RES_N(UL_Frame_MaxNumUsableSymbols)
RES_N(DL_Frame_MaxNumUsableSymbols)
API(SpectralMask_NumPreDefinedPoints_Get)(void *h, int bandwidth, int *n) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *n = si_block_n(h); return r; }
API(SpectralMask_PreDefined_Get)(void *h, int bandwidth, double *freqs, float *levels, int length)
{
    int k, r = si_result(h, SI_NO_RESULT_MEASURE);
    if (r)
        return r;
    if (length > si_block_n(h))
        length = si_block_n(h);
    si_fill(freqs, length, si_block_p(h));
    for (k = 0; k < length; k++)
        levels[k] = (float)si_block_p(h);
    return 0;
}
/* the user spectral mask and flatness limits: kept as set */
API(SpectralMask_UserDefined_Set)(void *h, const double *freqs, const float *levels, int n)
{
    CHECK(h);
    si_set_array(h, "SpectralMaskFreqs", 0, freqs, n);
    put_floats(h, "SpectralMaskLevels", levels, n);
    return 0;
}
API(SpectralMask_UserDefined_Get)(void *h, double *freqs, float *levels, int n)
{
    CHECK(h);
    n = n < count(h, "SpectralMaskFreqs") ? n : count(h, "SpectralMaskFreqs");
    si_get_array(h, "SpectralMaskFreqs", 0, freqs, n);
    get_floats(h, "SpectralMaskLevels", levels, n);
    return 0;
}
API(SpectralMask_NumUserDefinedPoints_Get)(void *h, int *n) { CHECK(h); *n = count(h, "SpectralMaskFreqs"); return 0; }
API(SpectralFlatness_Upper_SetUserLimits)(void *h, const int *c, const float *l, int n) { CHECK(h); put_ints(h, "UpperCarriers", c, n); put_floats(h, "UpperLimits", l, n); return 0; }
API(SpectralFlatness_Upper_GetUserLimits)(void *h, int *c, float *l, int n) { CHECK(h); get_ints(h, "UpperCarriers", c, n); get_floats(h, "UpperLimits", l, n); return 0; }
API(SpectralFlatness_Upper_NumUserPoints_Get)(void *h, int *n) { CHECK(h); *n = count(h, "UpperCarriers"); return 0; }
API(SpectralFlatness_Lower_SetUserLimits)(void *h, const int *c, const float *l, int n) { CHECK(h); put_ints(h, "LowerCarriers", c, n); put_floats(h, "LowerLimits", l, n); return 0; }
API(SpectralFlatness_Lower_GetUserLimits)(void *h, int *c, float *l, int n) { CHECK(h); get_ints(h, "LowerCarriers", c, n); get_floats(h, "LowerLimits", l, n); return 0; }
API(SpectralFlatness_Lower_NumUserPoints_Get)(void *h, int *n) { CHECK(h); *n = count(h, "LowerCarriers"); return 0; }

/* uplink */
SETGET(UL_CellID, int)
SETGET(UL_FrameNumber, int)
SETGET(UL_ChannelEqualiser_Mode, int)
SETGET(UL_PilotTracking_Amplitude, int)
SETGET(UL_PilotTracking_Phase, int)
SETGET(UL_PilotTracking_Timing, int)
API(UL_AddZone)(void *h, int type, int numSymbols, int symbolOffset, int permBase, int *zone) { return add_zone(h, "UL", type, numSymbols, symbolOffset, permBase, zone); }
API(UL_DeleteZone)(void *h, int zone) { return delete_zone(h, "UL", zone); }
API(UL_DeleteAllZones)(void *h) { return delete_all_zones(h, "UL"); }
API(UL_ZoneCount_Get)(void *h, int *n) { return zone_count(h, "UL", n); }
API(UL_ZoneIDs_Get)(void *h, int *ids, int n) { return zone_ids(h, "UL", ids, n); }
ZONE(UL, Type)
ZONE(UL, NumSymbols)
ZONE(UL, SymbolOffset)
ZONE(UL, PermBase)
ZONE(UL, Measure)
API(UL_Zone_MaxNumSubchannels_Get)(void *h, int zone, int *v) { return zone_max_subchannels(h, "UL", zone, v); }
API(UL_Zone_AddBurst)(void *h, int zone, int numSymbols, int symbolOffset, int subchannelOffset, int modulation, int *burst)
{
    return add_burst(h, "UL", zone, numSymbols, 0, symbolOffset, subchannelOffset, modulation, burst);
}
API(UL_Zone_DeleteBurst)(void *h, int zone, int burst) { return delete_burst(h, "UL", zone, burst); }
API(UL_Zone_DeleteAllBursts)(void *h, int zone) { return delete_all_bursts(h, "UL", zone); }
API(UL_Zone_BurstCount_Get)(void *h, int zone, int *n) { return burst_ids(h, "UL", zone, NULL, 0, n); }
API(UL_Zone_BurstIDs_Get)(void *h, int zone, int *ids, int n) { return burst_ids(h, "UL", zone, ids, n, NULL); }
BURST(UL, NumSymbols)
BURST(UL, SymbolOffset)
BURST(UL, SubchannelOffset)
BURST(UL, ModulationType)
BURST(UL, Measure)

/* downlink */
SETGET(DL_Preamble_Index, int)
SETGET(DL_Pusc_SubchannelGroups, int)
SETGET(DL_ChannelEqualiser_Mode, int)
SETGET(DL_PilotTracking_Amplitude, int)
SETGET(DL_PilotTracking_Phase, int)
SETGET(DL_PilotTracking_Timing, int)
API(DL_AddZone)(void *h, int type, int numSymbols, int symbolOffset, int permBase, int *zone) { return add_zone(h, "DL", type, numSymbols, symbolOffset, permBase, zone); }
API(DL_DeleteZone)(void *h, int zone) { return delete_zone(h, "DL", zone); }
API(DL_DeleteAllZones)(void *h) { return delete_all_zones(h, "DL"); }
API(DL_ZoneCount_Get)(void *h, int *n) { return zone_count(h, "DL", n); }
API(DL_ZoneIDs_Get)(void *h, int *ids, int n) { return zone_ids(h, "DL", ids, n); }
ZONE(DL, Type)
ZONE(DL, NumSymbols)
ZONE(DL, SymbolOffset)
ZONE(DL, PermBase)
ZONE(DL, Measure)
ZONE(DL, Pusc_UseAllSubchannels)
ZONE(DL, PrbsID)
API(DL_Zone_MaxNumSubchannels_Get)(void *h, int zone, int *v) { return zone_max_subchannels(h, "DL", zone, v); }
API(DL_Zone_AddBurst)(void *h, int zone, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, int modulation, int *burst)
{
    return add_burst(h, "DL", zone, numSymbols, numSubchannels, symbolOffset, subchannelOffset, modulation, burst);
}
API(DL_Zone_DeleteBurst)(void *h, int zone, int burst) { return delete_burst(h, "DL", zone, burst); }
API(DL_Zone_DeleteAllBursts)(void *h, int zone) { return delete_all_bursts(h, "DL", zone); }
API(DL_Zone_BurstCount_Get)(void *h, int zone, int *n) { return burst_ids(h, "DL", zone, NULL, 0, n); }
API(DL_Zone_BurstIDs_Get)(void *h, int zone, int *ids, int n) { return burst_ids(h, "DL", zone, ids, n, NULL); }
BURST(DL, NumSymbols)
BURST(DL, NumSubchannels)
BURST(DL, SymbolOffset)
BURST(DL, SubchannelOffset)
BURST(DL, ModulationType)
BURST(DL, Measure)

/* zone and zone burst results sets, and the ids a set holds (0 on the object's own results) */
API(Zone_ResultsSet_Get)(void *h, int zone, void **set)
{
    int r = find_zone(h, direction(h), zone);
    return r ? r : copy_set(h, zone, 0, set);
}
API(Zone_Burst_ResultsSet_Get)(void *h, int zone, int burst, void **set)
{
    int r = find_burst(h, direction(h), zone, burst);
    return r ? r : copy_set(h, zone, burst, set);
}
API(Zone_ID_Get)(void *h, int *zone) { CHECK(h); *zone = (int)si_get(h, "ZoneID", 0); return 0; }
API(Zone_Burst_ID_Get)(void *h, int *burst) { CHECK(h); *burst = (int)si_get(h, "BurstID", 0); return 0; }

/* results: floating values are P, integer values N, pass/fail PASS, the overload flag 0 */
RESULT(ADCOverloaded, int, 0)
POWER(Burst_Position, double)
POWER(Burst_Length, double)
RESULT(SpectralMask_PassFail, int, PASS)
RES_P(SpectralMask_FailFreq, double)
RES_P(SpectralMask_FailLevel, float)
POWER(PowerProfile_AveragePower, float)
POWER(PowerProfile_PeakPower, float)
POWER(ModAcc_FreqError, float)
POWER(ModAcc_CarrierLeak, float)
POWER(ModAcc_EvmRms, float)
RES_N(ModAcc_EvmCarrierMin)
RES_N(ModAcc_EvmCarrierMax)
RES_N(ModAcc_EvmCarrierExcUnmodCarrierMin)
RES_N(ModAcc_EvmCarrierExcUnmodCarrierMax)
POWER(ModAcc_EvmDataCarriers, float)
POWER(ModAcc_EvmPilotCarriers, float)
POWER(ModAcc_EvmUnmodCarriers, float)
POWER(ModAcc_SymbolClkError, float)
RESULT(ModAcc_SpectralFlatnessOverallPassFail, int, PASS)
RESULT(ModAcc_SpectralFlatnessUpperPassFail, int, PASS)
RESULT(ModAcc_SpectralFlatnessLowerPassFail, int, PASS)
RESULT(ModAcc_SpectralFlatnessAdjacentCarrierPassFail, int, PASS)
POWER(OBW, double)
RES_N(ModAcc_FrameNumber)
API(ModAcc_EvmRmsCarrier_Get)(void *h, int carrier, float *evm) { int r = si_result(h, SI_NO_RESULT_MEASURE); if (!r) *evm = (float)si_block_p(h); return r; }
POWER(ModAcc_IQGainImbalance, float)
POWER(ModAcc_IQSkew, float)

/* traces */
TRACE(PowerVsTime)
TRACE_V(CapturePowerVsTime)
TRACE(ModAcc_Constellation)
TRACE(ModAcc_ConstellationExcUnmodCarrier)
TRACE(ModAcc_EvmVsCarrier)
TRACE(ModAcc_EvmVsCarrierExcUnmodCarrier)
TRACE_V(ModAcc_EvmVsSymbol)
TRACE(ModAcc_EvmRmsVsCarrier)
TRACE_V(ModAcc_SpectralFlatness)
TRACE(ModAcc_SpectralFlatnessLowerLimit)
TRACE(ModAcc_SpectralFlatnessUpperLimit)
TRACE_V(ModAcc_ClockErrorVsTime)
TRACE_V(RawSpectrum)
TRACE_V(SpectrumForMask)
TRACE(SpectralMask)
TRACE(Ccdf)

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
