/*
 * Stand-in for FIntDrv.dll, the user-mode side of the product's kernel filter driver, built as
 * libFIntDrv.so and mapped from "FIntDrv.dll" by <dllmap> in FolderProtect.exe.config. It has
 * the exports that clsElbenor (folder rules "AFP", encryption rules "ATE") and clsRegProtect
 * (registry rules "ARP" and the webcam allow/deny lists) call. No device is behind it: the
 * driver's tables are kept in memory, SaveToRegistry writes them all to a text file and
 * DisplayWebCamInformation prints the webcam lists, so a run shows what policy reached the
 * driver.
 *
 * Sessions are positive handles from the *_initialize calls. Entry indexes run from 0 to the
 * count less one; the index an entry getter returns is the one to delete or start/stop.
 * Strings are UTF-16 (CharSet.Unicode); BOOL is 4 bytes; a failure sets errno, which Mono's
 * SetLastError reads.
 *
 * Environment: FINTDRV_STATE - the file the SaveToRegistry calls write (default
 * /tmp/FIntDrv-state.txt).
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_PASSWORD 86
#define ERROR_INVALID_PARAMETER 87

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- strings ---------------------------------------------------------------------------- */

static size_t wlen(const WCHAR *w)
{
    size_t n = 0;
    while (w && w[n])
        n++;
    return n;
}

static WCHAR *wdup(const WCHAR *w)
{
    size_t n = wlen(w);
    WCHAR *d = malloc((n + 1) * sizeof(WCHAR));
    if (d) {
        if (n)
            memcpy(d, w, n * sizeof(WCHAR));
        d[n] = 0;
    }
    return d;
}

static int wequal(const WCHAR *a, const WCHAR *b)
{
    size_t n = wlen(a);
    return n == wlen(b) && (n == 0 || memcmp(a, b, n * sizeof(WCHAR)) == 0);
}

/* Copies w into a caller's buffer; the wrappers give 8192 characters for each list. */
#define WRAPPER_BUFFER 8192
static void wout(WCHAR *out, const WCHAR *w)
{
    if (!out)
        return;
    size_t n = wlen(w);
    if (n > WRAPPER_BUFFER - 1)
        n = WRAPPER_BUFFER - 1;
    if (n)
        memcpy(out, w, n * sizeof(WCHAR));
    out[n] = 0;
}

