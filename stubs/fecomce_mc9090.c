/*
 * Stand-in for FEIG's serial port library fecomce_mc9090.dll, which exists only for
 * the handheld TIDGarvetroUHF was written for. Built as libfecomce_mc9090.so beside the
 * exe, where Mono loads it for RFIDFeig's DllImports. It opens no real port: it only
 * keeps the handles that RFIDFeig asks for. The reader behind the port is in
 * feiscce_mc9090.c. Only the functions that RFIDFeig's jobs call are here.
 */
#include <stdlib.h>

#define FECOM_ERR_LINK_ID     -1012
#define FECOM_ERR_NO_MEMORY   -1003
#define FECOM_ERR_UNKNOWN_HND -1020
#define MAX_PORTS 64

static int port_open[MAX_PORTS + 1];   /* index is the handle, 0 is never used */

static int is_open(int hnd)
{
	return hnd > 0 && hnd <= MAX_PORTS && port_open[hnd];
}

/* cPortNr is the port's number as a C string, e.g. "1" for COM1 */
int FECOM_OpenPort(const char *cPortNr)
{
	char *end;
	int hnd;
	if (cPortNr == NULL || *cPortNr == '\0')
		return FECOM_ERR_LINK_ID;
	strtol(cPortNr, &end, 10);
	if (*end != '\0')
		return FECOM_ERR_LINK_ID;
	for (hnd = 1; hnd <= MAX_PORTS; hnd++) {
		if (!port_open[hnd]) {
			port_open[hnd] = 1;
			return hnd;
		}
	}
	return FECOM_ERR_NO_MEMORY;
}

int FECOM_ClosePort(int iPortHnd)
{
	if (!is_open(iPortHnd))
		return FECOM_ERR_UNKNOWN_HND;
	port_open[iPortHnd] = 0;
	return 0;
}

int FECOM_SetPortPara(int iPortHnd, const char *cPara, const char *cValue)
{
	return is_open(iPortHnd) ? 0 : FECOM_ERR_UNKNOWN_HND;
}

int FECOM_DoPortCmd(int iPortHnd, const char *cCmd, char *cValue)
{
	return is_open(iPortHnd) ? 0 : FECOM_ERR_UNKNOWN_HND;
}
