// Part of the stand-in for the media engine "DibSwig_CSharp" (see dib.h): what Stanza's embed-CC and DVB teletext
// exports (011, TextMuxer and DvbTeletextMuxer) write and read besides the forms of formats.cpp.
// - EBU STL subtitle files (EBU Tech 3264): a GSI block and one TTI block per cue (extension blocks for a longer
//   text), time codes at the file's 25 or 30 frames a second, Latin text (ASCII; other letters become '?'), rows
//   split by CR/LF (0x8A), teletext double height (0x0D) when SubtitleTeletextHeight is set. The reader gives the
//   cues back as text, in milliseconds.
// - PAC subtitle files, read: a 24-byte header (first byte 1), then a block for each subtitle: a 16-byte head (0, its
//   number at 1, in and out time codes at 4 and 8, vertical position at 12, the text's length at 14) and the text,
//   each row begun by 0xFE (and its alignment codes); 0xFF ends the blocks. Time codes at 25 frames a second;
//   ASCII, and the letters a diacritic byte (0xE0-0xE5) marks; other bytes are passed over.
// - The transport stream of the 'm2ts'/'ts  ' container writer: the player's transport stream writer (player.cpp)
//   with the raw video and audio, and, in their own private PES streams, the subtitle tracks as
//   . CEA-608 captions: the cues' 608 codes (as the SCC and MCC writers make them) as ATSC A/53 cc_data ('GA94')
//     in field 1, one PES for each frame with a code at 30000/1001, announced by a registration descriptor and a
//     caption service descriptor;
//   . DVB teletext (EN 300 472, EN 300 706), for tracks of format 'dvbt': every page (SubtitleTeletextPage, 888 by
//     default) in one teletext stream with a teletext descriptor; a cue is a page header (Hamming 8/4 coded
//     address and control bits: erase page, subtitle, suppress header) and its rows (odd parity characters of the
//     English set, boxed, double height when the track asks for it) at the cue's start, and an erased header at
//     its end; the bytes in transmission order (each reversed), data units of 46 bytes, PES padded to whole packets.
//   The video's frame size and form go in the stand-in's own descriptor of its PMT entry (see VideoDescriptor).
//   The samples of all tracks go out in the order of their times. The reader gives such a stream back: its raw
//   video (frame rate from the PTS, size and form from that descriptor) and its CEA-608 captions, the field-1 codes
//   of each frame; each video frame also holds the codes of its time, which the player's caption converter
//   (player.cpp) reads with it, and, where the stream has captions, caption properties.
#include "dib.h"
#include <algorithm>
#include <cmath>
#include <cstdio>
#include <ctime>
#include <map>

DIB_K(uint32_t, ContainerFormat_PAC) DIB_K(uint32_t, SubtitleFormat_PAC) DIB_K(uint32_t, CCaptionProperties_Type)

