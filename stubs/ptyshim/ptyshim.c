/* Stand-in for a serial port's modem lines on a pseudo-terminal (LD_PRELOAD library).
 * Mono's SerialPort reads and sets the modem lines with TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC, which fail on a pty, so opening one as a serial port throws. Where the real ioctl
 * fails for these four, this answers as a null-modem cable would: DTR loops back to DSR and CD,
 * RTS to CTS. Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[4096];

static int looped(int state)
{
    int bits = state & (TIOCM_DTR | TIOCM_RTS);
    if (state & TIOCM_DTR) bits |= TIOCM_DSR | TIOCM_CD;
    if (state & TIOCM_RTS) bits |= TIOCM_CTS;
    return bits;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result != -1 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 4096) return result;
    int *bits = (int *)arg;
    switch (request)
    {
    case TIOCMGET: *bits = looped(lines[fd]); return 0;
    case TIOCMSET: lines[fd] = *bits; return 0;
    case TIOCMBIS: lines[fd] |= *bits; return 0;
    case TIOCMBIC: lines[fd] &= ~*bits; return 0;
    default: return result;
    }
}
