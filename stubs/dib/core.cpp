// Stand-in engine for "DibSwig_CSharp" (see dib.h): handle table, reference counts, property bags, Result, CString,
// PropertyName, CVariant, CByteArray, CProperties, the log (Console) and the SWIG callback registration.
#include "dib.h"
#include <cstdio>
#include <cstdlib>
#include <map>
#include <mutex>
#include <unordered_map>

namespace dib {

// ---- handle table

static std::mutex tableLock;
static std::unordered_map<uintptr_t, Obj*> table;
static uintptr_t lastId = 0;

void retain(Obj* o) { o->refs++; }
void unref(Obj* o) {
  if (--o->refs > 0) return;
  {
    std::lock_guard<std::mutex> g(tableLock);
    if (o->id) table.erase(o->id);
  }
  delete o;
}

void* handle(Obj* o) {
  if (!o) return nullptr;
  std::lock_guard<std::mutex> g(tableLock);
  if (!o->id) { o->id = (++lastId) << 4; table[o->id] = o; }
  return (void*)o->id;
}

void* give(Obj* o) {
  if (!o) return nullptr;
  retain(o);
  return handle(o);
}

Obj* lookup(void* h) {
  if (!h) return nullptr;
  std::lock_guard<std::mutex> g(tableLock);
  auto it = table.find((uintptr_t)h);
  return it == table.end() ? nullptr : it->second;
}

void put(void* slot, Obj* o) {
  if (slot) *(void**)slot = give(o);
}

// ---- objects and values

bool Obj::isType(uint32_t t) const {
  if (t == type) return true;
  for (uint32_t b : bases) if (b == t) return true;
  return false;
}

const Var* Obj::get(const std::string& name) const {
  for (auto& p : props) if (p.first == name) return &p.second;
  return nullptr;
}

void Obj::set(const std::string& name, const Var& v) {
  for (auto& p : props) if (p.first == name) { p.second = v; return; }
  props.emplace_back(name, v);
}

Var Var::Of(Obj* v) {
  Var r;
  r.o = Ref<Obj>(v);
  r.vt = dynamic_cast<Str*>(v) ? String : dynamic_cast<Bytes*>(v) ? ByteArray : dynamic_cast<VarArray*>(v) ? VariantArray
       : dynamic_cast<Props*>(v) ? Properties : Object;
  if (r.vt == String) { r.s = static_cast<Str*>(v)->v; r.o = Ref<Obj>(); }
  return r;
}

int64_t Var::asInt() const {
  if (vt == Float || vt == Double) return (int64_t)d;
  if (vt == String) return strtoll(s.c_str(), nullptr, 0);
  return i;
}

double Var::asReal() const {
  if (vt == Float || vt == Double) return d;
  if (vt == String) return strtod(s.c_str(), nullptr);
  return vt == UInt64 || vt == ULong ? (double)(uint64_t)i : (double)i;
}

std::string Var::asText() const {
  char b[64];
  switch (vt) {
    case String: return s;
    case Empty: return "";
    case Boolean: return i ? "true" : "false";
    case Four: { char c[5] = { (char)(i >> 24), (char)(i >> 16), (char)(i >> 8), (char)i, 0 }; return c; }
    case Float: case Double: snprintf(b, sizeof b, "%g", d); return b;
    case Object: case ByteArray: case Properties: case VariantArray: return o ? o->text() : "";
    case UInt64: case ULong: snprintf(b, sizeof b, "%llu", (unsigned long long)i); return b;
    default: snprintf(b, sizeof b, "%lld", (long long)i); return b;
  }
}

Str::Str(const std::string& s) : Obj("CString", K(CString_Type)), v(s) {}
Bytes::Bytes() : Obj("CByteArray", K(CByteArray_Type)) {}
Props::Props() : Obj("CProperties", K(CProperties_Type)) {}
VarArray::VarArray() : Obj("CVariantArray", 0) {}

struct Name : Obj {                  // PropertyName, and the named constants of the other value classes
  std::string v;
  Name(const std::string& s) : Obj("PropertyName", 0), v(s) {}
  std::string text() override { return v; }
};

struct Variant : Obj {               // CVariant
  Var v;
  Variant(const Var& x) : Obj("CVariant", K(CVariant_Type)), v(x) {}
  std::string text() override { return v.asText(); }
};

Var variantValue(void* h) { auto v = as<Variant>(h); return v ? v->v : Var(); }

std::string nameOf(void* h) {
  Obj* o = lookup(h);
  if (auto n = dynamic_cast<Name*>(o)) return n->v;
  if (auto s = dynamic_cast<Str*>(o)) return s->v;
  return "";
}

void* newString(const std::string& s) { return give(new Str(s)); }

// ---- results

struct ResultObj : Obj {
  int32_t rtype, code;
  std::string message;
  ResultObj(int32_t t, int32_t c, const std::string& m) : Obj("Result", 0), rtype(t), code(c), message(m) {}
  bool failed() const { return rtype != K(ResultOK_Type) && rtype != K(ResultFalse_Type); }
  std::string text() override { return failed() ? "Failed: " + message : "OK"; }
};

void* ok() { return give(new ResultObj(K(ResultOK_Type), K(RESULT_OK), "")); }
void* fail(int32_t t, int32_t code, const std::string& m) {
  log(LogError, m);
  return give(new ResultObj(t, code, m));
}
void* notSupported(const std::string& what) { return fail(K(ResultNotSupported_Type), K(RESULT_NOT_SUPPORTED), what + " is not supported by this engine"); }
void* invalid(const std::string& what) { return fail(K(ResultInvalidArgument_Type), K(RESULT_INVALID_ARGUMENT), what); }
void* notFound(const std::string& what) { return fail(K(ResultNotFound_Type), K(RESULT_NOT_FOUND), what); }

// ---- log

typedef void (*LogCallback)(int32_t level, void* message);   // message: a CString handle the callback borrows
static LogCallback logCallback = nullptr;
static int logLevel = LogWarning;

void log(int level, const std::string& message) {
  if (level == LogOff || level > logLevel) return;
  if (logCallback) { Ref<Str> s(new Str(message + "\n")); logCallback(level, handle(s.get())); }
  else fprintf(stderr, "[dib] %s\n", message.c_str());
}

} // namespace dib

