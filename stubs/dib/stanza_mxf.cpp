// Part of the stand-in for the media engine "DibSwig_CSharp" (see dib.h): what Stanza's Avid and teletext exports
// (011, AvidExporter and TeletextMuxer) read and write besides the forms of formats.cpp and stanza_ts.cpp.
// - MCC caption files (as stanza_workflow.cpp writes them): the reader gives one subtitle sample for each line, its
//   data the line's CEA-708 caption data packet (CDP, SMPTE 334-2), at the file's time code rate (30 and 60 as
//   30000/1001 and 60000/1001); the letter abbreviations of the hex (G-Z) are read.
// - The workflow filter 'spc ': caption packets paced to a video's frames (TimeScale, FrameDuration): the valid
//   cc_data of the packets that fall in one frame go into one CDP at that frame rate.
// - MXF (SMPTE 377-1) files, written whole when the track ends: a closed complete header partition with the primer
//   pack and the header metadata (preface, identification, content storage, essence container data, a material
//   package with a timecode track (the writer's TimeCode, else 00:00:00:00) and one track for each essence track,
//   the file package with its descriptors), one body partition of frame-wrapped essence (a content package for each
//   edit unit), a footer partition and the random index pack; no index tables. A caption track goes in as SMPTE 436
//   ANC data: each edit unit's element holds that frame's CDP as one VANC packet (line 9, DID 0x61, SDID 0x01,
//   8-bit samples), or no packet.
//   . 'avid': the Avid output folder it is given (a path ending in a separator), holding one OP-Atom file
//     <folder name>.mxf of the caption track's ANC data at the caption track's rate; no AAF.
//   . 'op1a': one OP1a file of the video (the engine's raw frames as uncompressed picture essence, a CDCI
//     descriptor) and the captions' ANC data, at the video's rate; no audio (the video forms this engine reads
//     carry none).
#include "dib.h"
#include <algorithm>
#include <array>
#include <cmath>
#include <cstdio>
#include <ctime>
#include <filesystem>
#include <map>
#include <random>

DIB_K(uint32_t, ContainerFormat_MCC) DIB_K(uint32_t, SubtitleFormat_C708)

