/*
 * Stand-in for FEIG's reader protocol library feiscce_mc9090.dll and for the UHF reader
 * and tags behind it, none of which can be had here. Built as libfeiscce_mc9090.so
 * beside the exe, where Mono loads it for RFIDFeig's DllImports. Only the functions
 * that RFIDFeig's jobs call are here, and they answer as RFIDFeig reads the replies.
 *
 * The reader is a text file named by the environment variable FEIG_READER_FILE, read
 * anew at each command (see reader.txt):
 *   reader <hex>                        the bytes of reader info 0x66, mode 0
 *   <TR-TYPE hex> <EPC hex> <user hex>  one line for each tag in the field
 * '#' starts a comment. With no such file no reader answers: every command times out.
 * The RF field and the configuration blocks are kept for the life of the process.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define FECOM_ERR_TIMEOUT         -1030
#define FEISC_ERR_NO_MORE_MEM     -4003
#define FEISC_ERR_UNKNOWN_HND     -4020
#define FEISC_ERR_UNKNOWN_ERRORCODE -4053

#define STATUS_OK             0x00
#define STATUS_NO_TRANSPONDER 0x01
#define STATUS_ADDRESS_ERROR  0x04
#define STATUS_UNKNOWN_CMD    0x80

#define MAX_READERS 64
#define MAX_TAGS 12
#define MAX_EPC 32
#define MAX_USER 128
#define CONF_BLOCK 14

struct tag {
	unsigned char type;
	unsigned char epc[MAX_EPC];
	int epc_len;
	unsigned char user[MAX_USER];
	int user_len;
};

struct field {
	unsigned char info[32];
	int info_len;
	struct tag tags[MAX_TAGS];
	int tag_count;
};

static int reader_open[MAX_READERS + 1];   /* index is the handle, 0 is never used */
static int rf_on = 1;
static unsigned char conf[2][64][CONF_BLOCK];   /* [EEPROM or RAM][block] */

/* Hex digits to bytes; -1 if the text is no even run of hex digits or is too long. */
static int hex_bytes(const char *text, unsigned char *out, int max)
{
	int len = strlen(text), i;
	unsigned int byte;
	if (len % 2 != 0 || len / 2 > max)
		return -1;
	for (i = 0; i < len / 2; i++) {
		if (strspn(text + 2 * i, "0123456789abcdefABCDEF") < 2 || sscanf(text + 2 * i, "%2x", &byte) != 1)
			return -1;
		out[i] = (unsigned char)byte;
	}
	return len / 2;
}

/* Reads the reader file; 0 where no reader answers. */
static int read_field(struct field *f)
{
	const char *path = getenv("FEIG_READER_FILE");
	char line[1024], a[256], b[256], c[512];
	FILE *file;
	int n;
	memset(f, 0, sizeof *f);
	f->info_len = -1;
	if (path == NULL || (file = fopen(path, "r")) == NULL)
		return 0;
	while (fgets(line, sizeof line, file)) {
		char *hash = strchr(line, '#');
		if (hash)
			*hash = '\0';
		n = sscanf(line, "%255s %255s %511s", a, b, c);
		if (n == 2 && strcmp(a, "reader") == 0) {
			f->info_len = hex_bytes(b, f->info, sizeof f->info);
		} else if (n >= 2 && f->tag_count < MAX_TAGS) {
			struct tag *t = &f->tags[f->tag_count];
			unsigned char type;
			if (hex_bytes(a, &type, 1) != 1 || (t->epc_len = hex_bytes(b, t->epc, MAX_EPC)) <= 0)
				continue;
			t->type = type;
			t->user_len = n == 3 ? hex_bytes(c, t->user, MAX_USER) : 0;
			if (t->user_len >= 0)
				f->tag_count++;
		}
	}
	fclose(file);
	return f->info_len >= 0;
}

static int is_open(int hnd)
{
	return hnd > 0 && hnd <= MAX_READERS && reader_open[hnd];
}

/* The status of a reader command before it runs: the handle, then the reader file. */
static int reader_status(int hnd, struct field *f)
{
	if (!is_open(hnd))
		return FEISC_ERR_UNKNOWN_HND;
	return read_field(f) ? STATUS_OK : FECOM_ERR_TIMEOUT;
}

int FEISC_NewReader(int iPortHnd)
{
	int hnd;
	for (hnd = 1; hnd <= MAX_READERS; hnd++) {
		if (!reader_open[hnd]) {
			reader_open[hnd] = 1;
			return hnd;
		}
	}
	return FEISC_ERR_NO_MORE_MEM;
}

int FEISC_DeleteReader(int iReaderHnd)
{
	if (!is_open(iReaderHnd))
		return FEISC_ERR_UNKNOWN_HND;
	reader_open[iReaderHnd] = 0;
	return 0;
}

int FEISC_SetReaderPara(int iReaderHnd, const char *cPara, const char *cValue)
{
	return is_open(iReaderHnd) ? 0 : FEISC_ERR_UNKNOWN_HND;
}

int FEISC_0x66_ReaderInfo(int iReaderHnd, unsigned char cBusAdr, unsigned char cMode, unsigned char *cVersion, int iDataFormat)
{
	struct field f;
	int status = reader_status(iReaderHnd, &f);
	if (status == STATUS_OK)
		memcpy(cVersion, f.info, f.info_len);
	return status;
}

