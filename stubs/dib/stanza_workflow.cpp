// Part of the stand-in for the media engine "DibSwig_CSharp" (see dib.h): the workflow scripts and the subtitle
// converter that Stanza's exports and imports use (011, Obratia.Stanza.Converters.Workflow.WflTools and the
// converters). CParser.ParseString runs a script (var, new, property assignment, arrays, objects, arithmetic,
// comparison, if, for-in, and '->' connections) into a CTopology of container readers, filters and container
// writers; CWorkflow runs that topology on a thread, reporting its progress and its Result. The filters it has are
// the subtitle converter 'ciem' (output format, caption offset time, demo watermark), the subtitle fan-in
// converters 'cfic' and 'txfi', the subtitle-to-caption filter 'sccc' and the caption extraction 'ccsc' (the
// CEA-608 captions that a transport stream of stanza_ts.cpp holds beside its video; the plain video forms carry
// none), the video's ANC data filter 'mplm' (no form this engine reads carries ANC data: the video passes), the
// merge 'meta' (its inputs go on to the writer as they are) and the caption pacing 'spc ' (stanza_mxf.cpp); it
// writes the text subtitle forms, WAV, Y4M and MCC caption files (CEA-608 captions in CDP packets), EBU STL files
// and transport streams ('m2ts', 'ts  ': raw video and audio with CEA-608 captions and DVB teletext) through
// stanza_ts.cpp, and MXF files ('avid', 'op1a') with the captions as ANC data through
// stanza_mxf.cpp; the subtitle converter's settings go with its track to the writer, a writer's settings to it.
// The bitmap and video filters, the compressors and the 'mov ' and 'mp4 ' writers of the overlay and burn-in
// exports are in stanza_render.cpp. Any other filter, compressor or container fails the script with its error.
// The same subtitle converter is what CSubtitleConverterInventory creates, also as the player's caption-to-WebVTT
// converter; a cue it converts to WebVTT holds its WebVTT text.
#include "dib.h"
#include <algorithm>
#include <array>
#include <chrono>
#include <cmath>
#include <condition_variable>
#include <cstdio>
#include <cstdlib>
#include <ctime>
#include <functional>
#include <map>
#include <memory>
#include <mutex>
#include <random>
#include <thread>
#include <tuple>

DIB_K(uint32_t, FilterType_CiemConverter) DIB_K(uint32_t, CSubtitleConverter_Type) DIB_K(uint32_t, CSubtitleFilter_Type)
DIB_K(uint32_t, CMediaFilter_Type) DIB_K(uint32_t, ContainerFormat_MCC) DIB_K(uint32_t, SubtitleFormat_MCC)
DIB_K(uint32_t, SubtitleFormat_C708) DIB_K(uint32_t, FilterType_CaptionVttConverter)

