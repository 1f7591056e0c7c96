/*
 * Stand-in part: preload shim for the radio-unit stand-in (RadioUnit/).
 *
 * Mono's SerialPort sets the DTR and RTS modem lines when it opens a port. A pseudo-terminal has
 * no modem lines and refuses those requests with ENOTTY, so the port would not open. Preloaded
 * into mono (LD_PRELOAD), this shim lets the modem-line requests succeed on such a device, with
 * every line reported off, and passes every other call through to the C library unchanged.
 *
 * Build: gcc -shared -fPIC -o libmodemshim.so modemshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;
    int saved_errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    saved_errno = errno;
    if (result == -1 && saved_errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    errno = saved_errno;
    return result;
}
