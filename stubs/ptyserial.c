/* Preload library for Mono under Linux: the kernel answers the modem-line ioctls TIOCMGET and
 * TIOCMSET with ENOTTY on a pseudo-terminal, so Mono's SerialPort.Open fails there with
 * "Inappropriate ioctl for device". Where the real call fails that way on a terminal, this
 * lets it succeed (TIOCMGET reports no lines set), so the controller stand-in's pty opens.
 * Load it with LD_PRELOAD. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET) && isatty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
