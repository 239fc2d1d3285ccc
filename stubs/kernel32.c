/* Stand-in for kernel32.dll's CloseHandle: the stand-in logon tokens hold nothing to close. */
#include <stdint.h>

int32_t CloseHandle(intptr_t handle)
{
	return 1;
}
