/* Stand-in for the Windows desktop (user32.dll): SystemParametersInfo(SPI_SETDESKWALLPAPER, ...)
 * checks that the wallpaper file exists, reading '\' as '/', prints the path it was given on one
 * line and returns 1; it returns 0 when the file is not there. Built to libuser32.so beside
 * wallpaper.exe, where Mono finds it for "user32.dll". */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int SystemParametersInfo(int action, int param, const char *path, int flags)
{
    char unix_path[4096];
    size_t i;

    if (path == NULL || strlen(path) >= sizeof unix_path)
    {
        return 0;
    }
    for (i = 0; path[i] != '\0'; i++)
    {
        unix_path[i] = path[i] == '\\' ? '/' : path[i];
    }
    unix_path[i] = '\0';
    if (access(unix_path, F_OK) != 0)
    {
        return 0;
    }
    printf("%s\n", path);
    fflush(stdout);
    return 1;
}
