/* ptyshim: LD_PRELOAD shim for the RFID reader stand-in (stubs/rfid-reader).
 * Mono's SerialPort.Open sets DTR/RTS through ioctl(TIOCMGET/TIOCMSET), which a pseudo-terminal
 * refuses with ENOTTY. This shim answers those modem-line ioctls on a pty slave (/dev/pts/N) only,
 * as a port with DSR/CTS/CD up; every other ioctl goes to libc unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    char path[64];
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && ttyname_r(fd, path, sizeof path) == 0 && strncmp(path, "/dev/pts/", 9) == 0) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}
