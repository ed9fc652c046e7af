/*
 * Stand-in for the Windows API (kernel32, user32, advapi32, wtsapi32) that FolderProtect calls
 * through DllImport, built as libwinapi.so and mapped from those DLL names by <dllmap> in
 * FolderProtect.exe.config. Only the functions the program reaches are here; each does the real
 * work where Linux has it and gives a plain answer where it has none.
 *
 * Mono marshals CharSet.Unicode strings as UTF-16 (uint16_t) and tries the "W" name first;
 * CharSet.Auto is UTF-8 on Linux and takes the "A" name. For SetLastError imports Mono reads
 * errno after the call, so failures leave the Win32 error code in errno.
 * Paths have '\' turned into '/', as MONO_IOMAP does for managed file I/O.
 *
 * Environment: WINAPI_PENDING_MOVES - file that MoveFileExW appends delayed (until reboot) moves
 * to, one "source<TAB>target<TAB>flags" line each (default /tmp/winapi-pending-moves.txt).
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <pwd.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statfs.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
typedef int32_t BOOL;

enum {
    ERROR_SUCCESS = 0, ERROR_FILE_NOT_FOUND = 2, ERROR_PATH_NOT_FOUND = 3, ERROR_ACCESS_DENIED = 5,
    ERROR_INVALID_HANDLE = 6, ERROR_NOT_ENOUGH_MEMORY = 8, ERROR_NOT_SAME_DEVICE = 17,
    ERROR_WRITE_PROTECT = 19, ERROR_GEN_FAILURE = 31, ERROR_SHARING_VIOLATION = 32,
    ERROR_FILE_EXISTS = 80, ERROR_INVALID_PARAMETER = 87, ERROR_DISK_FULL = 112,
    ERROR_ALREADY_EXISTS = 183, ERROR_FILENAME_EXCED_RANGE = 206, ERROR_REQUEST_ABORTED = 1235,
    ERROR_HOTKEY_ALREADY_REGISTERED = 1409, ERROR_HOTKEY_NOT_REGISTERED = 1419
};

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- strings ---------------------------------------------------------------------------- */

