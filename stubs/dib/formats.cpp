// Stand-in engine for "DibSwig_CSharp" (see dib.h): the container forms it reads and writes, WAV (PCM) audio, Y4M
// raw video and the text subtitle files SRT, WebVTT, TTML and SCC (CEA-608 pop-on, roll-up and paint-on captions).
// A subtitle sample holds one cue: its time and duration (milliseconds) and its text, lines split by '\n' (the
// writers also take a cue as the WebVTT text the subtitle converter makes of it).
#include "dib.h"
#include <algorithm>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <map>

namespace dib {

static std::string lower(std::string s) { for (auto& c : s) c = (char)tolower((unsigned char)c); return s; }
static std::string extension(const std::string& name) {
  size_t dot = name.rfind('.'), slash = name.rfind('/');
  return dot == std::string::npos || (slash != std::string::npos && dot < slash) ? "" : lower(name.substr(dot + 1));
}
static uint32_t le32(const uint8_t* p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static uint16_t le16(const uint8_t* p) { return (uint16_t)(p[0] | p[1] << 8); }
static void put32(uint8_t* p, uint32_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); p[2] = (uint8_t)(v >> 16); p[3] = (uint8_t)(v >> 24); }
static void put16(uint8_t* p, uint16_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); }

static Media* addTrack(Container& c, int mk) {
  Track t;
  t.props = Ref<Media>(new Media(mk));
  c.tracks[mk].push_back(t);
  return t.props.get();
}

// ---- WAV

struct PcmForm { uint16_t tag; int bits; uint32_t format; };
static const PcmForm* pcmForms() {
  static PcmForm f[] = { { 1, 8, K(AudioFormat_UInt8) }, { 1, 16, K(AudioFormat_Int16L) }, { 1, 24, K(AudioFormat_Int24L) },
    { 1, 32, K(AudioFormat_Int32L) }, { 3, 32, K(AudioFormat_Float32L) }, { 3, 64, K(AudioFormat_Float64L) }, { 0, 0, 0 } };
  return f;
}

struct WavReader : Reader {
  int64_t dataOffset = 0, frames = 0;
  int frameBytes = 0;
  static constexpr int64_t FramesPerSample = 1024;
  WavReader(Source* s) : Reader(K(ContainerFormat_WAV), s) {}
  bool open() override {
    uint8_t h[12];
    if (!src->read(0, h, 12) || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) return false;
    int64_t size = src->size(), pos = 12, dataLength = -1;
    Media* a = nullptr;
    while (pos + 8 <= size) {
      uint8_t c[8];
      if (!src->read(pos, c, 8)) break;
      int64_t n = le32(c + 4);
      if (!memcmp(c, "fmt ", 4) && n >= 16) {
        uint8_t f[40] = {};
        if (!src->read(pos + 8, f, (size_t)std::min<int64_t>(n, 40))) return false;
        uint16_t tag = le16(f);
        if (tag == 0xFFFE && n >= 40) tag = le16(f + 24);   // WAVE_FORMAT_EXTENSIBLE: the sub-format's tag
        int bits = le16(f + 14);
        const PcmForm* form = pcmForms();
        while (form->tag && (form->tag != tag || form->bits != bits)) form++;
        if (!form->tag) { log(LogError, "WAV: only PCM and float audio are read"); return false; }
        a = addTrack(*this, Audio);
        a->format = form->format;
        a->channels = le16(f + 2);
        a->sampleRate = (int)le32(f + 4);
        a->bitsPerSample = bits;
        frameBytes = le16(f + 12);
      } else if (!memcmp(c, "data", 4)) {
        dataOffset = pos + 8;
        dataLength = (n == 0xFFFFFFFF || dataOffset + n > size) ? size - dataOffset : n;
        break;
      }
      pos += 8 + n + (n & 1);
    }
    if (!a || dataLength < 0 || frameBytes <= 0 || a->sampleRate <= 0) return false;
    frames = dataLength / frameBytes;
    a->timeScale = a->sampleRate;
    a->sampleDuration = 1;
    a->duration = frames;
    a->bitRate = (int64_t)a->sampleRate * frameBytes * 8;
    return true;
  }
  bool ready(int mk, int i) override { return mk == Audio && tracks[Audio][0].next < frames; }
  Ref<Sample> next(int mk, int i) override {
    Track& t = tracks[Audio][0];
    if (mk != Audio || t.next >= frames) return Ref<Sample>();
    int64_t n = std::min(FramesPerSample, frames - t.next);
    Ref<Sample> s(new Sample(Audio));
    s->time = t.next;
    s->duration = n;
    s->data.resize((size_t)(n * frameBytes));
    if (!src->read(dataOffset + t.next * frameBytes, s->data.data(), s->data.size())) return Ref<Sample>();
    t.next += n;
    return s;
  }
};

