/* Reader of the device file shared by the native device stand-ins (SiUSBXp, the CP2110
 * HID-to-UART one, SetupAPI): the tester lists the devices that are "plugged in" and what each
 * answers.
 *
 * Path: environment variable DMS_DEVICE_FILE, else "devices.txt" beside the stand-in library
 * (out/DeviceServer/devices.txt). It is read again at every device enumeration, so editing it
 * plugs devices in and out. What the host writes is appended to "<device file>.written",
 * one line per write: "<serial> <hex bytes>".
 *
 * Format (one item a line, '#' starts a comment):
 *   <kind> <serial>          a device: kind is usbxpress, hiduart, usbdrive, ...; the serial is the
 *                            string the library reports (its prefix tells the model)
 *   serial <serial> <port>   a CP210x serial cable and the port it appears as
 *   <request> -> <reply>     a rule of the device above: when the host writes bytes equal to
 *                            <request>, <reply> is queued and the next reads return it; a request
 *                            ending in '*' matches any write that starts with the bytes before it;
 *                            the first matching rule wins; an empty reply queues nothing
 *   + <reply>                more reply bytes for the rule above
 *   -> <bytes>               (no request) bytes the device sends on its own, over and over: a read
 *                            that finds fewer bytes queued than it asks for gets repeats of them
 * Bytes are hex pairs separated by spaces; "HH*N" stands for byte HH repeated N times.
 * A device with no rules never answers: its reads time out. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned char *b; int n; } dev_bytes;
typedef struct { dev_bytes req, reply; int prefix; } dev_rule;
typedef struct { char kind[32], serial[256], port[256]; dev_rule *rules; int nrules; dev_bytes stream; } dev_entry;

static dev_entry *dev_list;
static int dev_count;

static const char *dev_file_path(void)
{
    static char path[4096];
    const char *env = getenv("DMS_DEVICE_FILE");
    Dl_info info;
    char *slash;
    if (env && *env)
        return env;
    if (dladdr((void *)dev_file_path, &info) && info.dli_fname) {
        snprintf(path, sizeof path, "%s", info.dli_fname);
        slash = strrchr(path, '/');
        if (slash) {
            strcpy(slash + 1, "devices.txt");
            return path;
        }
    }
    return "devices.txt";
}

static void bytes_add(dev_bytes *d, unsigned char v, int count)
{
    d->b = realloc(d->b, d->n + count + 1);
    memset(d->b + d->n, v, count);
    d->n += count;
}

/* Parses hex tokens ("HH" or "HH*N") into d; a lone trailing '*' sets *prefix. */
static void parse_hex(char *s, dev_bytes *d, int *prefix)
{
    char *tok;
    for (tok = strtok(s, " \t\r\n"); tok; tok = strtok(NULL, " \t\r\n")) {
        char *star = strchr(tok, '*');
        if (tok[0] == '*') {
            if (prefix)
                *prefix = 1;
            continue;
        }
        bytes_add(d, (unsigned char)strtoul(tok, NULL, 16), star ? atoi(star + 1) : 1);
    }
}

static void dev_free(void)
{
    int i, j;
    for (i = 0; i < dev_count; i++) {
        for (j = 0; j < dev_list[i].nrules; j++) {
            free(dev_list[i].rules[j].req.b);
            free(dev_list[i].rules[j].reply.b);
        }
        free(dev_list[i].rules);
        free(dev_list[i].stream.b);
    }
    free(dev_list);
    dev_list = NULL;
    dev_count = 0;
}

/* Loads the devices of one kind from the device file; returns their number. */
static int dev_load(const char *kind)
{
    FILE *f = fopen(dev_file_path(), "r");
    char *line = NULL, *hash, *arrow;
    size_t cap = 0;
    int in_kind = 0;
    dev_free();
    if (!f)
        return 0;
    while (getline(&line, &cap, f) > 0) {
        char word[32] = "", name[256] = "", port[256] = "";
        dev_entry *d = dev_count ? &dev_list[dev_count - 1] : NULL;
        if ((hash = strchr(line, '#')))
            *hash = 0;
        if ((arrow = strstr(line, "->"))) {
            dev_rule *r;
            if (!in_kind || !d)
                continue;
            *arrow = 0;
            if (line[strspn(line, " \t")] == 0) {
                parse_hex(arrow + 2, &d->stream, NULL);
                continue;
            }
            d->rules = realloc(d->rules, (d->nrules + 1) * sizeof(dev_rule));
            r = &d->rules[d->nrules++];
            memset(r, 0, sizeof *r);
            parse_hex(line, &r->req, &r->prefix);
            parse_hex(arrow + 2, &r->reply, NULL);
        } else if (line[strspn(line, " \t")] == '+') {
            if (in_kind && d && d->nrules)
                parse_hex(strchr(line, '+') + 1, &d->rules[d->nrules - 1].reply, NULL);
        } else if (sscanf(line, "%31s %255s %255s", word, name, port) >= 2) {
            in_kind = strcmp(word, kind) == 0;
            if (in_kind) {
                dev_list = realloc(dev_list, (dev_count + 1) * sizeof(dev_entry));
                d = &dev_list[dev_count++];
                memset(d, 0, sizeof *d);
                strcpy(d->kind, word);
                strcpy(d->serial, name);
                strcpy(d->port, port);
            }
        }
    }
    free(line);
    fclose(f);
    return dev_count;
}