namespace dib {
namespace wfl {
std::map<int64_t, std::pair<uint8_t, uint8_t>> captionCodes(const std::vector<Ref<Sample>>& cues, Media* props, std::string& error);
}

static std::vector<std::string> textLines(const std::vector<uint8_t>& data) {
  std::vector<std::string> out;
  std::string line;
  for (size_t i = 0; i <= data.size(); i++) {
    if (i == data.size() || data[i] == '\n') {
      size_t b = line.find_first_not_of(" \t\r"), e = line.find_last_not_of(" \t\r");
      if (b != std::string::npos) out.push_back(line.substr(b, e - b + 1));
      line.clear();
    } else line += (char)data[i];
  }
  return out;
}

// A UTF-8 text as single-byte characters: ASCII stays, every other character becomes '?'.
static std::string ascii(const std::string& s) {
  std::string out;
  for (size_t i = 0; i < s.size(); i++) {
    unsigned char c = (unsigned char)s[i];
    if (c < 0x80) { out += c < 0x20 ? ' ' : (char)c; continue; }
    while (i + 1 < s.size() && ((unsigned char)s[i + 1] & 0xC0) == 0x80) i++;
    out += '?';
  }
  return out;
}

// ---- EBU STL

static int stlRate(double fps) { return fps > 0 && fps >= 27.5 ? 30 : 25; }

struct StlWriter : CueWriter {
  StlWriter() : CueWriter(K(ContainerFormat_STL), nullptr) {}
  void* begin() override {
    return tracks[Subtitle].size() == 1 && tracks[Video].empty() && tracks[Audio].empty() ? ok() : notSupported("STL files: one subtitle track");
  }
  void* end() override {
    Media* m = tracks[Subtitle][0].props.get();
    int fps = stlRate(m->get("CaptionOutputFrameRate") ? m->get("CaptionOutputFrameRate")->asReal() : 25);
    bool tall = m->getInt("SubtitleTeletextHeight", 0) != 0;
    int64_t standard = m->getInt("SubtitleTeletextDisplayStandard", -1);
    auto tc = [fps](int64_t ms, uint8_t* p) {
      int64_t f = (ms * fps + 500) / 1000;
      p[0] = (uint8_t)(f / (3600LL * fps)); p[1] = (uint8_t)(f / (60LL * fps) % 60); p[2] = (uint8_t)(f / fps % 60); p[3] = (uint8_t)(f % fps);
    };
    std::vector<uint8_t> tti;
    int subtitles = 0, blocks = 0;
    for (auto& c : cues) {
      std::vector<std::string> ls = textLines(std::vector<uint8_t>(c.text.begin(), c.text.end()));
      std::vector<uint8_t> text;
      size_t rows = std::min<size_t>(ls.size(), tall ? 4 : 8);
      for (size_t r = 0; r < rows; r++) {
        if (r) text.push_back(0x8A);
        if (tall) text.push_back(0x0D);
        std::string l = ascii(ls[r]).substr(0, 37);
        text.insert(text.end(), l.begin(), l.end());
      }
      int vp = (int)(tall ? 22 - 2 * (rows ? rows - 1 : 0) : 23 - (rows ? rows - 1 : 0));
      size_t parts = std::max<size_t>(1, (text.size() + 111) / 112);
      for (size_t e = 0; e < parts; e++) {
        uint8_t b[128];
        memset(b, 0x8F, sizeof b);
        b[0] = 0; b[1] = (uint8_t)subtitles; b[2] = (uint8_t)(subtitles >> 8);
        b[3] = e + 1 == parts ? 0xFF : (uint8_t)e; b[4] = 0;
        tc(c.start, b + 5); tc(c.end, b + 9);
        b[13] = (uint8_t)vp; b[14] = 2; b[15] = 0;   // centred, no comment
        size_t from = e * 112, n = std::min<size_t>(112, text.size() - std::min(text.size(), from));
        if (n) memcpy(b + 16, text.data() + from, n);
        tti.insert(tti.end(), b, b + 128);
        blocks++;
      }
      subtitles++;
    }
    std::string gsi(1024, ' ');
    auto field = [&gsi](size_t at, size_t width, const std::string& v) { gsi.replace(at, width, (v + std::string(width, ' ')).substr(0, width)); };
    char b[32];
    time_t now = time(nullptr);
    field(0, 3, "850");
    field(3, 8, fps == 30 ? "STL30.01" : "STL25.01");
    field(11, 1, standard >= 0 && standard <= 2 ? std::to_string(standard) : " ");
    field(12, 2, "00");                        // Latin alphabet
    field(14, 2, "00");
    field(16, 32, ascii(name.substr(name.find_last_of('/') + 1)));
    strftime(b, sizeof b, "%y%m%d", localtime(&now));
    field(224, 6, b); field(230, 6, b); field(236, 2, "00");
    snprintf(b, sizeof b, "%05d%05d001", blocks, subtitles);
    field(238, 13, b);
    field(251, 2, "40"); field(253, 2, "23");  // characters in a row, rows
    field(255, 1, "1");                        // time codes in use
    field(256, 8, "00000000");
    if (!tti.empty()) { snprintf(b, sizeof b, "%02d%02d%02d%02d", tti[5], tti[6], tti[7], tti[8]); field(264, 8, b); }
    else field(264, 8, "00000000");
    field(272, 1, "1"); field(273, 1, "1");
    std::vector<uint8_t> out(gsi.begin(), gsi.end());
    out.insert(out.end(), tti.begin(), tti.end());
    return sink->write(0, out.data(), out.size()) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "cannot write " + name);
  }
};

