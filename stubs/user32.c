/* Stand-in for Windows' user32.dll, which Linux lacks; Windows itself is the host that is not rebuilt here.
 * It exports SendMessageTimeout with the parameters that EnvironmentOperations declares (lParam arrives as a
 * char string), sends nothing, names the message on standard error and reports success.
 * DEVARK.csproj compiles it into libuser32.so beside DEVARK.exe, where Mono finds it for "user32.dll". */
#include <stdint.h>
#include <stdio.h>

intptr_t SendMessageTimeout(intptr_t hWnd, unsigned int Msg, uintptr_t wParam, const char *lParam,
                            unsigned int fuFlags, unsigned int uTimeout, uintptr_t *lpdwResult)
{
    fprintf(stderr, "user32 stand-in: SendMessageTimeout message 0x%X lParam \"%s\"\n", Msg, lParam ? lParam : "");
    *lpdwResult = 0;
    return 1;
}
