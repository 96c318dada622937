// Stand-in engine for "DibSwig_CSharp" (see dib.h): media properties and their extensions, samples and their data
// references, memory streams and stream contexts, files, and the container reader and writer entry points.
#include "dib.h"
#include <algorithm>
#include <cmath>
#include <cstdio>
#include <cstdlib>

DIB_K(uint32_t, CDecoderBufferProperties_Type)

namespace dib {

Media::Media(int kind)
  : Obj(kind == Video ? "CVideoProperties" : kind == Audio ? "CAudioProperties" : "CSubtitleProperties",
        kind == Video ? K(CVideoProperties_Type) : kind == Audio ? K(CAudioProperties_Type) : K(CSubtitleProperties_Type)),
    mk(kind) {
  bases.push_back(K(CMediaProperties_Type));
}

Media::Media(const Media& m) : Media(m.mk) {
  props = m.props; format = m.format; timeScale = m.timeScale; duration = m.duration; sampleDuration = m.sampleDuration;
  bitRate = m.bitRate; language = m.language; width = m.width; height = m.height; bitDepth = m.bitDepth;
  fieldOrder = m.fieldOrder; frameDuration = m.frameDuration; parNum = m.parNum; parDen = m.parDen;
  sampleRate = m.sampleRate; channels = m.channels; bitsPerSample = m.bitsPerSample; extensions = m.extensions;
}

int Media::frameSize() const {
  if (mk == Audio) return channels * ((bitsPerSample + 7) / 8);
  if (mk != Video) return 0;
  int bytes = bitDepth > 8 ? 2 : 1, luma = width * height, chroma;
  if (format == K(VideoFormat_Planar422YUV) || format == K(VideoFormat_Planar422YUV_10L)) chroma = ((width + 1) / 2) * height;
  else if (format == K(VideoFormat_Planar444YUV) || format == K(VideoFormat_Planar444YUV_10L)) chroma = luma;
  else if (format == K(VideoFormat_Grayscale)) chroma = 0;
  else chroma = ((width + 1) / 2) * ((height + 1) / 2);
  return (luma + 2 * chroma) * bytes;
}

static Var four(uint32_t v) { return Var::Int(Four, v); }

void Media::describe(Obj& into) {
  into.set("format", four(format));
  into.set("timeScale", Var::Int(Int64, timeScale));
  into.set("duration", Var::Int(Int64, duration));
  if (mk == Video) {
    into.set("width", Var::Int(Int32, width));
    into.set("height", Var::Int(Int32, height));
    into.set("bitDepth", Var::Int(Int32, bitDepth));
    if (frameDuration) into.set("frameRate", Var::Real(Double, (double)timeScale / frameDuration));
  } else if (mk == Audio) {
    into.set("sampleRate", Var::Int(Int32, sampleRate));
    into.set("channels", Var::Int(Int32, channels));
    into.set("bitsPerSample", Var::Int(Int32, bitsPerSample));
  }
}

Sample::Sample(int kind)
  : Obj(kind == Video ? "CVideoSample" : kind == Audio ? "CAudioSample" : "CSubtitleSample",
        kind == Video ? K(CVideoSample_Type) : kind == Audio ? K(CAudioSample_Type) : K(CSubtitleSample_Type)),
    mk(kind) {
  bases.push_back(K(CMediaSample_Type));
}

void Sample::describe(Obj& into) {
  into.set("time", Var::Int(Int64, time));
  into.set("duration", Var::Int(Int64, duration));
  into.set("length", Var::Int(Int32, (int32_t)data.size()));
}

DataRef::DataRef(Obj* o, std::vector<uint8_t>* b, bool locked)
  : Obj(locked ? "CLockedDataReference" : "CMemoryDataReference", locked ? K(CLockedDataReference_Type) : K(CMemoryDataReference_Type)),
    owner(o), bytes(b) {}

MemStream::MemStream() : Obj("CMemoryStream", K(CMemoryStream_Type)) { bases.push_back(K(CStream_Type)); }

struct StreamContext : Obj {         // CContainerStreamContext
  Ref<Obj> stream;
  StreamContext(Obj* s) : Obj("CContainerStreamContext", K(CContainerStreamContext_Type)), stream(s) {}
};

// ---- sources and sinks

std::string Source::readAll() {
  std::string s((size_t)size(), '\0');
  if (!s.empty() && !read(0, &s[0], s.size())) s.clear();
  return s;
}

struct FileSource : Source {
  FILE* f;
  FileSource(FILE* file) : f(file) {}
  ~FileSource() override { fclose(f); }
  int64_t size() override { fseeko(f, 0, SEEK_END); return ftello(f); }
  bool read(int64_t off, void* into, size_t n) override { return fseeko(f, off, SEEK_SET) == 0 && fread(into, 1, n, f) == n; }
};

struct MemSource : Source {
  Ref<MemStream> m;
  MemSource(MemStream* s) : m(s) {}
  int64_t size() override { return (int64_t)m->b.size(); }
  bool read(int64_t off, void* into, size_t n) override {
    if (off < 0 || off + (int64_t)n > (int64_t)m->b.size()) return false;
    memcpy(into, m->b.data() + off, n);
    return true;
  }
};

struct FileSink : Sink {
  FILE* f;
  FileSink(FILE* file) : f(file) {}
  ~FileSink() override { fclose(f); }
  bool write(int64_t off, const void* from, size_t n) override { return fseeko(f, off, SEEK_SET) == 0 && fwrite(from, 1, n, f) == n; }
};

struct MemSink : Sink {
  Ref<MemStream> m;
  MemSink(MemStream* s) : m(s) { m->b.clear(); }
  bool write(int64_t off, const void* from, size_t n) override {
    if (m->b.size() < off + n) m->b.resize(off + n);
    memcpy(m->b.data() + off, from, n);
    m->pos = (int64_t)m->b.size();
    return true;
  }
};

static MemStream* streamOf(void* h) {
  if (auto c = as<StreamContext>(h)) return dynamic_cast<MemStream*>(c->stream.get());
  return as<MemStream>(h);
}

Source* openSource(void* h, std::string& name) {
  if (auto s = as<Str>(h)) {
    name = s->v;
    if (name.rfind("http://", 0) == 0) { MemStream* m = httpGet(name); return m ? new MemSource(m) : nullptr; }
    FILE* f = fopen(name.c_str(), "rb");
    if (!f) log(LogError, "cannot open " + name);
    return f ? new FileSource(f) : nullptr;
  }
  if (auto c = as<StreamContext>(h))
    if (Source* s = callbackSource(c->stream.get())) return s;
  MemStream* m = streamOf(h);
  return m ? new MemSource(m) : nullptr;
}

Sink* openSink(void* h, std::string& name) {
  if (auto s = as<Str>(h)) {
    name = s->v;
    FILE* f = fopen(name.c_str(), "wb");
    if (!f) log(LogError, "cannot create " + name);
    return f ? new FileSink(f) : nullptr;
  }
  if (auto c = as<StreamContext>(h))
    if (Sink* s = callbackSink(c->stream.get())) return s;
  MemStream* m = streamOf(h);
  return m ? new MemSink(m) : nullptr;
}

// ---- containers

Container::Container(bool reader, uint32_t f) : Obj(reader ? "CContainerReader" : "CContainerWriter", 0), format(f) {}

int64_t Container::durationMs() const {
  int64_t ms = 0;
  for (auto& list : tracks)
    for (auto& t : list)
      if (t.props->timeScale > 0) ms = std::max(ms, t.props->duration * 1000 / t.props->timeScale);
  return ms;
}

void Container::describe(Obj& into) {
  into.set("format", four(format));
  into.set("name", Var::Text(name));
  into.set("duration", Var::Int(Int64, durationMs()));
}

void* Writer::add(int mk, Media* p) {
  if (!p || p->mk != mk) return invalid("Add*Media: no properties of the track's kind");
  if (begun) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), "tracks are added before BeginIndex");
  Track t;
  t.props = Ref<Media>(new Media(*p));
  tracks[mk].push_back(t);
  return ok();
}

} // namespace dib

