/* Stand-in for kernel32's CopyFileEx under Mono on Linux (built to libkernel32stub.so, mapped in ValbeRa.exe.config):
   copies the file in chunks and calls the progress routine before the first and after each chunk. Strings arrive
   as UTF-8 (CharSet.Auto is ANSI on Mono), BOOLs as int. Returns 0 and sets errno on failure or cancel. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <sys/stat.h>
#include <unistd.h>

typedef int (*progress_routine)(int64_t total, int64_t done, int64_t stream_size, int64_t stream_done,
                                int stream, int reason, void *source, void *destination, void *data);

enum { PROGRESS_CANCEL = 1, PROGRESS_STOP = 2, PROGRESS_QUIET = 3, COPY_FILE_FAIL_IF_EXISTS = 1 };

int CopyFileEx(const char *from, const char *to, progress_routine progress, void *data, int *cancel, int flags)
{
    char buf[1 << 16];
    struct stat st;
    int64_t done = 0;
    int ok = 0, answer = 0, reason = 1, err, out, in = open(from, O_RDONLY);
    if (in < 0) return 0;
    if (fstat(in, &st) < 0 || (out = open(to, O_WRONLY | O_CREAT | O_TRUNC | (flags & COPY_FILE_FAIL_IF_EXISTS ? O_EXCL : 0), st.st_mode & 0777)) < 0) {
        err = errno; close(in); errno = err; return 0;
    }
    for (;;) {
        if (progress && answer != PROGRESS_QUIET) answer = progress(st.st_size, done, st.st_size, done, 1, reason, 0, 0, data);
        reason = 0;
        if ((cancel && *cancel) || answer == PROGRESS_CANCEL || answer == PROGRESS_STOP) { errno = ECANCELED; break; }
        ssize_t n = read(in, buf, sizeof buf);
        if (n == 0) { ok = 1; break; }
        if (n < 0 || write(out, buf, n) != n) break;
        done += n;
    }
    err = errno;
    close(in);
    if (close(out) < 0 && ok) { ok = 0; err = errno; }
    if (!ok && answer != PROGRESS_STOP) unlink(to);
    errno = err;
    return ok;
}