namespace dib {
bool cdpTriplets(const std::vector<uint8_t>& d, std::vector<std::array<uint8_t, 3>>& out);
namespace wfl {
std::vector<Ref<Sample>> paceCaptions(const std::vector<Ref<Sample>>& in, int64_t fromScale, int64_t timeScale, int64_t frameDuration,
                                      std::string& error);
using Triplet = std::array<uint8_t, 3>;
std::vector<uint8_t> cdp(uint16_t sequence, double fps, const std::vector<Triplet>& cc);

uint32_t fourcc(const std::string& s) {   // also the renderer's (stanza_render.cpp)
  std::string f = (s + "    ").substr(0, 4);
  return (uint32_t)(uint8_t)f[0] << 24 | (uint32_t)(uint8_t)f[1] << 16 | (uint32_t)(uint8_t)f[2] << 8 | (uint8_t)f[3];
}
static std::string fourText(uint32_t v) {
  char b[5] = { (char)(v >> 24), (char)(v >> 16), (char)(v >> 8), (char)v, 0 };
  return b;
}

// ---- the subtitle conversion shared by the script filter and CSubtitleConverter

struct CueOptions {
  double offsetSeconds = 0;   // CaptionOffsetTime
  bool watermark = false;     // SubtitleApplyWatermark: demo mode marks every cue
};

// A cue moved by the offset (a cue that ends before zero is dropped, one that starts before zero is cut) and, in
// demo mode, marked.
static Ref<Sample> convertCue(const Sample& in, int64_t timeScale, const CueOptions& o) {
  int64_t shift = (int64_t)std::llround(o.offsetSeconds * (timeScale > 0 ? timeScale : 1000));
  int64_t start = in.time + shift, end = in.time + in.duration + shift;
  if (end <= 0) return Ref<Sample>();
  Ref<Sample> s(new Sample(Subtitle));
  s->time = std::max<int64_t>(0, start);
  s->duration = end - s->time;
  s->frameNumber = in.frameNumber;
  s->data = in.data;
  if (o.watermark) {
    static const std::string mark = "DEMO ";
    s->data.insert(s->data.begin(), mark.begin(), mark.end());
  }
  return s;
}

// The cues of CEA-608 codes by frame (formats.cpp) as subtitle samples at the time scale.
static std::vector<Ref<Sample>> captionSamples(const std::vector<std::pair<int64_t, unsigned>>& codes, int64_t timeScale) {
  std::vector<Ref<Sample>> cues;
  for (auto& c : captionCues(codes)) {
    Ref<Sample> s(new Sample(Subtitle));
    s->time = c.start * timeScale / 1000;
    s->duration = c.end * timeScale / 1000 - s->time;
    s->data.assign(c.text.begin(), c.text.end());
    cues.push_back(s);
  }
  return cues;
}

// A caption data track's cues: the field-1 CEA-608 codes of its packets (the MCC reader's CDPs, stanza_mxf.cpp)
// decoded at their frames at 30000/1001, as cues at the track's time scale; a track of cues (the caption
// extraction's) as it is.
static std::vector<Ref<Sample>> captionDataCues(const std::vector<Ref<Sample>>& packets, int64_t timeScale) {
  std::vector<std::pair<int64_t, unsigned>> codes;
  for (auto& s : packets) {
    std::vector<Triplet> cc;
    if (!cdpTriplets(s->data, cc)) return packets;
    for (auto& t : cc)
      if ((t[0] & 3) == 0) codes.push_back({ s->time * 30000 / (std::max<int64_t>(timeScale, 1) * 1001), (unsigned)t[1] << 8 | t[2] });
  }
  return captionSamples(codes, timeScale);
}

// ---- script values

struct Val;
using Arr = std::vector<Val>;
using Map = std::vector<std::pair<std::string, Val>>;
struct Val {
  enum T { Undef, Num, Str, Bool, Array, Object, NodeRef, Tracks, TrackList, TrackRef } t = Undef;
  double n = 0;
  std::string s;
  std::shared_ptr<Arr> a;
  std::shared_ptr<Map> m;
  int node = -1, mk = -1, index = -1;
  static Val number(double v) { Val r; r.t = Num; r.n = v; return r; }
  static Val text(const std::string& v) { Val r; r.t = Str; r.s = v; return r; }
  static Val boolean(bool v) { Val r; r.t = Bool; r.n = v; return r; }
  bool truthy() const { return t == Num || t == Bool ? n != 0 : t == Str ? !s.empty() : t != Undef; }
  double num() const { return t == Str ? atof(s.c_str()) : n; }
  std::string str() const {
    if (t == Str) return s;
    if (t == Bool) return n ? "true" : "false";
    if (t == Num) { char b[32]; snprintf(b, sizeof b, "%.15g", n); return b; }
    return "";
  }
};
static const Val* field(const Map& m, const std::string& k) {
  for (auto& p : m) if (p.first == k) return &p.second;
  return nullptr;
}
static void setField(Map& m, const std::string& k, const Val& v) {
  for (auto& p : m) if (p.first == k) { p.second = v; return; }
  m.emplace_back(k, v);
}
static void setProps(Obj& o, const Map& m) {
  for (auto& p : m)
    if (p.second.t == Val::Num) o.set(p.first, Var::Real(Double, p.second.n));
    else if (p.second.t == Val::Bool) o.set(p.first, Var::Int(Boolean, (int64_t)p.second.n));
    else if (p.second.t == Val::Str) o.set(p.first, Var::Text(p.second.s));
}

// ---- the topology

enum NodeKind { ReaderNode, WriterNode, FilterNode };
struct Input { int node; int mk; int index; };   // mk -1: the node's output
struct Node {
  NodeKind kind;
  std::string label;   // "SubtitleConverter('ciem')", for messages
  std::string code;    // a filter's four characters
  uint32_t format = 0; // a writer's container format
  std::string path;
  Ref<Reader> reader;
  Map props;
  std::vector<Input> inputs;
};

struct Topology : Obj {   // CTopology
  std::vector<Node> nodes;
  std::string error;     // the first error of the script; a topology with one fails when it runs
  Topology() : Obj("CTopology", 0) {}
};

// ---- the parser, which runs the script as it reads it

struct Tok { enum K { End, Ident, Number, String, Punct } k; std::string v; double n = 0; };

static std::vector<Tok> lex(const std::string& src, std::string& error) {
  std::vector<Tok> out;
  size_t i = 0;
  while (i < src.size()) {
    char c = src[i];
    if (isspace((unsigned char)c)) { i++; continue; }
    if (c == '/' && i + 1 < src.size() && src[i + 1] == '/') { while (i < src.size() && src[i] != '\n') i++; continue; }
    if (isalpha((unsigned char)c) || c == '_' || c == '$') {
      size_t b = i;
      while (i < src.size() && (isalnum((unsigned char)src[i]) || src[i] == '_' || src[i] == '$')) i++;
      out.push_back({ Tok::Ident, src.substr(b, i - b) });
      continue;
    }
    if (isdigit((unsigned char)c) || (c == '.' && i + 1 < src.size() && isdigit((unsigned char)src[i + 1]))) {
      char* e;
      double v = strtod(src.c_str() + i, &e);
      Tok t{ Tok::Number, src.substr(i, e - (src.c_str() + i)) };
      t.n = v;
      out.push_back(t);
      i = e - src.c_str();
      continue;
    }
    if (c == '\'' || c == '"') {
      std::string v;
      i++;
      while (i < src.size() && src[i] != c) {
        if (src[i] == '\\' && i + 1 < src.size()) {
          char x = src[++i];
          v += x == 'n' ? '\n' : x == 't' ? '\t' : x;
        } else v += src[i];
        i++;
      }
      if (i >= src.size()) { error = "unterminated string in the script"; return out; }
      i++;
      out.push_back({ Tok::String, v });
      continue;
    }
    static const char* two[] = { "->", "==", "!=", "<=", ">=", "&&", "||" };
    bool done = false;
    for (auto t : two)
      if (!src.compare(i, 2, t)) { out.push_back({ Tok::Punct, t }); i += 2; done = true; break; }
    if (done) continue;
    if (strchr("()[]{},;:.=+-*/<>!", c)) { out.push_back({ Tok::Punct, std::string(1, c) }); i++; continue; }
    error = std::string("unexpected character '") + c + "' in the script";
    return out;
  }
  out.push_back({ Tok::End, "" });
  return out;
}

struct ScriptError { std::string message; };

struct Parser {
  std::vector<Tok> toks;
  size_t p = 0;
  Topology& topo;
  std::map<std::string, Val> vars;
  explicit Parser(Topology& t) : topo(t) {}

  [[noreturn]] void fail(const std::string& m) { throw ScriptError{ m }; }
  const Tok& peek(size_t k = 0) { return toks[std::min(p + k, toks.size() - 1)]; }
  bool is(const char* v) { return peek().k == Tok::Punct && peek().v == v; }
  bool isWord(const char* v) { return peek().k == Tok::Ident && peek().v == v; }
  void expect(const char* v) {
    if (!is(v)) fail(std::string("expected '") + v + "' in the script near '" + peek().v + "'");
    p++;
  }

  void program() {
    while (peek().k != Tok::End) statement(true);
  }

  void block(bool run) {
    if (is("{")) {
      p++;
      while (!is("}")) {
        if (peek().k == Tok::End) fail("missing '}' in the script");
        statement(run);
      }
      p++;
    } else statement(run);
  }

