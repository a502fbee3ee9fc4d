/*
 * Stand-in core shared by the plain stand-ins for the maker's native DLLs (see standin.h).
 * Not the maker's code: every value is stored, handed back or computed from the input.
 */
#include "standin.h"
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct entry {
    char *name;
    int index;
    double value;
    double *array;
    int count;
    char *text;
    void *fn;
    void *user;
    struct entry *next;
} entry;

typedef struct object {
    entry *entries;
    float *i, *q;
    int n, has;
    double p, tag, key;
    struct object *next;
} object;

static object *objects;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static object *find(void *h)
{
    object *o;
    pthread_mutex_lock(&lock);
    for (o = objects; o && (void *)o != h; o = o->next)
        ;
    pthread_mutex_unlock(&lock);
    return o;
}

void *si_create(void)
{
    object *o = calloc(1, sizeof *o);
    pthread_mutex_lock(&lock);
    o->next = objects;
    objects = o;
    pthread_mutex_unlock(&lock);
    return o;
}

int si_destroy(void *h)
{
    object **p, *o;
    entry *e, *next;
    pthread_mutex_lock(&lock);
    for (p = &objects; *p && (void *)*p != h; p = &(*p)->next)
        ;
    o = *p;
    if (o)
        *p = o->next;
    pthread_mutex_unlock(&lock);
    if (!o)
        return SI_INVALID_OBJECT;
    for (e = o->entries; e; e = next) {
        next = e->next;
        free(e->name);
        free(e->array);
        free(e->text);
        free(e);
    }
    free(o->i);
    free(o->q);
    free(o);
    return 0;
}

int si_valid(void *h) { return find(h) != NULL; }

static entry *lookup(void *h, const char *name, int index, int create)
{
    object *o = find(h);
    entry *e;
    if (!o)
        return NULL;
    for (e = o->entries; e; e = e->next)
        if (e->index == index && strcmp(e->name, name) == 0)
            return e;
    if (!create)
        return NULL;
    e = calloc(1, sizeof *e);
    e->name = strdup(name);
    e->index = index;
    e->next = o->entries;
    o->entries = e;
    return e;
}

void si_set(void *h, const char *name, int index, double value)
{
    entry *e = lookup(h, name, index, 1);
    if (e)
        e->value = value;
}

double si_get(void *h, const char *name, int index)
{
    entry *e = lookup(h, name, index, 0);
    return e ? e->value : 0;
}

int si_isset(void *h, const char *name, int index) { return lookup(h, name, index, 0) != NULL; }

int si_any(void *h, const char *name)
{
    object *o = find(h);
    entry *e;
    for (e = o ? o->entries : NULL; e; e = e->next)
        if (e->value != 0 && strcmp(e->name, name) == 0)
            return 1;
    return 0;
}

void si_set_array(void *h, const char *name, int index, const double *values, int n)
{
    entry *e = lookup(h, name, index, 1);
    if (!e)
        return;
    free(e->array);
    e->count = n > 0 ? n : 0;
    e->array = malloc((e->count + 1) * sizeof(double));
    if (e->count)
        memcpy(e->array, values, e->count * sizeof(double));
}

int si_get_array(void *h, const char *name, int index, double *out, int max)
{
    entry *e = lookup(h, name, index, 0);
    int k, n = e ? e->count : 0;
    for (k = 0; out && k < max; k++)
        out[k] = k < n ? e->array[k] : 0;
    return n;
}

void si_set_str(void *h, const char *name, int index, const char *s)
{
    entry *e = lookup(h, name, index, 1);
    if (!e)
        return;
    free(e->text);
    e->text = strdup(s ? s : "");
}

const char *si_get_str(void *h, const char *name, int index)
{
    entry *e = lookup(h, name, index, 0);
    return e && e->text ? e->text : "";
}

void si_copy_str(const char *s, char *buf, int size)
{
    if (buf && size > 0) {
        strncpy(buf, s, size - 1);
        buf[size - 1] = 0;
    }
}

double si_power_db(const float *i, const float *q, int start, int end)
{
    double sum = 0;
    int k;
    for (k = start; k < end; k++)
        sum += (double)i[k] * i[k] + (double)q[k] * q[k];
    sum /= (end - start);
    return 10 * log10(sum > 1e-20 ? sum : 1e-20);
}

