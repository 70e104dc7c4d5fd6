/* Stand-in for Windows' winmm.dll under Mono: only mciSendString, which WebStockInfo.Voice calls
 * to play a sound. It plays nothing; it prints each command on stderr and answers 0 (done). */
#include <stdio.h>

int mciSendString(const char *command, char *returnString, int returnLength, int callback)
{
    fprintf(stderr, "mciSendString: %s\n", command);
    return 0;
}
