/* Stand-in for kernel32.dll's GetCurrentPackageFullName off Windows: the process has
   package identity when PACKAGE_FULL_NAME names its package. */
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

int GetCurrentPackageFullName(unsigned *length, char16_t *name) {
    const char *full = getenv("PACKAGE_FULL_NAME");
    if (!full || !*full) return 15700; /* APPMODEL_ERROR_NO_PACKAGE */
    unsigned needed = strlen(full) + 1, small = *length < needed;
    for (unsigned i = 0; !small && i < needed; i++) name[i] = (unsigned char)full[i];
    *length = needed;
    return small ? 122 : 0; /* ERROR_INSUFFICIENT_BUFFER */
}