struct WavWriter : Writer {
  int64_t written = 0;
  WavWriter(Sink* s) : Writer(K(ContainerFormat_WAV), s) {}
  const PcmForm* form() {
    if (tracks[Audio].size() != 1 || !tracks[Video].empty() || !tracks[Subtitle].empty()) return nullptr;
    const PcmForm* f = pcmForms();
    while (f->tag && f->format != tracks[Audio][0].props->format) f++;
    return f->tag ? f : nullptr;
  }
  void* header() {
    Media& a = *tracks[Audio][0].props.get();
    const PcmForm* f = form();
    uint8_t h[44];
    int frame = a.channels * f->bits / 8;
    memcpy(h, "RIFF", 4); put32(h + 4, (uint32_t)(36 + written)); memcpy(h + 8, "WAVEfmt ", 8); put32(h + 16, 16);
    put16(h + 20, f->tag); put16(h + 22, (uint16_t)a.channels); put32(h + 24, (uint32_t)a.sampleRate);
    put32(h + 28, (uint32_t)(a.sampleRate * frame)); put16(h + 32, (uint16_t)frame); put16(h + 34, (uint16_t)f->bits);
    memcpy(h + 36, "data", 4); put32(h + 40, (uint32_t)written);
    return sink->write(0, h, 44) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "WAV: cannot write " + name);
  }
  void* begin() override {
    if (!form() || tracks[Audio][0].props->channels <= 0 || tracks[Audio][0].props->sampleRate <= 0)
      return notSupported("WAV: one PCM or float audio track");
    return header();
  }
  void* write(int mk, int i, Sample* s) override {
    if (!s) return ok();
    if (!sink->write(44 + written, s->data.data(), s->data.size())) return fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "WAV: cannot write " + name);
    written += (int64_t)s->data.size();
    return ok();
  }
  void* end() override { return header(); }
};

// ---- Y4M

struct Y4mColor { const char* tag; uint32_t format; int bits; };
static const Y4mColor* y4mColors() {
  static Y4mColor c[] = { { "420jpeg", K(VideoFormat_Planar420YUV), 8 }, { "420paldv", K(VideoFormat_Planar420YUV), 8 },
    { "420mpeg2", K(VideoFormat_Planar420YUV), 8 }, { "420", K(VideoFormat_Planar420YUV), 8 }, { "422", K(VideoFormat_Planar422YUV), 8 },
    { "444", K(VideoFormat_Planar444YUV), 8 }, { "mono", K(VideoFormat_Grayscale), 8 }, { "420p10", K(VideoFormat_Planar420YUV_10L), 10 },
    { "422p10", K(VideoFormat_Planar422YUV_10L), 10 }, { "444p10", K(VideoFormat_Planar444YUV_10L), 10 }, { nullptr, 0, 0 } };
  return c;
}

struct Y4mReader : Reader {
  std::vector<int64_t> frames;
  Y4mReader(Source* s) : Reader(K(ContainerFormat_Y4M), s) {}
  bool line(int64_t pos, std::string& out) {
    out.clear();
    char c;
    while (out.size() < 4096 && src->read(pos + (int64_t)out.size(), &c, 1)) { if (c == '\n') return true; out += c; }
    return false;
  }
  bool open() override {
    std::string h;
    if (!line(0, h) || h.compare(0, 10, "YUV4MPEG2 ")) return false;
    Media* v = addTrack(*this, Video);
    v->format = K(VideoFormat_Planar420YUV);
    v->timeScale = 25; v->frameDuration = 1;
    for (size_t p = 10; p < h.size();) {
      size_t e = h.find(' ', p);
      std::string t = h.substr(p, e == std::string::npos ? std::string::npos : e - p);
      p = e == std::string::npos ? h.size() : e + 1;
      if (t.empty()) continue;
      long long a = 0, b = 0;
      switch (t[0]) {
        case 'W': v->width = atoi(t.c_str() + 1); break;
        case 'H': v->height = atoi(t.c_str() + 1); break;
        case 'F': if (sscanf(t.c_str() + 1, "%lld:%lld", &a, &b) == 2 && a > 0 && b > 0) { v->timeScale = a; v->frameDuration = b; } break;
        case 'A': if (sscanf(t.c_str() + 1, "%lld:%lld", &a, &b) == 2 && a > 0 && b > 0) { v->parNum = a; v->parDen = b; } break;
        case 'I': v->fieldOrder = t.size() > 1 && t[1] == 't' ? 1 : t.size() > 1 && t[1] == 'b' ? 2 : 0; break;
        case 'C': {
          const Y4mColor* c = y4mColors();
          while (c->tag && t.substr(1) != c->tag) c++;
          if (!c->tag) { log(LogError, "Y4M: colour space " + t.substr(1) + " is not read"); return false; }
          v->format = c->format; v->bitDepth = c->bits;
        } break;
      }
    }
    int64_t size = src->size(), pos = (int64_t)h.size() + 1, frame = v->frameSize();
    if (v->width <= 0 || v->height <= 0) return false;
    std::string f;
    while (pos < size && line(pos, f) && !f.compare(0, 5, "FRAME") && pos + (int64_t)f.size() + 1 + frame <= size) {
      frames.push_back(pos + (int64_t)f.size() + 1);
      pos += (int64_t)f.size() + 1 + frame;
    }
    v->duration = (int64_t)frames.size() * v->frameDuration;
    v->sampleDuration = v->frameDuration;
    v->bitRate = (int64_t)(frame * 8.0 * v->timeScale / v->frameDuration);
    return true;
  }
  bool ready(int mk, int i) override { return mk == Video && tracks[Video][0].next < (int64_t)frames.size(); }
  Ref<Sample> next(int mk, int i) override {
    Track& t = tracks[Video][0];
    if (mk != Video || t.next >= (int64_t)frames.size()) return Ref<Sample>();
    Ref<Sample> s(new Sample(Video));
    s->frameNumber = (int)t.next;
    s->time = t.next * t.props->frameDuration;
    s->duration = t.props->frameDuration;
    s->data.resize(t.props->frameSize());
    if (!src->read(frames[t.next], s->data.data(), s->data.size())) return Ref<Sample>();
    t.next++;
    return s;
  }
};

