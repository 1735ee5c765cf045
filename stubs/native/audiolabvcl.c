/*
 * Stand-in for the native side of the audio component library (libAudioLabVCL): the VCL runtime
 * (objects by class, their properties and method properties, ANSI strings, string lists, module
 * loading) and the audio engine that the managed bridges call (formats, buffers, generators,
 * filters, outputs, devices, graphs, players). It is not the real engine: it keeps plain state per
 * object, answers from that state, and takes its devices, compressors, graph filters, switches and
 * media attributes from a description file (devices.txt beside this library, or the file that the
 * AUDIOLAB_DEVICES setting names). Handles are small integers, never addresses.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define MAXH 65536

/* ---------------------------------------------------------------- objects and properties */

typedef struct Prop { char name[48]; long long value; struct Prop *next; } Prop;
typedef struct Method { char name[48]; void *code, *data; struct Method *next; } Method;
struct Buf;

typedef struct Obj {
    char cls[64];
    Prop *props;
    Method *methods;
    int target;             /* the input that this object's output is connected to */
    struct Buf **queue;     /* what an output holds */
    int queued, capacity;
    unsigned char *params;  /* a compression item's parameter block */
    int paramSize;
    int row;                /* the description row an object stands for, -1 for none */
} Obj;

static Obj *objs[MAXH];
static int nobjs;

static Obj *obj(int h) { return h > 0 && h <= nobjs ? objs[h] : NULL; }

static int obj_new(const char *cls, int row)
{
    if (nobjs + 1 >= MAXH) return 0;
    Obj *o = calloc(1, sizeof(Obj));
    snprintf(o->cls, sizeof o->cls, "%s", cls);
    o->row = row;
    objs[++nobjs] = o;
    return nobjs;
}

static int is_class(int h, const char *part) { Obj *o = obj(h); return o && strstr(o->cls, part) != NULL; }

static Prop *prop_find(Obj *o, const char *name)
{
    for (Prop *p = o ? o->props : NULL; p; p = p->next)
        if (!strcmp(p->name, name)) return p;
    return NULL;
}

/* A property's value, or the class default where it was never set. */
static long long get(int h, const char *name, long long def)
{
    Prop *p = prop_find(obj(h), name);
    return p ? p->value : def;
}

static void set(int h, const char *name, long long value)
{
    Obj *o = obj(h);
    if (!o) return;
    Prop *p = prop_find(o, name);
    if (!p) {
        p = calloc(1, sizeof(Prop));
        snprintf(p->name, sizeof p->name, "%s", name);
        p->next = o->props;
        o->props = p;
    }
    p->value = value;
}

static Method *method(int h, const char *name)
{
    Obj *o = obj(h);
    for (Method *m = o ? o->methods : NULL; m; m = m->next)
        if (!strcmp(m->name, name)) return m->code ? m : NULL;
    return NULL;
}

EXPORT int VCL_CreateObject(const char *cls) { return obj_new(cls, -1); }

EXPORT void VCL_Connect(int output, int input) { if (obj(output)) obj(output)->target = input; }

/* Sets (code nonzero) or clears (code 0) an event; the engine calls code(data, args...). */
EXPORT void VCL_SetMethodProperty(int h, const char *name, void *code, void *data)
{
    Obj *o = obj(h);
    if (!o) return;
    Method *m = o->methods;
    while (m && strcmp(m->name, name)) m = m->next;
    if (!m) {
        m = calloc(1, sizeof(Method));
        snprintf(m->name, sizeof m->name, "%s", name);
        m->next = o->methods;
        o->methods = m;
    }
    m->code = code;
    m->data = code ? data : NULL;
}

/* ---------------------------------------------------------------- runtime */

static char *strs[MAXH];
static int nstrs, livestrs;

EXPORT int VCL_CreateAnsiString(const char *text)
{
    if (nstrs + 1 >= MAXH) return 0;
    strs[++nstrs] = strdup(text ? text : "");
    livestrs++;
    return nstrs;
}

