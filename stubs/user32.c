/* Stand-in for Windows' user32.dll under Mono: only keybd_event, which FrmMain calls to turn
 * Caps Lock on. It presses no key; it prints the call on stderr. */
#include <stdint.h>
#include <stdio.h>

void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
    fprintf(stderr, "keybd_event(0x%02x, 0x%02x, 0x%x, %lu)\n", bVk, bScan, dwFlags, (unsigned long)dwExtraInfo);
}
