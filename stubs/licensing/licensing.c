/* Stand-in for the native licensing library "LicensingSWIG" under Obratia.Licensing (Obratia.Licensing), which can't be had.
 * It is a licence-server stand-in that always refuses: no licence is stored (loading reports LicenseNotFound), online and
 * offline activation are refused, the activation server is unreachable, a licence object holds no entitlements, and no call,
 * setting, date or start makes a licence Valid, so the suite stays in demo mode. Key validation does the plain format checks
 * only: KEY_LENGTH letters or digits, optionally grouped with '-' (it knows no checksum, and a key that passes is still refused).
 * It exports the CSharp_* entry points and SWIG registration calls that LicensingSWIGPINVOKE declares, written from their
 * callers in 016. Built with gcc into libLicensingSWIG.so by Obratia.Licensing/Obratia.Licensing.csproj.
 * Marshalling: a C# bool is a 4-byte int; a returned string is malloc'd here and freed by the .NET marshaller. */
#include <ctype.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define KEY_LENGTH 25

enum { Success = 0 };
enum { LicenseNotFound = -1000 };
enum { ServerNotReachable = -2000, OfflineActivationError = -2001, UnableToAuthorize = -2002, InvalidLicenseState = -2004 };
enum { EntitlementNotFound = 0 };
enum { StateUnknown, StateValid, StateMachineIDMismatch, StateCorrupt, StateBlackListed, StateFailedTrustVerification,
       StateRefreshIntervalExpired, StateDeactivated, StateRequiresUpdate };
enum { KeyValid, KeyUnexpectedCharacter, KeyTooFewCharacters, KeyTooManyCharacters };
enum { kFlagAllowOfflineActivation = 1, kFlagForceOfflineActivation = 2 };

static const char *state_names[] = { "Unknown", "Valid", "MachineIDMismatch", "Corrupt", "BlackListed",
                                     "FailedTrustVerification", "RefreshIntervalExpired", "Deactivated", "RequiresUpdate" };

/* SWIG exception callbacks, in the order LicensingSWIGPINVOKE registers them. */
typedef void (*exception_cb)(const char *message);
typedef void (*exception_argument_cb)(const char *message, const char *param_name);
static exception_cb exceptions[11];
static exception_argument_cb argument_exceptions[3];
enum { NullReferenceException = 7 };
enum { ArgumentNullException = 1 };

void SWIGRegisterExceptionCallbacks_LicensingSWIG(exception_cb application, exception_cb arithmetic, exception_cb divide_by_zero,
    exception_cb index_out_of_range, exception_cb invalid_cast, exception_cb invalid_operation, exception_cb io,
    exception_cb null_reference, exception_cb out_of_memory, exception_cb overflow, exception_cb system) {
  exception_cb all[11] = { application, arithmetic, divide_by_zero, index_out_of_range, invalid_cast, invalid_operation, io,
                           null_reference, out_of_memory, overflow, system };
  memcpy(exceptions, all, sizeof all);
}

void SWIGRegisterExceptionArgumentCallbacks_LicensingSWIG(exception_argument_cb argument, exception_argument_cb argument_null,
    exception_argument_cb argument_out_of_range) {
  argument_exceptions[0] = argument;
  argument_exceptions[1] = argument_null;
  argument_exceptions[2] = argument_out_of_range;
}

/* A null string argument or a disposed object sets the pending .NET exception, as SWIG's own checks do. */
#define NEED_STRING(s, fail) do { if (!(s)) { if (argument_exceptions[ArgumentNullException]) argument_exceptions[ArgumentNullException]("null string", ""); return fail; } } while (0)
#define NEED_SELF(p, fail) do { if (!(p)) { if (exceptions[NullReferenceException]) exceptions[NullReferenceException]("the native object was disposed"); return fail; } } while (0)

static char *copy(const char *s) { return strdup(s ? s : ""); }

