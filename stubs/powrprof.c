/* Stand-in for Windows' powrprof.dll: prints the sleep request instead of suspending the machine. */
#include <stdio.h>

int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent)
{
    printf("SetSuspendState(%d, %d, %d): sleep requested\n", hibernate, forceCritical, disableWakeEvent);
    fflush(stdout);
    return 1;
}
