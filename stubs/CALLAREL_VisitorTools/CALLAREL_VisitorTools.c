/*
 * Stand-in for the native CALLAREL_VisitorTools.dll (the 15 exports declared in
 * 008_WelteDor/src/Seltalor3/LibWrap.cs), built as libCALLAREL_VisitorTools.so.
 *
 * - Packing: a reversible encoding with a checksum. The web-service form carries the product key
 *   and its data stream is keyed by it; damaged data fails to extract.
 * - Licence: no activation key is ever made or accepted.
 * - Seltalor3 access-control server: a plain stand-in answering as that server on this machine
 *   (127.0.0.1 / localhost) and unreachable for any other address. Visitors given to it are kept
 *   in memory and get card references.
 *
 * Return codes follow WelteDor.ErrorType: 1 success.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <pthread.h>

#define RES_SUCCESS 1
#define RES_INCORRECT_MESSAGE 1002
#define RES_ERROR 1005
#define RES_NO_CONNECTION 2001
#define RES_FAILED_TO_SAVE 2002
#define RES_LICENCE_INVALID 4002
#define RES_BAD_PARAMETER 9001

#define EXPORT __attribute__((visibility("default")))

typedef struct { const char *field_id; const char *field_value; } FieldData;

/* ---------- packing ---------- */

static unsigned int fnv(unsigned int h, const unsigned char *p, size_t n)
{
    for (size_t i = 0; i < n; i++) { h ^= p[i]; h *= 16777619u; }
    return h;
}

/* XORs the buffer with a stream seeded from seed (xorshift32). */
static void crypt_stream(unsigned int seed, unsigned char *p, size_t n)
{
    unsigned int x = seed ? seed : 0x9E3779B9u;
    for (size_t i = 0; i < n; i++) {
        x ^= x << 13; x ^= x >> 17; x ^= x << 5;
        p[i] ^= (unsigned char)(x >> 8);
    }
}

static void put32(unsigned char *p, unsigned int v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }
static unsigned int get32(const unsigned char *p) { return p[0] | (p[1] << 8) | (p[2] << 16) | ((unsigned int)p[3] << 24); }

static const unsigned int SEED_KEY = 0x5EA1A7u, SEED_DEVICE = 0xDE71CEu;

/* Layout: 'W' 'S' flag keylen key[keylen] len32 data[len] sum32 */
EXPORT int Seltalor3_CompactDataWebService(int bWebService, const char *productKey, const char *xml, unsigned char *compactData, int *iCompactDataSize)
{
    if (!xml || !compactData || !iCompactDataSize) return RES_BAD_PARAMETER;
    if (!productKey) productKey = "";
    size_t k = strlen(productKey), n = strlen(xml);
    if (k > 255 || (size_t)*iCompactDataSize < 12 + k + n) return RES_BAD_PARAMETER;

    unsigned char *p = compactData;
    p[0] = 'W'; p[1] = 'S'; p[2] = bWebService ? 1 : 0; p[3] = (unsigned char)k;
    memcpy(p + 4, productKey, k);
    unsigned int sum = fnv(2166136261u, p + 2, 2 + k);
    sum = fnv(sum, (const unsigned char *)xml, n);
    unsigned int seed = fnv(2166136261u, p + 4, k);
    crypt_stream(SEED_KEY, p + 4, k);
    put32(p + 4 + k, (unsigned int)n);
    memcpy(p + 8 + k, xml, n);
    crypt_stream(seed, p + 8 + k, n);
    put32(p + 8 + k + n, sum);
    *iCompactDataSize = (int)(12 + k + n);
    return RES_SUCCESS;
}