using namespace dib;

// ---- generic entry points (exports.cpp forwards to these)

extern "C" {

void dib_release(void* h) { if (Obj* o = lookup(h)) unref(o); }
void dib_acquire(void* h) { if (Obj* o = lookup(h)) retain(o); }
int32_t dib_refs(void* h) { Obj* o = lookup(h); return o ? (int32_t)o->refs : 0; }
uint32_t dib_type(void* h) { Obj* o = lookup(h); return o ? o->type : 0; }
int32_t dib_istype(void* h, uint32_t t) { Obj* o = lookup(h); return o && o->isType(t); }
int32_t dib_hash(void* h) { return (int32_t)((uintptr_t)h >> 4); }
void* dib_tostring(void* h) { Obj* o = lookup(h); return o ? newString(o->text()) : nullptr; }
char* dib_strdup(const char* s) { return s ? strdup(s) : nullptr; }

void* dib_describe(void* h) {
  Obj* o = lookup(h);
  if (!o) return nullptr;
  Props* p = new Props();
  o->describe(*p);
  for (auto& kv : o->props) p->set(kv.first, kv.second);
  return give(p);
}

void* dib_const_object(const char* getter) {
  static std::mutex m;
  static std::map<std::string, Ref<Obj>> made;
  std::lock_guard<std::mutex> g(m);
  auto& r = made[getter];
  if (!r) {  // a PropertyName constant is known by the last part of its getter's name (…_BitRate -> "BitRate")
    const char* last = strrchr(getter, '_');
    r = Ref<Obj>(new Name(last ? last + 1 : getter));
  }
  return handle(r.get());
}

void* dib_new_object(const char* kind, uint32_t type) { return give(new Obj(kind, type)); }

// property bags

static Obj* bag(void* h, void* name, std::string& n) {
  n = nameOf(name);
  Obj* o = lookup(h);
  return o && !n.empty() ? o : nullptr;
}

void* dib_pset_i64(void* h, void* name, int32_t vt, int64_t v) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("SetProperty: no object or name");
  if (vt == UInt32 || vt == Four) v = (uint32_t)v;
  o->set(n, Var::Int(vt, v));
  return ok();
}
void* dib_pset_f64(void* h, void* name, int32_t vt, double v) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("SetProperty: no object or name");
  o->set(n, Var::Real(vt, v));
  return ok();
}
void* dib_pset_str(void* h, void* name, const char* v) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("SetProperty: no object or name");
  o->set(n, Var::Text(v ? v : ""));
  return ok();
}
void* dib_pset_ptr(void* h, void* name, void* v) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("SetProperty: no object or name");
  o->set(n, Var::Int(Pointer, (int64_t)(intptr_t)v));
  return ok();
}
void* dib_pset_obj(void* h, void* name, void* v) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("SetProperty: no object or name");
  Obj* value = lookup(v);
  if (v && !value) return notSupported("SetProperty with a raw pointer");
  if (auto var = dynamic_cast<Variant*>(value)) o->set(n, var->v);
  else if (value) o->set(n, Var::Of(value));
  else o->set(n, Var());
  return ok();
}
void* dib_pset_raw(void* h, void* name, int32_t length, void* data) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o || length < 0) return invalid("SetProperty: no object or name");
  Bytes* b = new Bytes();
  if (data) b->b.assign((uint8_t*)data, (uint8_t*)data + length);
  o->set(n, Var::Of(b));
  return ok();
}