struct Y4mWriter : Writer {
  int64_t pos = 0;
  Y4mWriter(Sink* s) : Writer(K(ContainerFormat_Y4M), s) {}
  void* begin() override {
    if (tracks[Video].size() != 1 || !tracks[Audio].empty() || !tracks[Subtitle].empty()) return notSupported("Y4M: one video track");
    Media& v = *tracks[Video][0].props.get();
    const Y4mColor* c = y4mColors();
    while (c->tag && (c->format != v.format || !strcmp(c->tag, "420paldv") || !strcmp(c->tag, "420mpeg2") || !strcmp(c->tag, "420"))) c++;
    if (!c->tag || v.width <= 0 || v.height <= 0) return notSupported("Y4M: planar YUV or greyscale video");
    char h[160];
    int n = snprintf(h, sizeof h, "YUV4MPEG2 W%d H%d F%lld:%lld I%c A%lld:%lld C%s\n", v.width, v.height,
                     (long long)(v.timeScale > 0 ? v.timeScale : 25), (long long)(v.frameDuration > 0 ? v.frameDuration : 1),
                     v.fieldOrder == 1 ? 't' : v.fieldOrder == 2 ? 'b' : 'p', (long long)v.parNum, (long long)v.parDen, c->tag);
    pos = n;
    return sink->write(0, h, n) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "Y4M: cannot write " + name);
  }
  void* write(int mk, int i, Sample* s) override {
    if (!s) return ok();
    if ((int)s->data.size() != tracks[Video][0].props->frameSize()) return invalid("Y4M: the sample is not one raw frame of the track");
    if (!sink->write(pos, "FRAME\n", 6) || !sink->write(pos + 6, s->data.data(), s->data.size()))
      return fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "Y4M: cannot write " + name);
    pos += 6 + (int64_t)s->data.size();
    return ok();
  }
  void* end() override { return ok(); }
};

// ---- subtitles

enum SubForm { NoSub, Srt, Vtt, Ttml, Scc };

static std::string trim(const std::string& s) {
  size_t b = s.find_first_not_of(" \t\r\n"), e = s.find_last_not_of(" \t\r\n");
  return b == std::string::npos ? "" : s.substr(b, e - b + 1);
}
std::vector<std::string> lines(const std::string& text) {
  std::vector<std::string> out;
  size_t p = 0;
  if (text.compare(0, 3, "\xEF\xBB\xBF") == 0) p = 3;
  while (p <= text.size()) {
    size_t e = text.find('\n', p);
    std::string l = text.substr(p, e == std::string::npos ? std::string::npos : e - p);
    if (!l.empty() && l.back() == '\r') l.pop_back();
    out.push_back(l);
    if (e == std::string::npos) break;
    p = e + 1;
  }
  return out;
}
static std::string stripTags(const std::string& s) {
  std::string out;
  bool tag = false;
  for (char c : s) { if (c == '<') tag = true; else if (c == '>' && tag) tag = false; else if (!tag) out += c; }
  return out;
}
static void appendUtf8(std::string& out, unsigned cp) {
  if (cp < 0x80) out += (char)cp;
  else if (cp < 0x800) { out += (char)(0xC0 | cp >> 6); out += (char)(0x80 | (cp & 63)); }
  else if (cp < 0x10000) { out += (char)(0xE0 | cp >> 12); out += (char)(0x80 | (cp >> 6 & 63)); out += (char)(0x80 | (cp & 63)); }
  else { out += (char)(0xF0 | cp >> 18); out += (char)(0x80 | (cp >> 12 & 63)); out += (char)(0x80 | (cp >> 6 & 63)); out += (char)(0x80 | (cp & 63)); }
}
static std::string entities(const std::string& s) {
  static const char* names[][2] = { { "amp", "&" }, { "lt", "<" }, { "gt", ">" }, { "quot", "\"" }, { "apos", "'" }, { "nbsp", "\xC2\xA0" } };
  std::string out;
  for (size_t i = 0; i < s.size(); i++) {
    size_t e = s[i] == '&' ? s.find(';', i) : std::string::npos;
    if (e == std::string::npos || e - i > 10) { out += s[i]; continue; }
    std::string n = s.substr(i + 1, e - i - 1);
    bool done = false;
    if (!n.empty() && n[0] == '#') { appendUtf8(out, (unsigned)strtoul(n.c_str() + 1 + (n.size() > 1 && n[1] == 'x'), nullptr, n.size() > 1 && n[1] == 'x' ? 16 : 10)); done = true; }
    for (auto& m : names) if (!done && n == m[0]) { out += m[1]; done = true; }
    if (done) i = e; else out += s[i];
  }
  return out;
}
static std::string escapeXml(const std::string& s) {
  std::string out;
  for (char c : s) { if (c == '&') out += "&amp;"; else if (c == '<') out += "&lt;"; else if (c == '>') out += "&gt;"; else out += c; }
  return out;
}

