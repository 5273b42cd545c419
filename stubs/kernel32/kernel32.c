/* Stand-in for the one kernel32 call VelviVan makes, GetNativeSystemInfo (WindowsHelper.GetWindowsBit),
 * which Mono lacks. It reports this machine's processor architecture with Windows' codes.
 * Built as libkernel32.so by stubs/Standins/Standins.csproj; VelviVan.exe.config maps kernel32 to it. */
#include <string.h>
#include <unistd.h>
#include <sys/utsname.h>

typedef struct {
    unsigned short wProcessorArchitecture;
    unsigned short wReserved;
    unsigned int dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    void *dwActiveProcessorMask;
    unsigned int dwNumberOfProcessors;
    unsigned int dwProcessorType;
    unsigned int dwAllocationGranularity;
    unsigned short wProcessorLevel;
    unsigned short wProcessorRevision;
} SYSTEM_INFO;

void GetNativeSystemInfo(SYSTEM_INFO *info)
{
    struct utsname name;
    memset(info, 0, sizeof *info);
    uname(&name);
    if (strcmp(name.machine, "x86_64") == 0) info->wProcessorArchitecture = 9;        /* AMD64 */
    else if (strcmp(name.machine, "aarch64") == 0) info->wProcessorArchitecture = 12; /* ARM64 */
    else if (strncmp(name.machine, "arm", 3) == 0) info->wProcessorArchitecture = 5;  /* ARM */
    else if (strcmp(name.machine, "ia64") == 0) info->wProcessorArchitecture = 6;     /* IA64 */
    else info->wProcessorArchitecture = 0;                                            /* INTEL */
    info->dwPageSize = (unsigned int)sysconf(_SC_PAGESIZE);
    info->dwAllocationGranularity = 65536;
    info->dwNumberOfProcessors = (unsigned int)sysconf(_SC_NPROCESSORS_ONLN);
}