void* dib_pget_variant(void* h, void* name) {
  std::string n; Obj* o = bag(h, name, n);
  const Var* v = o ? o->get(n) : nullptr;
  return v ? give(new Variant(*v)) : nullptr;
}

static void store(int32_t vt, const Var& v, void* out) {
  switch (vt) {
    case Boolean: *(int32_t*)out = v.asInt() != 0; break;
    case Char: case Int8: case UInt8: *(int8_t*)out = (int8_t)v.asInt(); break;
    case Int16: case UInt16: *(int16_t*)out = (int16_t)v.asInt(); break;
    case Float: *(float*)out = (float)v.asReal(); break;
    case Double: *(double*)out = v.asReal(); break;
    case Int64: case UInt64: case Long: case ULong: *(int64_t*)out = v.asInt(); break;
    default: *(int32_t*)out = (int32_t)v.asInt(); break;
  }
}

void* dib_pget_num(void* h, void* name, int32_t vt, void* out) {
  std::string n; Obj* o = bag(h, name, n);
  const Var* v = o ? o->get(n) : nullptr;
  if (!v) return notFound("property " + n + " is not set");
  if (out) store(vt, *v, out);
  return ok();
}

void* dib_pget_obj(void* h, void* name, void* slot) {
  std::string n; Obj* o = bag(h, name, n);
  const Var* v = o ? o->get(n) : nullptr;
  if (!v) return notFound("property " + n + " is not set");
  if (v->vt == String) put(slot, new Str(v->s));
  else if (v->o) put(slot, v->o.get());
  else put(slot, new Variant(*v));
  return ok();
}

void* dib_pget_raw(void* h, void* name, int32_t length, void* data) {
  std::string n; Obj* o = bag(h, name, n);
  const Var* v = o ? o->get(n) : nullptr;
  auto b = v ? dynamic_cast<Bytes*>(v->o.get()) : nullptr;
  if (!b) return notFound("property " + n + " is not set");
  if (data) memcpy(data, b->b.data(), std::min<size_t>(length, b->b.size()));
  return ok();
}

int32_t dib_pcontains(void* h, void* name) { std::string n; Obj* o = bag(h, name, n); return o && o->get(n); }