/* The reply of the first rule of the device that matches the written bytes, or NULL. */
static dev_bytes *dev_answer(dev_entry *d, const unsigned char *buf, int n)
{
    int i;
    for (i = 0; i < d->nrules; i++) {
        dev_rule *r = &d->rules[i];
        if ((r->prefix ? n >= r->req.n : n == r->req.n) && memcmp(buf, r->req.b, r->req.n) == 0)
            return &r->reply;
    }
    return NULL;
}

/* Appends "<serial> <hex>" to the written-bytes record. */
static void dev_record(const char *serial, const unsigned char *buf, int n)
{
    char path[4200];
    FILE *f;
    int i;
    snprintf(path, sizeof path, "%s.written", dev_file_path());
    if (!(f = fopen(path, "a")))
        return;
    fprintf(f, "%s", serial);
    for (i = 0; i < n; i++)
        fprintf(f, " %02X", buf[i]);
    fprintf(f, "\n");
    fclose(f);
}

/* Open handles (1..DEV_MAX_HANDLES-1) of the stand-ins: the device's serial and its reply queue. */
#define DEV_MAX_HANDLES 64
typedef struct { int used; char serial[256]; dev_bytes queue; } dev_handle;
static dev_handle dev_handles[DEV_MAX_HANDLES];
static pthread_mutex_t dev_lock = PTHREAD_MUTEX_INITIALIZER;

static int dev_valid(int h)
{
    return h > 0 && h < DEV_MAX_HANDLES && dev_handles[h].used;
}

/* Reloads the devices of a kind; returns their number. */
static int dev_count_kind(const char *kind)
{
    int n;
    pthread_mutex_lock(&dev_lock);
    n = dev_load(kind);
    pthread_mutex_unlock(&dev_lock);
    return n;
}

/* Copies the serial of device index into buf; returns 0 when there is no such device. */
static int dev_serial(int index, char *buf)
{
    int ok = 0;
    pthread_mutex_lock(&dev_lock);
    if (index >= 0 && index < dev_count) {
        strcpy(buf, dev_list[index].serial);
        ok = 1;
    }
    pthread_mutex_unlock(&dev_lock);
    return ok;
}

/* Opens device index of the last loaded list; returns the handle, or 0. */
static int dev_open(int index)
{
    int h, ret = 0;
    pthread_mutex_lock(&dev_lock);
    for (h = 1; index >= 0 && index < dev_count && h < DEV_MAX_HANDLES; h++)
        if (!dev_handles[h].used) {
            dev_handles[h].used = 1;
            strcpy(dev_handles[h].serial, dev_list[index].serial);
            dev_handles[h].queue.n = 0;
            ret = h;
            break;
        }
    pthread_mutex_unlock(&dev_lock);
    return ret;
}

static void dev_close(int h)
{
    pthread_mutex_lock(&dev_lock);
    dev_handles[h].used = 0;
    dev_handles[h].queue.n = 0;
    pthread_mutex_unlock(&dev_lock);
}

/* Records the written bytes and queues the reply of the first matching rule. */
static void dev_write(int h, const unsigned char *buf, int n)
{
    int i;
    dev_bytes *reply = NULL, *q = &dev_handles[h].queue;
    pthread_mutex_lock(&dev_lock);
    dev_record(dev_handles[h].serial, buf, n);
    for (i = 0; i < dev_count && !reply; i++)
        if (strcmp(dev_list[i].serial, dev_handles[h].serial) == 0)
            reply = dev_answer(&dev_list[i], buf, n);
    if (reply && reply->n) {
        q->b = realloc(q->b, q->n + reply->n);
        memcpy(q->b + q->n, reply->b, reply->n);
        q->n += reply->n;
    }
    pthread_mutex_unlock(&dev_lock);
}

/* Hands out up to n queued bytes; returns how many. */
static int dev_read(int h, unsigned char *buf, int n)
{
    dev_bytes *q = &dev_handles[h].queue;
    int take;
    pthread_mutex_lock(&dev_lock);
    for (take = 0; take < dev_count; take++)
        if (strcmp(dev_list[take].serial, dev_handles[h].serial) == 0)
            while (q->n < n && dev_list[take].stream.n) {
                q->b = realloc(q->b, q->n + dev_list[take].stream.n);
                memcpy(q->b + q->n, dev_list[take].stream.b, dev_list[take].stream.n);
                q->n += dev_list[take].stream.n;
            }
    take = q->n < n ? q->n : n;
    memcpy(buf, q->b, take);
    memmove(q->b, q->b + take, q->n - take);
    q->n -= take;
    pthread_mutex_unlock(&dev_lock);
    return take;
}