EXPORT int Seltalor3_ExtractDataWebService(int bWebService, const unsigned char *byteCompactData, int iCompactDataSize, char *productKey, int *iProductKeySize, char *xml, int *iXmlSize)
{
    (void)bWebService;
    if (!byteCompactData || !productKey || !iProductKeySize || !xml || !iXmlSize) return RES_BAD_PARAMETER;
    if (iCompactDataSize < 12 || byteCompactData[0] != 'W' || byteCompactData[1] != 'S') return RES_INCORRECT_MESSAGE;
    size_t k = byteCompactData[3];
    if ((size_t)iCompactDataSize < 12 + k) return RES_INCORRECT_MESSAGE;
    size_t n = get32(byteCompactData + 4 + k);
    if ((size_t)iCompactDataSize != 12 + k + n) return RES_INCORRECT_MESSAGE;
    if ((size_t)*iProductKeySize < k + 1 || (size_t)*iXmlSize < n + 1) return RES_BAD_PARAMETER;

    unsigned char *buf = malloc(2 + k + n + 1);
    if (!buf) return RES_ERROR;
    buf[0] = byteCompactData[2]; buf[1] = (unsigned char)k;
    memcpy(buf + 2, byteCompactData + 4, k);
    crypt_stream(SEED_KEY, buf + 2, k);
    unsigned int seed = fnv(2166136261u, buf + 2, k);
    memcpy(buf + 2 + k, byteCompactData + 8 + k, n);
    crypt_stream(seed, buf + 2 + k, n);
    if (fnv(2166136261u, buf, 2 + k + n) != get32(byteCompactData + 8 + k + n)) { free(buf); return RES_INCORRECT_MESSAGE; }

    memcpy(productKey, buf + 2, k); productKey[k] = 0; *iProductKeySize = (int)k;
    memcpy(xml, buf + 2 + k, n); xml[n] = 0; *iXmlSize = (int)n;
    free(buf);
    return RES_SUCCESS;
}

/* Layout: 'D' 'V' len32 data[len] sum32 (10 bytes over the text) */
EXPORT int Seltalor3_CompactDataDevice(const char *xml, unsigned char *compactData, int *iCompactDataSize)
{
    if (!xml || !compactData || !iCompactDataSize) return RES_BAD_PARAMETER;
    size_t n = strlen(xml);
    if ((size_t)*iCompactDataSize < 10 + n) return RES_BAD_PARAMETER;
    compactData[0] = 'D'; compactData[1] = 'V';
    put32(compactData + 2, (unsigned int)n);
    memcpy(compactData + 6, xml, n);
    crypt_stream(SEED_DEVICE, compactData + 6, n);
    put32(compactData + 6 + n, fnv(2166136261u, (const unsigned char *)xml, n));
    *iCompactDataSize = (int)(10 + n);
    return RES_SUCCESS;
}

EXPORT int Seltalor3_ExtractDataDevice(const unsigned char *byteCompactData, int iCompactDataSize, char *xml, int *iXmlSize)
{
    if (!byteCompactData || !xml || !iXmlSize) return RES_BAD_PARAMETER;
    if (iCompactDataSize < 10 || byteCompactData[0] != 'D' || byteCompactData[1] != 'V') return RES_INCORRECT_MESSAGE;
    size_t n = get32(byteCompactData + 2);
    if ((size_t)iCompactDataSize != 10 + n) return RES_INCORRECT_MESSAGE;
    if ((size_t)*iXmlSize < n + 1) return RES_BAD_PARAMETER;
    unsigned char *buf = malloc(n + 1);
    if (!buf) return RES_ERROR;
    memcpy(buf, byteCompactData + 6, n);
    crypt_stream(SEED_DEVICE, buf, n);
    if (fnv(2166136261u, buf, n) != get32(byteCompactData + 6 + n)) { free(buf); return RES_INCORRECT_MESSAGE; }
    memcpy(xml, buf, n); xml[n] = 0; *iXmlSize = (int)n;
    free(buf);
    return RES_SUCCESS;
}

/* ---------- licence: always refused ---------- */

EXPORT int Seltalor3_GetActivationKey(const char *productKey, char *activationKey, int *iActivationKeySize)
{
    (void)productKey;
    if (activationKey && iActivationKeySize && *iActivationKeySize > 0) activationKey[0] = 0;
    if (iActivationKeySize) *iActivationKeySize = 0;
    return RES_LICENCE_INVALID;
}

EXPORT int Seltalor3_CheckActivationKey(const char *productKey, const char *activationKey)
{
    (void)productKey; (void)activationKey;
    return RES_LICENCE_INVALID;
}

/* ---------- Seltalor3 access-control server stand-in ---------- */

#define MAX_VISITORS 4096
#define MAX_LOGS 4096
#define ENROL_READER_PORT 4001

