/* Stands in for a USB serial adapter's modem lines on a pseudo-terminal: Mono's SerialPort sets DTR/RTS
 * through TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses with ENOTTY. Loaded with LD_PRELOAD
 * (stubs/serial-env.sh builds it), it answers those requests on a pty with success, lines up. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        char *name = ttyname(fd);
        if (name && !strncmp(name, "/dev/pts/", 9))
        {
            if (request == TIOCMGET)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
            return 0;
        }
        errno = ENOTTY;
    }
    return result;
}