  void statement(bool run) {
    if (is(";")) { p++; return; }
    if (is("{")) { block(run); return; }
    if (isWord("if")) {
      p++; expect("(");
      Val c = expr(run);
      expect(")");
      bool take = run && c.truthy();
      block(take);
      if (isWord("else")) { p++; block(run && !take); }
      return;
    }
    if (isWord("for")) {
      p++; expect("(");
      if (isWord("var")) p++;
      if (peek().k != Tok::Ident) fail("expected a name in the for loop of the script");
      std::string name = toks[p++].v;
      if (!isWord("in")) fail("only 'for (var x in list)' loops are supported by this engine");
      p++;
      Val list = expr(run);
      expect(")");
      size_t body = p;
      int count = !run ? 0 : list.t == Val::Array ? (int)list.a->size() : list.t == Val::TrackList ? trackCount(list) : 0;
      block(false);   // find the end of the body
      size_t after = p;
      for (int i = 0; i < count; i++) {
        vars[name] = Val::number(i);
        p = body;
        block(true);
      }
      p = after;
      return;
    }
    bool declare = false;
    if (isWord("var")) { p++; declare = true; }
    // an assignment, a '->' connection, or an expression
    size_t start = p;
    if (declare) {
      if (peek().k != Tok::Ident) fail("expected a name after 'var' in the script");
      std::string name = toks[p++].v;
      Val v;
      if (is("=")) { p++; v = expr(run); }
      if (run) vars[name] = v;
      endStatement();
      return;
    }
    Val target;
    std::string key;
    Val holder;
    Val first = postfix(run, &holder, &key);
    if (is("=")) {
      p++;
      Val v = expr(run);
      if (run) assign(start, holder, key, v);
      endStatement();
      return;
    }
    if (is("->")) {
      std::vector<Val> chain{ first };
      while (is("->")) { p++; chain.push_back(postfix(run, nullptr, nullptr)); }
      if (run) for (size_t i = 0; i + 1 < chain.size(); i++) connect(chain[i], chain[i + 1]);
      endStatement();
      return;
    }
    endStatement();
  }

  void endStatement() {
    if (is(";")) p++;
    else if (!is("}") && peek().k != Tok::End) fail("expected ';' in the script near '" + peek().v + "'");
  }

  void assign(size_t start, const Val& holder, const std::string& key, const Val& v) {
    if (holder.t == Val::Undef) {   // a plain name
      if (toks[start].k != Tok::Ident) fail("cannot assign to that in the script");
      vars[toks[start].v] = v;
    } else if (holder.t == Val::NodeRef) setField(topo.nodes[holder.node].props, key, v);
    else if (holder.t == Val::Object) setField(*holder.m, key, v);
    else if (holder.t == Val::Array) {
      size_t i = (size_t)atoi(key.c_str());
      if (holder.a->size() <= i) holder.a->resize(i + 1);
      (*holder.a)[i] = v;
    } else fail("cannot set '" + key + "' in the script");
  }

  Val expr(bool run) {
    Val l = additive(run);
    while (is("==") || is("!=") || is("<") || is(">") || is("<=") || is(">=")) {
      std::string op = toks[p++].v;
      Val r = additive(run);
      bool v;
      if (l.t == Val::Str || r.t == Val::Str) {
        int c = l.str().compare(r.str());
        v = op == "==" ? c == 0 : op == "!=" ? c != 0 : op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : c >= 0;
      } else {
        double a = l.num(), b = r.num();
        v = op == "==" ? a == b : op == "!=" ? a != b : op == "<" ? a < b : op == ">" ? a > b : op == "<=" ? a <= b : a >= b;
      }
      l = Val::boolean(v);
    }
    return l;
  }
  Val additive(bool run) {
    Val l = term(run);
    while (is("+") || is("-")) {
      bool plus = toks[p++].v == "+";
      Val r = term(run);
      if (plus && (l.t == Val::Str || r.t == Val::Str)) l = Val::text(l.str() + r.str());
      else l = Val::number(plus ? l.num() + r.num() : l.num() - r.num());
    }
    return l;
  }
  Val term(bool run) {
    Val l = unary(run);
    while (is("*") || is("/")) {
      bool times = toks[p++].v == "*";
      Val r = unary(run);
      l = Val::number(times ? l.num() * r.num() : (r.num() != 0 ? l.num() / r.num() : 0));
    }
    return l;
  }
  Val unary(bool run) {
    if (is("-")) { p++; return Val::number(-unary(run).num()); }
    if (is("!")) { p++; return Val::boolean(!unary(run).truthy()); }
    return postfix(run, nullptr, nullptr);
  }

  // A primary with its member and index accesses; holder and key name the last access, for an assignment.
  Val postfix(bool run, Val* holder, std::string* key) {
    Val v = primary(run);
    while (is(".") || is("[")) {
      std::string k;
      if (is(".")) {
        p++;
        if (peek().k != Tok::Ident) fail("expected a name after '.' in the script");
        k = toks[p++].v;
      } else {
        p++;
        k = expr(run).str();
        expect("]");
      }
      if (holder && (is("=") && !is("=="))) { *holder = v; *key = k; return Val(); }
      v = run ? member(v, k) : Val();
    }
    return v;
  }

  int trackCount(const Val& list) {
    Node& n = topo.nodes[list.node];
    return n.reader ? (int)n.reader->tracks[list.mk].size() : 0;
  }