/* UTF-16 to a malloc'd UTF-8 string; with path set, '\' becomes '/'. NULL in, NULL out. */
static char *w2u(const uint16_t *w, int path)
{
    if (!w)
        return NULL;
    size_t n = 0;
    while (w[n])
        n++;
    char *s = malloc(n * 3 + 1), *p = s;
    if (!s)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (path && c == '\\')
            c = '/';
        if (c < 0x80)
            *p++ = (char)c;
        else if (c < 0x800) {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return s;
}

/* ASCII text to UTF-16 into out (cap chars with the terminator); the length, or -1 when too small. */
static int a2w(const char *s, uint16_t *out, size_t cap)
{
    size_t n = strlen(s);
    if (!out || n + 1 > cap)
        return -1;
    for (size_t i = 0; i <= n; i++)
        out[i] = (unsigned char)s[i];
    return (int)n;
}

/* UTF-8 text of n bytes to UTF-16 into out: at most cap - 1 units and a terminator; the units written. */
static uint32_t u2w(const char *s, size_t n, uint16_t *out, uint32_t cap)
{
    uint32_t k = 0;
    for (size_t i = 0; i < n && k + 1 < cap;) {
        unsigned char c = (unsigned char)s[i];
        int len = c < 0xC0 ? 1 : c < 0xE0 ? 2 : c < 0xF0 ? 3 : 4;
        uint32_t u = len == 1 ? c : c & (0x3Fu >> (len - 1));
        for (int j = 1; j < len && i + j < n; j++)
            u = u << 6 | ((unsigned char)s[i + j] & 0x3F);
        i += len;
        if (u < 0x10000)
            out[k++] = (uint16_t)u;
        else if (k + 2 < cap) {
            out[k++] = (uint16_t)(0xD800 + ((u - 0x10000) >> 10));
            out[k++] = (uint16_t)(0xDC00 + ((u - 0x10000) & 0x3FF));
        } else
            break;
    }
    out[k] = 0;
    return k;
}

static int win_error(int e)
{
    switch (e) {
    case 0: return ERROR_SUCCESS;
    case ENOENT: return ERROR_FILE_NOT_FOUND;
    case ENOTDIR: return ERROR_PATH_NOT_FOUND;
    case EACCES: case EPERM: case EISDIR: return ERROR_ACCESS_DENIED;
    case EEXIST: return ERROR_FILE_EXISTS;
    case ENOSPC: case EDQUOT: return ERROR_DISK_FULL;
    case EXDEV: return ERROR_NOT_SAME_DEVICE;
    case EROFS: return ERROR_WRITE_PROTECT;
    case EBUSY: case ETXTBSY: return ERROR_SHARING_VIOLATION;
    case ENAMETOOLONG: return ERROR_FILENAME_EXCED_RANGE;
    case ENOMEM: return ERROR_NOT_ENOUGH_MEMORY;
    case EINVAL: return ERROR_INVALID_PARAMETER;
    default: return ERROR_GEN_FAILURE;
    }
}

/* Ends a failing call: the Win32 code goes to errno, where Mono's SetLastError reads it. */
static BOOL fail(int code)
{
    errno = code;
    return 0;
}

/* ---- kernel32: CopyFileExW, MoveFileExW, GetVolumeNameForVolumeMountPointW, GetDriveTypeW,
 * QueryDosDeviceW ------------------------------------------------------------------------ */

typedef uint32_t (*CopyProgressRoutine)(int64_t total, int64_t transferred, int64_t streamSize,
                                        int64_t streamTransferred, uint32_t stream, uint32_t reason,
                                        void *hSource, void *hDest, void *data);
#define COPY_FILE_FAIL_IF_EXISTS 0x1
#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1
#define PROGRESS_CONTINUE 0
#define PROGRESS_CANCEL 1
#define PROGRESS_STOP 2
#define PROGRESS_QUIET 3

/* Copies src to dst, calling progress (may be NULL) as CopyFileEx does and checking *cancel
 * between chunks. Returns 0 or a Win32 error code; a cancelled copy leaves no target. */
static int copy_file(const char *src, const char *dst, CopyProgressRoutine progress, void *data,
                     const int32_t *cancel, uint32_t flags)
{
    struct stat st;
    int sfd = open(src, O_RDONLY);
    if (sfd < 0)
        return win_error(errno);
    if (fstat(sfd, &st) != 0 || S_ISDIR(st.st_mode)) {
        close(sfd);
        return ERROR_ACCESS_DENIED;
    }
    int oflags = O_WRONLY | O_CREAT | O_TRUNC | ((flags & COPY_FILE_FAIL_IF_EXISTS) ? O_EXCL : 0);
    int dfd = open(dst, oflags, st.st_mode & 07777);
    if (dfd < 0) {
        int e = errno;
        close(sfd);
        return e == ENOENT ? ERROR_PATH_NOT_FOUND : win_error(e);
    }

    enum { CHUNK = 64 * 1024 };
    char *buf = malloc(CHUNK);
    int64_t total = st.st_size, done = 0;
    int rc = 0, keep = 0, quiet = !progress;
    void *hs = (void *)(intptr_t)sfd, *hd = (void *)(intptr_t)dfd;
    uint32_t answer = PROGRESS_CONTINUE;
    if (!quiet)
        answer = progress(total, 0, total, 0, 1, CALLBACK_STREAM_SWITCH, hs, hd, data);
    for (;;) {
        if (answer == PROGRESS_QUIET)
            quiet = 1;
        else if (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP) {
            rc = ERROR_REQUEST_ABORTED;
            keep = answer == PROGRESS_STOP; /* a stopped copy may be restarted later */
            break;
        }
        if (cancel && *cancel) {
            rc = ERROR_REQUEST_ABORTED;
            break;
        }
        ssize_t n = buf ? read(sfd, buf, CHUNK) : -1;
        if (n < 0) {
            rc = buf ? win_error(errno) : ERROR_NOT_ENOUGH_MEMORY;
            break;
        }
        if (n == 0 && done > 0)
            break;
        for (ssize_t off = 0; off < n;) {
            ssize_t w = write(dfd, buf + off, (size_t)(n - off));
            if (w < 0) {
                rc = win_error(errno);
                break;
            }
            off += w;
        }
        if (rc)
            break;
        done += n;
        if (!quiet)
            answer = progress(total, done, total, done, 1, CALLBACK_CHUNK_FINISHED, hs, hd, data);
        if (n == 0) /* an empty file still gets its one chunk call */
            break;
    }
    if (!rc && (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP)) {
        rc = ERROR_REQUEST_ABORTED;
        keep = answer == PROGRESS_STOP;
    }
    free(buf);
    if (!rc) {
        struct timespec times[2] = { st.st_atim, st.st_mtim };
        fchmod(dfd, st.st_mode & 07777);
        futimens(dfd, times);
    }
    close(sfd);
    if (close(dfd) != 0 && !rc)
        rc = win_error(errno);
    if (rc && !keep)
        unlink(dst);
    return rc;
}

EXPORT BOOL CopyFileExW(const uint16_t *existing, const uint16_t *newName, CopyProgressRoutine progress,
                        void *data, int32_t *cancel, uint32_t flags)
{
    if (!existing || !newName)
        return fail(ERROR_INVALID_PARAMETER);
    char *src = w2u(existing, 1), *dst = w2u(newName, 1);
    int rc = copy_file(src, dst, progress, data, cancel, flags);
    free(src);
    free(dst);
    return rc ? fail(rc) : 1;
}

#define MOVEFILE_REPLACE_EXISTING 0x1
#define MOVEFILE_COPY_ALLOWED 0x2
#define MOVEFILE_DELAY_UNTIL_REBOOT 0x4
#define MOVEFILE_WRITE_THROUGH 0x8

/* A delayed move has no reboot to wait for here: it is recorded in WINAPI_PENDING_MOVES. */
static int record_pending_move(const char *src, const char *dst, uint32_t flags)
{
    const char *file = getenv("WINAPI_PENDING_MOVES");
    if (!file || !*file)
        file = "/tmp/winapi-pending-moves.txt";
    pthread_mutex_lock(&g_lock);
    FILE *f = fopen(file, "a");
    int rc = f ? 0 : win_error(errno);
    if (f) {
        fprintf(f, "%s\t%s\t%u\n", src, dst ? dst : "", flags);
        if (fclose(f) != 0)
            rc = win_error(errno);
    }
    pthread_mutex_unlock(&g_lock);
    return rc;
}

static int move_file(const char *src, const char *dst, uint32_t flags)
{
    struct stat ss, ds;
    if (lstat(src, &ss) != 0)
        return win_error(errno);
    if (lstat(dst, &ds) == 0) {
        if (!(flags & MOVEFILE_REPLACE_EXISTING))
            return ERROR_ALREADY_EXISTS;
        if (S_ISDIR(ds.st_mode))
            return ERROR_ACCESS_DENIED;
    }
    if (rename(src, dst) != 0) {
        int e = errno;
        if (e != EXDEV)
            return e == ENOENT ? ERROR_PATH_NOT_FOUND : win_error(e);
        if (!(flags & MOVEFILE_COPY_ALLOWED) || S_ISDIR(ss.st_mode))
            return ERROR_NOT_SAME_DEVICE;
        int rc = copy_file(src, dst, NULL, NULL, NULL, 0);
        if (rc)
            return rc;
        if (unlink(src) != 0)
            return win_error(errno);
    }
    if (flags & MOVEFILE_WRITE_THROUGH) {
        int fd = open(dst, O_RDONLY);
        if (fd >= 0) {
            fsync(fd);
            close(fd);
        }
    }
    return 0;
}

EXPORT BOOL MoveFileExW(const uint16_t *existing, const uint16_t *newName, uint32_t flags)
{
    if (!existing)
        return fail(ERROR_INVALID_PARAMETER);
    if ((flags & MOVEFILE_DELAY_UNTIL_REBOOT) && (flags & MOVEFILE_COPY_ALLOWED))
        return fail(ERROR_INVALID_PARAMETER);
    if (!newName && !(flags & MOVEFILE_DELAY_UNTIL_REBOOT))
        return fail(ERROR_INVALID_PARAMETER);
    char *src = w2u(existing, 1), *dst = w2u(newName, 1);
    int rc = (flags & MOVEFILE_DELAY_UNTIL_REBOOT) ? record_pending_move(src, dst, flags)
                                                    : move_file(src, dst, flags);
    free(src);
    free(dst);
    return rc ? fail(rc) : 1;
}

/* The volume id of the file system holding the path (or its nearest existing parent), made
 * from statfs and the device number, in the Windows form \\?\Volume{GUID}\ . */
EXPORT BOOL GetVolumeNameForVolumeMountPointW(const uint16_t *mountPoint, uint16_t *volumeName,
                                              uint32_t length)
{
    if (!mountPoint || !volumeName)
        return fail(ERROR_INVALID_PARAMETER);
    char *path = w2u(mountPoint, 1);
    struct statfs sf;
    struct stat st;
    while (statfs(path, &sf) != 0 || stat(path, &st) != 0) {
        char *slash = strrchr(path, '/');
        if (!slash || (slash == path && path[1] == 0)) {
            free(path);
            return fail(ERROR_FILE_NOT_FOUND);
        }
        slash[slash == path] = 0;
    }
    free(path);
    uint32_t fsid0, fsid1, type = (uint32_t)sf.f_type, dev = (uint32_t)st.st_dev;
    memcpy(&fsid0, (char *)&sf.f_fsid, 4);
    memcpy(&fsid1, (char *)&sf.f_fsid + 4, 4);
    char name[64];
    snprintf(name, sizeof name, "\\\\?\\Volume{%08x-%04x-%04x-%04x-%04x%08x}\\", fsid0, fsid1 >> 16,
             fsid1 & 0xFFFF, type >> 16, type & 0xFFFF, dev);
    if (a2w(name, volumeName, length) < 0)
        return fail(ERROR_FILENAME_EXCED_RANGE);
    return 1;
}

/* The kind of drive whose root is given, from the file system mounted there. */
EXPORT uint32_t GetDriveTypeW(const uint16_t *rootPathName)
{
    char *path = w2u(rootPathName, 1);
    struct statfs sf;
    int found = path && statfs(path, &sf) == 0;
    free(path);
    if (!found)
        return 1; /* DRIVE_NO_ROOT_DIR */
    switch ((uint32_t)sf.f_type) {
    case 0x6969: case 0x517B: case 0xFF534D42u: case 0xFE534D42u: case 0x564C: case 0x01021997:
    case 0x5346414F:
        return 4; /* DRIVE_REMOTE: NFS, SMB, CIFS, SMB2, NCP, 9P, AFS */
    case 0x9660: case 0x15013346:
        return 5; /* DRIVE_CDROM: ISO 9660, UDF */
    case 0x01021994: case 0x858458F6u:
        return 6; /* DRIVE_RAMDISK: tmpfs, ramfs */
    default:
        return 3; /* DRIVE_FIXED */
    }
}

/* Linux has no DOS device names (drive letters, SUBST drives): none is known. */
EXPORT uint32_t QueryDosDeviceW(const uint16_t *deviceName, uint16_t *targetPath, uint32_t max)
{
    (void)deviceName;
    (void)targetPath;
    (void)max;
    errno = ERROR_FILE_NOT_FOUND;
    return 0;
}

/* ---- kernel32: GetPrivateProfileStringW, WritePrivateProfileStringW --------------------- */

/* An INI file as Windows keeps one: "[section]" lines, each followed by its "key=value" lines,
 * names matching in any case. Read and written here as UTF-8, new lines ending in CRLF. */
static char *read_all(const char *path, size_t *len)
{
    *len = 0;
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    char *buf = NULL;
    long size = fseek(f, 0, SEEK_END) == 0 ? ftell(f) : -1;
    if (size >= 0 && fseek(f, 0, SEEK_SET) == 0 && (buf = malloc((size_t)size + 1)) != NULL)
        *len = fread(buf, 1, (size_t)size, f);
    fclose(f);
    return buf;
}

static void trim(const char **b, const char **e)
{
    while (*b < *e && isspace((unsigned char)**b))
        (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same_name(const char *b, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - b) == n && strncasecmp(b, name, n) == 0;
}

/* Offsets in an INI text: the section's header line (-1 when missing), the start of the next
 * header (or the end), the key's line (-1 when missing) and the start of the line after it, and
 * the end of the section's last non-blank line, where a new key goes. */
struct ini_at { long sec, sec_end, key, key_end, last; };

static struct ini_at ini_find(const char *buf, size_t len, const char *section, const char *key)
{
    struct ini_at at = { -1, (long)len, -1, -1, -1 };
    for (size_t pos = 0; pos < len;) {
        const char *b = buf + pos, *nl = memchr(b, '\n', len - pos);
        size_t next = nl ? (size_t)(nl - buf) + 1 : len;
        const char *e = buf + next, *eq;
        trim(&b, &e);
        if (b < e && *b == '[') {
            if (at.sec >= 0) {
                at.sec_end = (long)pos;
                break;
            }
            const char *close = memchr(b, ']', (size_t)(e - b));
            if (close && same_name(b + 1, close, section)) {
                at.sec = (long)pos;
                at.last = (long)next;
            }
        } else if (at.sec >= 0 && b < e) {
            at.last = (long)next;
            if (key && at.key < 0 && *b != ';' && (eq = memchr(b, '=', (size_t)(e - b))) != NULL) {
                const char *kb = b, *ke = eq;
                trim(&kb, &ke);
                if (same_name(kb, ke, key)) {
                    at.key = (long)pos;
                    at.key_end = (long)next;
                }
            }
        }
        pos = next;
    }
    return at;
}

/* The key's value (its outer blanks and one pair of quotes dropped), else lpDefault, cut to
 * nSize - 1 characters; the characters copied. */
EXPORT uint32_t GetPrivateProfileStringW(const uint16_t *appName, const uint16_t *keyName, const uint16_t *lpDefault,
                                         uint16_t *returnedString, uint32_t nSize, const uint16_t *fileName)
{
    if (!returnedString || !nSize)
        return 0;
    char *section = w2u(appName, 0), *key = w2u(keyName, 0), *path = w2u(fileName, 1);
    size_t len = 0;
    char *buf = section && key && path ? read_all(path, &len) : NULL;
    struct ini_at at = { -1, 0, -1, -1, -1 };
    if (buf)
        at = ini_find(buf, len, section, key);
    uint32_t n = 0;
    if (at.key >= 0) {
        const char *b = (const char *)memchr(buf + at.key, '=', (size_t)(at.key_end - at.key)) + 1, *e = buf + at.key_end;
        trim(&b, &e);
        if (e - b >= 2 && (*b == '"' || *b == '\'') && e[-1] == *b) {
            b++;
            e--;
        }
        n = u2w(b, (size_t)(e - b), returnedString, nSize);
    } else {
        while (lpDefault && lpDefault[n] && n + 1 < nSize) {
            returnedString[n] = lpDefault[n];
            n++;
        }
        returnedString[n] = 0;
    }
    free(section);
    free(key);
    free(path);
    free(buf);
    return n;
}

/* Sets the key (a null lpString deletes it, a null lpKeyName the whole section), adding the
 * section or the file as needed and keeping the rest of the file as it is. */
EXPORT BOOL WritePrivateProfileStringW(const uint16_t *appName, const uint16_t *keyName, const uint16_t *lpString,
                                       const uint16_t *fileName)
{
    if (!appName || !fileName)
        return fail(ERROR_INVALID_PARAMETER);
    char *section = w2u(appName, 0), *key = w2u(keyName, 0), *value = w2u(lpString, 0), *path = w2u(fileName, 1);
    size_t len;
    char *buf = read_all(path, &len), *line = NULL;
    buf = buf ? buf : calloc(1, 1);
    struct ini_at at = ini_find(buf, len, section, key);
    /* The file becomes buf[0, cut) + line + buf[rest, len). */
    size_t cut = len, rest = len;
    int made = 0;
    if (!key) {
        if (at.sec >= 0)
            cut = (size_t)at.sec, rest = (size_t)at.sec_end;
    } else if (!value) {
        if (at.key >= 0)
            cut = (size_t)at.key, rest = (size_t)at.key_end;
    } else if (at.key >= 0) {
        cut = (size_t)at.key, rest = (size_t)at.key_end;
        made = asprintf(&line, "%s=%s\r\n", key, value);
    } else if (at.sec >= 0) {
        cut = rest = (size_t)at.last;
        made = asprintf(&line, "%s%s=%s\r\n", buf[cut - 1] != '\n' ? "\r\n" : "", key, value);
    } else
        made = asprintf(&line, "%s[%s]\r\n%s=%s\r\n", len && buf[len - 1] != '\n' ? "\r\n" : "", section, key, value);
    int rc = made < 0 ? ERROR_NOT_ENOUGH_MEMORY : 0;
    line = made < 0 ? NULL : line;
    if (!rc && (line || cut != rest)) {
        pthread_mutex_lock(&g_lock);
        FILE *f = fopen(path, "wb");
        if (!f)
            rc = errno == ENOENT ? ERROR_PATH_NOT_FOUND : win_error(errno);
        else {
            fwrite(buf, 1, cut, f);
            if (line)
                fputs(line, f);
            fwrite(buf + rest, 1, len - rest, f);
            if (fclose(f) != 0)
                rc = win_error(errno);
        }
        pthread_mutex_unlock(&g_lock);
    }
    free(section);
    free(key);
    free(value);
    free(path);
    free(buf);
    free(line);
    return rc ? fail(rc) : 1;
}

/* ---- user32: RegisterHotKey, UnregisterHotKey, GetLastInputInfo, GetWindowThreadProcessId */

/* There is no system hot-key table to join here: registrations are kept in a table of our own
 * and a combination registered twice is refused, as Windows does. No WM_HOTKEY is sent. */
#define MOD_NOREPEAT 0x4000u
struct hotkey { void *hwnd; int32_t id; uint32_t mods, vk; };
static struct hotkey g_hotkeys[64];
static int g_nhotkeys;

EXPORT BOOL RegisterHotKey(void *hWnd, int32_t id, uint32_t fsModifiers, uint32_t vk)
{
    int rc = 0;
    fsModifiers &= ~MOD_NOREPEAT;
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < g_nhotkeys && !rc; i++)
        if (g_hotkeys[i].mods == fsModifiers && g_hotkeys[i].vk == vk)
            rc = ERROR_HOTKEY_ALREADY_REGISTERED;
    if (!rc && g_nhotkeys == (int)(sizeof g_hotkeys / sizeof g_hotkeys[0]))
        rc = ERROR_NOT_ENOUGH_MEMORY;
    if (!rc)
        g_hotkeys[g_nhotkeys++] = (struct hotkey){ hWnd, id, fsModifiers, vk };
    pthread_mutex_unlock(&g_lock);
    return rc ? fail(rc) : 1;
}

EXPORT BOOL UnregisterHotKey(void *hWnd, int32_t id)
{
    int found = 0;
    pthread_mutex_lock(&g_lock);
    for (int i = g_nhotkeys - 1; i >= 0; i--)
        if (g_hotkeys[i].hwnd == hWnd && g_hotkeys[i].id == id) {
            g_hotkeys[i] = g_hotkeys[--g_nhotkeys];
            found = 1;
        }
    pthread_mutex_unlock(&g_lock);
    return found ? 1 : fail(ERROR_HOTKEY_NOT_REGISTERED);
}

/* Idle time comes from the X server's screen-saver extension (libXss, loaded at run time so no
 * development package is needed). Without a display or the extension no idle time is known
 * and the last input is "now". Times are CLOCK_MONOTONIC milliseconds, the clock Mono's
 * Environment.TickCount reads. */
typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;
typedef struct {
    unsigned long window;
    int state, kind;
    unsigned long til_or_since, idle, eventMask;
} XScreenSaverInfo;

/* libX11, loaded at run time. */
static void *g_x11;

/* The one connection to the X server that the calls below share; NULL without the library or a
 * display. Called under g_lock. */
static void *x_display(void)
{
    static int tried;
    static void *dpy;
    if (!tried) {
        tried = 1;
        g_x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_LOCAL);
        void *(*open_display)(const char *) = g_x11 ? (void *(*)(const char *))dlsym(g_x11, "XOpenDisplay") : NULL;
        dpy = open_display ? open_display(NULL) : NULL;
    }
    return dpy;
}

