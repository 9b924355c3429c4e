/*
 * Stand-in for the Windows shell library shell32.dll, which these machines lack.
 * Built as libshell32.so (stubs/build.sh), Mono loads it for "shell32.dll".
 * Each call prints one line to stderr naming the call and its arguments, and succeeds.
 */
#include <stdint.h>
#include <stdio.h>

typedef struct
{
    uint32_t bitvector;
} SHELLSTATE;

void SHGetSetSettings(SHELLSTATE *lpss, uint32_t dwMask, int32_t bSet)
{
    uint32_t bits = lpss ? lpss->bitvector : 0;
    fprintf(stderr, "shell32: SHGetSetSettings bitvector=0x%08x fShowAllObjects=%u fShowSuperHidden=%u mask=0x%x set=%d\n",
            bits, bits & 1u, (bits >> 15) & 1u, dwMask, bSet);
}

void SHChangeNotify(uint32_t wEventId, uint32_t uFlags, void *dwItem1, void *dwItem2)
{
    fprintf(stderr, "shell32: SHChangeNotify event=0x%08x flags=0x%x item1=%p item2=%p\n", wEventId, uFlags, dwItem1, dwItem2);
}

int32_t SHEmptyRecycleBin(void *hWnd, const char *pszRootPath, uint32_t dwFlags)
{
    fprintf(stderr, "shell32: SHEmptyRecycleBin hwnd=%p root=%s flags=%u\n", hWnd, pszRootPath ? pszRootPath : "(all drives)", dwFlags);
    return 0;
}
