/* radio.c - a stand-in for the RAD-200 radio, for running and testing the
 * programming software without a radio. It serves the radio's programming
 * protocol on a tty (one end of a socat pseudo-terminal pair).
 *
 * Usage: radio <tty-path> [saved-file.dat]
 *
 * Memory is 65536 bytes, all 0xFF, or loaded from a saved file (22-byte
 * frames 06 'W' hi lo 10 <16 data> <sum>, then a short trailer, ignored).
 *   "PROGRAM"                  -> 06
 *   06 'W' hi lo 10 <16> <sum> -> store, 06 (or 15 if the sum is wrong)
 *   06 'R' hi lo 10            -> 06 'R' hi lo 10 <16 bytes at hi*256+lo> <sum>
 * Runs until killed or until the tty closes. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <fcntl.h>
#include <unistd.h>
#include <termios.h>

static unsigned char mem[65536];

static unsigned char sum16(const unsigned char *d)
{
	unsigned s = 0;
	int i;
	for (i = 0; i < 16; i++)
		s += d[i];
	return (unsigned char)s;
}

static void put16(unsigned addr, const unsigned char *d)
{
	int i;
	for (i = 0; i < 16; i++)
		mem[(addr + i) & 0xFFFF] = d[i];
}

static void send_all(int fd, const unsigned char *p, int n)
{
	while (n > 0) {
		int k = write(fd, p, n);
		if (k < 0 && errno == EINTR)
			continue;
		if (k < 0) {
			perror("radio: write");
			exit(1);
		}
		p += k;
		n -= k;
	}
}

static void load(const char *path)
{
	unsigned char f[22];
	int n = 0;
	FILE *fp = fopen(path, "rb");
	if (!fp) {
		perror(path);
		exit(1);
	}
	while (fread(f, 1, 22, fp) == 22) {
		put16(f[2] * 256 + f[3], f + 5);
		n++;
	}
	fclose(fp);
	fprintf(stderr, "radio: loaded %d frames from %s\n", n, path);
}

int main(int argc, char **argv)
{
	static const char prog[] = "PROGRAM";
	unsigned char buf[256], f[22], out[22], ack;
	struct termios t;
	int fd, n, i, j, fn = 0, pm = 0;

	if (argc < 2 || argc > 3) {
		fprintf(stderr, "usage: radio <tty-path> [saved-file.dat]\n");
		return 2;
	}
	memset(mem, 0xFF, sizeof mem);
	if (argc == 3)
		load(argv[2]);

	fd = open(argv[1], O_RDWR | O_NOCTTY);
	if (fd < 0) {
		perror(argv[1]);
		return 1;
	}
	if (tcgetattr(fd, &t) == 0) {
		cfmakeraw(&t);
		t.c_cc[VMIN] = 1;
		t.c_cc[VTIME] = 0;
		tcsetattr(fd, TCSANOW, &t);
	}

	for (;;) {
		n = read(fd, buf, sizeof buf);
		if (n < 0 && errno == EINTR)
			continue;
		if (n <= 0)
			break;			/* tty closed (EOF or EIO) */
		for (i = 0; i < n; i++) {
			unsigned char c = buf[i];

			if (fn == 0) {		/* idle: frame start or "PROGRAM" */
				if (c == 0x06) {
					f[fn++] = c;
					pm = 0;
					continue;
				}
				pm = (c == prog[pm]) ? pm + 1 : (c == 'P');
				if (pm == 7) {
					ack = 0x06;
					send_all(fd, &ack, 1);
					pm = 0;
				}
				continue;
			}
			f[fn++] = c;
			if ((fn == 2 && c != 'W' && c != 'R') ||
			    (fn == 5 && c != 0x10)) {
				fn = 0;		/* not a frame: drop it */
				continue;
			}
			if (fn == 5 && f[1] == 'R') {
				unsigned a = f[2] * 256 + f[3];
				memcpy(out, f, 5);
				for (j = 0; j < 16; j++)
					out[5 + j] = mem[(a + j) & 0xFFFF];
				out[21] = sum16(out + 5);
				send_all(fd, out, 22);
				fn = 0;
			} else if (fn == 22) {
				ack = 0x15;
				if (sum16(f + 5) == f[21]) {
					put16(f[2] * 256 + f[3], f + 5);
					ack = 0x06;
				}
				send_all(fd, &ack, 1);
				fn = 0;
			}
		}
	}
	close(fd);
	return 0;
}