static uint64_t x_idle_ms(void)
{
    static int tried;
    static void *dpy;
    static unsigned long (*root_window)(void *);
    static int (*query_info)(void *, unsigned long, XScreenSaverInfo *);
    static XScreenSaverInfo *info;
    if (!tried) {
        tried = 1;
        dpy = x_display();
        void *xss = dlopen("libXss.so.1", RTLD_NOW | RTLD_LOCAL);
        XScreenSaverInfo *(*alloc_info)(void) = xss ? (XScreenSaverInfo * (*)(void)) dlsym(xss, "XScreenSaverAllocInfo") : NULL;
        int (*query_ext)(void *, int *, int *) = xss ? (int (*)(void *, int *, int *))dlsym(xss, "XScreenSaverQueryExtension") : NULL;
        root_window = g_x11 ? (unsigned long (*)(void *))dlsym(g_x11, "XDefaultRootWindow") : NULL;
        query_info = xss ? (int (*)(void *, unsigned long, XScreenSaverInfo *))dlsym(xss, "XScreenSaverQueryInfo") : NULL;
        int ev, err;
        if (dpy && alloc_info && query_ext && root_window && query_info && query_ext(dpy, &ev, &err))
            info = alloc_info();
    }
    if (!info || !query_info(dpy, root_window(dpy), info))
        return 0;
    return info->idle;
}

