/* Stand-in for the modem lines of a USB serial adapter, for running under Mono against the
 * pseudo-terminal of stubs/device.py. Mono's SerialPort.Open sets RTS/DTR with ioctls that a
 * pseudo-terminal refuses ("Inappropriate ioctl for device"); a real adapter accepts them.
 * Loaded with LD_PRELOAD into mono, this answers those four requests with success where the
 * real call fails, and passes every other call on.
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
