/* Stand-in for a serial adapter's modem-control lines (DTR/RTS) and its custom-divisor setting,
   preloaded into Mono. Mono's SerialPort.Open sets the lines with TIOCMGET/TIOCMSET, and a rate with
   no termios constant (28800) with TIOCGSERIAL/TIOCSSERIAL; a pseudo-terminal refuses them with
   ENOTTY. Here those requests then succeed: no lines set, a zeroed serial struct, and a custom rate
   leaves the line at B50, a rate no instrument listens at. Every other call is the real one.
   Build: gcc -shared -fPIC -o ptyline.so ptyline.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;
    struct termios tio;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET
                                       || request == TIOCGSERIAL || request == TIOCSSERIAL))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        if (request == TIOCGSERIAL)
            memset(arg, 0, sizeof(struct serial_struct));
        if (request == TIOCSSERIAL && tcgetattr(fd, &tio) == 0)
        {
            cfsetospeed(&tio, B50);
            cfsetispeed(&tio, B50);
            tcsetattr(fd, TCSANOW, &tio);
        }
        errno = 0;
        return 0;
    }
    return r;
}