EXPORT const char *VCL_GetCString(int h) { return h > 0 && h <= nstrs && strs[h] ? strs[h] : ""; }

EXPORT void VCL_DestroyAnsiString(int h)
{
    if (h > 0 && h <= nstrs && strs[h]) {
        free(strs[h]);
        strs[h] = NULL;
        livestrs--;
    }
}

/* How many ANSI strings were handed out and not destroyed yet. */
EXPORT int VCL_LiveAnsiStrings(void) { return livestrs; }

/* A string getter with nothing to say gives the zero handle. */
static int ansi(const char *text) { return text && *text ? VCL_CreateAnsiString(text) : 0; }

typedef struct List { char **items; int count; } List;
static List *lists[MAXH];
static int nlists;

static List *list(int h) { return h > 0 && h <= nlists ? lists[h] : NULL; }

EXPORT int VCL_CreateStringList(void)
{
    if (nlists + 1 >= MAXH) return 0;
    lists[++nlists] = calloc(1, sizeof(List));
    return nlists;
}

static void list_clear(int h)
{
    List *l = list(h);
    if (!l) return;
    for (int i = 0; i < l->count; i++) free(l->items[i]);
    free(l->items);
    l->items = NULL;
    l->count = 0;
}

static void list_add(int h, const char *text)
{
    List *l = list(h);
    if (!l) return;
    l->items = realloc(l->items, sizeof(char *) * (l->count + 1));
    l->items[l->count++] = strdup(text);
}

EXPORT void VCL_DestroyStringList(int h)
{
    list_clear(h);
    if (list(h)) { free(lists[h]); lists[h] = NULL; }
}

EXPORT int VCL_StringListCount(int h) { return list(h) ? list(h)->count : 0; }

EXPORT const char *VCL_StringListItem(int h, int i) { return list(h) && i >= 0 && i < list(h)->count ? list(h)->items[i] : NULL; }

static char *modules[64];
static int nmodules;

/* Loads a module by name, once: the same name gives the same handle. */
EXPORT void *VCL_LoadLibrary(const char *name)
{
    for (int i = 0; i < nmodules; i++)
        if (!strcmp(modules[i], name)) return (void *)(intptr_t)(i + 1);
    if (nmodules == 64) return NULL;
    modules[nmodules++] = strdup(name);
    return (void *)(intptr_t)nmodules;
}

EXPORT int InterlockedIncrement(volatile int *p) { return __sync_add_and_fetch(p, 1); }

EXPORT int InterlockedDecrement(volatile int *p) { return __sync_sub_and_fetch(p, 1); }

/* ---------------------------------------------------------------- audio format */

static long long rate_of(int h) { return get(h, "SampleRate", 44100); }
static long long bits_of(int h) { return get(h, "Bits", 16); }
static long long channels_of(int h) { return get(h, "CountChannels", 2); }
static long long mask_of(int h) { return get(h, "ChannelMask", 3); }

EXPORT unsigned TALAudioFormatBasic_GetSampleRate(int h) { return (unsigned)rate_of(h); }
EXPORT void TALAudioFormatBasic_SetSampleRate(int h, unsigned v) { set(h, "SampleRate", v); }
EXPORT unsigned TALAudioFormatBasic_GetBits(int h) { return (unsigned)bits_of(h); }
EXPORT void TALAudioFormatBasic_SetBits(int h, unsigned v) { set(h, "Bits", v); }
EXPORT unsigned TALAudioFormatBasic_GetCountChannels(int h) { return (unsigned)channels_of(h); }
EXPORT void TALAudioFormatBasic_SetCountChannels(int h, unsigned v) { set(h, "CountChannels", v); }
EXPORT int TALAudioFormatBasic_GetChannelMask(int h) { return (int)mask_of(h); }
EXPORT void TALAudioFormatBasic_SetChannelMask(int h, int v) { set(h, "ChannelMask", (unsigned)v); }
