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
#include <unistd.h>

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
    char *iface;            /* the interfaces an object hands out, made on first use */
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

typedef struct List { char **items; int *objects; int count; } List;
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
    free(l->objects);
    l->items = NULL;
    l->objects = NULL;
    l->count = 0;
}

/* Adds a string and the object it stands for (0 for none). */
static void list_add(int h, const char *text, int object)
{
    List *l = list(h);
    if (!l) return;
    l->items = realloc(l->items, sizeof(char *) * (l->count + 1));
    l->objects = realloc(l->objects, sizeof(int) * (l->count + 1));
    l->objects[l->count] = object;
    l->items[l->count++] = strdup(text);
}

EXPORT void VCL_DestroyStringList(int h)
{
    list_clear(h);
    if (list(h)) { free(lists[h]); lists[h] = NULL; }
}

EXPORT int VCL_StringListCount(int h) { return list(h) ? list(h)->count : 0; }

EXPORT const char *VCL_StringListItem(int h, int i) { return list(h) && i >= 0 && i < list(h)->count ? list(h)->items[i] : NULL; }

EXPORT int VCL_StringListObject(int h, int i) { return list(h) && i >= 0 && i < list(h)->count ? list(h)->objects[i] : 0; }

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

/* ---------------------------------------------------------------- audio buffers */

/* Sample data, shared between buffers until one of them writes (copy-on-write). */
typedef struct Data { int refs; unsigned size; unsigned char bytes[]; } Data;

/* The engine's audio buffer; the proxy a callback receives is the buffer itself. */
typedef struct Buf {
    int tag;
    int reserved;
    volatile int refs;      /* byte offset 8: the reference count (AddRefBuffer) */
    unsigned channels, bits, width, step, rate, mask;
    int stampAvailable;
    long long begin, end;
    Data *data;
} Buf;

static Data *data_new(unsigned size)
{
    Data *d = calloc(1, sizeof(Data) + size + 1);
    d->refs = 1;
    d->size = size;
    return d;
}

static void data_release(Data *d) { if (d && --d->refs == 0) free(d); }

static Buf *buf_new(unsigned channels, unsigned bits, unsigned rate, unsigned mask, unsigned frames)
{
    Buf *b = calloc(1, sizeof(Buf));
    b->tag = 0x41425546;
    b->refs = 1;
    b->channels = channels;
    b->bits = bits;
    b->width = (bits + 7) / 8 * 8;
    b->step = channels * b->width / 8;
    b->rate = rate;
    b->mask = mask;
    b->data = data_new(frames * b->step);
    return b;
}

/* A second buffer with the same format and time stamp, sharing the data until one writes. */
static Buf *buf_copy(Buf *src)
{
    Buf *b = malloc(sizeof(Buf));
    *b = *src;
    b->refs = 1;
    b->data->refs++;
    return b;
}

EXPORT void ReleaseGenericBuffer(Buf *b)
{
    if (b && __sync_sub_and_fetch(&b->refs, 1) == 0) {
        data_release(b->data);
        free(b);
    }
}

/* Gives the buffer data of its own; keep copies the content, otherwise the new data is silent. */
EXPORT void SL_Unique(Buf *b, int keep)
{
    if (!b || b->data->refs == 1) return;
    Data *d = data_new(b->data->size);
    if (keep) memcpy(d->bytes, b->data->bytes, d->size);
    data_release(b->data);
    b->data = d;
}

EXPORT void SL_Resize(Buf *b, int size)
{
    if (!b || size < 0) return;
    Data *d = data_new((unsigned)size);
    memcpy(d->bytes, b->data->bytes, d->size < b->data->size ? d->size : b->data->size);
    data_release(b->data);
    b->data = d;
}

EXPORT void *SL_BufferData(Buf *b) { return b ? b->data->bytes : NULL; }
EXPORT unsigned SL_BufferByteSize(Buf *b) { return b ? b->data->size : 0; }
EXPORT unsigned SL_BufferSize(Buf *b) { return !b ? 0 : b->step ? b->data->size / b->step : b->data->size; }

EXPORT unsigned ahj(Buf *b) { return b->channels; }
EXPORT unsigned ahk(Buf *b) { return b->bits; }
EXPORT unsigned ahl(Buf *b) { return b->rate; }
EXPORT unsigned ahm(Buf *b) { return b->width; }
EXPORT unsigned ahn(Buf *b) { return b->step; }
EXPORT unsigned aho(Buf *b) { return b->mask; }

static unsigned frames(Buf *b) { return b->step ? b->data->size / b->step : 0; }

