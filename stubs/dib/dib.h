// Stand-in for the native media engine "DibSwig_CSharp", the SWIG module that the wrappers of Obratia.Dib
// (Obratia.Dib, ModulePINVOKE) call. The engine itself can't be had; this is a plain one, built by the build with
// the machine's g++ into libDibSwig_CSharp.so (DibStandIn.targets). It keeps its objects in a handle table with
// reference counts, answers every constant getter with a stable distinct value, registers the SWIG exception
// callbacks, reads and writes WAV (PCM) audio, Y4M raw video and the text subtitle files (SRT, WebVTT, TTML,
// SCC), and gives the failure result (a null object or a failed Result) for anything it does not do, such as
// codecs, filters and the other containers.
#pragma once
#include <atomic>
#include <cstdint>
#include <cstring>
#include <string>
#include <utility>
#include <vector>
#include <deque>
#include <functional>
#include <memory>

#define API extern "C" __attribute__((visibility("default")))

// Constant getters are generated (exports.cpp); the engine reads the ones it answers with through K(Name).
#define K(n) CSharp_##n##_get()
#define DIB_K(T, n) API T CSharp_##n##_get(void);
#include "konst.h"

// The entry points the generated exports forward to (generic object, property and field entry points).
extern "C" {
void dib_release(void* h);
void dib_acquire(void* h);
int32_t dib_refs(void* h);
uint32_t dib_type(void* h);
int32_t dib_istype(void* h, uint32_t type);
int32_t dib_hash(void* h);
void* dib_tostring(void* h);
void* dib_describe(void* h);
char* dib_strdup(const char* s);
void* dib_const_object(const char* getter);
void* dib_new_object(const char* kind, uint32_t type);
void* dib_pset_i64(void* h, void* name, int32_t vt, int64_t v);
void* dib_pset_f64(void* h, void* name, int32_t vt, double v);
void* dib_pset_str(void* h, void* name, const char* v);
void* dib_pset_ptr(void* h, void* name, void* v);
void* dib_pset_obj(void* h, void* name, void* v);
void* dib_pset_raw(void* h, void* name, int32_t length, void* data);
void* dib_pget_variant(void* h, void* name);
void* dib_pget_num(void* h, void* name, int32_t vt, void* out);
void* dib_pget_obj(void* h, void* name, void* slot);
void* dib_pget_raw(void* h, void* name, int32_t length, void* data);
int32_t dib_pcontains(void* h, void* name);
void* dib_premove(void* h, void* name);
void* dib_psetall(void* h, void* from);
int32_t dib_pcount(void* h);
void* dib_pname(void* h, int32_t index);
void dib_pclear(void* h);
int64_t dib_fget_i64(void* h, const char* field);
double dib_fget_f64(void* h, const char* field);
char* dib_fget_str(void* h, const char* field);
void* dib_fget_obj(void* h, const char* field);
void dib_fset_i64(void* h, const char* field, int32_t vt, int64_t v);
void dib_fset_f64(void* h, const char* field, int32_t vt, double v);
void dib_fset_str(void* h, const char* field, const char* v);
void dib_fset_obj(void* h, const char* field, void* v);
}

