// Stand-in engine for "DibSwig_CSharp" (see dib.h): the entry points the media player (017 Glimpse Core) reaches.
// The indexer and its traversers over a container reader (the readers here know every sample once opened, so
// indexing completes when it begins), streams whose reads, seeks and writes are managed callbacks (CSwigStream)
// as container sources and sinks, format categories, channel labels and aspect ratio of media properties, variant
// arrays, and the plain filters: the audio format converter (PCM between integer and float forms; the video
// converters are in airender_video.cpp), the audio channel map, and "compressors" that pass samples on as they
// are, since codecs can't be had here: their output keeps the input's raw format, so no data is mislabelled, and the
// caption converter of the subtitle segments (the CEA-608 captions of a transport stream's frames as cues). Also
// the metadata the player writes beside its media (ID3 tags of user text frames, time codes, date-time offsets, sample
// hints and trims, byte queues) and an MPEG-2 transport stream writer, which carries the raw samples and the ID3 tags.
#include "dib.h"
#include <cmath>
#include <deque>
#include <mutex>

#define DIB_K2(T, n) API T CSharp_##n##_get(void);
DIB_K2(uint32_t, CIndexer_Idle) DIB_K2(uint32_t, CIndexer_Active) DIB_K2(uint32_t, CIndexer_Complete) DIB_K2(uint32_t, CIndexer_Failed)
DIB_K2(int32_t, CAudioProperties_Left) DIB_K2(int32_t, CAudioProperties_Right) DIB_K2(int32_t, CAudioProperties_Center)
DIB_K2(int32_t, CAudioProperties_LFE) DIB_K2(int32_t, CAudioProperties_LowFrequencyEffects) DIB_K2(int32_t, CAudioProperties_LeftBack)
DIB_K2(int32_t, CAudioProperties_RightBack) DIB_K2(int32_t, CAudioProperties_LeftSurround) DIB_K2(int32_t, CAudioProperties_RightSurround)
DIB_K2(int32_t, CAudioProperties_Mono) DIB_K2(int32_t, CAudioProperties_Unknown)
DIB_K2(uint32_t, VideoFormat_YUV) DIB_K2(uint32_t, VideoFormat_RGB) DIB_K2(uint32_t, AudioFormat_LPCM)
DIB_K2(uint32_t, FilterType_VideoFormatConverter) DIB_K2(uint32_t, FilterType_AudioFormatConverter)
DIB_K2(uint32_t, FilterType_AudioChannelMapConverter) DIB_K2(uint32_t, FilterType_H264Compressor)
DIB_K2(uint32_t, FilterType_MainConceptAacCompressor)
DIB_K2(uint32_t, VideoFormat_AVC) DIB_K2(uint32_t, VideoFormat_H264) DIB_K2(uint32_t, AudioFormat_AAC)
DIB_K2(int32_t, CVideoProperties_YUV420) DIB_K2(int32_t, CVideoProperties_YUV422) DIB_K2(int32_t, CVideoProperties_YUV444)
DIB_K2(uint32_t, FilterType_CaptionSubtitleConverter) DIB_K2(uint32_t, CCaptionProperties_Type) DIB_K2(int32_t, CMediaSample_Splice)

