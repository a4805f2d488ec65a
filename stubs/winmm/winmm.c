/*
 * Stand-in for winmm.dll's waveIn/waveOut functions (the sound card can't be had here).
 * Mono loads it for "winmm.dll" through the dllmap in SoundApp's App.config.
 * waveIn: fills each queued buffer with silence of the opened format at the real rate and hands it
 * back through the callback (WIM_OPEN / WIM_DATA / WIM_CLOSE); reports its byte position; reset
 * returns the queued buffers and stops.
 * waveOut: takes the written buffers at the real rate, reports the position played and hands each
 * buffer back when its time is over (WOM_OPEN / WOM_DONE / WOM_CLOSE). Nothing is heard.
 * Only CALLBACK_FUNCTION is served. Build: gcc -shared -fPIC -O2 -o libwinmm.so winmm.c -lpthread
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_INVALPARAM 11
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34

#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10

#define WIM_OPEN 0x3BE
#define WIM_CLOSE 0x3BF
#define WIM_DATA 0x3C0
#define WOM_OPEN 0x3BB
#define WOM_CLOSE 0x3BC
#define WOM_DONE 0x3BD

#define TIME_BYTES 4

#pragma pack(push, 1)
typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct wavehdr {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    struct wavehdr *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef struct {
    uint32_t wType;
    union { uint32_t cb; uint8_t smpte[8]; } u;
} MMTIME;

typedef void (*WAVECALLBACK)(void *h, uint32_t msg, uintptr_t instance, uintptr_t param1, uintptr_t param2);

typedef struct {
    int input;                 /* 1: waveIn, 0: waveOut */
    WAVEFORMATEX fmt;
    uint32_t bytesPerSec;
    WAVECALLBACK callback;
    uintptr_t instance;
    pthread_mutex_t lock;
    pthread_cond_t cond;
    pthread_t thread;
    int threadRunning;
    int running;               /* waveIn started / waveOut not paused */
    int stop;
    WAVEHDR *head;             /* queue of buffers */
    uint64_t doneBytes;        /* bytes of buffers completed */
    uint64_t startNs;          /* when the head buffer began, 0 when none */
} DEVICE;

static uint64_t now_ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000000000ull + (uint64_t)ts.tv_nsec;
}

static void sleep_ns(uint64_t ns)
{
    struct timespec ts = { (time_t)(ns / 1000000000ull), (long)(ns % 1000000000ull) };
    nanosleep(&ts, NULL);
}

/* silence of the opened format: µ-law 0xFF, 8-bit PCM 0x80, 16-bit PCM 0 */
static int silence_byte(const WAVEFORMATEX *fmt)
{
    if (fmt->wFormatTag == 7) return 0xFF;
    return fmt->wBitsPerSample == 8 ? 0x80 : 0x00;
}

static void append(DEVICE *dev, WAVEHDR *hdr)
{
    WAVEHDR **p = &dev->head;
    while (*p) p = &(*p)->lpNext;
    hdr->lpNext = NULL;
    *p = hdr;
}

/* the device's clock: takes the head buffer at the real rate, then hands it back */
static void *device_thread(void *arg)
{
    DEVICE *dev = (DEVICE *)arg;
    pthread_mutex_lock(&dev->lock);
    while (!dev->stop) {
        if (!dev->running || dev->head == NULL) {
            dev->startNs = 0;
            pthread_cond_wait(&dev->cond, &dev->lock);
            continue;
        }
        WAVEHDR *hdr = dev->head;
        uint64_t length = hdr->dwBufferLength;
        uint64_t duration = length * 1000000000ull / dev->bytesPerSec;
        if (dev->startNs == 0) dev->startNs = now_ns();
        uint64_t elapsed = now_ns() - dev->startNs;
        if (elapsed < duration) {
            pthread_mutex_unlock(&dev->lock);
            sleep_ns(duration - elapsed > 10000000ull ? 10000000ull : duration - elapsed);
            pthread_mutex_lock(&dev->lock);
            continue;
        }
        dev->head = hdr->lpNext;
        dev->startNs = dev->head ? dev->startNs + duration : 0;
        dev->doneBytes += length;
        if (dev->input) {
            memset(hdr->lpData, silence_byte(&dev->fmt), length);
            hdr->dwBytesRecorded = (uint32_t)length;
        }
        hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        pthread_mutex_unlock(&dev->lock);
        dev->callback(dev, dev->input ? WIM_DATA : WOM_DONE, dev->instance, (uintptr_t)hdr, 0);
        pthread_mutex_lock(&dev->lock);
    }
    pthread_mutex_unlock(&dev->lock);
    return NULL;
}

