/* Stand-in glue for the serial lines of the device stand-ins (devices.py), loaded with LD_PRELOAD:
 * a pseudo-terminal refuses the modem-line requests that Mono's SerialPort makes to set DTR and RTS,
 * so where those fail this answers success (and no lines set); every other request is passed on. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list args;
	va_start(args, request);
	void *arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int ret = real_ioctl(fd, request, arg);
	if (ret < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return ret;
}