int si_record_key(void *h, const float *i, const float *q, int start, int end, double tag, double key)
{
    object *o = find(h);
    if (!o)
        return SI_INVALID_OBJECT;
    if (!i || !q || start < 0 || end - start < 2)
        return SI_INSUFFICIENT_IQ;
    free(o->i);
    free(o->q);
    o->n = end - start;
    o->i = malloc(o->n * sizeof(float));
    o->q = malloc(o->n * sizeof(float));
    memcpy(o->i, i + start, o->n * sizeof(float));
    memcpy(o->q, q + start, o->n * sizeof(float));
    o->p = si_power_db(i, q, start, end);
    o->tag = tag;
    o->key = key;
    o->has = 1;
    return 0;
}

int si_record(void *h, const float *i, const float *q, int start, int end)
{
    return si_record_key(h, i, q, start, end, 0, 0);
}

void si_clear_block(void *h)
{
    object *o = find(h);
    if (o)
        o->has = o->n = 0;
}

int si_has_block(void *h)
{
    object *o = find(h);
    return o && o->has;
}

int si_block_n(void *h)
{
    object *o = find(h);
    return o && o->has ? o->n : 0;
}

double si_block_p(void *h)
{
    object *o = find(h);
    return o && o->has ? o->p : 0;
}

double si_block_tag(void *h)
{
    object *o = find(h);
    return o ? o->tag : 0;
}

double si_block_key(void *h)
{
    object *o = find(h);
    return o ? o->key : 0;
}

const float *si_block_i(void *h)
{
    object *o = find(h);
    return o && o->has ? o->i : NULL;
}

const float *si_block_q(void *h)
{
    object *o = find(h);
    return o && o->has ? o->q : NULL;
}

int si_trace(void *h, double fs, double *x, double *y, int max)
{
    object *o = find(h);
    int k;
    if (!o || !o->has)
        return 0;
    for (k = 0; k < max && k < o->n; k++) {
        if (x)
            x[k] = fs > 0 ? k / fs : k;
        if (y)
            y[k] = si_power_db(o->i, o->q, k, k + 1);
    }
    return o->n;
}

int si_fill(double *out, int max, double v)
{
    int k;
    for (k = 0; out && k < max; k++)
        out[k] = v;
    return max;
}

int si_result(void *h, int noResultCode)
{
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    return si_has_block(h) ? 0 : noResultCode;
}

int si_error_len(const char *dll, int code) { return snprintf(NULL, 0, "%s error %d", dll, code) + 1; }

void si_error_msg(const char *dll, int code, char *buf, int size)
{
    if (buf && size > 0)
        snprintf(buf, size, "%s error %d", dll, code);
}

void si_set_cb(void *h, const char *name, int index, void *fn, void *user)
{
    entry *e = lookup(h, name, index, 1);
    if (e) {
        e->fn = fn;
        e->user = user;
    }
}

void *si_get_cb(void *h, const char *name, int index, void **user)
{
    entry *e = lookup(h, name, index, 0);
    if (user)
        *user = e ? e->user : NULL;
    return e ? e->fn : NULL;
}

void si_convert(const void *data, int wordBits, int dataLength, float *iBuf, float *qBuf, int numIQ, double scale)
{
    int k;
    for (k = 0; k < numIQ && 2 * k + 1 < dataLength; k++) {
        double iw = wordBits == 16 ? ((const int16_t *)data)[2 * k] : ((const int32_t *)data)[2 * k];
        double qw = wordBits == 16 ? ((const int16_t *)data)[2 * k + 1] : ((const int32_t *)data)[2 * k + 1];
        iBuf[k] = (float)(iw * scale);
        qBuf[k] = (float)(qw * scale);
    }
}

static double mix(double a, double b, double c, double d)
{
    double in[4] = { a, b, c, d };
    const unsigned char *p = (const unsigned char *)in;
    uint64_t x = 1469598103934665603ULL;
    size_t k;
    for (k = 0; k < sizeof in; k++)
        x = (x ^ p[k]) * 1099511628211ULL;
    return (double)(x >> 12);
}

double si_subset_key(double key, int offset, int count) { return mix(key, offset, count, 1); }

double si_merged_key(double key1, int n1, double key2, int n2) { return mix(key1, n1, key2, n2 + 0.5); }