  Val member(const Val& v, const std::string& k) {
    switch (v.t) {
      case Val::Array: {
        if (k == "length") return Val::number((double)v.a->size());
        size_t i = (size_t)atoi(k.c_str());
        return i < v.a->size() ? (*v.a)[i] : Val();
      }
      case Val::Object: { const Val* f = field(*v.m, k); return f ? *f : Val(); }
      case Val::NodeRef: {
        if (k == "tracks" && topo.nodes[v.node].kind == ReaderNode) { Val r; r.t = Val::Tracks; r.node = v.node; return r; }
        const Val* f = field(topo.nodes[v.node].props, k);
        return f ? *f : Val();
      }
      case Val::Tracks: {
        int mk = k == "video" ? Video : k == "audio" ? Audio : k == "subtitle" ? Subtitle : -1;
        if (mk < 0) fail("a reader has no tracks." + k);
        Val r; r.t = Val::TrackList; r.node = v.node; r.mk = mk;
        return r;
      }
      case Val::TrackList: {
        if (k == "length") return Val::number(trackCount(v));
        int i = atoi(k.c_str());
        if (i < 0 || i >= trackCount(v))
          fail(topo.nodes[v.node].path + " has no " + (v.mk == Video ? "video" : v.mk == Audio ? "audio" : "subtitle") + " track " + k);
        Val r; r.t = Val::TrackRef; r.node = v.node; r.mk = v.mk; r.index = i;
        return r;
      }
      case Val::TrackRef: {
        Media* m = topo.nodes[v.node].reader->tracks[v.mk][v.index].props.get();
        if (k == "timeScale") return Val::number((double)m->timeScale);
        if (k == "frameDuration") return Val::number((double)m->frameDuration);
        if (k == "duration") return Val::number((double)m->duration);
        if (k == "width") return Val::number(m->width);
        if (k == "height") return Val::number(m->height);
        return Val();
      }
      default:
        return Val();
    }
  }

  Val primary(bool run) {
    const Tok& t = peek();
    if (t.k == Tok::Number) { p++; return Val::number(t.n); }
    if (t.k == Tok::String) { p++; return Val::text(t.v); }
    if (is("(")) { p++; Val v = expr(run); expect(")"); return v; }
    if (is("[")) {
      p++;
      Val v; v.t = Val::Array; v.a = std::make_shared<Arr>();
      while (!is("]")) {
        v.a->push_back(expr(run));
        if (is(",")) p++; else if (!is("]")) fail("expected ',' or ']' in a list of the script");
      }
      p++;
      return v;
    }
    if (is("{")) {
      p++;
      Val v; v.t = Val::Object; v.m = std::make_shared<Map>();
      while (!is("}")) {
        const Tok& k = peek();
        if (k.k != Tok::String && k.k != Tok::Ident && k.k != Tok::Number) fail("expected a key in an object of the script");
        p++;
        expect(":");
        Val x = expr(run);
        setField(*v.m, k.v, x);
        if (is(",")) p++; else if (!is("}")) fail("expected ',' or '}' in an object of the script");
      }
      p++;
      return v;
    }
    if (t.k == Tok::Ident) {
      p++;
      if (t.v == "true") return Val::boolean(true);
      if (t.v == "false") return Val::boolean(false);
      if (t.v == "null") return Val();
      if (t.v == "new") return create(run);
      if (!run) return Val();
      auto it = vars.find(t.v);
      if (it == vars.end()) fail("'" + t.v + "' is not defined in the script");
      return it->second;
    }
    fail("unexpected '" + t.v + "' in the script");
  }

  Val create(bool run) {
    if (peek().k != Tok::Ident) fail("expected a class name after 'new' in the script");
    std::string kind = toks[p++].v;
    expect("(");
    std::vector<Val> args;
    while (!is(")")) {
      args.push_back(expr(run));
      if (is(",")) p++; else if (!is(")")) fail("expected ',' or ')' in the script");
    }
    p++;
    if (!run) return Val();
    Node n;
    std::string first = args.empty() ? "" : args[0].str();
    n.label = kind + "('" + first + "')";
    if (kind == "ContainerReader") {
      n.kind = ReaderNode;
      n.path = first;
      std::string name;
      Ref<Obj> file(new Str(first));
      Source* src = openSource(handle(file.get()), name);
      Reader* r = src ? newReader(0, src, name) : nullptr;
      if (!r) fail("cannot read " + first);
      n.reader = Ref<Reader>(r);
    } else if (kind == "ContainerWriter") {
      n.kind = WriterNode;
      n.path = first;
      std::string code = args.size() > 1 ? args[1].str() : "";
      n.code = code;
      n.format = code == "sdoc" ? K(ContainerFormat_SubtitleDocument) : code == "m2ts" || code == "ts  " ? K(ContainerFormat_MPEG2_TS)
               : code.empty() ? 0 : fourcc(code);
      uint32_t supported[] = { K(ContainerFormat_TTML), K(ContainerFormat_DFXP), K(ContainerFormat_SRT), K(ContainerFormat_VTT),
                               K(ContainerFormat_SCC), K(ContainerFormat_SubtitleDocument), K(ContainerFormat_WAV),
                               K(ContainerFormat_Y4M), K(ContainerFormat_MCC), K(ContainerFormat_MPEG2_TS), fourcc("mov "), fourcc("mp4 "), fourcc("avid"), fourcc("op1a"), 0 };
      if (std::find(std::begin(supported), std::end(supported), n.format) == std::end(supported))
        fail("the '" + code + "' container writer is not supported by this engine");
      if (args.size() > 2 && args[2].t == Val::Object) n.props = *args[2].m;
    } else {
      static const char* filters[] = { "ciem", "cfic", "txfi", "sccc", "ccsc", "mplm", "meta", "spc " };
      n.kind = FilterNode;
      n.code = first;
      if (std::find(std::begin(filters), std::end(filters), first) == std::end(filters) && !isRenderFilter(first))
        fail("the " + kind + " '" + first + "' is not supported by this engine");
    }
    topo.nodes.push_back(n);
    Val v; v.t = Val::NodeRef; v.node = (int)topo.nodes.size() - 1;
    return v;
  }