static long long sample(Buf *b, unsigned frame, unsigned channel)
{
    unsigned char *p = b->data->bytes + frame * b->step + channel * (b->width / 8);
    switch (b->width) {
    case 8: return (signed char)p[0];
    case 16: return (int16_t)(p[0] | p[1] << 8);
    case 24: return (int32_t)((uint32_t)(p[0] | p[1] << 8 | p[2] << 16) << 8) >> 8;
    case 32: return (int32_t)((uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24);
    }
    return 0;
}

/* Stores a sample, kept within the range of the sample width. */
static void put(Buf *b, unsigned frame, unsigned channel, long long v)
{
    if (b->width < 8 || b->width > 32) return;
    long long hi = (1LL << (b->width - 1)) - 1, lo = -hi - 1;
    v = v > hi ? hi : v < lo ? lo : v;
    unsigned char *p = b->data->bytes + frame * b->step + channel * (b->width / 8);
    for (unsigned i = 0; i < b->width / 8; i++) p[i] = (unsigned char)(v >> (8 * i));
}

enum { FILL, ADD, SUB, MUL, DIV };

static long long apply(int op, long long a, long long v)
{
    switch (op) {
    case FILL: return v;
    case ADD: return a + v;
    case SUB: return a - v;
    case MUL: return a * v;
    default: return v ? a / v : a;  /* a division by zero leaves the sample */
    }
}

static void by_value(Buf *b, int op, int v)
{
    SL_Unique(b, 1);
    for (unsigned f = 0; f < frames(b); f++)
        for (unsigned c = 0; c < b->channels; c++) put(b, f, c, apply(op, sample(b, f, c), v));
}

/* Sample by sample over the frames and channels that both buffers have. */
static void by_buffer(Buf *b, int op, Buf *o)
{
    SL_Unique(b, 1);
    unsigned n = frames(b) < frames(o) ? frames(b) : frames(o);
    unsigned ch = b->channels < o->channels ? b->channels : o->channels;
    for (unsigned f = 0; f < n; f++)
        for (unsigned c = 0; c < ch; c++) put(b, f, c, apply(op, sample(b, f, c), sample(o, f, c)));
}

EXPORT void ahp(Buf *b, int v) { by_value(b, FILL, v); }
EXPORT void ahq(Buf *b, int v) { by_value(b, ADD, v); }
EXPORT void ahr(Buf *b, int v) { by_value(b, SUB, v); }
EXPORT void ahs(Buf *b, int v) { by_value(b, MUL, v); }
EXPORT void aht(Buf *b, int v) { by_value(b, DIV, v); }
EXPORT void ahz(Buf *b, Buf *o) { by_buffer(b, ADD, o); }
EXPORT void aia(Buf *b, Buf *o) { by_buffer(b, SUB, o); }
EXPORT void aib(Buf *b, Buf *o) { by_buffer(b, MUL, o); }
EXPORT void aic(Buf *b, Buf *o) { by_buffer(b, DIV, o); }

/* Assign: the format, time stamp and (shared) data of the other buffer. */
EXPORT void akg(Buf *b, Buf *o)
{
    if (b == o) return;
    o->data->refs++;
    data_release(b->data);
    b->data = o->data;
    b->channels = o->channels; b->bits = o->bits; b->width = o->width;
    b->step = o->step; b->rate = o->rate; b->mask = o->mask;
    b->stampAvailable = o->stampAvailable; b->begin = o->begin; b->end = o->end;
}

EXPORT unsigned char aiq(Buf *b) { return (unsigned char)b->stampAvailable; }
EXPORT void air(Buf *b, unsigned char v) { b->stampAvailable = v; }
EXPORT long long ais(Buf *b) { return b->begin; }
EXPORT void ait(Buf *b, long long v) { b->begin = v; }
EXPORT long long aiu(Buf *b) { return b->end; }
EXPORT void aiv(Buf *b, long long v) { b->end = v; }

/* ---------------------------------------------------------------- data flow */

typedef void (*GenerateFn)(void *data, int sender, Buf *out, int *populated, int *finished);
typedef void (*ProcessFn)(void *data, int sender, Buf *in, Buf *out, int *send);

static void output_receive(int h, Buf *b);
static void output_flush_queue(int h);

/* A buffer reaching an object: an output queues it, anything else processes it and sends it on. */
static void deliver(int h, Buf *b)
{
    if (!obj(h)) return;
    if (is_class(h, "AudioOut")) {
        output_receive(h, b);
        return;
    }
    Method *m = method(h, "OnProcessData");
    Buf *out = buf_copy(b);
    int send = 1;
    if (m) ((ProcessFn)m->code)(m->data, h, b, out, &send);
    if (send) deliver(obj(h)->target, out);
    ReleaseGenericBuffer(out);
}

EXPORT void TALCommonGen_Start(int h) { set(h, "Started", 1); }
EXPORT void TALCommonGen_Stop(int h) { set(h, "Started", 0); }

/* One step of a started generator: a buffer of 10 ms in the generator's format for OnGenerate. */
EXPORT void TALCommonGen_Pump(int h)
{
    Method *m = method(h, "OnGenerate");
    if (!get(h, "Started", 0) || !m) return;
    unsigned rate = (unsigned)rate_of(h);
    Buf *b = buf_new((unsigned)channels_of(h), (unsigned)bits_of(h), rate, (unsigned)mask_of(h), rate / 100 ? rate / 100 : 1);
    int populated = 0, finished = 0;
    ((GenerateFn)m->code)(m->data, h, b, &populated, &finished);
    if (populated) deliver(obj(h)->target, b);
    if (finished) set(h, "Started", 0);
    ReleaseGenericBuffer(b);
}

/* Sends a buffer from a filter's output. */
EXPORT void awh(int h, Buf *b) { if (obj(h) && b) deliver(obj(h)->target, b); }

/* ---------------------------------------------------------------- the description file */

typedef struct Row { char kind[16]; char *field[6]; char itemClass[4][40]; int item[4]; } Row;
static Row *rows;
static int nrows;
static char loadedPath[4096];

/* Reads the description: AUDIOLAB_DEVICES, else devices.txt beside this library; again when the
   setting names another file. */
static void load_rows(void)
{
    char path[4096];
    const char *setting = getenv("AUDIOLAB_DEVICES");
    Dl_info info;
    if (setting && *setting)
        snprintf(path, sizeof path, "%s", setting);
    else if (dladdr((void *)load_rows, &info) && info.dli_fname) {
        snprintf(path, sizeof path, "%s", info.dli_fname);
        char *slash = strrchr(path, '/');
        strcpy(slash ? slash + 1 : path, "devices.txt");
    } else
        path[0] = 0;
    if (!strcmp(path, loadedPath)) return;
    strcpy(loadedPath, path);
    for (int i = 0; i < nrows; i++)
        for (int j = 0; j < 6; j++) free(rows[i].field[j]);
    nrows = 0;
    FILE *f = fopen(path, "r");
    if (!f) return;
    char line[1024];
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#') continue;
        rows = realloc(rows, sizeof(Row) * (nrows + 1));
        Row *r = &rows[nrows++];
        memset(r->item, 0, sizeof r->item);
        char *rest = line, *kind = strsep(&rest, "|");
        snprintf(r->kind, sizeof r->kind, "%s", kind);
        for (int i = 0; i < 6; i++) r->field[i] = strdup(rest ? strsep(&rest, "|") : "");
    }
    fclose(f);
}