using namespace dib;

extern "C" int32_t CSharp_Result_Succeeded__SWIG_1(void* h);

static Ref<Media> track(void* h, int mk, int i) {
  auto c = as<Container>(h);
  if (!c || i < 0 || i >= (int)c->tracks[mk].size()) return Ref<Media>();
  return c->tracks[mk][i].props;
}

static void* readerFor(void* fileOrContext, uint32_t format) {
  std::string name;
  Source* src = openSource(fileOrContext, name);
  if (!src) return nullptr;
  Reader* r = newReader(format, src, name);   // owns src
  return r ? give(r) : nullptr;
}

static void* writerFor(void* fileOrContext, uint32_t format) {
  std::string name = as<Str>(fileOrContext) ? nameOf(fileOrContext) : "";
  Writer* w = newWriter(format, name);
  if (!w) return nullptr;
  Ref<Writer> keep(w);
  w->sink = openSink(fileOrContext, name);
  return w->sink ? give(w) : nullptr;
}

static void* readSample(void* h, int mk, int i, void* slot) {
  auto r = as<Reader>(h);
  if (slot) *(void**)slot = nullptr;
  if (!r) return invalid("not a container reader");
  if (i < 0 || i >= (int)r->tracks[mk].size()) return fail(K(ResultInvalidArgument_Type), K(RESULT_INVALID_ARGUMENT), "no such track");
  Ref<Sample> s = r->next(mk, i);
  if (s) put(slot, s.get());
  return ok();
}