struct StlReader : CueReader {
  explicit StlReader(Source* s) : CueReader(K(ContainerFormat_STL), s) {}
  bool open() override {
    std::string all = src->readAll();
    if (all.size() < 1024 || all.compare(3, 3, "STL") != 0) return false;
    int fps = all.compare(3, 8, "STL30.01") == 0 ? 30 : 25;
    auto ms = [fps](const uint8_t* p) { return (((int64_t)p[0] * 3600 + p[1] * 60 + p[2]) * fps + p[3]) * 1000 / fps; };
    bool tall = false;
    std::vector<uint8_t> text;
    for (size_t at = 1024; at + 128 <= all.size(); at += 128) {
      const uint8_t* b = (const uint8_t*)all.data() + at;
      if (b[15]) continue;                   // a comment
      for (int i = 16; i < 128; i++) {
        uint8_t c = b[i];
        if (c == 0x8F) continue;
        if (c == 0x0D) tall = true;
        if (c == 0x8A) text.push_back('\n');
        else if (c >= 0x20 && c < 0x7F) text.push_back(c);
      }
      if (b[3] != 0xFF) continue;            // the text goes on in the next extension block
      std::string joined;
      for (auto& l : textLines(text)) joined += (joined.empty() ? "" : "\n") + l;
      cues.push_back({ ms(b + 5), ms(b + 9), joined });
      text.clear();
    }
    Media* m = cueTrack(K(SubtitleFormat_STL));
    m->frameDuration = 1000 / fps;
    if (tall) m->set("SubtitleTeletextHeight", Var::Int(Boolean, 1));
    return true;
  }
};

Reader* newStlReader(Source* src) { return new StlReader(src); }
Writer* newStlWriter() { return new StlWriter(); }

// ---- PAC

// The letters a diacritic byte of the Latin code page (0xE0 on: tilde, ring, circumflex, acute, grave, diaeresis)
// marks, and the marked letters (UTF-8, two bytes each).
static const char* const pacLetters[][2] = { { "ANOano", "ÃÑÕãñõ" }, { "Aa", "Åå" }, { "AEIOUaeiou", "ÂÊÎÔÛâêîôû" },
  { "AEIOUYaeiouy", "ÁÉÍÓÚÝáéíóúý" }, { "AEIOUaeiou", "ÀÈÌÒÙàèìòù" }, { "AEIOUaeiouy", "ÄËÏÖÜäëïöüÿ" } };

struct PacReader : CueReader {
  explicit PacReader(Source* s) : CueReader(K(ContainerFormat_PAC), s) {}
  bool open() override {
    std::string all = src->readAll();
    if (all.size() < 24 || all[0] != 1) return false;
    const uint8_t* d = (const uint8_t*)all.data();
    auto ms = [](const uint8_t* p) {   // (hours * 100 + minutes, seconds * 100 + frames), little-endian, at 25 a second
      int hm = p[0] | p[1] << 8, sf = p[2] | p[3] << 8;
      return (((int64_t)hm / 100 * 3600 + hm % 100 * 60 + sf / 100) * 25 + sf % 100) * 40;
    };
    for (size_t at = 24; at + 16 <= all.size() && d[at] != 0xFF; ) {
      const uint8_t* b = d + at;
      size_t n = std::min<size_t>(b[14] | b[15] << 8, all.size() - at - 16);
      std::vector<uint8_t> text;
      for (size_t i = 16; i < 16 + n; i++) {
        uint8_t c = b[i];
        const char* base = c >= 0xE0 && c <= 0xE5 && i + 1 < 16 + n && b[i + 1] ? strchr(pacLetters[c - 0xE0][0], b[i + 1]) : nullptr;
        const char* marked = base ? pacLetters[c - 0xE0][1] + 2 * (base - pacLetters[c - 0xE0][0]) : nullptr;
        if (marked) text.insert(text.end(), marked, marked + 2), i++;
        else if (c == 0xFE) text.push_back('\n');   // a row begins (its alignment codes after it are passed over)
        else if (c >= 0x20 && c < 0x7F) text.push_back(c);
      }
      std::string joined;
      for (auto& l : textLines(text)) joined += (joined.empty() ? "" : "\n") + l;
      cues.push_back({ ms(b + 4), ms(b + 8), joined });
      at += 16 + n;
    }
    cueTrack(K(SubtitleFormat_PAC))->frameDuration = 40;
    return true;
  }
};