namespace dib {

using Buf = std::vector<uint8_t>;
using Triplet = std::array<uint8_t, 3>;

// ---- CEA-708 caption data packets

// The valid cc_data triplets of a CDP; false for data that is no CDP (also the subtitle converter's, stanza_workflow.cpp).
bool cdpTriplets(const Buf& d, std::vector<Triplet>& out) {
  if (d.size() < 11 || d[0] != 0x96 || d[1] != 0x69) return false;
  size_t at = 7 + ((d[4] & 0x80) ? 5 : 0);   // after the time code section
  if (at + 2 > d.size() || d[at] != 0x72) return true;
  for (size_t i = 0, n = d[at + 1] & 0x1F; i < n && at + 5 + 3 * i <= d.size(); i++) {
    const uint8_t* t = &d[at + 2 + 3 * i];
    if (t[0] & 0x04) out.push_back({ t[0], t[1], t[2] });
  }
  return true;
}

namespace wfl {
// A CDP of (at most 31 of) the triplets at the listed frame rate nearest fps (also the MCC writer's, stanza_workflow.cpp).
Buf cdp(uint16_t sequence, double fps, const std::vector<Triplet>& cc) {
  static const double rates[] = { 24000.0 / 1001, 24, 25, 30000.0 / 1001, 30, 50, 60000.0 / 1001, 60 };
  int rate = 3;
  for (int i = 0; i < 8; i++) if (std::fabs(rates[i] - fps) < std::fabs(rates[rate] - fps)) rate = i;
  size_t n = std::min<size_t>(cc.size(), 31);
  Buf p = { 0x96, 0x69, 0, (uint8_t)((rate + 1) << 4 | 0x0F), 0x43, (uint8_t)(sequence >> 8), (uint8_t)sequence, 0x72, (uint8_t)(0xE0 | n) };
  for (size_t i = 0; i < n; i++) p.insert(p.end(), cc[i].begin(), cc[i].end());
  p.insert(p.end(), { 0x74, (uint8_t)(sequence >> 8), (uint8_t)sequence });
  p[2] = (uint8_t)(p.size() + 1);
  unsigned sum = 0;
  for (auto x : p) sum += x;
  p.push_back((uint8_t)(256 - sum % 256));
  return p;
}

std::vector<Ref<Sample>> paceCaptions(const std::vector<Ref<Sample>>& in, int64_t fromScale, int64_t timeScale, int64_t frameDuration,
                                      std::string& error) {
  std::map<int64_t, std::vector<Triplet>> frames;
  for (auto& s : in)
    if (!cdpTriplets(s->data, frames[s->time * timeScale / (std::max<int64_t>(fromScale, 1) * frameDuration)])) {
      error = "the captions hold no caption data packets";
      return {};
    }
  std::vector<Ref<Sample>> out;
  for (auto& f : frames) {
    Ref<Sample> s(new Sample(Subtitle));
    s->frameNumber = (int)f.first;
    s->time = f.first * frameDuration;
    s->duration = frameDuration;
    s->data = cdp((uint16_t)out.size(), (double)timeScale / frameDuration, f.second);
    out.push_back(s);
  }
  return out;
}
} // namespace wfl

// ---- MCC

struct MccReader : Reader {
  std::vector<std::pair<int64_t, Buf>> packets;   // frame, CDP
  explicit MccReader(Source* s) : Reader(K(ContainerFormat_MCC), s) {}
  static bool unpack(const std::string& text, Buf& out) {
    for (size_t i = 0; i < text.size(); i++) {
      char c = (char)toupper((unsigned char)text[i]);
      if (c >= 'G' && c <= 'O') for (char k = 'F'; k < c; k++) out.insert(out.end(), { 0xFA, 0, 0 });
      else if (c >= 'P' && c <= 'R') out.insert(out.end(), { (uint8_t)(0xFB + c - 'P'), 0x80, 0x80 });
      else if (c == 'S') out.insert(out.end(), { 0x96, 0x69 });
      else if (c == 'T') out.insert(out.end(), { 0x61, 0x01 });
      else if (c == 'U') out.insert(out.end(), { 0xE1, 0, 0, 0 });
      else if (c == 'Z') out.push_back(0);
      else if (isxdigit((unsigned char)c) && i + 1 < text.size() && isxdigit((unsigned char)text[i + 1]))
        out.push_back((uint8_t)strtoul(text.substr(i++, 2).c_str(), nullptr, 16));
      else if (!isspace((unsigned char)c)) return false;
    }
    return true;
  }
  bool open() override {
    std::string all = src->readAll();
    if (all.compare(0, 27, "File Format=MacCaption_MCC ")) return false;
    int fps = 30;
    size_t at = all.find("\nTime Code Rate=");
    if (at != std::string::npos) fps = std::max(1, atoi(all.c_str() + at + 16));
    int64_t num = fps % 30 ? fps : fps * 1000, den = fps % 30 ? 1 : 1001;
    for (auto& line : lines(all)) {
      int h, m, s, f, n = 0;
      char sep;
      if (sscanf(line.c_str(), "%d:%d:%d%c%d%n", &h, &m, &s, &sep, &f, &n) != 5) continue;
      int64_t frame = timecodeFrame(h, m, s, f, fps, sep == ';' || sep == ',');   // ';' or ',': drop-frame time code
      Buf packet;
      size_t tab = line.find('\t', (size_t)n);
      if (!unpack(line.substr(tab == std::string::npos ? (size_t)n : tab + 1), packet)) return false;
      if (packet.size() < 4 || packet[0] != 0x61 || packet[1] != 0x01 || packet.size() < 3u + packet[2]) continue;
      packets.emplace_back(frame, Buf(packet.begin() + 3, packet.begin() + 3 + packet[2]));
    }
    Track t;
    t.props = Ref<Media>(new Media(Subtitle));
    tracks[Subtitle].push_back(t);
    t.props->format = K(SubtitleFormat_C708);
    t.props->timeScale = num;
    t.props->frameDuration = den;
    t.props->duration = packets.empty() ? 0 : (packets.back().first + 1) * den;
    return true;
  }
  bool ready(int mk, int i) override { return mk == Subtitle && tracks[Subtitle][0].next < (int64_t)packets.size(); }
  Ref<Sample> next(int mk, int i) override {
    Track& t = tracks[Subtitle][0];
    if (mk != Subtitle || t.next >= (int64_t)packets.size()) return Ref<Sample>();
    auto& p = packets[t.next++];
    Ref<Sample> s(new Sample(Subtitle));
    s->frameNumber = (int)p.first;
    s->time = p.first * t.props->frameDuration;
    s->duration = t.props->frameDuration;
    s->data = p.second;
    return s;
  }
};

Reader* newMccReader(Source* src) { return new MccReader(src); }

// ---- MXF

namespace mxf {

using UL = std::array<uint8_t, 16>;

static void be(Buf& b, uint64_t v, int n) { while (n--) b.push_back((uint8_t)(v >> (8 * n))); }
static Buf num(uint64_t v, int n) { Buf b; be(b, v, n); return b; }
static UL ul(uint64_t head, uint64_t tail) {
  UL u;
  for (int i = 0; i < 8; i++) { u[i] = (uint8_t)(head >> (56 - 8 * i)); u[8 + i] = (uint8_t)(tail >> (56 - 8 * i)); }
  return u;
}
static void klv(Buf& out, const UL& key, const Buf& v) {
  out.insert(out.end(), key.begin(), key.end());
  out.push_back(0x84);
  be(out, v.size(), 4);
  out.insert(out.end(), v.begin(), v.end());
}

// Structural metadata sets, partitions and essence elements
static UL setKey(uint8_t kind) { return ul(0x060E2B3402530101ULL, 0x0D01010101010000ULL | (uint64_t)kind << 8); }
static UL packKey(uint8_t kind, uint8_t sub) { return ul(0x060E2B3402050101ULL, 0x0D01020101000000ULL | (uint64_t)kind << 16 | (uint64_t)sub << 8); }
static UL elementKey(uint32_t track) { return ul(0x060E2B3401020101ULL, 0x0D01030100000000ULL | track); }
static UL label(uint8_t version, uint64_t item) { return ul(0x060E2B3404010100ULL | version, item); }
enum Set { Preface = 0x2F, Identification = 0x30, ContentStorage = 0x18, EssenceData = 0x23, MaterialPackage = 0x36,
           SourcePackage = 0x37, TrackSet = 0x3B, Sequence = 0x0F, SourceClip = 0x11, TimecodeComponent = 0x14,
           MultipleDescriptor = 0x44, CdciDescriptor = 0x28, AncDescriptor = 0x5C };

// The local tags of the sets and their properties' labels (the primer pack)
struct Tag { uint16_t tag; uint8_t version; uint64_t item; };
static const Tag tags[] = {
  { 0x3C0A, 1, 0x0101150200000000 }, { 0x3B02, 2, 0x0702011002040000 }, { 0x3B05, 2, 0x0301020105000000 },
  { 0x3B06, 2, 0x0601010406040000 }, { 0x3B03, 2, 0x0601010402010000 }, { 0x3B09, 5, 0x0102020300000000 },
  { 0x3B0A, 5, 0x0102021002010000 }, { 0x3B0B, 5, 0x0102021002020000 }, { 0x3C09, 2, 0x0520070101000000 },
  { 0x3C01, 2, 0x0520070102010000 }, { 0x3C02, 2, 0x0520070103010000 }, { 0x3C04, 2, 0x0520070105010000 },
  { 0x3C05, 2, 0x0520070107000000 }, { 0x3C06, 2, 0x0702011002030000 }, { 0x1901, 2, 0x0601010405010000 },
  { 0x1902, 2, 0x0601010405020000 }, { 0x2701, 2, 0x0601010601000000 }, { 0x3F07, 4, 0x0103040400000000 },
  { 0x4401, 1, 0x0101151000000000 }, { 0x4405, 2, 0x0702011001030000 }, { 0x4404, 2, 0x0702011002050000 },
  { 0x4403, 2, 0x0601010406050000 }, { 0x4701, 2, 0x0601010402030000 }, { 0x4801, 2, 0x0107010100000000 },
  { 0x4804, 2, 0x0104010300000000 }, { 0x4B01, 2, 0x0530040500000000 }, { 0x4B02, 2, 0x0702010301030000 },
  { 0x4803, 2, 0x0601010402040000 }, { 0x0201, 2, 0x0407010000000000 }, { 0x0202, 2, 0x0702020101030000 },
  { 0x1001, 2, 0x0601010406090000 }, { 0x1201, 2, 0x0702010301040000 }, { 0x1101, 2, 0x0601010301000000 },
  { 0x1102, 2, 0x0601010302000000 }, { 0x1501, 2, 0x0702010301050000 }, { 0x1502, 1, 0x0404010102060000 },
  { 0x1503, 1, 0x0404010105000000 }, { 0x3F01, 4, 0x06010104060B0000 }, { 0x3006, 5, 0x0601010305000000 },
  { 0x3001, 1, 0x0406010100000000 }, { 0x3002, 1, 0x0406010200000000 }, { 0x3004, 2, 0x0601010401020000 },
  { 0x320C, 1, 0x0401030104000000 }, { 0x3203, 1, 0x0401050202000000 }, { 0x3202, 1, 0x0401050201000000 },
  { 0x320E, 1, 0x0401010101000000 }, { 0x3301, 2, 0x040105030A000000 }, { 0x3302, 1, 0x0401050105000000 },
  { 0x3308, 2, 0x0401050110000000 },
};

struct Props {
  Buf v;
  Props& add(uint16_t tag, const Buf& value) {
    be(v, tag, 2);
    be(v, value.size(), 2);
    v.insert(v.end(), value.begin(), value.end());
    return *this;
  }
  Props& add(uint16_t tag, const UL& value) { return add(tag, Buf(value.begin(), value.end())); }
};

static std::mt19937_64& rng() { static std::mt19937_64 r(std::random_device{}()); return r; }
static Buf uuid() {
  Buf b = num(rng()(), 8);
  be(b, rng()(), 8);
  b[6] = (uint8_t)(0x40 | (b[6] & 0x0F)); b[8] = (uint8_t)(0x80 | (b[8] & 0x3F));
  return b;
}
static Buf umid() {   // a basic UMID: its label, length, instance number and a random material number
  Buf b = { 0x06, 0x0A, 0x2B, 0x34, 0x01, 0x01, 0x01, 0x05, 0x01, 0x01, 0x0D, 0x20, 0x13, 0x00, 0x00, 0x00 };
  Buf m = uuid();
  b.insert(b.end(), m.begin(), m.end());
  return b;
}
static Buf batch(const std::vector<Buf>& items, uint32_t size) {
  Buf b = num(items.size(), 4);
  be(b, size, 4);
  for (auto& i : items) b.insert(b.end(), i.begin(), i.end());
  return b;
}
static Buf rational(int64_t n, int64_t d) { Buf b = num((uint32_t)n, 4); be(b, (uint32_t)d, 4); return b; }
static Buf text(const std::string& s) { Buf b; for (char c : s) be(b, (uint8_t)c, 2); return b; }
static Buf now() {
  time_t t = time(nullptr);
  struct tm u;
  gmtime_r(&t, &u);
  Buf b = num(u.tm_year + 1900, 2);
  b.insert(b.end(), { (uint8_t)(u.tm_mon + 1), (uint8_t)u.tm_mday, (uint8_t)u.tm_hour, (uint8_t)u.tm_min, (uint8_t)u.tm_sec, 0 });
  return b;
}

static const uint64_t Picture = 0x0103020201000000, Data = 0x0103020203000000, Timecode = 0x0103020101000000;

struct Essence {
  int mk;
  uint32_t number;      // the track number: the last four bytes of its elements' key
  UL container;
  Media* props;
  std::vector<Buf> frames;
};

static Buf partition(uint8_t kind, uint64_t self, uint64_t previous, uint64_t footer, uint64_t headerBytes, uint32_t bodySid,
                     const UL& pattern, const std::vector<Buf>& containers) {
  Buf v = num(1, 2);
  be(v, 3, 2); be(v, 1, 4);   // version 1.3, KAG 1
  be(v, self, 8); be(v, previous, 8); be(v, footer, 8); be(v, headerBytes, 8);
  be(v, 0, 8); be(v, 0, 4); be(v, 0, 8);   // no index: byte count, index SID; body offset
  be(v, bodySid, 4);
  v.insert(v.end(), pattern.begin(), pattern.end());
  Buf c = batch(containers, 16);
  v.insert(v.end(), c.begin(), c.end());
  Buf out;
  klv(out, packKey(kind, 0x04), v);   // closed and complete
  return out;
}

// The whole file: header metadata for the essence tracks at the edit rate, their content packages, footer and RIP.
static Buf file(bool atom, const std::vector<Essence>& tracks, int64_t rateNum, int64_t rateDen, int64_t frames, const std::string& timecode) {
  UL pattern = atom ? label(2, 0x0D01020110030000) : label(1, 0x0D01020101010900);
  std::vector<Buf> containers;
  for (auto& t : tracks)
    if (std::find(containers.begin(), containers.end(), Buf(t.container.begin(), t.container.end())) == containers.end())
      containers.push_back(Buf(t.container.begin(), t.container.end()));
  Buf meta, primer, stamp = now(), materialId = umid(), fileId = umid();
  std::vector<Buf> materialTracks, fileTracks, descriptors;
  auto set = [&meta](uint8_t kind, Props& p) { klv(meta, setKey(kind), p.v); };
  // a track of a package with its sequence of one component
  auto track = [&](std::vector<Buf>& into, uint32_t id, uint32_t number, uint64_t def, Props component, uint8_t componentKind) {
    Buf trackId = uuid(), sequenceId = uuid(), componentId = uuid();
    Props t, s;
    t.add(0x3C0A, trackId).add(0x4801, num(id, 4)).add(0x4804, num(number, 4)).add(0x4B01, rational(rateNum, rateDen))
     .add(0x4B02, num(0, 8)).add(0x4803, sequenceId);
    s.add(0x3C0A, sequenceId).add(0x0201, label(1, def)).add(0x0202, num(frames, 8)).add(0x1001, batch({ componentId }, 16));
    component.add(0x3C0A, componentId).add(0x0201, label(1, def)).add(0x0202, num(frames, 8));
    set(TrackSet, t); set(Sequence, s); set(componentKind, component);
    into.push_back(trackId);
  };
  // the material package's timecode track, at TimeCode ("hh:mm:ss:ff", ';' for drop frame)
  int fps = (int)std::lround((double)rateNum / rateDen), h = 0, m = 0, s = 0, f = 0;
  char sep = ':';
  sscanf(timecode.c_str(), "%d:%d:%d%c%d", &h, &m, &s, &sep, &f);
  int64_t start = timecodeFrame(h, m, s, f, fps, sep == ';');
  Props tc;
  tc.add(0x1501, num(start, 8)).add(0x1502, num(fps, 2)).add(0x1503, num(sep == ';', 1));
  track(materialTracks, 1, 0, Timecode, tc, TimecodeComponent);
  for (size_t i = 0; i < tracks.size(); i++) {
    const Essence& e = tracks[i];
    uint64_t def = e.mk == Video ? Picture : Data;
    uint32_t id = (uint32_t)i + 2;
    Props toFile, none;
    toFile.add(0x1201, num(0, 8)).add(0x1101, fileId).add(0x1102, num(id, 4));
    track(materialTracks, id, 0, def, toFile, SourceClip);
    none.add(0x1201, num(0, 8)).add(0x1101, Buf(32, 0)).add(0x1102, num(0, 4));
    track(fileTracks, id, e.number, def, none, SourceClip);
    Props d;
    Buf descriptorId = uuid();
    d.add(0x3C0A, descriptorId).add(0x3006, num(id, 4)).add(0x3001, rational(rateNum, rateDen)).add(0x3002, num(frames, 8))
     .add(0x3004, e.container);
    Media& p = *e.props;
    if (e.mk == Video) {
      bool h2 = p.format != K(VideoFormat_Planar444YUV) && p.format != K(VideoFormat_Planar444YUV_10L);
      bool v2 = h2 && p.format != K(VideoFormat_Planar422YUV) && p.format != K(VideoFormat_Planar422YUV_10L);
      d.add(0x320C, num(0, 1)).add(0x3203, num(p.width, 4)).add(0x3202, num(p.height, 4))
       .add(0x320E, rational(p.width * p.parNum, p.height * p.parDen)).add(0x3301, num(p.bitDepth, 4))
       .add(0x3302, num(h2 ? 2 : 1, 4)).add(0x3308, num(v2 ? 2 : 1, 4));
      set(CdciDescriptor, d);
    } else set(AncDescriptor, d);
    descriptors.push_back(descriptorId);
  }
  Buf descriptor = descriptors[0];
  if (tracks.size() > 1) {
    descriptor = uuid();
    Props d;
    d.add(0x3C0A, descriptor).add(0x3001, rational(rateNum, rateDen)).add(0x3002, num(frames, 8))
     .add(0x3004, label(3, 0x0D010301027F0100)).add(0x3F01, batch(descriptors, 16));
    set(MultipleDescriptor, d);
  }
  Buf materialSet = uuid(), fileSet = uuid(), storage = uuid(), data = uuid(), ident = uuid();
  Props mp, fp, cs, ecd, id, pf;
  mp.add(0x3C0A, materialSet).add(0x4401, materialId).add(0x4405, stamp).add(0x4404, stamp).add(0x4403, batch(materialTracks, 16));
  fp.add(0x3C0A, fileSet).add(0x4401, fileId).add(0x4405, stamp).add(0x4404, stamp).add(0x4403, batch(fileTracks, 16)).add(0x4701, descriptor);
  cs.add(0x3C0A, storage).add(0x1901, batch({ materialSet, fileSet }, 16)).add(0x1902, batch({ data }, 16));
  ecd.add(0x3C0A, data).add(0x2701, fileId).add(0x3F07, num(1, 4));
  id.add(0x3C0A, ident).add(0x3C09, uuid()).add(0x3C01, text("stand-in")).add(0x3C02, text("media engine stand-in"))
    .add(0x3C04, text("1.0")).add(0x3C05, uuid()).add(0x3C06, stamp);
  pf.add(0x3C0A, uuid()).add(0x3B02, stamp).add(0x3B05, num(0x0103, 2)).add(0x3B06, batch({ ident }, 16)).add(0x3B03, storage)
    .add(0x3B09, pattern).add(0x3B0A, batch(containers, 16)).add(0x3B0B, batch({}, 16));
  Buf sets;
  std::swap(sets, meta);
  set(Preface, pf); set(Identification, id); set(ContentStorage, cs); set(EssenceData, ecd); set(MaterialPackage, mp); set(SourcePackage, fp);
  meta.insert(meta.end(), sets.begin(), sets.end());
  std::vector<Buf> entries;
  for (auto& t : tags) {
    UL u = ul(0x060E2B3401010100ULL | t.version, t.item);
    Buf e = num(t.tag, 2);
    e.insert(e.end(), u.begin(), u.end());
    entries.push_back(e);
  }
  klv(primer, packKey(0x05, 0x01), batch(entries, 18));
  primer.insert(primer.end(), meta.begin(), meta.end());

  Buf body;
  for (int64_t k = 0; k < frames; k++)
    for (auto& t : tracks) klv(body, elementKey(t.number), k < (int64_t)t.frames.size() ? t.frames[k] : Buf());
  uint64_t packSize = partition(0x02, 0, 0, 0, 0, 0, pattern, containers).size();   // the same for the three partitions
  uint64_t bodyAt = packSize + primer.size(), footerAt = bodyAt + packSize + body.size();
  Buf out = partition(0x02, 0, 0, footerAt, primer.size(), 0, pattern, containers);
  out.insert(out.end(), primer.begin(), primer.end());
  Buf bp = partition(0x03, bodyAt, 0, footerAt, 0, 1, pattern, containers);
  out.insert(out.end(), bp.begin(), bp.end());
  out.insert(out.end(), body.begin(), body.end());
  Buf fp2 = partition(0x04, footerAt, bodyAt, footerAt, 0, 0, pattern, containers);
  out.insert(out.end(), fp2.begin(), fp2.end());
  Buf rip;
  for (auto p : { std::make_pair(0u, (uint64_t)0), std::make_pair(1u, bodyAt), std::make_pair(0u, footerAt) }) {   // SID, offset
    be(rip, p.first, 4);
    be(rip, p.second, 8);
  }
  be(rip, 16 + 5 + rip.size() + 4, 4);
  klv(out, packKey(0x11, 0x01), rip);
  return out;
}

} // namespace mxf

struct MxfWriter : HoldingWriter {
  bool atom;
  MxfWriter(bool isAtom, uint32_t format) : HoldingWriter(format, nullptr), atom(isAtom) {}
  void* begin() override {
    bool fits = atom ? tracks[Subtitle].size() == 1 && tracks[Video].empty() : tracks[Subtitle].size() <= 1 && tracks[Video].size() == 1;
    if (!fits || !tracks[Audio].empty())
      return notSupported(atom ? "Avid MXF: one caption track" : "MXF OP1a: one video track and at most one caption track");
    return ok();
  }
  void* end() override {
    Media* rate = (atom ? tracks[Subtitle][0] : tracks[Video][0]).props.get();
    int64_t num = rate->timeScale, den = rate->frameDuration;
    if (num <= 0 || den <= 0) return invalid("MXF: the edit rate of " + name);
    std::vector<mxf::Essence> out;
    int64_t frames = 0;
    if (!atom) {
      mxf::Essence v{ Video, 0x15010201, mxf::label(1, 0x0D01030102057F01), rate };
      for (auto& s : written(Video, 0)) v.frames.push_back(s->data);
      frames = (int64_t)v.frames.size();
      out.push_back(v);
    }
    if (!tracks[Subtitle].empty()) {
      Media* p = tracks[Subtitle][0].props.get();
      mxf::Essence d{ Subtitle, 0x17010201, mxf::label(9, 0x0D010301020E0000), p };
      std::map<int64_t, Buf> packets;
      int64_t scale = p->timeScale > 0 ? p->timeScale : 1000;
      for (auto& s : written(Subtitle, 0)) {
        std::vector<Triplet> cc;
        if (!cdpTriplets(s->data, cc)) return invalid("MXF: the caption track holds no caption data packets");
        packets.emplace((int64_t)std::llround((double)s->time * num / ((double)scale * den)), s->data);
      }
      if (atom) frames = packets.empty() ? 0 : packets.rbegin()->first + 1;
      for (int64_t k = 0; k < frames; k++) {
        auto it = packets.find(k);
        Buf e = mxf::num(it != packets.end(), 2);   // SMPTE 436 ANC: packet count, then each packet
        if (it != packets.end()) {
          size_t n = 3 + it->second.size(), padded = (n + 3) / 4 * 4;
          mxf::be(e, 9, 2); e.push_back(1); e.push_back(4);   // line 9, VANC frame, 8-bit luma samples
          mxf::be(e, n, 2); mxf::be(e, padded, 4); mxf::be(e, 1, 4);
          e.insert(e.end(), { 0x61, 0x01, (uint8_t)it->second.size() });
          e.insert(e.end(), it->second.begin(), it->second.end());
          e.resize(e.size() + padded - n, 0);
        }
        d.frames.push_back(e);
      }
      out.push_back(d);
    }
    const Var* tc = get("TimeCode");
    Buf bytes = mxf::file(atom, out, num, den, frames, tc ? tc->asText() : "");
    return sink->write(0, bytes.data(), bytes.size()) ? ok() : fail(K(ResultIOError_Type), K(RESULT_IO_ERROR), "cannot write " + name);
  }
};

// 'avid' writes into the folder it is given, which it makes; 'op1a' to the file.
Writer* newMxfWriter(uint32_t format, const std::string& path) {
  bool atom = format == ('a' << 24 | 'v' << 16 | 'i' << 8 | 'd');
  MxfWriter* w = new MxfWriter(atom, format);
  w->name = path;
  if (atom) {
    std::error_code error;
    std::filesystem::path folder = std::filesystem::path(path).parent_path();
    std::filesystem::create_directories(folder, error);
    w->name = (folder / folder.filename()).string() + ".mxf";
  }
  return w;
}

} // namespace dib