namespace dib {

// ---- streams of managed callbacks

typedef int32_t (*WriteFn)(void* data, int32_t length, void* done);
typedef int32_t (*ReadFn)(void* data, int32_t length, void* done);
typedef int32_t (*SeekFn)(int64_t offset, int32_t origin, void* position);
typedef int64_t (*GetFn)();

struct SwigStream : Obj {            // CSwigStream
  WriteFn write = nullptr;
  ReadFn read = nullptr;
  SeekFn seek = nullptr;
  GetFn position = nullptr, length = nullptr;
  SwigStream() : Obj("CSwigStream", 0) {}
};

extern "C" int32_t CSharp_Result_Failed__SWIG_0(int32_t res);
// the callbacks answer 0 or a Result type (ResultOK.Type) for success
static bool succeeded(int32_t answer) { return answer == 0 || !CSharp_Result_Failed__SWIG_0(answer); }

struct CallbackSource : Source {
  Ref<SwigStream> s;
  std::mutex m;
  CallbackSource(SwigStream* stream) : s(stream) {}
  int64_t size() override { return s->length ? s->length() : 0; }
  bool read(int64_t offset, void* into, size_t n) override {
    std::lock_guard<std::mutex> g(m);
    int64_t at = 0;
    int32_t done = 0;
    if (!succeeded(s->seek(offset, 0, &at)) || at != offset) return false;
    return succeeded(s->read(into, (int32_t)n, &done)) && done == (int32_t)n;
  }
};

struct CallbackSink : Sink {         // a sequential sink: the bytes go out in the order they are written
  Ref<SwigStream> s;
  int64_t at = 0;
  CallbackSink(SwigStream* stream) : s(stream) {}
  bool write(int64_t offset, const void* from, size_t n) override {
    if (offset != at) { log(LogError, "a stream sink is written in order only"); return false; }
    int32_t done = 0;
    if (!succeeded(s->write((void*)from, (int32_t)n, &done))) return false;
    at += (int64_t)n;
    return true;
  }
};

Source* callbackSource(Obj* stream) {
  auto s = dynamic_cast<SwigStream*>(stream);
  return s && s->read && s->seek ? new CallbackSource(s) : nullptr;
}

Sink* callbackSink(Obj* stream) {
  auto s = dynamic_cast<SwigStream*>(stream);
  return s && s->write ? new CallbackSink(s) : nullptr;
}

// ---- the indexer

struct Indexer : Obj {               // CIndexer: positions kept per traverser, samples read under one lock
  Ref<Reader> reader;
  std::mutex m;
  uint32_t state = 0;
  Indexer(Reader* r) : Obj("CIndexer", 0), reader(r) { state = K(CIndexer_Idle); }
  double duration() { return reader->durationMs() / 1000.0; }
};

struct Traverser : Obj {             // CIndexerTraverser
  Ref<Indexer> indexer;
  std::vector<int64_t> next[3];
  Traverser(Indexer* i) : Obj("CIndexerTraverser", 0), indexer(i) {
    for (int mk = 0; mk < 3; mk++) next[mk].assign(i->reader->tracks[mk].size(), 0);
  }
  // positions every track at the time: video and subtitles in samples, audio in sample frames
  void seek(double seconds) {
    for (int mk = 0; mk < 3; mk++)
      for (size_t t = 0; t < next[mk].size(); t++) {
        Media* p = indexer->reader->tracks[mk][t].props.get();
        int64_t unit = std::max<int64_t>(1, mk == Audio ? p->sampleDuration : p->frameDuration ? p->frameDuration : p->sampleDuration);
        next[mk][t] = std::max<int64_t>(0, (int64_t)std::floor(seconds * p->timeScale / unit + 1e-9));
      }
  }
  Ref<Sample> read(int mk, int i) {
    std::lock_guard<std::mutex> g(indexer->m);
    Track& t = indexer->reader->tracks[mk][i];
    int64_t keep = t.next;
    t.next = next[mk][i];
    Ref<Sample> s = indexer->reader->next(mk, i);
    next[mk][i] = t.next;
    t.next = keep;
    return s;
  }
};

// ---- filters

static bool isPcm(uint32_t f) {
  return f == K(AudioFormat_Int16L) || f == K(AudioFormat_Int24L) || f == K(AudioFormat_Int32L) || f == K(AudioFormat_Float32L)
      || f == K(AudioFormat_Float64L) || f == K(AudioFormat_UInt8);
}

static double pcmAt(const uint8_t* p, uint32_t f) {
  if (f == K(AudioFormat_Int16L)) return (int16_t)(p[0] | p[1] << 8) / 32768.0;
  if (f == K(AudioFormat_Int24L)) return ((int32_t)((uint32_t)p[0] << 8 | (uint32_t)p[1] << 16 | (uint32_t)p[2] << 24) >> 8) / 8388608.0;
  if (f == K(AudioFormat_Int32L)) return (int32_t)((uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24) / 2147483648.0;
  if (f == K(AudioFormat_Float32L)) { float v; memcpy(&v, p, 4); return v; }
  if (f == K(AudioFormat_Float64L)) { double v; memcpy(&v, p, 8); return v; }
  return (p[0] - 128) / 128.0;
}

static void pcmPut(uint8_t* p, uint32_t f, double v) {
  v = std::max(-1.0, std::min(v, 1.0));
  if (f == K(AudioFormat_Int16L)) { int16_t x = (int16_t)std::lround(std::min(v * 32768.0, 32767.0)); p[0] = (uint8_t)x; p[1] = (uint8_t)(x >> 8); }
  else if (f == K(AudioFormat_Int24L)) { int32_t x = (int32_t)std::lround(std::min(v * 8388608.0, 8388607.0)); p[0] = (uint8_t)x; p[1] = (uint8_t)(x >> 8); p[2] = (uint8_t)(x >> 16); }
  else if (f == K(AudioFormat_Int32L)) { int32_t x = (int32_t)std::llround(std::min(v * 2147483648.0, 2147483647.0)); memcpy(p, &x, 4); }
  else if (f == K(AudioFormat_Float32L)) { float x = (float)v; memcpy(p, &x, 4); }
  else if (f == K(AudioFormat_Float64L)) memcpy(p, &v, 8);
  else p[0] = (uint8_t)std::lround(v * 127.0 + 128.0);
}

static int pcmBits(uint32_t f) {
  return f == K(AudioFormat_Int16L) ? 16 : f == K(AudioFormat_Int24L) ? 24 : f == K(AudioFormat_Float64L) ? 64 : f == K(AudioFormat_UInt8) ? 8 : 32;
}

static Ref<Sample> copyOf(Sample* s, int mk) {
  Ref<Sample> c(new Sample(mk));
  c->time = s->time; c->duration = s->duration; c->frameNumber = s->frameNumber; c->props = s->props;
  return c;
}

struct AudioFormatConverter : Filter {   // PCM between its integer and float forms
  using Filter::Filter;
  void* configure() override {
    Media* in = inputs[0].get();
    uint32_t to = outputFormat(in->format);
    if (!isPcm(in->format) || !isPcm(to)) return notSupported("AudioFormatConverter: PCM only");
    output = Ref<Media>(new Media(*in));
    output->format = to;
    output->bitsPerSample = pcmBits(to);
    return ok();
  }
  void* process(int, Sample* s) override {
    Media* in = inputs[0].get();
    int inBytes = in->bitsPerSample / 8, outBytes = output->bitsPerSample / 8;
    size_t n = s->data.size() / inBytes;
    Ref<Sample> c = copyOf(s, Audio);
    c->data.resize(n * outBytes);
    for (size_t i = 0; i < n; i++) pcmPut(&c->data[i * outBytes], output->format, pcmAt(&s->data[i * inBytes], in->format));
    out.push_back(c);
    return ok();
  }
};

struct ChannelPick { int track, channel; };
struct AudioChannelMap : Filter {        // picks channels of input 0 into the output, in the order of "Channels"
  std::vector<ChannelPick> picks;
  using Filter::Filter;
  void* configure() override {
    const Var* v = get("Channels");
    auto list = v ? dynamic_cast<VarArray*>(v->o.get()) : nullptr;
    if (!list || list->items.empty()) return invalid("AudioChannelMapConverter: no Channels");
    for (auto& item : list->items) {
      Obj* p = item.o.get();
      if (!p) return invalid("AudioChannelMapConverter: a channel without settings");
      picks.push_back({ (int)p->getInt("Track", 0), (int)p->getInt("ChannelIndex", 0) });
    }
    Media* in = inputs[0].get();
    for (auto& pick : picks)
      if (pick.track != 0 || pick.channel < 0 || pick.channel >= in->channels) return notSupported("AudioChannelMapConverter: channels of the first input only");
    output = Ref<Media>(new Media(*in));
    output->channels = (int)picks.size();
    return ok();
  }
  void* process(int index, Sample* s) override {
    if (index != 0) return notSupported("AudioChannelMapConverter: one input");
    Media* in = inputs[0].get();
    int bytes = in->bitsPerSample / 8, frame = in->frameSize();
    size_t frames = frame ? s->data.size() / frame : 0;
    Ref<Sample> c = copyOf(s, Audio);
    c->data.resize(frames * picks.size() * bytes);
    for (size_t f = 0; f < frames; f++)
      for (size_t k = 0; k < picks.size(); k++)
        memcpy(&c->data[(f * picks.size() + k) * bytes], &s->data[f * frame + picks[k].channel * bytes], bytes);
    out.push_back(c);
    return ok();
  }
};

struct PassOn : Filter {                 // a "compressor" of a codec that can't be had: samples pass unchanged
  using Filter::Filter;
  void* configure() override {
    output = Ref<Media>(new Media(*inputs[0].get()));
    log(LogWarning, "no codec here: the compressor passes the raw samples on");
    return ok();
  }
  void* process(int, Sample* s) override { out.push_back(Ref<Sample>(s)); return ok(); }
};

// The captions a video carries as a caption track at the video's frame rate, with its caption properties: the
// CEA-608 codes a frame holds (its "captions", which the transport stream reader of stanza_ts.cpp gives; the other
// video forms carry none) decoded into cues (formats.cpp), each handed on once it has ended, and the one shown at a
// frame marked as a splice cut there, its rest following as a cue of its own.
struct CaptionSubtitleConverter : Filter {
  CaptionDecoder decoder;
  size_t handed = 0;                                  // the decoder's ended cues handed on
  int64_t cut = 0;                                    // the time up to which the cues were handed on
  using Filter::Filter;
  void* configure() override {
    Media* v = inputs[0].get();
    if (v->mk != Video) return invalid("CaptionSubtitleConverter: a video input");
    output = Ref<Media>(new Media(Subtitle));
    output->format = outputFormat(K(SubtitleFormat_C608));
    output->timeScale = v->timeScale;
    output->frameDuration = output->sampleDuration = v->frameDuration;
    Ref<Obj> caption(new Obj("CCaptionProperties", K(CCaptionProperties_Type)));
    caption->set("FrameDuration", Var::Int(Int64, v->frameDuration));
    output->extensions.push_back(caption);
    return ok();
  }
  void handOn(const Cue& c, int64_t end) {   // the part after the cut of a cue ending at end (the output's time)
    int64_t start = std::max(cut, c.start * output->timeScale / 1000);
    if (end <= start) return;
    Ref<Sample> cue(new Sample(Subtitle));
    cue->time = start;
    cue->duration = end - start;
    cue->data.assign(c.text.begin(), c.text.end());
    out.push_back(cue);
    cut = end;
  }
  void* process(int, Sample* s) override {
    Cue shown;
    if ((s->getInt("hint", 0) & K(CMediaSample_Splice)) == K(CMediaSample_Splice) && decoder.current(shown)) handOn(shown, s->time);
    const Var* v = s->get("captions");
    auto list = v ? dynamic_cast<VarArray*>(v->o.get()) : nullptr;
    if (!list || list->items.empty()) return ok();
    for (auto& c : list->items) decoder.feed(c.i >> 16, (unsigned)(c.i & 0xFFFF));
    for (; handed < decoder.cues.size(); handed++) handOn(decoder.cues[handed], decoder.cues[handed].end * output->timeScale / 1000);
    return ok();
  }
};

static Filter* newFilter(int mk, uint32_t type) {
  if (mk == Video) if (Filter* f = newVideoConverter(type)) return f;
  if (mk == Video && type == K(FilterType_H264Compressor)) return new PassOn(Video, type);
  if (mk == Audio && type == K(FilterType_AudioFormatConverter)) return new AudioFormatConverter(Audio, type);
  if (mk == Audio && type == K(FilterType_AudioChannelMapConverter)) return new AudioChannelMap(Audio, type);
  if (mk == Audio && type == K(FilterType_MainConceptAacCompressor)) return new PassOn(Audio, type);
  return nullptr;
}

} // namespace dib

using namespace dib;

extern "C" {

int32_t CSharp_Result_Succeeded__SWIG_1(void* h);
uint32_t CSharp_VideoFormat_GetCategoricalFormat(uint32_t f);   // airender_video.cpp
void* CSharp_CSubtitleTransformFilterInherit_Begin(void* h);     // stanza_workflow.cpp
void* CSharp_CSubtitleTransformFilter_End(void* h);

// ---- CSwigStream

API void* CSharp_new_CSwigStream__SWIG_0(WriteFn write) { SwigStream* s = new SwigStream(); s->write = write; return give(s); }
API void* CSharp_new_CSwigStream__SWIG_1(WriteFn write, ReadFn read, SeekFn seek, GetFn position, GetFn length, GetFn available) {
  SwigStream* s = new SwigStream();
  s->write = write; s->read = read; s->seek = seek; s->position = position; s->length = length;
  return give(s);
}
// a buffered stream over an unbuffered one reads through the same callbacks here
API void CSharp_CSwigStream_SetStream(void* h, void* inner) {}
API void CSharp_CSwigStream_SetWriteCallback(void* h, WriteFn f) { if (auto s = as<SwigStream>(h)) s->write = f; }
API void CSharp_CSwigStream_SetReadCallback(void* h, ReadFn f) { if (auto s = as<SwigStream>(h)) s->read = f; }
API void CSharp_CSwigStream_SetSeekCallback(void* h, SeekFn f) { if (auto s = as<SwigStream>(h)) s->seek = f; }
API void CSharp_CSwigStream_SetGetLengthCallback(void* h, GetFn f) { if (auto s = as<SwigStream>(h)) s->length = f; }
API void CSharp_CSwigStream_SetGetPositionCallback(void* h, GetFn f) { if (auto s = as<SwigStream>(h)) s->position = f; }

// ---- CIndexer

typedef int32_t (*ProgressFn)(void* context, uint32_t state, double duration);

API void* CSharp_CIndexer_Create(void* reader) { auto r = as<Reader>(reader); return r ? give(new Indexer(r)) : nullptr; }
API void* CSharp_new_CIndexer(void* reader) { return CSharp_CIndexer_Create(reader); }
API void* CSharp_CIndexer_SetProgressCallback(void* h, ProgressFn f, void* context) {
  auto i = as<Indexer>(h);
  if (!i) return invalid("not an indexer");
  i->set("progress", Var::Int(Pointer, (int64_t)(intptr_t)f));
  i->set("context", Var::Int(Pointer, (int64_t)(intptr_t)context));
  return ok();
}
// The readers know every sample once open: indexing is complete as soon as it begins.
API void* CSharp_CIndexer_Begin__SWIG_0(void* h, int32_t start) {
  auto i = as<Indexer>(h);
  if (!i) return invalid("not an indexer");
  i->state = K(CIndexer_Complete);
  if (auto f = (ProgressFn)(intptr_t)i->getInt("progress", 0)) f((void*)(intptr_t)i->getInt("context", 0), i->state, i->duration());
  return ok();
}
API void* CSharp_CIndexer_Begin__SWIG_1(void* h) { return CSharp_CIndexer_Begin__SWIG_0(h, 1); }
API void* CSharp_CIndexer_Advance(void* h, double position) { return as<Indexer>(h) ? ok() : invalid("not an indexer"); }
API void* CSharp_CIndexer_End(void* h) { auto i = as<Indexer>(h); if (!i) return invalid("not an indexer"); i->state = K(CIndexer_Idle); return ok(); }
API int32_t CSharp_CIndexer_WaitForIndex__SWIG_0(void* h) { auto i = as<Indexer>(h); return i && i->state == K(CIndexer_Complete); }
API int32_t CSharp_CIndexer_WaitForIndex__SWIG_1(void* h, int32_t ms) { return CSharp_CIndexer_WaitForIndex__SWIG_0(h); }
API uint32_t CSharp_CIndexer_GetState(void* h) { auto i = as<Indexer>(h); return i ? i->state : K(CIndexer_Failed); }
API double CSharp_CIndexer_GetDuration(void* h) { auto i = as<Indexer>(h); return i ? i->duration() : 0; }
API int64_t CSharp_CIndexer_GetDurationInMilliseconds(void* h) { auto i = as<Indexer>(h); return i ? i->reader->durationMs() : 0; }
API void* CSharp_CIndexer_GetContainerReader(void* h) { auto i = as<Indexer>(h); return i ? give(i->reader.get()) : nullptr; }
extern void* CSharp_CContainer_GetVideoProperties(void* h, int32_t i);
extern void* CSharp_CContainer_GetAudioProperties(void* h, int32_t i);
extern void* CSharp_CContainer_GetSubtitleProperties(void* h, int32_t i);
static void* readerOf(void* h) { auto i = as<Indexer>(h); return i ? handle(i->reader.get()) : nullptr; }
API int32_t CSharp_CIndexer_GetVideoMediaCount(void* h) { auto i = as<Indexer>(h); return i ? (int32_t)i->reader->tracks[Video].size() : 0; }
API int32_t CSharp_CIndexer_GetAudioMediaCount(void* h) { auto i = as<Indexer>(h); return i ? (int32_t)i->reader->tracks[Audio].size() : 0; }
API int32_t CSharp_CIndexer_GetSubtitleMediaCount(void* h) { auto i = as<Indexer>(h); return i ? (int32_t)i->reader->tracks[Subtitle].size() : 0; }
API void* CSharp_CIndexer_GetVideoProperties(void* h, int32_t n) { return CSharp_CContainer_GetVideoProperties(readerOf(h), n); }
API void* CSharp_CIndexer_GetAudioProperties(void* h, int32_t n) { return CSharp_CContainer_GetAudioProperties(readerOf(h), n); }
API void* CSharp_CIndexer_GetSubtitleProperties(void* h, int32_t n) { return CSharp_CContainer_GetSubtitleProperties(readerOf(h), n); }

// ---- CIndexerTraverser

API void* CSharp_new_CIndexerTraverser(void* indexer) { auto i = as<Indexer>(indexer); return i ? give(new Traverser(i)) : nullptr; }
static void* seekTo(void* h, double seconds) { auto t = as<Traverser>(h); if (!t) return invalid("not a traverser"); t->seek(seconds); return ok(); }
static double frameTime(void* h, int32_t frame) {   // a frame of the first video track, in seconds
  auto t = as<Traverser>(h);
  if (!t || t->indexer->reader->tracks[Video].empty()) return 0;
  Media* v = t->indexer->reader->tracks[Video][0].props.get();
  return v->timeScale ? (double)frame * v->frameDuration / v->timeScale : 0;
}
API void* CSharp_CIndexerTraverser_Seek__SWIG_0(void* h, int32_t frame, int32_t mode) { return seekTo(h, frameTime(h, frame)); }
API void* CSharp_CIndexerTraverser_Seek__SWIG_1(void* h, int32_t frame) { return seekTo(h, frameTime(h, frame)); }
API void* CSharp_CIndexerTraverser_Seek__SWIG_2(void* h, double time, int32_t mode) { return seekTo(h, time); }
API void* CSharp_CIndexerTraverser_Seek__SWIG_3(void* h, double time) { return seekTo(h, time); }
static void* traverse(void* h, int mk, int32_t i, void* slot) {
  auto t = as<Traverser>(h);
  if (slot) *(void**)slot = nullptr;
  if (!t) return invalid("not a traverser");
  if (i < 0 || i >= (int32_t)t->next[mk].size()) return fail(K(ResultInvalidArgument_Type), K(RESULT_INVALID_ARGUMENT), "no such track");
  Ref<Sample> s = t->read(mk, i);
  if (s) put(slot, s.get());
  return ok();
}
API void* CSharp_CIndexerTraverser_ReadVideoSample(void* h, int32_t i, void* slot) { return traverse(h, Video, i, slot); }
API void* CSharp_CIndexerTraverser_ReadAudioSample(void* h, int32_t i, void* slot) { return traverse(h, Audio, i, slot); }
API void* CSharp_CIndexerTraverser_ReadSubtitleSample(void* h, int32_t i, void* slot) { return traverse(h, Subtitle, i, slot); }
API void* CSharp_CIndexerTraverser_ResolveVideoSample(void* h, int32_t i, void* slot) { return traverse(h, Video, i, slot); }
API void* CSharp_CIndexerTraverser_ResolveAudioSample(void* h, int32_t i, void* slot) { return traverse(h, Audio, i, slot); }
API void* CSharp_CIndexerTraverser_ResolveSubtitleSample(void* h, int32_t i, void* slot) { return traverse(h, Subtitle, i, slot); }

// ---- formats and media properties

API uint32_t CSharp_AudioFormat_GetCategoricalFormat(uint32_t f) { return isPcm(f) ? K(AudioFormat_LPCM) : f; }

// the usual order of a file's channels: L R, L R C LFE Ls Rs, ...
static int32_t channelLabel(Media* m, int32_t i) {
  if (!m || i < 0 || i >= m->channels) return K(CAudioProperties_Unknown);
  if (m->channels == 1) return K(CAudioProperties_Mono);
  static const int n = 6;
  int32_t order[n] = { K(CAudioProperties_Left), K(CAudioProperties_Right), K(CAudioProperties_Center), K(CAudioProperties_LFE),
                       K(CAudioProperties_LeftBack), K(CAudioProperties_RightBack) };
  return (m->channels == 2 || m->channels >= 6) && i < n ? order[i] : K(CAudioProperties_Unknown);
}
API int32_t CSharp_CAudioProperties_GetChannelLabel__SWIG_1(void* h, int32_t i) { return channelLabel(as<Media>(h), i); }
API void* CSharp_CAudioProperties_GetChannelLabel__SWIG_0(void* h, int32_t i, int32_t* label) {
  auto m = as<Media>(h);
  if (!m || i < 0 || i >= m->channels) return invalid("GetChannelLabel: no such channel");
  *label = channelLabel(m, i);
  return ok();
}
API char* CSharp_CAudioProperties_GetSpeakerIdentifier(int32_t label) {
  const char* id = label == K(CAudioProperties_Left) ? "L" : label == K(CAudioProperties_Right) ? "R" : label == K(CAudioProperties_Center) ? "C"
    : label == K(CAudioProperties_LFE) || label == K(CAudioProperties_LowFrequencyEffects) ? "LFE"
    : label == K(CAudioProperties_LeftBack) || label == K(CAudioProperties_LeftSurround) ? "Ls"
    : label == K(CAudioProperties_RightBack) || label == K(CAudioProperties_RightSurround) ? "Rs" : label == K(CAudioProperties_Mono) ? "M" : "?";
  return strdup(id);
}
extern void* CSharp_new_Rational32__SWIG_1(int32_t n, int32_t d);
API void* CSharp_CVideoProperties_GetDisplayAspectRatio(void* h) {
  auto m = as<Media>(h);
  if (!m || m->width <= 0 || m->height <= 0) return nullptr;
  int64_t n = (int64_t)m->width * m->parNum, d = (int64_t)m->height * m->parDen, a = n, b = d;
  while (b) { int64_t r = a % b; a = b; b = r; }
  return CSharp_new_Rational32__SWIG_1((int32_t)(n / a), (int32_t)(d / a));
}
API int32_t CSharp_CVideoProperties_GetSubsampling(void* h) {
  auto m = as<Media>(h);
  if (!m) return 0;
  return m->format == K(VideoFormat_Planar422YUV) || m->format == K(VideoFormat_Planar422YUV_10L) ? K(CVideoProperties_YUV422)
       : m->format == K(VideoFormat_Planar444YUV) || m->format == K(VideoFormat_Planar444YUV_10L) ? K(CVideoProperties_YUV444) : K(CVideoProperties_YUV420);
}

// ---- CVariantArray

API void* CSharp_new_CVariantArray(int32_t n) { VarArray* a = new VarArray(); a->items.resize(n > 0 ? n : 0); return give(a); }
API int32_t CSharp_CVariantArrayInherit_GetCount(void* h) { auto a = as<VarArray>(h); return a ? (int32_t)a->items.size() : 0; }
API void* CSharp_CVariantArrayInherit_Set(void* h, int32_t i, void* variant) {
  auto a = as<VarArray>(h);
  if (!a || i < 0 || i >= (int32_t)a->items.size()) return invalid("CVariantArray.Set: no such item");
  a->items[i] = variantValue(variant);
  return ok();
}

// ---- filters

static void* createFilter(int mk, uint32_t type) { Filter* f = newFilter(mk, type); return f ? give(f) : nullptr; }
API void* CSharp_CVideoConverterInventory_CreateInstance(uint32_t type) { return createFilter(Video, type); }
API void* CSharp_CVideoCompressorInventory_CreateInstance(uint32_t type) { return createFilter(Video, type); }
API void* CSharp_CAudioConverterInventory_CreateInstance(uint32_t type) { return createFilter(Audio, type); }
API void* CSharp_CAudioCompressorInventory_CreateInstance(uint32_t type) { return createFilter(Audio, type); }
API void* CSharp_CAudioFanInConverterInventory_CreateInstance(uint32_t type) { return createFilter(Audio, type); }
API void* CSharp_CMediaFilterInventory_CreateInstance(uint32_t type) {
  return type == K(FilterType_CaptionSubtitleConverter) ? give(new CaptionSubtitleConverter(Video, type)) : nullptr;
}

static void* setInput(void* h, void* props) {
  auto f = as<Filter>(h);
  auto m = as<Media>(props);
  if (!f || !m) return invalid("SetInputProperties: no filter or properties");
  f->inputs.assign(1, Ref<Media>(new Media(*m)));
  return ok();
}
static void* addInput(void* h, void* props) {
  auto f = as<Filter>(h);
  auto m = as<Media>(props);
  if (!f || !m) return invalid("AddInputMedia: no filter or properties");
  f->inputs.push_back(Ref<Media>(new Media(*m)));
  return ok();
}
static void* begin(void* h) {
  auto f = as<Filter>(h);
  if (!f || f->inputs.empty()) return invalid("Begin: no filter or input");
  void* r = f->configure();
  f->begun = CSharp_Result_Succeeded__SWIG_1(r);
  return r;
}
static void* endFilter(void* h) { auto f = as<Filter>(h); if (!f) return invalid("End: no filter"); f->begun = false; f->out.clear(); return ok(); }
static void* outputProps(void* h) { auto f = as<Filter>(h); return f && f->output ? give(new Media(*f->output.get())) : nullptr; }
static void* inputProps(void* h) { auto f = as<Filter>(h); return f && !f->inputs.empty() ? give(new Media(*f->inputs[0].get())) : nullptr; }
static void* writeTo(void* h, int32_t i, void* sample) {
  auto f = as<Filter>(h);
  if (!f || !f->begun) return invalid("WriteSample: the filter has not begun");
  if (!sample) return f->drain();
  auto s = as<Sample>(sample);
  return s ? f->process(i, s) : invalid("WriteSample: not a sample");
}
static void* readFrom(void* h, void* slot) {
  auto f = as<Filter>(h);
  if (slot) *(void**)slot = nullptr;
  if (!f) return invalid("ReadSample: no filter");
  if (!f->out.empty()) { put(slot, f->out.front().get()); f->out.pop_front(); }
  return ok();
}

#define FILTER_ENTRIES(C) \
  API void* CSharp_##C##_SetInputProperties(void* h, void* p) { return setInput(h, p); } \
  API void* CSharp_##C##_AddInputMedia(void* h, void* p) { return addInput(h, p); } \
  API void* CSharp_##C##_Begin(void* h) { return begin(h); } \
  API void* CSharp_##C##_GetOutputProperties(void* h) { return outputProps(h); } \
  API void* CSharp_##C##_GetInputProperties(void* h) { return inputProps(h); } \
  API void* CSharp_##C##_ReadSample(void* h, void* slot) { return readFrom(h, slot); } \
  API void* CSharp_##C##_WriteSample(void* h, void* s) { return writeTo(h, 0, s); }
FILTER_ENTRIES(CVideoTransformFilterInherit)
FILTER_ENTRIES(CAudioTransformFilterInherit)
API void* CSharp_CVideoTransformFilterInherit_GetOutputMedia__SWIG_0(void* h, int32_t i) { return outputProps(h); }
API void* CSharp_CVideoTransformFilterInherit_GetOutputMedia__SWIG_1(void* h) { return outputProps(h); }
API void* CSharp_CAudioTransformFilterInherit_GetOutputMedia__SWIG_0(void* h, int32_t i) { return outputProps(h); }
API void* CSharp_CAudioTransformFilterInherit_GetOutputMedia__SWIG_1(void* h) { return outputProps(h); }
API void* CSharp_CVideoTransformFilter_Begin(void* h) { return begin(h); }
API void* CSharp_CAudioTransformFilter_Begin(void* h) { return begin(h); }
API void* CSharp_CVideoCompressor_Begin(void* h) { return begin(h); }
API void* CSharp_CAudioCompressor_Begin(void* h) { return begin(h); }
API void* CSharp_CVideoTransformFilter_End(void* h) { return endFilter(h); }
API void* CSharp_CAudioTransformFilter_End(void* h) { return endFilter(h); }
// a CMediaFilter is one of these filters or the subtitle converter (stanza_workflow.cpp)
API void* CSharp_CMediaFilter_Begin(void* h) { return as<Filter>(h) ? begin(h) : CSharp_CSubtitleTransformFilterInherit_Begin(h); }
API void* CSharp_CMediaFilter_End(void* h) { return as<Filter>(h) ? endFilter(h) : CSharp_CSubtitleTransformFilter_End(h); }
API void* CSharp_CMediaFilter_Drain(void* h) { auto f = as<Filter>(h); return f ? f->drain() : invalid("Drain: no filter"); }
API void* CSharp_CMediaFilter_AddInputMedia(void* h, void* p) { return addInput(h, p); }
API void* CSharp_CMediaFilter_GetOutputMedia(void* h, int32_t i) { return outputProps(h); }
API void* CSharp_CMediaFilter_GetInputMedia(void* h, int32_t i) { return inputProps(h); }
API void* CSharp_CMediaFilter_ReadSample(void* h, int32_t i, void* slot) { return readFrom(h, slot); }
API void* CSharp_CMediaFilter_WriteSample(void* h, int32_t i, void* s) { return writeTo(h, i, s); }
API int32_t CSharp_CMediaFilter_WaitForOutputMedia__SWIG_0(void* h) { auto f = as<Filter>(h); return f && !f->out.empty(); }
API int32_t CSharp_CMediaFilter_WaitForOutputMedia__SWIG_1(void* h, int32_t ms) { return CSharp_CMediaFilter_WaitForOutputMedia__SWIG_0(h); }
API void* CSharp_CVideoFilterInherit_AddInputMedia__SWIG_0(void* h, void* p) { return addInput(h, p); }
API void* CSharp_CVideoFilterInherit_AddInputMedia__SWIG_1(void* h, void* p) { return addInput(h, p); }
API void* CSharp_CVideoFilterInherit_GetOutputMedia(void* h, int32_t i) { return outputProps(h); }
API void* CSharp_CVideoFilterInherit_ReadSample__SWIG_0(void* h, int32_t i, void* slot) { return readFrom(h, slot); }
API void* CSharp_CVideoFilterInherit_ReadSample__SWIG_1(void* h, int32_t i, void* slot) { return readFrom(h, slot); }
API void* CSharp_CVideoFilterInherit_WriteSample__SWIG_0(void* h, int32_t i, void* s) { return writeTo(h, i, s); }
API void* CSharp_CVideoFilterInherit_WriteSample__SWIG_1(void* h, int32_t i, void* s) { return writeTo(h, i, s); }
API void* CSharp_CAudioFilterInherit_AddInputMedia__SWIG_0(void* h, void* p) { return addInput(h, p); }
API void* CSharp_CAudioFilterInherit_AddInputMedia__SWIG_1(void* h, void* p) { return addInput(h, p); }
API void* CSharp_CAudioFilterInherit_GetOutputMedia(void* h, int32_t i) { return outputProps(h); }
API void* CSharp_CAudioFilterInherit_GetInputMedia(void* h, int32_t i) { return inputProps(h); }
API void* CSharp_CAudioFilterInherit_ReadSample__SWIG_0(void* h, int32_t i, void* slot) { return readFrom(h, slot); }
API void* CSharp_CAudioFilterInherit_ReadSample__SWIG_1(void* h, int32_t i, void* slot) { return readFrom(h, slot); }
API void* CSharp_CAudioFilterInherit_WriteSample__SWIG_0(void* h, int32_t i, void* s) { return writeTo(h, i, s); }
API void* CSharp_CAudioFilterInherit_WriteSample__SWIG_1(void* h, int32_t i, void* s) { return writeTo(h, i, s); }
API void* CSharp_CVideoFilterInherit_GetInputMedia(void* h, int32_t i) { return inputProps(h); }
API void* CSharp_CAudioFanInFilterInherit_Begin(void* h) { return begin(h); }
API void* CSharp_CAudioFanInFilterInherit_GetOutputMedia(void* h) { return outputProps(h); }
API void* CSharp_CAudioFanInFilterInherit_GetOutputProperties(void* h) { return outputProps(h); }
API void* CSharp_CAudioFanInFilterInherit_ReadSample__SWIG_0(void* h, void* slot) { return readFrom(h, slot); }
API void* CSharp_CAudioFanInFilterInherit_ReadSample__SWIG_1(void* h, int32_t i, void* slot) { return readFrom(h, slot); }

} // extern "C"

// ---- metadata: samples' ID3 tags (the timed metadata of HLS), hints, trims, byte queues, time codes

namespace dib {

struct Metadata : Obj {              // CMetadata: its elements
  std::vector<Ref<Obj>> elements;
  Metadata() : Obj("CMetadata", 0) {}
};
struct Id3Metadata : Obj {           // CId3Metadata: one ID3 tag and its time offset
  Ref<Obj> tag;
  int64_t offset = 0;
  Id3Metadata() : Obj("CId3Metadata", 0) {}
};
struct Id3Tag : Obj {                // CId3Tag: its frames
  std::vector<Ref<Obj>> frames;
  Id3Tag() : Obj("CId3Tag", 0) {}
};
struct Id3Text : Obj {               // CId3Text
  std::string v;
  Id3Text(const std::string& s) : Obj("CId3Text", 0), v(s) {}
  std::string text() override { return v; }
};
struct Id3UserText : Obj {           // CId3UserTextFrame: a TXXX frame
  std::string description, value;
  Id3UserText() : Obj("CId3UserTextFrame", 0) {}
};
struct ByteQueue : Obj {             // CByteQueue
  std::deque<uint8_t> q;
  ByteQueue() : Obj("CByteQueue", 0) {}
};
struct TimeCode : Obj {              // CTimeCode: a frame count shown as hours:minutes:seconds:frames
  int rate = 25;
  bool drop = false;
  int64_t frames = 0;
  TimeCode() : Obj("CTimeCode", 0) {}
  std::string format(char separator) const { return timecode(frames, rate, drop, separator); }
};

std::string timecode(int64_t f, int rate, bool drop, char separator) {
  if (drop) {                        // drop-frame: two (four at 60) frame numbers skipped each minute but every tenth
    int64_t dropped = rate / 15, perTen = rate * 600 - dropped * 9, perMinute = rate * 60 - dropped;
    int64_t tens = f / perTen, rest = f % perTen;
    f += dropped * 9 * tens + (rest > dropped ? dropped * ((rest - dropped) / perMinute) : 0);
  }
  char b[32];
  snprintf(b, sizeof b, "%02lld:%02lld:%02lld%c%02lld", (long long)(f / (3600LL * rate)), (long long)(f / (60LL * rate) % 60),
           (long long)(f / rate % 60), separator, (long long)(f % rate));
  return b;
}

int64_t timecodeFrame(int64_t h, int64_t m, int64_t s, int64_t f, int rate, bool drop) {
  int64_t minutes = h * 60 + m;
  return (minutes * 60 + s) * rate + f - (drop ? rate / 15 * (minutes - minutes / 10) : 0);
}

// An ID3v2.4 tag of the tag's user text frames
static std::vector<uint8_t> id3(Id3Tag* tag) {
  auto syncsafe = [](std::vector<uint8_t>& out, uint32_t n) {
    for (int s = 21; s >= 0; s -= 7) out.push_back((uint8_t)((n >> s) & 0x7F));
  };
  std::vector<uint8_t> body;
  for (auto& f : tag->frames) {
    auto t = dynamic_cast<Id3UserText*>(f.get());
    if (!t) continue;
    std::vector<uint8_t> content = { 3 };                     // UTF-8
    content.insert(content.end(), t->description.begin(), t->description.end());
    content.push_back(0);
    content.insert(content.end(), t->value.begin(), t->value.end());
    body.insert(body.end(), { 'T', 'X', 'X', 'X' });
    syncsafe(body, (uint32_t)content.size());
    body.insert(body.end(), { 0, 0 });
    body.insert(body.end(), content.begin(), content.end());
  }
  std::vector<uint8_t> out = { 'I', 'D', '3', 4, 0, 0 };
  syncsafe(out, (uint32_t)body.size());
  out.insert(out.end(), body.begin(), body.end());
  return out;
}

// ---- MPEG-2 transport stream: PAT, PMT and one PES stream per track; a track's PTS run from the writer's
// PtsOffset (90 kHz) by the durations written. Video and audio keep the raw form the filters give (private PES
// streams), AVC and AAC get their own stream types; subtitle tracks carry the samples' ID3 tags, or, for a track
// whose properties give its TsStreamType (stanza_ts.cpp), the samples' bytes as the PES payload, with the track's
// TsDescriptors in the PMT and TsPesHeaderLength header bytes.

struct TsWriter : Writer {
  std::vector<std::pair<int, int>> streams;   // (kind, track) by PID order
  std::vector<int64_t> position;              // per stream: 90 kHz ticks written
  std::vector<uint8_t> counter;               // continuity counters per stream; PAT and PMT after them
  int64_t pos = 0;
  TsWriter() : Writer(K(ContainerFormat_MPEG2_TS), nullptr) {}
  static constexpr int Pmt = 0x1000, FirstPid = 0x100;

