/*
 * Stand-in for the native MACI library (maci_dotnet_native) behind 003's maci_dotnet_nativePINVOKE.
 * The real library drives a biometric access terminal over the network; this one exports every entry
 * point the binding declares and keeps simulated terminals in memory, one per port of 127.0.0.1 or
 * localhost, shared by every Terminal connected to it: its user databases, transaction and user logs,
 * parameters and settings, clock, schedules, keys and crypto objects, job codes, files, the 1K Mifare
 * card lying on its encoder, its fingerprint sensor, screen, keypad and language files.
 * Objects are reference counted, as the shared pointers the wrappers upcast. Errors go back
 * through the callbacks the binding registers, naming the MACI exception class to raise.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <pthread.h>

typedef struct obj obj;
typedef struct { long i; char *s; obj *o; } item;
typedef struct { const char *key; item v; } prop;
struct obj { int refs; int np; prop p[64]; int n, cap; item *it; };

/* values shared with the binding's enums */
enum { OPERATION_OK = 0, BAD_RECORD_FIELD_NAME_WARNING = 5, DB_FIELD_NAME_NOT_EXIST_IN_RECORD_WARNING = 6, BAD_FIELD_SIZE_WARNING = 7,
       BAD_BIOMETRIC_DATA_NUMBER_ERROR = 8, RECORD_ID_GREATER_THAN_ID_MAX_SIZE_ERROR = 9, NO_CHECK_ON_TEMPLATE_WARNING = 10,
       INVALID_PARAMETER_ERROR = 12, TERMINAL_LOG_FILE_ALREADY_EXIST_ERROR = 19, TERMINAL_LOG_FILE_NOT_EXIST_ERROR = 21,
       TERMINAL_LOG_FILE_IS_FULL_ERROR = 23, TERMINAL_SOM_KEY_DOES_NOT_EXIST_ERROR = 36, TERMINAL_SOM_FILE_DOES_NOT_EXIST_ERROR = 37, TERMINAL_SOM_KEY_NOT_FOUND_ERROR = 31,
       TERMINAL_SOM_ACCESS_DENIED_ERROR = 34, TERMINAL_INVALID_USER_ID_ERROR = 45,
       TERMINAL_USER_ALREADY_ENROLLED_ERROR = 49, TERMINAL_BASE_FULL_ERROR = 51,
       TERMINAL_BASE_NOT_FOUND_ERROR = 52, TERMINAL_BASE_ALREADY_EXISTS_ERROR = 53,
       TERMINAL_OPERATION_TIMEOUT_ERROR = 47, TERMINAL_CMD_NOT_IMPLEMENTED_ERROR = 112,
       TERMINAL_DISTANT_SESSION_REMAINS_CLOSED_ERROR = 114, TERMINAL_FILE_NOT_FOUND_ERROR = 115 };
enum { LOG_ACTION_USER_CONTROL_SUCCESSFUL = 3, LOG_ACTION_BIOMETRIC_MISMATCH = 4,
       LOG_ACTION_ENROLLMENT_COMPLETED = 25, LOG_ACTION_USER_DELETED = 26, LOG_ACTION_CLS_CARD_ENCODED = 28,
       LOG_ACTION_SETTINGS_CHANGED = 30, LOG_ACTION_ADD_USER = 37 };
enum { BIO_SUCCESS = 0, BIO_NO_HIT = 1, BIO_TIMEOUT = 2, BIO_ALREADY_ENROLLED = 5 };
enum { MA5G_ENTRY = 4, MIFARE_PROFILE = 1, ISO14443_CARD = 1 };
enum { FINGER_EVENT_FINGER_OK = 8, FINGER_EVENT_FINGER_DETECTED = 9 };

/* ---- callbacks registered by the binding ---- */
typedef void (*exc_cb)(const char *);
typedef void (*arg_cb)(const char *, const char *);
typedef void (*maci_cb)(const char *, const char *, const char *, int);
typedef char *(*str_cb)(const char *);
static exc_cb exc_cbs[11];
static arg_cb arg_cbs[3];
static maci_cb maci_raise;
static str_cb make_string;

void SWIGRegisterExceptionCallbacks_maci_dotnet_native(exc_cb a, exc_cb b, exc_cb c, exc_cb d, exc_cb e, exc_cb f,
                                                        exc_cb g, exc_cb h, exc_cb i, exc_cb j, exc_cb k) {
  exc_cb all[11] = { a, b, c, d, e, f, g, h, i, j, k };
  memcpy(exc_cbs, all, sizeof all);
}
void SWIGRegisterExceptionArgumentCallbacks_maci_dotnet_native(arg_cb a, arg_cb b, arg_cb c) {
  arg_cbs[0] = a; arg_cbs[1] = b; arg_cbs[2] = c;
}
void SWIGRegisterMaciExceptionCallback_maci_dotnet_native(maci_cb cb) { maci_raise = cb; }
void SWIGRegisterStringCallback_maci_dotnet_native(str_cb cb) { make_string = cb; }

static void fail(const char *type, const char *message, int value) { maci_raise(type, message, "", value); }
static char *ret_str(const char *s) { return make_string(s ? s : ""); }

/* ---- objects ---- */
static obj *mk(void) { obj *o = calloc(1, sizeof *o); o->refs = 1; return o; }
static obj *ref(obj *o) { if (o) __sync_add_and_fetch(&o->refs, 1); return o; }
static void unref(obj *o) {
  int k;
  if (!o || __sync_sub_and_fetch(&o->refs, 1) > 0) return;
  for (k = 0; k < o->np; k++) { free(o->p[k].v.s); unref(o->p[k].v.o); }
  for (k = 0; k < o->n; k++) { free(o->it[k].s); unref(o->it[k].o); }
  free(o->it); free(o);
}
static item *slot(obj *o, const char *key) {
  int k;
  for (k = 0; k < o->np; k++) if (!strcmp(o->p[k].key, key)) return &o->p[k].v;
  if (o->np == 64) abort();
  o->p[o->np].key = key;
  return &o->p[o->np++].v;
}
static long geti(obj *o, const char *key) { return slot(o, key)->i; }
static void seti(obj *o, const char *key, long v) { slot(o, key)->i = v; }
static const char *gets_(obj *o, const char *key) { const char *s = slot(o, key)->s; return s ? s : ""; }
static void sets(obj *o, const char *key, const char *v) { item *x = slot(o, key); free(x->s); x->s = strdup(v ? v : ""); }
static obj *geto(obj *o, const char *key) { return slot(o, key)->o; }
static void seto(obj *o, const char *key, obj *v) { item *x = slot(o, key); ref(v); unref(x->o); x->o = v; }
/* a child list kept under key, made on first use */
static obj *list(obj *o, const char *key) { if (!geto(o, key)) { obj *l = mk(); seto(o, key, l); unref(l); } return geto(o, key); }

static void push(obj *v, long i, const char *s, obj *o) {
  if (v->n == v->cap) { v->cap = v->cap ? 2 * v->cap : 8; v->it = realloc(v->it, v->cap * sizeof(item)); }
  v->it[v->n].i = i; v->it[v->n].s = s ? strdup(s) : NULL; v->it[v->n].o = ref(o); v->n++;
}
static void drop(obj *v, int k) {
  free(v->it[k].s); unref(v->it[k].o);
  memmove(v->it + k, v->it + k + 1, (v->n - k - 1) * sizeof(item)); v->n--;
}
static obj *dup(obj *o) {
  obj *c; int k;
  if (!o) return NULL;
  c = mk(); c->np = o->np;
  for (k = 0; k < o->np; k++) {
    c->p[k].key = o->p[k].key; c->p[k].v.i = o->p[k].v.i;
    c->p[k].v.s = o->p[k].v.s ? strdup(o->p[k].v.s) : NULL; c->p[k].v.o = dup(o->p[k].v.o);
  }
  for (k = 0; k < o->n; k++) { obj *e = dup(o->it[k].o); push(c, o->it[k].i, o->it[k].s, e); unref(e); }
  return c;
}
static void set_copy(obj *o, const char *key, obj *v) { obj *c = dup(v); seto(o, key, c); unref(c); }
static int in_range(obj *v, int index) {
  if (index >= 0 && index < v->n) return 1;
  arg_cbs[2]("Index out of range", "index");
  return 0;
}
static int same_bytes(obj *a, obj *b) {
  int k;
  if (!a || !b || a->n != b->n) return 0;
  for (k = 0; k < a->n; k++) if (a->it[k].i != b->it[k].i) return 0;
  return 1;
}
static obj *bytes(const unsigned char *data, int size) { obj *v = mk(); int k; for (k = 0; k < size; k++) push(v, data[k], NULL, NULL); return v; }
static int find_s(obj *v, const char *key, const char *value) {
  int k;
  for (k = 0; k < v->n; k++) if (!strcmp(gets_(v->it[k].o, key), value)) return k;
  return -1;
}
static int find_i(obj *v, const char *key, long value) {
  int k;
  for (k = 0; k < v->n; k++) if (geti(v->it[k].o, key) == value) return k;
  return -1;
}

void CSharp_delete_object(obj *o) { unref(o); }
void *CSharp_same_pointer(obj *o) { return o; }
void *CSharp_shared_pointer(obj *o) { return ref(o); }
/* the wrappers' delete, upcast and smart-pointer upcast entry points are aliases of these three */
#define ALIAS(name, target) __typeof__(target) name __attribute__((alias(#target)));

