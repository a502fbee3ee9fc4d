/*
 * Stand-in for the one Kernel32 call the wrappers make (not Windows' code): LoadLibrary turns
 * "dir/afXxxDll.dll" into "dir/libafXxxDll.so" (a bare name is looked for beside this library),
 * loads it and returns its handle, or NULL when it is not there.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

__attribute__((visibility("default"))) void *LoadLibrary(const char *path)
{
    char dir[4096], file[4096];
    const char *base = path, *p;
    size_t len;
    Dl_info info;
    if (!path)
        return NULL;
    for (p = path; *p; p++)
        if (*p == '/' || *p == '\\')
            base = p + 1;
    if (base != path)
        snprintf(dir, sizeof dir, "%.*s", (int)(base - path - 1), path);
    else if (dladdr((void *)LoadLibrary, &info) && strrchr(info.dli_fname, '/'))
        snprintf(dir, sizeof dir, "%.*s", (int)(strrchr(info.dli_fname, '/') - info.dli_fname), info.dli_fname);
    else
        strcpy(dir, ".");
    len = strlen(base);
    if (len > 4 && strcasecmp(base + len - 4, ".dll") == 0)
        len -= 4;
    snprintf(file, sizeof file, "%s/lib%.*s.so", dir, (int)len, base);
    return dlopen(file, RTLD_NOW);
}