/* The n-th row of a kind, or NULL. */
static Row *row(const char *kind, int n)
{
    load_rows();
    for (int i = 0; i < nrows; i++)
        if (!strcmp(rows[i].kind, kind) && n-- == 0) return &rows[i];
    return NULL;
}

static int count(const char *kind) { int n = 0; while (row(kind, n)) n++; return n; }

/* ---------------------------------------------------------------- events the engine raises */

typedef void (*NotifyFn)(void *data, int sender);
typedef void (*ErrorFn)(void *data, int sender, const char *text, int code, int *goOn);
typedef void (*WarningFn)(void *data, int sender, const char *text, int code);

static void notify(int h, const char *event)
{
    Method *m = method(h, event);
    if (m) ((NotifyFn)m->code)(m->data, h);
}

/* An error: the handler's flag is false when it fires; set true, the engine goes on regardless. */
static int error(int h, const char *event, const char *text, int code)
{
    Method *m = method(h, event);
    int goOn = 0;
    if (m) ((ErrorFn)m->code)(m->data, h, text, code, &goOn);
    return goOn;
}

static void warning(int h, const char *event, const char *text, int code)
{
    Method *m = method(h, event);
    if (m) ((WarningFn)m->code)(m->data, h, text, code);
}

/* ---------------------------------------------------------------- generic filters and splitters */

/* A command travels along what follows the filter; each object on the way fires its event. */
static void command(int h, const char *event)
{
    for (int t = obj(h) ? obj(h)->target : 0, hops = 0; obj(t) && hops < MAXH; t = obj(t)->target, hops++) {
        if (!strcmp(event, "ClearQueue"))
            output_flush_queue(t);
        else
            notify(t, event);
    }
}

EXPORT void TALBasicGenericFilter_SendStartCommand(int h, int bits, int channels, double rate)
{
    for (int t = obj(h) ? obj(h)->target : 0, hops = 0; obj(t) && hops < MAXH; t = obj(t)->target, hops++) {
        set(t, "Bits", bits);
        set(t, "CountChannels", channels);
        set(t, "SampleRate", (long long)(rate + 0.5));
    }
    command(h, "OnStart");
}

EXPORT void TALBasicGenericFilter_SendResumeCommand(int h) { command(h, "OnResume"); }
EXPORT void TALBasicGenericFilter_SendStopCommand(int h) { command(h, "OnStop"); }
EXPORT void TALBasicGenericFilter_SendEndStopCommand(int h) { command(h, "OnEndStop"); }
EXPORT void TALBasicGenericFilter_ClearQueue(int h) { command(h, "ClearQueue"); }

EXPORT int TALCommonSplitter_GetCountChannels(int h) { return (int)get(h, "SplitChannels", 2); }
EXPORT void TALCommonSplitter_SetCountChannelsProp(int h, int v) { set(h, "SplitChannels", v); }

/* ---------------------------------------------------------------- audio outputs */

/* An output queues (a copy of) what reaches it while it is open and enabled. */
static void output_receive(int h, Buf *b)
{
    Obj *o = obj(h);
    if (!get(h, "Opened", 0) || !get(h, "Enabled", 1)) return;
    o->queue = realloc(o->queue, sizeof(Buf *) * (o->queued + 1));
    o->queue[o->queued++] = buf_copy(b);
}

static void output_flush_queue(int h)
{
    Obj *o = obj(h);
    if (!o) return;
    for (int i = 0; i < o->queued; i++) ReleaseGenericBuffer(o->queue[i]);
    o->queued = 0;
}

/* How many buffers an output holds. */
EXPORT int VCL_QueuedBuffers(int h) { return obj(h) ? obj(h)->queued : 0; }