static void* writeSample(void* h, int mk, int i, void* sample) {
  auto w = as<Writer>(h);
  if (!w) return invalid("not a container writer");
  if (i < 0 || i >= (int)w->tracks[mk].size()) return invalid("no such track");
  Sample* s = as<Sample>(sample);
  if (sample && !s) return invalid("not a media sample");
  if (!w->begun) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), "BeginIndex first");
  return w->write(mk, i, s);
}

extern "C" {

// ---- media properties

API void* CSharp_new_CVideoProperties__SWIG_3(void) { return give(new Media(Video)); }
API void* CSharp_new_CAudioProperties__SWIG_3(void) { return give(new Media(Audio)); }
API void* CSharp_new_CSubtitleProperties__SWIG_3(void) { return give(new Media(Subtitle)); }
static void* copyMedia(void* h, int mk) {
  auto m = as<Media>(h);
  if (!m) return give(new Media(mk));
  Media* c = new Media(*m);
  return give(c);
}
API void* CSharp_new_CVideoProperties__SWIG_2(void* h) { return copyMedia(h, Video); }
API void* CSharp_new_CAudioProperties__SWIG_2(void* h) { return copyMedia(h, Audio); }
API void* CSharp_new_CSubtitleProperties__SWIG_2(void* h) { return copyMedia(h, Subtitle); }
API void* CSharp_CMediaProperties_Clone(void* h) { auto m = as<Media>(h); return m ? copyMedia(h, m->mk) : nullptr; }

#define MEDIA_GET(T, fn, expr) API T CSharp_##fn(void* h) { auto m = as<Media>(h); return m ? (T)(expr) : 0; }
#define MEDIA_SET(T, fn, field) API void* CSharp_##fn(void* h, T v) { \
    auto m = as<Media>(h); if (!m) return invalid(#fn ": no properties"); m->field = v; return ok(); }
MEDIA_GET(uint32_t, CMediaProperties_GetFormat, m->format)
MEDIA_SET(uint32_t, CMediaProperties_SetFormat, format)
MEDIA_SET(uint32_t, CVideoProperties_SetFormat, format)
MEDIA_GET(int64_t, CMediaProperties_GetTimeScale, m->timeScale)
MEDIA_GET(int64_t, CVideoProperties_GetTimeScale, m->timeScale)
MEDIA_SET(int64_t, CMediaProperties_SetTimeScale, timeScale)
MEDIA_GET(int64_t, CMediaProperties_GetDuration, m->duration)
MEDIA_SET(int64_t, CMediaProperties_SetDuration, duration)
MEDIA_GET(int64_t, CMediaProperties_GetSampleDuration, m->sampleDuration)
MEDIA_SET(int64_t, CMediaProperties_SetSampleDuration, sampleDuration)
MEDIA_GET(int64_t, CMediaProperties_GetBitRate, m->bitRate)
MEDIA_SET(int64_t, CMediaProperties_SetBitRate, bitRate)
MEDIA_GET(int64_t, CAudioProperties_GetBitRate, m->bitRate ? m->bitRate : (int64_t)m->sampleRate * m->frameSize() * 8)
MEDIA_GET(int64_t, CVideoProperties_GetBitRate, m->bitRate)
MEDIA_GET(uint16_t, CMediaProperties_GetLanguage__SWIG_0, m->language)
MEDIA_SET(uint16_t, CMediaProperties_SetLanguage__SWIG_0, language)
MEDIA_GET(int32_t, CVideoProperties_GetWidth, m->width)
MEDIA_SET(int32_t, CVideoProperties_SetWidth, width)
MEDIA_GET(int32_t, CVideoProperties_GetHeight, m->height)
MEDIA_SET(int32_t, CVideoProperties_SetHeight, height)
MEDIA_GET(int32_t, CVideoProperties_GetBitDepth, m->bitDepth)
MEDIA_SET(int32_t, CVideoProperties_SetBitDepth, bitDepth)
MEDIA_GET(int32_t, CVideoProperties_GetFieldOrder, m->fieldOrder)
MEDIA_SET(int32_t, CVideoProperties_SetFieldOrder, fieldOrder)
MEDIA_GET(int32_t, CVideoProperties_IsInterlaced, m->fieldOrder != 0)
MEDIA_GET(int64_t, CVideoProperties_GetFrameDuration, m->frameDuration)
MEDIA_SET(int64_t, CVideoProperties_SetFrameDuration, frameDuration)
MEDIA_GET(int64_t, CSubtitleProperties_GetFrameDuration, m->frameDuration)
MEDIA_SET(int64_t, CSubtitleProperties_SetFrameDuration, frameDuration)
MEDIA_GET(int32_t, CVideoProperties_GetSampleLength__SWIG_1, m->frameSize())
MEDIA_GET(int32_t, CVideoProperties_GetStride__SWIG_1, m->width * (m->bitDepth > 8 ? 2 : 1))
MEDIA_GET(int32_t, CAudioProperties_GetSampleRate, m->sampleRate)
MEDIA_SET(int32_t, CAudioProperties_SetSampleRate, sampleRate)
MEDIA_GET(int32_t, CAudioProperties_GetChannels, m->channels)
MEDIA_SET(int32_t, CAudioProperties_SetChannels, channels)
MEDIA_GET(int32_t, CAudioProperties_GetBitsPerSample, m->bitsPerSample)
MEDIA_SET(int32_t, CAudioProperties_SetBitsPerSample, bitsPerSample)
MEDIA_GET(int32_t, CAudioProperties_GetBytesPerSample__SWIG_1, (m->bitsPerSample + 7) / 8)
MEDIA_GET(int32_t, CAudioProperties_GetBytesPerFrame, m->frameSize())

static void* rational(const char* kind, int64_t num, int64_t den) {
  Obj* r = new Obj(kind, 0);
  std::string k = kind;
  r->set(k + "_numerator", Var::Int(Int64, num));
  r->set(k + "_denominator", Var::Int(Int64, den));
  return give(r);
}
API void* CSharp_new_Rational64__SWIG_1(int64_t n, int64_t d) { return rational("Rational64", n, d); }
API void* CSharp_new_Rational32__SWIG_1(int32_t n, int32_t d) { return rational("Rational32", n, d); }
static double ratio(void* h, const char* kind) {
  std::string k = kind;
  double d = (double)dib_fget_i64(h, (k + "_denominator").c_str());
  return d == 0 ? 0 : dib_fget_i64(h, (k + "_numerator").c_str()) / d;
}
API double CSharp_Rational64_ToDouble(void* h) { return ratio(h, "Rational64"); }
API double CSharp_Rational32_ToDouble(void* h) { return ratio(h, "Rational32"); }
API int32_t CSharp_Rational64_IsZeroOrInvalid(void* h) { return ratio(h, "Rational64") == 0; }
static void* fromDouble(const char* kind, double v, int64_t maxDen) {
  int64_t den = 1;
  while (den < maxDen && std::fabs(v * den - std::llround(v * den)) > 1e-9) den *= 10;
  if (std::fabs(v * 1001 - std::llround(v * 1001)) < 1e-6 && std::llround(v * 1001) % 1000 == 0) den = 1001;  // NTSC rates
  return rational(kind, std::llround(v * den), den);
}
API void* CSharp_Rational64_FromDouble__SWIG_1(double v) { return fromDouble("Rational64", v, 1000000); }
API void* CSharp_Rational64_FromDouble__SWIG_0(double v, int64_t maxDen) { return fromDouble("Rational64", v, maxDen > 0 ? maxDen : 1); }
API void* CSharp_Rational32_FromDouble__SWIG_1(double v) { return fromDouble("Rational32", v, 100000); }

API void* CSharp_CVideoProperties_GetFrameRate(void* h) {
  auto m = as<Media>(h);
  return m ? rational("Rational64", m->timeScale, m->frameDuration) : nullptr;
}
API void* CSharp_CSubtitleProperties_GetFrameRate(void* h) { return CSharp_CVideoProperties_GetFrameRate(h); }
API void* CSharp_CMediaProperties_GetMediaSampleRate(void* h) {
  auto m = as<Media>(h);
  if (!m) return nullptr;
  return m->mk == Audio ? rational("Rational64", m->sampleRate, 1) : rational("Rational64", m->timeScale, m->frameDuration ? m->frameDuration : 1);
}
static void* setRate(void* h, void* rate) {
  auto m = as<Media>(h);
  int64_t num = dib_fget_i64(rate, "Rational64_numerator"), den = dib_fget_i64(rate, "Rational64_denominator");
  if (!m || num <= 0 || den <= 0) return invalid("SetFrameRate: no properties or rate");
  m->timeScale = num; m->frameDuration = den;
  return ok();
}
API void* CSharp_CVideoProperties_SetFrameRate__SWIG_0(void* h, void* rate) { return setRate(h, rate); }
API void* CSharp_CVideoProperties_SetFrameRate__SWIG_1(void* h, void* rate) { return setRate(h, rate); }
API void* CSharp_CMediaProperties_SetMediaSampleRate(void* h, void* rate) { return setRate(h, rate); }
API void* CSharp_CVideoProperties_GetPixelAspectRatio(void* h) {
  auto m = as<Media>(h);
  return m ? rational("Rational32", m->parNum, m->parDen) : nullptr;
}
API void* CSharp_CVideoProperties_SetPixelAspectRatio(void* h, void* par) {
  auto m = as<Media>(h);
  if (!m) return invalid("SetPixelAspectRatio: no properties");
  m->parNum = dib_fget_i64(par, "Rational32_numerator"); m->parDen = dib_fget_i64(par, "Rational32_denominator");
  return ok();
}

// extensions: a properties object holds one of each type
static void dropExtension(Media* m, uint32_t type) {
  auto& x = m->extensions;
  x.erase(std::remove_if(x.begin(), x.end(), [type](const Ref<Obj>& e) { return e->type == type; }), x.end());
}
API void* CSharp_CMediaProperties_GetExtension(void* h, uint32_t type) {
  auto m = as<Media>(h);
  if (m) for (auto& e : m->extensions) if (e->type == type) return give(e.get());
  return nullptr;
}
API void* CSharp_CMediaProperties_RemoveExtension(void* h, uint32_t type) {
  auto m = as<Media>(h);
  if (!m) return invalid("RemoveExtension: no properties");
  dropExtension(m, type);
  return ok();
}
API void* CSharp_CMediaProperties_AddExtension(void* h, void* extension) {
  auto m = as<Media>(h);
  Obj* e = lookup(extension);
  if (!m || !e) return invalid("AddExtension: no properties or extension");
  dropExtension(m, e->type);
  m->extensions.push_back(Ref<Obj>(e));
  return ok();
}
// a track's decoder buffer (a WebVTT file's header lines after its first, formats.cpp)
API void* CSharp_new_CDecoderBufferProperties(void* buffer) {
  Obj* o = new Obj("CDecoderBufferProperties", K(CDecoderBufferProperties_Type));
  if (auto b = as<Bytes>(buffer)) o->set("DecoderBuffer", Var::Of(b));
  return give(o);
}
// the caption properties of a caption track (player.cpp): its frame duration
API int64_t CSharp_CCaptionProperties_GetFrameDuration(void* h) { Obj* c = lookup(h); return c ? c->getInt("FrameDuration", 0) : 0; }

API void* CSharp_CMediaProperties_MillisecondsToTime(int64_t ms) {
  char b[32];
  snprintf(b, sizeof b, "%02lld:%02lld:%02lld.%03lld", (long long)(ms / 3600000), (long long)(ms / 60000 % 60),
           (long long)(ms / 1000 % 60), (long long)(ms % 1000));
  return newString(b);
}

// ---- samples and data references

API void* CSharp_new_CVideoSample__SWIG_1(void) { return give(new Sample(Video)); }
API void* CSharp_new_CAudioSample__SWIG_1(void) { return give(new Sample(Audio)); }
API void* CSharp_new_CSubtitleSample__SWIG_1(void) { return give(new Sample(Subtitle)); }
static void* sized(int mk, int64_t n) { Sample* s = new Sample(mk); s->data.resize(n > 0 ? n : 0); return give(s); }
API void* CSharp_new_CAudioSample__SWIG_2(int64_t n) { return sized(Audio, n); }
API void* CSharp_new_CSubtitleSample__SWIG_2(int64_t n) { return sized(Subtitle, n); }
static void* sampleFor(void* props, int mk) {   // a sample sized for one frame of the given properties
  auto m = as<Media>(props);
  Sample* s = new Sample(mk);
  if (m && mk == Video) s->data.resize(m->frameSize());
  if (m) s->duration = m->mk == Video || m->mk == Subtitle ? m->frameDuration : 0;
  return give(s);
}
API void* CSharp_new_CVideoSample__SWIG_0(void* props) { return sampleFor(props, Video); }
API void* CSharp_new_CAudioSample__SWIG_0(void* props) { return sampleFor(props, Audio); }
API void* CSharp_new_CSubtitleSample__SWIG_0(void* props) { return sampleFor(props, Subtitle); }

#define SAMPLE_GET(T, fn, expr) API T CSharp_##fn(void* h) { auto s = as<Sample>(h); return s ? (T)(expr) : 0; }
#define SAMPLE_SET(T, fn, field) API void* CSharp_##fn(void* h, T v) { \
    auto s = as<Sample>(h); if (!s) return invalid(#fn ": no sample"); s->field = v; return ok(); }
SAMPLE_GET(int64_t, CMediaSample_GetTime, s->time)
SAMPLE_GET(int64_t, CMediaSample_GetCompositionTime, s->time)
SAMPLE_GET(int64_t, CVideoSample_GetCompositionTime, s->time)
SAMPLE_SET(int64_t, CMediaSample_SetTime, time)
SAMPLE_GET(int64_t, CMediaSample_GetDuration, s->duration)
SAMPLE_GET(int64_t, CMediaSample_GetCompositionDuration, s->duration)
SAMPLE_SET(int64_t, CMediaSample_SetDuration, duration)
SAMPLE_GET(int32_t, CVideoSample_GetFrameNumber, s->frameNumber)
SAMPLE_SET(int32_t, CVideoSample_SetFrameNumber, frameNumber)
API int32_t CSharp_CMediaSample_ContainsCompositionTime(void* h, int64_t t) { auto s = as<Sample>(h); return s && t >= s->time && t < s->time + s->duration; }
API int32_t CSharp_CMediaSample_HasDataReference__SWIG_0(void* h) { auto s = as<Sample>(h); return s && !s->data.empty(); }
API void* CSharp_CMediaSample_GetLockedDataReference__SWIG_1(void* h) { auto s = as<Sample>(h); return s ? give(new DataRef(s, &s->data, true)) : nullptr; }
API void* CSharp_CMediaSample_GetLockedDataReference__SWIG_0(void* h, int32_t flags) { return CSharp_CMediaSample_GetLockedDataReference__SWIG_1(h); }
API void* CSharp_CMediaSample_GetDataReference__SWIG_0(void* h) { auto s = as<Sample>(h); return s ? give(new DataRef(s, &s->data, false)) : nullptr; }
API void* CSharp_CMediaSample_Clone(void* h) {
  auto s = as<Sample>(h);
  if (!s) return nullptr;
  Sample* c = new Sample(s->mk);
  c->time = s->time; c->duration = s->duration; c->frameNumber = s->frameNumber; c->data = s->data; c->props = s->props;
  return give(c);
}

static std::vector<uint8_t>* bytesOf(void* h) { auto d = as<DataRef>(h); return d ? d->bytes : nullptr; }
API void* CSharp_CLockedDataReference_GetData(void* h) { auto b = bytesOf(h); return b ? b->data() : nullptr; }
API void* CSharp_CDataReference_GetData(void* h) { return CSharp_CLockedDataReference_GetData(h); }
API int32_t CSharp_CLockedDataReference_GetLength(void* h) { auto b = bytesOf(h); return b ? (int32_t)b->size() : 0; }
API int32_t CSharp_CDataReference_GetLength(void* h) { return CSharp_CLockedDataReference_GetLength(h); }
static void* setLength(void* h, int32_t n) {
  auto b = bytesOf(h);
  if (!b || n < 0) return invalid("SetLength");
  b->resize(n);
  return ok();
}
API void* CSharp_CLockedDataReference_SetLength(void* h, int32_t n) { return setLength(h, n); }
API void* CSharp_CDataReference_SetLength(void* h, int32_t n) { return setLength(h, n); }
API int32_t CSharp_CDataReference_IsLocked(void* h) { auto d = as<DataRef>(h); return d && d->type == K(CLockedDataReference_Type); }
API void* CSharp_CDataReference_Lock(void* h, int32_t flags) { auto d = as<DataRef>(h); return d ? give(new DataRef(d->owner.get(), d->bytes, true)) : nullptr; }
API void CSharp_CDataReference_Unlock(void* h) {}

// ---- memory streams and stream contexts

API void* CSharp_new_CMemoryStream__SWIG_0(void) { return give(new MemStream()); }
API void* CSharp_new_CMemoryStream__SWIG_1(int32_t capacity) { MemStream* m = new MemStream(); m->b.reserve(capacity > 0 ? capacity : 0); return give(m); }
API void* CSharp_new_CMemoryStream__SWIG_2(void* bytes) {
  MemStream* m = new MemStream();
  if (auto b = as<Bytes>(bytes)) m->b = b->b;
  return give(m);
}
API void* CSharp_new_CMemoryStream__SWIG_4(int32_t length, void* data) {
  MemStream* m = new MemStream();
  if (data && length > 0) m->b.assign((uint8_t*)data, (uint8_t*)data + length);
  return give(m);
}
API int64_t CSharp_CMemoryStream_GetLength(void* h) { auto m = as<MemStream>(h); return m ? (int64_t)m->b.size() : 0; }
API int64_t CSharp_CMemoryStream_GetPosition(void* h) { auto m = as<MemStream>(h); return m ? m->pos : 0; }
API void* CSharp_CMemoryStream_GetData(void* h) { auto m = as<MemStream>(h); return m ? m->b.data() : nullptr; }
API void* CSharp_CMemoryStream_ToByteArray(void* h) {
  auto m = as<MemStream>(h);
  if (!m) return nullptr;
  Bytes* b = new Bytes();
  b->b = m->b;
  return give(b);
}
API void* CSharp_new_CContainerStreamContext(void* stream) {
  Obj* s = lookup(stream);
  return s ? give(new StreamContext(s)) : nullptr;
}
API void* CSharp_CContainerStreamContext_GetStream(void* h) { auto c = as<StreamContext>(h); return c ? give(c->stream.get()) : nullptr; }

// ---- containers: readers

API void* CSharp_CContainerReader_Create__SWIG_0(void* file) { return readerFor(file, 0); }
API void* CSharp_CContainerReader_Create__SWIG_1(const char* file) {
  Ref<Obj> s(new Str(file ? file : ""));
  return readerFor(handle(s.get()), 0);
}
API void* CSharp_CContainerReader_Create__SWIG_2(void* path, void* name) {
  std::string p = nameOf(path), n = nameOf(name);
  Ref<Obj> s(new Str(p.empty() || n.empty() ? p + n : p + (p.back() == '/' ? "" : "/") + n));
  return readerFor(handle(s.get()), 0);
}
API void* CSharp_CContainerReader_Create__SWIG_4(void* file, uint32_t format) { return readerFor(file, format); }
API void* CSharp_CContainerReader_Create__SWIG_5(void* context) { return readerFor(context, 0); }
API void* CSharp_CContainerReader_Create__SWIG_6(void* context, uint32_t format) { return readerFor(context, format); }

API int32_t CSharp_CContainer_GetVideoMediaCount(void* h) { auto c = as<Container>(h); return c ? (int32_t)c->tracks[Video].size() : 0; }
API int32_t CSharp_CContainer_GetAudioMediaCount(void* h) { auto c = as<Container>(h); return c ? (int32_t)c->tracks[Audio].size() : 0; }
API int32_t CSharp_CContainer_GetSubtitleMediaCount(void* h) { auto c = as<Container>(h); return c ? (int32_t)c->tracks[Subtitle].size() : 0; }
API void* CSharp_CContainer_GetVideoProperties(void* h, int32_t i) { Ref<Media> m = track(h, Video, i); return m ? give(new Media(*m.get())) : nullptr; }
API void* CSharp_CContainer_GetAudioProperties(void* h, int32_t i) { Ref<Media> m = track(h, Audio, i); return m ? give(new Media(*m.get())) : nullptr; }
API void* CSharp_CContainer_GetSubtitleProperties(void* h, int32_t i) { Ref<Media> m = track(h, Subtitle, i); return m ? give(new Media(*m.get())) : nullptr; }
API char* CSharp_CContainer_GetFormatName(void* h) {
  auto c = as<Container>(h);
  if (!c) return nullptr;
  char b[5] = { (char)(c->format >> 24), (char)(c->format >> 16), (char)(c->format >> 8), (char)c->format, 0 };
  return strdup(b);
}
static int32_t ready(void* h, int mk, int i) {
  auto r = as<Reader>(h);
  return r && i >= 0 && i < (int)r->tracks[mk].size() && r->ready(mk, i);
}
API int32_t CSharp_CContainer_IsVideoReady(void* h, int32_t i) { return ready(h, Video, i); }
API int32_t CSharp_CContainer_IsAudioReady(void* h, int32_t i) { return ready(h, Audio, i); }
API int32_t CSharp_CContainer_IsSubtitleReady(void* h, int32_t i) { return ready(h, Subtitle, i); }
API int32_t CSharp_CContainer_WaitForMedia(void* h, int32_t ms) { return as<Container>(h) != nullptr; }
API int64_t CSharp_CContainerReader_GetDurationInMilliseconds(void* h) { auto c = as<Container>(h); return c ? c->durationMs() : 0; }

API void* CSharp_CContainer_BeginIndex(void* h) {
  if (auto w = as<Writer>(h)) {
    if (w->begun) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), "BeginIndex twice");
    void* r = w->begin();
    w->begun = CSharp_Result_Succeeded__SWIG_1(r);
    return r;
  }
  return as<Reader>(h) ? ok() : invalid("not a container");
}
API void* CSharp_CContainer_EndIndex(void* h) {
  if (auto w = as<Writer>(h)) {
    if (!w->begun) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), "EndIndex before BeginIndex");
    if (w->ended) return ok();
    w->ended = true;
    void* r = w->end();
    delete w->sink;   // the file is complete once EndIndex returns
    w->sink = nullptr;
    return r;
  }
  return as<Reader>(h) ? ok() : invalid("not a container");
}

