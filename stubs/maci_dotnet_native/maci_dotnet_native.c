/*
 * Stand-in for the native MACI library (maci_dotnet_native) behind 003's maci_dotnet_nativePINVOKE.
 * The real library drives a biometric access terminal over the network; this one keeps a simulated
 * terminal in memory, created by each Terminal object and reachable once it is connected to
 * 127.0.0.1 or localhost: its user databases, transaction log, parameters, clock, access
 * schedules, passwords, Mifare keys, the 1K Mifare card lying on its encoder, its fingerprint
 * sensor and its language files. Only the entry points the binding's jobs call are here; the
 * others stay absent (P/Invoke binds each one when it is first called).
 * Objects are reference counted, as the shared pointers the wrappers upcast. Errors go back
 * through the callbacks the binding registers, naming the MACI exception class to raise.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct obj obj;
typedef struct { long i; char *s; obj *o; } item;
typedef struct { const char *key; item v; } prop;
struct obj { int refs; int np; prop p[24]; int n, cap; item *it; };

/* values shared with the binding's enums */
enum { OPERATION_OK = 0, INVALID_PARAMETER_ERROR = 12, TERMINAL_SOM_KEY_NOT_FOUND_ERROR = 31,
       TERMINAL_SOM_ACCESS_DENIED_ERROR = 34, TERMINAL_INVALID_USER_ID_ERROR = 45,
       TERMINAL_USER_ALREADY_ENROLLED_ERROR = 49, TERMINAL_BASE_FULL_ERROR = 51,
       TERMINAL_BASE_NOT_FOUND_ERROR = 52, TERMINAL_BASE_ALREADY_EXISTS_ERROR = 53 };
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
  if (o->np == 24) abort();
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