EXPORT void TALAudioOutDevice_GetDeviceList(int h, int strings)
{
    (void)h;
    list_clear(strings);
    for (Row *r; (r = row("output", VCL_StringListCount(strings))); ) list_add(strings, r->field[0], 0);
}

EXPORT unsigned TALAudioOutDevice_GetDeviceID(int h) { return (unsigned)get(h, "DeviceID", 0); }

/* The selection dialog confirms when there is a device to choose. */
EXPORT unsigned char TALAudioOutDevice_ShowDeviceSelctDialog(int h) { (void)h; return count("output") > 0; }

EXPORT void TALAudioOut_Flush(int h) { output_flush_queue(h); }
EXPORT void TALDSAudioOut_Flush(int h) { output_flush_queue(h); }

/* Opening with no output device is an error; the handler may let it open regardless. */
EXPORT void TALDSAudioOut_Open(int h)
{
    if (!obj(h) || get(h, "Opened", 0)) return;
    if (count("output") == 0 && !error(h, "OnError", "No audio output device", 1)) return;
    set(h, "Opened", 1);
}

EXPORT void TALDSAudioOut_Close(int h) { set(h, "Opened", 0); output_flush_queue(h); }
EXPORT void TALDSAudioOut_SetOpened(int h, unsigned char v) { if (v) TALDSAudioOut_Open(h); else TALDSAudioOut_Close(h); }
EXPORT unsigned char TALDSAudioOut_GetVC_Opened(int h) { return (unsigned char)get(h, "Opened", 0); }
EXPORT void TALDSAudioOut_Enable(int h) { set(h, "Enabled", 1); }
EXPORT void TALDSAudioOut_Disable(int h) { set(h, "Enabled", 0); }

/* A value out of range is a warning, and the nearest value in range is taken. */
static void ranged(int h, const char *name, int v, int lo, int hi)
{
    if (v < lo || v > hi) {
        char text[80];
        snprintf(text, sizeof text, "%s %d out of range %d..%d", name, v, lo, hi);
        warning(h, "OnWarning", text, 2);
        v = v < lo ? lo : hi;
    }
    set(h, name, v);
}

EXPORT int TALDSAudioOut_GetVolume(int h) { return (int)get(h, "Volume", 100); }
EXPORT void TALDSAudioOut_SetVolume(int h, int v) { ranged(h, "Volume", v, 0, 100); }
EXPORT int TALDSAudioOut_GetBalance(int h) { return (int)get(h, "Balance", 0); }
EXPORT void TALDSAudioOut_SetBalance(int h, int v) { ranged(h, "Balance", v, -100, 100); }
EXPORT int TALDSAudioOut_GetVC_AudioTargets(int h) { return (int)get(h, "AudioTargets", 0); }
EXPORT void TALDSAudioOut_SetAudioTargets(int h, int v) { set(h, "AudioTargets", v); }

/* ---------------------------------------------------------------- design time */

static int exceptionHandlers;

/* Installs the engine's exception handler; the stand-in counts the installs. */
EXPORT void TALExceptionCheck_AddHandler(void) { exceptionHandlers++; }

EXPORT int VCL_ExceptionHandlers(void) { return exceptionHandlers; }

/* ---------------------------------------------------------------- rows as objects */

/* The object of a class that stands for a description row, made once per loaded row. */
static int row_object(Row *r, const char *cls)
{
    if (!r) return 0;
    int i = 0;
    while (i < 3 && r->item[i] && strcmp(r->itemClass[i], cls)) i++;
    if (!obj(r->item[i]) || strcmp(r->itemClass[i], cls)) {
        snprintf(r->itemClass[i], sizeof r->itemClass[i], "%s", cls);
        r->item[i] = obj_new(cls, (int)(r - rows));
    }
    return r->item[i];
}

/* The row an object stands for, when it is one of the given kind. */
static Row *row_of(int h, const char *kind)
{
    Obj *o = obj(h);
    load_rows();
    return o && o->row >= 0 && o->row < nrows && !strcmp(rows[o->row].kind, kind) ? &rows[o->row] : NULL;
}

static const char *field(Row *r, int i) { return r ? r->field[i] : ""; }

/* ---------------------------------------------------------------- DirectShow devices */

static const char *device_kind(int h) { return is_class(h, "Output") ? "output" : "capture"; }

/* Selected: -1 the default device, n the n-th device of the object's kind. */
static Row *selected(int h)
{
    long long n = get(h, "Selected", -1);
    return row(device_kind(h), n < 0 ? 0 : (int)n);
}

EXPORT unsigned char TDSDevice_GetDeviceList(int h, int strings, unsigned char info)
{
    const char *kind = device_kind(h);
    const char *item = strcmp(kind, "output") ? "TDSAudioCaptureDeviceItem" : "TDSAudioOutputDeviceItem";
    char text[1024];
    list_clear(strings);
    for (Row *r; (r = row(kind, VCL_StringListCount(strings))); ) {
        if (info == 2) snprintf(text, sizeof text, "%s [%s]", r->field[0], r->field[1]);
        else snprintf(text, sizeof text, "%s", r->field[info == 1]);
        list_add(strings, text, row_object(r, item));
    }
    return VCL_StringListCount(strings) > 0;
}

/* The engine's default is the display name. */
EXPORT unsigned char TDSDevice_GetDeviceListDefault(int h, int strings) { return TDSDevice_GetDeviceList(h, strings, 0); }