/* Director: the C# overrides of LicensingHandler, connected by LicensingHandler_director_connect. */
typedef void (*loaded_cb)(void *response, void *license);
typedef void (*logger_cb)(const char *message);
typedef char *(*machine_id_cb)(void);
typedef struct handler { loaded_cb loaded[4]; logger_cb logger; machine_id_cb machine_id; } handler;

static handler *log_handler, *machine_id_handler;

static void log_message(const char *format, ...) {
  if (!log_handler || !log_handler->logger) return;
  char message[512];
  va_list args;
  va_start(args, format);
  vsnprintf(message, sizeof message, format, args);
  va_end(args);
  log_handler->logger(message);
}

void *CSharp_new_LicensingHandler(void) { return calloc(1, sizeof(handler)); }

void CSharp_delete_LicensingHandler(handler *h) {
  if (log_handler == h) log_handler = NULL;
  if (machine_id_handler == h) machine_id_handler = NULL;
  free(h);
}

void CSharp_LicensingHandler_director_connect(handler *h, loaded_cb load, loaded_cb activate, loaded_cb deactivate,
    loaded_cb activate_offline, logger_cb logger, machine_id_cb machine_id) {
  NEED_SELF(h, );
  h->loaded[0] = load; h->loaded[1] = activate; h->loaded[2] = deactivate; h->loaded[3] = activate_offline;
  h->logger = logger;
  h->machine_id = machine_id;
}