Reader* newPacReader(Source* src) { return new PacReader(src); }

// ---- teletext (EN 300 706) in PES data units (EN 300 472)

static uint8_t reversed(uint8_t b) {
  b = (uint8_t)((b & 0xF0) >> 4 | (b & 0x0F) << 4);
  b = (uint8_t)((b & 0xCC) >> 2 | (b & 0x33) << 2);
  return (uint8_t)((b & 0xAA) >> 1 | (b & 0x55) << 1);
}
// Hamming 8/4 of four bits, bits in transmission order (P1 D1 P2 D2 P3 D3 P4 D4 from bit 0).
static uint8_t hamming(int v) {
  int d1 = v & 1, d2 = v >> 1 & 1, d3 = v >> 2 & 1, d4 = v >> 3 & 1;
  int p1 = 1 ^ d1 ^ d3 ^ d4, p2 = 1 ^ d1 ^ d2 ^ d4, p3 = 1 ^ d1 ^ d2 ^ d3;
  int b = p1 | d1 << 1 | p2 << 2 | d2 << 3 | p3 << 4 | d3 << 5 | d4 << 7;
  int ones = 0;
  for (int i = 0; i < 8; i++) ones += b >> i & 1;
  return (uint8_t)(b | (ones % 2 ? 0 : 1) << 6);
}
// A character of the English G0 set: '#' has its own place, the places of the other national characters give '?'.
static uint8_t teletextChar(char c) {
  if (c == '#') return 0x5F;
  return c >= 0x20 && c < 0x7F && !strchr("[\\]^_`{|}~", c) ? (uint8_t)c : '?';
}

// One data unit: an EBU teletext subtitle packet of a magazine and row, its 40 bytes.
static void dataUnit(std::vector<uint8_t>& pes, int magazine, int row, const uint8_t* bytes40) {
  pes.insert(pes.end(), { 0x03, 0x2C, (uint8_t)(0xC0 | 0x20 | (7 + row % 16)), 0xE4,
                          reversed(hamming((magazine & 7) | (row & 1) << 3)), reversed(hamming(row >> 1)) });
  for (int i = 0; i < 40; i++) pes.push_back(reversed(bytes40[i]));
}

static void pageHeader(std::vector<uint8_t>& pes, int page) {
  int magazine = page / 100 % 8, tens = page / 10 % 10, units = page % 10;
  uint8_t b[40];
  b[0] = hamming(units); b[1] = hamming(tens);
  b[2] = hamming(0); b[3] = hamming(0x8);     // subcode, C4 erase page
  b[4] = hamming(0); b[5] = hamming(0x8);     // subcode, C6 subtitle
  b[6] = hamming(0x3);                        // C7 suppress header, C8 update
  b[7] = hamming(0);                          // C11 parallel, English character set
  for (int i = 8; i < 40; i++) b[i] = parity(' ');
  dataUnit(pes, magazine, 0, b);
}

static void pageRows(std::vector<uint8_t>& pes, int page, const std::vector<std::string>& lines, bool tall) {
  size_t rows = std::min<size_t>(lines.size(), tall ? 4 : 8);
  for (size_t r = 0; r < rows; r++) {
    int row = (int)(tall ? 22 - 2 * (rows - 1 - r) : 23 - (rows - 1 - r));
    std::string text = ascii(lines[r]).substr(0, 35);
    uint8_t b[40];
    for (auto& x : b) x = ' ';
    size_t at = (40 - (text.size() + (tall ? 5 : 4))) / 2;
    if (tall) b[at++] = 0x0D;                 // double height
    b[at++] = 0x0B; b[at++] = 0x0B;           // start box
    for (char c : text) b[at++] = teletextChar(c);
    b[at++] = 0x0A; b[at++] = 0x0A;           // end box
    for (auto& x : b) x = parity(x);
    dataUnit(pes, page / 100 % 8, row, b);
  }
}

