/*
 * Stand-in for Windows Explorer (explorer.exe), the shell that Config.ReiniciarExplorer ends and
 * starts again. Built as stubs/lib/explorer.exe (stubs/build.sh) and found on PATH; being a program
 * of that name, the restart finds it among the processes as it finds Explorer.
 * It says that it started, then waits to be ended.
 */
#include <stdio.h>
#include <unistd.h>

int main(void)
{
    fprintf(stderr, "explorer.exe (stand-in): started\n");
    for (;;)
        pause();
}