/* Writes w to f as UTF-8. */
static void wprint(FILE *f, const WCHAR *w)
{
    for (size_t i = 0, n = wlen(w); i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80)
            fputc((int)c, f);
        else if (c < 0x800)
            fprintf(f, "%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
        else if (c < 0x10000)
            fprintf(f, "%c%c%c", 0xE0 | c >> 12, 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
        else
            fprintf(f, "%c%c%c%c", 0xF0 | c >> 18, 0x80 | ((c >> 12) & 0x3F), 0x80 | ((c >> 6) & 0x3F),
                    0x80 | (c & 0x3F));
    }
}

/* ---- tables ----------------------------------------------------------------------------- */

/* One rule of any part. Folder (AFP) and encryption (ATE) rules use the four lists; a
 * registry (ARP) rule keeps key, value, program and excluded programs in them. */
struct entry {
    WCHAR *s[4];
    uint32_t operation; /* AFP/ARP operation bits, ATE flags */
    uint32_t active;
    uint32_t alert, delay; /* ARP only */
};

struct table {
    const char *name;
    struct entry *e;
    int n, cap;
    WCHAR *password; /* set by ChangePassword (AFP, ATE) or by the first ARP call */
    int sessions[32];
};

static struct table g_afp = { .name = "AFP" }, g_ate = { .name = "ATE" }, g_arp = { .name = "ARP" };
static int g_next_session = 1;

static void free_entry(struct entry *e)
{
    for (int i = 0; i < 4; i++)
        free(e->s[i]);
}

static int add_entry(struct table *t, const WCHAR *a, const WCHAR *b, const WCHAR *c, const WCHAR *d,
                     uint32_t operation, uint32_t active)
{
    if (t->n == t->cap) {
        int cap = t->cap ? t->cap * 2 : 16;
        struct entry *e = realloc(t->e, (size_t)cap * sizeof *e);
        if (!e)
            return -ERROR_NOT_ENOUGH_MEMORY;
        t->e = e;
        t->cap = cap;
    }
    struct entry *e = &t->e[t->n];
    memset(e, 0, sizeof *e);
    const WCHAR *src[4] = { a, b, c, d };
    for (int i = 0; i < 4; i++)
        if (!(e->s[i] = wdup(src[i]))) {
            free_entry(e);
            return -ERROR_NOT_ENOUGH_MEMORY;
        }
    e->operation = operation;
    e->active = active;
    return t->n++;
}

static int delete_entry(struct table *t, int idx)
{
    if (idx < 0 || idx >= t->n)
        return -ERROR_INVALID_PARAMETER;
    free_entry(&t->e[idx]);
    memmove(&t->e[idx], &t->e[idx + 1], (size_t)(t->n - idx - 1) * sizeof *t->e);
    t->n--;
    return 0;
}

static int open_session(struct table *t)
{
    for (int i = 0; i < 32; i++)
        if (!t->sessions[i])
            return t->sessions[i] = g_next_session++;
    return -ERROR_NOT_ENOUGH_MEMORY;
}

static int *find_session(struct table *t, int32_t session)
{
    for (int i = 0; session > 0 && i < 32; i++)
        if (t->sessions[i] == session)
            return &t->sessions[i];
    return NULL;
}

static int set_password(struct table *t, const WCHAR *password)
{
    WCHAR *p = wlen(password) ? wdup(password) : NULL;
    if (!p)
        return 0;
    free(t->password);
    t->password = p;
    return 1;
}

/* The body runs under g_lock with rc_ as its result; a negative rc_ is a failure (minus the
 * Win32 code), which errno gets. END_BOOL answers TRUE for a positive rc_. */
#define BEGIN(t, session)                              \
    int rc_ = 0;                                       \
    pthread_mutex_lock(&g_lock);                       \
    if (!find_session(t, session))                     \
        rc_ = -ERROR_INVALID_HANDLE;                   \
    else {
#define END_(result)                                   \
    }                                                  \
    pthread_mutex_unlock(&g_lock);                     \
    if (rc_ < 0)                                       \
        errno = -rc_;                                  \
    return result;
#define END END_(rc_)
#define END_BOOL END_(rc_ > 0)

/* ---- webcam lists and the alert the driver shows ---------------------------------------- */

struct webcam { int32_t disallow, process; WCHAR *value; };
static struct webcam *g_cam;
static int g_ncam, g_capcam;

static const char *const g_callback_names[14] = {
    "AlertTitle", "ProgramDetail", "NotifyMessage", "Application", "Signature", "Location",
    "ApplyTo", "AboutApplication", "AboutCompany", "TakeAction", "Always", "UntilReboot",
    "AllowButton", "BlockButton"
};
static int32_t g_cb_operation, g_cb_show, g_cb_kill;
static WCHAR *g_cb_text[14];
static void *g_main_hwnd;

static void write_webcam(FILE *f)
{
    fprintf(f, "[WebCam]\n");
    for (int i = 0; i < g_ncam; i++) {
        fprintf(f, "%s\t%s\t", g_cam[i].disallow ? "disallow" : "allow",
                g_cam[i].process ? "process" : "signature");
        wprint(f, g_cam[i].value);
        fputc('\n', f);
    }
    fprintf(f, "[Callback]\nOperation=%d\nShowAlert=%d\nKillProcess=%d\nMainWindow=%p\n", g_cb_operation,
            g_cb_show, g_cb_kill, g_main_hwnd);
    for (int i = 0; i < 14; i++) {
        fprintf(f, "%s=", g_callback_names[i]);
        wprint(f, g_cb_text[i]);
        fputc('\n', f);
    }
}

static void write_table(FILE *f, const struct table *t)
{
    static const char *const afp[4] = { "FileInc", "FileExc", "ProcInc", "ProcExc" };
    static const char *const arp[4] = { "Key", "Value", "Program", "ExcludePrograms" };
    fprintf(f, "[%s]\n", t->name);
    for (int i = 0; i < t->n; i++) {
        const struct entry *e = &t->e[i];
        fprintf(f, "%d\t%s=0x%08X\tActive=%u", i, t == &g_ate ? "Flags" : "Operation", e->operation, e->active);
        if (t == &g_arp)
            fprintf(f, "\tAlert=%u\tDelay=%u", e->alert, e->delay);
        for (int k = 0; k < 4; k++) {
            fprintf(f, "\t%s=", (t == &g_arp ? arp : afp)[k]);
            wprint(f, e->s[k]);
        }
        fputc('\n', f);
    }
}

/* The driver keeps its rules in the registry; here they go to the state file, all parts. */
static int save_state(void)
{
    const char *path = getenv("FINTDRV_STATE");
    if (!path || !*path)
        path = "/tmp/FIntDrv-state.txt";
    FILE *f = fopen(path, "w");
    if (!f)
        return -EIO;
    write_table(f, &g_afp);
    write_table(f, &g_ate);
    write_table(f, &g_arp);
    write_webcam(f);
    return fclose(f) == 0 ? 0 : -EIO;
}

/* ---- folder rules (AFP) ----------------------------------------------------------------- */

EXPORT int32_t Flt_AFP_initialize(void)
{
    pthread_mutex_lock(&g_lock);
    int s = open_session(&g_afp);
    pthread_mutex_unlock(&g_lock);
    return s;
}

EXPORT void Flt_AFP_Terminate(int32_t session)
{
    pthread_mutex_lock(&g_lock);
    int *s = find_session(&g_afp, session);
    if (s)
        *s = 0;
    pthread_mutex_unlock(&g_lock);
}

EXPORT BOOL Flt_AFP_ChangePassword(int32_t session, const WCHAR *password)
{
    BEGIN(&g_afp, session)
    rc_ = set_password(&g_afp, password) ? 1 : -ERROR_INVALID_PASSWORD;
    END_BOOL
}

EXPORT void Flt_AFP_SaveToRegistry(int32_t session)
{
    pthread_mutex_lock(&g_lock);
    if (find_session(&g_afp, session))
        save_state();
    pthread_mutex_unlock(&g_lock);
}

EXPORT int32_t Flt_AFP_AddEntry(int32_t session, uint32_t operation, const WCHAR *fileInc, const WCHAR *fileExc,
                                const WCHAR *procInc, const WCHAR *procExc, uint32_t active, BOOL saveToRegistry)
{
    BEGIN(&g_afp, session)
    if (!wlen(fileInc))
        rc_ = -ERROR_INVALID_PARAMETER;
    else if ((rc_ = add_entry(&g_afp, fileInc, fileExc, procInc, procExc, operation, active)) >= 0 && saveToRegistry)
        save_state();
    END
}

EXPORT int32_t Flt_AFP_EnumEntry(int32_t session)
{
    BEGIN(&g_afp, session)
    rc_ = g_afp.n;
    END
}

EXPORT int32_t Flt_AFP_DeleteEntry(int32_t session, int32_t idx)
{
    BEGIN(&g_afp, session)
    rc_ = delete_entry(&g_afp, idx);
    END
}

EXPORT int32_t Flt_AFP_GetEntryID(int32_t session, int32_t idx, uint32_t *operation, WCHAR *fileInc, WCHAR *fileExc,
                                  WCHAR *procInc, WCHAR *procExc, uint32_t *status)
{
    BEGIN(&g_afp, session)
    if (idx < 0 || idx >= g_afp.n)
        rc_ = -ERROR_INVALID_PARAMETER;
    else {
        struct entry *e = &g_afp.e[idx];
        wout(fileInc, e->s[0]);
        wout(fileExc, e->s[1]);
        wout(procInc, e->s[2]);
        wout(procExc, e->s[3]);
        if (operation)
            *operation = e->operation;
        if (status)
            *status = e->active;
        rc_ = idx;
    }
    END
}

EXPORT int32_t Flt_AFP_StartStopEntry(int32_t session, int32_t idx, uint32_t active)
{
    BEGIN(&g_afp, session)
    if (idx < 0 || idx >= g_afp.n)
        rc_ = -ERROR_INVALID_PARAMETER;
    else
        g_afp.e[idx].active = active;
    END
}

/* ---- encryption rules (ATE) ------------------------------------------------------------- */

/* The key material (password, IV, key id) is not kept, and nothing is encrypted or decrypted
 * here: the rules are only listed. */
EXPORT int32_t Flt_ATE_initialize(void)
{
    pthread_mutex_lock(&g_lock);
    int s = open_session(&g_ate);
    pthread_mutex_unlock(&g_lock);
    return s;
}

EXPORT void Flt_ATE_Terminate(int32_t session)
{
    pthread_mutex_lock(&g_lock);
    int *s = find_session(&g_ate, session);
    if (s)
        *s = 0;
    pthread_mutex_unlock(&g_lock);
}

EXPORT BOOL Flt_ATE_ChangePassword(int32_t session, const WCHAR *password)
{
    BEGIN(&g_ate, session)
    rc_ = set_password(&g_ate, password) ? 1 : -ERROR_INVALID_PASSWORD;
    END_BOOL
}

EXPORT int32_t Flt_ATE_EncryptFolder(int32_t session, const WCHAR *pass, const WCHAR *iv, const WCHAR *keyId,
                                     const WCHAR *folder, const WCHAR *excFolder, const WCHAR *process,
                                     const WCHAR *excProcess, uint32_t flags)
{
    (void)iv;
    (void)keyId;
    BEGIN(&g_ate, session)
    if (!wlen(folder) || !wlen(pass))
        rc_ = -ERROR_INVALID_PARAMETER;
    else
        rc_ = add_entry(&g_ate, folder, excFolder, process, excProcess, flags, 1);
    END
}

EXPORT int32_t Flt_ATE_EnumEntry(int32_t session)
{
    BEGIN(&g_ate, session)
    rc_ = g_ate.n;
    END
}

EXPORT int32_t Flt_ATE_GetEntryID(int32_t session, int32_t idx, WCHAR *fileInc, WCHAR *fileExc, WCHAR *procInc,
                                  WCHAR *procExc, uint32_t *flags, uint32_t *status)
{
    BEGIN(&g_ate, session)
    if (idx < 0 || idx >= g_ate.n)
        rc_ = -ERROR_INVALID_PARAMETER;
    else {
        struct entry *e = &g_ate.e[idx];
        wout(fileInc, e->s[0]);
        wout(fileExc, e->s[1]);
        wout(procInc, e->s[2]);
        wout(procExc, e->s[3]);
        if (flags)
            *flags = e->operation;
        if (status)
            *status = e->active;
        rc_ = idx;
    }
    END
}

/* Releases the folder's encryption rule. */
EXPORT int32_t Flt_ATE_DecryptFolder(int32_t session, int32_t idx)
{
    BEGIN(&g_ate, session)
    rc_ = delete_entry(&g_ate, idx);
    END
}

/* ---- registry rules (ARP) --------------------------------------------------------------- */

/* The ARP calls carry the driver password: the first one given becomes the driver's, and a
 * call with another (or none) is refused. */
static int check_arp_password(const WCHAR *password)
{
    if (!wlen(password))
        return -ERROR_INVALID_PASSWORD;
    if (!g_arp.password)
        return set_password(&g_arp, password) ? 0 : -ERROR_NOT_ENOUGH_MEMORY;
    return wequal(g_arp.password, password) ? 0 : -ERROR_INVALID_PASSWORD;
}

EXPORT int32_t Flt_ARP_initialize(void)
{
    pthread_mutex_lock(&g_lock);
    int s = open_session(&g_arp);
    pthread_mutex_unlock(&g_lock);
    return s;
}

EXPORT BOOL Flt_ARP_Terminate(int32_t session)
{
    BEGIN(&g_arp, session)
    *find_session(&g_arp, session) = 0;
    rc_ = 1;
    END_BOOL
}

/* Removes every registry rule; returns how many there were. */
EXPORT int32_t Flt_ARP_ClearEntries(int32_t session, const WCHAR *password)
{
    BEGIN(&g_arp, session)
    if ((rc_ = check_arp_password(password)) == 0) {
        rc_ = g_arp.n;
        while (g_arp.n)
            delete_entry(&g_arp, g_arp.n - 1);
    }
    END
}

EXPORT int32_t Flt_ARP_AddEntry(int32_t session, const WCHAR *password, const WCHAR *key, const WCHAR *value,
                                const WCHAR *program, const WCHAR *excludePrograms, BOOL enabled, uint32_t alert,
                                uint32_t delay, uint32_t operation)
{
    BEGIN(&g_arp, session)
    if ((rc_ = check_arp_password(password)) == 0) {
        if (!wlen(key))
            rc_ = -ERROR_INVALID_PARAMETER;
        else if ((rc_ = add_entry(&g_arp, key, value, program, excludePrograms, operation, enabled ? 1 : 0)) >= 0) {
            g_arp.e[rc_].alert = alert;
            g_arp.e[rc_].delay = delay;
        }
    }
    END
}

EXPORT void Flt_ARP_SaveToRegistry(int32_t session)
{
    pthread_mutex_lock(&g_lock);
    if (find_session(&g_arp, session))
        save_state();
    pthread_mutex_unlock(&g_lock);
}

EXPORT void InitializeWebCamInformation(void)
{
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < g_ncam; i++)
        free(g_cam[i].value);
    g_ncam = 0;
    pthread_mutex_unlock(&g_lock);
}