/* ---- vectors: numbers (i), strings (s) or objects (o) ---- */
#define VECTOR(V, T, GET, ADD, COPY)                                                       \
  obj *CSharp_new_##V##__SWIG_0(void) { return mk(); }                                    \
  unsigned int CSharp_##V##_size(obj *v) { return v->n; }                                 \
  void CSharp_##V##_Add(obj *v, T x) { ADD; }                                             \
  T CSharp_##V##_getitem(obj *v, int index) { return in_range(v, index) ? GET : 0; }      \
  T CSharp_##V##_getitemcopy(obj *v, int index) { return in_range(v, index) ? COPY : 0; } \
  ALIAS(CSharp_delete_##V, CSharp_delete_object)
#define NUMBERS(V, T) VECTOR(V, T, (T)v->it[index].i, push(v, x, NULL, NULL), (T)v->it[index].i)
#define OBJECTS(V) VECTOR(V, obj *, v->it[index].o, { obj *c = dup(x); push(v, 0, NULL, c); unref(c); }, dup(v->it[index].o))
NUMBERS(ByteVector, unsigned char)
NUMBERS(UnsignedIntVector, unsigned int)
VECTOR(StringVector, char *, ret_str(v->it[index].s), push(v, 0, x, NULL), ret_str(v->it[index].s))
OBJECTS(ByteVectorVector)
OBJECTS(TimeRangeVector)
OBJECTS(AccessScheduleVector)
OBJECTS(ContactlessMifareKeyVector)

/* ---- terminal and connection ---- */
obj *CSharp_new_TcpConnectionParameters__SWIG_1(const char *ip, unsigned short port) {
  obj *o = mk(); sets(o, "ip", ip); seti(o, "port", port); return o;
}
ALIAS(CSharp_TcpConnectionParameters_SWIGUpcast, CSharp_same_pointer)
ALIAS(CSharp_delete_TcpConnectionParameters, CSharp_delete_object)
ALIAS(CSharp_delete_ConnectionParameters, CSharp_delete_object)

obj *CSharp_new_Terminal(void) { return mk(); }
ALIAS(CSharp_delete_Terminal, CSharp_delete_object)

void CSharp_Terminal_Connect(obj *t, obj *params, int protocol) {
  char serial[32]; unsigned long h = 5381; const char *ip = gets_(params, "ip"), *c;
  if (strcmp(ip, "127.0.0.1") && strcmp(ip, "localhost")) {
    char msg[128]; snprintf(msg, sizeof msg, "No terminal answers at %s:%ld", ip, geti(params, "port"));
    fail("ConnectionFailedException", msg, 0); return;
  }
  for (c = ip; *c; c++) h = h * 33 + (unsigned char)*c;
  h = h * 33 + geti(params, "port");
  snprintf(serial, sizeof serial, "SN%08lX", h & 0xFFFFFFFFul);
  sets(t, "serial", serial); seti(t, "protocol", protocol); seti(t, "connected", 1);
}

/* the connected terminal behind a Terminal or one of the proxies it creates */
static obj *conn(obj *o) {
  obj *t = geto(o, "terminal") ? geto(o, "terminal") : o;
  if (geti(t, "connected")) return t;
  fail("NotConnectedException", "The terminal is not connected", 0);
  return NULL;
}
char *CSharp_Terminal_GetSerialNumber(obj *t) { return conn(t) ? ret_str(gets_(t, "serial")) : NULL; }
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
void CSharp_Criteria_SetUserId(obj *c, const char *v) { sets(c, "user", v); seti(c, "user_set", 1); }
void CSharp_Criteria_SetLogAction(obj *c, int v) { seti(c, "action", v); seti(c, "action_set", 1); }

obj *CSharp_LogProxy_RetrieveLogs(obj *lp, obj *criteria, obj *fields) {
  obj *t = conn(lp), *log, *found; int k;
  if (!t) return NULL;
  log = list(t, "log"); found = mk();
  for (k = 0; k < log->n; k++) {
    obj *e = log->it[k].o;
    if (criteria && geti(criteria, "user_set") && strcmp(gets_(criteria, "user"), gets_(e, "user"))) continue;
    if (criteria && geti(criteria, "action_set") && geti(criteria, "action") != geti(e, "action")) continue;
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
  if (k < 0) { fail("InvalidEntryException", "The record has no such user data field", 0); return NULL; }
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

/* adds a copy of the record; the status tells why it was refused */
static int add_record(obj *t, obj *db, obj *r, int action) {
  obj *c;
  if (find_s(db, "id", gets_(r, "id")) >= 0) return TERMINAL_USER_ALREADY_ENROLLED_ERROR;
  if (db->n >= geti(db, "max")) return TERMINAL_BASE_FULL_ERROR;
  c = dup(r); push(db, 0, NULL, c); unref(c);
  log_action(t, action, gets_(r, "id"), 1);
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
    if (at >= 0) { drop(db, at); log_action(conn(p), LOG_ACTION_USER_DELETED, ids->it[k].s, 1); }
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
  s = mk(); now(t, date); sets(s, "datetime", date);
  return s;
}
void CSharp_ConfigProxy_UpdateLocalDateTimeSettings(obj *cp, obj *s) {
  obj *t = conn(cp); struct tm tm;
  if (!t) return;
  memset(&tm, 0, sizeof tm);
  if (!strptime(gets_(s, "datetime"), "%Y-%m-%d %H:%M:%S", &tm)) { fail("MaciArgumentException", "Date and time must read YYYY-MM-DD hh:mm:ss", 0); return; }
  seti(t, "clock", (long)(timegm(&tm) - time(NULL)));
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
  obj *t = conn(bm), *db = database(bm, db_id), *finger, *copy, *result; unsigned int c;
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
  seti(result, "status", add_record(t, db, copy, LOG_ACTION_ENROLLMENT_COMPLETED) == OPERATION_OK ? BIO_SUCCESS : BIO_ALREADY_ENROLLED);
  seti(result, "index", db->n - 1);
  unref(copy); unref(finger);
  return result;
}
ALIAS(CSharp_delete_EnrollmentResult, CSharp_delete_object)
int CSharp_EnrollmentResult_GetStatus(obj *r) { return geti(r, "status"); }
unsigned int CSharp_EnrollmentResult_GetUserDbIndex(obj *r) { return geti(r, "index"); }

obj *CSharp_BioManager_Identify(obj *bm, unsigned int db_id, obj *format, unsigned int threshold, int return_score, unsigned int timeout) {
  obj *t = conn(bm), *db = database(bm, db_id), *finger, *result; int k, j, best = -1; long score, best_score = 0;
  if (!t || !db) return NULL;
  result = mk(); finger = geto(t, "sensor");
  if (!finger) { seti(result, "status", BIO_TIMEOUT); return result; }
  for (k = 0; k < db->n; k++) {
    obj *tpl = geto(db->it[k].o, "template");
    for (j = 0, score = 0; tpl && j < tpl->n && j < finger->n; j++) score += tpl->it[j].i == finger->it[j].i ? 250 : 0;
    if (score > best_score) { best_score = score; best = k; }
  }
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

void CSharp_ScheduleManager_StoreAccessSchedule(obj *sm, obj *schedules) {
  obj *t = conn(sm), *stored; int k, at;
  if (!t) return;
  stored = list(t, "schedules");
  for (k = 0; k < schedules->n; k++) {
    obj *c = dup(schedules->it[k].o);
    if ((at = find_i(stored, "index", geti(c, "index"))) >= 0) drop(stored, at);
    push(stored, 0, NULL, c); unref(c);
  }
}
obj *CSharp_ScheduleManager_RetrieveAccessScheduleByIndex(obj *sm, obj *indexes) {
  obj *t = conn(sm), *found; int k, at;
  if (!t) return NULL;
  found = mk();
  for (k = 0; k < indexes->n; k++)
    if ((at = find_i(list(t, "schedules"), "index", indexes->it[k].i)) >= 0) CSharp_AccessScheduleVector_Add(found, list(t, "schedules")->it[at].o);
  return found;
}
void CSharp_ScheduleManager_DeleteAccessSchedule(obj *sm, obj *indexes) {
  obj *t = conn(sm); int k, at;
  if (!t) return;
  for (k = 0; k < indexes->n; k++)
    if ((at = find_i(list(t, "schedules"), "index", indexes->it[k].i)) >= 0) drop(list(t, "schedules"), at);
}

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
void CSharp_KeyManagementSystem_LoadMifareKeys(obj *kms, obj *keys) {
  obj *t = conn(kms), *loaded; int k, at;
  if (!t) return;
  loaded = list(t, "mifare_keys");
  for (k = 0; k < keys->n; k++) {
    if ((at = find_i(loaded, "sector", geti(keys->it[k].o, "sector"))) >= 0) drop(loaded, at);
    CSharp_ContactlessMifareKeyVector_Add(loaded, keys->it[k].o);
  }
}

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
  if (number >= (unsigned int)list(t, "languages")->n) { fail("MaciFileNotFoundException", "No such language file", 0); return NULL; }
  return ret_str(gets_(list(t, "languages")->it[number].o, "name"));
}
obj *CSharp_UserInterface_ReadLanguageFile(obj *ui, const char *name) {
  obj *t = conn(ui); int at;
  if (!t) return NULL;
  if ((at = language(t, name)) < 0) { fail("MaciFileNotFoundException", "No such language file", 0); return NULL; }
  return dup(geto(list(t, "languages")->it[at].o, "file"));
}
void CSharp_UserInterface_EraseLanguageFile(obj *ui, const char *name) {
  obj *t = conn(ui); int at;
  if (!t) return;
  if ((at = language(t, name)) < 0) { fail("MaciFileNotFoundException", "No such language file", 0); return; }
  drop(list(t, "languages"), at);
}