// "hh:mm:ss,mmm" (SRT), "[hh:]mm:ss.mmm" (WebVTT)
static bool clock(const std::string& t, int64_t& ms) {
  int h = 0, m = 0, s = 0, f = 0, n = 0;
  std::string v = t;
  std::replace(v.begin(), v.end(), ',', '.');
  if (sscanf(v.c_str(), "%d:%d:%d.%n", &h, &m, &s, &n) == 3 && n > 0) f = atoi(v.c_str() + n);
  else if (sscanf(v.c_str(), "%d:%d.%n", &m, &s, &n) == 2 && n > 0) { h = 0; f = atoi(v.c_str() + n); }
  else return false;
  int digits = 0;
  while (n > 0 && n + digits < (int)v.size() && isdigit((unsigned char)v[n + digits])) digits++;
  while (digits > 3) { f /= 10; digits--; }
  while (digits < 3 && digits > 0) { f *= 10; digits++; }
  ms = ((int64_t)h * 3600 + m * 60 + s) * 1000 + f;
  return true;
}
static bool timing(const std::string& l, Cue& c) {
  size_t a = l.find("-->");
  if (a == std::string::npos) return false;
  std::string from = trim(l.substr(0, a)), to = trim(l.substr(a + 3));
  to = to.substr(0, to.find_first_of(" \t"));
  return clock(from, c.start) && clock(to, c.end);
}

static std::vector<Cue> readBlocks(const std::string& text, bool vtt) {   // SRT and WebVTT
  std::vector<Cue> cues;
  auto ls = lines(text);
  for (size_t i = 0; i < ls.size(); i++) {
    Cue c;
    if (!timing(ls[i], c)) continue;
    std::string body;
    for (i++; i < ls.size() && !trim(ls[i]).empty(); i++) body += (body.empty() ? "" : "\n") + trim(ls[i]);
    c.text = entities(stripTags(body));
    if (vtt || !c.text.empty()) cues.push_back(c);
  }
  return cues;
}

static std::string attr(const std::string& tag, const std::string& name) {
  size_t p = 0;
  while ((p = tag.find(name, p)) != std::string::npos) {
    bool start = p == 0 || tag[p - 1] == ' ' || tag[p - 1] == '\t' || tag[p - 1] == '\n' || tag[p - 1] == ':';
    size_t q = tag.find_first_not_of(" \t\r\n", p + name.size());
    if (start && q != std::string::npos && tag[q] == '=') {
      size_t v = tag.find_first_of("\"'", q);
      if (v == std::string::npos) return "";
      size_t e = tag.find(tag[v], v + 1);
      return e == std::string::npos ? "" : tag.substr(v + 1, e - v - 1);
    }
    p += name.size();
  }
  return "";
}

struct TtmlTime { double frameRate = 30, tickRate = 1; };
static bool ttmlTime(const std::string& t, const TtmlTime& tt, int64_t& ms) {
  if (t.empty()) return false;
  int h, m, s, n = 0;
  double f;
  if (sscanf(t.c_str(), "%d:%d:%d%n", &h, &m, &s, &n) == 3) {
    double secs = h * 3600.0 + m * 60 + s;
    if (t[n] == '.') secs += atof(t.c_str() + n);
    else if (t[n] == ':' && sscanf(t.c_str() + n + 1, "%lf", &f) == 1) secs += f / tt.frameRate;
    ms = std::llround(secs * 1000);
    return true;
  }
  char* e;
  double v = strtod(t.c_str(), &e);
  std::string unit = e;
  if (unit == "h") ms = std::llround(v * 3600000); else if (unit == "m") ms = std::llround(v * 60000);
  else if (unit == "s") ms = std::llround(v * 1000); else if (unit == "ms") ms = std::llround(v);
  else if (unit == "f") ms = std::llround(v * 1000 / tt.frameRate); else if (unit == "t") ms = std::llround(v * 1000 / tt.tickRate);
  else return false;
  return true;
}