EXPORT BOOL GetLastInputInfo(LASTINPUTINFO *plii)
{
    if (!plii || plii->cbSize != sizeof(LASTINPUTINFO))
        return fail(ERROR_INVALID_PARAMETER);
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    uint64_t now = (uint64_t)ts.tv_sec * 1000 + (uint64_t)ts.tv_nsec / 1000000;
    pthread_mutex_lock(&g_lock);
    uint64_t idle = x_idle_ms();
    pthread_mutex_unlock(&g_lock);
    plii->dwTime = (uint32_t)(now - (idle < now ? idle : now));
    return 1;
}

/* The process that owns a window is the one whose X connection made it, as the server's
 * X-Resource extension tells (libXRes, loaded at run time). The main thread's id is the pid.
 * No window (NULL), no display or no answer gives 0, as an invalid window does on Windows. */
typedef struct { unsigned long client; uint32_t mask; } XResClientIdSpec;
typedef struct { XResClientIdSpec spec; long length; void *value; } XResClientIdValue;
#define XRES_CLIENT_ID_PID_MASK 2u

EXPORT uint32_t GetWindowThreadProcessId(void *hWnd, uint32_t *lpdwProcessId)
{
    static int tried;
    static void *dpy;
    static int (*query_ids)(void *, long, XResClientIdSpec *, long *, XResClientIdValue **);
    static int (*client_pid)(XResClientIdValue *);
    static void (*destroy_ids)(long, XResClientIdValue *);
    uint32_t pid = 0;
    pthread_mutex_lock(&g_lock);
    if (!tried) {
        tried = 1;
        void *xres = dlopen("libXRes.so.1", RTLD_NOW | RTLD_LOCAL);
        query_ids = xres ? (int (*)(void *, long, XResClientIdSpec *, long *, XResClientIdValue **))dlsym(xres, "XResQueryClientIds") : NULL;
        client_pid = xres ? (int (*)(XResClientIdValue *))dlsym(xres, "XResGetClientPid") : NULL;
        destroy_ids = xres ? (void (*)(long, XResClientIdValue *))dlsym(xres, "XResClientIdsDestroy") : NULL;
        if (query_ids && client_pid && destroy_ids)
            dpy = x_display();
    }
    /* A client id of 0 would ask for every client, so no window asks for none. */
    XResClientIdSpec spec = { (unsigned long)(uintptr_t)hWnd, XRES_CLIENT_ID_PID_MASK };
    long n = 0;
    XResClientIdValue *ids = NULL;
    if (dpy && hWnd && query_ids(dpy, 1, &spec, &n, &ids) == 0) {   /* Success */
        for (long i = 0; i < n && !pid; i++) {
            int owner = client_pid(&ids[i]);
            pid = owner > 0 ? (uint32_t)owner : 0;
        }
        destroy_ids(n, ids);
    }
    pthread_mutex_unlock(&g_lock);
    if (lpdwProcessId)
        *lpdwProcessId = pid;
    return pid;
}

