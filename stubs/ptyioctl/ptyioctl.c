/* Part of the PEX bus stand-in (stubs/PexBusStub): an LD_PRELOAD library for the serial path.
 * socat links a pseudo-terminal to the stand-in's TCP port, but a pty has no modem lines, so the
 * ioctls Mono's SerialPort uses for DTR/RTS fail with ENOTTY ("Inappropriate ioctl for device").
 * This makes TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed on a terminal that refuses them.
 * Build: gcc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl   Use: LD_PRELOAD=/path/ptyioctl.so mono ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return result;
}