typedef struct { int cardRef; char id[64]; char cloudId[32]; int visitDate; } Visitor;
typedef struct { int cloudRef; int cardRef; int goingOut; int logDate; int sent; } LogEntry;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Visitor visitors[MAX_VISITORS];
static int visitorCount = 0, nextCardRef = 1;
static LogEntry logs[MAX_LOGS];
static int logCount = 0;

static void set_error(unsigned char *byteError, int iErrorSize, const char *text)
{
    if (!byteError || iErrorSize < 1) return;
    snprintf((char *)byteError, (size_t)iErrorSize, "%s", text);
}

/* The server runs on this machine only. */
static int reachable(const char *ip, unsigned char *byteError, int iErrorSize)
{
    if (ip && (strcmp(ip, "127.0.0.1") == 0 || strcasecmp(ip, "localhost") == 0)) return 1;
    char text[160];
    snprintf(text, sizeof text, "Access server %s is unreachable", ip ? ip : "");
    set_error(byteError, iErrorSize, text);
    return 0;
}

static int copy_out(char *dst, int *size, const char *src)
{
    size_t n = strlen(src);
    if (!dst || !size || (size_t)*size < n + 1) return 0;
    memcpy(dst, src, n + 1);
    *size = (int)n;
    return 1;
}

/* Text between <tag> and </tag>, or "". */
static void xml_field(const char *xml, const char *tag, char *out, size_t cap)
{
    char open[64], close[64];
    out[0] = 0;
    if (!xml) return;
    snprintf(open, sizeof open, "<%s>", tag);
    snprintf(close, sizeof close, "</%s>", tag);
    const char *s = strstr(xml, open), *e;
    if (!s) return;
    s += strlen(open);
    e = strstr(s, close);
    if (!e) return;
    size_t n = (size_t)(e - s) < cap - 1 ? (size_t)(e - s) : cap - 1;
    memcpy(out, s, n); out[n] = 0;
}

/* Finds a visitor by card ref (when > 0) or ID number, or adds one; returns it or NULL. Call locked. */
static Visitor *visitor_get(int cardRef, const char *id, int add)
{
    for (int i = 0; i < visitorCount; i++) {
        if (cardRef > 0 && visitors[i].cardRef == cardRef) return &visitors[i];
        if (cardRef < 1 && id && id[0] && strcasecmp(visitors[i].id, id) == 0) return &visitors[i];
    }
    if (!add || visitorCount >= MAX_VISITORS) return NULL;
    Visitor *v = &visitors[visitorCount++];
    memset(v, 0, sizeof *v);
    v->cardRef = nextCardRef++;
    if (id) snprintf(v->id, sizeof v->id, "%s", id);
    return v;
}

EXPORT int Seltalor3_VisitorPing(const char *strActivation, const char *ip)
{
    (void)strActivation;
    return reachable(ip, NULL, 0) ? RES_SUCCESS : RES_NO_CONNECTION;
}

EXPORT int Seltalor3_GetAreaGroups(int iAreaGroupType, const char *strActivation, const char *ip, char *xml, int *iXmlSize, unsigned char *byteError, int iErrorSize)
{
    (void)strActivation;
    if (!reachable(ip, byteError, iErrorSize)) return RES_NO_CONNECTION;
    char text[512];
    snprintf(text, sizeof text,
        "<AreaGroup><Ref>1</Ref><Type>%d</Type><Name>Visitors</Name></AreaGroup>"
        "<AreaGroup><Ref>2</Ref><Type>%d</Type><Name>Deliveries</Name></AreaGroup>",
        iAreaGroupType, iAreaGroupType);
    if (!copy_out(xml, iXmlSize, text)) { set_error(byteError, iErrorSize, "Area group buffer too small"); return RES_BAD_PARAMETER; }
    return RES_SUCCESS;
}

