/* Stands in for GetVolumeInformationA of the Windows kernel32.dll, which the licence code
   (src/Bezpieczenstwo.cs) calls for the volume serial number. Under Mono the program loads this
   libkernel32.so instead. The serial is the filesystem id of "/" (statvfs f_fsid); the maximum
   component length is f_namemax; the name buffers and the flags are left untouched.
   Returns 1, or 0 when statvfs fails. */
#include <sys/statvfs.h>

int GetVolumeInformationA(const char *lpRootPathName, char *lpVolumeNameBuffer, int nVolumeNameSize,
                          int *lpVolumeSerialNumber, int *lpMaximumComponentLength,
                          int *lpFileSystemFlags, char *lpFileSystemNameBuffer, int nFileSystemNameSize)
{
    struct statvfs st;
    if (statvfs("/", &st) != 0)
        return 0;
    if (lpVolumeSerialNumber)
        *lpVolumeSerialNumber = (int)st.f_fsid;
    if (lpMaximumComponentLength)
        *lpMaximumComponentLength = (int)st.f_namemax;
    return 1;
}