  void connect(const Val& from, const Val& to) {
    if (to.t != Val::NodeRef || topo.nodes[to.node].kind == ReaderNode) fail("a connection in the script ends at something that takes no input");
    Input in;
    if (from.t == Val::TrackRef) in = { from.node, from.mk, from.index };
    else if (from.t == Val::NodeRef && topo.nodes[from.node].kind == FilterNode) in = { from.node, -1, -1 };
    else fail("a connection in the script starts at something that gives no output");
    topo.nodes[to.node].inputs.push_back(in);
  }
};

// ---- running a topology

struct Stream { Ref<Media> props; std::vector<Ref<Sample>> samples; };

struct StringSink : Sink {
  std::string text;
  bool write(int64_t off, const void* from, size_t n) override {
    if (text.size() < (size_t)off + n) text.resize((size_t)off + n);
    memcpy(&text[(size_t)off], from, n);
    return true;
  }
};

// The CEA-608 codes of the cues, as an SCC file would carry them, by frame at 30000/1001 (also the captions of
// the transport stream, stanza_ts.cpp).
std::map<int64_t, std::pair<uint8_t, uint8_t>> captionCodes(const std::vector<Ref<Sample>>& cues, Media* props, std::string& error) {
  Writer* scc = newWriter(K(ContainerFormat_SCC), "captions.scc");
  if (!scc) { error = "no SCC writer for the captions"; return {}; }
  Ref<Writer> keep(scc);
  StringSink* sink = new StringSink();
  scc->sink = sink;
  Ref<Media> track(new Media(*props));
  track->format = K(SubtitleFormat_SCC);
  void* r = scc->add(Subtitle, track.get());
  dib_release(r);
  r = scc->begin();
  dib_release(r);
  for (auto& c : cues) dib_release(scc->write(Subtitle, 0, c.get()));
  dib_release(scc->end());
  std::string text = sink->text;

  std::map<int64_t, std::pair<uint8_t, uint8_t>> codes;
  for (auto& line : lines(text)) {
    int h, m, s, f, n = 0;
    char sep;
    if (sscanf(line.c_str(), "%d:%d:%d%c%d%n", &h, &m, &s, &sep, &f, &n) != 5) continue;
    int64_t frame = timecodeFrame(h, m, s, f, 30, sep == ';');
    for (size_t i = (size_t)n; i + 4 <= line.size();) {
      while (i < line.size() && isspace((unsigned char)line[i])) i++;
      if (i + 4 > line.size()) break;
      unsigned word = (unsigned)strtoul(line.substr(i, 4).c_str(), nullptr, 16);
      codes[frame++] = { (uint8_t)(word >> 8), (uint8_t)word };
      i += 4;
    }
  }
  return codes;
}

// An MCC file of the cues: their CEA-608 codes in field 1 of one CDP packet for each frame that has a code.
static std::string writeMcc(const std::vector<Ref<Sample>>& cues, Media* props, bool dropFrame, std::string& error) {
  auto codes = captionCodes(cues, props, error);
  if (!error.empty()) return "";

  char uuid[40];
  std::mt19937_64 random(std::random_device{}());
  uint64_t a = random(), b = random();
  snprintf(uuid, sizeof uuid, "%08llX-%04llX-%04llX-%04llX-%012llX", (unsigned long long)(a >> 32), (unsigned long long)((a >> 16) & 0xFFFF),
           (unsigned long long)(a & 0xFFFF), (unsigned long long)(b >> 48), (unsigned long long)(b & 0xFFFFFFFFFFFFULL));
  time_t now = time(nullptr);
  char date[64], clock[16];
  strftime(date, sizeof date, "%A, %B %d, %Y", localtime(&now));
  strftime(clock, sizeof clock, "%H:%M:%S", localtime(&now));
  std::string out = "File Format=MacCaption_MCC V2.0\n\n// CEA-708 caption data packets (SMPTE 334) with CEA-608 captions in field 1\n\n";
  out += std::string("UUID=") + uuid + "\nCreation Program=media engine stand-in\nCreation Date=" + date + "\nCreation Time=" + clock +
         "\nTime Code Rate=" + (dropFrame ? "30DF" : "30") + "\n\n";
  uint16_t sequence = 0;
  for (auto& c : codes) {
    std::vector<Triplet> cc = { { 0xFC, c.second.first, c.second.second }, { 0xFD, 0x80, 0x80 } };
    cc.resize(20, { 0xFA, 0x00, 0x00 });   // padding up to the 20 triplets of a frame at 29.97
    std::vector<uint8_t> data = cdp(sequence++, 30000.0 / 1001, cc);
    std::vector<uint8_t> packet = { 0x61, 0x01, (uint8_t)data.size() };
    packet.insert(packet.end(), data.begin(), data.end());
    unsigned check = 0;
    for (auto x : packet) check += x;
    packet.push_back((uint8_t)check);
    out += timecode(c.first, 30, dropFrame, dropFrame ? ';' : ':') + "\t";   // at 29.97: drop-frame (';') or counted at 30
    for (auto x : packet) { char hx[3]; snprintf(hx, sizeof hx, "%02X", x); out += hx; }
    out += "\n";
  }
  return out;
}

struct Workflow : Obj {   // CWorkflow
  Ref<Topology> topo;
  std::thread worker;
  std::mutex lock;
  std::condition_variable finished;
  bool begun = false, done = false;
  std::atomic<bool> stop{ false };
  std::atomic<float> progress{ 0 };
  std::string error;
  std::chrono::steady_clock::time_point started;
  std::map<std::tuple<int, int, int>, Stream> streams;

  Workflow(Topology* t) : Obj("CWorkflow", 0), topo(t) {}
  ~Workflow() override {
    stop = true;
    if (worker.joinable()) worker.join();
  }

  void check() { if (stop) throw ScriptError{ "The workflow was stopped." }; }

  Stream& output(const Input& in) {
    auto key = std::make_tuple(in.node, in.mk, in.index);
    auto it = streams.find(key);
    if (it != streams.end()) return it->second;
    Node& n = topo->nodes[in.node];
    Stream st;
    if (in.mk >= 0) {   // a reader's track, read whole
      st.props = n.reader->tracks[in.mk][in.index].props;
      for (Ref<Sample> s; (s = n.reader->next(in.mk, in.index));) { check(); st.samples.push_back(s); }
    } else filter(n, st);
    return streams[key] = st;
  }

  const Val* prop(Node& n, const char* k) { return field(n.props, k); }

  Ref<Obj> settings(Node& n) {
    Ref<Obj> o(new Obj("settings", 0));
    setProps(*o.get(), n.props);
    return o;
  }