API void* CSharp_CContainerReader_ReadVideoSample(void* h, int32_t i, void* slot) { return readSample(h, Video, i, slot); }
API void* CSharp_CContainerReader_ReadAudioSample(void* h, int32_t i, void* slot) { return readSample(h, Audio, i, slot); }
API void* CSharp_CContainerReader_ReadSubtitleSample(void* h, int32_t i, void* slot) { return readSample(h, Subtitle, i, slot); }
static void* loaded(void* h, void* sample) {   // the readers hand out samples with their data already read
  return as<Reader>(h) && as<Sample>(sample) ? ok() : invalid("ReadData: no reader or sample");
}
API void* CSharp_CContainerReader_ReadVideoData__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }
API void* CSharp_CContainerReader_ReadAudioData__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }
API void* CSharp_CContainerReader_ReadSubtitleData__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }
API void* CSharp_CContainerReader_ReadVideoMetadata__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }
API void* CSharp_CContainerReader_ReadAudioMetadata__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }
API void* CSharp_CContainerReader_ReadSubtitleMetadata__SWIG_0(void* h, int32_t i, void* s) { return loaded(h, s); }

// ---- containers: writers

API void* CSharp_CContainerWriter_Create__SWIG_0(void* file, uint32_t format) { return writerFor(file, format); }
API void* CSharp_CContainerWriter_Create__SWIG_1(void* context, uint32_t format) { return writerFor(context, format); }
API void* CSharp_CContainerWriter_AddVideoMedia(void* h, void* p) { auto w = as<Writer>(h); return w ? w->add(Video, as<Media>(p)) : invalid("not a writer"); }
API void* CSharp_CContainerWriter_AddAudioMedia(void* h, void* p) { auto w = as<Writer>(h); return w ? w->add(Audio, as<Media>(p)) : invalid("not a writer"); }
API void* CSharp_CContainerWriter_AddSubtitleMedia(void* h, void* p) { auto w = as<Writer>(h); return w ? w->add(Subtitle, as<Media>(p)) : invalid("not a writer"); }
API void* CSharp_CContainerWriter_WriteVideoSample(void* h, int32_t i, void* s) { return writeSample(h, Video, i, s); }
API void* CSharp_CContainerWriter_WriteAudioSample(void* h, int32_t i, void* s) { return writeSample(h, Audio, i, s); }
API void* CSharp_CContainerWriter_WriteSubtitleSample(void* h, int32_t i, void* s) { return writeSample(h, Subtitle, i, s); }

} // extern "C"
