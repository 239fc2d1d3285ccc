/* Stand-in for ole32.dll's CoCreateInstanceEx: there is no COM here, so activation asks the callback
 * that the stand-in GIS server (ServerClass.Start) registers for the object of a class on a machine. */
#include <stdint.h>
#include <stddef.h>

#define RPC_S_SERVER_UNAVAILABLE ((int32_t)0x800706BA)

typedef struct { uint32_t dwReserved1; const uint16_t *pwszName; void *pAuthInfo; uint32_t dwReserved2; } COSERVERINFO;
typedef struct { const void *pIID; void *pItf; int32_t hr; } MULTI_QI;
typedef void *(*activation_callback)(const void *clsid, const uint16_t *machineName);

static activation_callback activate;

void SetActivationCallback(activation_callback callback)
{
	activate = callback;
}

int32_t CoCreateInstanceEx(const void *clsid, void *outer, uint32_t context, COSERVERINFO *serverInfo, uint32_t count, MULTI_QI *results)
{
	int32_t hr = 0;
	for (uint32_t i = 0; i < count; i++) {
		results[i].pItf = activate ? activate(clsid, serverInfo ? serverInfo->pwszName : NULL) : NULL;
		results[i].hr = results[i].pItf ? 0 : RPC_S_SERVER_UNAVAILABLE;
		if (results[i].hr)
			hr = results[i].hr;
	}
	return hr;
}