  // A stream read one sample at a time: a reader's video track from its file, a filter of stanza_render.cpp as it
  // makes its samples, any other from the samples of its output.
  Frames frames(const Input& in) {
    Node& n = topo->nodes[in.node];
    if (in.mk == Video) {
      Ref<Reader> r = n.reader;
      int i = in.index;
      return { r->tracks[Video][i].props, [r, i] { return r->next(Video, i); } };
    }
    if (in.mk < 0 && isRenderFilter(n.code)) {
      std::vector<Frames> inputs;
      for (auto& i : n.inputs) inputs.push_back(frames(i));
      return renderFilter(n.code, *settings(n).get(), inputs);
    }
    Stream* st = &output(in);
    auto at = std::make_shared<size_t>(0);
    return { st->props, [st, at] { return *at < st->samples.size() ? st->samples[(*at)++] : Ref<Sample>(); } };
  }

  void filter(Node& n, Stream& st) {
    if (n.inputs.empty()) throw ScriptError{ n.label + " has no input" };
    if (isRenderFilter(n.code)) {
      Frames f = frames({ (int)(&n - &topo->nodes[0]), -1, -1 });
      st.props = f.props;
      for (Ref<Sample> s; (s = f.next());) { check(); st.samples.push_back(s); }
      return;
    }
    const Val* of = prop(n, "OutputFormat");
    if (n.code == "ccsc") {
      // Captions carried with the video: the CEA-608 codes its transport stream holds beside it (stanza_ts.cpp),
      // decoded into cues; the other video forms this engine reads carry none.
      if (n.inputs[0].mk != Video) throw ScriptError{ n.label + " reads a video track" };
      st.props = Ref<Media>(new Media(Subtitle));
      st.props->timeScale = 1000;
      st.props->format = of ? fourcc(of->str()) : K(SubtitleFormat_C708);
      std::vector<std::pair<int64_t, unsigned>> codes;
      Reader& video = *topo->nodes[n.inputs[0].node].reader.get();
      for (size_t i = 0; i < video.tracks[Subtitle].size(); i++)
        if (video.tracks[Subtitle][i].props->format == K(SubtitleFormat_C608))
          for (auto& s : output({ n.inputs[0].node, Subtitle, (int)i }).samples)
            for (size_t k = 0; k + 1 < s->data.size(); k += 2) codes.push_back({ s->frameNumber, (unsigned)s->data[k] << 8 | s->data[k + 1] });
      st.samples = captionSamples(codes, st.props->timeScale);
      return;
    }
    if (n.code == "meta") throw ScriptError{ n.label + " feeds a container writer" };
    Stream& in = output(n.inputs[0]);
    if (n.code == "mplm") {
      if (!in.props || in.props->mk != Video) throw ScriptError{ n.label + " reads a video track" };
      st = in;
      return;
    }
    if (!in.props || in.props->mk != Subtitle) throw ScriptError{ n.label + " reads subtitles" };
    st.props = Ref<Media>(new Media(*in.props.get()));
    if (of) st.props->format = fourcc(of->str());
    if (n.code == "ciem") {
      CueOptions o;
      if (const Val* v = prop(n, "CaptionOffsetTime")) o.offsetSeconds = v->num();
      if (const Val* v = prop(n, "SubtitleApplyWatermark")) o.watermark = v->truthy();
      auto cues = in.props->format == K(SubtitleFormat_C708) ? captionDataCues(in.samples, in.props->timeScale) : in.samples;
      for (auto& s : cues) { check(); if (auto c = convertCue(*s.get(), in.props->timeScale, o)) st.samples.push_back(c); }
      // the converter's settings go with its track to the writer (STL frame rate and teletext form, teletext page)
      setProps(*st.props.get(), n.props);
    } else if (n.code == "cfic" || n.code == "txfi") {
      for (auto& i : n.inputs) {
        Stream& more = output(i);
        if (!more.props || more.props->mk != Subtitle) throw ScriptError{ n.label + " reads subtitles" };
        int64_t scale = more.props->timeScale > 0 ? more.props->timeScale : 1000, to = st.props->timeScale > 0 ? st.props->timeScale : 1000;
        for (auto& s : more.samples) {
          Ref<Sample> c(new Sample(Subtitle));
          c->time = s->time * to / scale;
          c->duration = s->duration * to / scale;
          c->data = s->data;
          st.samples.push_back(c);
        }
      }
      std::stable_sort(st.samples.begin(), st.samples.end(), [](const Ref<Sample>& a, const Ref<Sample>& b) { return a->time < b->time; });
    } else if (n.code == "spc ") {   // the caption packets paced to the video's frames
      const Val* scale = prop(n, "TimeScale");
      const Val* frame = prop(n, "FrameDuration");
      if (!scale || !frame || scale->num() < 1 || frame->num() < 1) throw ScriptError{ n.label + " needs the video's TimeScale and FrameDuration" };
      std::string error;
      st.samples = paceCaptions(in.samples, in.props->timeScale, (int64_t)scale->num(), (int64_t)frame->num(), error);
      if (!error.empty()) throw ScriptError{ n.label + ": " + error };
      st.props->timeScale = (int64_t)scale->num();
      st.props->frameDuration = (int64_t)frame->num();
    } else {   // sccc: the same cues, as caption data
      st.samples = in.samples;
    }
  }

