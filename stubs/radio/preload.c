/* preload.c - part of the stand-in for the RAD-200 radio's serial line, for
 * running and testing the programming software without a radio.
 * An LD_PRELOAD library: Mono's SerialPort.Open() sets DTR/RTS with
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal does not
 * support ("Inappropriate ioctl for device"). For those four requests only,
 * when the real ioctl fails with ENOTTY or EINVAL, report success instead
 * (TIOCMGET reports no modem lines set).
 * Build: gcc -shared -fPIC -o build/preload.so preload.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
	    (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET && arg)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
