/*
 * Stand-in core: what every plain stand-in for the maker's native DLLs shares.
 * The real DLLs and the PXI hardware behind them are not to be had; these stand-ins let the
 * wrappers run. They are not the maker's code: behaviour follows shared/DESIGN.md 3.1.
 *
 *  - object table: si_create / si_destroy / si_valid
 *  - named values per object and index: si_set / si_get, arrays, strings
 *  - the last analysed block (N samples, mean power P in dB): si_record, si_block_*
 *  - error text: si_error_msg / si_error_len
 *  - kept callbacks: si_set_cb / si_get_cb
 *  - I/Q key helpers and the simulated capture of a Measure DLL
 */
#ifndef STANDIN_H
#define STANDIN_H

#include <stdint.h>
#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))

/* Analysis MeasError / Measure MeasureError codes the stand-ins return */
#define SI_INVALID_OBJECT (-4)
#define SI_INVALID_PARAMETER (-5)
#define SI_INSUFFICIENT_IQ (-12)
#define SI_NO_RESULT_ANALYSIS (-14)
#define SI_NO_RESULT_MEASURE (-7)
#define SI_MEAS_CONFLICTS (-8)
#define SI_DIGITIZER_UNAVAILABLE (-16)
#define SI_NO_MEAS_ENABLED (-24)

#define SI_CAPTURE_N 1024
#define SI_PASS 0

/* objects: a handle is an opaque pointer that only this table hands out */
void *si_create(void);
int si_destroy(void *h);
int si_valid(void *h);

/* named values, per object and index (index 0 where the call takes none) */
void si_set(void *h, const char *name, int index, double value);
double si_get(void *h, const char *name, int index);
int si_isset(void *h, const char *name, int index);
int si_any(void *h, const char *name); /* 1 when any index of name holds a non-zero value */
void si_set_array(void *h, const char *name, int index, const double *values, int n);
int si_get_array(void *h, const char *name, int index, double *out, int max); /* returns stored count */
void si_set_str(void *h, const char *name, int index, const char *s);
const char *si_get_str(void *h, const char *name, int index); /* "" where nothing was set */
void si_copy_str(const char *s, char *buf, int size);

/* the last analysed (or captured) block */
int si_record(void *h, const float *i, const float *q, int start, int end);
int si_record_key(void *h, const float *i, const float *q, int start, int end, double tag, double key);
void si_clear_block(void *h);
int si_has_block(void *h);
int si_block_n(void *h);
double si_block_p(void *h);
double si_block_tag(void *h);
double si_block_key(void *h);
const float *si_block_i(void *h);
const float *si_block_q(void *h);
double si_power_db(const float *i, const float *q, int start, int end);
/* N points: x = index / sampling frequency (fs > 0) or index, y = the sample's power in dB */
int si_trace(void *h, double fs, double *x, double *y, int max);
/* fills up to max values with v; returns max */
int si_fill(double *out, int max, double v);
/* a result with no Set twin: 0, or the DLL's no-result code when there is no block */
int si_result(void *h, int noResultCode);

/* error text: "<dll> error <code>", length counting the terminating NUL */
int si_error_len(const char *dll, int code);
void si_error_msg(const char *dll, int code, char *buf, int size);

/* callbacks kept with their user data (fn NULL removes) */
void si_set_cb(void *h, const char *name, int index, void *fn, void *user);
void *si_get_cb(void *h, const char *name, int index, void **user);

/* I/Q key helpers */
void si_convert(const void *data, int wordBits, int dataLength, float *iBuf, float *qBuf, int numIQ, double scale);
double si_subset_key(double key, int offset, int count);
double si_merged_key(double key1, int n1, double key2, int n2);

/* Measure side: the simulated device (DESIGN 3.1) */
typedef float (*si_getloss_t)(void *user, double frequency);
typedef void (*si_event_t)(void *user);
typedef void (*si_conflict_t)(void *user, int id, int state);
/* stores the centre frequency under "CentreFrequency"; a value outside 0 to 6 GHz starts a
 * conflict for paramId ("Conflict"), calling the "ParamConflict" callback for that id */
void si_set_centre(void *h, int paramId, double frequency);
/* si_set_centre, and a change of that conflict reaches the "MeasConflict" callbacks of the
 * measurement ids 0 .. measCount - 1; returns 1 while the conflict stands */
int si_set_centre_meas(void *h, int paramId, double frequency, int measCount);
/* a value per measurement id: stores v under name for the id meas, or for every id 0 .. measCount - 1
 * where meas is -1 (the MeasId All); at the index meas when stride is 0, else at meas * stride + t for
 * each ResultType bit t (Live .. StandardDeviation) set in types */
void si_set_meas(void *h, const char *name, int meas, int types, double v, int measCount, int stride);
/* a results set's duplicate: a new object holding a copy of h's values, arrays, strings and block
 * (its callbacks stay with h) */
void *si_duplicate(void *h);
/* checks "Digitizer", "Enabled" and "Conflict", then captures SI_CAPTURE_N samples of a tone at
 * "CentreFrequency" with power "RefLevel" less the "GetLoss" handler's loss, records them,
 * sets "ResultsAvailable" and calls the "ResultsAvailable" callback */
int si_measure_start(void *h);
int si_measure_abort(void *h); /* calls the "Aborted" callback */
int si_capture_save(void *h, const char *path);
/* forgets every value, array and string set on the object and its block; kept callbacks stay */
void si_reset(void *h);

#endif