int FEISC_0x69_RFReset(int iReaderHnd, unsigned char cBusAdr)
{
	struct field f;
	return reader_status(iReaderHnd, &f);
}

int FEISC_0x6A_RFOnOff(int iReaderHnd, unsigned char cBusAdr, unsigned char cRF)
{
	struct field f;
	int status = reader_status(iReaderHnd, &f);
	if (status == STATUS_OK)
		rf_on = cRF != 0;
	return status;
}

/* CFG-ADR: bit 7 chooses EEPROM or RAM, bits 0-5 the block */
int FEISC_0x80_ReadConfBlock(int iReaderHnd, unsigned char cBusAdr, unsigned char cConfAdr, unsigned char *cConfBlock, int iDataFormat)
{
	struct field f;
	int status = reader_status(iReaderHnd, &f);
	if (status == STATUS_OK)
		memcpy(cConfBlock, conf[cConfAdr >> 7][cConfAdr & 0x3F], CONF_BLOCK);
	return status;
}

int FEISC_0x81_WriteConfBlock(int iReaderHnd, unsigned char cBusAdr, unsigned char cConfAdr, unsigned char *cConfBlock, int iDataFormat)
{
	struct field f;
	int status = reader_status(iReaderHnd, &f);
	if (status == STATUS_OK)
		memcpy(conf[cConfAdr >> 7][cConfAdr & 0x3F], cConfBlock, CONF_BLOCK);
	return status;
}

/* Inventory (01): number of tags, then each tag's TR-TYPE, IDDT 00, IDD-LEN, PC and EPC. */
static int inventory(struct field *f, unsigned char *rsp, int *rsp_len)
{
	int i, n = 1;
	if (!rf_on || f->tag_count == 0)
		return STATUS_NO_TRANSPONDER;
	rsp[0] = f->tag_count;
	for (i = 0; i < f->tag_count; i++) {
		struct tag *t = &f->tags[i];
		int pc = (t->epc_len / 2) << 11;
		rsp[n++] = t->type;
		rsp[n++] = 0x00;
		rsp[n++] = 2 + t->epc_len;
		rsp[n++] = pc >> 8;
		rsp[n++] = pc & 0xFF;
		memcpy(rsp + n, t->epc, t->epc_len);
		n += t->epc_len;
	}
	*rsp_len = n;
	return STATUS_OK;
}

/* Read multiple blocks (23), addressed by EPC: 23 mode EPC-LEN EPC BANK DB-ADR(2) DB-N.
 * Bank 3 is the user memory, in blocks of 2 bytes. Reply: DB-N, DB-SIZE 2, then each
 * block's security status 00 and its 2 bytes. */
static int read_blocks(struct field *f, const unsigned char *req, int req_len, unsigned char *rsp, int *rsp_len)
{
	int epc_len = req_len > 2 ? req[2] : 0, i, first, count, n = 2;
	struct tag *t = NULL;
	if (req_len < 7 + epc_len)
		return STATUS_UNKNOWN_CMD;
	for (i = 0; rf_on && i < f->tag_count; i++)
		if (f->tags[i].epc_len == epc_len && memcmp(f->tags[i].epc, req + 3, epc_len) == 0)
			t = &f->tags[i];
	if (t == NULL)
		return STATUS_NO_TRANSPONDER;
	first = (req[4 + epc_len] << 8) | req[5 + epc_len];
	count = req[6 + epc_len];
	if (req[3 + epc_len] != 3 || 2 * (first + count) > t->user_len)
		return STATUS_ADDRESS_ERROR;
	rsp[0] = count;
	rsp[1] = 2;
	for (i = first; i < first + count; i++) {
		rsp[n++] = 0x00;
		rsp[n++] = t->user[2 * i];
		rsp[n++] = t->user[2 * i + 1];
	}
	*rsp_len = n;
	return STATUS_OK;
}

int FEISC_0xB0_ISOCmd(int iReaderHnd, unsigned char cBusAdr, unsigned char *cReqData, int iReqLen, unsigned char *cRspData, int *iRspLen, int iDataFormat)
{
	struct field f;
	int status = reader_status(iReaderHnd, &f);
	*iRspLen = 0;
	if (status != STATUS_OK)
		return status;
	if (iReqLen >= 1 && cReqData[0] == 0x01)
		return inventory(&f, cRspData, iRspLen);
	if (iReqLen >= 1 && cReqData[0] == 0x23)
		return read_blocks(&f, cReqData, iReqLen, cRspData, iRspLen);
	return STATUS_UNKNOWN_CMD;
}

int FEISC_GetErrorText(int iErrorCode, char *cErrorText)
{
	const char *text;
	switch (iErrorCode) {
	case STATUS_OK: text = "OK"; break;
	case STATUS_NO_TRANSPONDER: text = "No Transponder in Reader Field"; break;
	case STATUS_ADDRESS_ERROR: text = "Transponder: Address Error"; break;
	case STATUS_UNKNOWN_CMD: text = "Unknown Command"; break;
	case FECOM_ERR_TIMEOUT: text = "FECOM: timeout while reading from port"; break;
	case FEISC_ERR_UNKNOWN_HND: text = "FEISC: unknown reader handle"; break;
	case FEISC_ERR_NO_MORE_MEM: text = "FEISC: out of memory"; break;
	default:
		strcpy(cErrorText, "FEISC: no error text for this code");
		return FEISC_ERR_UNKNOWN_ERRORCODE;
	}
	strcpy(cErrorText, text);
	return 0;
}