EXPORT unsigned char TDSDevice_IsSelectedDefault(int h) { return get(h, "Selected", -1) < 0 && selected(h); }
EXPORT unsigned char TDSDevice_IsSelectedNone(int h) { return selected(h) == NULL; }

/* The dialog confirms when there is a device to choose, and chooses the first one. */
EXPORT unsigned char TDSDevice_ShowDeviceSelctDialog(int h)
{
    if (!row(device_kind(h), 0)) return 0;
    set(h, "Selected", 0);
    return 1;
}

/* The opened device is the selected one, the default resolving to the first. */
EXPORT int TDSDevice_GetVC_OpenedDeviceName(int h) { Row *r = selected(h); return ansi(r ? r->field[0] : NULL); }
EXPORT int TDSDevice_GetVC_OpenedDriverName(int h) { Row *r = selected(h); return ansi(r ? r->field[1] : NULL); }

/* The driver chosen for the object: none while it takes the default. */
EXPORT int TDSDevice_GetVC_DriverName(int h) { return get(h, "Selected", -1) < 0 ? 0 : TDSDevice_GetVC_OpenedDriverName(h); }

EXPORT int TDSDeviceItem_GetVC_DriverName(int h)
{
    Row *r = row_of(h, "capture");
    return ansi(field(r ? r : row_of(h, "output"), 1));
}

EXPORT int TDSCrossbarDialogs_GetDialogCount(int h) { (void)h; return count("crossbar"); }
EXPORT int TDSCrossbarDialogs_GetDialog(int h, int i) { (void)h; return row_object(row("crossbar", i), "TDSCrossbarDialog"); }
EXPORT void TDSCrossbarDialog_Show(int h) { if (row_of(h, "crossbar")) set(h, "Shown", get(h, "Shown", 0) + 1); }

EXPORT unsigned char _TVLDSCaptureSource_GetEnabledProp(int h) { return (unsigned char)get(h, "Enabled", 1); }
EXPORT void _TVLDSCaptureSource_SetEnabledProp(int h, unsigned char v) { set(h, "Enabled", v); }

/* ---------------------------------------------------------------- compression */

/* Compressors, all of them or the audio ones (fourth field 1), as items of the given class. */
static unsigned char compressors(int strings, int all, const char *cls)
{
    list_clear(strings);
    for (int i = 0; row("compressor", i); i++) {
        Row *r = row("compressor", i);
        if (all || !strcmp(r->field[3], "1")) list_add(strings, r->field[0], row_object(r, cls));
    }
    return VCL_StringListCount(strings) > 0;
}

EXPORT unsigned char TDSCompressionItems_GetAvailableCompressions(int h, int strings, unsigned char all) { (void)h; return compressors(strings, all, "TDSCompressionItem"); }
EXPORT unsigned char TDSCompressionItem_GetCompressorList(int h, int strings) { (void)h; return compressors(strings, 1, "TDSCompressionItem"); }
EXPORT unsigned char TALDSAudioCompression_GetCompressorList(int h, int strings) { (void)h; return compressors(strings, 0, "TALDSAudioCompressionItem"); }

EXPORT int TDSCompressionItem_GetVC_DeviceName(int h) { return ansi(field(row_of(h, "compressor"), 0)); }
EXPORT int TALAudioCompressionItem_GetNameStr(int h) { return TDSCompressionItem_GetVC_DeviceName(h); }
EXPORT unsigned char TDSCompressionItem_GetHasDialog(int h) { return !strcmp(field(row_of(h, "compressor"), 2), "1"); }

/* A dialog shows, and confirms, only where the compressor has one. */
EXPORT unsigned char TDSCompressionItem_ShowDialog(int h) { return TDSCompressionItem_GetHasDialog(h); }
EXPORT unsigned char TALAudioCompressionItem_ShowDialog(int h) { return TDSCompressionItem_GetHasDialog(h); }

/* The four characters of the FourCC, the first in the lowest byte. */
EXPORT unsigned TDSCompressionItem_GetFourCCProp(int h)
{
    const char *c = field(row_of(h, "compressor"), 1);
    unsigned v = 0;
    for (int i = 0; i < 4 && c[i]; i++) v |= (unsigned)(unsigned char)c[i] << (8 * i);
    return v;
}

static void params_set(int h, const void *data, int size)
{
    Obj *o = obj(h);
    if (!o || size < 0) return;
    free(o->params);
    o->params = calloc(1, size + 1);
    o->paramSize = size;
    if (data) memcpy(o->params, data, size);
}

EXPORT void TDSCompressionItemParams_Allocate(int h, int size) { params_set(h, NULL, size); }
EXPORT void TDSCompressionItemParams_IntSetData(int h, const unsigned char *data, unsigned size) { params_set(h, data, (int)size); }
EXPORT int TDSCompressionItemParams_IntGetSize(int h) { return obj(h) ? obj(h)->paramSize : 0; }
EXPORT void TDSCompressionItemParams_IntGetData(int h, unsigned char *data) { if (obj(h) && obj(h)->paramSize) memcpy(data, obj(h)->params, obj(h)->paramSize); }
EXPORT void TDSCompressionItemParams_Clear(int h) { params_set(h, NULL, 0); }