static std::vector<Cue> readTtml(std::string x) {
  std::vector<Cue> cues;
  for (const char* prefixed : { "<tt:", "</tt:" })   // elements with the tt: prefix read as the plain ones
    for (size_t p = 0; (p = x.find(prefixed, p)) != std::string::npos;) x.erase(p + strlen(prefixed) - 3, 3);
  TtmlTime tt;
  size_t root = x.find("<tt");
  if (root == std::string::npos) return cues;
  std::string head = x.substr(root, x.find('>', root) - root);
  if (!attr(head, "frameRate").empty()) tt.frameRate = atof(attr(head, "frameRate").c_str());
  std::string mult = attr(head, "frameRateMultiplier");
  if (!mult.empty()) { double a = 1, b = 1; sscanf(mult.c_str(), "%lf %lf", &a, &b); if (a > 0 && b > 0) tt.frameRate *= a / b; }
  if (!attr(head, "tickRate").empty()) tt.tickRate = atof(attr(head, "tickRate").c_str());
  if (tt.frameRate <= 0) tt.frameRate = 30;
  if (tt.tickRate <= 0) tt.tickRate = 1;
  for (size_t p = x.find("<p", root); p != std::string::npos; p = x.find("<p", p + 2)) {
    if (p + 2 < x.size() && !strchr(" \t\r\n>", x[p + 2])) continue;
    size_t te = x.find('>', p);
    if (te == std::string::npos) break;
    std::string tag = x.substr(p, te - p);
    Cue c;
    int64_t dur;
    bool hasEnd = ttmlTime(attr(tag, "end"), tt, c.end);
    if (!ttmlTime(attr(tag, "begin"), tt, c.start)) continue;
    if (!hasEnd && ttmlTime(attr(tag, "dur"), tt, dur)) { c.end = c.start + dur; hasEnd = true; }
    if (!hasEnd) continue;
    size_t end = tag.back() == '/' ? te : x.find("</p>", te);
    std::string body = end == std::string::npos ? "" : x.substr(te + 1, end - te - 1), text;
    bool space = false;
    for (size_t i = 0; i < body.size(); i++) {
      if (body[i] == '<') {
        size_t e = body.find('>', i);
        std::string t = body.substr(i, e == std::string::npos ? std::string::npos : e - i + 1);
        if (!t.compare(0, 3, "<br") || !t.compare(0, 6, "<tt:br")) { text = trim(text) + "\n"; space = false; }
        i = e == std::string::npos ? body.size() : e;
      } else if (isspace((unsigned char)body[i])) space = true;
      else { if (space && !text.empty() && text.back() != '\n') text += ' '; space = false; text += body[i]; }
    }
    c.text = entities(trim(text));
    cues.push_back(c);
  }
  return cues;
}

// CEA-608 characters of the basic set that differ from ASCII
static const struct { uint8_t code; const char* utf8; } c608[] = { { 0x2A, "\xC3\xA1" }, { 0x5C, "\xC3\xA9" }, { 0x5E, "\xC3\xAD" },
  { 0x5F, "\xC3\xB3" }, { 0x60, "\xC3\xBA" }, { 0x7B, "\xC3\xA7" }, { 0x7C, "\xC3\xB7" }, { 0x7D, "\xC3\x91" }, { 0x7E, "\xC3\xB1" }, { 0x7F, "\xE2\x96\xA0" } };
static const char* c608special[16] = { "\xC2\xAE", "\xC2\xB0", "\xC2\xBD", "\xC2\xBF", "\xE2\x84\xA2", "\xC2\xA2", "\xC2\xA3", "\xE2\x99\xAA",
  "\xC3\xA0", " ", "\xC3\xA8", "\xC3\xA2", "\xC3\xAA", "\xC3\xAE", "\xC3\xB4", "\xC3\xBB" };

// SCC time codes count frames at 30000/1001 per second; ';' marks drop-frame time code
static int64_t sccFrames(const std::string& tc, bool& ok) {
  int h, m, s, f;
  char sep = 0;
  ok = sscanf(tc.c_str(), "%d:%d:%d%c%d", &h, &m, &s, &sep, &f) == 5;
  return ok ? timecodeFrame(h, m, s, f, 30, sep == ';' || sep == '.') : 0;
}
static int64_t framesToMs(int64_t frames) { return frames * 1001 / 30; }
static int64_t msToFrames(int64_t ms) { return (ms * 30 + 500) / 1001; }

