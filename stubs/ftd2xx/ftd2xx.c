/* Stand-in for the FTDI D2XX driver FTD2XX.dll: the FT_* functions ValneNix calls, built as
   libFTD2XX.so (Mono's name for FTD2XX.dll) by ftd2xx.targets.
   Devices are the lines "description;serial path;EEPROM image" of FTD2XX.conf in the working
   directory. Reads and writes go to the serial path (raw, baud rate, data bits, read timeout);
   the EEPROM image holds the words little-endian, its user area runs from the end of the
   serial-number string (byte pointer 0x12, length 0x13) to the checksum word. DTR and RTS are
   kept and looped back as CTS (RTS) and DSR/DCD (DTR). */
#include <asm/termbits.h>
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <time.h>
#include <unistd.h>

enum { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR,
	FT_INVALID_BAUD_RATE = 7, FT_EEPROM_READ_FAILED = 11, FT_EEPROM_NOT_PRESENT = 14 };

typedef unsigned int DWORD;
struct dev { char desc[64], path[256], eeprom[256]; };
static struct port { int fd, timeout, dtr, rts; struct dev d; } ports[8];

/* Device n of FTD2XX.conf into *d; returns the number of devices. */
static int device(int n, struct dev *d)
{
	FILE *f = fopen("FTD2XX.conf", "r");
	char line[600];
	int i = 0;
	if (!f)
		return 0;
	while (fgets(line, sizeof line, f)) {
		struct dev e = { "", "", "" };
		if (sscanf(line, "%63[^;];%255[^;\r\n];%255[^\r\n]", e.desc, e.path, e.eeprom) >= 2 && i++ == n)
			*d = e;
	}
	fclose(f);
	return i;
}

static struct port *port(DWORD h)
{
	return h >= 1 && h <= 8 && ports[h - 1].fd ? &ports[h - 1] : NULL;
}

int FT_ListDevices(void *arg1, void *arg2, DWORD flags)
{
	struct dev d;
	if (flags & 0x80000000)
		*(DWORD *)arg1 = device(-1, &d);
	else if (device((DWORD)(size_t)arg1, &d) > (DWORD)(size_t)arg1)
		strcpy(arg2, d.desc);
	else
		return FT_DEVICE_NOT_FOUND;
	return FT_OK;
}

int FT_OpenEx(void *arg1, DWORD flags, DWORD *handle)
{
	struct dev d;
	struct termios2 t;
	int n, i, count = device(-1, &d);
	for (n = 0; n < count; n++)
		if (device(n, &d) && strncmp(arg1, d.desc, sizeof d.desc) == 0)
			break;
	if (n == count)
		return FT_DEVICE_NOT_FOUND;
	for (i = 0; i < 8; i++)
		if (ports[i].fd && strcmp(ports[i].d.desc, d.desc) == 0)
			return FT_DEVICE_NOT_OPENED;
	for (i = 0; ports[i].fd; i++)
		;
	int fd = open(d.path, O_RDWR | O_NOCTTY);
	if (fd < 0 || ioctl(fd, TCGETS2, &t))
		return FT_DEVICE_NOT_OPENED;
	t.c_iflag = t.c_oflag = t.c_lflag = 0;
	t.c_cflag |= CLOCAL | CREAD;
	t.c_cc[VMIN] = 1;
	ioctl(fd, TCSETS2, &t);
	ports[i] = (struct port){ fd, 0, 0, 0, d };
	*handle = i + 1;
	return FT_OK;
}

int FT_Close(DWORD h)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	close(p->fd);
	p->fd = 0;
	return FT_OK;
}

/* Waits until n bytes came or the read timeout (0: none) ran out. */
int FT_Read(DWORD h, unsigned char *buf, DWORD n, DWORD *got)
{
	struct port *p = port(h);
	struct timespec t0, t;
	if (!p)
		return FT_INVALID_HANDLE;
	clock_gettime(CLOCK_MONOTONIC, &t0);
	for (*got = 0; *got < n;) {
		clock_gettime(CLOCK_MONOTONIC, &t);
		int left = p->timeout - (t.tv_sec - t0.tv_sec) * 1000 - (t.tv_nsec - t0.tv_nsec) / 1000000;
		struct pollfd pf = { p->fd, POLLIN, 0 };
		int ready = p->timeout && left <= 0 ? 0 : poll(&pf, 1, p->timeout ? left : -1);
		if (ready < 0 && errno == EINTR) /* a signal, such as Mono's thread suspend */
			continue;
		if (ready <= 0)
			break;
		int r = read(p->fd, buf + *got, n - *got);
		if (r < 0)
			return FT_IO_ERROR;
		*got += r;
	}
	return FT_OK;
}