EXPORT int TALCompressionFormat_GetFromatSize(int h) { return TDSCompressionItemParams_IntGetSize(h); }
EXPORT void TALCompressionFormat_SetCompressionData(int h, const void *data, int size) { params_set(h, data, size); }

/* ---------------------------------------------------------------- DirectShow graphs */

/* The k-th interface of an object: a real address, the same on every call. */
static void *iface(int h, int k)
{
    Obj *o = obj(h);
    if (!o) return NULL;
    if (!o->iface) o->iface = calloc(4, 16);
    return o->iface + 16 * k;
}

/* The n-th pin of a filter row going in dir ("in", "out", or NULL for either): its name, media
   type count, place among all its pins and among those of its direction. */
typedef struct Pin { char dir[4]; char name[256]; int types, index, dirIndex; } Pin;

static int pin_spec(Row *r, const char *dir, int n, Pin *pin)
{
    if (!r) return 0;
    char spec[1024], *rest = spec, *item;
    int in = 0, out = 0;
    snprintf(spec, sizeof spec, "%s", r->field[1]);
    for (int i = 0; (item = strsep(&rest, ",")) && *item; i++) {
        char *d = strsep(&item, ":"), *name = strsep(&item, ":");
        int outgoing = !strcmp(d, "out");
        if ((!dir || !strcmp(dir, d)) && n-- == 0) {
            snprintf(pin->dir, sizeof pin->dir, "%s", outgoing ? "out" : "in");
            snprintf(pin->name, sizeof pin->name, "%s", name ? name : "");
            pin->types = item ? atoi(item) : 0;
            pin->index = i;
            pin->dirIndex = outgoing ? out : in;
            return 1;
        }
        outgoing ? out++ : in++;
    }
    return 0;
}

static int pin_count(int filter, const char *dir) { Pin p; int n = 0; while (pin_spec(row_of(filter, "filter"), dir, n, &p)) n++; return n; }

/* The pin object of a filter, made once per pin; it knows its filter and its place. */
static int pin_object(int filter, const char *dir, int n)
{
    Pin p;
    char name[32];
    if (!pin_spec(row_of(filter, "filter"), dir, n, &p)) return 0;
    snprintf(name, sizeof name, "Pin%d", p.index);
    int h = (int)get(filter, name, 0);
    if (!obj(h)) {
        h = obj_new("TDSPin", obj(filter)->row);
        set(h, "Filter", filter);
        set(h, "PinIndex", p.index);
        set(filter, name, h);
    }
    return h;
}

static int pin_of(int h, Pin *p) { return is_class(h, "TDSPin") && pin_spec(row_of(h, "filter"), NULL, (int)get(h, "PinIndex", 0), p); }

/* A pin is connected when the host connected it to another pin, or another pin to it. */
static int connected(int h)
{
    if (obj(obj(h)->target)) return 1;
    for (int i = 1; i <= nobjs; i++)
        if (objs[i] && objs[i]->target == h && is_class(i, "TDSPin")) return 1;
    return 0;
}

static int pin_path(int h, char *path, size_t size)
{
    Pin p;
    if (!pin_of(h, &p)) return 0;
    snprintf(path, size, "%s.%s", field(row_of(h, "filter"), 0), p.name);
    return 1;
}

EXPORT int _TDSPin_GetName(int h) { Pin p; return pin_of(h, &p) ? ansi(p.name) : 0; }
EXPORT int _TDSPin_GetTypeCount(int h) { Pin p; return pin_of(h, &p) ? p.types : 0; }
EXPORT unsigned char _TDSPin_GetIsConnected(int h) { Pin p; return pin_of(h, &p) && connected(h); }

EXPORT int _TDSPin_GetID(int h)
{
    Pin p;
    char id[16];
    if (!pin_of(h, &p)) return 0;
    snprintf(id, sizeof id, "%s%d", strcmp(p.dir, "out") ? "In" : "Out", p.dirIndex);
    return ansi(id);
}

EXPORT int _TDSPin_GetPathName(int h) { char path[600]; return pin_path(h, path, sizeof path) ? ansi(path) : 0; }

EXPORT int _TDSFilter_GetName(int h) { return ansi(field(row_of(h, "filter"), 0)); }
EXPORT int _TDSFilter_GetPinCount(int h) { return pin_count(h, NULL); }
EXPORT int _TDSFilter_GetPin(int h, int i) { return pin_object(h, NULL, i); }
EXPORT int _TDSFilter_GetInputPinCount(int h) { return pin_count(h, "in"); }
EXPORT int _TDSFilter_GetInputPin(int h, int i) { return pin_object(h, "in", i); }
EXPORT int _TDSFilter_GetOutputPinCount(int h) { return pin_count(h, "out"); }
EXPORT int _TDSFilter_GetOutputPin(int h, int i) { return pin_object(h, "out", i); }
EXPORT void *_TDSFilter_GetVC_BaseFilter(int h) { return row_of(h, "filter") ? iface(h, 0) : NULL; }

/* A graph filter is a filter of its own: it always has a base filter, and a dialog where its
   description row says so. */
EXPORT unsigned char _TDSGraphFilter_ShowDialog(int h) { return !strcmp(field(row_of(h, "filter"), 2), "1"); }
EXPORT void *_TDSGraphFilter_GetVC_BaseFilter(int h) { return iface(h, 0); }
EXPORT unsigned char _TDSFilterItem_ShowDialog(int h) { return _TDSGraphFilter_ShowDialog(h); }