  bool packet(int pid, uint8_t& cc, const uint8_t* data, size_t n, bool start) {
    uint8_t p[188];
    size_t used = 0;
    do {
      size_t room = 184, take = std::min(room, n - used);
      p[0] = 0x47; p[1] = (uint8_t)((start && used == 0 ? 0x40 : 0) | (pid >> 8)); p[2] = (uint8_t)pid;
      size_t header = 4;
      if (take < room) {                      // the last packet: stuffing in the adaptation field
        size_t stuff = room - take;
        p[3] = (uint8_t)(0x30 | (cc & 0x0F));
        p[4] = (uint8_t)(stuff - 1);
        if (stuff > 1) { p[5] = 0; memset(p + 6, 0xFF, stuff - 2); }
        header += stuff;
      } else p[3] = (uint8_t)(0x10 | (cc & 0x0F));
      cc++;
      memcpy(p + header, data + used, take);
      used += take;
      if (!sink->write(pos, p, 188)) return false;
      pos += 188;
    } while (used < n);
    return true;
  }
  static uint32_t crc32(const uint8_t* d, size_t n) {
    uint32_t c = 0xFFFFFFFF;
    for (size_t i = 0; i < n; i++) { c ^= (uint32_t)d[i] << 24; for (int k = 0; k < 8; k++) c = c & 0x80000000 ? (c << 1) ^ 0x04C11DB7 : c << 1; }
    return c;
  }
  bool section(int pid, std::vector<uint8_t> s, uint8_t& cc) {
    uint32_t crc = crc32(s.data(), s.size());
    s.insert(s.end(), { (uint8_t)(crc >> 24), (uint8_t)(crc >> 16), (uint8_t)(crc >> 8), (uint8_t)crc });
    s.insert(s.begin(), 0);                   // pointer field
    return packet(pid, cc, s.data(), s.size(), true);
  }
  uint8_t streamType(int mk, Media* m) {
    if (const Var* v = m->get("TsStreamType")) return (uint8_t)v->asInt();
    if (mk == Subtitle) return 0x15;          // metadata in PES
    uint32_t f = m->format;
    if (mk == Video && (f == K(VideoFormat_AVC) || f == K(VideoFormat_H264))) return 0x1B;
    if (mk == Audio && f == K(AudioFormat_AAC)) return 0x0F;
    return 0x06;                              // private data: the raw samples
  }
  void* begin() override {
    for (int mk = 0; mk < 3; mk++)
      for (size_t t = 0; t < tracks[mk].size(); t++) streams.push_back({ mk, (int)t });
    position.assign(streams.size(), getInt("PtsOffset", 0));
    counter.assign(streams.size() + 2, 0);
    std::vector<uint8_t> pat = { 0x00, 0xB0, 13, 0x00, 0x01, 0xC1, 0x00, 0x00, 0x00, 0x01, (uint8_t)(0xE0 | (Pmt >> 8)), (uint8_t)Pmt };
    std::vector<uint8_t> pmt = { 0x02, 0xB0, 0, 0x00, 0x01, 0xC1, 0x00, 0x00, (uint8_t)(0xE0 | (FirstPid >> 8)), (uint8_t)FirstPid, 0xF0, 0x00 };
    for (size_t i = 0; i < streams.size(); i++) {
      int pid = FirstPid + (int)i;
      Media* m = tracks[streams[i].first][streams[i].second].props.get();
      const Var* d = m->get("TsDescriptors");
      auto bytes = d ? dynamic_cast<Bytes*>(d->o.get()) : nullptr;
      size_t n = bytes ? bytes->b.size() : 0;
      pmt.insert(pmt.end(), { streamType(streams[i].first, m), (uint8_t)(0xE0 | (pid >> 8)), (uint8_t)pid, (uint8_t)(0xF0 | (n >> 8)), (uint8_t)n });
      if (bytes) pmt.insert(pmt.end(), bytes->b.begin(), bytes->b.end());
    }
    pmt[2] = (uint8_t)(pmt.size() - 3 + 4);
    if (!section(0, pat, counter[streams.size()]) || !section(Pmt, pmt, counter[streams.size() + 1]))
      return fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "TS: cannot write");
    return ok();
  }
  void* write(int mk, int index, Sample* s) override {
    size_t i = 0;
    while (i < streams.size() && !(streams[i].first == mk && streams[i].second == index)) i++;
    if (i == streams.size()) return invalid("TS: no such track");
    if (!s) return ok();                      // the track ends: nothing is buffered
    Media* m = tracks[mk][index].props.get();
    std::vector<uint8_t> payload;
    bool raw = m->get("TsStreamType") != nullptr;
    if (mk == Subtitle && !raw) {
      const Var* meta = s->get("metadata");
      if (auto md = meta ? dynamic_cast<Metadata*>(meta->o.get()) : nullptr)
        for (auto& e : md->elements)
          if (auto im = dynamic_cast<Id3Metadata*>(e.get()))
            if (auto tag = dynamic_cast<Id3Tag*>(im->tag.get())) { auto b = id3(tag); payload.insert(payload.end(), b.begin(), b.end()); }
    } else payload = s->data;
    int64_t pts = position[i] & 0x1FFFFFFFFLL;
    int64_t scale = mk == Audio ? (m->timeScale ? m->timeScale : m->sampleRate) : m->timeScale;
    if (scale > 0) position[i] += s->duration * 90000 / scale;
    uint8_t id = mk == Video ? 0xE0 : mk == Audio ? 0xC0 : 0xBD;
    size_t header = (size_t)std::max<int64_t>(5, m->getInt("TsPesHeaderLength", 5)), length = payload.size() + 3 + header;
    std::vector<uint8_t> pes = { 0, 0, 1, id, (uint8_t)(length > 0xFFFF ? 0 : length >> 8), (uint8_t)(length > 0xFFFF ? 0 : length),
      (uint8_t)(raw ? 0x84 : 0x80), 0x80, (uint8_t)header, (uint8_t)(0x21 | ((pts >> 29) & 0x0E)), (uint8_t)(pts >> 22), (uint8_t)(0x01 | ((pts >> 14) & 0xFE)),
      (uint8_t)(pts >> 7), (uint8_t)(0x01 | ((pts << 1) & 0xFE)) };
    pes.insert(pes.end(), header - 5, 0xFF);   // stuffing bytes
    pes.insert(pes.end(), payload.begin(), payload.end());
    return packet(FirstPid + (int)i, counter[i], pes.data(), pes.size(), true) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "TS: cannot write");
  }
  void* end() override { return ok(); }
};