void* dib_premove(void* h, void* name) {
  std::string n; Obj* o = bag(h, name, n);
  if (!o) return invalid("RemoveProperty: no object or name");
  for (size_t i = 0; i < o->props.size(); i++)
    if (o->props[i].first == n) { o->props.erase(o->props.begin() + i); return ok(); }
  // nothing to remove: the False result, which is no failure
  return give(new ResultObj(K(ResultFalse_Type), K(RESULT_FALSE), "property " + n + " is not set"));
}

void* dib_psetall(void* h, void* from) {
  Obj* o = lookup(h); Obj* f = lookup(from);
  if (!o || !f) return invalid("SetProperties: no object");
  for (auto& kv : f->props) o->set(kv.first, kv.second);
  return ok();
}

int32_t dib_pcount(void* h) { Obj* o = lookup(h); return o ? (int32_t)o->props.size() : 0; }
void* dib_pname(void* h, int32_t i) {
  Obj* o = lookup(h);
  return o && i >= 0 && i < (int32_t)o->props.size() ? newString(o->props[i].first) : nullptr;
}
void dib_pclear(void* h) { if (Obj* o = lookup(h)) o->props.clear(); }

// fields of plain structs (Rational64.numerator, …) live in the same bag

int64_t dib_fget_i64(void* h, const char* f) { Obj* o = lookup(h); const Var* v = o ? o->get(f) : nullptr; return v ? v->asInt() : 0; }
double dib_fget_f64(void* h, const char* f) { Obj* o = lookup(h); const Var* v = o ? o->get(f) : nullptr; return v ? v->asReal() : 0; }
char* dib_fget_str(void* h, const char* f) { Obj* o = lookup(h); const Var* v = o ? o->get(f) : nullptr; return v ? strdup(v->asText().c_str()) : nullptr; }
void* dib_fget_obj(void* h, const char* f) {
  Obj* o = lookup(h); const Var* v = o ? o->get(f) : nullptr;
  if (!v) return nullptr;
  return v->o ? handle(v->o.get()) : (void*)(intptr_t)v->i;
}
void dib_fset_i64(void* h, const char* f, int32_t vt, int64_t v) { if (Obj* o = lookup(h)) o->set(f, Var::Int(vt, v)); }
void dib_fset_f64(void* h, const char* f, int32_t vt, double v) { if (Obj* o = lookup(h)) o->set(f, Var::Real(vt, v)); }
void dib_fset_str(void* h, const char* f, const char* v) { if (Obj* o = lookup(h)) o->set(f, Var::Text(v ? v : "")); }
void dib_fset_obj(void* h, const char* f, void* v) {
  Obj* o = lookup(h);
  if (!o) return;
  Obj* value = lookup(v);
  o->set(f, value ? Var::Of(value) : Var::Int(Pointer, (int64_t)(intptr_t)v));
}

// ---- SWIG registration: the C# helpers hand over their exception callbacks once

typedef void (*ExceptionCallback)(const char* message);
typedef void (*ArgumentCallback)(const char* message, const char* paramName);
static ExceptionCallback exceptionCallbacks[11];
static ArgumentCallback argumentCallbacks[3];

API void SWIGRegisterExceptionCallbacks_DibSwig_CSharp(ExceptionCallback application, ExceptionCallback arithmetic,
    ExceptionCallback divideByZero, ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast,
    ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference,
    ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system) {
  ExceptionCallback all[11] = { application, arithmetic, divideByZero, indexOutOfRange, invalidCast, invalidOperation,
    io, nullReference, outOfMemory, overflow, system };
  memcpy(exceptionCallbacks, all, sizeof all);
}

API void SWIGRegisterExceptionArgumentCallbacks_DibSwig_CSharp(ArgumentCallback argument, ArgumentCallback argumentNull,
    ArgumentCallback argumentOutOfRange) {
  argumentCallbacks[0] = argument; argumentCallbacks[1] = argumentNull; argumentCallbacks[2] = argumentOutOfRange;
}

// ---- Console