/* The graph's filters as a collection object, one per graph. */
EXPORT int _TDSGraph_GetVC_Filters(int h)
{
    if (!obj(h)) return 0;
    if (!obj((int)get(h, "Filters", 0))) set(h, "Filters", obj_new("TDSFilters", -1));
    return (int)get(h, "Filters", 0);
}

EXPORT unsigned _TDSFilters_GetCount(int h) { (void)h; return (unsigned)count("filter"); }
EXPORT int _TDSFilters_GetFilter(int h, unsigned i) { (void)h; return row_object(row("filter", (int)i), "TDSFilter"); }

/* The graph's filters by name, each with the graph filter object that stands for it. */
EXPORT unsigned char _TDSGraph_GetFilterList(int h, int strings)
{
    list_clear(strings);
    for (Row *r; (r = row("filter", VCL_StringListCount(strings))); ) list_add(strings, r->field[0], row_object(r, "TDSGraphFilter"));
    if (!VCL_StringListCount(strings)) warning(h, "OnWarning", "The graph has no filters", 5);
    return VCL_StringListCount(strings) > 0;
}

/* A graph is built once it has filters; its interfaces exist from then on. */
static void *graph_iface(int h, int k) { return count("filter") ? iface(h, k) : NULL; }
EXPORT void *_TDSGraph_GetVC_Graph(int h) { return graph_iface(h, 0); }
EXPORT void *_TDSGraph_GetVC_GraphBuilder(int h) { return graph_iface(h, 1); }
EXPORT void *_TDSGraph_GetVC_MediaControl(int h) { return graph_iface(h, 2); }
EXPORT void *_TDSGraph_GetVC_MediaEvent(int h) { return graph_iface(h, 3); }

/* Writes the graph: its filters with their pins, then the connections between the pins. */
EXPORT unsigned char _TDSGraph_SaveToFile(int h, const char *path)
{
    FILE *f = path && *path ? fopen(path, "w") : NULL;
    if (!f) {
        error(h, "OnError", "The graph cannot be written to that file", 6);
        return 0;
    }
    char from[600], to[600];
    fprintf(f, "# DirectShow graph\n");
    for (int i = 0; row("filter", i); i++) {
        int filter = _TDSFilters_GetFilter(0, i);
        fprintf(f, "filter|%s\n", row("filter", i)->field[0]);
        for (int n = 0; n < pin_count(filter, NULL); n++) {
            Pin p;
            pin_spec(row("filter", i), NULL, n, &p);
            pin_path(pin_object(filter, NULL, n), from, sizeof from);
            fprintf(f, "pin|%s|%s\n", from, p.dir);
        }
    }
    for (int i = 1; i <= nobjs; i++)
        if (objs[i] && pin_path(i, from, sizeof from) && pin_path(objs[i]->target, to, sizeof to))
            fprintf(f, "connect|%s|%s\n", from, to);
    fclose(f);
    notify(h, "OnSaved");
    return 1;
}

EXPORT unsigned char _TDSSwitches_ShowDialog(int h) { (void)h; return count("switch") > 0; }
EXPORT unsigned char _TDSSwitches_GetLinkRelated(int h) { return (unsigned char)get(h, "LinkRelated", 0); }
EXPORT void _TDSSwitches_SetLinkRelated(int h, unsigned char v) { set(h, "LinkRelated", v); }
EXPORT int _TDSSwitches_GetCount(int h) { (void)h; return count("switch"); }
EXPORT int _TDSSwitches_GetItem(int h, int i) { (void)h; return row_object(row("switch", i), "TDSSwitch"); }

/* ---------------------------------------------------------------- ASF and WMF media */

enum { ERROR_STATUS = 0, OPENED = 1, BUFFERING_STARTED = 2, BUFFERING_STOPPED = 3, END_OF_FILE = 4,
       STARTED = 11, STOPPED = 12, CLOSED = 13, TIMER = 15, CLIENT_DISCONNECT = 33 };

typedef void (*StatusFn)(void *data, int sender, int status);
typedef void (*ProfileFn)(void *data, int *profile, int *load);

static void status(int h, int code)
{
    Method *m = method(h, "OnStatus");
    if (m) ((StatusFn)m->code)(m->data, h, code);
}

/* A typed attribute object stands for the description's first attribute of its type. */
static Row *attribute(int h)
{
    const char *type = is_class(h, "Int64") ? "int64" : is_class(h, "Boolean") ? "bool" : is_class(h, "String") ? "string" : NULL;
    for (int i = 0; obj(h) && row("attribute", i); i++)
        if (!type || !strcmp(row("attribute", i)->field[1], type)) return row("attribute", i);
    return NULL;
}

EXPORT int _TMLASFAttribute_GetVC_Name(int h) { return ansi(field(attribute(h), 0)); }
EXPORT long long _TMLASFInt64Attribute_GetVC_Value(int h) { return atoll(field(attribute(h), 2)); }
EXPORT unsigned char _TMLASFBooleanAttribute_GetVC_Value(int h) { return !strcmp(field(attribute(h), 2), "1"); }
EXPORT int _TMLASFStringAttribute_GetVC_Value(int h) { return ansi(field(attribute(h), 2)); }

