/*
 * Working replacement of the maker's logging DLL (not the maker's code; shared/DESIGN.md 3.3).
 * InitLogging calls the client's verbosity callback for each log class named in the
 * environment variable FENMENIA_PXI_LOG ("DebugOut=Maximum,ApplicationSpecific=Low"; a name
 * without its "_N" ending names every class of that family). Each entry is written as one line
 * "<client> [<class>] <text>" to the file named by FENMENIA_PXI_LOG_FILE, else to standard error.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

typedef void (*verbosity_cb)(int logClass, int verbosity);

typedef struct { char *name; int stopped; } client;
typedef struct { client *owner; int logClass; char *text; size_t len; } log_entry;

static const char *named[] = { "DLLEntryPoint", "FunctionEntryPoint", "ThirdPartyDllCall", "DLLExitPoint",
    "FunctionExitPoint", "ThirdPartyDllReturn", "DllForwardingFunctionCall", "DllForwardingFunctionReturn",
    "CommandString", "ResponseString", "IEEE488_2_BusSignals", "DebugOut", "Private_Exception",
    "Private_ThreadStartStop", "Private_ThreadSync", "IQData" };
#define NUM_APP 100
#define NUM_CLASSES (NUM_APP + (int)(sizeof named / sizeof named[0]))

static void class_name(int c, char *buf, size_t size)
{
    if (c >= 0 && c < NUM_APP)
        snprintf(buf, size, "ApplicationSpecific_%d", c + 1);
    else if (c >= NUM_APP && c < NUM_CLASSES)
        snprintf(buf, size, "%s", named[c - NUM_APP]);
    else
        snprintf(buf, size, "%d", c);
}

static int verbosity_value(const char *v)
{
    static const char *names[] = { "Minimum", "Low", "Medium", "High", "Maximum" };
    int k;
    for (k = 0; k < 5; k++)
        if (strcmp(v, names[k]) == 0)
            return 1 + 100 * k;
    return atoi(v);
}

EXPORT void *afLoggingDll_InitLogging(const char *name, verbosity_cb cb)
{
    client *c = calloc(1, sizeof *c);
    const char *setting = getenv("FENMENIA_PXI_LOG");
    char *copy, *item, *save = NULL;
    c->name = strdup(name ? name : "");
    if (!setting || !cb)
        return c;
    copy = strdup(setting);
    for (item = strtok_r(copy, ",", &save); item; item = strtok_r(NULL, ",", &save)) {
        char *eq = strchr(item, '='), cname[64];
        int k, v;
        if (!eq)
            continue;
        *eq = 0;
        v = verbosity_value(eq + 1);
        for (k = 0; k < NUM_CLASSES; k++) {
            size_t n = strlen(item);
            class_name(k, cname, sizeof cname);
            if (strcmp(cname, item) == 0 || (strncmp(cname, item, n) == 0 && cname[n] == '_' && k < NUM_APP))
                cb(k, v);
        }
    }
    free(copy);
    return c;
}

EXPORT void afLoggingDll_StopLogging(void *handle)
{
    client *c = handle;
    /* the client is kept, marked stopped: a wrapper may still open entries with its handle */
    if (c)
        c->stopped = 1;
}

EXPORT void *afLoggingDll_OpenLogEntry(void *handle, int logClass, const char *sourceFile, unsigned lineNo)
{
    client *c = handle;
    log_entry *e;
    (void)sourceFile;
    (void)lineNo;
    if (c && c->stopped)
        return NULL;
    e = calloc(1, sizeof *e);
    e->owner = c;
    e->logClass = logClass;
    e->text = calloc(1, 1);
    return e;
}

EXPORT void afLoggingDll_WriteLogEntry(void *handle, const char *msg)
{
    log_entry *e = handle;
    size_t n = msg ? strlen(msg) : 0;
    if (!e)
        return;
    e->text = realloc(e->text, e->len + n + 1);
    memcpy(e->text + e->len, msg, n);
    e->len += n;
    e->text[e->len] = 0;
}

EXPORT void afLoggingDll_CloseLogEntry(void *handle)
{
    log_entry *e = handle;
    const char *path = getenv("FENMENIA_PXI_LOG_FILE");
    FILE *out = path && *path ? fopen(path, "a") : stderr;
    char cname[64];
    if (!e)
        return;
    while (e->len && (e->text[e->len - 1] == '\n' || e->text[e->len - 1] == '\r'))
        e->text[--e->len] = 0;
    class_name(e->logClass, cname, sizeof cname);
    if (out) {
        fprintf(out, "%s [%s] %s\n", e->owner ? e->owner->name : "", cname, e->text);
        if (out != stderr)
            fclose(out);
    }
    free(e->text);
    free(e);
}
