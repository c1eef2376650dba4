/*
 * Stand-in for the modem-control lines of a real serial port (USB cable, BLED112 dongle).
 * Loaded with LD_PRELOAD: a pseudo-terminal has no DTR/RTS lines, so the modem-line ioctls
 * (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) fail there with ENOTTY/EINVAL, and Mono's
 * SerialPort.Open() fails with them. This makes those four succeed (reading no lines set);
 * every other call, and every call on a real port, goes through unchanged.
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

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