namespace dib {

// Obratia.Dib.CVariant.VariantType
enum VT { Four, Boolean, Char, Int8, UInt8, Int16, UInt16, Int32, UInt32, Int64, UInt64, Long, ULong, Float, Double,
  Pointer, Object, String, ByteArray, Properties, VariantArray, Empty = -1 };

struct Obj;
void retain(Obj* o);
void unref(Obj* o);

template <class T> struct Ref {
  T* p = nullptr;
  Ref() {}
  Ref(T* o) : p(o) { if (p) retain(p); }
  Ref(const Ref& r) : Ref(r.p) {}
  template <class U> Ref(const Ref<U>& r) : Ref(r.p) {}
  Ref& operator=(const Ref& r) { Ref t(r); std::swap(p, t.p); return *this; }
  ~Ref() { if (p) unref(p); }
  T* operator->() const { return p; }
  T* get() const { return p; }
  explicit operator bool() const { return p != nullptr; }
};

struct Var {
  int vt = Empty;
  int64_t i = 0;   // integers, Four, Boolean, Pointer
  double d = 0;    // Float, Double
  std::string s;   // String
  Ref<Obj> o;      // Object, ByteArray, Properties, VariantArray
  static Var Int(int vt, int64_t v) { Var r; r.vt = vt; r.i = v; return r; }
  static Var Real(int vt, double v) { Var r; r.vt = vt; r.d = v; return r; }
  static Var Text(const std::string& v) { Var r; r.vt = String; r.s = v; return r; }
  static Var Of(Obj* v);
  int64_t asInt() const;
  double asReal() const;
  std::string asText() const;
};

// Every engine object: a reference count, its kind and type (the Type constant of its wrapper class) and a bag
// of named properties, which is what SetProperty and GetProperty of every wrapper reach.
struct Obj {
  std::atomic<int> refs{0};
  uintptr_t id = 0;
  std::string kind;
  uint32_t type = 0;
  std::vector<uint32_t> bases;
  std::vector<std::pair<std::string, Var>> props;
  Obj(const std::string& k, uint32_t t) : kind(k), type(t) {}
  virtual ~Obj() {}
  virtual std::string text() { return kind; }
  virtual void describe(Obj& into) {}
  bool isType(uint32_t t) const;
  const Var* get(const std::string& name) const;
  void set(const std::string& name, const Var& v);
  int64_t getInt(const std::string& name, int64_t dflt) const { const Var* v = get(name); return v ? v->asInt() : dflt; }
};

// Handle table: a handle is a number that stands for one object for as long as it lives.
void* handle(Obj* o);               // the object's handle, without a reference for the caller
void* give(Obj* o);                 // the handle with a reference the caller owns (null for null)
Obj* lookup(void* h);
template <class T> T* as(void* h) { return dynamic_cast<T*>(lookup(h)); }
void put(void* slot, Obj* o);       // writes an owned handle into a C# out slot (8 bytes)

struct Str : Obj {                   // CString
  std::string v;
  Str(const std::string& s);
  std::string text() override { return v; }
};
std::string nameOf(void* h);        // the text of a PropertyName or CString handle
void* newString(const std::string& s);

struct Bytes : Obj {                 // CByteArray
  std::vector<uint8_t> b;
  Bytes();
};
struct Props : Obj {                 // CProperties
  Props();
};
struct VarArray : Obj {              // CVariantArray
  std::vector<Var> items;
  VarArray();
};

// Results: a null Result handle is a failure, as is every Result whose type is not OK or False.
void* ok();
void* fail(int32_t resultType, int32_t code, const std::string& message);
void* notSupported(const std::string& what);
void* invalid(const std::string& what);
void* notFound(const std::string& what);

void log(int level, const std::string& message);
enum { LogOff, LogError, LogWarning, LogInfo, LogVerbose, LogDebug };

// Media
enum MediaKind { Video, Audio, Subtitle };
struct Media : Obj {                 // CVideoProperties, CAudioProperties, CSubtitleProperties
  int mk;
  uint32_t format = 0;
  int64_t timeScale = 0, duration = 0, sampleDuration = 0, bitRate = 0;
  uint16_t language = 0;
  int width = 0, height = 0, bitDepth = 8, fieldOrder = 0;    // video
  int64_t frameDuration = 0;                                  // video, subtitle
  int64_t parNum = 1, parDen = 1;
  int sampleRate = 0, channels = 0, bitsPerSample = 0;        // audio
  std::vector<Ref<Obj>> extensions;                           // CMediaPropertiesExtension, one of a type
  Media(int kind);
  Media(const Media& m);
  void describe(Obj& into) override;
  int frameSize() const;            // bytes of one raw video frame / one audio frame
};

struct Sample : Obj {                // CVideoSample, CAudioSample, CSubtitleSample
  int mk;
  int64_t time = 0, duration = 0;
  int frameNumber = 0;
  std::vector<uint8_t> data;
  Sample(int kind);
  void describe(Obj& into) override;
};

// A media filter (player.cpp): inputs, one output, samples out in a queue. The video converters are in airender_video.cpp.
struct Filter : Obj {
  uint32_t filterType;
  int mk;
  std::vector<Ref<Media>> inputs;
  Ref<Media> output;
  std::deque<Ref<Sample>> out;
  bool begun = false;
  Filter(int kind, uint32_t ft) : Obj(kind == Video ? "CVideoFilter" : "CAudioFilter", 0), filterType(ft), mk(kind) {}
  uint32_t outputFormat(uint32_t dflt) const { return (uint32_t)getInt("OutputFormat", dflt); }
  virtual void* configure() = 0;     // sets output from the inputs and settings
  virtual void* process(int index, Sample* s) = 0;
  virtual void* drain() { return ok(); }
};
Filter* newVideoConverter(uint32_t type);   // the format and resize converters, or null

struct DataRef : Obj {               // CDataReference / CLockedDataReference over a sample's or array's bytes
  Ref<Obj> owner;
  std::vector<uint8_t>* bytes;
  DataRef(Obj* owner, std::vector<uint8_t>* bytes, bool locked);
};

// Byte sources and sinks of the containers: a file, or a CMemoryStream reached through a CContainerStreamContext.
struct Source {
  virtual ~Source() {}
  virtual int64_t size() = 0;
  virtual bool read(int64_t offset, void* into, size_t n) = 0;
  std::string readAll();
};
struct Sink {
  virtual ~Sink() {}
  virtual bool write(int64_t offset, const void* from, size_t n) = 0;
};
struct MemStream : Obj {             // CMemoryStream
  std::vector<uint8_t> b;
  int64_t pos = 0;
  MemStream();
};
Source* openSource(void* fileOrContext, std::string& name);
MemStream* httpGet(const std::string& url);   // stanza_http.cpp: the body, or null
// player.cpp: a CSwigStream of managed read/seek or write callbacks as a source or a sink (null for other streams)
Source* callbackSource(Obj* stream);
Sink* callbackSink(Obj* stream);
// core.cpp: the value a CVariant holds
Var variantValue(void* h);
Sink* openSink(void* fileOrContext, std::string& name);

struct Track {
  Ref<Media> props;
  int64_t next = 0;                  // cursor: the next sample to read
};

struct Container : Obj {             // CContainerReader / CContainerWriter
  uint32_t format = 0;
  std::string name;
  std::vector<Track> tracks[3];
  Container(bool reader, uint32_t format);
  void describe(Obj& into) override;
  int64_t durationMs() const;
};

struct Reader : Container {
  Source* src = nullptr;
  Reader(uint32_t format, Source* s) : Container(true, format), src(s) {}
  ~Reader() override { delete src; }
  virtual bool open() = 0;
  virtual Ref<Sample> next(int mk, int index) = 0;   // null at the end of the track
  virtual bool ready(int mk, int index) = 0;
};

// A subtitle file read whole (formats.cpp, stanza_ts.cpp): its cues (milliseconds, lines split by '\n') as the
// samples of its one subtitle track.
struct Cue { int64_t start, end; std::string text; };
struct CueReader : Reader {
  std::vector<Cue> cues;
  using Reader::Reader;
  Media* cueTrack(uint32_t format);   // the track of the cues read, in milliseconds
  bool ready(int mk, int index) override;
  Ref<Sample> next(int mk, int index) override;
};

struct Writer : Container {
  Sink* sink = nullptr;
  bool begun = false, ended = false;
  Writer(uint32_t format, Sink* s) : Container(false, format), sink(s) {}
  ~Writer() override { delete sink; }
  virtual void* add(int mk, Media* props);
  virtual void* begin() { return ok(); }
  virtual void* write(int mk, int index, Sample* s) = 0;   // s null: the track ends
  virtual void* end() = 0;
};

// A subtitle file written whole (formats.cpp, stanza_ts.cpp): the cues of its one subtitle track, in milliseconds.
struct CueWriter : Writer {
  std::vector<Cue> cues;
  using Writer::Writer;
  void* write(int mk, int index, Sample* s) override;
};

// A writer that keeps every sample until its end (stanza_ts.cpp, stanza_mxf.cpp).
struct HoldingWriter : Writer {
  std::vector<std::vector<Ref<Sample>>> samples[3];
  using Writer::Writer;
  void* write(int mk, int index, Sample* s) override;
  std::vector<Ref<Sample>> written(int mk, size_t index) const;   // a track's samples (none if it got none)
};

// player.cpp: time codes at a whole frame rate; a drop-frame count skips rate/15 frame numbers each minute but every tenth
std::string timecode(int64_t frame, int rate, bool drop, char separator);   // "hh:mm:ss<separator>ff"
int64_t timecodeFrame(int64_t h, int64_t m, int64_t s, int64_t f, int rate, bool drop);

// formats.cpp
std::vector<std::string> lines(const std::string& text);   // a text's lines, without a UTF-8 BOM or the CR of a CRLF
std::string webVtt(const std::vector<Cue>& cues, bool header);   // the cues as WebVTT, with or without the file's header
uint8_t parity(uint8_t c);   // a 7-bit character with odd parity in its eighth bit (CEA-608, teletext)
struct CaptionDecoder {   // CEA-608 codes (parity bits kept) by frame at 30000/1001 into cues, a code at a time
  std::vector<Cue> cues;                    // the captions that have ended
  void feed(int64_t frame, unsigned word);
  void close(int64_t frame);                // the caption shown, if any, ends at the frame
  bool current(Cue& c) const;               // the caption shown, if any: its start and text
  std::string shown, loading;               // the decoder's state: displayed and non-displayed memory