API void CSharp_Console_SetLogCallback(LogCallback cb) { logCallback = cb; }
API void CSharp_Console_SetLogLevel(int32_t level) { logLevel = level; }
API int32_t CSharp_Console_GetLogLevel(void) { return logLevel; }
API int32_t CSharp_Console_IsAtLevel(int32_t level) { return level != LogOff && level <= logLevel; }
API void CSharp_Console_Log(int32_t level, const char* message) { log(level, message ? message : ""); }

// ---- Result

API void* CSharp_new_Result__SWIG_0(void) { return ok(); }
API void* CSharp_new_Result__SWIG_5(void* other) {
  auto r = as<ResultObj>(other);
  return r ? give(new ResultObj(r->rtype, r->code, r->message)) : nullptr;
}
API void* CSharp_Result___Set____SWIG_0(void* self, void* other) {
  auto r = as<ResultObj>(self); auto o = as<ResultObj>(other);
  if (r && o) { r->rtype = o->rtype; r->code = o->code; r->message = o->message; }
  return self;
}
API int32_t CSharp_Result_Failed__SWIG_0(int32_t res) {
  return res != K(RESULT_OK) && res != K(RESULT_FALSE) && res != K(ResultOK_Type) && res != K(ResultFalse_Type);
}
API int32_t CSharp_Result_Succeeded__SWIG_0(int32_t res) { return !CSharp_Result_Failed__SWIG_0(res); }
API int32_t CSharp_Result_Failed__SWIG_1(void* h) { auto r = as<ResultObj>(h); return !r || r->failed(); }
API int32_t CSharp_Result_Succeeded__SWIG_1(void* h) { return !CSharp_Result_Failed__SWIG_1(h); }
API uint32_t CSharp_Result_GetType(void* h) { auto r = as<ResultObj>(h); return r ? r->rtype : K(ResultNotSupported_Type); }
API int32_t CSharp_Result_GetResultCode(void* h) { auto r = as<ResultObj>(h); return r ? r->code : K(RESULT_NOT_SUPPORTED); }
API char* CSharp_Result_GetErrorMessage(void* h) {
  auto r = as<ResultObj>(h);
  return strdup(!r ? "not supported by this engine" : r->failed() ? r->message.c_str() : "");
}
API char* CSharp_Result_GetDetails(void* h) { return strdup(""); }
API void* CSharp_Result_ToString__SWIG_1(void* h) { auto r = as<ResultObj>(h); return newString(r ? r->text() : "Failed: not supported by this engine"); }
API void* CSharp_Result_ToString__SWIG_0(void* h, int32_t flags) { return CSharp_Result_ToString__SWIG_1(h); }

// ---- CString

API void* CSharp_new_CString__SWIG_0(void) { return newString(""); }
API void* CSharp_new_CString__SWIG_1(const char* s) { return newString(s ? s : ""); }
API void* CSharp_new_CString__SWIG_2(const char* s, int32_t n) { return newString(std::string(s ? s : "").substr(0, n < 0 ? 0 : n)); }
API void* CSharp_new_CString__SWIG_4(void* other) { return newString(nameOf(other)); }
API char* CSharp_CString_GetChars__SWIG_1(void* h) { return strdup(nameOf(h).c_str()); }
API int32_t CSharp_CString_GetLength__SWIG_1(void* h) { return (int32_t)nameOf(h).size(); }
API int32_t CSharp_CString_GetLength__SWIG_0(const char* s) { return s ? (int32_t)strlen(s) : 0; }
API int32_t CSharp_CString_IsEmpty(void* h) { return nameOf(h).empty(); }
API int32_t CSharp_CString_IsNullOrEmpty(void* h) { return nameOf(h).empty(); }
API void* CSharp_CString_ToString(void* h) { return as<Str>(h) ? newString(nameOf(h)) : nullptr; }
API void* CSharp_CString_Clone(void* h) { return CSharp_CString_ToString(h); }
API int32_t CSharp_CString_Compare(void* a, void* b) { return nameOf(a).compare(nameOf(b)); }
API int32_t CSharp_CString_EndsWith__SWIG_1(void* h, const char* s) {
  std::string v = nameOf(h), e = s ? s : "";
  return v.size() >= e.size() && v.compare(v.size() - e.size(), e.size(), e) == 0;
}
API int32_t CSharp_CString_StartsWith__SWIG_1(void* h, const char* s) { return nameOf(h).rfind(s ? s : "", 0) == 0; }

