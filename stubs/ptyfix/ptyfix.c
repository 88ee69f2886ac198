/*
 * Stand-in for the modem control lines of a real serial port (loaded with LD_PRELOAD).
 * The EFP-LC2 stand-in device sits on a pseudo-terminal, which has no DTR/RTS/CTS lines:
 * the kernel answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, and Mono's
 * SerialPort.Open then throws. This wrapper passes every ioctl to the C library and, only
 * when one of those four requests fails with ENOTTY, answers 0 (TIOCMGET reports no lines).
 * Build: gcc -shared -fPIC -o libptyfix.so ptyfix.c -ldl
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
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return ret;
}