/* allowOrDisallow: 0 allow, 1 disallow; signatureOrProcess: 0 a signer's name, 1 a program. */
EXPORT void AddWebCamInformation(int32_t allowOrDisallow, int32_t signatureOrProcess, const WCHAR *value)
{
    pthread_mutex_lock(&g_lock);
    if (g_ncam == g_capcam) {
        int cap = g_capcam ? g_capcam * 2 : 32;
        struct webcam *c = realloc(g_cam, (size_t)cap * sizeof *c);
        if (c) {
            g_cam = c;
            g_capcam = cap;
        }
    }
    WCHAR *v = g_ncam < g_capcam ? wdup(value) : NULL;
    if (v)
        g_cam[g_ncam++] = (struct webcam){ allowOrDisallow, signatureOrProcess, v };
    pthread_mutex_unlock(&g_lock);
}

EXPORT void DisplayWebCamInformation(void)
{
    pthread_mutex_lock(&g_lock);
    printf("FIntDrv: %d webcam entries\n", g_ncam);
    write_webcam(stdout);
    fflush(stdout);
    pthread_mutex_unlock(&g_lock);
}

EXPORT void InitializeCallbackString(int32_t operation, int32_t showMethod, int32_t killProcess,
                                     const WCHAR *alertTitle, const WCHAR *programDetail, const WCHAR *notifyMessage,
                                     const WCHAR *application, const WCHAR *signature, const WCHAR *location,
                                     const WCHAR *applyTo, const WCHAR *aboutApplication, const WCHAR *aboutCompany,
                                     const WCHAR *takeAction, const WCHAR *always, const WCHAR *untilReboot,
                                     const WCHAR *allowButton, const WCHAR *blockButton)
{
    const WCHAR *text[14] = { alertTitle, programDetail, notifyMessage, application, signature, location, applyTo,
                              aboutApplication, aboutCompany, takeAction, always, untilReboot, allowButton,
                              blockButton };
    pthread_mutex_lock(&g_lock);
    g_cb_operation = operation;
    g_cb_show = showMethod;
    g_cb_kill = killProcess;
    for (int i = 0; i < 14; i++) {
        free(g_cb_text[i]);
        g_cb_text[i] = wdup(text[i]);
    }
    pthread_mutex_unlock(&g_lock);
}

/* The window the driver's alerts would be sent to. */
EXPORT void GetMainAppHWND(void *hwnd)
{
    pthread_mutex_lock(&g_lock);
    g_main_hwnd = hwnd;
    pthread_mutex_unlock(&g_lock);
}
