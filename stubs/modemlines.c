/* Stand-in for the modem lines (DTR, RTS and the rest) of a serial port, which a pseudo-terminal
 * lacks. Loaded with LD_PRELOAD into the program, it lets the modem-line ioctls succeed where the
 * terminal answers ENOTTY, so that Mono's SerialPort.Open works on the board stand-in's pty.
 * TIOCMGET then reads 0: no line is set. Every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...) {
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}