void CaptionDecoder::close(int64_t frame) {
  Cue c;
  if (current(c)) cues.push_back({ c.start, framesToMs(frame), c.text });
  shown.clear(); shownAt = -1;
}
bool CaptionDecoder::current(Cue& c) const {
  if (shownAt < 0 || trim(shown).empty()) return false;
  c = { framesToMs(shownAt), 0, trim(shown) };
  return true;
}
void CaptionDecoder::feed(int64_t frame, unsigned word) {
  uint8_t a = (word >> 8) & 0x7F, b = word & 0x7F;
  if (a >= 0x10 && a <= 0x1F) {               // control codes come twice; the repeat is skipped
    if (word == prev) { prev = 0; return; }
    prev = word;
  } else prev = 0;
  std::string& mem = popOn ? loading : shown;
  if ((a == 0x14 || a == 0x15) && b >= 0x20 && b <= 0x2F) {
    switch (b) {
      case 0x20: popOn = true; break;                                          // resume caption loading
      case 0x25: case 0x26: case 0x27: case 0x29: popOn = false; break;        // roll-up, paint-on
      case 0x21: if (!mem.empty()) mem.pop_back(); break;                      // backspace
      case 0x2C: close(frame); break;                                          // erase displayed memory
      case 0x2E: loading.clear(); break;                                       // erase non-displayed memory
      case 0x2F: close(frame); shown = loading; loading.clear(); shownAt = frame; break;   // end of caption
      case 0x2D: if (!popOn) { close(frame); } break;                         // carriage return
    }
    return;
  }
  if (!popOn && shownAt < 0 && b >= 0x20) shownAt = frame;
  if (a >= 0x10 && a <= 0x17 && b >= 0x40) { if (!mem.empty() && mem.back() != '\n') mem += '\n'; return; }  // preamble: a new row
  if (a == 0x11 && b >= 0x30 && b <= 0x3F) { mem += c608special[b - 0x30]; return; }
  if (a == 0x11 && b >= 0x20 && b <= 0x2F) { mem += ' '; return; }         // mid-row code
  if (a < 0x20) return;                                                    // other controls, extended sets
  for (uint8_t ch : { a, b }) {
    if (ch < 0x20) continue;
    const char* mapped = nullptr;
    for (auto& m : c608) if (m.code == ch) mapped = m.utf8;
    if (mapped) mem += mapped; else mem += (char)ch;
  }
}
// The cues of CEA-608 codes by frame: an SCC file's, or a transport stream's (stanza_ts.cpp)
std::vector<Cue> captionCues(const std::vector<std::pair<int64_t, unsigned>>& codes) {
  CaptionDecoder d;
  for (auto& code : codes) d.feed(code.first, code.second);
  if (!codes.empty()) d.close(codes.back().first + 1);
  return d.cues;
}
static std::vector<Cue> readScc(const std::string& text) {
  std::vector<std::pair<int64_t, unsigned>> codes;
  for (auto& l : lines(text)) {
    size_t tab = l.find_first_of("\t ");
    bool ok;
    int64_t frame = sccFrames(l.substr(0, tab), ok);
    if (!ok) continue;
    for (size_t p = tab; p != std::string::npos && p < l.size(); frame++) {
      p = l.find_first_not_of(" \t", p);
      if (p == std::string::npos) break;
      codes.push_back({ frame, (unsigned)strtoul(l.substr(p, 4).c_str(), nullptr, 16) });
      p += 4;
    }
  }
  return captionCues(codes);
}

uint8_t parity(uint8_t c) { int ones = 0; for (int i = 0; i < 7; i++) ones += (c >> i) & 1; return ones % 2 ? c : (uint8_t)(c | 0x80); }
static void pair(std::vector<unsigned>& out, uint8_t a, uint8_t b) { out.push_back(parity(a) << 8 | parity(b)); }
static std::vector<uint8_t> to608(const std::string& line) {
  std::vector<uint8_t> out;
  for (size_t i = 0; i < line.size() && out.size() < 32;) {
    unsigned char c = (unsigned char)line[i];
    size_t n = c < 0x80 ? 1 : c < 0xE0 ? 2 : c < 0xF0 ? 3 : 4;
    std::string ch = line.substr(i, n);
    i += n;
    uint8_t code = 0;
    for (auto& m : c608) if (ch == m.utf8) code = m.code;
    if (!code && n == 1 && c >= 0x20 && c < 0x7F && !strchr("*\\^_`{|}~", c)) code = c;
    out.push_back(code ? code : '?');
  }
  return out;
}
static std::string writeScc(std::vector<Cue> cues, bool drop) {
  static const uint8_t rows[4][2] = { { 0x13, 0x40 }, { 0x13, 0x60 }, { 0x14, 0x40 }, { 0x14, 0x60 } };   // rows 12 to 15
  struct Event { int64_t frame; std::vector<unsigned> codes; };
  std::stable_sort(cues.begin(), cues.end(), [](const Cue& a, const Cue& b) { return a.start < b.start; });
  std::map<int64_t, unsigned> at;   // the codes by frame
  for (size_t i = 0; i < cues.size(); i++) {   // each erase at its caption's end, unless the next caption's EOC replaces it there
    int64_t end = msToFrames(cues[i].end);
    if (i + 1 == cues.size() || end < msToFrames(cues[i + 1].start)) at[end] = at[end + 1] = parity(0x14) << 8 | parity(0x2C);
  }
  int64_t free = 0;
  for (auto& c : cues) {
    std::vector<std::string> ls;
    for (auto& l : lines(c.text)) if (!trim(l).empty() && ls.size() < 4) ls.push_back(trim(l));
    Event load;
    pair(load.codes, 0x14, 0x20); pair(load.codes, 0x14, 0x20);
    pair(load.codes, 0x14, 0x2E); pair(load.codes, 0x14, 0x2E);
    for (size_t r = 0; r < ls.size(); r++) {
      const uint8_t* pac = rows[4 - ls.size() + r];
      pair(load.codes, pac[0], pac[1]); pair(load.codes, pac[0], pac[1]);
      auto chars = to608(ls[r]);
      if (chars.size() % 2) chars.push_back(0);
      for (size_t i = 0; i < chars.size(); i += 2) load.codes.push_back(parity(chars[i]) << 8 | (chars[i + 1] ? parity(chars[i + 1]) : 0x80));
    }
    pair(load.codes, 0x14, 0x2F); pair(load.codes, 0x14, 0x2F);
    load.frame = msToFrames(c.start) + 2;   // the loading in the frames the erases leave, its first EOC on the start
    for (size_t n = load.codes.size(); n;) if (!at.count(--load.frame)) n--;
    load.frame = std::max(load.frame, free);
    for (unsigned code : load.codes) { while (at.count(load.frame)) load.frame++; at[load.frame++] = code; }
    free = load.frame;
  }
  std::string out = "Scenarist_SCC V1.0\n";
  for (auto it = at.begin(); it != at.end(); ++it) {   // a line for each run of frames
    char b[8];
    snprintf(b, sizeof b, "%04x", it->second);
    bool run = it != at.begin() && std::prev(it)->first + 1 == it->first;
    out += run ? std::string(" ") + b : (it == at.begin() ? "\n" : "\n\n") + timecode(it->first, 30, drop, drop ? ';' : ':') + "\t" + b;
  }
  return out + "\n";
}