// ---- PropertyName

API void* CSharp_NativePropertyName_NativeCreate(void* text) { return text ? give(new Name((const char*)text)) : nullptr; }

// ---- CVariant

API void* CSharp_new_CVariant__SWIG_1(int32_t v) { return give(new Variant(Var::Int(Boolean, v != 0))); }
API void* CSharp_new_CVariant__SWIG_3(int32_t v) { return give(new Variant(Var::Int(Int32, v))); }
API void* CSharp_new_CVariant__SWIG_2(int32_t v, int32_t vt) { return give(new Variant(Var::Int(vt, v))); }
API void* CSharp_new_CVariant__SWIG_5(uint32_t v) { return give(new Variant(Var::Int(UInt32, v))); }
API void* CSharp_new_CVariant__SWIG_4(uint32_t v, int32_t vt) { return give(new Variant(Var::Int(vt, v))); }
API void* CSharp_new_CVariant__SWIG_7(char v) { return give(new Variant(Var::Int(Char, v))); }
API void* CSharp_new_CVariant__SWIG_9(int8_t v) { return give(new Variant(Var::Int(Int8, v))); }
API void* CSharp_new_CVariant__SWIG_11(uint8_t v) { return give(new Variant(Var::Int(UInt8, v))); }
API void* CSharp_new_CVariant__SWIG_13(int16_t v) { return give(new Variant(Var::Int(Int16, v))); }
API void* CSharp_new_CVariant__SWIG_15(uint16_t v) { return give(new Variant(Var::Int(UInt16, v))); }
API void* CSharp_new_CVariant__SWIG_21(int64_t v) { return give(new Variant(Var::Int(Int64, v))); }
API void* CSharp_new_CVariant__SWIG_23(uint64_t v) { return give(new Variant(Var::Int(UInt64, (int64_t)v))); }
API void* CSharp_new_CVariant__SWIG_25(float v) { return give(new Variant(Var::Real(Float, v))); }
API void* CSharp_new_CVariant__SWIG_27(double v) { return give(new Variant(Var::Real(Double, v))); }
API void* CSharp_new_CVariant__SWIG_29(void* v) { return give(new Variant(Var::Int(Pointer, (int64_t)(intptr_t)v))); }
static void* variantOf(void* h) {
  Obj* o = lookup(h);
  if (auto v = dynamic_cast<Variant*>(o)) return give(new Variant(v->v));
  return give(new Variant(o ? Var::Of(o) : Var()));
}
API void* CSharp_new_CVariant__SWIG_31(void* h) { return variantOf(h); }
API void* CSharp_new_CVariant__SWIG_33(void* h) { return variantOf(h); }
API void* CSharp_new_CVariant__SWIG_35(void* h) { return variantOf(h); }
API void* CSharp_new_CVariant__SWIG_37(void* h) { return variantOf(h); }
API void* CSharp_new_CVariant__SWIG_39(void* h) { return variantOf(h); }

