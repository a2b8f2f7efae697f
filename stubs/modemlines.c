/* Stand-in for a UART's modem lines (DTR/RTS/CTS/DSR/CD), which a pseudo-terminal lacks.
   LD_PRELOAD library: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty (Mono's SerialPort.Open
   otherwise fails with "Inappropriate ioctl for device"); TIOCMGET reports the lines it was given.
   Build: gcc -shared -fPIC -o <out>/libmodemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, req);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, req, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
	    (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		int *v = arg;
		if (req == TIOCMGET)
			*v = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		else if (req == TIOCMSET)
			lines = *v;
		else if (req == TIOCMBIS)
			lines |= *v;
		else
			lines &= ~*v;
		return 0;
	}
	return r;
}