Writer* newTsWriter() { return new TsWriter(); }

} // namespace dib

extern "C" {

API void* CSharp_new_CMetadata__SWIG_0(void* other) { return give(new Metadata()); }
API void* CSharp_new_CMetadata__SWIG_1(void) { return give(new Metadata()); }
API void* CSharp_CMetadata_AddElement(void* h, void* element) {
  auto m = as<Metadata>(h);
  Obj* e = lookup(element);
  if (!m || !e) return invalid("AddElement: no metadata or element");
  m->elements.push_back(Ref<Obj>(e));
  return ok();
}
API int32_t CSharp_CMetadata_RemoveElement__SWIG_1(void* h, uint32_t type) { return 0; }
API void* CSharp_new_CId3Metadata__SWIG_1(void) { return give(new Id3Metadata()); }
API void* CSharp_new_CId3Metadata__SWIG_0(void* other) { return give(new Id3Metadata()); }
API void* CSharp_new_CId3Metadata__SWIG_2(void* other) { return give(new Id3Metadata()); }
API void* CSharp_CId3Metadata_SetTag(void* h, void* tag) {
  auto m = as<Id3Metadata>(h);
  if (!m || !as<Id3Tag>(tag)) return invalid("SetTag: no metadata or tag");
  m->tag = Ref<Obj>(lookup(tag));
  return ok();
}
API void* CSharp_CId3Metadata_SetOffset(void* h, int64_t offset) { auto m = as<Id3Metadata>(h); if (!m) return invalid("SetOffset"); m->offset = offset; return ok(); }
API void* CSharp_CMetadataElement_SetDisplayOrder(void* h, int32_t v) { Obj* o = lookup(h); if (!o) return invalid("SetDisplayOrder"); o->set("displayOrder", Var::Int(Boolean, v)); return ok(); }
API void* CSharp_COrderedMetadataElement_SetDisplayOrder(void* h, int32_t v) { return CSharp_CMetadataElement_SetDisplayOrder(h, v); }
API void* CSharp_new_CId3Tag(void) { return give(new Id3Tag()); }
API void* CSharp_CId3Tag_AddFrame(void* h, void* frame) {
  auto t = as<Id3Tag>(h);
  Obj* f = lookup(frame);
  if (!t || !f) return invalid("AddFrame: no tag or frame");
  t->frames.push_back(Ref<Obj>(f));
  return ok();
}
API void* CSharp_new_CId3Text__SWIG_1(const char* s) { return give(new Id3Text(s ? s : "")); }
API void* CSharp_new_CId3Text__SWIG_2(void* other) { return give(new Id3Text(lookup(other) ? lookup(other)->text() : "")); }
API void* CSharp_new_CId3UserTextFrame(void) { return give(new Id3UserText()); }
API void* CSharp_CId3UserTextFrame_SetDescription(void* h, void* text) {
  auto f = as<Id3UserText>(h); auto t = as<Id3Text>(text);
  if (!f || !t) return invalid("SetDescription");
  f->description = t->v;
  return ok();
}
API void* CSharp_CId3UserTextFrame_SetValue(void* h, void* text) {
  auto f = as<Id3UserText>(h); auto t = as<Id3Text>(text);
  if (!f || !t) return invalid("SetValue");
  f->value = t->v;
  return ok();
}

// samples: metadata, hint, trim, data from a byte array
API void* CSharp_CMediaSample_SetMetadata(void* h, void* metadata) {
  auto s = as<Sample>(h);
  if (!s) return invalid("SetMetadata: no sample");
  if (Obj* m = lookup(metadata)) s->set("metadata", Var::Of(m)); else s->set("metadata", Var());
  return ok();
}
API void* CSharp_CMediaSample_GetMetadata(void* h) {
  auto s = as<Sample>(h);
  const Var* m = s ? s->get("metadata") : nullptr;
  return m && m->o ? give(m->o.get()) : nullptr;
}
API int32_t CSharp_CMediaSample_GetHint(void* h) { auto s = as<Sample>(h); return s ? (int32_t)s->getInt("hint", 0) : 0; }
API void* CSharp_CMediaSample_SetHint(void* h, int32_t hint) { auto s = as<Sample>(h); if (!s) return invalid("SetHint"); s->set("hint", Var::Int(Int32, hint)); return ok(); }
API void* CSharp_CMediaSample_GetTrim__SWIG_0(void* h) {
  auto s = as<Sample>(h);
  void* r = dib_new_object("Range32", 0);
  dib_fset_i64(r, "Range32_lower", Int32, s ? s->getInt("trimLower", 0) : 0);
  dib_fset_i64(r, "Range32_upper", Int32, s ? s->getInt("trimUpper", 0) : 0);
  return r;
}
API void CSharp_CMediaSample_GetTrim__SWIG_1(void* h, int32_t* lower, int32_t* upper) {
  auto s = as<Sample>(h);
  *lower = s ? (int32_t)s->getInt("trimLower", 0) : 0;
  *upper = s ? (int32_t)s->getInt("trimUpper", 0) : 0;
}
API void* CSharp_CMediaSample_SetTrim__SWIG_1(void* h, int32_t lower, int32_t upper) {
  auto s = as<Sample>(h);
  if (!s) return invalid("SetTrim");
  s->set("trimLower", Var::Int(Int32, lower));
  s->set("trimUpper", Var::Int(Int32, upper));
  return ok();
}
API void* CSharp_new_CBufferDataReference__SWIG_1(void* bytes) {
  auto b = as<Bytes>(bytes);
  return b ? give(new DataRef(b, &b->b, false)) : nullptr;
}
API void* CSharp_CMediaSample_SetDataReference(void* h, void* reference) {
  auto s = as<Sample>(h);
  auto d = as<DataRef>(reference);
  if (!s || !d) return invalid("SetDataReference: no sample or data reference");
  s->data = *d->bytes;
  return ok();
}

// black frames of planar YUV (or zeros) that pad a segment
static void* black(void* props) {
  auto m = as<Media>(props);
  if (!m || m->mk != Video) return nullptr;
  Sample* s = new Sample(Video);
  s->data.assign(m->frameSize(), 0);
  int luma = m->width * m->height * (m->bitDepth > 8 ? 2 : 1);
  if (CSharp_VideoFormat_GetCategoricalFormat(m->format) == K(VideoFormat_YUV) && m->bitDepth <= 8) {
    memset(s->data.data(), 16, luma);
    memset(s->data.data() + luma, 128, s->data.size() - luma);
  }
  s->duration = m->frameDuration;
  return give(s);
}
API void* CSharp_CVideoFilter_CreateBlackSample__SWIG_2(void* h, void* props, int32_t opaque) { return black(props); }
API void* CSharp_CVideoFilter_CreateBlackSample__SWIG_3(void* h, void* props) { return black(props); }

// byte queues
API void* CSharp_new_CByteQueue(void) { return give(new ByteQueue()); }
API void CSharp_CByteQueue_Enqueue__SWIG_0(void* h, void* data, int32_t length) {
  auto q = as<ByteQueue>(h);
  if (q && data && length > 0) q->q.insert(q->q.end(), (uint8_t*)data, (uint8_t*)data + length);
}
API int32_t CSharp_CByteQueue_GetLength(void* h) { auto q = as<ByteQueue>(h); return q ? (int32_t)q->q.size() : 0; }
static void* dequeue(void* h, int64_t n) {
  auto q = as<ByteQueue>(h);
  if (!q) return nullptr;
  n = std::min<int64_t>(n, (int64_t)q->q.size());
  Bytes* b = new Bytes();
  b->b.assign(q->q.begin(), q->q.begin() + n);
  q->q.erase(q->q.begin(), q->q.begin() + n);
  return give(b);
}
API void* CSharp_CByteQueue_Dequeue__SWIG_0(void* h) { auto q = as<ByteQueue>(h); return dequeue(h, q ? (int64_t)q->q.size() : 0); }
API void* CSharp_CByteQueue_Dequeue__SWIG_1(void* h, int32_t n) { return dequeue(h, n); }

// date-time offsets (100 ns ticks) of the metadata
API void* CSharp_DateTimeOffset_AddTicks(void* h, int64_t ticks, int64_t timebase) {
  Obj* t = lookup(h);
  if (!t || timebase <= 0) return nullptr;
  void* r = dib_new_object("DateTimeOffset", t->type);
  lookup(r)->set("ticks", Var::Int(Int64, t->getInt("ticks", 0) + ticks * 10000000 / timebase));
  return r;
}
API void* CSharp_CDateTimeOffsetMetadata_SetDateTimeOffset(void* h, void* value) {
  Obj* m = lookup(h);
  Obj* v = lookup(value);
  if (!m || !v) return invalid("SetDateTimeOffset: no metadata or time");
  m->set("DateTimeOffset", Var::Of(v));
  return ok();
}

// time codes
API void* CSharp_new_CTimeCode__SWIG_4(int64_t timeScale, int64_t frameDuration, int32_t rate, int32_t drop) {
  TimeCode* t = new TimeCode();
  t->rate = rate > 0 ? rate : 25;
  t->drop = drop != 0;
  return give(t);
}
API void CSharp_CTimeCode_FromFrames(void* h, int32_t frames) { if (auto t = as<TimeCode>(h)) t->frames = frames; }
API void* CSharp_CTimeCode_ToString__SWIG_2(void* h, char separator) { auto t = as<TimeCode>(h); return t ? newString(t->format(separator)) : nullptr; }
API void* CSharp_CTimeCode_ToString__SWIG_3(void* h) { auto t = as<TimeCode>(h); return t ? newString(t->format(':')) : nullptr; }

} // extern "C"