/* ---- advapi32: RegOpenKeyExA, RegFlushKey, RegCloseKey ---------------------------------- */

/* The registry here is Mono's, kept in folders: LocalMachine, ClassesRoot, Users and
 * CurrentConfig under MONO_REGISTRY_PATH (default /etc/mono/registry), CurrentUser under
 * ~/.mono/registry; one lower-case folder per key with its values in values.xml.
 * comRegistry declares RegOpenKeyEx with CharSet.Auto, which Mono passes as UTF-8 to the A name. */
struct regkey { struct regkey *next; char *dir; };
static struct regkey *g_keys;

static const char *hive_name(uint32_t hive)
{
    switch (hive) {
    case 0x80000000u: return "ClassesRoot";
    case 0x80000001u: return "CurrentUser";
    case 0x80000002u: return "LocalMachine";
    case 0x80000003u: return "Users";
    case 0x80000005u: return "CurrentConfig";
    default: return NULL;
    }
}

#define KEY_WRITE_BITS 0x00070006 /* KEY_SET_VALUE | KEY_CREATE_SUB_KEY | DELETE | WRITE_DAC | WRITE_OWNER */

EXPORT int32_t RegOpenKeyExA(uint32_t hKey, const char *subKey, uint32_t options, uint32_t samDesired,
                             uintptr_t *phkResult)
{
    (void)options;
    const char *hive = hive_name(hKey);
    if (!hive || !phkResult)
        return ERROR_INVALID_HANDLE;
    const char *base = getenv("MONO_REGISTRY_PATH");
    char home[4096];
    if (hKey == 0x80000001u) {
        const char *h = getenv("HOME");
        struct passwd *pw = h ? NULL : getpwuid(getuid());
        snprintf(home, sizeof home, "%s/.mono/registry", h ? h : pw ? pw->pw_dir : "/");
        base = home;
    } else if (!base || !*base)
        base = "/etc/mono/registry";
    size_t len = strlen(base) + strlen(hive) + (subKey ? strlen(subKey) : 0) + 3;
    char *dir = malloc(len), *p;
    if (!dir)
        return ERROR_NOT_ENOUGH_MEMORY;
    p = dir + sprintf(dir, "%s/%s/", base, hive);
    for (const char *s = subKey ? subKey : ""; *s; s++)
        *p++ = *s == '\\' ? '/' : (*s >= 'A' && *s <= 'Z') ? (char)(*s + 32) : *s;
    *p = 0;
    struct stat st;
    int rc = 0;
    if (stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
        rc = ERROR_FILE_NOT_FOUND;
    else if ((samDesired & KEY_WRITE_BITS) && access(dir, W_OK) != 0)
        rc = ERROR_ACCESS_DENIED;
    struct regkey *k = rc ? NULL : malloc(sizeof *k);
    if (!rc && !k)
        rc = ERROR_NOT_ENOUGH_MEMORY;
    if (rc) {
        free(dir);
        *phkResult = 0;
        return rc;
    }
    k->dir = dir;
    pthread_mutex_lock(&g_lock);
    k->next = g_keys;
    g_keys = k;
    pthread_mutex_unlock(&g_lock);
    *phkResult = (uintptr_t)k;
    return ERROR_SUCCESS;
}

static struct regkey *find_key(uintptr_t h)
{
    for (struct regkey *k = g_keys; k; k = k->next)
        if ((uintptr_t)k == h)
            return k;
    return NULL;
}

/* Writes the key's folder and values file through to disk. */
EXPORT int32_t RegFlushKey(uintptr_t hKey)
{
    pthread_mutex_lock(&g_lock);
    struct regkey *k = find_key(hKey);
    int rc = k ? 0 : ERROR_INVALID_HANDLE;
    if (k) {
        char file[4200];
        snprintf(file, sizeof file, "%s/values.xml", k->dir);
        int fd = open(file, O_RDONLY);
        if (fd >= 0) {
            fsync(fd);
            close(fd);
        }
        fd = open(k->dir, O_RDONLY | O_DIRECTORY);
        if (fd >= 0) {
            fsync(fd);
            close(fd);
        } else
            rc = win_error(errno);
    }
    pthread_mutex_unlock(&g_lock);
    return rc;
}

EXPORT int32_t RegCloseKey(uintptr_t hKey)
{
    pthread_mutex_lock(&g_lock);
    struct regkey **pk = &g_keys;
    while (*pk && (uintptr_t)*pk != hKey)
        pk = &(*pk)->next;
    struct regkey *k = *pk;
    if (k)
        *pk = k->next;
    pthread_mutex_unlock(&g_lock);
    if (!k)
        return ERROR_INVALID_HANDLE;
    free(k->dir);
    free(k);
    return ERROR_SUCCESS;
}

/* ---- wtsapi32: WTSQuerySessionInformationW, WTSFreeMemory ------------------------------- */

/* Only WTSUserName is answered: the owner of the Linux session whose leader has the given id.
 * Mono reports SessionId 0 for every process, so 0 (and WTS_CURRENT_SESSION) mean the
 * caller's own session. The buffer is UTF-16 and malloc'd; WTSFreeMemory frees it. */
#define WTS_CURRENT_SESSION ((int32_t)-1)
#define WTSUserName 5

EXPORT BOOL WTSQuerySessionInformationW(void *hServer, int32_t sessionId, int32_t infoClass,
                                        uint16_t **ppBuffer, uint32_t *pBytesReturned)
{
    (void)hServer;
    if (!ppBuffer || !pBytesReturned || infoClass != WTSUserName)
        return fail(ERROR_INVALID_PARAMETER);
    pid_t leader = (sessionId == 0 || sessionId == WTS_CURRENT_SESSION) ? getsid(0) : sessionId;
    char proc[64];
    struct stat st;
    snprintf(proc, sizeof proc, "/proc/%d", (int)leader);
    uid_t uid;
    if (stat(proc, &st) == 0)
        uid = st.st_uid;
    else if (sessionId == 0 || sessionId == WTS_CURRENT_SESSION)
        uid = getuid();
    else
        return fail(ERROR_FILE_NOT_FOUND);
    struct passwd *pw = getpwuid(uid);
    char name[64];
    if (pw)
        snprintf(name, sizeof name, "%s", pw->pw_name);
    else
        snprintf(name, sizeof name, "%u", (unsigned)uid);
    size_t n = strlen(name) + 1;
    uint16_t *buf = malloc(n * sizeof(uint16_t));
    if (!buf)
        return fail(ERROR_NOT_ENOUGH_MEMORY);
    a2w(name, buf, n);
    *ppBuffer = buf;
    *pBytesReturned = (uint32_t)(n * sizeof(uint16_t));
    return 1;
}

EXPORT void WTSFreeMemory(void *pMemory)
{
    free(pMemory);
}