  void write(Node& n, size_t index, size_t count) {
    if (n.inputs.empty()) throw ScriptError{ n.label + " has nothing to write" };
    if (n.format == fourcc("mov ") || n.format == fourcc("mp4 ")) {
      std::vector<Frames> movie;
      for (auto& i : n.inputs) movie.push_back(frames(i));
      writeMovie(n.path, n.format, *settings(n).get(), movie, [&](float f) { check(); progress = (index + f) / count; });
      return;
    }
    std::vector<Stream*> inputs;
    for (auto& i : n.inputs)
      if (i.mk < 0 && topo->nodes[i.node].code == "meta")   // the merge's inputs, each a track of the writer
        for (auto& j : topo->nodes[i.node].inputs) inputs.push_back(&output(j));
      else inputs.push_back(&output(i));
    if (inputs.empty()) throw ScriptError{ n.label + " has nothing to write" };
    if (n.format == K(ContainerFormat_MCC)) {
      if (inputs.size() != 1 || inputs[0]->props->mk != Subtitle) throw ScriptError{ "an MCC file holds one caption track" };
      const Val* df = prop(n, "DropFrame");
      std::string error;
      std::string text = writeMcc(inputs[0]->samples, inputs[0]->props.get(), df && (df->str() == "true" || df->num() != 0), error);
      if (!error.empty()) throw ScriptError{ error };
      FILE* f = fopen(n.path.c_str(), "wb");
      if (!f || fwrite(text.data(), 1, text.size(), f) != text.size()) { if (f) fclose(f); throw ScriptError{ "cannot write " + n.path }; }
      fclose(f);
      return;
    }
    Writer* w = n.format == K(ContainerFormat_MPEG2_TS) ? newCaptionTsWriter()
              : n.format == fourcc("avid") || n.format == fourcc("op1a") ? newMxfWriter(n.format, n.path) : newWriter(n.format, n.path);
    if (!w) throw ScriptError{ "no writer for " + n.path };
    Ref<Writer> keep(w);
    setProps(*w, n.props);
    Ref<Obj> file(new Str(w->name.empty() ? n.path : w->name));
    std::string name;
    w->sink = openSink(handle(file.get()), name);
    if (!w->sink) throw ScriptError{ "cannot create " + n.path };
    auto result = [&](void* r) {
      Obj* o = lookup(r);
      std::string text = o ? o->text() : "Failed";
      bool failed = !r || text.compare(0, 7, "Failed:") == 0;
      dib_release(r);
      if (failed) throw ScriptError{ text.compare(0, 8, "Failed: ") == 0 ? text.substr(8) : "cannot write " + n.path };
    };
    std::vector<int> trackOf;
    int perKind[3] = { 0, 0, 0 };
    for (auto* s : inputs) { result(w->add(s->props->mk, s->props.get())); trackOf.push_back(perKind[s->props->mk]++); }
    result(w->begin());
    w->begun = true;
    size_t total = 0, written = 0;
    for (auto* s : inputs) total += s->samples.size();
    for (size_t i = 0; i < inputs.size(); i++) {
      for (auto& s : inputs[i]->samples) {
        check();
        result(w->write(inputs[i]->props->mk, trackOf[i], s.get()));
        progress = (index + (float)++written / (total + 1)) / count;
      }
      result(w->write(inputs[i]->props->mk, trackOf[i], nullptr));
    }
    w->ended = true;
    result(w->end());
    delete w->sink;
    w->sink = nullptr;
  }

  void run() {
    try {
      if (!topo->error.empty()) throw ScriptError{ topo->error };
      std::vector<size_t> writers;
      for (size_t i = 0; i < topo->nodes.size(); i++) if (topo->nodes[i].kind == WriterNode) writers.push_back(i);
      if (writers.empty()) throw ScriptError{ "the script writes nothing" };
      for (size_t i = 0; i < writers.size(); i++) {
        write(topo->nodes[writers[i]], i, writers.size());
        progress = (float)(i + 1) / writers.size();
      }
    } catch (ScriptError& e) {
      std::lock_guard<std::mutex> g(lock);
      error = e.message;
    } catch (std::exception& e) {
      std::lock_guard<std::mutex> g(lock);
      error = e.what();
    }
    std::lock_guard<std::mutex> g(lock);
    done = true;
    finished.notify_all();
  }
};

// ---- the subtitle converter of CSubtitleConverterInventory

// CSubtitleConverter: 'ciem', and the player's caption-to-WebVTT converter. A cue it converts to WebVTT holds its
// WebVTT text, the file's header before the first cue, which the subtitle writers (formats.cpp) read back.
struct Converter : Filter {
  Ref<Media> in;
  bool headed = false;
  std::vector<Ref<Sample>> packets;   // a caption data track's, decoded into cues when the input ends
  Converter(uint32_t filter) : Filter(Subtitle, filter) {
    kind = "CSubtitleConverter";
    type = K(CSubtitleConverter_Type);
    bases.push_back(K(CSubtitleFilter_Type));
    bases.push_back(K(CMediaFilter_Type));
    bases.push_back(K(CProperties_Type));
  }
  void* configure() override {
    if (!in) return invalid("set the input properties first");
    output->format = outputFormat(output->format);
    return ok();
  }
  void* drain() override {
    for (auto& c : captionDataCues(packets, in->timeScale)) convert(c.get());
    packets.clear();
    return ok();
  }
  void* process(int index, Sample* s) override {
    if (in->format != K(SubtitleFormat_C708)) return convert(s);
    packets.push_back(Ref<Sample>(s));
    return ok();
  }
  void* convert(Sample* s) {
    CueOptions o;
    if (const Var* v = get("CaptionOffsetTime")) o.offsetSeconds = v->asReal();
    if (const Var* v = get("SubtitleApplyWatermark")) o.watermark = v->asInt() != 0;
    auto cue = convertCue(*s, in->timeScale, o);
    if (!cue) return ok();
    if (output->format == K(SubtitleFormat_VTT)) {
      int64_t scale = in->timeScale > 0 ? in->timeScale : 1000;
      std::string text = webVtt({ { cue->time * 1000 / scale, (cue->time + cue->duration) * 1000 / scale, std::string(cue->data.begin(), cue->data.end()) } }, !headed);
      cue->data.assign(text.begin(), text.end());
      headed = true;
    }
    out.push_back(cue);
    return ok();
  }
};

} // namespace wfl
} // namespace dib

using namespace dib;
using namespace dib::wfl;