static const Var& varOf(void* h) {
  static const Var none;
  auto v = as<Variant>(h);
  return v ? v->v : none;
}
API int32_t CSharp_CVariant_GetVariantType(void* h) { return varOf(h).vt; }
API int32_t CSharp_CVariant_ToBoolean(void* h) { return varOf(h).asInt() != 0; }
API uint8_t CSharp_CVariant_ToByte(void* h) { return (uint8_t)varOf(h).asInt(); }
API uint8_t CSharp_CVariant_ToUInt8(void* h) { return (uint8_t)varOf(h).asInt(); }
API int8_t CSharp_CVariant_ToInt8(void* h) { return (int8_t)varOf(h).asInt(); }
API char CSharp_CVariant_ToChar(void* h) { return (char)varOf(h).asInt(); }
API int16_t CSharp_CVariant_ToInt16(void* h) { return (int16_t)varOf(h).asInt(); }
API uint16_t CSharp_CVariant_ToUInt16(void* h) { return (uint16_t)varOf(h).asInt(); }
API int32_t CSharp_CVariant_ToInt32(void* h) { return (int32_t)varOf(h).asInt(); }
API uint32_t CSharp_CVariant_ToUInt32(void* h) { return (uint32_t)varOf(h).asInt(); }
API uint32_t CSharp_CVariant_ToFour(void* h) { return (uint32_t)varOf(h).asInt(); }
API int64_t CSharp_CVariant_ToInt64(void* h) { return varOf(h).asInt(); }
API uint64_t CSharp_CVariant_ToUInt64(void* h) { return (uint64_t)varOf(h).asInt(); }
API float CSharp_CVariant_ToFloat(void* h) { return (float)varOf(h).asReal(); }
API double CSharp_CVariant_ToDouble(void* h) { return varOf(h).asReal(); }
API void* CSharp_CVariant_ToPointer(void* h) { return (void*)(intptr_t)varOf(h).i; }
API void* CSharp_CVariant_ToString(void* h) { return as<Variant>(h) ? newString(varOf(h).asText()) : nullptr; }
static void* varObject(void* h, int vt) { const Var& v = varOf(h); return v.vt == vt || (vt == Object && v.o) ? give(v.o.get()) : nullptr; }
API void* CSharp_CVariant_ToObject(void* h) { return varObject(h, Object); }
API void* CSharp_CVariant_ToByteArray(void* h) { return varObject(h, ByteArray); }
API void* CSharp_CVariant_ToProperties(void* h) { return varObject(h, Properties); }
API void* CSharp_CVariant_ToVariantArray(void* h) { return varObject(h, VariantArray); }

// ---- CByteArray (the bytes are copied: the C# side unpins its array as soon as the constructor returns)

API void* CSharp_new_CByteArray__SWIG_1(int32_t capacity) { Bytes* b = new Bytes(); b->b.reserve(capacity > 0 ? capacity : 0); return give(b); }
API void* CSharp_new_CByteArray__SWIG_0(int32_t capacity, int32_t length) { Bytes* b = new Bytes(); b->b.resize(length > 0 ? length : 0); return give(b); }
API void* CSharp_new_CByteArray__SWIG_3(void* data, int32_t length) {
  Bytes* b = new Bytes();
  if (data && length > 0) b->b.assign((uint8_t*)data, (uint8_t*)data + length);
  return give(b);
}
API void* CSharp_CByteArray_GetData__SWIG_0(void* h) { auto b = as<Bytes>(h); return b ? b->b.data() : nullptr; }
API uint8_t CSharp_CByteArray_GetData__SWIG_2(void* h, int32_t i) { auto b = as<Bytes>(h); return b && i >= 0 && i < (int32_t)b->b.size() ? b->b[i] : 0; }
API int32_t CSharp_CByteArray_GetLength(void* h) { auto b = as<Bytes>(h); return b ? (int32_t)b->b.size() : 0; }
API int32_t CSharp_CByteArray_GetCapacity(void* h) { auto b = as<Bytes>(h); return b ? (int32_t)b->b.capacity() : 0; }
API void* CSharp_CByteArray_SetLength(void* h, int32_t n) {
  auto b = as<Bytes>(h);
  if (!b || n < 0) return invalid("CByteArray.SetLength");
  b->b.resize(n);
  return ok();
}
API void CSharp_CByteArray_Clear__SWIG_0(void* h) { if (auto b = as<Bytes>(h)) b->b.clear(); }

// ---- CProperties

API void* CSharp_new_CProperties__SWIG_3(void) { return give(new Props()); }
API void* CSharp_new_CProperties__SWIG_2(void* other) {
  Props* p = new Props();
  if (Obj* o = lookup(other)) p->props = o->props;
  return give(p);
}

} // extern "C"