/* ---- vectors: numbers (i), strings (s) or objects (o); the operations that do not look at the element are shared ---- */
static void put(obj *v, int at, item x) {
  if (v->n == v->cap) { v->cap = v->cap ? 2 * v->cap : 8; v->it = realloc(v->it, v->cap * sizeof(item)); }
  memmove(v->it + at + 1, v->it + at, (v->n - at) * sizeof(item));
  v->it[at].i = x.i; v->it[at].s = x.s ? strdup(x.s) : NULL; v->it[at].o = dup(x.o); v->n++;
}
static int span(obj *v, int index, int count) {
  if (index >= 0 && count >= 0 && index + count <= v->n) return 1;
  arg_cbs[2]("Index or count out of range", "index");
  return 0;
}
static void v_clear(obj *v) { while (v->n) drop(v, v->n - 1); }
static void v_insert_range(obj *v, int index, obj *w) { int k, n = w->n; if (span(v, index, 0)) for (k = 0; k < n; k++) put(v, index + k, w->it[k]); }
static void v_add_range(obj *v, obj *w) { v_insert_range(v, v->n, w); }
static obj *v_get_range(obj *v, int index, int count) { obj *r; int k; if (!span(v, index, count)) return NULL; r = mk(); for (k = 0; k < count; k++) put(r, k, v->it[index + k]); return r; }
static void v_set_range(obj *v, int index, obj *w) { int k; if (span(v, index, w->n)) for (k = 0; k < w->n; k++) { drop(v, index + k); put(v, index + k, w->it[k]); } }
static void v_remove_at(obj *v, int index) { if (in_range(v, index)) drop(v, index); }
static void v_remove_range(obj *v, int index, int count) { if (span(v, index, count)) while (count--) drop(v, index); }
static void v_reverse_range(obj *v, int index, int count) {
  int k; item x;
  if (span(v, index, count)) for (k = 0; k < count / 2; k++) { x = v->it[index + k]; v->it[index + k] = v->it[index + count - 1 - k]; v->it[index + count - 1 - k] = x; }
}
static void v_reverse(obj *v) { v_reverse_range(v, 0, v->n); }
static unsigned int v_capacity(obj *v) { return v->cap; }
static void v_reserve(obj *v, unsigned int n) { if (n > (unsigned int)v->cap) { v->cap = n; v->it = realloc(v->it, n * sizeof(item)); } }
static obj *v_sized(int capacity) { obj *v; if (capacity < 0) { arg_cbs[2]("The capacity is negative", "capacity"); return NULL; } v = mk(); v_reserve(v, capacity); return v; }
static int remove_at(obj *set, int at) { if (at >= 0) drop(set, at); return at >= 0; }
static int has_number(obj *v, long x) { int k; for (k = 0; k < v->n; k++) if (v->it[k].i == x) return 1; return 0; }
/* lists of objects keyed by a number: store_all replaces the items of the same keys, pick copies and forget drops those of the given keys */
static void store_all(obj *l, const char *key, obj *xs) {
  int k;
  for (k = 0; k < xs->n; k++) { item e = { 0, NULL, xs->it[k].o }; remove_at(l, find_i(l, key, geti(e.o, key))); put(l, l->n, e); }
}
static obj *pick(obj *l, const char *key, obj *ids) {
  obj *found = mk(); int k, at;
  for (k = 0; k < ids->n; k++) if ((at = find_i(l, key, ids->it[k].i)) >= 0) put(found, found->n, l->it[at]);
  return found;
}
static void forget(obj *l, const char *key, obj *ids) { int k; for (k = 0; k < ids->n; k++) remove_at(l, find_i(l, key, ids->it[k].i)); }
/* the item made from the element x goes in __VA_ARGS__ */
#define VECTOR(V, T, GET, COPY, ...)                                                                                      \
  obj *CSharp_new_##V##__SWIG_0(void) { return mk(); }                                                                   \
  unsigned int CSharp_##V##_size(obj *v) { return v->n; }                                                                \
  void CSharp_##V##_Add(obj *v, T x) { item e = { __VA_ARGS__ }; put(v, v->n, e); }                                      \
  void CSharp_##V##_Insert(obj *v, int index, T x) { item e = { __VA_ARGS__ }; if (span(v, index, 0)) put(v, index, e); } \
  void CSharp_##V##_setitem(obj *v, int index, T x) { item e = { __VA_ARGS__ }; if (in_range(v, index)) { drop(v, index); put(v, index, e); } } \
  obj *CSharp_##V##_Repeat(T x, int count) { item e = { __VA_ARGS__ }; obj *v = v_sized(count); while (v && count--) put(v, v->n, e); return v; } \
  T CSharp_##V##_getitem(obj *v, int index) { return in_range(v, index) ? GET : 0; }                                     \
  T CSharp_##V##_getitemcopy(obj *v, int index) { return in_range(v, index) ? COPY : 0; }                                \
  ALIAS(CSharp_delete_##V, CSharp_delete_object) ALIAS(CSharp_new_##V##__SWIG_1, dup) ALIAS(CSharp_new_##V##__SWIG_2, v_sized) \
  ALIAS(CSharp_##V##_Clear, v_clear) ALIAS(CSharp_##V##_AddRange, v_add_range) ALIAS(CSharp_##V##_GetRange, v_get_range) \
  ALIAS(CSharp_##V##_InsertRange, v_insert_range) ALIAS(CSharp_##V##_SetRange, v_set_range) ALIAS(CSharp_##V##_RemoveAt, v_remove_at) \
  ALIAS(CSharp_##V##_RemoveRange, v_remove_range) ALIAS(CSharp_##V##_Reverse__SWIG_0, v_reverse)                         \
  ALIAS(CSharp_##V##_Reverse__SWIG_1, v_reverse_range) ALIAS(CSharp_##V##_capacity, v_capacity) ALIAS(CSharp_##V##_reserve, v_reserve)
#define NUMBERS(V, T) VECTOR(V, T, (T)v->it[index].i, (T)v->it[index].i, x, NULL, NULL)
#define OBJECTS(V) VECTOR(V, obj *, v->it[index].o, dup(v->it[index].o), 0, NULL, x)
NUMBERS(ByteVector, unsigned char)
NUMBERS(UnsignedIntVector, unsigned int)
NUMBERS(ContactlessKeysTypeVector, int)
NUMBERS(FactoryResetSettingsVector, int)
NUMBERS(LogActionVector, int)
NUMBERS(TerminalPeripheralVector, int)
VECTOR(StringVector, char *, ret_str(v->it[index].s), ret_str(v->it[index].s), 0, x, NULL)
static int index_of(obj *v, const char *x, int last) { int k, at = -1; for (k = 0; k < v->n; k++) if (!strcmp(v->it[k].s, x) && (at < 0 || last)) at = k; return at; }
int CSharp_StringVector_IndexOf(obj *v, const char *x) { return index_of(v, x, 0); }
int CSharp_StringVector_LastIndexOf(obj *v, const char *x) { return index_of(v, x, 1); }
int CSharp_StringVector_Contains(obj *v, const char *x) { return index_of(v, x, 0) >= 0; }
int CSharp_StringVector_Remove(obj *v, const char *x) { int at = index_of(v, x, 0); if (at >= 0) drop(v, at); return at >= 0; }
OBJECTS(ByteVectorVector)
OBJECTS(TimeRangeVector)
OBJECTS(AccessScheduleVector)
OBJECTS(ContactlessMifareKeyVector)
OBJECTS(BioDataVector)
OBJECTS(ConfigurationEventVector)
OBJECTS(ContactlessDesfireKeyVector)
OBJECTS(ContactlessIclassKeyVector)
OBJECTS(ContactlessL1KeyVector)
OBJECTS(DesfireApplicationVector)
OBJECTS(DesfireFileVector)
OBJECTS(DynamicMessageVector)
OBJECTS(FileDetailsPtrVector)
OBJECTS(HolidayScheduleVector)
OBJECTS(IpRangeVector)
OBJECTS(JobcodeCategoryVector)
OBJECTS(RsaKeyVector)
OBJECTS(UsbScriptKeyVector)
OBJECTS(VideoPhoneParametersVector)
OBJECTS(WifiSettingsVector)

/* ---- terminal and connection ---- */
obj *CSharp_new_TcpConnectionParameters__SWIG_1(const char *ip, unsigned short port) {
  obj *o = mk(); sets(o, "ip", ip); seti(o, "port", port); return o;
}
ALIAS(CSharp_TcpConnectionParameters_SWIGUpcast, CSharp_same_pointer)
ALIAS(CSharp_delete_TcpConnectionParameters, CSharp_delete_object)
ALIAS(CSharp_delete_ConnectionParameters, CSharp_delete_object)

obj *CSharp_new_Terminal(void) { return mk(); }
ALIAS(CSharp_delete_Terminal, CSharp_delete_object)

/* the simulated terminals, one per address and port: every Terminal connected to one shares it */
static const char *descriptors[][2] = {
  { "TerminalType", "520" }, { "PlatformType", "12" }, { "ReaderType", "1" }, { "ScreenType", "0" }, { "KeyboardType", "0" },
  { "BuzzerType", "0" }, { "MaxNumberOfUsersPerBase", "50000" }, { "SendBufferSize", "65536" }, { "ReceiptBufferSize", "65536" },
  { "EmbeddedMaciVersion", "4.2.0" }, { "ContactlessVersion", "1.0" }, { "BioApplicationName", "matcher" },
  { "BioApplicationVersion", "9.0" }, { "BioApplicationComment", "simulated sensor" }, { "BioSensorProductInfo", "optical sensor" },
  { "BioSensorSensorInfo", "500 dpi" }, { "BioSensorSoftwareInfo", "1.0" }, { "BioSensorVersionInfo", "1.0" } };
static obj *terminals;
static pthread_mutex_t terminals_lock = PTHREAD_MUTEX_INITIALIZER;
static obj *terminal_at(long port) {
  char name[96], serial[32]; unsigned long h = 5381; const char *c; obj *d; int at, k;
  snprintf(name, sizeof name, "127.0.0.1:%ld", port);
  pthread_mutex_lock(&terminals_lock);
  if (!terminals) terminals = mk();
  if ((at = find_s(terminals, "name", name)) < 0) {
    for (c = name; *c; c++) h = h * 33 + (unsigned char)*c;
    snprintf(serial, sizeof serial, "SN%08lX", h & 0xFFFFFFFFul);
    d = mk(); sets(d, "name", name); sets(d, "serial", serial); sets(d, "ExtendedSerialNumber", serial);
    for (k = 0; k < (int)(sizeof descriptors / sizeof *descriptors); k++) {
      obj *e = mk(); sets(e, "name", descriptors[k][0]); sets(e, "value", descriptors[k][1]); push(list(d, "descriptors"), 0, NULL, e); unref(e);
    }
    push(terminals, 0, NULL, d); unref(d); at = terminals->n - 1;
  }
  d = terminals->it[at].o;
  pthread_mutex_unlock(&terminals_lock);
  return d;
}
void CSharp_Terminal_Connect(obj *t, obj *params, int protocol) {
  const char *ip = gets_(params, "ip");
  if (strcmp(ip, "127.0.0.1") && strcmp(ip, "localhost")) {
    char msg[128]; snprintf(msg, sizeof msg, "No terminal answers at %s:%ld", ip, geti(params, "port"));
    fail("ConnectionFailedException", msg, 0); return;
  }
  seto(t, "device", terminal_at(geti(params, "port"))); seti(t, "protocol", protocol);
}

/* the simulated terminal behind a connected Terminal or one of the proxies it creates */
static obj *conn(obj *o) {
  obj *t = geto(o, "terminal") ? geto(o, "terminal") : o;
  if (geto(t, "device")) return geto(t, "device");
  fail("NotConnectedException", "The terminal is not connected", 0);
  return NULL;
}
char *CSharp_Terminal_GetSerialNumber(obj *t) { return conn(t) ? ret_str(gets_(conn(t), "serial")) : NULL; }
unsigned int CSharp_Terminal_GetMajorFirmwareVersion(obj *t) { return conn(t) ? 4 : 0; }
unsigned int CSharp_Terminal_GetMinorFirmwareVersion(obj *t) { return conn(t) ? 2 : 0; }
obj *CSharp_Terminal_Ping(obj *t, obj *echo) { return conn(t) ? dup(echo) : NULL; }

static obj *proxy(obj *t) { obj *p; if (!conn(t)) return NULL; p = mk(); seto(p, "terminal", t); return p; }
obj *CSharp_Terminal_CreateDatabaseProxy(obj *t, unsigned int id) { obj *p = proxy(t); if (p) seti(p, "db", id); return p; }
ALIAS(CSharp_Terminal_CreateLogProxy, proxy)
ALIAS(CSharp_Terminal_CreateConfigProxy, proxy)
ALIAS(CSharp_Terminal_CreateBioManager, proxy)
ALIAS(CSharp_Terminal_CreateScheduleManager, proxy)
ALIAS(CSharp_Terminal_CreateKeyManagementSystem, proxy)
ALIAS(CSharp_Terminal_CreateUserInterface, proxy)
obj *CSharp_Terminal_CreateCardEncoder(obj *t, unsigned int timeout) { return proxy(t); }
ALIAS(CSharp_delete_DatabaseProxy, CSharp_delete_object)
ALIAS(CSharp_delete_LogProxy, CSharp_delete_object)
ALIAS(CSharp_delete_ConfigProxy, CSharp_delete_object)
ALIAS(CSharp_delete_BioManager, CSharp_delete_object)
ALIAS(CSharp_delete_ScheduleManager, CSharp_delete_object)
ALIAS(CSharp_delete_KeyManagementSystem, CSharp_delete_object)
ALIAS(CSharp_delete_UserInterface, CSharp_delete_object)
ALIAS(CSharp_delete_Encoder, CSharp_delete_object)

/* ---- clock and transaction log ---- */
static void now(obj *t, char *buf) {
  time_t at = time(NULL) + geti(t, "clock");
  strftime(buf, 20, "%Y-%m-%d %H:%M:%S", gmtime(&at));
}
static void log_action(obj *t, int action, const char *user, int passed) {
  char date[20]; obj *e = mk();
  now(t, date);
  seti(e, "type", MA5G_ENTRY); seti(e, "action", action); sets(e, "user", user); sets(e, "date", date); seti(e, "status", passed);
  push(list(t, "log"), 0, NULL, e); unref(e);
}

obj *CSharp_new_Criteria(void) { return mk(); }
ALIAS(CSharp_delete_Criteria, CSharp_delete_object)

obj *CSharp_LogProxy_RetrieveLogs(obj *lp, obj *criteria, obj *fields) {
  obj *t = conn(lp), *log, *found; int k; long skipped = 0;
  if (!t) return NULL;
  log = list(t, "log"); found = mk();
  for (k = 0; k < log->n; k++) {
    obj *e = log->it[k].o;
    if (criteria && geti(criteria, "UserId_set") && strcmp(gets_(criteria, "UserId"), gets_(e, "user"))) continue;
    if (criteria && geti(criteria, "LogAction_set") && geti(criteria, "LogAction") != geti(e, "action")) continue;
    if (criteria && geti(criteria, "ActionStatus_set") && geti(criteria, "ActionStatus") != geti(e, "status")) continue;
    if (criteria && geti(criteria, "DateFrom_set") && strcmp(gets_(e, "date"), gets_(criteria, "DateFrom")) < 0) continue;
    if (criteria && geti(criteria, "DateTo_set") && strcmp(gets_(e, "date"), gets_(criteria, "DateTo")) > 0) continue;
    if (criteria && geti(criteria, "LogLineOffset_set") && skipped++ < geti(criteria, "LogLineOffset")) continue;
    if (criteria && geti(criteria, "LogNbLine_set") && found->n >= geti(criteria, "LogNbLine")) break;
    push(found, 0, NULL, e);
  }
  return found;
}
ALIAS(CSharp_delete_LogInterpreter, CSharp_delete_object)
obj *CSharp_LogInterpreter_Iterator(obj *li) { obj *it = mk(); seto(it, "entries", li); return it; }
ALIAS(CSharp_delete_LogIterator, CSharp_delete_object)
unsigned int CSharp_LogIterator_HasNext(obj *it) { return geti(it, "next") < geto(it, "entries")->n; }
obj *CSharp_LogIterator_Next(obj *it) {
  obj *entries = geto(it, "entries"); long k = geti(it, "next");
  if (!in_range(entries, k)) return NULL;
  seti(it, "next", k + 1);
  return ref(entries->it[k].o);
}
int CSharp_LogEntry_GetLogEntryType(obj *e) { return geti(e, "type"); }
ALIAS(CSharp_delete_LogEntry, CSharp_delete_object)
ALIAS(CSharp_delete_Ma5gTransactionLogEntry, CSharp_delete_object)
ALIAS(CSharp_Ma5gTransactionLogEntry_SWIGSmartPtrUpcast, CSharp_shared_pointer)
int CSharp_Ma5gTransactionLogEntry_GetAction(obj *e) { return geti(e, "action"); }
int CSharp_Ma5gTransactionLogEntry_GetActionStatus(obj *e) { return geti(e, "status"); }
char *CSharp_Ma5gTransactionLogEntry_GetUserId(obj *e) { return ret_str(gets_(e, "user")); }
char *CSharp_Ma5gTransactionLogEntry_GetDate(obj *e) { return ret_str(gets_(e, "date")); }

/* ---- status sets ---- */
static void status(obj *set, const char *ident, int value) {
  obj *s = mk(); sets(s, "ident", ident); seti(s, "value", value); push(set, 0, NULL, s); unref(s);
}
ALIAS(CSharp_delete_StatusSet, CSharp_delete_object)
ALIAS(CSharp_delete_StatusSetIterator, CSharp_delete_object)
ALIAS(CSharp_delete_Status, CSharp_delete_object)
int CSharp_StatusSet_GetGlobalStatus(obj *set) {
  int k;
  for (k = 0; k < set->n; k++) if (geti(set->it[k].o, "value") != OPERATION_OK) return geti(set->it[k].o, "value");
  return OPERATION_OK;
}
static obj *statuses(obj *set, int errors) {
  obj *it = mk(); int k;
  for (k = 0; k < set->n; k++) if (!errors || geti(set->it[k].o, "value") != OPERATION_OK) push(it, 0, NULL, set->it[k].o);
  return it;
}
obj *CSharp_StatusSet_Iterator(obj *set) { return statuses(set, 0); }
obj *CSharp_StatusSet_ErrorsIterator(obj *set) { return statuses(set, 1); }
unsigned int CSharp_StatusSetIterator_HasNext(obj *it) { return geti(it, "next") < it->n; }
obj *CSharp_StatusSetIterator_Next(obj *it) { long k = geti(it, "next"); if (!in_range(it, k)) return NULL; seti(it, "next", k + 1); return dup(it->it[k].o); }
char *CSharp_Status_GetIdentifier(obj *s) { return ret_str(gets_(s, "ident")); }
int CSharp_Status_GetValue(obj *s) { return geti(s, "value"); }

/* ---- user databases: records keep their id, user data fields (name, ByteVector) and templates ---- */
obj *CSharp_new_DatabaseField__SWIG_1(const char *name, unsigned int size) { obj *f = mk(); sets(f, "name", name); seti(f, "size", size); return f; }
ALIAS(CSharp_delete_DatabaseField, CSharp_delete_object)
obj *CSharp_new_DatabaseFormat(void) { return mk(); }
ALIAS(CSharp_delete_DatabaseFormat, CSharp_delete_object)
void CSharp_DatabaseFormat_AddField(obj *f, obj *field) { obj *c = dup(field); push(f, 0, NULL, c); unref(c); }

obj *CSharp_new_Record__SWIG_1(const char *id) { obj *r = mk(); sets(r, "id", id); return r; }
ALIAS(CSharp_delete_Record, CSharp_delete_object)
char *CSharp_Record_GetRecordId(obj *r) { return ret_str(gets_(r, "id")); }
void CSharp_Record_SetUserDataField(obj *r, const char *name, obj *value) {
  int k = find_s(r, "name", name);
  obj *f = k < 0 ? mk() : ref(r->it[k].o), *v = dup(value);
  sets(f, "name", name); seto(f, "value", v);
  if (k < 0) push(r, 0, NULL, f);
  unref(v); unref(f);
}
obj *CSharp_Record_GetUserDataField(obj *r, const char *name) {
  int k = find_s(r, "name", name);
  if (k < 0) { fail("InvalidEntryException", "The record has no such user data field", DB_FIELD_NAME_NOT_EXIST_IN_RECORD_WARNING); return NULL; }
  return dup(geto(r->it[k].o, "value"));
}
obj *CSharp_new_RecordSet__SWIG_0(void) { return mk(); }
ALIAS(CSharp_delete_RecordSet, CSharp_delete_object)
void CSharp_RecordSet_Add(obj *set, obj *r) { obj *c = dup(r); push(set, 0, NULL, c); unref(c); }

static obj *database(obj *proxy_or_terminal, long id) {
  obj *t = conn(proxy_or_terminal); int k;
  if (!t) return NULL;
  k = find_i(list(t, "databases"), "id", id);
  if (k >= 0) return list(t, "databases")->it[k].o;
  fail("DatabaseException", "The database does not exist", TERMINAL_BASE_NOT_FOUND_ERROR);
  return NULL;
}
void CSharp_DatabaseProxy_CreateDatabase(obj *p, obj *format, unsigned int max) {
  obj *t = conn(p), *db;
  if (!t) return;
  if (find_i(list(t, "databases"), "id", geti(p, "db")) >= 0) { fail("DatabaseException", "The database already exists", TERMINAL_BASE_ALREADY_EXISTS_ERROR); return; }
  db = mk(); seti(db, "id", geti(p, "db")); seti(db, "max", max); seto(db, "format", format);
  push(list(t, "databases"), 0, NULL, db); unref(db);
}
obj *CSharp_DatabaseProxy_GetFormat(obj *p) { obj *db = database(p, geti(p, "db")); return db ? dup(geto(db, "format")) : NULL; }
unsigned int CSharp_DatabaseProxy_GetUsedRecords(obj *p) { obj *db = database(p, geti(p, "db")); return db ? db->n : 0; }
unsigned int CSharp_DatabaseProxy_GetFreeRecords(obj *p) { obj *db = database(p, geti(p, "db")); return db ? geti(db, "max") - db->n : 0; }

static void touch(obj *t, obj *db) { char date[20]; now(t, date); sets(db, "timestamp", date); }
/* adds a copy of the record; the status tells why it was refused */
static int add_record(obj *t, obj *db, obj *r, int action) {
  obj *c;
  if (find_s(db, "id", gets_(r, "id")) >= 0) return TERMINAL_USER_ALREADY_ENROLLED_ERROR;
  if (db->n >= geti(db, "max")) return TERMINAL_BASE_FULL_ERROR;
  c = dup(r); push(db, 0, NULL, c); unref(c);
  log_action(t, action, gets_(r, "id"), 1); touch(t, db);
  return OPERATION_OK;
}
obj *CSharp_DatabaseProxy_AddUsers(obj *p, obj *set) {
  obj *db = database(p, geti(p, "db")), *result; int k;
  if (!db) return NULL;
  result = mk();
  for (k = 0; k < set->n; k++) status(result, gets_(set->it[k].o, "id"), add_record(conn(p), db, set->it[k].o, LOG_ACTION_ADD_USER));
  return result;
}
obj *CSharp_DatabaseProxy_RemoveUsers(obj *p, obj *ids) {
  obj *db = database(p, geti(p, "db")), *result; int k, at;
  if (!db) return NULL;
  result = mk();
  for (k = 0; k < ids->n; k++) {
    at = find_s(db, "id", ids->it[k].s);
    if (at >= 0) { drop(db, at); log_action(conn(p), LOG_ACTION_USER_DELETED, ids->it[k].s, 1); touch(conn(p), db); }
    status(result, ids->it[k].s, at >= 0 ? OPERATION_OK : TERMINAL_INVALID_USER_ID_ERROR);
  }
  return result;
}
/* field 0 is the record id, field n the n-th field of the database format */
obj *CSharp_DatabaseProxy_FindRecord(obj *p, unsigned int field, unsigned int offset, obj *data) {
  obj *db = database(p, geti(p, "db")), *format; unsigned int k;
  if (!db) return NULL;
  format = geto(db, "format");
  if (field > (unsigned int)format->n) { fail("DatabaseException", "No such field", INVALID_PARAMETER_ERROR); return NULL; }
  for (k = offset; k < (unsigned int)db->n; k++) {
    obj *r = db->it[k].o, *id;
    if (field == 0) {
      int same; id = bytes((const unsigned char *)gets_(r, "id"), strlen(gets_(r, "id")));
      same = same_bytes(id, data); unref(id);
      if (same) return dup(r);
    } else {
      int at = find_s(r, "name", gets_(format->it[field - 1].o, "name"));
      if (at >= 0 && same_bytes(geto(r->it[at].o, "value"), data)) return dup(r);
    }
  }
  fail("DatabaseException", "No record matches", TERMINAL_INVALID_USER_ID_ERROR);
  return NULL;
}

/* ---- configuration ---- */
obj *CSharp_new_Parameter__SWIG_1(const char *key) { obj *o = mk(); sets(o, "key", key); return o; }
obj *CSharp_new_Parameter__SWIG_2(const char *key, const char *value) { obj *o = CSharp_new_Parameter__SWIG_1(key); sets(o, "value", value); return o; }
ALIAS(CSharp_delete_Parameter, CSharp_delete_object)
obj *CSharp_new_ParameterSet__SWIG_0(void) { return mk(); }
ALIAS(CSharp_delete_ParameterSet, CSharp_delete_object)
void CSharp_ParameterSet_Add(obj *set, obj *param) { obj *c = dup(param); push(set, 0, NULL, c); unref(c); }
char *CSharp_ParameterSet_GetParameter(obj *set, const char *key) { int k = find_s(set, "key", key); return ret_str(k < 0 ? "" : gets_(set->it[k].o, "value")); }

obj *CSharp_ConfigProxy_SendParameterSet(obj *cp, obj *set) {
  obj *t = conn(cp), *params, *result; int k, at;
  if (!t) return NULL;
  params = list(t, "parameters"); result = mk();
  for (k = 0; k < set->n; k++) {
    at = find_s(params, "key", gets_(set->it[k].o, "key"));
    if (at >= 0) drop(params, at);
    CSharp_ParameterSet_Add(params, set->it[k].o);
    status(result, gets_(set->it[k].o, "key"), OPERATION_OK);
  }
  log_action(t, LOG_ACTION_SETTINGS_CHANGED, "", 1);
  return result;
}
obj *CSharp_ConfigProxy_RetrieveParameterSet(obj *cp, obj *set) {
  obj *t = conn(cp), *params, *result; int k, at;
  if (!t) return NULL;
  params = list(t, "parameters"); result = mk();
  for (k = 0; k < set->n; k++) {
    at = find_s(params, "key", gets_(set->it[k].o, "key"));
    if (at >= 0) sets(set->it[k].o, "value", gets_(params->it[at].o, "value"));
    status(result, gets_(set->it[k].o, "key"), at >= 0 ? OPERATION_OK : INVALID_PARAMETER_ERROR);
  }
  return result;
}
obj *CSharp_ConfigProxy_RetrieveLocalDateTimeSettings(obj *cp) {
  obj *t = conn(cp), *s; char date[20];
  if (!t) return NULL;
  s = dup(list(t, "datetime_settings")); now(t, date); sets(s, "datetime", date);
  return s;
}
void CSharp_ConfigProxy_UpdateLocalDateTimeSettings(obj *cp, obj *s) {
  obj *t = conn(cp); struct tm tm;
  if (!t) return;
  memset(&tm, 0, sizeof tm);
  if (!strptime(gets_(s, "datetime"), "%Y-%m-%d %H:%M:%S", &tm)) { fail("MaciArgumentException", "Date and time must read YYYY-MM-DD hh:mm:ss", 0); return; }
  seti(t, "clock", (long)(timegm(&tm) - time(NULL))); set_copy(t, "datetime_settings", s);
  log_action(t, LOG_ACTION_SETTINGS_CHANGED, "", 1);
}
ALIAS(CSharp_delete_DateTimeSettings, CSharp_delete_object)
char *CSharp_DateTimeSettings_GetDateTime(obj *s) { return ret_str(gets_(s, "datetime")); }
void CSharp_DateTimeSettings_SetDateTime(obj *s, const char *v) { sets(s, "datetime", v); }

/* ---- biometrics: the sensor holds the finger last placed; templates compare byte by byte ---- */
typedef void (*enrollment_event)(int, int);
typedef void (*int_event)(int);
typedef void (*image_event)(obj *, int, int, int, int, int, int);
obj *CSharp_new_IEnrollmentEventHandler(void) { return mk(); }
void CSharp_IEnrollmentEventHandler_director_connect(obj *h, enrollment_event cb) { seti(h, "callback", (long)(intptr_t)cb); }
ALIAS(CSharp_delete_IEnrollmentEventHandler, CSharp_delete_object)
ALIAS(CSharp_new_IFingerEventHandler, CSharp_new_IEnrollmentEventHandler)
void CSharp_IFingerEventHandler_director_connect(obj *h, int_event cb) { seti(h, "callback", (long)(intptr_t)cb); }
ALIAS(CSharp_delete_IFingerEventHandler, CSharp_delete_object)
ALIAS(CSharp_new_IQualityEventHandler, CSharp_new_IEnrollmentEventHandler)
ALIAS(CSharp_IQualityEventHandler_director_connect, CSharp_IFingerEventHandler_director_connect)
ALIAS(CSharp_delete_IQualityEventHandler, CSharp_delete_object)
ALIAS(CSharp_new_IImageEventHandler, CSharp_new_IEnrollmentEventHandler)
void CSharp_IImageEventHandler_director_connect(obj *h, image_event cb) { seti(h, "callback", (long)(intptr_t)cb); }
ALIAS(CSharp_delete_IImageEventHandler, CSharp_delete_object)
void CSharp_BioManager_SetEnrollmentListener(obj *bm, obj *h) { seto(bm, "enrollment", h); }
void CSharp_BioManager_SetFingerListener(obj *bm, obj *h) { seto(bm, "finger", h); }
void CSharp_BioManager_SetQualityListener(obj *bm, obj *h) { seto(bm, "quality", h); }
void CSharp_BioManager_SetImageListener(obj *bm, obj *h) { seto(bm, "image", h); }
#define CALLBACK(bm, name, type) (geto(bm, name) && geti(geto(bm, name), "callback") ? (type)(intptr_t)geti(geto(bm, name), "callback") : NULL)

/* the finger a person places is the same for the same record id */
static obj *finger_of(const char *id) {
  unsigned char t[16]; unsigned long h = 2166136261ul; int k;
  for (k = 0; k < 16; k++) { const char *c; for (c = id; *c; c++) h = (h ^ (unsigned char)*c) * 16777619ul; h = (h ^ k) * 16777619ul; t[k] = h >> 7; }
  return bytes(t, 16);
}
obj *CSharp_BioManager_Enroll(obj *bm, obj *record, obj *format, int bio_format, unsigned int export_size,
                              unsigned int count, unsigned int db_id, unsigned int timeout) {
  obj *t = conn(bm), *db = database(bm, db_id), *finger, *copy, *result; unsigned int c; int added;
  enrollment_event on_enrollment = CALLBACK(bm, "enrollment", enrollment_event);
  int_event on_finger = CALLBACK(bm, "finger", int_event), on_quality = CALLBACK(bm, "quality", int_event);
  image_event on_image = CALLBACK(bm, "image", image_event);
  if (!t || !db) return NULL;
  result = mk();
  finger = finger_of(gets_(record, "id"));
  seto(t, "sensor", finger);
  for (c = 0; c < (count ? count : 1); c++) {
    obj *image = mk(); int k;
    for (k = 0; k < 64; k++) push(image, finger->it[k % 16].i ^ k, NULL, NULL);
    if (on_finger) on_finger(FINGER_EVENT_FINGER_DETECTED);
    if (on_quality) on_quality(80 + c);
    if (on_image) on_image(image, 8, 500, 8, 500, 0, 8);
    if (on_finger) on_finger(FINGER_EVENT_FINGER_OK);
    if (on_enrollment) on_enrollment(0, c);
    unref(image);
  }
  copy = dup(record); seto(copy, "template", finger);
  added = add_record(t, db, copy, LOG_ACTION_ENROLLMENT_COMPLETED);
  if (added == TERMINAL_BASE_FULL_ERROR) fail("DatabaseException", "The database is full", TERMINAL_BASE_FULL_ERROR);
  seti(result, "status", added == OPERATION_OK ? BIO_SUCCESS : BIO_ALREADY_ENROLLED);
  seti(result, "index", db->n - 1);
  unref(copy); unref(finger);
  return result;
}
ALIAS(CSharp_delete_EnrollmentResult, CSharp_delete_object)
int CSharp_EnrollmentResult_GetStatus(obj *r) { return geti(r, "status"); }
unsigned int CSharp_EnrollmentResult_GetUserDbIndex(obj *r) { return geti(r, "index"); }

/* the finger on the sensor, scored against a template byte by byte */
static long score(obj *finger, obj *tpl) { long s = 0; int j; for (j = 0; tpl && j < tpl->n && j < finger->n; j++) s += tpl->it[j].i == finger->it[j].i ? 250 : 0; return s; }
obj *CSharp_BioManager_Identify(obj *bm, unsigned int db_id, obj *format, unsigned int threshold, int return_score, unsigned int timeout) {
  obj *t = conn(bm), *db = database(bm, db_id), *finger, *result; int k, best = -1; long s, best_score = 0;
  if (!t || !db) return NULL;
  result = mk(); finger = geto(t, "sensor");
  if (!finger) { seti(result, "status", BIO_TIMEOUT); return result; }
  for (k = 0; k < db->n; k++) if ((s = score(finger, geto(db->it[k].o, "template"))) > best_score) { best_score = s; best = k; }
  if (best >= 0 && best_score >= threshold) {
    seti(result, "status", BIO_SUCCESS); seti(result, "index", best); seto(result, "record", db->it[best].o);
    log_action(t, LOG_ACTION_USER_CONTROL_SUCCESSFUL, gets_(db->it[best].o, "id"), 1);
  } else {
    seti(result, "status", BIO_NO_HIT);
    log_action(t, LOG_ACTION_BIOMETRIC_MISMATCH, "", 0);
  }
  seti(result, "score", return_score ? best_score : 0);
  return result;
}
ALIAS(CSharp_delete_IdentificationResult, CSharp_delete_object)
int CSharp_IdentificationResult_GetStatus(obj *r) { return geti(r, "status"); }
unsigned int CSharp_IdentificationResult_GetMatchingScore(obj *r) { return geti(r, "score"); }
unsigned int CSharp_IdentificationResult_GetUserDbIndex(obj *r) { return geti(r, "index"); }
obj *CSharp_IdentificationResult_GetRecord(obj *r) { return geto(r, "record") ? dup(geto(r, "record")) : mk(); }

/* ---- schedules ---- */
static const char *days[] = { "day0", "day1", "day2", "day3", "day4", "day5", "day6", "day7" };
obj *CSharp_new_TimeRange__SWIG_1(const char *start, const char *end) { obj *o = mk(); sets(o, "start", start); sets(o, "end", end); return o; }
ALIAS(CSharp_delete_TimeRange, CSharp_delete_object)
char *CSharp_TimeRange_GetStartTime(obj *o) { return ret_str(gets_(o, "start")); }
char *CSharp_TimeRange_GetEndTime(obj *o) { return ret_str(gets_(o, "end")); }
obj *CSharp_new_AccessSchedule(void) { return mk(); }
ALIAS(CSharp_AccessSchedule_SWIGUpcast, CSharp_same_pointer)
ALIAS(CSharp_delete_AccessSchedule, CSharp_delete_object)
ALIAS(CSharp_delete_WeekSchedule, CSharp_delete_object)
void CSharp_AccessSchedule_SetScheduleIndex(obj *s, unsigned int v) { seti(s, "index", v); }
unsigned int CSharp_AccessSchedule_GetScheduleIndex(obj *s) { return geti(s, "index"); }
void CSharp_AccessSchedule_SetScheduleName(obj *s, const char *v) { sets(s, "name", v); }
char *CSharp_AccessSchedule_GetScheduleName(obj *s) { return ret_str(gets_(s, "name")); }
void CSharp_WeekSchedule_SetDaySchedule(obj *s, int day, obj *ranges) { obj *c = dup(ranges); seto(s, days[day & 7], c); unref(c); }
obj *CSharp_WeekSchedule_GetDaySchedule(obj *s, int day) { return geto(s, days[day & 7]) ? dup(geto(s, days[day & 7])) : mk(); }

void CSharp_ScheduleManager_StoreAccessSchedule(obj *sm, obj *schedules) { obj *t = conn(sm); if (t) store_all(list(t, "schedules"), "index", schedules); }
obj *CSharp_ScheduleManager_RetrieveAccessScheduleByIndex(obj *sm, obj *indexes) { obj *t = conn(sm); return t ? pick(list(t, "schedules"), "index", indexes) : NULL; }
void CSharp_ScheduleManager_DeleteAccessSchedule(obj *sm, obj *indexes) { obj *t = conn(sm); if (t) forget(list(t, "schedules"), "index", indexes); }

/* ---- keys: passwords start empty; Mifare keys unlock the sectors they are loaded for ---- */
void CSharp_KeyManagementSystem_ChangePassword(obj *kms, unsigned int id, const char *old_value, const char *new_value) {
  obj *t = conn(kms), *pw; int at;
  if (!t) return;
  pw = list(t, "passwords");
  if ((at = find_i(pw, "id", id)) < 0) { obj *p = mk(); seti(p, "id", id); push(pw, 0, NULL, p); unref(p); at = pw->n - 1; }
  if (strcmp(gets_(pw->it[at].o, "value"), old_value)) { fail("SecurityException", "The old password is wrong", TERMINAL_SOM_ACCESS_DENIED_ERROR); return; }
  sets(pw->it[at].o, "value", new_value);
}
unsigned int CSharp_KeyManagementSystem_CheckPassword(obj *kms, unsigned int id, const char *value) {
  obj *t = conn(kms); int at;
  if (!t) return 0;
  at = find_i(list(t, "passwords"), "id", id);
  return !strcmp(at < 0 ? "" : gets_(list(t, "passwords")->it[at].o, "value"), value);
}
obj *CSharp_new_ContactlessMifareKey__SWIG_1(unsigned int sector, int algo, obj *key_a, obj *key_b, const char *start, const char *end, unsigned int version) {
  obj *k = mk(); seti(k, "sector", sector); seti(k, "algo", algo); seto(k, "key_a", key_a); seto(k, "key_b", key_b); seti(k, "version", version);
  return k;
}
ALIAS(CSharp_delete_ContactlessMifareKey, CSharp_delete_object)
void CSharp_KeyManagementSystem_LoadMifareKeys(obj *kms, obj *keys) { obj *t = conn(kms); if (t) store_all(list(t, "mifare_keys"), "sector", keys); }

/* ---- card encoder: a 1K Mifare card of 64 blocks of 16 bytes lies on the reader ---- */
obj *CSharp_new_MifareProfile__SWIG_1(unsigned int start, unsigned int blocks, int policy, int cipher, int diversify) {
  obj *p = mk(); seti(p, "type", MIFARE_PROFILE); seti(p, "start", start); seti(p, "blocks", blocks);
  seti(p, "policy", policy); seti(p, "cipher", cipher); seti(p, "diversify", diversify);
  return p;
}
obj *CSharp_new_MifareProfile__SWIG_2(unsigned int start, unsigned int blocks, int policy, int cipher, int diversify, obj *data) {
  obj *p = CSharp_new_MifareProfile__SWIG_1(start, blocks, policy, cipher, diversify); seto(p, "data", data); return p;
}
ALIAS(CSharp_MifareProfile_SWIGSmartPtrUpcast, CSharp_shared_pointer)
ALIAS(CSharp_delete_MifareProfile, CSharp_delete_object)
ALIAS(CSharp_delete_CardProfile, CSharp_delete_object)
int CSharp_CardProfile_GetProfileType(obj *p) { return geti(p, "type"); }
obj *CSharp_CardProfile_GetReadData(obj *p) { return geto(p, "read") ? dup(geto(p, "read")) : mk(); }
obj *CSharp_MifareProfile_GetData(obj *p) { return geto(p, "data") ? dup(geto(p, "data")) : mk(); }
obj *CSharp_new_CardProfileSet(void) { return mk(); }
ALIAS(CSharp_delete_CardProfileSet, CSharp_delete_object)
void CSharp_CardProfileSet_Add(obj *set, obj *p) { push(set, 0, NULL, p); }
unsigned int CSharp_CardProfileSet_Count(obj *set) { return set->n; }

static obj *card(obj *t) {
  obj *c = geto(t, "card");
  if (!c) {
    const char *serial = gets_(t, "serial"); unsigned char zero[1024] = { 0 }, id[4];
    obj *memory = bytes(zero, 1024), *sn;
    id[0] = serial[2]; id[1] = serial[4]; id[2] = serial[6]; id[3] = serial[8];
    sn = bytes(id, 4);
    c = mk(); seti(c, "type", ISO14443_CARD); seto(c, "memory", memory); seto(c, "serial", sn);
    seto(t, "card", c); unref(c); unref(memory); unref(sn);
  }
  return c;
}
/* every block of the profile must sit in a sector whose key was loaded */
static int unlocked(obj *t, obj *p) {
  long b;
  for (b = geti(p, "start"); b < geti(p, "start") + geti(p, "blocks"); b++) {
    if (b >= 64) { fail("EncoderException", "The card has 64 blocks", INVALID_PARAMETER_ERROR); return 0; }
    if (find_i(list(t, "mifare_keys"), "sector", b / 4) < 0) { fail("EncoderException", "No key is loaded for the sector", TERMINAL_SOM_KEY_NOT_FOUND_ERROR); return 0; }
  }
  return 1;
}
void CSharp_Encoder_WriteCard(obj *enc, obj *set) {
  obj *t = conn(enc), *memory; int k; long b;
  if (!t) return;
  memory = geto(card(t), "memory");
  for (k = 0; k < set->n; k++) {
    obj *p = set->it[k].o, *data = geto(p, "data");
    if (geti(p, "type") != MIFARE_PROFILE) { fail("EncoderException", "Only Mifare profiles can be written", INVALID_PARAMETER_ERROR); return; }
    if (!unlocked(t, p)) return;
    for (b = 0; b < 16 * geti(p, "blocks"); b++) memory->it[16 * geti(p, "start") + b].i = data && b < data->n ? data->it[b].i : 0;
  }
  log_action(t, LOG_ACTION_CLS_CARD_ENCODED, "", 1);
}
obj *CSharp_Encoder_ReadCard(obj *enc, obj *set) {
  obj *t = conn(enc), *memory, *p, *read; long b;
  if (!t) return NULL;
  if (!set->n || geti(set->it[0].o, "type") != MIFARE_PROFILE) { fail("EncoderException", "Only Mifare profiles can be read", INVALID_PARAMETER_ERROR); return NULL; }
  if (!unlocked(t, set->it[0].o)) return NULL;
  memory = geto(card(t), "memory"); p = dup(set->it[0].o); read = mk();
  for (b = geti(p, "start"); b < geti(p, "start") + geti(p, "blocks"); b++) {
    obj *block = mk(); int k;
    for (k = 0; k < 16; k++) push(block, memory->it[16 * b + k].i, NULL, NULL);
    push(read, 0, NULL, block); unref(block);
  }
  seto(p, "read", read); unref(read);
  return p;
}
obj *CSharp_Encoder_RetrieveCardInformation(obj *enc) { obj *t = conn(enc); return t ? ref(card(t)) : NULL; }
int CSharp_CardInformation_GetCardType(obj *c) { return geti(c, "type"); }
ALIAS(CSharp_delete_CardInformation, CSharp_delete_object)
ALIAS(CSharp_delete_Iso14443CardInformation, CSharp_delete_object)
ALIAS(CSharp_Iso14443CardInformation_SWIGSmartPtrUpcast, CSharp_shared_pointer)
obj *CSharp_Iso14443CardInformation_GetSerialNumber(obj *c) { return dup(geto(c, "serial")); }

/* ---- user interface: the screen keeps the last message; a language file names its language on its first line ---- */
void CSharp_UserInterface_DisplayScreen(obj *ui, unsigned int x, unsigned int y, unsigned int duration, const char *message) {
  obj *t = conn(ui); if (t) sets(t, "screen", message);
}
static int language(obj *t, const char *name) { return find_s(list(t, "languages"), "name", name); }
void CSharp_UserInterface_UploadLanguageFile(obj *ui, obj *file) {
  obj *t = conn(ui), *l, *langs; char name[64]; int k, at;
  if (!t) return;
  for (k = 0; k < file->n && k < 63 && file->it[k].i != '\n'; k++) name[k] = (char)file->it[k].i;
  name[k] = 0;
  if ((at = language(t, name)) >= 0) drop(list(t, "languages"), at);
  langs = list(t, "languages");
  l = mk(); sets(l, "name", name); seto(l, "file", file);
  push(langs, 0, NULL, l); unref(l);
}
char *CSharp_UserInterface_ReadLanguageName(obj *ui, unsigned int number) {
  obj *t = conn(ui);
  if (!t) return NULL;
  if (number >= (unsigned int)list(t, "languages")->n) { fail("MaciFileNotFoundException", "No such language file", TERMINAL_FILE_NOT_FOUND_ERROR); return NULL; }
  return ret_str(gets_(list(t, "languages")->it[number].o, "name"));
}
obj *CSharp_UserInterface_ReadLanguageFile(obj *ui, const char *name) {
  obj *t = conn(ui); int at;
  if (!t) return NULL;
  if ((at = language(t, name)) < 0) { fail("MaciFileNotFoundException", "No such language file", TERMINAL_FILE_NOT_FOUND_ERROR); return NULL; }
  return dup(geto(list(t, "languages")->it[at].o, "file"));
}
void CSharp_UserInterface_EraseLanguageFile(obj *ui, const char *name) {
  obj *t = conn(ui); int at;
  if (!t) return;
  if ((at = language(t, name)) < 0) { fail("MaciFileNotFoundException", "No such language file", TERMINAL_FILE_NOT_FOUND_ERROR); return; }
  drop(list(t, "languages"), at);
}

/* ---- the value classes' properties: one line a getter/setter pair, kept under the property's name ---- */
#define GETTER(C, N, T, KEY) T CSharp_##C##_##N(obj *o) { return (T)geti(o, KEY); }
#define SETTER(C, N, T, KEY) void CSharp_##C##_##N(obj *o, T v) { seti(o, KEY, v); }
#define GETTER_S(C, N, KEY) char *CSharp_##C##_##N(obj *o) { return ret_str(gets_(o, KEY)); }
#define SETTER_S(C, N, KEY) void CSharp_##C##_##N(obj *o, const char *v) { sets(o, KEY, v); }
#define GETTER_O(C, N, KEY) obj *CSharp_##C##_##N(obj *o) { return dup(list(o, KEY)); }
#define SETTER_O(C, N, KEY) void CSharp_##C##_##N(obj *o, obj *v) { set_copy(o, KEY, v); }
#define PROP(C, N, T) GETTER(C, Get##N, T, #N) SETTER(C, Set##N, T, #N)
#define PROP_S(C, N) GETTER_S(C, Get##N, #N) SETTER_S(C, Set##N, #N)
#define PROP_O(C, N) GETTER_O(C, Get##N, #N) SETTER_O(C, Set##N, #N)
/* a class made empty, with its type for the binding's factories, and its delete */
#define NEW(C, TYPE) obj *CSharp_new_##C(void) { obj *o = mk(); seti(o, "type", TYPE); return o; } ALIAS(CSharp_delete_##C, CSharp_delete_object)
#define DELETE(C) ALIAS(CSharp_delete_##C, CSharp_delete_object)
#define UPCAST(C) ALIAS(CSharp_##C##_SWIGSmartPtrUpcast, CSharp_shared_pointer)
GETTER_O(AcquisitionResult, GetRecord, "record") GETTER(AcquisitionResult, GetStatus, int, "status")
GETTER(BioData, GetBioDataType, int, "BioDataType") GETTER_O(BioData, GetData, "Data") PROP(BioData, Duress, int)
GETTER(BioData, GetFormat, int, "Format") GETTER(BioData, GetIdentifier, int, "Identifier")
GETTER(BioData, GetQuality, unsigned int, "Quality")
GETTER(BioData, GetSecurityLevelsCompatibility, int, "SecurityLevelsCompatibility")
PROP_S(ConfigurationEvent, ClockNDataId) PROP(ConfigurationEvent, Enable, int) PROP(ConfigurationEvent, EventId, int)
PROP(ConfigurationEvent, SendToController, int) PROP(ConfigurationEvent, TriggerTTL0, int)
PROP(ConfigurationEvent, TriggerTTL1, int) PROP(ConfigurationEvent, TriggerTTL2, int)
PROP(ContactlessDesfireKey, CipherAlgo, int) PROP(ContactlessDesfireKey, KeyId, unsigned int)
PROP_O(ContactlessDesfireKey, KeyValue) PROP_S(ContactlessDesfireKey, ValidityEndDate)
PROP_S(ContactlessDesfireKey, ValidityStartDate) PROP(ContactlessDesfireKey, Version, unsigned int)
PROP_O(ContactlessIclassKey, Key1) PROP_O(ContactlessIclassKey, Key2) PROP(ContactlessIclassKey, PageIndex, unsigned int)
PROP_S(ContactlessIclassKey, ValidityEndDate) PROP_S(ContactlessIclassKey, ValidityStartDate)
PROP(ContactlessIclassKey, Version, unsigned int)
PROP_O(ContactlessL1Key, Key) PROP(ContactlessL1Key, SectorIndex, unsigned int)
GETTER(ContactlessMifareKey, GetCipherAlgo, int, "algo") SETTER(ContactlessMifareKey, SetCipherAlgo, int, "algo")
GETTER_O(ContactlessMifareKey, GetKeyA, "key_a") SETTER_O(ContactlessMifareKey, SetKeyA, "key_a")
GETTER_O(ContactlessMifareKey, GetKeyB, "key_b") SETTER_O(ContactlessMifareKey, SetKeyB, "key_b")
GETTER(ContactlessMifareKey, GetSectorNumber, unsigned int, "sector")
SETTER(ContactlessMifareKey, SetSectorNumber, unsigned int, "sector") PROP_S(ContactlessMifareKey, ValidityEndDate)
PROP_S(ContactlessMifareKey, ValidityStartDate) GETTER(ContactlessMifareKey, GetVersion, unsigned int, "version")
SETTER(ContactlessMifareKey, SetVersion, unsigned int, "version")
PROP(CryptoObject, ActivationDate, unsigned int) PROP_O(CryptoObject, AdditionalData) PROP_O(CryptoObject, Data)
PROP(CryptoObject, Identifier, unsigned int) PROP_S(CryptoObject, Name) PROP(CryptoObject, ObjectType, int)
PROP(CryptoObject, ValidityDuration, unsigned int) PROP(CryptoObject, Version, unsigned int)
GETTER(CryptoObject, HasExecuteAccessRight, int, "ExecuteAccessRight")
SETTER(CryptoObject, SetExecuteAccessRight, int, "ExecuteAccessRight")
GETTER(CryptoObject, HasReadAccessRight, int, "ReadAccessRight") SETTER(CryptoObject, SetReadAccessRight, int, "ReadAccessRight")
GETTER(CryptoObject, HasWriteAccessRight, int, "WriteAccessRight")
SETTER(CryptoObject, SetWriteAccessRight, int, "WriteAccessRight")
PROP(CustomTimeZoneSettings, DaylightEndDayInWeek, int) PROP(CustomTimeZoneSettings, DaylightEndHourOfDay, unsigned int)
PROP(CustomTimeZoneSettings, DaylightEndMonth, int) PROP(CustomTimeZoneSettings, DaylightEndWeekInMonth, unsigned int)
PROP(CustomTimeZoneSettings, DaylightStartDayInWeek, int) PROP(CustomTimeZoneSettings, DaylightStartHourOfDay, unsigned int)
PROP(CustomTimeZoneSettings, DaylightStartMonth, int) PROP(CustomTimeZoneSettings, DaylightStartWeekInMonth, unsigned int)
PROP(CustomTimeZoneSettings, ObserveDaylightSavingTime, int) PROP(CustomTimeZoneSettings, UtcOffsetInQuarter, int)
GETTER_S(DatabaseField, GetName, "name") GETTER(DatabaseField, GetSize, unsigned int, "size")
GETTER(DatabaseField, IsPrivate, int, "Private")
PROP(DatabaseFormat, BioDataMaxCount, unsigned int) PROP(DatabaseFormat, BioDataMinCount, unsigned int)
PROP(DatabaseFormat, BioDataType, unsigned int) PROP(DatabaseFormat, RecordIdMaxSize, unsigned int)
PROP(DateTimeSettings, DateDisplayFormat, int) PROP(DateTimeSettings, HourDisplayFormat, int)
PROP(DateTimeSettings, TimeDisplayFormat, int)
GETTER_O(DesfireApplication, GetAccessKeyIds, "AccessKeyIds")
GETTER_O(DesfireApplication, GetAccessKeyNumbers, "AccessKeyNumbers") PROP(DesfireApplication, ApplicationId, unsigned int)
PROP(DesfireApplication, ApplicationKeySettings, unsigned int) PROP(DesfireApplication, CipherAlgo, int)
PROP(DesfireApplication, DiversifyAlgo, int) GETTER_O(DesfireApplication, GetFiles, "Files")
PROP(DesfireFile, CommunicationSettings, int) PROP_O(DesfireFile, Data) PROP(DesfireFile, Identifier, unsigned int)
GETTER_O(DesfireProfile, GetApplications, "Applications") PROP(DesfireProfile, CardKeySettings, unsigned int)
PROP(DesfireProfile, CardMasterKeyId, unsigned int) PROP(DesfireProfile, CipherAlgo, int) PROP(DesfireProfile, DiversifyAlgo, int)
PROP(DesfireProfile, SpecialParameters, unsigned int)
PROP(DynamicMessage, DynamicMessageType, int) PROP_S(DynamicMessage, Filename) PROP_S(DynamicMessage, RecordId)
PROP_O(FileDetails, Data) GETTER(FileDetails, GetFileDetailsType, int, "type") PROP(FileDetails, FileType, int)
PROP_S(FileDetails, Name)
PROP(HolidaySchedule, ScheduleIndex, unsigned int) PROP_S(HolidaySchedule, ScheduleName) PROP_O(HolidaySchedule, TimeRange)
PROP(IclassProfile, BookLayout, unsigned int) PROP(IclassProfile, BookNumber, unsigned int) PROP_O(IclassProfile, Data)
PROP(IclassProfile, DiversifyAlgo, int) PROP(IclassProfile, PageOffset, unsigned int)
PROP_S(IpRange, EndIp) PROP_S(IpRange, StartIp)
PROP_S(IpSettings, AlternateDnsAddress) PROP_S(IpSettings, GatewayAddress) PROP_S(IpSettings, HostName)
PROP_S(IpSettings, IpAddress) PROP(IpSettings, IpChannel, int) PROP(IpSettings, IpVersion, int) PROP(IpSettings, IsDhcpMode, int)
PROP_S(IpSettings, NetMaskOrPrefixLength) PROP_S(IpSettings, PreferredDnsAddress)
GETTER_S(Iso14443CardInformation, GetUserId, "user")
PROP_O(JobcodeCategory, Codes) PROP(JobcodeCategory, Id, unsigned int) PROP_S(JobcodeCategory, Title)
GETTER(LogInformation, GetLogInformationType, int, "type")
GETTER(Ma2gAuthenticationLogEntry, GetActionType, int, "ActionType")
GETTER(Ma2gAuthenticationLogEntry, GetActionTypeAttendance, int, "ActionTypeAttendance")
GETTER(Ma2gAuthenticationLogEntry, GetBiometricDataCount, unsigned int, "BiometricDataCount")
GETTER_S(Ma2gAuthenticationLogEntry, GetDate, "Date")
GETTER(Ma2gAuthenticationLogEntry, GetDurationInSeconds, unsigned int, "DurationInSeconds")
GETTER(Ma2gAuthenticationLogEntry, GetMatchBiometricId, unsigned int, "MatchBiometricId")
GETTER(Ma2gAuthenticationLogEntry, GetMatchingThreshold, unsigned int, "MatchingThreshold")
GETTER(Ma2gAuthenticationLogEntry, GetPressedKey, int, "PressedKey")
GETTER(Ma2gAuthenticationLogEntry, GetQualityThreshold, unsigned int, "QualityThreshold")
GETTER(Ma2gAuthenticationLogEntry, GetResult, int, "Result")
GETTER(Ma2gAuthenticationLogEntry, GetTimeout, unsigned int, "Timeout") GETTER_S(Ma2gAuthenticationLogEntry, GetUserId, "UserId")
GETTER(Ma2gBioEventsLogEntry, GetActionType, int, "ActionType")
GETTER(Ma2gBioEventsLogEntry, GetAdminDatabase, unsigned int, "AdminDatabase")
GETTER_S(Ma2gBioEventsLogEntry, GetAdminId, "AdminId") GETTER_S(Ma2gBioEventsLogEntry, GetDate, "Date")
GETTER(Ma2gBioEventsLogEntry, GetUserDatabase, unsigned int, "UserDatabase") GETTER_S(Ma2gBioEventsLogEntry, GetUserId, "UserId")
GETTER(Ma2gIdentificationLogEntry, GetActionType, int, "ActionType")
GETTER(Ma2gIdentificationLogEntry, GetActionTypeAttendance, int, "ActionTypeAttendance")
GETTER_S(Ma2gIdentificationLogEntry, GetDatabaseName, "DatabaseName") GETTER_S(Ma2gIdentificationLogEntry, GetDate, "Date")
GETTER(Ma2gIdentificationLogEntry, GetDurationInSeconds, unsigned int, "DurationInSeconds")
GETTER(Ma2gIdentificationLogEntry, GetFlashType, unsigned int, "FlashType")
GETTER(Ma2gIdentificationLogEntry, GetPersonIndex, unsigned int, "PersonIndex")
GETTER(Ma2gIdentificationLogEntry, GetPressedKey, int, "PressedKey") GETTER(Ma2gIdentificationLogEntry, GetResult, int, "Result")
GETTER(Ma2gIdentificationLogEntry, GetTimeout, unsigned int, "Timeout") GETTER_S(Ma2gIdentificationLogEntry, GetUserId, "UserId")
GETTER(Ma2gLogInformation, GetBaseState, int, "BaseState")
GETTER(Ma2gLogInformation, GetCurrentLineIndex, unsigned int, "CurrentLineIndex")
GETTER(Ma2gLogInformation, GetIsBioEventsLogExist, int, "IsBioEventsLogExist")
GETTER(Ma2gLogInformation, GetIsLogEnabled, int, "IsLogEnabled") GETTER(Ma2gLogInformation, GetLineSize, unsigned int, "LineSize")
GETTER(Ma2gLogInformation, GetMaxNumberOfLines, unsigned int, "MaxNumberOfLines")
GETTER(Ma2gLogInformation, GetVersion, unsigned int, "Version")
PROP(Ma5gFileDetails, Action, int) PROP(Ma5gFileDetails, SubType, int)
GETTER(Ma5gLogInformation, GetCapacity, unsigned int, "Capacity") GETTER(Ma5gLogInformation, GetSize, unsigned int, "Size")
GETTER_O(Ma5gTransactionLogEntry, GetActionData, "ActionData")
GETTER_O(Ma5gTransactionLogEntry, GetAvailableFields, "AvailableFields")
GETTER(Ma5gTransactionLogEntry, GetChannel, unsigned int, "Channel") GETTER_S(Ma5gTransactionLogEntry, GetCsn, "Csn")
GETTER_O(Ma5gTransactionLogEntry, GetDoneUserControl, "DoneUserControl")
GETTER(Ma5gTransactionLogEntry, GetDurationInSeconds, unsigned int, "DurationInSeconds")
GETTER(Ma5gTransactionLogEntry, GetErrorCode, unsigned int, "ErrorCode")
GETTER_S(Ma5gTransactionLogEntry, GetFirstName, "FirstName") GETTER(Ma5gTransactionLogEntry, GetJobCode, unsigned int, "JobCode")
GETTER(Ma5gTransactionLogEntry, GetMatchBiometricId, unsigned int, "MatchBiometricId")
GETTER(Ma5gTransactionLogEntry, GetMatchingScore, long long, "score") GETTER_S(Ma5gTransactionLogEntry, GetName, "Name")
GETTER_O(Ma5gTransactionLogEntry, GetPicture, "Picture")
GETTER(Ma5gTransactionLogEntry, GetPressedKey, unsigned int, "PressedKey")
GETTER_O(Ma5gTransactionLogEntry, GetReferencedUserControl, "ReferencedUserControl")
GETTER_O(Ma5gTransactionLogEntry, GetToDoUserControl, "ToDoUserControl")
GETTER(Ma5gTransactionLogEntry, GetUserRole, unsigned int, "UserRole")
PROP(Ma5gUserAccessRule, AllowBioSubstitution, int) PROP(Ma5gUserAccessRule, ControlCheckFingerBioControl, int)
PROP(Ma5gUserAccessRule, ControlCheckPinControl, int) PROP(Ma5gUserAccessRule, ControlCheckUserAccessFaceAuthRule, int)
PROP(Ma5gUserAccessRule, ReferenceCheckSmartCard, int) PROP(Ma5gUserAccessRule, ReferenceCheckTerminal, int)
PROP(Ma5gUserAccessRule, TriggerCheckContactless, int) PROP(Ma5gUserAccessRule, TriggerCheckExternalPort, int)
PROP(Ma5gUserAccessRule, TriggerCheckFingerBio, int) PROP(Ma5gUserAccessRule, TriggerCheckKeyboard, int)
GETTER(Ma5gUsersDetailedStatus, GetEnrolledDbCapacity, unsigned int, "EnrolledDbCapacity")
GETTER(Ma5gUsersDetailedStatus, GetEnrolledUsersDbSize, unsigned int, "EnrolledUsersDbSize")
GETTER(Ma5gUsersDetailedStatus, GetVipUsersDbCapacity, unsigned int, "VipUsersDbCapacity")
GETTER(Ma5gUsersDetailedStatus, GetVipUsersDbSize, unsigned int, "VipUsersDbSize")
GETTER(Ma5gUsersDetailedStatus, GetWhiteListUsersDbCapacity, unsigned int, "WhiteListUsersDbCapacity")
GETTER(Ma5gUsersDetailedStatus, GetWhiteListUsersDbSize, unsigned int, "WhiteListUsersDbSize")
GETTER(MifareProfile, GetCipherAlgo, int, "cipher") SETTER(MifareProfile, SetCipherAlgo, int, "cipher")
GETTER(MifareProfile, GetDiversifyAlgo, int, "diversify") SETTER(MifareProfile, SetDiversifyAlgo, int, "diversify")
GETTER(MifareProfile, GetNumberOfBlocks, unsigned int, "blocks") SETTER(MifareProfile, SetNumberOfBlocks, unsigned int, "blocks")
GETTER(MifareProfile, GetSecurityPolicy, int, "policy") SETTER(MifareProfile, SetSecurityPolicy, int, "policy")
GETTER(MifareProfile, GetStartingBlock, unsigned int, "start") SETTER(MifareProfile, SetStartingBlock, unsigned int, "start")
SETTER_O(MifareProfile, SetData, "data")
GETTER_S(Parameter, GetKey, "key") SETTER_S(Parameter, SetKey, "key") GETTER_S(Parameter, GetValue, "value")
SETTER_S(Parameter, SetValue, "value")
GETTER(ProxCardInformation, GetPortId, unsigned int, "PortId") GETTER_O(ProxCardInformation, GetSerialNumber, "serial")
GETTER_S(ProxCardInformation, GetUserId, "user") GETTER(ProxCardInformation, GetWiegandProtocolYype, int, "WiegandProtocolYype")
GETTER_O(ProxCardInformation, GetWiegandString, "WiegandString")
SETTER_S(Record, SetRecordId, "id")
PROP(RsaKey, Index, unsigned int) PROP_O(RsaKey, Modulo) PROP_O(RsaKey, PrivateExponent) PROP_O(RsaKey, PublicExponent)
PROP_S(RsaKey, ValidityEndDate) PROP_S(RsaKey, ValidityStartDate) PROP(RsaKey, Version, unsigned int)
PROP(SerialCommunicationSettings, BaudRate, int) PROP(SerialCommunicationSettings, CommunicationSystem, int)
PROP(SerialCommunicationSettings, DataBits, int) PROP(SerialCommunicationSettings, NetId, unsigned int)
PROP(SerialCommunicationSettings, ParityBit, int) PROP(SerialCommunicationSettings, StopBits, int)
PROP(SerialConnectionParameters, BaudRate, int) PROP(SerialConnectionParameters, CharacterSize, unsigned int)
PROP(SerialConnectionParameters, Parity, int) GETTER_S(SerialConnectionParameters, GetPort, "Port")
PROP(SerialConnectionParameters, StopBits, int) SETTER_S(SerialConnectionParameters, SetPortIdentifier, "Port")
PROP_S(SslConnectionParameters, ClientCertPassphrase) PROP_S(SslConnectionParameters, ClientCertPath)
PROP_S(SslConnectionParameters, TerminalCaPath)
GETTER_S(TcpConnectionParameters, GetIpAddress, "ip") SETTER_S(TcpConnectionParameters, SetIpAddress, "ip")
GETTER(TcpConnectionParameters, GetPort, unsigned short, "port")
SETTER(TcpConnectionParameters, SetPortNumber, unsigned short, "port")
SETTER_S(TimeRange, SetEndTime, "end") SETTER_S(TimeRange, SetStartTime, "start")
GETTER(TimeZoneSettings, GetTimeZoneType, int, "type")
PROP_O(UsbScriptKey, Key)
GETTER(UserControlCheck, GetAccessScheduleCheck, int, "AccessScheduleCheck")
GETTER_O(UserControlCheck, GetAvailableFields, "AvailableFields") GETTER(UserControlCheck, GetBioCheck, int, "BioCheck")
GETTER(UserControlCheck, GetBiopinCheck, int, "BiopinCheck") GETTER(UserControlCheck, GetDuressCheck, int, "DuressCheck")
GETTER(UserControlCheck, GetExpiryDateCheck, int, "ExpiryDateCheck")
GETTER(UserControlCheck, GetFaceDetectionCheck, int, "FaceDetectionCheck")
GETTER(UserControlCheck, GetFaceDetectionMandatory, int, "FaceDetectionMandatory")
GETTER(UserControlCheck, GetFaceDetectionPhotoCheck, int, "FaceDetectionPhotoCheck")
GETTER(UserControlCheck, GetHolidayScheduleCheck, int, "HolidayScheduleCheck")
GETTER(UserControlCheck, GetIdCheckDB, int, "IdCheckDB") GETTER(UserControlCheck, GetIdCheckSC, int, "IdCheckSC")
GETTER(UserControlCheck, GetJobCodeListCheck, int, "JobCodeListCheck")
GETTER(UserControlCheck, GetMultiUsrCheck, int, "MultiUsrCheck") GETTER(UserControlCheck, GetPinCheck, int, "PinCheck")
GETTER(UserControlCheck, GetStolenSCListCheck, int, "StolenSCListCheck")
GETTER(UserControlCheck, GetTnaExtModeCheck, int, "TnaExtModeCheck")
GETTER(UserControlCheck, GetUsrRuleCheck, int, "UsrRuleCheck") GETTER(UserControlCheck, GetVIPListCheck, int, "VIPListCheck")
GETTER(UserControlCheck, GetWhiteListCheck, int, "WhiteListCheck")
GETTER(UserControlReference, GetAccessScheduleRefInDB, int, "AccessScheduleRefInDB")
GETTER_O(UserControlReference, GetAvailableFields, "AvailableFields")
GETTER(UserControlReference, GetControlModeRefInDB, int, "ControlModeRefInDB")
GETTER(UserControlReference, GetExpiryDateRefInDB, int, "ExpiryDateRefInDB")
GETTER(UserControlReference, GetFingerRefInDB, int, "FingerRefInDB")
GETTER(UserControlReference, GetHolidayScheduleRefInDB, int, "HolidayScheduleRefInDB")
GETTER(UserControlReference, GetIdCheckRefInDB, int, "IdCheckRefInDB")
GETTER(UserControlReference, GetIdCheckRefOnSC, int, "IdCheckRefOnSC")
GETTER(UserControlReference, GetPinRefInDB, int, "PinRefInDB")
GETTER(UserControlReference, GetUserRecordRefInDB, int, "UserRecordRefInDB")
GETTER(UsersDetailedStatus, GetAllUsersDbCapacity, unsigned int, "AllUsersDbCapacity")
GETTER(UsersDetailedStatus, GetAllUsersDbSize, unsigned int, "AllUsersDbSize")
GETTER(UsersDetailedStatus, GetUsersDetailedStatusType, int, "type")
GETTER(VerificationResult, GetMatchingScore, unsigned int, "score") GETTER(VerificationResult, GetStatus, int, "status")
PROP_S(VideoPhoneParameters, IpAddress) PROP(VideoPhoneParameters, PortNumber, unsigned int)
PROP_S(VideoPhoneParameters, ProfileName)
PROP_S(WifiSettings, BSSID) PROP(WifiSettings, EncryptionType, int) PROP(WifiSettings, Frequency, unsigned int)
PROP_S(WifiSettings, Password) PROP_S(WifiSettings, SSID) PROP(WifiSettings, SignalLevel, unsigned int)
PROP(WifiSettings, WepKeyIndex, unsigned int)
PROP_O(DynamicMessage, TimeRange) PROP(Record, NoCheckOnTemplate, int)
GETTER(Ma2gLogInformation, GeBioEventsNumberOfLines, unsigned int, "BioEventsNumberOfLines")
/* a user access rule serialises as one byte a flag, in this order */
static const char *rule_flags[] = { "AllowBioSubstitution", "ControlCheckFingerBioControl", "ControlCheckPinControl",
  "ControlCheckUserAccessFaceAuthRule", "ReferenceCheckSmartCard", "ReferenceCheckTerminal", "TriggerCheckContactless",
  "TriggerCheckExternalPort", "TriggerCheckFingerBio", "TriggerCheckKeyboard" };
obj *CSharp_Ma5gUserAccessRule_Serialize(obj *r) { obj *out = mk(); int k; for (k = 0; k < 10; k++) push(out, geti(r, rule_flags[k]), NULL, NULL); return out; }
void CSharp_Ma5gUserAccessRule_Deserialize(obj *r, obj *data) {
  int k;
  if (data->n != 10) { fail("MaciArgumentException", "A user access rule takes 10 bytes", INVALID_PARAMETER_ERROR); return; }
  for (k = 0; k < 10; k++) seti(r, rule_flags[k], data->it[k].i);
}
NEW(AcquisitionResult, 0) NEW(VerificationResult, 0) NEW(CryptoObject, 0) NEW(CustomTimeZoneSettings, 2) NEW(DesfireApplication, 0)
NEW(DesfireProfile, 2) NEW(HolidaySchedule, 0) NEW(IclassProfile, 3) NEW(IpRange, 0) NEW(IpSettings, 0) NEW(LogInformation, 0)
NEW(Ma2gLogInformation, 1) NEW(Ma2gUsersDetailedStatus, 1) NEW(Ma5gLogInformation, 2) NEW(Ma5gUserAccessRule, 0)
NEW(Ma5gUsersDetailedStatus, 2) NEW(ProxCardInformation, 2) NEW(SerialCommunicationSettings, 0) NEW(UnknownCardProfile, 0)
NEW(UserControlCheck, 0) NEW(UserControlReference, 0)
DELETE(BioData) DELETE(ConfigurationEvent) DELETE(ContactlessDesfireKey) DELETE(ContactlessIclassKey) DELETE(ContactlessL1Key)
DELETE(CryptoObjectSet) DELETE(CryptoObjectSetIterator) DELETE(DesfireFile) DELETE(DynamicMessage) DELETE(ExternalLinks) DELETE(FileDetails)
DELETE(JobcodeCategory) DELETE(Ma2gAuthenticationLogEntry) DELETE(Ma2gBioEventsLogEntry) DELETE(Ma2gIdentificationLogEntry)
DELETE(Ma5gFileDetails) DELETE(ParameterSetIterator) DELETE(RecordSetIterator) DELETE(RsaKey) DELETE(SerialConnectionParameters)
DELETE(SslConnectionParameters) DELETE(TimeZoneSettings) DELETE(UsbScriptKey) DELETE(UserLogIterator) DELETE(UserLogProxy)
DELETE(UsersDetailedStatus) DELETE(VideoPhoneParameters) DELETE(WifiSettings)
UPCAST(CustomTimeZoneSettings) UPCAST(DesfireProfile) UPCAST(IclassProfile) UPCAST(Ma2gAuthenticationLogEntry) UPCAST(Ma2gBioEventsLogEntry)
UPCAST(Ma2gIdentificationLogEntry) UPCAST(Ma2gLogInformation) UPCAST(Ma2gUsersDetailedStatus) UPCAST(Ma5gFileDetails) UPCAST(Ma5gLogInformation)
UPCAST(Ma5gUsersDetailedStatus) UPCAST(ProxCardInformation) UPCAST(UnknownCardProfile)
ALIAS(CSharp_SerialConnectionParameters_SWIGUpcast, CSharp_same_pointer)
ALIAS(CSharp_SslConnectionParameters_SWIGUpcast, CSharp_same_pointer)
ALIAS(CSharp_new_EnrollmentResult, mk) ALIAS(CSharp_new_IdentificationResult, mk) ALIAS(CSharp_new_WeekSchedule, mk)
ALIAS(CSharp_new_StatusSet, mk) ALIAS(CSharp_new_Status__SWIG_0, mk) ALIAS(CSharp_new_Status__SWIG_2, dup)
ALIAS(CSharp_new_ParameterSet__SWIG_1, dup) ALIAS(CSharp_new_RecordSet__SWIG_1, dup) ALIAS(CSharp_new_CryptoObjectSet__SWIG_1, dup)
ALIAS(CSharp_new_CryptoObjectSet__SWIG_0, mk) ALIAS(CSharp_new_Parameter__SWIG_0, mk) ALIAS(CSharp_new_TimeRange__SWIG_0, mk)
ALIAS(CSharp_new_DatabaseField__SWIG_0, mk) ALIAS(CSharp_new_ContactlessMifareKey__SWIG_0, mk) ALIAS(CSharp_new_BioData__SWIG_0, mk)
ALIAS(CSharp_new_ConfigurationEvent__SWIG_0, mk) ALIAS(CSharp_new_ContactlessDesfireKey__SWIG_0, mk) ALIAS(CSharp_new_ContactlessIclassKey__SWIG_0, mk)
ALIAS(CSharp_new_ContactlessL1Key__SWIG_0, mk) ALIAS(CSharp_new_DesfireFile__SWIG_0, mk) ALIAS(CSharp_new_DynamicMessage__SWIG_0, mk)
ALIAS(CSharp_new_JobcodeCategory__SWIG_0, mk) ALIAS(CSharp_new_RsaKey__SWIG_0, mk) ALIAS(CSharp_new_SerialConnectionParameters__SWIG_0, mk)
ALIAS(CSharp_new_SslConnectionParameters__SWIG_0, mk) ALIAS(CSharp_new_TcpConnectionParameters__SWIG_0, mk) ALIAS(CSharp_new_UsbScriptKey__SWIG_0, mk)
ALIAS(CSharp_new_VideoPhoneParameters__SWIG_0, mk) ALIAS(CSharp_new_WifiSettings__SWIG_0, mk) ALIAS(CSharp_new_Record__SWIG_0, mk)
obj *CSharp_new_DateTimeSettings(void) { return mk(); }
obj *CSharp_new_MifareProfile__SWIG_0(void) { obj *p = mk(); seti(p, "type", MIFARE_PROFILE); return p; }
obj *CSharp_new_Iso14443CardInformation(void) { obj *c = mk(); seti(c, "type", ISO14443_CARD); return c; }
obj *CSharp_new_FileDetails__SWIG_0(void) { return mk(); }
obj *CSharp_new_FileDetails__SWIG_1(const char *name, int type) { obj *f = mk(); sets(f, "Name", name); seti(f, "FileType", type); return f; }
obj *CSharp_new_Ma5gFileDetails__SWIG_0(void) { obj *f = mk(); seti(f, "type", 2); return f; }
obj *CSharp_new_Ma5gFileDetails__SWIG_1(const char *name, int type, int subtype, int action) {
  obj *f = CSharp_new_FileDetails__SWIG_1(name, type); seti(f, "type", 2); seti(f, "SubType", subtype); seti(f, "Action", action); return f;
}
obj *CSharp_new_Record__SWIG_2(const char *id, int no_check) { obj *r = CSharp_new_Record__SWIG_1(id); seti(r, "NoCheckOnTemplate", no_check); return r; }
obj *CSharp_new_Status__SWIG_1(const char *ident, int value) { obj *s = mk(); sets(s, "ident", ident); seti(s, "value", value); return s; }
obj *CSharp_new_DatabaseField__SWIG_2(const char *name, unsigned int size, int is_private) { obj *f = CSharp_new_DatabaseField__SWIG_1(name, size); seti(f, "Private", is_private); return f; }
void CSharp_DatabaseField_SetDatabaseField__SWIG_1(obj *f, const char *name, unsigned int size, int is_private) { sets(f, "name", name); seti(f, "size", size); seti(f, "Private", is_private); }
void CSharp_DatabaseField_SetDatabaseField__SWIG_0(obj *f, const char *name, unsigned int size) { CSharp_DatabaseField_SetDatabaseField__SWIG_1(f, name, size, 0); }
void CSharp_BioData_SetBioData__SWIG_3(obj *b, obj *data, int type, int format, int identifier, unsigned int quality, int levels) {
  set_copy(b, "Data", data); seti(b, "BioDataType", type); seti(b, "Format", format); seti(b, "Identifier", identifier);
  seti(b, "Quality", quality); seti(b, "SecurityLevelsCompatibility", levels);
}
void CSharp_BioData_SetBioData__SWIG_2(obj *b, obj *data, int type, int format, int identifier, unsigned int quality) { CSharp_BioData_SetBioData__SWIG_3(b, data, type, format, identifier, quality, 0); }
void CSharp_BioData_SetBioData__SWIG_1(obj *b, obj *data, int type, int format, int identifier) { CSharp_BioData_SetBioData__SWIG_3(b, data, type, format, identifier, 0, 0); }
void CSharp_BioData_SetBioData__SWIG_0(obj *b, obj *data, int type, int format) { CSharp_BioData_SetBioData__SWIG_3(b, data, type, format, 0, 0, 0); }
obj *CSharp_new_BioData__SWIG_4(obj *data, int type, int format, int identifier, unsigned int quality, int levels) { obj *b = mk(); CSharp_BioData_SetBioData__SWIG_3(b, data, type, format, identifier, quality, levels); return b; }
obj *CSharp_new_BioData__SWIG_3(obj *data, int type, int format, int identifier, unsigned int quality) { return CSharp_new_BioData__SWIG_4(data, type, format, identifier, quality, 0); }
obj *CSharp_new_BioData__SWIG_2(obj *data, int type, int format, int identifier) { return CSharp_new_BioData__SWIG_4(data, type, format, identifier, 0, 0); }
obj *CSharp_new_BioData__SWIG_1(obj *data, int type, int format) { return CSharp_new_BioData__SWIG_4(data, type, format, 0, 0, 0); }
obj *CSharp_new_ConfigurationEvent__SWIG_1(int id, int enable, int send, const char *clock, int ttl0, int ttl1, int ttl2) {
  obj *e = mk(); seti(e, "EventId", id); seti(e, "Enable", enable); seti(e, "SendToController", send); sets(e, "ClockNDataId", clock);
  seti(e, "TriggerTTL0", ttl0); seti(e, "TriggerTTL1", ttl1); seti(e, "TriggerTTL2", ttl2); return e;
}
obj *CSharp_new_ContactlessDesfireKey__SWIG_1(int algo, unsigned int id, obj *value, const char *start, const char *end, unsigned int version) {
  obj *k = mk(); seti(k, "CipherAlgo", algo); seti(k, "KeyId", id); set_copy(k, "KeyValue", value);
  sets(k, "ValidityStartDate", start); sets(k, "ValidityEndDate", end); seti(k, "Version", version); return k;
}
obj *CSharp_new_ContactlessIclassKey__SWIG_1(unsigned int page, obj *key1, obj *key2, const char *start, const char *end, unsigned int version) {
  obj *k = mk(); seti(k, "PageIndex", page); set_copy(k, "Key1", key1); set_copy(k, "Key2", key2);
  sets(k, "ValidityStartDate", start); sets(k, "ValidityEndDate", end); seti(k, "Version", version); return k;
}
obj *CSharp_new_ContactlessL1Key__SWIG_1(obj *key, unsigned int sector) { obj *k = mk(); set_copy(k, "Key", key); seti(k, "SectorIndex", sector); return k; }
obj *CSharp_new_UsbScriptKey__SWIG_1(obj *key) { obj *k = mk(); set_copy(k, "Key", key); return k; }
obj *CSharp_new_RsaKey__SWIG_1(unsigned int index, obj *private_exponent, obj *public_exponent, obj *modulo, const char *start, const char *end, unsigned int version) {
  obj *k = mk(); seti(k, "Index", index); set_copy(k, "PrivateExponent", private_exponent); set_copy(k, "PublicExponent", public_exponent);
  set_copy(k, "Modulo", modulo); sets(k, "ValidityStartDate", start); sets(k, "ValidityEndDate", end); seti(k, "Version", version); return k;
}
static const char *rights[] = { "ReadAccess", "WriteAccess", "ReadWriteAccess", "ChangeAccess" };
obj *CSharp_new_DesfireFile__SWIG_2(unsigned int id, int security, int read, int write, int read_write, int change, obj *data) {
  obj *f = mk(); seti(f, "Identifier", id); seti(f, "CommunicationSettings", security); seti(f, rights[0], read); seti(f, rights[1], write);
  seti(f, rights[2], read_write); seti(f, rights[3], change); set_copy(f, "Data", data); return f;
}
obj *CSharp_new_DesfireFile__SWIG_1(unsigned int id, int security, int read, int write, int read_write, int change) { return CSharp_new_DesfireFile__SWIG_2(id, security, read, write, read_write, change, NULL); }
int CSharp_DesfireFile_GetAccessRights(obj *f, int type) { return geti(f, rights[type & 3]); }
void CSharp_DesfireFile_SetAccessRights(obj *f, int type, int value) { seti(f, rights[type & 3], value); }
void CSharp_DesfireApplication_AddAccessKey(obj *a, int number, unsigned int id) { push(list(a, "AccessKeyNumbers"), number, NULL, NULL); push(list(a, "AccessKeyIds"), id, NULL, NULL); }
void CSharp_DesfireApplication_AddFile(obj *a, obj *f) { CSharp_DesfireFileVector_Add(list(a, "Files"), f); }
void CSharp_DesfireProfile_AddApplication(obj *p, obj *a) { CSharp_DesfireApplicationVector_Add(list(p, "Applications"), a); }
obj *CSharp_new_DynamicMessage__SWIG_1(const char *record_id, int type) { obj *m = mk(); sets(m, "RecordId", record_id); seti(m, "DynamicMessageType", type); return m; }
GETTER_S(DynamicMessage, GetMessage, "Message") SETTER_S(DynamicMessage, SetMessage__SWIG_0, "Message")
void CSharp_DynamicMessage_SetMessage__SWIG_1(obj *m, obj *text) {
  char *s = calloc(1, text->n + 1); int k; for (k = 0; k < text->n; k++) s[k] = (char)text->it[k].i;
  sets(m, "Message", s); free(s);
}
obj *CSharp_new_JobcodeCategory__SWIG_1(unsigned int id, const char *title, obj *codes) { obj *c = mk(); seti(c, "Id", id); sets(c, "Title", title); set_copy(c, "Codes", codes); return c; }
obj *CSharp_new_SerialConnectionParameters__SWIG_2(const char *port, int baud, int parity, int stop, unsigned int size) {
  obj *p = mk(); sets(p, "Port", port); seti(p, "BaudRate", baud); seti(p, "Parity", parity); seti(p, "StopBits", stop); seti(p, "CharacterSize", size); return p;
}
obj *CSharp_new_SerialConnectionParameters__SWIG_1(const char *port) { return CSharp_new_SerialConnectionParameters__SWIG_2(port, 0, 0, 0, 8); }
obj *CSharp_new_SslConnectionParameters__SWIG_1(const char *ip, unsigned short port, const char *cert, const char *passphrase, const char *ca) {
  obj *p = CSharp_new_TcpConnectionParameters__SWIG_1(ip, port); sets(p, "ClientCertPath", cert); sets(p, "ClientCertPassphrase", passphrase); sets(p, "TerminalCaPath", ca); return p;
}
obj *CSharp_new_VideoPhoneParameters__SWIG_1(const char *profile, const char *ip, unsigned int port) { obj *p = mk(); sets(p, "ProfileName", profile); sets(p, "IpAddress", ip); seti(p, "PortNumber", port); return p; }
obj *CSharp_new_WifiSettings__SWIG_1(const char *ssid, const char *bssid, unsigned int frequency, unsigned int level, int encryption, const char *password, unsigned int wep) {
  obj *w = mk(); sets(w, "SSID", ssid); sets(w, "BSSID", bssid); seti(w, "Frequency", frequency); seti(w, "SignalLevel", level);
  seti(w, "EncryptionType", encryption); sets(w, "Password", password); seti(w, "WepKeyIndex", wep); return w;
}
obj *CSharp_DateTimeSettings_GetTimeZone(obj *s) { return list(s, "TimeZone"); }
SETTER_O(DateTimeSettings, SetTimeZone, "TimeZone")
void CSharp_CryptoObject_reset(obj *o) { int k; for (k = 0; k < o->np; k++) { free(o->p[k].v.s); unref(o->p[k].v.o); } memset(o->p, 0, sizeof o->p); o->np = 0; }
/* the director's own handlers do nothing: an override in C# is called through the callback */
static void no_event(void) {}
ALIAS(CSharp_IEnrollmentEventHandler_OnEnrollmentEvent, no_event) ALIAS(CSharp_IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler, no_event)
ALIAS(CSharp_IFingerEventHandler_OnFingerEvent, no_event) ALIAS(CSharp_IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler, no_event)
ALIAS(CSharp_IImageEventHandler_OnImageEvent, no_event) ALIAS(CSharp_IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler, no_event)
ALIAS(CSharp_IQualityEventHandler_OnQualityEvent, no_event) ALIAS(CSharp_IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler, no_event)

/* ---- sets, records, statuses ---- */
static int same(obj *a, obj *b) {
  int k;
  if (a == b) return 1;
  if (!a || !b || a->np != b->np || a->n != b->n) return 0;
  for (k = 0; k < a->np; k++) {
    item *x = &a->p[k].v, *y = slot(b, a->p[k].key);
    if (x->i != y->i || strcmp(x->s ? x->s : "", y->s ? y->s : "") || !same(x->o, y->o)) return 0;
  }
  for (k = 0; k < a->n; k++) if (a->it[k].i != b->it[k].i || strcmp(a->it[k].s ? a->it[k].s : "", b->it[k].s ? b->it[k].s : "") || !same(a->it[k].o, b->it[k].o)) return 0;
  return 1;
}
static int find_same(obj *set, obj *o) { int k; for (k = 0; k < set->n; k++) if (same(set->it[k].o, o)) return k; return -1; }
int CSharp_CardProfile_IsEqual(obj *a, obj *b) { return same(a, b); }
ALIAS(CSharp_CardProfileSet_Clear, v_clear) ALIAS(CSharp_RecordSet_Clear, v_clear) ALIAS(CSharp_ParameterSet_Clear, v_clear) ALIAS(CSharp_CryptoObjectSet_Clear, v_clear)
ALIAS(CSharp_RecordSet_Count, CSharp_CardProfileSet_Count) ALIAS(CSharp_ParameterSet_Count, CSharp_CardProfileSet_Count) ALIAS(CSharp_CryptoObjectSet_Count, CSharp_CardProfileSet_Count)
int CSharp_CardProfileSet_Contains(obj *set, obj *p) { return find_same(set, p) >= 0; }
int CSharp_CardProfileSet_Remove(obj *set, obj *p) { return remove_at(set, find_same(set, p)); }
int CSharp_CryptoObjectSet_Contains(obj *set, obj *c) { return find_i(set, "Identifier", geti(c, "Identifier")) >= 0; }
int CSharp_CryptoObjectSet_Remove(obj *set, obj *c) { return remove_at(set, find_i(set, "Identifier", geti(c, "Identifier"))); }
void CSharp_CryptoObjectSet_Add(obj *set, obj *c) { CSharp_CryptoObjectSet_Remove(set, c); CSharp_RecordSet_Add(set, c); }
int CSharp_RecordSet_Contains(obj *set, const char *id) { return find_s(set, "id", id) >= 0; }
int CSharp_RecordSet_Remove(obj *set, const char *id) { return remove_at(set, find_s(set, "id", id)); }
int CSharp_ParameterSet_Contains(obj *set, const char *key) { return find_s(set, "key", key) >= 0; }
int CSharp_ParameterSet_Remove(obj *set, const char *key) { return remove_at(set, find_s(set, "key", key)); }
obj *CSharp_RecordSet_GetRecord(obj *set, const char *id) {
  int at = find_s(set, "id", id);
  if (at < 0) { fail("InvalidEntryException", "The set holds no such record", TERMINAL_INVALID_USER_ID_ERROR); return NULL; }
  return dup(set->it[at].o);
}
/* every set's iterator walks a list of its items */
ALIAS(CSharp_RecordSet_Iterator, CSharp_StatusSet_Iterator) ALIAS(CSharp_ParameterSet_Iterator, CSharp_StatusSet_Iterator) ALIAS(CSharp_CryptoObjectSet_Iterator, CSharp_StatusSet_Iterator)
ALIAS(CSharp_RecordSetIterator_HasNext, CSharp_StatusSetIterator_HasNext) ALIAS(CSharp_RecordSetIterator_Next, CSharp_StatusSetIterator_Next)
ALIAS(CSharp_ParameterSetIterator_HasNext, CSharp_StatusSetIterator_HasNext) ALIAS(CSharp_ParameterSetIterator_Next, CSharp_StatusSetIterator_Next)
ALIAS(CSharp_CryptoObjectSetIterator_HasNext, CSharp_StatusSetIterator_HasNext) ALIAS(CSharp_CryptoObjectSetIterator_Next, CSharp_StatusSetIterator_Next)
ALIAS(CSharp_UserLogIterator_HasNext, CSharp_StatusSetIterator_HasNext) ALIAS(CSharp_UserLogIterator_Next, CSharp_StatusSetIterator_Next)
static int warning(long value) { return value == 2 || value == 5 || value == 6 || value == 7 || value == 10; }
int CSharp_Status_IsWarning(obj *s) { return warning(geti(s, "value")); }
int CSharp_Status_IsError(obj *s) { return geti(s, "value") != OPERATION_OK && !warning(geti(s, "value")); }
obj *CSharp_StatusSet_WarningsIterator(obj *set) { obj *it = mk(); int k; for (k = 0; k < set->n; k++) if (CSharp_Status_IsWarning(set->it[k].o)) push(it, 0, NULL, set->it[k].o); return it; }

/* records: user data fields are the record's items; biometric data sit under "bio" */
obj *CSharp_Record_GetUserDataNamesList(obj *r) { obj *names = mk(); int k; for (k = 0; k < r->n; k++) push(names, 0, gets_(r->it[k].o, "name"), NULL); return names; }
void CSharp_Record_DeleteUserDataField(obj *r, const char *name) {
  if (!remove_at(r, find_s(r, "name", name))) fail("InvalidEntryException", "The record has no such user data field", DB_FIELD_NAME_NOT_EXIST_IN_RECORD_WARNING);
}
void CSharp_Record_AddBioData(obj *r, obj *b) { CSharp_BioDataVector_Add(list(r, "bio"), b); }
unsigned int CSharp_Record_GetBioDataListSize(obj *r) { return list(r, "bio")->n; }
obj *CSharp_Record_GetBioData(obj *r, unsigned int index) { return in_range(list(r, "bio"), index) ? dup(list(r, "bio")->it[index].o) : NULL; }
void CSharp_Record_RemoveBioData(obj *r, unsigned int index) { v_remove_at(list(r, "bio"), index); }
static void check_record(obj *r, obj *format, obj *result) {
  const char *id = gets_(r, "id"); int k; long bio = list(r, "bio")->n;
  if (geti(format, "RecordIdMaxSize") && strlen(id) > (size_t)geti(format, "RecordIdMaxSize")) status(result, id, RECORD_ID_GREATER_THAN_ID_MAX_SIZE_ERROR);
  if (bio < geti(format, "BioDataMinCount") || (geti(format, "BioDataMaxCount") && bio > geti(format, "BioDataMaxCount"))) status(result, id, BAD_BIOMETRIC_DATA_NUMBER_ERROR);
  if (geti(r, "NoCheckOnTemplate")) status(result, id, NO_CHECK_ON_TEMPLATE_WARNING);
  for (k = 0; k < r->n; k++) {
    int at = find_s(format, "name", gets_(r->it[k].o, "name"));
    if (at < 0) status(result, gets_(r->it[k].o, "name"), BAD_RECORD_FIELD_NAME_WARNING);
    else if (list(r->it[k].o, "value")->n > geti(format->it[at].o, "size")) status(result, gets_(r->it[k].o, "name"), BAD_FIELD_SIZE_WARNING);
  }
  for (k = 0; k < format->n; k++) if (find_s(r, "name", gets_(format->it[k].o, "name")) < 0) status(result, gets_(format->it[k].o, "name"), DB_FIELD_NAME_NOT_EXIST_IN_RECORD_WARNING);
  if (!result->n) status(result, id, OPERATION_OK);
}
obj *CSharp_Record_Check(obj *r, obj *format) { obj *result = mk(); check_record(r, format, result); return result; }
obj *CSharp_RecordSet_Check(obj *set, obj *format, unsigned int max) {
  obj *result = mk(); int k;
  if ((unsigned int)set->n > max) status(result, "", INVALID_PARAMETER_ERROR);
  for (k = 0; k < set->n; k++) check_record(set->it[k].o, format, result);
  return result;
}
obj *CSharp_DatabaseFormat_GetField(obj *f, unsigned int index) { return in_range(f, index) ? dup(f->it[index].o) : NULL; }
obj *CSharp_DatabaseFormat_get_field_by_name(obj *f, const char *name) {
  int at = find_s(f, "name", name);
  if (at < 0) { fail("InvalidEntryException", "The format has no such field", BAD_RECORD_FIELD_NAME_WARNING); return NULL; }
  return dup(f->it[at].o);
}
ALIAS(CSharp_DatabaseFormat_GetFieldsCount, CSharp_CardProfileSet_Count) ALIAS(CSharp_DatabaseFormat_RemoveField, v_remove_at)
char *CSharp_Parameter_DateTimeId_get(void) { return ret_str("datetime"); }
void CSharp_Parameter_SetParameter(obj *p, const char *key, const char *value) { sets(p, "key", key); sets(p, "value", value); }

/* ---- the terminal's own calls ---- */
#define TERMINAL_LIST(N, KEY) obj *CSharp_Terminal_##N(obj *t) { return conn(t) ? dup(list(conn(t), KEY)) : NULL; }
static const char *descriptor(obj *t, const char *name) { int at = find_s(list(t, "descriptors"), "name", name); return at < 0 ? NULL : gets_(list(t, "descriptors")->it[at].o, "value"); }
#define DESCRIPTOR(N, T) T CSharp_Terminal_Get##N(obj *t) { return conn(t) ? (T)atol(descriptor(conn(t), #N)) : 0; }
#define DESCRIPTOR_S(N) char *CSharp_Terminal_Get##N(obj *t) { return conn(t) ? ret_str(descriptor(conn(t), #N)) : NULL; }
DESCRIPTOR(TerminalType, int) DESCRIPTOR(PlatformType, int) DESCRIPTOR(ReaderType, int) DESCRIPTOR(ScreenType, int) DESCRIPTOR(KeyboardType, int)
DESCRIPTOR(BuzzerType, int) DESCRIPTOR(MaxNumberOfUsersPerBase, unsigned int) DESCRIPTOR(SendBufferSize, unsigned int)
DESCRIPTOR(ReceiptBufferSize, unsigned int) DESCRIPTOR_S(EmbeddedMaciVersion) DESCRIPTOR_S(ContactlessVersion) DESCRIPTOR_S(BioApplicationName)
DESCRIPTOR_S(BioApplicationVersion) DESCRIPTOR_S(BioApplicationComment) DESCRIPTOR_S(BioSensorProductInfo) DESCRIPTOR_S(BioSensorSensorInfo)
DESCRIPTOR_S(BioSensorSoftwareInfo) DESCRIPTOR_S(BioSensorVersionInfo)
char *CSharp_Terminal_GetExtendedSerialNumber(obj *t) { return conn(t) ? ret_str(gets_(conn(t), "serial")) : NULL; }
char *CSharp_Terminal_GetDescriptorValue(obj *t, const char *name) {
  if (!conn(t)) return NULL;
  if (!descriptor(conn(t), name)) { fail("MaciArgumentException", "The terminal has no such descriptor", 0); return NULL; }
  return ret_str(descriptor(conn(t), name));
}
obj *CSharp_Terminal_GetDescriptors(obj *t) { obj *names; int k; if (!conn(t)) return NULL; names = mk(); for (k = 0; k < list(conn(t), "descriptors")->n; k++) push(names, 0, gets_(list(conn(t), "descriptors")->it[k].o, "name"), NULL); return names; }
unsigned int CSharp_Terminal_GetDatabaseCount(obj *t) { return conn(t) ? list(conn(t), "databases")->n : 0; }
TERMINAL_LIST(GetPeripherals, "peripherals")
GETTER(Terminal, GetTimeoutInMs, unsigned int, "TimeoutInMs") SETTER(Terminal, SetTimeoutInMs, unsigned int, "TimeoutInMs")
void CSharp_Terminal_RetrieveVersion(obj *t) { conn(t); }
/* a reboot ends the connection; what the terminal stores stays */
void CSharp_Terminal_Reboot(obj *t) { obj *d = conn(t); if (d) { seto(d, "sensor", NULL); sets(d, "screen", ""); seto(t, "device", NULL); } }
void CSharp_Terminal_OpenDistantSession(obj *t) { if (conn(t)) seti(t, "session", 1); }
void CSharp_Terminal_CloseDistantSession(obj *t) {
  if (!conn(t)) return;
  if (!geti(t, "session")) { fail("DistantSessionException", "No distant session is open", TERMINAL_DISTANT_SESSION_REMAINS_CLOSED_ERROR); return; }
  seti(t, "session", 0);
}
obj *CSharp_Terminal_SendCommand(obj *t, obj *command) { if (conn(t)) fail("CommandNotImplementedException", "The simulated terminal takes no raw commands", TERMINAL_CMD_NOT_IMPLEMENTED_ERROR); return NULL; }
obj *CSharp_Terminal_SpecialRequest(obj *t, unsigned int id, obj *data) { return CSharp_Terminal_SendCommand(t, data); }
/* files on the terminal's disk, by name */
static int file_at(obj *d, obj *f) { return find_s(list(d, "files"), "Name", gets_(f, "Name")); }
void CSharp_Terminal_UploadFile(obj *t, obj *f) { obj *d = conn(t); if (d) { remove_at(list(d, "files"), file_at(d, f)); CSharp_FileDetailsPtrVector_Add(list(d, "files"), f); } }
obj *CSharp_Terminal_DownloadFile(obj *t, obj *f) {
  obj *d = conn(t); int at;
  if (!d) return NULL;
  if ((at = file_at(d, f)) < 0) { fail("MaciFileNotFoundException", "No such file on the terminal", TERMINAL_FILE_NOT_FOUND_ERROR); return NULL; }
  return dup(list(d, "files")->it[at].o);
}
void CSharp_Terminal_DeleteFile(obj *t, obj *f) { obj *d = conn(t); if (d && !remove_at(list(d, "files"), file_at(d, f))) fail("MaciFileNotFoundException", "No such file on the terminal", TERMINAL_FILE_NOT_FOUND_ERROR); }
obj *CSharp_Terminal_RetrieveAvailableFiles(obj *t, int type) {
  obj *d = conn(t), *found; int k;
  if (!d) return NULL;
  found = mk();
  for (k = 0; k < list(d, "files")->n; k++) if (geti(list(d, "files")->it[k].o, "FileType") == type) CSharp_FileDetailsPtrVector_Add(found, list(d, "files")->it[k].o);
  return found;
}
obj *CSharp_Terminal_GetDiskContent(obj *t, const char *folder) {
  obj *d = conn(t), *names; int k;
  if (!d) return NULL;
  names = mk();
  for (k = 0; k < list(d, "files")->n; k++) if (!strncmp(gets_(list(d, "files")->it[k].o, "Name"), folder, strlen(folder))) push(names, 0, gets_(list(d, "files")->it[k].o, "Name"), NULL);
  return names;
}
obj *CSharp_Terminal_UpdateSoftware(obj *t, obj *package, int type, int reboot) {
  obj *f, *result;
  if (!conn(t)) return NULL;
  f = CSharp_new_FileDetails__SWIG_1("software", type); set_copy(f, "Data", package);
  CSharp_Terminal_UploadFile(t, f); unref(f);
  result = mk(); status(result, "software", OPERATION_OK);
  if (reboot) CSharp_Terminal_Reboot(t);
  return result;
}
static obj *load_certificates(obj *t, const char *certificate, const char *ca, unsigned int profile) {
  obj *d = conn(t); FILE *a, *b; int ok;
  if (!d) return NULL;
  a = fopen(certificate, "rb"); b = fopen(ca, "rb"); ok = a && b;
  if (a) fclose(a);
  if (b) fclose(b);
  if (ok) { obj *ssl = list(d, "ssl"); sets(ssl, "certificate", certificate); sets(ssl, "ca", ca); seti(ssl, "profile", profile); }
  return CSharp_new_Status__SWIG_1("ssl", ok ? OPERATION_OK : TERMINAL_SOM_FILE_DOES_NOT_EXIST_ERROR);
}
obj *CSharp_Terminal_LoadSSLCertificates__SWIG_1(obj *t, const char *certificate, const char *ca, unsigned int profile) { return load_certificates(t, certificate, ca, profile); }
obj *CSharp_Terminal_LoadSSLCertificates__SWIG_0(obj *t, const char *certificate, const char *ca) { return load_certificates(t, certificate, ca, 0); }
/* job codes: categories by id */
void CSharp_Terminal_AddJobcodeCategories(obj *t, obj *categories) { if (conn(t)) store_all(list(conn(t), "jobcodes"), "Id", categories); }
void CSharp_Terminal_EraseJobcodeCategories(obj *t) { if (conn(t)) v_clear(list(conn(t), "jobcodes")); }
TERMINAL_LIST(RetrieveJobcodeCategoriesIndexes, "jobcodes")
obj *CSharp_Terminal_RetrieveJobcodeCategories(obj *t, obj *ids) { return conn(t) ? pick(list(conn(t), "jobcodes"), "Id", ids) : NULL; }
obj *CSharp_Terminal_RemoveJobcodeCategories(obj *t, obj *ids) {
  obj *d = conn(t), *result; int k; char id[16];
  if (!d) return NULL;
  result = mk();
  for (k = 0; k < ids->n; k++) {
    snprintf(id, sizeof id, "%ld", ids->it[k].i);
    status(result, id, remove_at(list(d, "jobcodes"), find_i(list(d, "jobcodes"), "Id", ids->it[k].i)) ? OPERATION_OK : INVALID_PARAMETER_ERROR);
  }
  return result;
}
/* a user is in a job code when the code is in a category and the user is in one of the terminal's databases */
int CSharp_Terminal_CheckUserInJobcode(obj *t, const char *user, unsigned int code) {
  obj *d = conn(t); int k, in_category = 0, in_database = 0;
  if (!d) return 0;
  for (k = 0; k < list(d, "jobcodes")->n; k++) in_category |= has_number(list(list(d, "jobcodes")->it[k].o, "Codes"), code);
  for (k = 0; k < list(d, "databases")->n; k++) in_database |= find_s(list(d, "databases")->it[k].o, "id", user) >= 0;
  return in_category && in_database;
}
/* a factory reset empties what each category names on the terminal */
static const char *factory[] = { "parameters", "clock", "ip_settings", "SerialSettings", "WifiSettings", "video_phone", "crypto", "passwords",
  "ssl", "stolen_cards", "jobcodes", "schedules", "holidays", "door", "authorized_ips", "log", "passphrases", "languages", "files",
  "databases", "white_list", "messages", "vip_list", "events", "mifare_keys", "desfire_keys" };
void CSharp_Terminal_FactoryReset(obj *t, obj *settings) {
  obj *d = conn(t); int k;
  if (!d) return;
  for (k = 0; k < settings->n; k++) {
    item *x;
    if (settings->it[k].i < 0 || settings->it[k].i > 25) { fail("MaciArgumentException", "No such factory setting", INVALID_PARAMETER_ERROR); return; }
    x = slot(d, factory[settings->it[k].i]); x->i = 0; free(x->s); x->s = NULL; unref(x->o); x->o = NULL;
    if (settings->it[k].i == 14) v_clear(list(d, "authorized_ip_ranges"));
  }
}

/* ---- database calls ---- */
static obj *db_of(obj *p) { return database(p, geti(p, "db")); }
unsigned int CSharp_DatabaseProxy_GetDatabaseId(obj *p) { return geti(p, "db"); }
int CSharp_DatabaseProxy_IsValid(obj *p) { obj *t = conn(p); return t && find_i(list(t, "databases"), "id", geti(p, "db")) >= 0; }
unsigned int CSharp_DatabaseProxy_GetFieldCount(obj *p) { obj *db = db_of(p); return db ? geto(db, "format")->n : 0; }
unsigned int CSharp_DatabaseProxy_GetMaxRecords(obj *p) { obj *db = db_of(p); return db ? geti(db, "max") : 0; }
unsigned int CSharp_DatabaseProxy_GetMaxBioDataCount(obj *p) { obj *db = db_of(p); return db ? geti(geto(db, "format"), "BioDataMaxCount") : 0; }
char *CSharp_DatabaseProxy_GetTimestamp(obj *p) { obj *db = db_of(p); return db ? ret_str(gets_(db, "timestamp")) : NULL; }
void CSharp_DatabaseProxy_EraseDatabase(obj *p) { obj *db = db_of(p); if (db) { v_clear(db); touch(conn(p), db); } }
void CSharp_DatabaseProxy_DestroyDatabase(obj *p) { if (db_of(p)) remove_at(list(conn(p), "databases"), find_i(list(conn(p), "databases"), "id", geti(p, "db"))); }
obj *CSharp_DatabaseProxy_GetUsersDetailedStatus(obj *p) {
  obj *db = db_of(p), *s;
  if (!db) return NULL;
  s = CSharp_new_Ma5gUsersDetailedStatus();
  seti(s, "AllUsersDbCapacity", geti(db, "max")); seti(s, "AllUsersDbSize", db->n);
  seti(s, "EnrolledDbCapacity", geti(db, "max")); seti(s, "EnrolledUsersDbSize", db->n);
  seto(p, "users_status", s); unref(s);
  return s;
}
/* field 0 is the record id, field n the n-th field of the database format */
static obj *field_value(obj *db, obj *r, unsigned int field) {
  obj *format = geto(db, "format"); int at;
  if (field == 0) return bytes((const unsigned char *)gets_(r, "id"), strlen(gets_(r, "id")));
  if (field > (unsigned int)format->n) { fail("DatabaseException", "No such field", INVALID_PARAMETER_ERROR); return NULL; }
  at = find_s(r, "name", gets_(format->it[field - 1].o, "name"));
  return at < 0 ? mk() : dup(geto(r->it[at].o, "value"));
}
obj *CSharp_DatabaseProxy_RetrievePublicFieldByUserIndex(obj *p, unsigned int index, unsigned int field) { obj *db = db_of(p); return db && in_range(db, index) ? field_value(db, db->it[index].o, field) : NULL; }
obj *CSharp_DatabaseProxy_RetrievePublicFieldByUserId(obj *p, const char *id, unsigned int field) {
  obj *db = db_of(p); int at;
  if (!db) return NULL;
  if ((at = find_s(db, "id", id)) < 0) { fail("DatabaseException", "No such user", TERMINAL_INVALID_USER_ID_ERROR); return NULL; }
  return field_value(db, db->it[at].o, field);
}
obj *CSharp_DatabaseProxy_RetrieveAllPublicFields(obj *p, unsigned int field) {
  obj *db = db_of(p), *set; int k;
  if (!db) return NULL;
  set = mk();
  for (k = 0; k < db->n; k++) {
    obj *r = CSharp_new_Record__SWIG_1(gets_(db->it[k].o, "id")), *v = field ? field_value(db, db->it[k].o, field) : NULL;
    if (field && !v) { unref(r); unref(set); return NULL; }
    if (v) CSharp_Record_SetUserDataField(r, gets_(geto(db, "format")->it[field - 1].o, "name"), v);
    push(set, 0, NULL, r); unref(r); unref(v);
  }
  return set;
}
/* each record of the set is filled from the database */
obj *CSharp_DatabaseProxy_RetrieveUsers(obj *p, obj *set) {
  obj *db = db_of(p), *result; int k, at;
  if (!db) return NULL;
  result = mk();
  for (k = 0; k < set->n; k++) {
    at = find_s(db, "id", gets_(set->it[k].o, "id"));
    if (at >= 0) { obj *c = dup(db->it[at].o); unref(set->it[k].o); set->it[k].o = c; }
    status(result, gets_(set->it[k].o, "id"), at >= 0 ? OPERATION_OK : TERMINAL_INVALID_USER_ID_ERROR);
  }
  return result;
}
obj *CSharp_DatabaseProxy_UpdatePublicFields(obj *p, obj *set) {
  obj *db = db_of(p), *result; int k, j, at;
  if (!db) return NULL;
  result = mk();
  for (k = 0; k < set->n; k++) {
    obj *r = set->it[k].o;
    if ((at = find_s(db, "id", gets_(r, "id"))) >= 0) for (j = 0; j < r->n; j++) CSharp_Record_SetUserDataField(db->it[at].o, gets_(r->it[j].o, "name"), geto(r->it[j].o, "value"));
    status(result, gets_(r, "id"), at >= 0 ? OPERATION_OK : TERMINAL_INVALID_USER_ID_ERROR);
  }
  if (set->n) touch(conn(p), db);
  return result;
}
/* records are added, or replace the stored ones of the same id */
obj *CSharp_DatabaseProxy_UpdateTerminal(obj *p, obj *set) {
  obj *db = db_of(p), *result; int k;
  if (!db) return NULL;
  result = mk();
  for (k = 0; k < set->n; k++) {
    remove_at(db, find_s(db, "id", gets_(set->it[k].o, "id")));
    status(result, gets_(set->it[k].o, "id"), add_record(conn(p), db, set->it[k].o, LOG_ACTION_ADD_USER));
  }
  return result;
}
void CSharp_DatabaseProxy_AddDynamicMessages(obj *p, obj *messages) {
  obj *db = db_of(p); int k;
  if (!db) return;
  for (k = 0; k < messages->n; k++) {
    remove_at(list(db, "messages"), find_s(list(db, "messages"), "RecordId", gets_(messages->it[k].o, "RecordId")));
    CSharp_DynamicMessageVector_Add(list(db, "messages"), messages->it[k].o);
  }
}
void CSharp_DatabaseProxy_RemoveDynamicMessages(obj *p, obj *ids) { obj *db = db_of(p); int k; if (db) for (k = 0; k < ids->n; k++) remove_at(list(db, "messages"), find_s(list(db, "messages"), "RecordId", ids->it[k].s)); }
obj *CSharp_DatabaseProxy_RetrieveDynamicMessages(obj *p, obj *ids) {
  obj *db = db_of(p), *found; int k, at;
  if (!db) return NULL;
  found = mk();
  for (k = 0; k < ids->n; k++) if ((at = find_s(list(db, "messages"), "RecordId", ids->it[k].s)) >= 0) CSharp_DynamicMessageVector_Add(found, list(db, "messages")->it[at].o);
  return found;
}
obj *CSharp_DatabaseProxy_RetrieveRecordIdsWithDynamicMessage(obj *p) {
  obj *db = db_of(p), *ids; int k;
  if (!db) return NULL;
  ids = mk();
  for (k = 0; k < list(db, "messages")->n; k++) push(ids, 0, gets_(list(db, "messages")->it[k].o, "RecordId"), NULL);
  return ids;
}

/* ---- log: criteria, erasure, information, serialisation ---- */
#define LOG_CAPACITY 100000
#define CRITERION(N, T) GETTER(Criteria, Get##N, T, #N) GETTER(Criteria, Is##N##Set, int, #N "_set") \
  void CSharp_Criteria_Set##N(obj *c, T v) { seti(c, #N, v); seti(c, #N "_set", 1); }
#define CRITERION_S(N) GETTER_S(Criteria, Get##N, #N) GETTER(Criteria, Is##N##Set, int, #N "_set") \
  void CSharp_Criteria_Set##N(obj *c, const char *v) { sets(c, #N, v); seti(c, #N "_set", 1); }
CRITERION(AccessLineOffset, int) CRITERION(AccessNbLine, int) CRITERION(ActionStatus, int) CRITERION(DbLineOffset, int) CRITERION(DbNbLine, int)
CRITERION(Filter, int) CRITERION(LogAction, int) CRITERION(LogLineOffset, int) CRITERION(LogNbLine, int) CRITERION(PhotoStatus, int)
CRITERION_S(DateFrom) CRITERION_S(DateTo) CRITERION_S(UserId)
GETTER_O(Criteria, GetDbPattern, "DbPattern") GETTER(Criteria, IsDbPatternSet, int, "DbPattern_set")
void CSharp_Criteria_SetDbPattern(obj *c, obj *v) { set_copy(c, "DbPattern", v); seti(c, "DbPattern_set", 1); }
void CSharp_LogProxy_EraseLog(obj *lp) { obj *t = conn(lp); if (t) v_clear(list(t, "log")); }
ALIAS(CSharp_LogProxy_EraseLogLegacy, CSharp_LogProxy_EraseLog)
obj *CSharp_LogProxy_GetAvailableLogFields(obj *lp) {
  obj *t = conn(lp), *names; int k, j;
  if (!t) return NULL;
  names = mk();
  for (k = 0; k < list(t, "log")->n; k++)
    for (j = 0; j < list(t, "log")->it[k].o->np; j++) if (index_of(names, list(t, "log")->it[k].o->p[j].key, 0) < 0) push(names, 0, list(t, "log")->it[k].o->p[j].key, NULL);
  return names;
}
obj *CSharp_LogProxy_RetrieveLogInformation(obj *lp, obj *criteria) {
  obj *found = CSharp_LogProxy_RetrieveLogs(lp, criteria, NULL), *info;
  if (!found) return NULL;
  info = CSharp_new_Ma5gLogInformation(); seti(info, "Size", found->n); seti(info, "Capacity", LOG_CAPACITY); unref(found);
  seto(lp, "information", info); unref(info);
  return info;
}
static obj *entries_of_type(obj *li, int type) { obj *it = mk(), *all = mk(); int k; for (k = 0; k < li->n; k++) if (geti(li->it[k].o, "type") == type) push(all, 0, NULL, li->it[k].o); seto(it, "entries", all); unref(all); return it; }
obj *CSharp_LogInterpreter_AuthenticationIterator(obj *li) { return entries_of_type(li, 1); }
obj *CSharp_LogInterpreter_IdentificationIterator(obj *li) { return entries_of_type(li, 2); }
static void line_of(obj *e, char *buf, size_t size, int xml) {
  snprintf(buf, size, xml ? "<entry date=\"%s\" user=\"%s\" action=\"%ld\" status=\"%ld\"/>\n" : "%s;%s;%ld;%ld\n",
           gets_(e, "date"), gets_(e, "user"), geti(e, "action"), geti(e, "status"));
}
static obj *serialise(obj *li, int xml) {
  char buf[512]; obj *out = mk(); int k; size_t j;
  if (xml) for (j = 0; j < 5; j++) push(out, "<log>"[j], NULL, NULL);
  for (k = 0; k < li->n; k++) { line_of(li->it[k].o, buf, sizeof buf, xml); for (j = 0; buf[j]; j++) push(out, (unsigned char)buf[j], NULL, NULL); }
  if (xml) for (j = 0; j < 6; j++) push(out, "</log>"[j], NULL, NULL);
  return out;
}
obj *CSharp_LogInterpreter_SerializeAsText(obj *li, int format) { return serialise(li, 0); }
obj *CSharp_LogInterpreter_SerializeAsXml(obj *li) { return serialise(li, 1); }
obj *CSharp_LogInterpreter_GetLogAsRawBinary(obj *li) {
  char buf[512]; obj *lines = mk(); int k;
  for (k = 0; k < li->n; k++) { obj *b; line_of(li->it[k].o, buf, sizeof buf, 0); b = bytes((const unsigned char *)buf, strlen(buf)); push(lines, 0, NULL, b); unref(b); }
  return lines;
}

/* ---- user log files: entries are byte strings, a pattern selects those that hold it ---- */
obj *CSharp_Terminal_CreateUserLogProxy(obj *t, const char *name) { obj *p = proxy(t); if (p) sets(p, "name", name); return p; }
static obj *user_log(obj *p, int must_exist) {
  obj *t = conn(p); int at;
  if (!t) return NULL;
  if ((at = find_s(list(t, "user_logs"), "name", gets_(p, "name"))) >= 0) return list(t, "user_logs")->it[at].o;
  if (must_exist) fail("TerminalLogsException", "The log file does not exist", TERMINAL_LOG_FILE_NOT_EXIST_ERROR);
  return NULL;
}
void CSharp_UserLogProxy_CreateLogFile(obj *p, unsigned int size) {
  obj *f;
  if (!conn(p)) return;
  if (user_log(p, 0)) { fail("TerminalLogsException", "The log file already exists", TERMINAL_LOG_FILE_ALREADY_EXIST_ERROR); return; }
  f = mk(); sets(f, "name", gets_(p, "name")); seti(f, "max", size); push(list(conn(p), "user_logs"), 0, NULL, f); unref(f);
}
void CSharp_UserLogProxy_DeleteLogFile(obj *p) { obj *f = user_log(p, 1); if (f) remove_at(list(conn(p), "user_logs"), find_s(list(conn(p), "user_logs"), "name", gets_(p, "name"))); }
obj *CSharp_UserLogProxy_AddLogEntries(obj *p, obj *entries) {
  obj *f = user_log(p, 1), *result; int k;
  if (!f) return NULL;
  result = mk();
  for (k = 0; k < entries->n; k++) {
    int full = f->n >= geti(f, "max");
    if (!full) CSharp_ByteVectorVector_Add(f, entries->it[k].o);
    status(result, gets_(p, "name"), full ? TERMINAL_LOG_FILE_IS_FULL_ERROR : OPERATION_OK);
  }
  return result;
}
static int holds(obj *entry, obj *pattern) {
  int k, j;
  if (!pattern || !pattern->n) return 1;
  for (k = 0; k + pattern->n <= entry->n; k++) { for (j = 0; j < pattern->n && entry->it[k + j].i == pattern->it[j].i; j++); if (j == pattern->n) return 1; }
  return 0;
}
obj *CSharp_UserLogProxy_RetrieveLogEntries(obj *p, unsigned int offset, unsigned int max, obj *pattern) {
  obj *f = user_log(p, 1), *it; int k; unsigned int seen = 0;
  if (!f) return NULL;
  it = mk();
  for (k = 0; k < f->n && (unsigned int)it->n < max; k++) if (holds(f->it[k].o, pattern) && seen++ >= offset) push(it, 0, NULL, f->it[k].o);
  return it;
}
unsigned int CSharp_UserLogProxy_RetrieveNumberOfLogEntries(obj *p, obj *pattern) { obj *f = user_log(p, 1); int k, n = 0; if (f) for (k = 0; k < f->n; k++) n += holds(f->it[k].o, pattern); return n; }

/* ---- external links: access grants and data sent to the controller are kept on the terminal ---- */
ALIAS(CSharp_Terminal_CreateExternalLinks, proxy)
void CSharp_ExternalLinks_GrantAccess(obj *l, int port, unsigned int duration) {
  obj *t = conn(l), *g;
  if (!t) return;
  g = mk(); seti(g, "port", port); seti(g, "duration", duration); push(list(t, "access_grants"), 0, NULL, g); unref(g);
  log_action(t, LOG_ACTION_USER_CONTROL_SUCCESSFUL, "", 1);
}
void CSharp_ExternalLinks_SendData(obj *l, obj *data) { obj *t = conn(l); if (t) CSharp_ByteVectorVector_Add(list(t, "sent_data"), data); }

/* ---- configuration kept on the terminal ---- */
#define SETTINGS(N, KEY) obj *CSharp_ConfigProxy_Retrieve##N(obj *cp) { return conn(cp) ? dup(list(conn(cp), KEY)) : NULL; } \
  void CSharp_ConfigProxy_Update##N(obj *cp, obj *s) { if (conn(cp)) { set_copy(conn(cp), KEY, s); log_action(conn(cp), LOG_ACTION_SETTINGS_CHANGED, "", 1); } }
SETTINGS(WifiSettings, "WifiSettings") SETTINGS(SerialCommunicationSettings, "SerialSettings")
obj *CSharp_ConfigProxy_RetrieveVideoPhoneConfiguration(obj *cp) { return conn(cp) ? dup(list(conn(cp), "video_phone")) : NULL; }
void CSharp_ConfigProxy_LoadVideoPhoneConfiguration(obj *cp, obj *v) { if (conn(cp)) set_copy(conn(cp), "video_phone", v); }
/* the networks in reach: the one the terminal is set to join, once it is named */
obj *CSharp_ConfigProxy_ScanWifiNetworks(obj *cp) {
  obj *t = conn(cp), *found;
  if (!t) return NULL;
  found = mk();
  if (*gets_(list(t, "WifiSettings"), "SSID")) CSharp_WifiSettingsVector_Add(found, list(t, "WifiSettings"));
  return found;
}
/* IP settings by channel and version; the address is the one the terminal answers on until set */
obj *CSharp_ConfigProxy_RetrieveIpSettings(obj *cp, int channel, int version) {
  obj *t = conn(cp), *s; int k;
  if (!t) return NULL;
  for (k = 0; k < list(t, "ip_settings")->n; k++) {
    s = list(t, "ip_settings")->it[k].o;
    if (geti(s, "IpChannel") == channel && geti(s, "IpVersion") == version) return dup(s);
  }
  s = mk(); seti(s, "IpChannel", channel); seti(s, "IpVersion", version); sets(s, "IpAddress", "127.0.0.1");
  return s;
}
void CSharp_ConfigProxy_UpdateIpSettings(obj *cp, obj *s) {
  obj *t = conn(cp), *all; int k;
  if (!t) return;
  all = list(t, "ip_settings");
  for (k = 0; k < all->n; k++) if (geti(all->it[k].o, "IpChannel") == geti(s, "IpChannel") && geti(all->it[k].o, "IpVersion") == geti(s, "IpVersion")) { drop(all, k); break; }
  CSharp_RecordSet_Add(all, s);
  log_action(t, LOG_ACTION_SETTINGS_CHANGED, "", 1);
}
void CSharp_ConfigProxy_AddAuthorizedIp(obj *cp, const char *ip) { obj *t = conn(cp); if (t && index_of(list(t, "authorized_ips"), ip, 0) < 0) push(list(t, "authorized_ips"), 0, ip, NULL); }
void CSharp_ConfigProxy_DeleteAuthorizedIp(obj *cp, const char *ip) {
  obj *t = conn(cp);
  if (t && !CSharp_StringVector_Remove(list(t, "authorized_ips"), ip)) fail("MaciArgumentException", "The address is not authorised", INVALID_PARAMETER_ERROR);
}
obj *CSharp_ConfigProxy_RetrieveAuthorizedIps(obj *cp, int version) {
  obj *t = conn(cp), *found; int k;
  if (!t) return NULL;
  found = mk();
  for (k = 0; k < list(t, "authorized_ips")->n; k++) if ((strchr(list(t, "authorized_ips")->it[k].s, ':') != NULL) == (version == 2)) push(found, 0, list(t, "authorized_ips")->it[k].s, NULL);
  return found;
}
void CSharp_ConfigProxy_AddAuthorizedIpRanges(obj *cp, obj *ranges) { obj *t = conn(cp); int k; if (t) for (k = 0; k < ranges->n; k++) if (find_same(list(t, "authorized_ip_ranges"), ranges->it[k].o) < 0) CSharp_IpRangeVector_Add(list(t, "authorized_ip_ranges"), ranges->it[k].o); }
void CSharp_ConfigProxy_DeleteAuthorizedIpRanges(obj *cp, obj *ranges) { obj *t = conn(cp); int k; if (t) for (k = 0; k < ranges->n; k++) remove_at(list(t, "authorized_ip_ranges"), find_same(list(t, "authorized_ip_ranges"), ranges->it[k].o)); }
obj *CSharp_ConfigProxy_RetrieveAuthorizedIpRanges(obj *cp, int version) {
  obj *t = conn(cp), *found; int k;
  if (!t) return NULL;
  found = mk();
  for (k = 0; k < list(t, "authorized_ip_ranges")->n; k++) {
    obj *r = list(t, "authorized_ip_ranges")->it[k].o;
    if ((strchr(gets_(r, "StartIp"), ':') != NULL) == (version == 2)) CSharp_IpRangeVector_Add(found, r);
  }
  return found;
}
/* configuration events by their log action; an empty list asks for all */
void CSharp_ConfigProxy_UpdateConfigurationEvents(obj *cp, obj *events) { if (conn(cp)) store_all(list(conn(cp), "events"), "EventId", events); }
obj *CSharp_ConfigProxy_RetrieveConfigurationEvents(obj *cp, obj *actions) {
  obj *t = conn(cp), *found; int k;
  if (!t) return NULL;
  found = mk();
  for (k = 0; k < list(t, "events")->n; k++)
    if (!actions->n || has_number(actions, geti(list(t, "events")->it[k].o, "EventId"))) CSharp_ConfigurationEventVector_Add(found, list(t, "events")->it[k].o);
  return found;
}
/* the registry is the terminal's parameters; a file holds those whose key starts with its name */
obj *CSharp_ConfigProxy_RetrieveAllRegistryKeys(obj *cp, obj *set) {
  obj *t = conn(cp), *result; int k;
  if (!t) return NULL;
  result = mk(); v_clear(set);
  for (k = 0; k < list(t, "parameters")->n; k++) { CSharp_ParameterSet_Add(set, list(t, "parameters")->it[k].o); status(result, gets_(list(t, "parameters")->it[k].o, "key"), OPERATION_OK); }
  return result;
}
static obj *registry_file(obj *cp, const char *name, int values) {
  obj *t = conn(cp), *out; int k; char buf[512]; size_t j;
  if (!t) return NULL;
  out = mk();
  for (k = 0; k < list(t, "parameters")->n; k++) {
    obj *p = list(t, "parameters")->it[k].o;
    if (strncmp(gets_(p, "key"), name, strlen(name))) continue;
    snprintf(buf, sizeof buf, values ? "%s=%s\n" : "%s\n", gets_(p, "key"), gets_(p, "value"));
    for (j = 0; buf[j]; j++) push(out, (unsigned char)buf[j], NULL, NULL);
  }
  if (!out->n) { unref(out); fail("MaciFileNotFoundException", "No such registry file", TERMINAL_FILE_NOT_FOUND_ERROR); return NULL; }
  return out;
}
obj *CSharp_ConfigProxy_RetrieveRegistryFile(obj *cp, const char *name) { return registry_file(cp, name, 1); }
obj *CSharp_ConfigProxy_RetrieveRegistryFileDescription(obj *cp, const char *name) { return registry_file(cp, name, 0); }
/* the time zones the terminal's clock knows, read from the system's zone list */
obj *CSharp_ConfigProxy_RetrievePredefinedTimeZoneList(obj *cp) {
  obj *zones; FILE *f; char line[256], name[128];
  if (!conn(cp)) return NULL;
  zones = mk();
  if ((f = fopen("/usr/share/zoneinfo/zone1970.tab", "r"))) {
    while (fgets(line, sizeof line, f)) if (line[0] != '#' && sscanf(line, "%*s %*s %127s", name) == 1) push(zones, 0, name, NULL);
    fclose(f);
  }
  return zones;
}

/* ---- biometric settings belong to the terminal ---- */
#define BIO_SETTING(N, T) T CSharp_BioManager_Get##N(obj *bm) { return conn(bm) ? (T)geti(conn(bm), #N) : 0; } \
  void CSharp_BioManager_Set##N(obj *bm, T v) { if (conn(bm)) seti(conn(bm), #N, v); }
BIO_SETTING(AcquireDuressFinger, int) BIO_SETTING(AcquisitionQualityThreshold, unsigned int) BIO_SETTING(BioPresenceDetectionMode, unsigned int)
BIO_SETTING(BiometricCoder, int) BIO_SETTING(ExportFingerprintQuality, int) BIO_SETTING(FFDSecurityLevel, int) BIO_SETTING(FVPSecurityLevel, int)
BIO_SETTING(FingerprintLatentDetection, int) BIO_SETTING(SecurityLevelCompatibility, int)
obj *CSharp_BioManager_Acquire(obj *bm, int format, unsigned int export_size, unsigned int count, int type, unsigned int timeout) {
  obj *t = conn(bm), *result, *finger, *r, *b;
  if (!t) return NULL;
  result = mk(); finger = geto(t, "sensor");
  if (!finger) { seti(result, "status", BIO_TIMEOUT); return result; }
  r = mk(); b = CSharp_new_BioData__SWIG_2(finger, 0, format, 0);
  CSharp_Record_AddBioData(r, b); seto(result, "record", r); seti(result, "status", BIO_SUCCESS);
  unref(b); unref(r);
  return result;
}
obj *CSharp_BioManager_Verify(obj *bm, obj *record, unsigned int threshold, int return_score, unsigned int timeout) {
  obj *t = conn(bm), *result, *finger; long best, s; int k, hit;
  if (!t) return NULL;
  result = mk(); finger = geto(t, "sensor");
  if (!finger) { seti(result, "status", BIO_TIMEOUT); return result; }
  best = score(finger, geto(record, "template"));
  for (k = 0; k < list(record, "bio")->n; k++) if ((s = score(finger, geto(list(record, "bio")->it[k].o, "Data"))) > best) best = s;
  hit = best > 0 && best >= threshold;
  seti(result, "status", hit ? BIO_SUCCESS : BIO_NO_HIT); seti(result, "score", return_score ? best : 0);
  log_action(t, hit ? LOG_ACTION_USER_CONTROL_SUCCESSFUL : LOG_ACTION_BIOMETRIC_MISMATCH, gets_(record, "id"), hit);
  return result;
}

/* ---- keys and crypto objects ---- */
#define LOAD_KEYS(N, KEY, ID) void CSharp_KeyManagementSystem_Load##N##Keys(obj *kms, obj *keys) { if (conn(kms)) store_all(list(conn(kms), KEY), ID, keys); }
LOAD_KEYS(Desfire, "desfire_keys", "KeyId") LOAD_KEYS(Iclass, "iclass_keys", "PageIndex") LOAD_KEYS(L1, "l1_keys", "SectorIndex")
LOAD_KEYS(Rsa, "rsa_keys", "Index") LOAD_KEYS(UsbScript, "usb_script_keys", "Index")
static const char *contactless_keys[] = { "mifare_keys", "desfire_keys", "iclass_keys", "l1_keys" };
void CSharp_KeyManagementSystem_ResetContactlessKeys(obj *kms, obj *types) { obj *t = conn(kms); int k; if (t) for (k = 0; k < types->n; k++) v_clear(list(t, contactless_keys[types->it[k].i & 3])); }
void CSharp_KeyManagementSystem_ResetPassword(obj *kms, unsigned int id) { obj *t = conn(kms); if (t) remove_at(list(t, "passwords"), find_i(list(t, "passwords"), "id", id)); }
void CSharp_KeyManagementSystem_ChangePassphrase(obj *kms, int id, const char *value) {
  obj *t = conn(kms), *p;
  if (!t) return;
  remove_at(list(t, "passphrases"), find_i(list(t, "passphrases"), "id", id));
  p = mk(); seti(p, "id", id); sets(p, "value", value); push(list(t, "passphrases"), 0, NULL, p); unref(p);
}
void CSharp_KeyManagementSystem_ResetPassphrase(obj *kms, int id) { obj *t = conn(kms); if (t) remove_at(list(t, "passphrases"), find_i(list(t, "passphrases"), "id", id)); }
void CSharp_KeyManagementSystem_SetTerminalKey(obj *kms, obj *key) { if (conn(kms)) set_copy(conn(kms), "terminal_key", key); }
obj *CSharp_KeyManagementSystem_SendCryptoObjects(obj *kms, obj *set) {
  obj *t = conn(kms), *result; int k; char id[16];
  if (!t) return NULL;
  result = mk();
  for (k = 0; k < set->n; k++) {
    CSharp_CryptoObjectSet_Add(list(t, "crypto"), set->it[k].o);
    snprintf(id, sizeof id, "%ld", geti(set->it[k].o, "Identifier")); status(result, id, OPERATION_OK);
  }
  return result;
}
static obj *crypto_object(obj *t, unsigned int id) {
  int at = find_i(list(t, "crypto"), "Identifier", id);
  if (at < 0) fail("SecurityException", "No such crypto object", TERMINAL_SOM_KEY_DOES_NOT_EXIST_ERROR);
  return at < 0 ? NULL : list(t, "crypto")->it[at].o;
}
obj *CSharp_KeyManagementSystem_RetrieveCryptoObject(obj *kms, unsigned int id) { obj *t = conn(kms), *c = t ? crypto_object(t, id) : NULL; return c ? dup(c) : NULL; }
/* the object's data is the key: each byte is combined with it, so the same call undoes it */
obj *CSharp_KeyManagementSystem_PerformCryptoOperation(obj *kms, int operation, int algorithm, unsigned int id, obj *data) {
  obj *t = conn(kms), *c = t ? crypto_object(t, id) : NULL, *key, *out; int k;
  if (!c) return NULL;
  if (!geti(c, "ExecuteAccessRight")) { fail("SecurityException", "The crypto object may not be executed", TERMINAL_SOM_ACCESS_DENIED_ERROR); return NULL; }
  key = list(c, "Data"); out = mk();
  for (k = 0; k < data->n; k++) push(out, data->it[k].i ^ (key->n ? key->it[k % key->n].i : 0), NULL, NULL);
  return out;
}

/* ---- door and holiday schedules ---- */
void CSharp_ScheduleManager_StoreDoorOpenSchedule(obj *sm, obj *s) { if (conn(sm)) set_copy(conn(sm), "door", s); }
obj *CSharp_ScheduleManager_RetrieveDoorOpenSchedule(obj *sm) { return conn(sm) ? dup(list(conn(sm), "door")) : NULL; }
void CSharp_ScheduleManager_DeleteDoorOpenSchedule(obj *sm) { if (conn(sm)) seto(conn(sm), "door", NULL); }
void CSharp_ScheduleManager_StoreHolidaySchedule(obj *sm, obj *schedules) { obj *t = conn(sm); if (t) store_all(list(t, "holidays"), "ScheduleIndex", schedules); }
obj *CSharp_ScheduleManager_RetrieveHolidayScheduleByIndex(obj *sm, obj *indexes) { obj *t = conn(sm); return t ? pick(list(t, "holidays"), "ScheduleIndex", indexes) : NULL; }
void CSharp_ScheduleManager_DeleteHolidaySchedule(obj *sm, obj *indexes) { obj *t = conn(sm); if (t) forget(list(t, "holidays"), "ScheduleIndex", indexes); }

/* ---- card erasure, special cards, keypad ---- */
void CSharp_Encoder_EraseCard(obj *enc, obj *set) {
  obj *t = conn(enc), *memory; int k; long b;
  if (!t) return;
  memory = geto(card(t), "memory");
  for (k = 0; k < set->n; k++) {
    obj *p = set->it[k].o;
    if (geti(p, "type") != MIFARE_PROFILE) { fail("EncoderException", "Only Mifare profiles can be erased", INVALID_PARAMETER_ERROR); return; }
    if (!unlocked(t, p)) return;
    for (b = 16 * geti(p, "start"); b < 16 * (geti(p, "start") + geti(p, "blocks")); b++) memory->it[b].i = 0;
  }
}
void CSharp_Encoder_ProcessSpecialCard(obj *enc, int type) { if (conn(enc)) fail("EncoderException", "The card on the encoder is no special card", INVALID_PARAMETER_ERROR); }
/* the prompt goes on the screen; the key pressed is taken from the keypad's queue */
char *CSharp_UserInterface_ReadKey(obj *ui, const char *prompt, unsigned int timeout) {
  obj *t = conn(ui), *keys; char *key;
  if (!t) return NULL;
  sets(t, "screen", prompt); keys = list(t, "keys");
  if (!keys->n) { fail("OperationTimeoutException", "No key was pressed", TERMINAL_OPERATION_TIMEOUT_ERROR); return NULL; }
  key = ret_str(keys->it[0].s); drop(keys, 0);
  return key;
}