static int open_device(void **handle, const WAVEFORMATEX *fmt, WAVECALLBACK callback, uintptr_t instance, int input)
{
    if (handle == NULL || fmt == NULL || callback == NULL) return MMSYSERR_INVALPARAM;
    uint32_t bytesPerSec = fmt->nSamplesPerSec * fmt->nChannels * (fmt->wBitsPerSample / 8);
    if (bytesPerSec == 0) return WAVERR_BADFORMAT;
    DEVICE *dev = calloc(1, sizeof(DEVICE));
    dev->input = input;
    dev->fmt = *fmt;
    dev->bytesPerSec = bytesPerSec;
    dev->callback = callback;
    dev->instance = instance;
    dev->running = !input;
    pthread_mutex_init(&dev->lock, NULL);
    pthread_cond_init(&dev->cond, NULL);
    pthread_create(&dev->thread, NULL, device_thread, dev);
    dev->threadRunning = 1;
    *handle = dev;
    callback(dev, input ? WIM_OPEN : WOM_OPEN, instance, 0, 0);
    return MMSYSERR_NOERROR;
}

static int prepare(WAVEHDR *hdr)
{
    if (hdr == NULL) return MMSYSERR_INVALPARAM;
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static int unprepare(WAVEHDR *hdr)
{
    if (hdr == NULL) return MMSYSERR_INVALPARAM;
    if (hdr->dwFlags & WHDR_INQUEUE) return WAVERR_STILLPLAYING;
    hdr->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static int queue_buffer(DEVICE *dev, WAVEHDR *hdr)
{
    if (dev == NULL) return MMSYSERR_INVALHANDLE;
    if (hdr == NULL) return MMSYSERR_INVALPARAM;
    if (!(hdr->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
    pthread_mutex_lock(&dev->lock);
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    append(dev, hdr);
    pthread_cond_signal(&dev->cond);
    pthread_mutex_unlock(&dev->lock);
    return MMSYSERR_NOERROR;
}

/* stops the clock and hands every queued buffer back */
static int reset(DEVICE *dev)
{
    if (dev == NULL) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    WAVEHDR *list = dev->head;
    dev->head = NULL;
    dev->running = !dev->input;
    dev->doneBytes = 0;
    dev->startNs = 0;
    pthread_mutex_unlock(&dev->lock);
    while (list) {
        WAVEHDR *next = list->lpNext;
        if (dev->input) list->dwBytesRecorded = 0;
        list->dwFlags = (list->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        dev->callback(dev, dev->input ? WIM_DATA : WOM_DONE, dev->instance, (uintptr_t)list, 0);
        list = next;
    }
    return MMSYSERR_NOERROR;
}

static int position(DEVICE *dev, MMTIME *mmt)
{
    if (dev == NULL) return MMSYSERR_INVALHANDLE;
    if (mmt == NULL) return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&dev->lock);
    uint64_t bytes = dev->doneBytes;
    if (dev->running && dev->head && dev->startNs) {
        uint64_t part = (now_ns() - dev->startNs) * dev->bytesPerSec / 1000000000ull;
        bytes += part < dev->head->dwBufferLength ? part : dev->head->dwBufferLength;
    }
    pthread_mutex_unlock(&dev->lock);
    mmt->wType = TIME_BYTES;
    mmt->u.cb = (uint32_t)bytes;
    return MMSYSERR_NOERROR;
}

static int close_device(DEVICE *dev)
{
    if (dev == NULL) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    if (dev->head) {
        pthread_mutex_unlock(&dev->lock);
        return WAVERR_STILLPLAYING;
    }
    dev->stop = 1;
    pthread_cond_signal(&dev->cond);
    pthread_mutex_unlock(&dev->lock);
    if (dev->threadRunning && !pthread_equal(dev->thread, pthread_self())) pthread_join(dev->thread, NULL);
    dev->callback(dev, dev->input ? WIM_CLOSE : WOM_CLOSE, dev->instance, 0, 0);
    pthread_mutex_destroy(&dev->lock);
    pthread_cond_destroy(&dev->cond);
    free(dev);
    return MMSYSERR_NOERROR;
}

static int error_text(int error, char *text, uint32_t size)
{
    const char *msg;
    switch (error) {
    case MMSYSERR_NOERROR: msg = "The specified command was carried out."; break;
    case MMSYSERR_INVALHANDLE: msg = "The specified device handle is invalid."; break;
    case MMSYSERR_INVALPARAM: msg = "An invalid parameter was passed."; break;
    case WAVERR_BADFORMAT: msg = "The specified format is not supported."; break;
    case WAVERR_STILLPLAYING: msg = "There are still buffers in the queue."; break;
    case WAVERR_UNPREPARED: msg = "The buffer is not prepared."; break;
    default: msg = "Undefined error."; break;
    }
    if (text == NULL || size == 0) return MMSYSERR_INVALPARAM;
    snprintf(text, size, "%s", msg);
    return MMSYSERR_NOERROR;
}

int waveInOpen(void **h, int id, const WAVEFORMATEX *f, WAVECALLBACK cb, uintptr_t inst, uint32_t flags) { return open_device(h, f, cb, inst, 1); }
int waveInPrepareHeader(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return h ? prepare(hdr) : MMSYSERR_INVALHANDLE; }
int waveInUnprepareHeader(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return h ? unprepare(hdr) : MMSYSERR_INVALHANDLE; }
int waveInAddBuffer(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return queue_buffer(h, hdr); }
int waveInStart(DEVICE *h)
{
    if (h == NULL) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&h->lock);
    h->running = 1;
    pthread_cond_signal(&h->cond);
    pthread_mutex_unlock(&h->lock);
    return MMSYSERR_NOERROR;
}
int waveInReset(DEVICE *h) { return reset(h); }
int waveInGetPosition(DEVICE *h, MMTIME *m, uint32_t size) { return position(h, m); }
int waveInClose(DEVICE *h) { return close_device(h); }
int waveInGetErrorText(int e, char *t, uint32_t n) { return error_text(e, t, n); }

int waveOutOpen(void **h, int id, const WAVEFORMATEX *f, WAVECALLBACK cb, uintptr_t inst, uint32_t flags) { return open_device(h, f, cb, inst, 0); }
int waveOutPrepareHeader(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return h ? prepare(hdr) : MMSYSERR_INVALHANDLE; }
int waveOutUnprepareHeader(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return h ? unprepare(hdr) : MMSYSERR_INVALHANDLE; }
int waveOutWrite(DEVICE *h, WAVEHDR *hdr, uint32_t size) { return queue_buffer(h, hdr); }
int waveOutReset(DEVICE *h) { return reset(h); }
int waveOutGetPosition(DEVICE *h, MMTIME *m, uint32_t size) { return position(h, m); }
int waveOutClose(DEVICE *h) { return close_device(h); }
int waveOutGetErrorText(int e, char *t, uint32_t n) { return error_text(e, t, n); }