/* The handler's own (base) callbacks do nothing: this library never loads or activates a licence to report. */
void CSharp_LicensingHandler_LoadLicense(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_LoadLicenseSwigExplicitLicensingHandler(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_ActivateLicenseLoaded(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_ActivateLicenseLoadedSwigExplicitLicensingHandler(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_DeactivateLicenseLoaded(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_DeactivateLicenseLoadedSwigExplicitLicensingHandler(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_ActivateOfflineLicenseLoaded(handler *h, void *response, void *license) { NEED_SELF(h, ); }
void CSharp_LicensingHandler_ActivateOfflineLicenseLoadedSwigExplicitLicensingHandler(handler *h, void *response, void *license) { NEED_SELF(h, ); }

void CSharp_LicensingHandler_LoggerSwigExplicitLicensingHandler(handler *h, const char *message) { NEED_SELF(h, ); }

void CSharp_LicensingHandler_Logger(handler *h, const char *message) {
  NEED_SELF(h, );
  if (h->logger) h->logger(message);
}

/* The machine's own ID: /etc/machine-id, else the host name. */
static char *default_machine_id(void) {
  char id[256] = "";
  FILE *f = fopen("/etc/machine-id", "r");
  if (f) {
    if (!fgets(id, sizeof id, f)) id[0] = 0;
    fclose(f);
    id[strcspn(id, "\r\n")] = 0;
  }
  if (!id[0] && gethostname(id, sizeof id - 1) != 0) id[0] = 0;
  return copy(id);
}

char *CSharp_LicensingHandler_MachineIDGeneratorSwigExplicitLicensingHandler(handler *h) {
  NEED_SELF(h, NULL);
  return default_machine_id();
}

char *CSharp_LicensingHandler_MachineIDGenerator(handler *h) {
  NEED_SELF(h, NULL);
  return h->machine_id ? h->machine_id() : default_machine_id();
}

static char *machine_id(void) {
  if (machine_id_handler && machine_id_handler->machine_id) {
    char *id = machine_id_handler->machine_id();
    if (id) return id;
  }
  return default_machine_id();
}

/* Key format: KEY_LENGTH letters or digits, '-' between groups. canonical (may be NULL) receives the upper-case characters. */
static int check_key(const char *key, char *canonical) {
  size_t n = 0;
  for (const char *c = key; *c; c++) {
    if (*c == '-') continue;
    if (!isalnum((unsigned char)*c)) return KeyUnexpectedCharacter;
    if (canonical && n < KEY_LENGTH) canonical[n] = (char)toupper((unsigned char)*c);
    n++;
  }
  if (n < KEY_LENGTH) return KeyTooFewCharacters;
  if (n > KEY_LENGTH) return KeyTooManyCharacters;
  if (canonical) canonical[n] = 0;
  return KeyValid;
}

/* Licence objects; a LicenseBase and its upcast License share one record, freed with its last reference. */
typedef struct license { int refs; char *app, *entity; int entity_type, state; } license;

static void release_license(license *l) {
  if (!l || __atomic_sub_fetch(&l->refs, 1, __ATOMIC_ACQ_REL) > 0) return;
  free(l->app);
  free(l->entity);
  free(l);
}

static void set_entity(license *l, const char *entity) {
  free(l->entity);
  l->entity = copy(entity);
}

void CSharp_delete_License(license *l) { release_license(l); }
void CSharp_delete_LicenseBase(license *l) { release_license(l); }

void *CSharp_LicenseBase_SWIGSmartPtrUpcast(license *l) {
  if (l) __atomic_add_fetch(&l->refs, 1, __ATOMIC_ACQ_REL);
  return l;
}

void *CSharp_LicenseBase_Factory(const char *app) {
  NEED_STRING(app, NULL);
  license *l = calloc(1, sizeof(license));
  l->refs = 1;
  l->app = copy(app);
  l->entity = copy("");
  l->state = StateUnknown;
  return l;
}

int CSharp_License_State(license *l) { NEED_SELF(l, StateUnknown); return l->state; }
int CSharp_LicenseBase_State(license *l) { NEED_SELF(l, StateUnknown); return l->state; }
int CSharp_License_IsAwaitingLoadResult(license *l) { NEED_SELF(l, 0); return 0; }
char *CSharp_License_Entity(license *l) { NEED_SELF(l, NULL); return copy(l->entity); }
char *CSharp_LicenseBase_Entity(license *l) { NEED_SELF(l, NULL); return copy(l->entity); }
int CSharp_License_EntityType(license *l) { NEED_SELF(l, 0); return l->entity_type; }
int CSharp_LicenseBase_EntityType(license *l) { NEED_SELF(l, 0); return l->entity_type; }
char *CSharp_LicenseBase_ApplicationIdentifier(license *l) { NEED_SELF(l, NULL); return copy(l->app); }

char *CSharp_LicenseBase_GetLicenseStateAsString(license *l) {
  NEED_SELF(l, NULL);
  return copy(l->state >= 0 && l->state <= StateRequiresUpdate ? state_names[l->state] : "Unknown");
}

/* Entitlements: a licence here holds none. */
int CSharp_License_EntitlementStateForIdentifier(license *l, const char *family, const char *identifier, const char *version) {
  NEED_SELF(l, EntitlementNotFound);
  NEED_STRING(family, EntitlementNotFound); NEED_STRING(identifier, EntitlementNotFound); NEED_STRING(version, EntitlementNotFound);
  return EntitlementNotFound;
}

int CSharp_License_EntitlementQuantityCount(license *l, const char *family, const char *identifier, const char *version, int *count) {
  *count = 0;
  NEED_SELF(l, 0);
  NEED_STRING(family, 0); NEED_STRING(identifier, 0); NEED_STRING(version, 0);
  return 0;
}

int CSharp_License_EntitlementPropertyString(license *l, const char *family, const char *identifier, const char *version,
    const char *property, void *result) {
  NEED_SELF(l, 0);
  NEED_STRING(family, 0); NEED_STRING(identifier, 0); NEED_STRING(version, 0); NEED_STRING(property, 0);
  return 0;
}

/* The struct tm buffers are left zeroed, which the wrapper reads as "no date". */
int CSharp_License_EntitlementHasExpiration(license *l, const char *family, const char *identifier, const char *version,
    struct tm *expiry, struct tm *server_time) {
  NEED_SELF(l, 0);
  NEED_STRING(family, 0); NEED_STRING(identifier, 0); NEED_STRING(version, 0);
  return 0;
}

int CSharp_License_EntitlementInPropertyPeriod(license *l, const char *property, const char *family, const char *identifier,
    const char *version, struct tm *expiry) {
  NEED_SELF(l, 0);
  NEED_STRING(property, 0); NEED_STRING(family, 0); NEED_STRING(identifier, 0); NEED_STRING(version, 0);
  return 0;
}

void CSharp_License_EntitlementEnumerate(license *l, void *enumeration) { NEED_SELF(l, ); }

/* No signature can be verified here (no endorsement key), so a licence handed in fails trust verification. */
int CSharp_LicenseBase_SetLicense__SWIG_0(license *l, const char *entity, const char *license_base64, const char *evidence_base64) {
  NEED_SELF(l, 0);
  NEED_STRING(entity, 0); NEED_STRING(license_base64, 0); NEED_STRING(evidence_base64, 0);
  set_entity(l, entity);
  l->state = StateFailedTrustVerification;
  log_message("licence for %s refused: its signature can't be verified", entity);
  return 0;
}

int CSharp_LicenseBase_SetLicense__SWIG_1(license *l, const char *entity, void *state, const char *license_base64, const char *evidence_base64) {
  return CSharp_LicenseBase_SetLicense__SWIG_0(l, entity, license_base64, evidence_base64);
}

void CSharp_LicenseBase_SetDeactivatedLicense(license *l, const char *entity) {
  NEED_SELF(l, );
  NEED_STRING(entity, );
  set_entity(l, entity);
  l->state = StateDeactivated;
}

void CSharp_LicenseBase_SetBlacklisted(license *l) { NEED_SELF(l, ); l->state = StateBlackListed; }

/* The debug hook sets any state but Valid. */
void CSharp_LicenseBase_SetState_Debug(license *l, int state) {
  NEED_SELF(l, );
  if (state != StateValid) l->state = state;
}

/* Nothing is stored: there are no preferences to load, save or clear. */
int CSharp_LicenseBase_DeactivateLicenseInUserPreferences(license *l) { NEED_SELF(l, 0); return 0; }
int CSharp_LicenseBase_SaveLicenseToUserPreferences(license *l) { NEED_SELF(l, 0); return 0; }
int CSharp_LicenseBase_LoadFromPreferences(license *l) { NEED_SELF(l, 0); return 0; }
int CSharp_LicenseBase_LoadFromLocalPreferences(license *l) { NEED_SELF(l, 0); return 0; }
int CSharp_LicenseBase_DoesMachineIDMatch(license *l) { NEED_SELF(l, 0); return 0; }

/* std::string and std::function arguments are opaque to this C library: it neither fills nor calls them. */
int CSharp_LicenseBase_GetMachineID(void *machine_id_out) { return 0; }
int CSharp_LicenseBase_LicenseAndEvidenceFromOfflineResult(license *l, const char *offline, void *license_out, void *evidence_out) {
  NEED_SELF(l, 0);
  NEED_STRING(offline, 0);
  return 0;
}
void *CSharp_LicenseBase_GetDefaultVersionRetriever(void) { return NULL; }
void CSharp_LicenseBase_SetCustomMachineIDGeneratorFunction(void *generator) {}
void CSharp_LicenseBase_SetServerResponseForResultString(void *response, const char *result) { NEED_STRING(result, ); }

char *CSharp_LicenseBase_StringForLicenseXPath(license *l, int xpath) { NEED_SELF(l, NULL); return copy(""); }
char *CSharp_LicenseBase_StringForEvidenceXPath(license *l, int xpath) { NEED_SELF(l, NULL); return copy(""); }

/* There is no activation server: test server names are empty and every server verb fails unreached. */
char *CSharp_LicenseBase_TestServerDomain(void) { return copy(""); }
char *CSharp_LicenseBase_TestServerService(void) { return copy(""); }

static void refuse_server_verb(const char *verb, const char *entity) {
  log_message("%s for %s refused: the activation server is unreachable", verb, entity ? entity : "");
}

void CSharp_LicenseBase_ActivateEntity(license *l, const char *entity, int type, void *helper, int storage, void *retriever, void *loaded) {
  NEED_SELF(l, ); NEED_STRING(entity, );
  refuse_server_verb("activation", entity);
}

void CSharp_LicenseBase_ActivateEntityUsingOfflineActivation(license *l, const char *entity, int type, const char *license_base64,
    const char *evidence_base64, void *helper, int storage, void *loaded) {
  NEED_SELF(l, ); NEED_STRING(entity, ); NEED_STRING(license_base64, ); NEED_STRING(evidence_base64, );
  log_message("offline activation for %s refused: the offline licence can't be verified", entity);
}

int CSharp_LicenseBase_ActivateEntityUsingOfflineActivationFile(license *l, const char *entity, int type, const char *offline_file,
    void *helper, int storage, void *loaded) {
  NEED_SELF(l, 0); NEED_STRING(entity, 0); NEED_STRING(offline_file, 0);
  log_message("offline activation for %s refused: the offline licence can't be verified", entity);
  return 0;
}

void CSharp_LicenseBase_DeactivateEntity(license *l, const char *app, const char *entity, int type, void *helper, void *retriever, void *loaded) {
  NEED_SELF(l, ); NEED_STRING(app, ); NEED_STRING(entity, );
  refuse_server_verb("deactivation", entity);
}

void CSharp_LicenseBase_RefreshLicense(license *l, const char *entity, int type, void *retriever, void *loaded) {
  NEED_SELF(l, ); NEED_STRING(entity, );
  refuse_server_verb("refresh", entity);
}

void CSharp_LicenseBase_PerformServerVerbAsynchronous(license *l, const char *verb, const char *domain, const char *service,
    const char *entity, int type, void *retriever, void *fetch_complete) {
  NEED_SELF(l, ); NEED_STRING(verb, ); NEED_STRING(domain, ); NEED_STRING(service, ); NEED_STRING(entity, );
  refuse_server_verb(verb, entity);
}

void CSharp_LicenseBase_ServerRequest(license *l, const char *machine, const char *verb, const char *domain, const char *service,
    const char *key, void *retriever, void *fetch_complete) {
  NEED_SELF(l, ); NEED_STRING(machine, ); NEED_STRING(verb, ); NEED_STRING(domain, ); NEED_STRING(service, ); NEED_STRING(key, );
  refuse_server_verb(verb, key);
}

/* The static Licensing API. */
int CSharp_kFlagAllowOfflineActivation_get(void) { return kFlagAllowOfflineActivation; }
int CSharp_kFlagForceOfflineActivation_get(void) { return kFlagForceOfflineActivation; }

void *CSharp_new_Licensing(void) { return calloc(1, 1); }
void CSharp_delete_Licensing(void *p) { free(p); }

int CSharp_Licensing_ValidateEntity(const char *entity, int type) {
  NEED_STRING(entity, KeyUnexpectedCharacter);
  return check_key(entity, NULL);
}

int CSharp_Licensing_TransformEntity(void *entity, int type) { return 0; }

int CSharp_Licensing_IsActivationServerReachable(void) { return 0; }

void CSharp_Licensing_SetLogger(handler *h) { log_handler = h; }
void CSharp_Licensing_SetCustomMachineIDGeneratorFunction(handler *h) { machine_id_handler = h; }

/* Installation ID for offline activation: FNV-1a of the canonical key and the machine ID, in four hex groups; empty for a
 * malformed key. */
char *CSharp_Licensing_GetInstallationID(const char *entity, int type) {
  NEED_STRING(entity, NULL);
  char key[KEY_LENGTH + 1];
  if (check_key(entity, key) != KeyValid) return copy("");
  char *id = machine_id();
  uint64_t hash = 14695981039346656037ULL;
  for (const char *parts[] = { key, "\n", id }, **p = parts; p < parts + 3; p++)
    for (const unsigned char *c = (const unsigned char *)*p; *c; c++) hash = (hash ^ *c) * 1099511628211ULL;
  free(id);
  char text[20];
  snprintf(text, sizeof text, "%04X-%04X-%04X-%04X", (unsigned)(hash >> 48) & 0xFFFF, (unsigned)(hash >> 32) & 0xFFFF,
           (unsigned)(hash >> 16) & 0xFFFF, (unsigned)hash & 0xFFFF);
  return copy(text);
}

void *CSharp_Licensing_LoadLicenseFromStorage(const char *app) {
  NEED_STRING(app, NULL);
  log_message("no licence stored for %s", app);
  return NULL;
}

int CSharp_Licensing_LoadLicense(const char *app, license *local, handler *h) {
  NEED_STRING(app, LicenseNotFound);
  log_message("no licence stored for %s", app);
  return LicenseNotFound;
}

int CSharp_Licensing_Activate(const char *app, const char *entity, int type, int options, handler *h) {
  NEED_STRING(app, UnableToAuthorize); NEED_STRING(entity, UnableToAuthorize);
  if (check_key(entity, NULL) != KeyValid) {
    log_message("activation of %s refused: malformed key", app);
    return UnableToAuthorize;
  }
  if (options & kFlagForceOfflineActivation) {
    log_message("activation of %s refused: offline activation needs an offline licence", app);
    return OfflineActivationError;
  }
  refuse_server_verb("activation", app);
  return ServerNotReachable;
}

int CSharp_Licensing_ActivateWithOfflineLicense(const char *app, const char *entity, int type, const char *offline, handler *h) {
  NEED_STRING(app, OfflineActivationError); NEED_STRING(entity, OfflineActivationError); NEED_STRING(offline, OfflineActivationError);
  log_message("offline activation of %s refused: the offline licence can't be verified", app);
  return OfflineActivationError;
}

int CSharp_Licensing_Deactivate(const char *app, int type, handler *h) {
  NEED_STRING(app, InvalidLicenseState);
  log_message("deactivation of %s refused: no licence is activated", app);
  return InvalidLicenseState;
}

/* ServerResponse: the result of a server call (this library makes none, so it creates none). */
typedef struct server_response { int result; } server_response;
void CSharp_delete_ServerResponse(server_response *r) { free(r); }
int CSharp_ServerResponse_Result(server_response *r) { NEED_SELF(r, 0); return r->result; }

/* tm: a struct tm with its own copy of the zone name. */
typedef struct tm_record { struct tm t; char *zone; } tm_record;

void *CSharp_new_tm(void) { return calloc(1, sizeof(tm_record)); }
void CSharp_delete_tm(tm_record *r) { if (r) free(r->zone); free(r); }

#define TM_FIELD(name) \
  int CSharp_tm_##name##_get(tm_record *r) { NEED_SELF(r, 0); return (int)r->t.name; } \
  void CSharp_tm_##name##_set(tm_record *r, int value) { NEED_SELF(r, ); r->t.name = value; }
TM_FIELD(tm_sec) TM_FIELD(tm_min) TM_FIELD(tm_hour) TM_FIELD(tm_mday) TM_FIELD(tm_mon) TM_FIELD(tm_year)
TM_FIELD(tm_wday) TM_FIELD(tm_yday) TM_FIELD(tm_isdst) TM_FIELD(tm_gmtoff)

char *CSharp_tm_tm_zone_get(tm_record *r) { NEED_SELF(r, NULL); return copy(r->zone); }

void CSharp_tm_tm_zone_set(tm_record *r, const char *zone) {
  NEED_SELF(r, );
  free(r->zone);
  r->zone = zone ? strdup(zone) : NULL;
  r->t.tm_zone = r->zone;
}
