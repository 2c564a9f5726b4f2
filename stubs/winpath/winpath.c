/* Stand-in for Windows path handling, preloaded into mono by the run script: a path that holds
 * backslashes or starts with a drive letter ("C:\Plugins", "..\..\sample.xml", or Mono's full
 * form "/cwd/C:\Plugins") reaches the file system with forward slashes and the drive as the
 * folder "c:" (lower case) of the working directory. Mono's MONO_IOMAP maps only FileStream, not File/Directory, so without this the same
 * path names two different files. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <dirent.h>
#include <utime.h>
#include <sys/time.h>

static const char *map(const char *path, char *buf)
{
	size_t i, n;
	if (!path || (!strchr(path, '\\') && !(path[0] && path[1] == ':')))
		return path;
	n = strlen(path);
	if (n >= 4096)
		return path;
	for (i = 0; i <= n; i++)
		buf[i] = path[i] == '\\' ? '/' : path[i];
	for (i = 0; i + 1 < n; i++)
		if ((i == 0 || buf[i - 1] == '/') && buf[i] >= 'A' && buf[i] <= 'Z' && buf[i + 1] == ':')
			buf[i] += 'a' - 'A';
	return buf;
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = dlsym(RTLD_NEXT, #name)
#define WRAP1(ret, name, T1) ret name(const char *p, T1 a) { char b[4096]; REAL(name); return real(map(p, b), a); }
#define WRAP0(ret, name) ret name(const char *p) { char b[4096]; REAL(name); return real(map(p, b)); }
#define WRAP2P(name) int name(const char *p, const char *q) { char b[4096], c[4096]; REAL(name); return real(map(p, b), map(q, c)); }

WRAP1(int, stat, struct stat *)
WRAP1(int, lstat, struct stat *)
WRAP1(int, stat64, struct stat64 *)
WRAP1(int, lstat64, struct stat64 *)
WRAP1(int, access, int)
WRAP1(int, chmod, mode_t)
WRAP1(int, mkdir, mode_t)
WRAP1(int, utime, const struct utimbuf *)
WRAP1(FILE *, fopen, const char *)
WRAP1(char *, realpath, char *)
WRAP0(int, rmdir)
WRAP0(int, unlink)
WRAP0(int, chdir)
WRAP0(DIR *, opendir)
WRAP2P(rename)
WRAP2P(link)

ssize_t readlink(const char *p, char *out, size_t size) { char b[4096]; REAL(readlink); return real(map(p, b), out, size); }
int utimes(const char *p, const struct timeval t[2]) { char b[4096]; REAL(utimes); return real(map(p, b), t); }
int inotify_add_watch(int fd, const char *p, unsigned int mask) { char b[4096]; REAL(inotify_add_watch); return real(fd, map(p, b), mask); }

#define WRAPOPEN(name) int name(const char *p, int flags, ...) { char b[4096]; mode_t mode = 0; va_list ap; \
	va_start(ap, flags); if (flags & (O_CREAT | O_TMPFILE)) mode = va_arg(ap, mode_t); va_end(ap); \
	REAL(name); return real(map(p, b), flags, mode); }
WRAPOPEN(open)
WRAPOPEN(open64)
