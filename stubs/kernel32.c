/* Plain stand-in for Windows' kernel32.dll under Mono: the one call the program makes,
   GetCurrentThreadId, answered with the calling thread's own id. Built as libkernel32.so
   beside the exe where the OS is not Windows. */
#define _GNU_SOURCE
#include <sys/syscall.h>
#include <unistd.h>

unsigned int GetCurrentThreadId(void)
{
    return (unsigned int)syscall(SYS_gettid);
}
