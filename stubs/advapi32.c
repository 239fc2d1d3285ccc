/* Stand-in for advapi32.dll's logon and impersonation calls: a logon asks the callback that the stand-in
 * GIS server (ServerClass.Start) registers for the token of an account; impersonation changes nothing. */
#include <stdint.h>

typedef intptr_t (*logon_callback)(const uint16_t *userName, const uint16_t *domain, const uint16_t *password);

static logon_callback logon;

void SetLogonCallback(logon_callback callback)
{
	logon = callback;
}

int32_t LogonUserW(const uint16_t *userName, const uint16_t *domain, const uint16_t *password, uint32_t logonType, uint32_t logonProvider, intptr_t *token)
{
	*token = logon ? logon(userName, domain, password) : 0;
	return *token != 0;
}

int32_t ImpersonateLoggedOnUser(intptr_t token)
{
	return token != 0;
}

int32_t RevertToSelf(void)
{
	return 1;
}