/* Player states: 0 closed, 1 open and stopped, 2 playing, 3 paused. */
static long long state(int h) { return get(h, "State", 0); }

/* Opening loads a profile: the engine proposes the first, the profile-load handler may choose
   another or refuse to load; a refused or unknown profile fails the open. */
EXPORT void _TMLASFBasicPlayer_Open(int h)
{
    if (!obj(h) || state(h)) return;
    int profile = 0, load = 1;
    Method *m = method(h, "OnProfileLoad");
    if (m) ((ProfileFn)m->code)(m->data, &profile, &load);
    if (!load || !row("profile", profile)) {
        status(h, ERROR_STATUS);
        return;
    }
    set(h, "Profile", profile);
    set(h, "State", 1);
    status(h, OPENED);
}

EXPORT void _TMLASFBasicPlayer_Start(int h)
{
    if (state(h) != 1) { if (!state(h)) status(h, ERROR_STATUS); return; }
    set(h, "State", 2);
    set(h, "Position", 0);
    set(h, "Buffering", 1);
    status(h, BUFFERING_STARTED);
    status(h, STARTED);
}

EXPORT void _TMLASFBasicPlayer_Pause(int h) { if (state(h) == 2) { set(h, "State", 3); status(h, STOPPED); } }
EXPORT void _TMLASFBasicPlayer_Resume(int h) { if (state(h) == 3) { set(h, "State", 2); status(h, STARTED); } }

EXPORT void _TMLASFBasicPlayer_StopBuffering(int h)
{
    if (!get(h, "Buffering", 0)) return;
    set(h, "Buffering", 0);
    status(h, BUFFERING_STOPPED);
}

/* One step of a playing player: buffering ends first, then each step plays one of the profile's
   steps until the end of the file. */
EXPORT void _TMLASFBasicPlayer_Pump(int h)
{
    if (state(h) != 2) return;
    if (get(h, "Buffering", 0)) { _TMLASFBasicPlayer_StopBuffering(h); return; }
    long long position = get(h, "Position", 0) + 1;
    set(h, "Position", position);
    if (position < atoll(field(row("profile", (int)get(h, "Profile", 0)), 1))) { status(h, TIMER); return; }
    set(h, "State", 1);
    status(h, END_OF_FILE);
}

EXPORT void _TMLASFBasicPlayer_Stop(int h) { if (state(h) > 1) { set(h, "State", 1); set(h, "Buffering", 0); status(h, STOPPED); } }
EXPORT void _TMLASFBasicPlayer_Close(int h) { if (state(h)) { set(h, "State", 0); status(h, CLOSED); } }

/* Sinks, loggers and broadcasts: opening what is open is a warning. */
static unsigned char wmf_open(int h)
{
    if (!obj(h)) return 0;
    if (get(h, "Opened", 0)) { warning(h, "OnWarning", "Already open", 3); return 1; }
    set(h, "Opened", 1);
    status(h, OPENED);
    return 1;
}

static void wmf_close(int h) { if (get(h, "Opened", 0)) { set(h, "Opened", 0); status(h, CLOSED); } }

EXPORT unsigned char _TMLWMFBaseSink_Open(int h) { return wmf_open(h); }
EXPORT void _TMLWMFBaseSink_Close(int h) { wmf_close(h); }
EXPORT unsigned char _TMLWMFBaseSink_GetOpened(int h) { return (unsigned char)get(h, "Opened", 0); }
EXPORT void _TMLWMFBaseSink_SetOpened(int h, unsigned char v) { if (v) wmf_open(h); else wmf_close(h); }
EXPORT unsigned char _TALWMFBaseLogger_Open(int h) { return wmf_open(h); }
EXPORT void _TALWMFBaseLogger_Close(int h) { wmf_close(h); }

/* The broadcast port: the AUDIOLAB_BROADCAST_PORT setting, else the description's port row. */
static int broadcast_port(void)
{
    const char *setting = getenv("AUDIOLAB_BROADCAST_PORT");
    int port = atoi(setting && *setting ? setting : field(row("port", 0), 0));
    return port > 0 && port < 65536 ? port : 0;
}

/* Broadcasting needs a port; without one the error handler may let it open regardless. */
EXPORT unsigned char _TMLASFBaseBroadcast_Open(int h)
{
    if (!broadcast_port() && !error(h, "OnError", "No port to broadcast on", 4)) return 0;
    return wmf_open(h);
}

EXPORT void _TMLASFBaseBroadcast_Close(int h) { wmf_close(h); }

EXPORT void _TMLASFBaseBroadcast_Disconnect(int h)
{
    if (get(h, "Opened", 0)) status(h, CLIENT_DISCONNECT);
    else warning(h, "OnWarning", "Not connected", 7);
}

/* Where clients reach a local broadcast: this machine's host name and the broadcast port. */
EXPORT int _TMLASFLocalBroadcast_GetHostURL(int h)
{
    char host[256], url[320];
    if (!obj(h) || !broadcast_port() || gethostname(host, sizeof host)) return 0;
    host[sizeof host - 1] = 0;
    snprintf(url, sizeof url, "http://%s:%d/", host, broadcast_port());
    return ansi(url);
}
