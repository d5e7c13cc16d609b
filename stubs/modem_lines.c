/* Stand-in for a serial line's modem lines (not a real driver).
 * Preloaded (LD_PRELOAD) into the Mono process that talks to the wheel stand-in: a
 * pseudo-terminal has no modem lines and refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with
 * ENOTTY, while Mono's SerialPort.Open sets DTR and RTS. Where the real ioctl fails that
 * way, this one answers success (TIOCMGET: no line set). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
