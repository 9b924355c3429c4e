/*
 * Stand-in for the Windows window manager library user32.dll, which these machines lack.
 * Built as libuser32.so (stubs/build.sh), Mono loads it for "user32.dll".
 * Each call prints one line to stderr naming the call and its arguments, and succeeds.
 */
#include <stdint.h>
#include <stdio.h>

int32_t ReleaseCapture(void)
{
    fprintf(stderr, "user32: ReleaseCapture\n");
    return 1;
}

int32_t SendMessage(void *hWnd, int32_t msg, int32_t wParam, int32_t lParam)
{
    fprintf(stderr, "user32: SendMessage hwnd=%p msg=0x%X wParam=%d lParam=%d\n", hWnd, msg, wParam, lParam);
    return 0;
}

int32_t ShowWindow(void *hWnd, uint32_t nCmdShow)
{
    fprintf(stderr, "user32: ShowWindow hwnd=%p cmd=%u\n", hWnd, nCmdShow);
    return 1;
}
