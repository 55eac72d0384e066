/* Stand-in for kernel32.dll (Mono loads libkernel32.so): there is no WOW64 file-system
   redirection here, so disabling and reverting it succeed and leave nothing to restore. */
#include <stddef.h>

int Wow64DisableWow64FsRedirection(void **oldValue)
{
    if (oldValue != NULL)
    {
        *oldValue = NULL;
    }
    return 1;
}

int Wow64RevertWow64FsRedirection(void *oldValue)
{
    (void)oldValue;
    return 1;
}
