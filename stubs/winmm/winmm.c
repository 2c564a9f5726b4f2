/* Stands in for Windows' winmm.dll: sndPlaySoundA reads the WAVE file it is given (the run script's
   path stand-in turns C:\x.wav into c:/x.wav in the working directory) and reports it instead of
   playing it; it returns TRUE, or FALSE when the file is no WAVE file it can read. */
#include <stdio.h>
#include <string.h>

static unsigned le(const unsigned char *p, int n)
{
	unsigned v = 0;
	while (n--)
		v = v << 8 | p[n];
	return v;
}

int sndPlaySoundA(const char *pszSound, unsigned fuSound)
{
	unsigned char head[12], chunk[8], fmt[16] = {0};
	unsigned size, data = 0;
	FILE *f = fopen(pszSound, "rb");

	if (!f || fread(head, 1, 12, f) != 12 || memcmp(head, "RIFF", 4) || memcmp(head + 8, "WAVE", 4)) {
		printf("winmm: cannot play %s\n", pszSound);
		fflush(stdout);
		if (f)
			fclose(f);
		return 0;
	}
	while (fread(chunk, 1, 8, f) == 8) {
		size = le(chunk + 4, 4);
		if (!memcmp(chunk, "fmt ", 4) && fread(fmt, 1, 16, f) == 16)
			size -= 16;
		else if (!memcmp(chunk, "data", 4))
			data = size;
		fseek(f, size + (size & 1), SEEK_CUR);
	}
	fclose(f);
	printf("winmm: playing %s (format %u, %u channel(s), %u Hz, %u bit, %u data bytes, flags %u)\n",
		pszSound, le(fmt, 2), le(fmt + 2, 2), le(fmt + 4, 4), le(fmt + 14, 2), data, fuSound);
	fflush(stdout);
	return 1;
}