EXPORT int Seltalor3_GetEnrolmentData(int iSolnovanCardRangeReaderRef, const char *strActivation, const char *ip, int iSolnovanEnrolReaderRef, int iAppType, const char *IDNumber, int *iCardRef, char *readerIP, int *iReaderIPSize, int *iReaderPort, char *enrolID, int *iEnrolIDSize, int *bSave, unsigned char *byteError, int iErrorSize)
{
    (void)iSolnovanCardRangeReaderRef; (void)strActivation; (void)iAppType;
    if (!reachable(ip, byteError, iErrorSize)) return RES_NO_CONNECTION;
    if (!IDNumber || !IDNumber[0] || iSolnovanEnrolReaderRef < 1) { set_error(byteError, iErrorSize, "Unknown visitor or enrolment reader"); return RES_BAD_PARAMETER; }
    pthread_mutex_lock(&lock);
    Visitor *v = visitor_get(0, IDNumber, 1);
    int cardRef = v ? v->cardRef : 0;
    pthread_mutex_unlock(&lock);
    if (!v) { set_error(byteError, iErrorSize, "Access server visitor list is full"); return RES_FAILED_TO_SAVE; }
    char number[32];
    snprintf(number, sizeof number, "%d", cardRef);
    if (!copy_out(readerIP, iReaderIPSize, "127.0.0.1") || !copy_out(enrolID, iEnrolIDSize, number)) { set_error(byteError, iErrorSize, "Enrolment buffer too small"); return RES_BAD_PARAMETER; }
    if (iCardRef) *iCardRef = cardRef;
    if (iReaderPort) *iReaderPort = ENROL_READER_PORT;
    if (bSave) *bSave = 0;
    return RES_SUCCESS;
}

EXPORT int Seltalor3_VisitorVS100(int iSolnovanCardRangeReaderRef, const char *xml, const char *strActivation, const char *ip, const unsigned char *template_, int iTemplateSize, int iTemplateType, int iAppType, int iCardRef, int iEnrolReaderRef, int iAccessReaderRef, int iOutputRef, const char *cloudVisitorId, int iCloudVisitorVisitDate, int *iSavedCardRef, unsigned char *byteError, int iErrorSize)
{
    (void)iSolnovanCardRangeReaderRef; (void)strActivation; (void)template_; (void)iTemplateSize; (void)iTemplateType;
    (void)iAppType; (void)iEnrolReaderRef; (void)iAccessReaderRef; (void)iOutputRef;
    if (!reachable(ip, byteError, iErrorSize)) return RES_NO_CONNECTION;
    char id[64];
    xml_field(xml, "F_VISITOR_IDNUM", id, sizeof id);
    pthread_mutex_lock(&lock);
    Visitor *v = visitor_get(iCardRef, id, 1);
    if (v) {
        if (id[0]) snprintf(v->id, sizeof v->id, "%s", id);
        if (cloudVisitorId && cloudVisitorId[0]) { snprintf(v->cloudId, sizeof v->cloudId, "%s", cloudVisitorId); v->visitDate = iCloudVisitorVisitDate; }
        if (iSavedCardRef) *iSavedCardRef = v->cardRef;
    }
    pthread_mutex_unlock(&lock);
    if (!v) { set_error(byteError, iErrorSize, "Access server visitor list is full"); return RES_FAILED_TO_SAVE; }
    return RES_SUCCESS;
}

EXPORT int Seltalor3_VisitorSave(const char *strActivation, const char *ip, const FieldData *data, int iDataSize, const unsigned char *bytePhoto, int iPhotoSize, const unsigned char *bytepDrivingLicence, int iDrivingLicenceSize, const unsigned char *byteVehicleLicence, int iVehicleLicenceSize, unsigned char *byteError, int iErrorSize)
{
    (void)strActivation; (void)bytePhoto; (void)iPhotoSize; (void)bytepDrivingLicence; (void)iDrivingLicenceSize; (void)byteVehicleLicence; (void)iVehicleLicenceSize;
    if (!reachable(ip, byteError, iErrorSize)) return RES_NO_CONNECTION;
    const char *id = NULL;
    for (int i = 0; data && i < iDataSize && i < 64; i++)
        if (data[i].field_id && strcmp(data[i].field_id, "F_VISITOR_IDNUM") == 0) id = data[i].field_value;
    if (!id || !id[0]) { set_error(byteError, iErrorSize, "Visitor ID number is missing"); return RES_FAILED_TO_SAVE; }
    pthread_mutex_lock(&lock);
    Visitor *v = visitor_get(0, id, 1);
    pthread_mutex_unlock(&lock);
    if (!v) { set_error(byteError, iErrorSize, "Access server visitor list is full"); return RES_FAILED_TO_SAVE; }
    return RES_SUCCESS;
}