static std::string stamp(int64_t ms, char sep) {
  char b[32];
  snprintf(b, sizeof b, "%02lld:%02lld:%02lld%c%03lld", (long long)(ms / 3600000), (long long)(ms / 60000 % 60),
           (long long)(ms / 1000 % 60), sep, (long long)(ms % 1000));
  return b;
}
static const std::string vttHeader = "WEBVTT\n\n";
static std::string writeSubtitles(SubForm f, const std::vector<Cue>& cues, bool drop = false) {
  std::string out;
  if (f == Scc) return writeScc(cues, drop);
  if (f == Vtt) out = vttHeader;
  if (f == Ttml) out = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<tt xmlns=\"http://www.w3.org/ns/ttml\">\n  <body>\n    <div>\n";
  int n = 1;
  for (auto& c : cues) {
    if (f == Srt) out += std::to_string(n++) + "\n" + stamp(c.start, ',') + " --> " + stamp(c.end, ',') + "\n" + c.text + "\n\n";
    if (f == Vtt) out += stamp(c.start, '.') + " --> " + stamp(c.end, '.') + "\n" + escapeXml(c.text) + "\n\n";
    if (f == Ttml) {
      std::string body;
      for (auto& l : lines(c.text)) body += (body.empty() ? "" : "<br/>") + escapeXml(l);
      out += "      <p begin=\"" + stamp(c.start, '.') + "\" end=\"" + stamp(c.end, '.') + "\">" + body + "</p>\n";
    }
  }
  if (f == Ttml) out += "    </div>\n  </body>\n</tt>\n";
  return out;
}

std::string webVtt(const std::vector<Cue>& cues, bool header) {
  std::string text = writeSubtitles(Vtt, cues);
  return header ? text : text.substr(vttHeader.size());
}

static SubForm subForm(uint32_t format, const std::string& ext) {   // a container or subtitle format, or a file extension
  if (format == K(ContainerFormat_SRT) || format == K(SubtitleFormat_SRT) || ext == "srt") return Srt;
  if (format == K(ContainerFormat_VTT) || format == K(SubtitleFormat_VTT) || ext == "vtt") return Vtt;
  if (format == K(ContainerFormat_TTML) || format == K(ContainerFormat_DFXP) || format == K(SubtitleFormat_TTML) ||
      format == K(SubtitleFormat_DFXP) || ext == "ttml" || ext == "dfxp" || ext == "xml") return Ttml;
  if (format == K(ContainerFormat_SCC) || format == K(SubtitleFormat_SCC) || format == K(SubtitleFormat_C608) || ext == "scc") return Scc;
  return NoSub;
}
static SubForm sniffSub(const std::string& t) {
  std::string head = t.substr(t.compare(0, 3, "\xEF\xBB\xBF") ? 0 : 3, 64);
  if (!head.compare(0, 6, "WEBVTT")) return Vtt;
  if (!head.compare(0, 13, "Scenarist_SCC")) return Scc;
  if (t.find("<tt") != std::string::npos) return Ttml;
  if (t.find("-->") != std::string::npos) return Srt;
  return NoSub;
}

Media* CueReader::cueTrack(uint32_t format) {
  Media* m = addTrack(*this, Subtitle);
  m->format = format;
  m->timeScale = 1000;
  for (auto& c : cues) m->duration = std::max(m->duration, c.end);
  return m;
}
bool CueReader::ready(int mk, int i) { return mk == Subtitle && tracks[Subtitle][0].next < (int64_t)cues.size(); }
Ref<Sample> CueReader::next(int mk, int i) {
  Track& t = tracks[Subtitle][0];
  if (mk != Subtitle || t.next >= (int64_t)cues.size()) return Ref<Sample>();
  Cue& c = cues[t.next++];
  Ref<Sample> s(new Sample(Subtitle));
  s->time = c.start;
  s->duration = c.end - c.start;
  s->data.assign(c.text.begin(), c.text.end());
  return s;
}

struct SubReader : CueReader {
  SubForm form;
  std::string read;   // the text newReader read to tell the form, if it did
  SubReader(SubForm f, Source* s, std::string text)
    : CueReader(f == Srt ? K(ContainerFormat_SRT) : f == Vtt ? K(ContainerFormat_VTT) : f == Ttml ? K(ContainerFormat_TTML) : K(ContainerFormat_SCC), s), form(f),
      read(std::move(text)) {}
  bool open() override {
    std::string text = read.empty() ? src->readAll() : std::move(read);
    if (sniffSub(text) != form) return false;
    cues = form == Srt ? readBlocks(text, false) : form == Vtt ? readBlocks(text, true) : form == Ttml ? readTtml(text) : readScc(text);
    cueTrack(form == Srt ? K(SubtitleFormat_SRT) : form == Vtt ? K(SubtitleFormat_VTT) : form == Ttml ? K(SubtitleFormat_TTML) : K(SubtitleFormat_SCC));
    return true;
  }
};