  int64_t shownAt = -1;
  bool popOn = true;
  unsigned prev = 0;
};
std::vector<Cue> captionCues(const std::vector<std::pair<int64_t, unsigned>>& codes);   // all the cues of the codes
Reader* newReader(uint32_t format, Source* src, const std::string& name);
Writer* newWriter(uint32_t format, const std::string& name);   // without its sink yet
// player.cpp
Writer* newTsWriter();
// stanza_ts.cpp: EBU STL subtitle files, PAC subtitle files (read), and the transport stream of Stanza's exports (raw
// video and audio beside CEA-608 captions and DVB teletext), read back as its raw video and its captions' CEA-608 codes
Reader* newStlReader(Source* src);
Writer* newStlWriter();
Reader* newPacReader(Source* src);
Writer* newCaptionTsWriter();
Reader* newTsReader(Source* src);
// stanza_render.cpp: the filters, compressors and QuickTime/MP4 writer of Stanza's overlay and burn-in exports. A stream
// made as it is read: its properties and its next sample (null at its end); a compressor's stream holds its codec.
struct Frames { Ref<Media> props; std::function<Ref<Sample>()> next; std::shared_ptr<void> codec; };
bool isRenderFilter(const std::string& code);
Frames renderFilter(const std::string& code, Obj& settings, std::vector<Frames>& inputs);
void writeMovie(const std::string& path, uint32_t format, Obj& settings, std::vector<Frames>& inputs, const std::function<void(float)>& progress);
// stanza_mxf.cpp: MCC caption files (their caption data packets), and the MXF writers of Stanza's Avid and teletext
// exports ('avid': an OP-Atom file of ANC data in the output folder it is given; 'op1a')
Reader* newMccReader(Source* src);
Writer* newMxfWriter(uint32_t format, const std::string& path);

} // namespace dib