void si_set_centre(void *h, int paramId, double frequency)
{
    int bad = frequency < 0 || frequency > 6e9;
    si_set(h, "CentreFrequency", 0, frequency);
    if (bad != (si_get(h, "Conflict", paramId) != 0)) {
        void *user;
        si_conflict_t cb = (si_conflict_t)si_get_cb(h, "ParamConflict", paramId, &user);
        si_set(h, "Conflict", paramId, bad);
        if (cb)
            cb(user, paramId, bad);
    }
}

int si_set_centre_meas(void *h, int paramId, double frequency, int measCount)
{
    int was = si_get(h, "Conflict", paramId) != 0, now, m;
    void *user;
    si_conflict_t cb;
    si_set_centre(h, paramId, frequency);
    now = si_get(h, "Conflict", paramId) != 0;
    if (now != was)
        for (m = 0; m < measCount; m++)
            if ((cb = (si_conflict_t)si_get_cb(h, "MeasConflict", m, &user)))
                cb(user, m, now);
    return now;
}

void si_set_meas(void *h, const char *name, int meas, int types, double v, int measCount, int stride)
{
    int m, t;
    for (m = meas < 0 ? 0 : meas; m <= (meas < 0 ? measCount - 1 : meas); m++) {
        if (!stride)
            si_set(h, name, m, v);
        for (t = 1; stride && t <= 64; t <<= 1)
            if (types & t)
                si_set(h, name, m * stride + t, v);
    }
}

void *si_duplicate(void *h)
{
    object *o = find(h);
    void *c = si_create();
    entry *e;
    for (e = o ? o->entries : NULL; e; e = e->next) {
        if (e->fn)
            continue;
        si_set(c, e->name, e->index, e->value);
        if (e->array)
            si_set_array(c, e->name, e->index, e->array, e->count);
        if (e->text)
            si_set_str(c, e->name, e->index, e->text);
    }
    if (o && o->has)
        si_record_key(c, o->i, o->q, 0, o->n, o->tag, o->key);
    return c;
}

int si_measure_start(void *h)
{
    float i[SI_CAPTURE_N], q[SI_CAPTURE_N];
    double f, p, a;
    void *user;
    si_getloss_t loss;
    si_event_t done;
    int k;
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    if (!si_any(h, "Digitizer"))
        return SI_DIGITIZER_UNAVAILABLE;
    if (!si_any(h, "Enabled"))
        return SI_NO_MEAS_ENABLED;
    if (si_any(h, "Conflict"))
        return SI_MEAS_CONFLICTS;
    f = si_get(h, "CentreFrequency", 0);
    p = si_get(h, "RefLevel", 0);
    loss = (si_getloss_t)si_get_cb(h, "GetLoss", 0, &user);
    if (loss)
        p -= loss(user, f);
    a = sqrt(pow(10, p / 10));
    for (k = 0; k < SI_CAPTURE_N; k++) {
        i[k] = (float)a;
        q[k] = 0;
    }
    si_set(h, "Captures", 0, si_get(h, "Captures", 0) + 1);
    si_record_key(h, i, q, 0, SI_CAPTURE_N, 0, si_get(h, "Captures", 0));
    si_set(h, "ResultsAvailable", 0, 1);
    done = (si_event_t)si_get_cb(h, "ResultsAvailable", 0, &user);
    if (done)
        done(user);
    return 0;
}

int si_measure_abort(void *h)
{
    void *user;
    si_event_t cb;
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    cb = (si_event_t)si_get_cb(h, "Aborted", 0, &user);
    if (cb)
        cb(user);
    return 0;
}

int si_capture_save(void *h, const char *path)
{
    const float *i = si_block_i(h), *q = si_block_q(h);
    int k, n = si_block_n(h);
    FILE *f;
    if (!si_valid(h))
        return SI_INVALID_OBJECT;
    f = fopen(path, "w");
    if (!f)
        return SI_INVALID_PARAMETER;
    for (k = 0; k < n; k++)
        fprintf(f, "%g,%g\n", i[k], q[k]);
    fclose(f);
    return 0;
}

void si_reset(void *h)
{
    object *o = find(h);
    entry *e;
    if (!o)
        return;
    for (e = o->entries; e; e = e->next) {
        e->value = 0;
        free(e->array);
        e->array = NULL;
        e->count = 0;
        free(e->text);
        e->text = NULL;
    }
    o->has = o->n = 0;
}