int FT_Write(DWORD h, unsigned char *buf, DWORD n, DWORD *sent)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	int r = write(p->fd, buf, n);
	if (r < 0)
		return FT_IO_ERROR;
	*sent = r;
	return FT_OK;
}

int FT_SetBaudRate(DWORD h, DWORD baud)
{
	struct port *p = port(h);
	struct termios2 t;
	if (!p)
		return FT_INVALID_HANDLE;
	ioctl(p->fd, TCGETS2, &t);
	t.c_cflag = (t.c_cflag & ~CBAUD) | BOTHER;
	t.c_ispeed = t.c_ospeed = baud;
	return baud < 183 || baud > 3000000 || ioctl(p->fd, TCSETS2, &t) ? FT_INVALID_BAUD_RATE : FT_OK;
}

/* Word length 5..8; stop bits 0 = 1, 2 = 2; parity none, odd, even, mark, space. */
int FT_SetDataCharacteristics(DWORD h, unsigned char bits, unsigned char stop, unsigned char parity)
{
	static const unsigned par[] = { 0, PARENB | PARODD, PARENB, PARENB | CMSPAR | PARODD, PARENB | CMSPAR };
	struct port *p = port(h);
	struct termios2 t;
	if (!p)
		return FT_INVALID_HANDLE;
	ioctl(p->fd, TCGETS2, &t);
	t.c_cflag &= ~(CSIZE | CSTOPB | PARENB | PARODD | CMSPAR);
	t.c_cflag |= (bits - 5) * CS6 | (stop == 2 ? CSTOPB : 0) | par[parity % 5];
	return ioctl(p->fd, TCSETS2, &t) ? FT_IO_ERROR : FT_OK;
}

int FT_SetTimeouts(DWORD h, DWORD rd, DWORD wr)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	p->timeout = rd;
	return FT_OK;
}

int FT_Purge(DWORD h, DWORD mask)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	if (mask & 3)
		ioctl(p->fd, TCFLSH, (mask & 3) == 3 ? TCIOFLUSH : mask & 1 ? TCIFLUSH : TCOFLUSH);
	return FT_OK;
}

static int line(DWORD h, int rts, int v)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	*(rts ? &p->rts : &p->dtr) = v;
	return FT_OK;
}
int FT_SetDtr(DWORD h) { return line(h, 0, 1); }
int FT_ClrDtr(DWORD h) { return line(h, 0, 0); }
int FT_SetRts(DWORD h) { return line(h, 1, 1); }
int FT_ClrRts(DWORD h) { return line(h, 1, 0); }

/* Low byte: CTS 0x10, DSR 0x20, DCD 0x80. */
int FT_GetModemStatus(DWORD h, DWORD *status)
{
	struct port *p = port(h);
	if (!p)
		return FT_INVALID_HANDLE;
	*status = (p->rts ? 0x10 : 0) | (p->dtr ? 0xa0 : 0);
	return FT_OK;
}

/* Reads the image into buf (up to 256 bytes); returns its size, or -1 without an image. */
static int image(struct port *p, unsigned char *buf)
{
	FILE *f = fopen(p->d.eeprom, "rb");
	if (!f)
		return -1;
	int n = fread(buf, 1, 256, f);
	fclose(f);
	return n;
}

int FT_ReadEE(DWORD h, DWORD offset, unsigned short *word)
{
	struct port *p = port(h);
	unsigned char e[256];
	if (!p)
		return FT_INVALID_HANDLE;
	int n = image(p, e);
	if (n < 0)
		return FT_EEPROM_NOT_PRESENT;
	if (offset * 2 + 1 >= n)
		return FT_EEPROM_READ_FAILED;
	*word = e[offset * 2] | e[offset * 2 + 1] << 8;
	return FT_OK;
}

int FT_EE_UARead(DWORD h, unsigned char *buf, DWORD n, DWORD *got)
{
	struct port *p = port(h);
	unsigned char e[256];
	if (!p)
		return FT_INVALID_HANDLE;
	int size = image(p, e);
	if (size < 0x14)
		return FT_EEPROM_NOT_PRESENT;
	int start = (e[0x12] & 0x7f) + e[0x13], len = size - 2 - start;
	*got = len < 0 ? 0 : len < n ? len : n;
	memcpy(buf, e + start, *got);
	return FT_OK;
}