extern "C" {

API void* CSharp_CParser_ParseString__SWIG_1(void* self, void* statement) {
  if (!lookup(statement)) return nullptr;
  Topology* t = new Topology();
  std::string source = nameOf(statement), error;
  Parser parser(*t);
  parser.toks = lex(source, error);
  if (error.empty()) {
    try { parser.program(); } catch (ScriptError& e) { error = e.message; }
  }
  if (!error.empty()) { t->error = error; log(LogError, "workflow script: " + error); }
  return give(t);
}
API void* CSharp_CParser_ParseString__SWIG_0(void* self, void* statement, void* symbols) {
  return CSharp_CParser_ParseString__SWIG_1(self, statement);
}

API void* CSharp_new_CWorkflow(void* topology) {
  auto t = as<Topology>(topology);
  return t ? give(new Workflow(t)) : nullptr;
}
API void CSharp_CWorkflow_Begin(void* h) {
  auto w = as<Workflow>(h);
  if (!w || w->begun) return;
  w->begun = true;
  w->started = std::chrono::steady_clock::now();
  w->worker = std::thread([w] { w->run(); });
}
API void CSharp_CWorkflow_Stop(void* h) { if (auto w = as<Workflow>(h)) w->stop = true; }
API void CSharp_CWorkflow_End(void* h) {
  auto w = as<Workflow>(h);
  if (w && w->worker.joinable() && w->worker.get_id() != std::this_thread::get_id()) w->worker.join();
}
API int32_t CSharp_CWorkflow_WaitForCompletion(void* h, int32_t timeout) {
  auto w = as<Workflow>(h);
  if (!w || !w->begun) return 1;
  std::unique_lock<std::mutex> g(w->lock);
  if (timeout < 0) w->finished.wait(g, [w] { return w->done; });
  else w->finished.wait_for(g, std::chrono::milliseconds(timeout), [w] { return w->done; });
  return w->done;
}
API int32_t CSharp_CWorkflow_IsEndOfStream(void* h) {
  auto w = as<Workflow>(h);
  if (!w) return 1;
  std::lock_guard<std::mutex> g(w->lock);
  return w->done;
}
API float CSharp_CWorkflow_GetProgress(void* h) { auto w = as<Workflow>(h); return w ? (float)w->progress : 0.0f; }
API float CSharp_CWorkflow_GetTime(void* h) {
  auto w = as<Workflow>(h);
  return w && w->begun ? std::chrono::duration<float>(std::chrono::steady_clock::now() - w->started).count() : 0.0f;
}
API float CSharp_CWorkflow_GetHeartbeat(void* h) { return CSharp_CWorkflow_GetTime(h); }
API void* CSharp_CWorkflow_GetTopology(void* h) { auto w = as<Workflow>(h); return w ? give(w->topo.get()) : nullptr; }
API void* CSharp_CWorkflow_GetResult(void* h) {
  auto w = as<Workflow>(h);
  if (!w) return invalid("not a workflow");
  std::lock_guard<std::mutex> g(w->lock);
  if (!w->begun || !w->done) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), "the workflow has not finished");
  if (!w->error.empty()) return fail(K(ResultInvalidOperation_Type), K(RESULT_INVALID_OPERATION), w->error);
  return ok();
}

// A failed Result's stack trace: this engine keeps none, so it symbolicates to no frames.
API void* CSharp_Result_GetStackTrace(void* h) { return lookup(h) ? give(new Obj("CStackTrace", 0)) : nullptr; }
API void* CSharp_CStackTrace_Symbolicate(void* h) { return newString(""); }

// ---- CSubtitleConverter

API void* CSharp_CSubtitleConverterInventory_CreateInstance(uint32_t type) {
  if (type != K(FilterType_CiemConverter) && type != K(FilterType_CaptionVttConverter)) { log(LogError, "no subtitle converter " + fourText(type)); return nullptr; }
  return give(new Converter(type));
}
API void* CSharp_CSubtitleTransformFilterInherit_SetInputProperties(void* h, void* props) {
  auto c = as<Converter>(h);
  auto m = as<Media>(props);
  if (!c || !m || m->mk != Subtitle) return invalid("SetInputProperties: subtitle properties");
  c->in = Ref<Media>(new Media(*m));
  c->output = Ref<Media>(new Media(*m));
  c->inputs = { c->in };
  return ok();
}
API void* CSharp_CSubtitleTransformFilterInherit_AddInputMedia(void* h, void* props) { return CSharp_CSubtitleTransformFilterInherit_SetInputProperties(h, props); }
API void* CSharp_CSubtitleFilterInherit_AddInputMedia__SWIG_0(void* h, void* props) { return CSharp_CSubtitleTransformFilterInherit_SetInputProperties(h, props); }
API void* CSharp_CSubtitleTransformFilterInherit_SetOutputFormat(void* h, uint32_t format) {
  auto c = as<Converter>(h);
  if (!c || !c->output) return invalid("SetOutputFormat: set the input properties first");
  c->output->format = format;
  return ok();
}
// the converter's own output properties: an extension added to them goes with its output (the player's WebVTT header)
API void* CSharp_CSubtitleTransformFilterInherit_GetOutputProperties(void* h) {
  auto c = as<Converter>(h);
  return c && c->output ? give(c->output.get()) : nullptr;
}
API void* CSharp_CSubtitleTransformFilterInherit_Begin(void* h) {
  auto c = as<Converter>(h);
  if (!c) return invalid("not a subtitle converter");
  void* r = c->configure();
  c->begun = (bool)c->in;
  return r;
}
API void* CSharp_CSubtitleTransformFilter_End(void* h) { return as<Converter>(h) ? ok() : invalid("not a subtitle converter"); }
API void* CSharp_CSubtitleTransformFilterInherit_WriteSample(void* h, void* sample) {
  auto c = as<Converter>(h);
  if (!c || !c->in) return invalid("WriteSample: set the input properties first");
  auto s = as<Sample>(sample);
  return s ? c->process(0, s) : c->drain();   // a null sample ends the input
}
API void* CSharp_CSubtitleTransformFilterInherit_ReadSample(void* h, void* slot) {
  auto c = as<Converter>(h);
  if (slot) *(void**)slot = nullptr;
  if (!c) return invalid("not a subtitle converter");
  if (!c->out.empty()) { put(slot, c->out.front().get()); c->out.pop_front(); }
  return ok();
}
// the converter has one input and one output
API void* CSharp_CSubtitleFilterInherit_WriteSample__SWIG_0(void* h, int32_t i, void* s) { return CSharp_CSubtitleTransformFilterInherit_WriteSample(h, s); }
API void* CSharp_CSubtitleFilterInherit_WriteSample__SWIG_1(void* h, int32_t i, void* s) { return CSharp_CSubtitleTransformFilterInherit_WriteSample(h, s); }
API void* CSharp_CSubtitleFilterInherit_ReadSample__SWIG_1(void* h, int32_t i, void* slot) { return CSharp_CSubtitleTransformFilterInherit_ReadSample(h, slot); }

} // extern "C"