EXPORT int Seltalor3_VisitorEvent(const char *strActivation, const char *ip, int iReaderRef, int iOutputRef, int bGoingOut, const char *strIDNumber, unsigned char *byteError, int iErrorSize)
{
    (void)strActivation; (void)iReaderRef; (void)iOutputRef;
    if (!reachable(ip, byteError, iErrorSize)) return RES_NO_CONNECTION;
    int res = RES_SUCCESS;
    pthread_mutex_lock(&lock);
    Visitor *v = visitor_get(0, strIDNumber, 0);
    if (!v) { set_error(byteError, iErrorSize, "Unknown visitor"); res = RES_FAILED_TO_SAVE; }
    else if (v->cloudId[0] && logCount < MAX_LOGS) {
        LogEntry *l = &logs[logCount];
        l->cloudRef = logCount + 1; l->cardRef = v->cardRef; l->goingOut = bGoingOut ? 1 : 0; l->logDate = v->visitDate; l->sent = 0;
        logCount++;
    }
    pthread_mutex_unlock(&lock);
    return res;
}

EXPORT int Seltalor3_VS200_OTP_NewVisitor(int iSolnovanCardRangeReaderRef, const char *strActivation, const char *ip, int iAreaGroup, int iCancelledCardRef, const char *FirstName, const char *Surname, const char *Phone, const char *OTP, const char *cloudVisitorId, int iCloudVisitorVisitDate, int *iCardRef)
{
    (void)iSolnovanCardRangeReaderRef; (void)strActivation; (void)iAreaGroup; (void)FirstName; (void)Surname; (void)Phone; (void)OTP;
    if (!reachable(ip, NULL, 0)) return RES_NO_CONNECTION;
    int res = RES_SUCCESS;
    pthread_mutex_lock(&lock);
    /* A cancelled pass gives its card back. */
    Visitor *v = visitor_get(iCancelledCardRef, NULL, iCancelledCardRef < 1);
    if (!v) res = iCancelledCardRef > 0 ? RES_BAD_PARAMETER : RES_FAILED_TO_SAVE;
    else if (iCancelledCardRef > 0) {
        if (iCardRef) *iCardRef = v->cardRef;
        *v = visitors[--visitorCount];
    }
    else {
        if (cloudVisitorId) snprintf(v->cloudId, sizeof v->cloudId, "%s", cloudVisitorId);
        v->visitDate = iCloudVisitorVisitDate;
        if (iCardRef) *iCardRef = v->cardRef;
    }
    pthread_mutex_unlock(&lock);
    return res;
}

EXPORT int Seltalor3_VS200_GetLogs(const char *strActivation, const char *ip, char *xml, int *iXmlSize)
{
    (void)strActivation;
    if (!reachable(ip, NULL, 0)) return RES_NO_CONNECTION;
    if (!xml || !iXmlSize || *iXmlSize < 1) return RES_BAD_PARAMETER;
    size_t cap = (size_t)*iXmlSize, len = 0;
    xml[0] = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < logCount; i++) {
        if (logs[i].sent) continue;
        Visitor *v = visitor_get(logs[i].cardRef, NULL, 0);
        char entry[256];
        int n = snprintf(entry, sizeof entry, "<Log><CloudRef>%d</CloudRef><VisitorId>%s</VisitorId><Date>%d</Date><Exit>%d</Exit></Log>",
            logs[i].cloudRef, v ? v->cloudId : "", logs[i].logDate, logs[i].goingOut);
        if (len + (size_t)n + 1 > cap) break;
        memcpy(xml + len, entry, (size_t)n + 1);
        len += (size_t)n;
    }
    pthread_mutex_unlock(&lock);
    *iXmlSize = (int)len;
    return RES_SUCCESS;
}

EXPORT int Seltalor3_VS200_SetLogs(const char *strActivation, const char *ip, int iLogDate, int iCloudRef)
{
    (void)strActivation;
    if (!reachable(ip, NULL, 0)) return RES_NO_CONNECTION;
    int res = RES_BAD_PARAMETER;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < logCount; i++)
        if (logs[i].cloudRef == iCloudRef && logs[i].logDate == iLogDate) { logs[i].sent = 1; res = RES_SUCCESS; }
    pthread_mutex_unlock(&lock);
    return res;
}
