/*
 * Stand-in for the device's coredll.dll (Windows CE), built as libcoredll.so, where Mono looks
 * for the coredll.dll that homecust.exe imports. There is no device here: each call is logged
 * to stderr, or appended to the file COREDLL_LOG names, and nothing else happens.
 * KernelIoControl logs the reset that it was asked for and returns; ExtractIconEx extracts no
 * icon.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <stdarg.h>

static void logline(const char *fmt, ...)
{
	va_list args;
	const char *path = getenv("COREDLL_LOG");
	FILE *f = path && *path ? fopen(path, "a") : stderr;
	if (!f)
		f = stderr;
	fprintf(f, "coredll: ");
	va_start(args, fmt);
	vfprintf(f, fmt, args);
	va_end(args);
	fprintf(f, "\n");
	if (f != stderr)
		fclose(f);
	else
		fflush(f);
}

int SendMessage(intptr_t hWnd, unsigned int msg, int wParam, int lParam)
{
	logline("SendMessage hWnd=0x%lx msg=%u wParam=%d lParam=%d", (long)hWnd, msg, wParam, lParam);
	return 0;
}

int KernelIoControl(int dwIoControlCode, void *lpInBuf, int nInBufSize, void *lpOutBuf, int nOutBufSize, int *lpBytesReturned)
{
	logline("KernelIoControl code=0x%08x: soft reset requested", (unsigned int)dwIoControlCode);
	if (lpBytesReturned)
		*lpBytesReturned = 0;
	return 1;
}

int ExtractIconEx(const char *szFileName, int nIconIndex, intptr_t *phiconLarge, intptr_t *phiconSmall, unsigned int nIcons)
{
	logline("ExtractIconEx index=%d icons=%u: no icon extracted", nIconIndex, nIcons);
	return 0;
}

int DestroyIcon(intptr_t hIcon)
{
	logline("DestroyIcon hIcon=0x%lx", (long)hIcon);
	return 1;
}