// The PES payload: data identifier, the units, and stuffing units up to whole transport packets with the
// 45 bytes of PES header before it.
static std::vector<uint8_t> teletextPayload(std::vector<uint8_t> units) {
  std::vector<uint8_t> pes = { 0x10 };
  pes.insert(pes.end(), units.begin(), units.end());
  while ((45 + pes.size()) % 184) { pes.insert(pes.end(), { 0xFF, 0x2C }); pes.insert(pes.end(), 44, 0xFF); }
  return pes;
}

// ---- the transport stream

// The stand-in's own descriptor (a user private tag) of a video stream: width, height (16 bits each), the format
// constant (32 bits), bit depth, field order (8 bits each) and the pixel aspect ratio (16 bits each), big-endian.
static const uint8_t VideoDescriptor = 0xF0;

void* HoldingWriter::write(int mk, int index, Sample* s) {
  if ((int)samples[mk].size() <= index) samples[mk].resize(index + 1);
  if (s) samples[mk][index].push_back(Ref<Sample>(s));
  return ok();
}
std::vector<Ref<Sample>> HoldingWriter::written(int mk, size_t i) const {
  return i < samples[mk].size() ? samples[mk][i] : std::vector<Ref<Sample>>();
}

struct CaptionTsWriter : HoldingWriter {
  CaptionTsWriter() : HoldingWriter(K(ContainerFormat_MPEG2_TS), nullptr) {}
  static Ref<Sample> at(int64_t time, std::vector<uint8_t> data) {
    Ref<Sample> s(new Sample(Subtitle));
    s->time = time;
    s->data = std::move(data);
    return s;
  }
  static void tile(std::vector<Ref<Sample>>& list) {   // the player's writer counts the times from the durations
    for (size_t i = 0; i + 1 < list.size(); i++) list[i]->duration = list[i + 1]->time - list[i]->time;
  }
  void* end() override {
    Ref<Writer> ts(newTsWriter());
    ts->sink = sink;
    sink = nullptr;
    struct Out { int mk, index; Ref<Media> props; std::vector<Ref<Sample>> list; };
    std::vector<Out> outs;
    for (int mk = Video; mk <= Audio; mk++)
      for (size_t i = 0; i < tracks[mk].size(); i++) {
        if (mk == Video) {
          Media* m = tracks[mk][i].props.get();
          Ref<Bytes> d(new Bytes());
          d->b = { VideoDescriptor, 14 };
          auto put = [&d](int64_t v, int n) { while (n--) d->b.push_back((uint8_t)(v >> 8 * n)); };
          put(m->width, 2); put(m->height, 2); put(m->format, 4); put(m->bitDepth, 1); put(m->fieldOrder, 1); put(m->parNum, 2); put(m->parDen, 2);
          m->set("TsDescriptors", Var::Of(d.get()));
        }
        outs.push_back({ mk, (int)i, tracks[mk][i].props, written(mk, i) });
      }
    int subtitleTracks = 0;
    std::map<int64_t, std::map<int, std::pair<bool, std::vector<std::string>>>> pages;   // time, page: (rows shown, rows)
    std::vector<uint8_t> descriptor;
    bool tall = false;
    for (size_t i = 0; i < tracks[Subtitle].size(); i++) {
      Media* m = tracks[Subtitle][i].props.get();
      std::vector<Ref<Sample>> cues = written(Subtitle, i);
      int64_t scale = m->timeScale > 0 ? m->timeScale : 1000;
      if (m->format == K(SubtitleFormat_DVBT)) {
        int page = (int)m->getInt("SubtitleTeletextPage", 888);
        if (page < 100 || page > 899) return invalid("teletext page " + std::to_string(page));
        tall = tall || m->getInt("SubtitleTeletextHeight", 0) != 0;
        descriptor.insert(descriptor.end(), { 'u', 'n', 'd', (uint8_t)(0x02 << 3 | page / 100 % 8), (uint8_t)((page / 10 % 10) << 4 | page % 10) });
        pages[0].emplace(page, std::make_pair(false, std::vector<std::string>()));
        for (auto& c : cues) {
          pages[c->time * 90000 / scale][page] = { true, textLines(c->data) };
          pages[(c->time + c->duration) * 90000 / scale].emplace(page, std::make_pair(false, std::vector<std::string>()));
        }
        continue;
      }
      // CEA-608 captions in field 1, one cc_data packet a frame that has codes
      std::string error;
      auto codes = wfl::captionCodes(cues, m, error);
      if (!error.empty()) return invalid(error);
      Out o{ Subtitle, subtitleTracks++, Ref<Media>(new Media(*m)) };
      o.props->timeScale = 90000;
      o.props->set("TsStreamType", Var::Int(UInt8, 0x06));
      Ref<Bytes> d(new Bytes());
      d->b = { 0x05, 4, 'G', 'A', '9', '4', 0x86, 7, 0xE1, 'e', 'n', 'g', 0x7E, 0x3F, 0xFF };   // registration, caption service CC1
      o.props->set("TsDescriptors", Var::Of(d.get()));
      if (codes.empty() || codes.begin()->first > 0) codes.emplace(0, std::make_pair(0x80, 0x80));
      for (auto& c : codes)
        o.list.push_back(at(c.first * 3003, { 'G', 'A', '9', '4', 0x03, 0xC1, 0xFF, 0xFC, c.second.first, c.second.second, 0xFF }));
      tile(o.list);
      outs.push_back(o);
    }
    if (!descriptor.empty()) {
      Out o{ Subtitle, subtitleTracks++, Ref<Media>(new Media(Subtitle)) };
      o.props->format = K(SubtitleFormat_DVBT);
      o.props->timeScale = 90000;
      o.props->set("TsStreamType", Var::Int(UInt8, 0x06));
      o.props->set("TsPesHeaderLength", Var::Int(Int32, 0x24));
      Ref<Bytes> d(new Bytes());
      d->b = { 0x56, (uint8_t)descriptor.size() };
      d->b.insert(d->b.end(), descriptor.begin(), descriptor.end());
      o.props->set("TsDescriptors", Var::Of(d.get()));
      for (auto& t : pages) {
        std::vector<uint8_t> units;
        for (auto& p : t.second) {
          pageHeader(units, p.first);
          if (p.second.first) pageRows(units, p.first, p.second.second, tall);
        }
        o.list.push_back(at(t.first, teletextPayload(units)));
      }
      tile(o.list);
      outs.push_back(o);
    }
    auto check = [this](void* r) {
      Obj* o = lookup(r);
      bool failed = !r || (o && o->text().compare(0, 7, "Failed:") == 0);
      std::string text = o ? o->text() : "TS: failed";
      dib_release(r);
      return failed ? text : std::string();
    };
    std::string error;
    for (auto& o : outs) if (error.empty()) error = check(ts->add(o.mk, o.props.get()));
    if (error.empty()) error = check(ts->begin());
    // every sample at its time (90 kHz), video and audio by the durations before them
    struct Item { int64_t time; size_t out; Sample* s; };
    std::vector<Item> items;
    for (size_t k = 0; k < outs.size(); k++) {
      Media* m = outs[k].props.get();
      int64_t scale = m->mk == Audio ? (m->timeScale ? m->timeScale : m->sampleRate) : m->timeScale, t = 0;
      for (auto& s : outs[k].list) {
        items.push_back({ m->mk == Subtitle ? s->time : scale > 0 ? t * 90000 / scale : 0, k, s.get() });
        t += s->duration;
      }
    }
    std::stable_sort(items.begin(), items.end(), [](const Item& a, const Item& b) { return a.time < b.time; });
    for (auto& it : items) if (error.empty()) error = check(ts->write(outs[it.out].mk, outs[it.out].index, it.s));
    for (auto& o : outs) if (error.empty()) error = check(ts->write(o.mk, o.index, nullptr));
    if (error.empty()) error = check(ts->end());
    if (!error.empty()) return fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), error.compare(0, 8, "Failed: ") == 0 ? error.substr(8) : error);
    return ok();
  }
};

