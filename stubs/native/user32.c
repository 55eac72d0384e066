/* Stand-in for user32.dll (Mono loads libuser32.so): GetSystemMetrics(SM_SHUTTINGDOWN) is
   non-zero while /run/nologin exists, i.e. while the system is shutting down. */
#include <unistd.h>

#define SM_SHUTTINGDOWN 0x2000

int GetSystemMetrics(int index)
{
    if (index == SM_SHUTTINGDOWN)
    {
        return access("/run/nologin", F_OK) == 0 ? 1 : 0;
    }
    return 0;
}
