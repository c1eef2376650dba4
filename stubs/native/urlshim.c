/*
 * Stand-in for the desktop's URL handler, which Mono 6.8 cannot reach on Linux. Process.Start(url)
 * (UseShellExecute) first runs the URL as a program; when no file of that name exists it finds
 * xdg-open but returns the first attempt's failure without running it ("Cannot find the specified
 * file"). Loaded with LD_PRELOAD, this makes a path that holds a URL ("<dir>/https://host/page")
 * pass for an executable file, and runs the user's browser ($BROWSER, else xdg-open) with the URL
 * when that path is executed. Every other path goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

/* The URL the path ends with, or NULL. */
static const char *url_in(const char *path)
{
    const char *url = path ? strstr(path, "://") : NULL;
    if (!url)
        return NULL;
    while (url > path && url[-1] != '/')
        url--;
    return url;
}

int access(const char *path, int mode)
{
    static int (*real_access)(const char *, int);
    if (url_in(path))
        return 0;
    if (!real_access)
        real_access = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    return real_access(path, mode);
}

int stat(const char *path, struct stat *buf)
{
    static int (*real_stat)(const char *, struct stat *);
    if (url_in(path)) {
        memset(buf, 0, sizeof *buf);
        buf->st_mode = S_IFREG | 0755;
        return 0;
    }
    if (!real_stat)
        real_stat = (int (*)(const char *, struct stat *))dlsym(RTLD_NEXT, "stat");
    return real_stat(path, buf);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real_execve)(const char *, char *const[], char *const[]);
    const char *url = url_in(path);
    if (url) {
        char *browser = getenv("BROWSER");
        char *const args[] = { browser ? browser : "xdg-open", (char *)url, NULL };
        return execvpe(args[0], args, envp);
    }
    if (!real_execve)
        real_execve = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    return real_execve(path, argv, envp);
}