void* CueWriter::write(int mk, int i, Sample* s) {
  if (!s) return ok();
  int64_t scale = tracks[Subtitle][0].props->timeScale > 0 ? tracks[Subtitle][0].props->timeScale : 1000;
  std::string text(s->data.begin(), s->data.end());
  auto vtt = readBlocks(text, true);   // a cue converted to WebVTT (stanza_workflow.cpp) holds its WebVTT text
  cues.push_back({ s->time * 1000 / scale, (s->time + s->duration) * 1000 / scale, vtt.size() == 1 ? vtt[0].text : text });
  return ok();
}

struct SubWriter : CueWriter {
  SubForm form = NoSub;
  SubWriter(uint32_t format, Sink* s) : CueWriter(format, s) {}
  void* begin() override {
    if (tracks[Subtitle].size() != 1 || !tracks[Audio].empty() || !tracks[Video].empty()) return notSupported("subtitle files: one subtitle track");
    form = subForm(format, extension(name));   // the container format, else the file's extension, else the track's format
    if (!form) form = subForm(tracks[Subtitle][0].props->format, "");
    return form ? ok() : notSupported("the subtitle format of " + name);
  }
  void* end() override {
    std::string text = writeSubtitles(form, cues, tracks[Subtitle][0].props->getInt("CaptionOutputDropFrame", 0) != 0);   // SCC: drop frame as 'ciem' asks
    for (auto& e : tracks[Subtitle][0].props->extensions) {   // WebVTT: the header lines after its first from the track's decoder buffer
      const Var* v = e->get("DecoderBuffer");
      if (auto b = v && form == Vtt ? dynamic_cast<Bytes*>(v->o.get()) : nullptr) text.replace(vttHeader.size() - 1, 1, std::string(b->b.begin(), b->b.end()));
    }
    return sink->write(0, text.data(), text.size()) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "cannot write " + name);
  }
};

// ---- choosing the form

static bool tsSync(Source* src) {   // a transport stream's sync byte at the start of its first three packets
  uint8_t b = 0;
  for (int64_t at = 0; at < std::min<int64_t>(src->size(), 3 * 188); at += 188)
    if (!src->read(at, &b, 1) || b != 0x47) return false;
  return src->size() > 0;
}

Reader* newReader(uint32_t format, Source* src, const std::string& name) {
  std::string ext = extension(name);
  uint8_t head[12] = {};
  src->read(0, head, std::min<int64_t>(12, src->size()));
  Reader* r = nullptr;
  bool any = format == 0 || format == K(ContainerFormat_SubtitleDocument);
  if (format == K(ContainerFormat_WAV) || (format == 0 && (ext == "wav" || !memcmp(head, "RIFF", 4)))) r = new WavReader(src);
  else if (format == K(ContainerFormat_Y4M) || (format == 0 && (ext == "y4m" || !memcmp(head, "YUV4MPEG2", 9)))) r = new Y4mReader(src);
  else if (format == K(ContainerFormat_STL) || (any && (ext == "stl" || !memcmp(head + 3, "STL", 3)))) r = newStlReader(src);
  else if (any && (ext == "pac" || !memcmp(head, "\x01\0\0\0\0\0\0\0", 8))) r = newPacReader(src);
  else if (format == 0 && (ext == "mcc" || !memcmp(head, "File Format=", 12))) r = newMccReader(src);
  else if (format == K(ContainerFormat_MPEG2_TS) || (format == 0 && (ext == "ts" || ext == "m2ts" || tsSync(src)))) r = newTsReader(src);
  else {
    SubForm f = subForm(format, any ? ext : "");
    std::string text;
    if (!f && any) f = sniffSub(text = src->readAll());
    if (f) r = new SubReader(f, src, std::move(text));
  }
  if (!r) { log(LogError, "no reader for " + (name.empty() ? std::string("the stream") : name)); delete src; return nullptr; }
  r->name = name;
  if (!r->open()) { log(LogError, "cannot read " + (name.empty() ? std::string("the stream") : name)); delete r; return nullptr; }
  return r;
}

Writer* newWriter(uint32_t format, const std::string& name) {
  std::string ext = extension(name);
  Writer* w = nullptr;
  if (format == K(ContainerFormat_WAV) || (format == 0 && ext == "wav")) w = new WavWriter(nullptr);
  else if (format == K(ContainerFormat_Y4M) || (format == 0 && ext == "y4m")) w = new Y4mWriter(nullptr);
  else if (format == K(ContainerFormat_MPEG2_TS) || (format == 0 && ext == "ts")) w = newTsWriter();
  else if (format == K(ContainerFormat_STL) || ((format == 0 || format == K(ContainerFormat_SubtitleDocument)) && ext == "stl")) w = newStlWriter();
  else if (format == 0 || format == K(ContainerFormat_SubtitleDocument) || subForm(format, "")) w = new SubWriter(format, nullptr);
  if (!w) { log(LogError, "no writer for that container format"); return nullptr; }
  w->name = name;
  return w;
}

} // namespace dib