Writer* newCaptionTsWriter() { return new CaptionTsWriter(); }

// The transport stream read back: the PES of each video stream id a raw video track (its frame rate from the PTS,
// its frames' size and form from the VideoDescriptor of its PMT entry, where it has one), and each private stream of
// ATSC cc_data ('GA94') a CEA-608 caption track, a sample for each frame at 30000/1001 holding that frame's valid
// field-1 codes (two bytes each, parity bits kept). Audio and the other streams are passed over.
struct TsReader : Reader {
  struct Pes { int64_t pts; std::vector<std::pair<int64_t, size_t>> parts; };   // the payload's pieces in the file
  std::vector<std::vector<Pes>> frames;                                          // of each video track
  std::vector<std::vector<std::pair<int64_t, std::vector<uint8_t>>>> captions;   // of each caption track: frame, codes
  explicit TsReader(Source* s) : Reader(K(ContainerFormat_MPEG2_TS), s) {}
  std::vector<uint8_t> payload(const Pes& pes) {
    std::vector<uint8_t> out;
    for (auto& p : pes.parts) {
      out.resize(out.size() + p.second);
      if (!src->read(p.first, out.data() + out.size() - p.second, p.second)) return {};
    }
    return out;
  }
  bool open() override {
    std::map<int, std::pair<uint8_t, std::vector<Pes>>> streams;   // by PID: the stream id and its PES
    std::map<int, std::vector<uint8_t>> descriptors;                // by PID: those of its PMT entry
    int pmt = -1;
    for (int64_t at = 0, size = src->size(); at + 188 <= size; at += 188) {
      uint8_t p[188];
      if (!src->read(at, p, 188) || p[0] != 0x47) return false;
      int pid = (p[1] & 0x1F) << 8 | p[2];
      size_t from = 4 + (p[3] & 0x20 ? 1 + p[4] : 0);
      if (!(p[3] & 0x10) || from >= 188) continue;
      const uint8_t* d = p + from;
      if (pid == pmt) {                      // the PMT (in one packet): each stream's descriptors
        if (!(p[1] & 0x40) || from + 1 + d[0] + 12 > 188) continue;
        const uint8_t* s = d + 1 + d[0];
        size_t end = std::min<size_t>(3 + ((s[1] & 0x0F) << 8 | s[2]) - 4, 188 - (s - p));
        for (size_t i = 12 + ((s[10] & 0x0F) << 8 | s[11]), n; i + 5 <= end; i += 5 + n) {
          n = (s[i + 3] & 0x0F) << 8 | s[i + 4];
          descriptors[(s[i + 1] & 0x1F) << 8 | s[i + 2]].assign(s + i + 5, s + std::min(end, i + 5 + n));
        }
        continue;
      }
      if (pid == 0) {                        // the PAT: the PID of the PMT
        if (p[1] & 0x40 && from + d[0] + 13 <= 188) pmt = (d[d[0] + 11] & 0x1F) << 8 | d[d[0] + 12];
        continue;
      }
      auto& st = streams[pid];
      if (p[1] & 0x40) {
        if (from + 14 > 188 || d[0] || d[1] || d[2] != 1 || from + 9 + d[8] > 188) return false;
        st.first = d[3];
        st.second.push_back({ d[7] & 0x80 ? (int64_t)(d[9] & 0x0E) << 29 | (int64_t)d[10] << 22 | (int64_t)(d[11] & 0xFE) << 14 | d[12] << 7 | d[13] >> 1 : 0, {} });
        from += 9 + d[8];
      }
      if (!st.second.empty() && from < 188) st.second.back().parts.push_back({ at + (int64_t)from, 188 - from });
    }
    for (auto& st : streams) {
      std::vector<Pes>& list = st.second.second;
      Media* m = nullptr;
      if ((st.second.first & 0xF0) == 0xE0 && !list.empty()) {
        m = new Media(Video);
        m->timeScale = 90000;
        m->frameDuration = m->sampleDuration = list.size() > 1 ? list[1].pts - list[0].pts : 3600;
        m->duration = (int64_t)list.size() * m->frameDuration;
        auto& ds = descriptors[st.first];
        for (size_t k = 0; k + 2 <= ds.size(); k += 2 + ds[k + 1]) {
          if (ds[k] != VideoDescriptor || ds[k + 1] < 14 || k + 16 > ds.size()) continue;
          const uint8_t* v = &ds[k + 2];
          auto get = [&v](int n) { int64_t x = 0; while (n--) x = x << 8 | *v++; return x; };
          m->width = (int)get(2); m->height = (int)get(2); m->format = (uint32_t)get(4); m->bitDepth = (int)get(1);
          m->fieldOrder = (int)get(1); m->parNum = get(2); m->parDen = get(2);
        }
        frames.push_back(list);
      } else if (st.second.first == 0xBD) {
        std::vector<std::pair<int64_t, std::vector<uint8_t>>> codes;
        for (auto& pes : list) {
          std::vector<uint8_t> d = payload(pes), pairs;
          if (d.size() < 7 || memcmp(d.data(), "GA94", 4) || d[4] != 0x03) break;   // no cc_data: teletext, ID3 tags
          for (size_t i = 7, n = 0; n < (d[5] & 0x1Fu) && i + 3 <= d.size(); i += 3, n++)
            if ((d[i] & 0x07) == 0x04) pairs.insert(pairs.end(), { d[i + 1], d[i + 2] });   // valid, field 1
          codes.push_back({ pes.pts / 3003, pairs });
        }
        if (codes.empty() || codes.size() != list.size()) continue;
        m = new Media(Subtitle);
        m->format = K(SubtitleFormat_C608);
        m->timeScale = 30000;
        m->frameDuration = m->sampleDuration = 1001;
        m->duration = (codes.back().first + 1) * 1001;
        captions.push_back(codes);
      }
      if (m) tracks[m->mk].push_back(Track{ Ref<Media>(m) });
    }
    if (!captions.empty())                   // the video carries captions: its caption properties, as the caption converter's
      for (auto& t : tracks[Video]) {
        Ref<Obj> caption(new Obj("CCaptionProperties", K(CCaptionProperties_Type)));
        caption->set("FrameDuration", Var::Int(Int64, t.props->frameDuration));
        t.props->extensions.push_back(caption);
      }
    return !tracks[Video].empty() || !tracks[Subtitle].empty();
  }
  bool ready(int mk, int i) override {
    return mk != Audio && tracks[mk][i].next < (int64_t)(mk == Video ? frames[i].size() : captions[i].size());
  }
  Ref<Sample> next(int mk, int i) override {
    if (!ready(mk, i)) return Ref<Sample>();
    Track& t = tracks[mk][i];
    Ref<Sample> s(new Sample(mk));
    s->frameNumber = (int)t.next;
    s->duration = t.props->frameDuration;
    if (mk == Video) {
      s->time = frames[i][t.next].pts;
      s->data = payload(frames[i][t.next]);
      if (!captions.empty()) {   // the codes of the first caption track in the frame's time, as "captions": frame << 16 | code
        Ref<VarArray> cc(new VarArray());
        auto& list = captions[0];
        auto c = std::lower_bound(list.begin(), list.end(), s->time, [](const std::pair<int64_t, std::vector<uint8_t>>& e, int64_t time) { return e.first * 3003 < time; });
        for (; c != list.end() && c->first * 3003 < s->time + s->duration; ++c)
          for (size_t k = 0; k + 1 < c->second.size(); k += 2) cc->items.push_back(Var::Int(Int64, c->first << 16 | c->second[k] << 8 | c->second[k + 1]));
        s->set("captions", Var::Of(cc.get()));
      }
    } else { s->frameNumber = (int)captions[i][t.next].first; s->time = s->frameNumber * 1001LL; s->data = captions[i][t.next].second; }
    t.next++;
    return s;
  }
};

Reader* newTsReader(Source* src) { return new TsReader(src); }

} // namespace dib
