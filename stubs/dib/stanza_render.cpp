// Part of the stand-in for the media engine "DibSwig_CSharp" (see dib.h): what Stanza's overlay and burn-in exports
// (011, OverlayCreator and BurnInConverter) run in their workflow scripts besides the filters of stanza_workflow.cpp.
// - 'ttbm' (SubtitleConverter): each cue as a BitmapWidth x BitmapHeight packed BGRA bitmap, its lines in white
//   DejaVu Sans (FreeType) on transparency, centred at the bottom;
// - 'bmvc' (MediaFilter): the bitmaps as video at a constant rate (TimeScale, FrameDuration), transparent between
//   cues, up to the end of the last cue;
// - 'rsze' (VideoConverter): the resize converter of airender_video.cpp, to its Width and Height;
// - 'ovly' (VideoConverter): the bitmaps of its second input laid over the frames of its first, in packed BGRA;
// - the compressors 'appr' (ProRes of OutputFormat 'apco'..'ap4x'; 'ap4h' keeps the alpha when PreserveAlpha is
//   set) and 'h264' (H.264 at BitRate bits a second), through libavcodec (prores_ks, libx264) and libswscale;
// - the 'mov ' (QuickTime) and 'mp4 ' container writers of compressed video, through libavformat.
// Streams are made one frame at a time as the writer reads them. Audio tracks are not written into these files.
#include "dib.h"
#include <algorithm>
#include <deque>
#include <stdexcept>
#include <ft2build.h>
#include FT_FREETYPE_H
extern "C" {
#include <libavcodec/avcodec.h>
#include <libavformat/avformat.h>
#include <libavutil/imgutils.h>
#include <libavutil/opt.h>
#include <libswscale/swscale.h>
}

DIB_K(uint32_t, VideoFormat_PackedBGRA) DIB_K(uint32_t, VideoFormat_PackedRGBA) DIB_K(uint32_t, FilterType_ResizeConverter)

namespace dib {
namespace wfl {
uint32_t fourcc(const std::string& s);
}
namespace render {

using Error = std::runtime_error;

static int64_t setting(Obj& o, const char* k, int64_t dflt) { return o.getInt(k, dflt); }

static AVPixelFormat pixelFormat(uint32_t f) {
  if (f == K(VideoFormat_PackedBGRA)) return AV_PIX_FMT_BGRA;
  if (f == K(VideoFormat_PackedRGBA)) return AV_PIX_FMT_RGBA;
  if (f == K(VideoFormat_Grayscale)) return AV_PIX_FMT_GRAY8;
  if (f == K(VideoFormat_Planar420YUV)) return AV_PIX_FMT_YUV420P;
  if (f == K(VideoFormat_Planar422YUV)) return AV_PIX_FMT_YUV422P;
  if (f == K(VideoFormat_Planar444YUV)) return AV_PIX_FMT_YUV444P;
  if (f == K(VideoFormat_Planar420YUV_10L)) return AV_PIX_FMT_YUV420P10LE;
  if (f == K(VideoFormat_Planar422YUV_10L)) return AV_PIX_FMT_YUV422P10LE;
  if (f == K(VideoFormat_Planar444YUV_10L)) return AV_PIX_FMT_YUV444P10LE;
  return AV_PIX_FMT_NONE;
}

// One raw frame of a video track into an allocated frame of another form and size.
struct Scaler {
  SwsContext* sws = nullptr;
  ~Scaler() { sws_freeContext(sws); }
  void run(const Media& m, const Sample& s, AVFrame* to) {
    AVPixelFormat from = pixelFormat(m.format);
    if (from == AV_PIX_FMT_NONE) throw Error("the video is not in a raw form this engine converts");
    sws = sws_getCachedContext(sws, m.width, m.height, from, to->width, to->height, (AVPixelFormat)to->format, SWS_BICUBIC, nullptr, nullptr, nullptr);
    uint8_t* planes[4]; int strides[4];
    if (!sws || av_image_fill_arrays(planes, strides, s.data.data(), from, m.width, m.height, 1) > (int)s.data.size())
      throw Error("a video sample is not one raw frame of its track");
    if (av_frame_make_writable(to) < 0) throw Error("out of memory");
    sws_scale(sws, planes, strides, 0, m.height, to->data, to->linesize);
  }
};

static AVFrame* newFrame(int w, int h, AVPixelFormat f) {
  AVFrame* fr = av_frame_alloc();
  fr->width = w; fr->height = h; fr->format = f;
  if (av_frame_get_buffer(fr, 0) < 0) { av_frame_free(&fr); throw Error("out of memory"); }
  return fr;
}

// ---- 'ttbm': cue text to bitmaps

static std::vector<uint32_t> codepoints(const std::string& s) {
  std::vector<uint32_t> out;
  for (size_t i = 0; i < s.size();) {
    unsigned char c = (unsigned char)s[i];
    int n = c < 0x80 ? 0 : c < 0xE0 ? 1 : c < 0xF0 ? 2 : 3;
    uint32_t cp = n == 0 ? c : c & (0x3F >> n);
    for (int k = 1; k <= n && i + k < s.size(); k++) cp = cp << 6 | ((unsigned char)s[i + k] & 0x3F);
    out.push_back(cp);
    i += n + 1;
  }
  return out;
}

struct Font {
  FT_Library lib = nullptr;
  FT_Face face = nullptr;
  Font(int pixels) {
    static const char* path = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
    if (FT_Init_FreeType(&lib) || FT_New_Face(lib, path, 0, &face)) throw Error(std::string("cannot load the font ") + path);
    FT_Set_Pixel_Sizes(face, 0, pixels);
  }
  ~Font() { if (face) FT_Done_Face(face); if (lib) FT_Done_FreeType(lib); }
  int advance(const std::vector<uint32_t>& line) {
    int w = 0;
    for (auto cp : line) if (!FT_Load_Char(face, cp, FT_LOAD_DEFAULT)) w += (int)(face->glyph->advance.x >> 6);
    return w;
  }
};

static void drawCue(Font& font, const std::string& text, int w, int h, std::vector<uint8_t>& bgra) {
  std::vector<std::vector<uint32_t>> lines;
  size_t p = 0;
  while (p <= text.size()) {
    size_t e = text.find('\n', p);
    std::string l = text.substr(p, e == std::string::npos ? std::string::npos : e - p);
    if (l.find_first_not_of(" \t\r") != std::string::npos) lines.push_back(codepoints(l));
    if (e == std::string::npos) break;
    p = e + 1;
  }
  int lineHeight = (int)(font.face->size->metrics.height >> 6), descent = (int)(-font.face->size->metrics.descender >> 6);
  int baseline = h - h / 15 - descent - (int)(lines.size() - 1) * lineHeight;
  for (auto& line : lines) {
    int x = (w - font.advance(line)) / 2;
    for (auto cp : line) {
      if (FT_Load_Char(font.face, cp, FT_LOAD_RENDER)) continue;
      FT_GlyphSlot g = font.face->glyph;
      for (int r = 0; r < (int)g->bitmap.rows; r++)
        for (int c = 0; c < (int)g->bitmap.width; c++) {
          int px = x + g->bitmap_left + c, py = baseline - g->bitmap_top + r;
          if (px < 0 || py < 0 || px >= w || py >= h) continue;
          uint8_t* d = &bgra[((size_t)py * w + px) * 4];
          d[0] = d[1] = d[2] = 255;
          d[3] = std::max(d[3], g->bitmap.buffer[r * g->bitmap.pitch + c]);
        }
      x += (int)(g->advance.x >> 6);
    }
    baseline += lineHeight;
  }
}

static Frames bitmaps(Obj& settings, Frames in) {
  if (!in.props || in.props->mk != Subtitle) throw Error("SubtitleConverter('ttbm') reads subtitles");
  int w = (int)setting(settings, "BitmapWidth", 0), h = (int)setting(settings, "BitmapHeight", 0);
  if (w <= 0 || h <= 0) throw Error("SubtitleConverter('ttbm'): set BitmapWidth and BitmapHeight");
  Ref<Media> m(new Media(Video));
  m->format = K(VideoFormat_PackedBGRA); m->width = w; m->height = h;
  m->timeScale = in.props->timeScale > 0 ? in.props->timeScale : 1000; m->duration = in.props->duration;
  auto font = std::make_shared<Font>(std::max(8, h / 18));
  return { m, [in, font, w, h] {
    Ref<Sample> cue = in.next();
    if (!cue) return cue;
    Ref<Sample> s(new Sample(Video));
    s->time = cue->time; s->duration = cue->duration; s->frameNumber = cue->frameNumber;
    s->data.assign((size_t)w * h * 4, 0);
    drawCue(*font, std::string(cue->data.begin(), cue->data.end()), w, h, s->data);
    return s;
  } };
}

// The cue bitmaps of a stream in the order of their times: the one showing at a time (in the stream's time scale).
struct Showing {
  Frames in;
  std::deque<Ref<Sample>> ahead;
  bool ended = false;
  Ref<Sample> at(int64_t t) {
    while (true) {
      if (ahead.empty() && !ended) { if (auto s = in.next()) ahead.push_back(s); else ended = true; }
      if (!ahead.empty() && ahead.front()->time + ahead.front()->duration <= t) { ahead.pop_front(); continue; }
      return !ahead.empty() && ahead.front()->time <= t ? ahead.front() : Ref<Sample>();
    }
  }
  bool over() { return ended && ahead.empty(); }
};

// ---- 'bmvc': bitmaps to constant-rate video

static Frames constantRate(Obj& settings, Frames in) {
  if (!in.props || in.props->format != K(VideoFormat_PackedBGRA)) throw Error("MediaFilter('bmvc') reads bitmaps");
  int64_t scale = setting(settings, "TimeScale", 25), fd = setting(settings, "FrameDuration", 1), from = in.props->timeScale;
  if (scale <= 0 || fd <= 0) throw Error("MediaFilter('bmvc'): TimeScale and FrameDuration");
  Ref<Media> m(new Media(*in.props.get()));
  m->timeScale = scale; m->frameDuration = m->sampleDuration = fd; m->duration = in.props->duration * scale / from;
  auto state = std::make_shared<Showing>(Showing{ in });
  auto k = std::make_shared<int64_t>(0);
  auto blank = std::make_shared<std::vector<uint8_t>>((size_t)m->width * m->height * 4, 0);
  return { m, [state, k, blank, scale, fd, from] {
    int64_t t = *k * fd;
    Ref<Sample> bm = state->at(t * from / scale);
    if (!bm && state->over()) return Ref<Sample>();
    Ref<Sample> s(new Sample(Video));
    s->time = t; s->duration = fd; s->frameNumber = (int)(*k)++;
    s->data = bm ? bm->data : *blank;
    return s;
  } };
}

// ---- 'rsze' and 'ovly'

static Frames resize(Obj& settings, Frames in) {
  Ref<Filter> f(newVideoConverter(K(FilterType_ResizeConverter)));
  f->set("Width", Var::Int(Int32, setting(settings, "Width", in.props->width)));
  f->set("Height", Var::Int(Int32, setting(settings, "Height", in.props->height)));
  f->inputs = { in.props };
  void* r = f->configure();
  Obj* result = lookup(r);
  std::string text = result ? result->text() : "Failed";
  dib_release(r);
  if (!f->output) throw Error("VideoConverter('rsze'): " + text);
  return { f->output, [f, in] {
    while (f->out.empty()) {
      Ref<Sample> s = in.next();
      if (!s) return s;
      dib_release(f->process(0, s.get()));
    }
    Ref<Sample> s = f->out.front();
    f->out.pop_front();
    return s;
  } };
}

static Frames overlay(Frames video, Frames pictures) {
  if (!video.props || video.props->mk != Video || pictures.props->format != K(VideoFormat_PackedBGRA))
    throw Error("VideoConverter('ovly') lays bitmaps over a video");
  Ref<Media> m(new Media(*video.props.get()));
  m->format = K(VideoFormat_PackedBGRA); m->bitDepth = 8; m->bitRate = 0;
  auto state = std::make_shared<Showing>(Showing{ pictures });
  auto scaler = std::make_shared<Scaler>();
  std::shared_ptr<AVFrame> frame(newFrame(m->width, m->height, AV_PIX_FMT_BGRA), [](AVFrame* f) { av_frame_free(&f); });
  return { m, [video, state, scaler, frame, m] {
    Ref<Sample> v = video.next();
    if (!v) return v;
    scaler->run(*video.props.get(), *v.get(), frame.get());
    int w = m->width, h = m->height;
    Ref<Sample> s(new Sample(Video));
    s->time = v->time; s->duration = v->duration; s->frameNumber = v->frameNumber;
    s->data.resize((size_t)w * h * 4);
    for (int y = 0; y < h; y++) memcpy(&s->data[(size_t)y * w * 4], frame->data[0] + (size_t)y * frame->linesize[0], (size_t)w * 4);
    int64_t scale = video.props->timeScale > 0 ? video.props->timeScale : 1;
    Ref<Sample> bm = state->at(v->time * state->in.props->timeScale / scale);
    int bw = state->in.props->width, bh = state->in.props->height;
    if (bm)
      for (int y = 0; y < std::min(h, bh); y++)
        for (int x = 0; x < std::min(w, bw); x++) {
          const uint8_t* b = &bm->data[((size_t)y * bw + x) * 4];
          uint8_t* d = &s->data[((size_t)y * w + x) * 4];
          for (int c = 0; c < 3; c++) d[c] = (uint8_t)((b[c] * b[3] + d[c] * (255 - b[3]) + 127) / 255);
          d[3] = 255;
        }
    return s;
  } };
}

// ---- the compressors

struct Encoder {
  AVCodecContext* c = nullptr;
  AVPacket* packet = av_packet_alloc();
  AVFrame* frame = nullptr;
  Scaler scaler;
  ~Encoder() { av_frame_free(&frame); av_packet_free(&packet); avcodec_free_context(&c); }
};

static Frames compressor(const std::string& code, Obj& settings, Frames in) {
  if (!in.props || in.props->mk != Video || pixelFormat(in.props->format) == AV_PIX_FMT_NONE) throw Error("VideoCompressor('" + code + "') reads raw video");
  av_log_set_level(AV_LOG_ERROR);   // the codecs' errors only, as the other engine messages
  auto e = std::make_shared<Encoder>();
  Ref<Media> m(new Media(*in.props.get()));
  const AVCodec* codec;
  AVPixelFormat pf;
  if (code == "h264") {
    codec = avcodec_find_encoder_by_name("libx264");
    pf = AV_PIX_FMT_YUV420P;
    m->format = wfl::fourcc("avc1");
  } else {
    static const char* profiles[] = { "apco", "apcs", "apcn", "apch", "ap4h", "ap4x" };
    const Var* of = settings.get("OutputFormat");
    std::string form = of ? of->asText() : "apcn";
    int profile = (int)(std::find(std::begin(profiles), std::end(profiles), form) - std::begin(profiles));
    if (profile == 6) throw Error("VideoCompressor('appr') writes no '" + form + "'");
    codec = avcodec_find_encoder_by_name("prores_ks");
    pf = profile >= 4 ? (setting(settings, "PreserveAlpha", 0) ? AV_PIX_FMT_YUVA444P10LE : AV_PIX_FMT_YUV444P10LE) : AV_PIX_FMT_YUV422P10LE;
    m->format = wfl::fourcc(form);
    if (codec && (e->c = avcodec_alloc_context3(codec))) av_opt_set_int(e->c->priv_data, "profile", profile, 0);
  }
  if (!codec) throw Error("no '" + code + "' video compressor in this engine");
  if (!e->c) e->c = avcodec_alloc_context3(codec);
  int64_t scale = in.props->timeScale > 0 ? in.props->timeScale : 25, fd = in.props->frameDuration > 0 ? in.props->frameDuration : 1;
  e->c->width = in.props->width; e->c->height = in.props->height; e->c->pix_fmt = pf;
  e->c->time_base = { (int)fd, (int)scale };
  e->c->framerate = { (int)scale, (int)fd };
  e->c->sample_aspect_ratio = { (int)in.props->parNum, (int)in.props->parDen };
  e->c->bit_rate = setting(settings, "BitRate", 0);
  e->c->flags |= AV_CODEC_FLAG_GLOBAL_HEADER;   // the writers keep the codec's headers in the file's sample description
  if (avcodec_open2(e->c, codec, nullptr) < 0) throw Error("VideoCompressor('" + code + "') cannot compress this video");
  e->frame = newFrame(e->c->width, e->c->height, pf);
  m->timeScale = scale; m->frameDuration = fd; m->bitRate = e->c->bit_rate;
  auto ready = std::make_shared<std::deque<Ref<Sample>>>();
  auto flushed = std::make_shared<bool>(false);
  Frames out{ m, [e, in, ready, flushed, fd] {
    while (ready->empty() && !*flushed) {
      Ref<Sample> raw = in.next();
      if (raw) {
        e->scaler.run(*in.props.get(), *raw.get(), e->frame);
        e->frame->pts = raw->time / fd;
      }
      if (avcodec_send_frame(e->c, raw ? e->frame : nullptr) < 0) throw Error("the video compressor failed");
      *flushed = !raw;
      while (avcodec_receive_packet(e->c, e->packet) == 0) {
        Ref<Sample> s(new Sample(Video));
        s->time = e->packet->pts * fd; s->duration = (e->packet->duration > 0 ? e->packet->duration : 1) * fd;
        s->set("DecodeTime", Var::Int(Int64, e->packet->dts * fd));
        s->set("KeyFrame", Var::Int(Boolean, (e->packet->flags & AV_PKT_FLAG_KEY) != 0));
        s->data.assign(e->packet->data, e->packet->data + e->packet->size);
        ready->push_back(s);
        av_packet_unref(e->packet);
      }
    }
    if (ready->empty()) return Ref<Sample>();
    Ref<Sample> s = ready->front();
    ready->pop_front();
    return s;
  } };
  out.codec = e;
  return out;
}

} // namespace render
using namespace render;

bool isRenderFilter(const std::string& code) {
  return code == "ttbm" || code == "bmvc" || code == "rsze" || code == "ovly" || code == "appr" || code == "h264";
}

Frames renderFilter(const std::string& code, Obj& settings, std::vector<Frames>& inputs) {
  if (inputs.empty() || (code == "ovly" && inputs.size() != 2)) throw Error("'" + code + "' has not got its inputs");
  if (code == "ttbm") return bitmaps(settings, inputs[0]);
  if (code == "bmvc") return constantRate(settings, inputs[0]);
  if (code == "rsze") return resize(settings, inputs[0]);
  if (code == "ovly") return overlay(inputs[0], inputs[1]);
  return compressor(code, settings, inputs[0]);
}

// ---- the 'mov ' and 'mp4 ' writers

void writeMovie(const std::string& path, uint32_t format, Obj& settings, std::vector<Frames>& inputs, const std::function<void(float)>& progress) {
  AVFormatContext* oc = nullptr;
  if (avformat_alloc_output_context2(&oc, nullptr, format == wfl::fourcc("mov ") ? "mov" : "mp4", path.c_str()) < 0) throw Error("cannot write " + path);
  std::unique_ptr<AVFormatContext, void (*)(AVFormatContext*)> keep(oc, [](AVFormatContext* c) { avio_closep(&c->pb); avformat_free_context(c); });
  for (auto& in : inputs) {
    auto e = static_cast<Encoder*>(in.codec.get());
    if (!e) throw Error("the writer of " + path + " takes compressed video only (a VideoCompressor's output)");
    AVStream* st = avformat_new_stream(oc, nullptr);
    avcodec_parameters_from_context(st->codecpar, e->c);
    st->time_base = e->c->time_base;
  }
  if (avio_open(&oc->pb, path.c_str(), AVIO_FLAG_WRITE) < 0 || avformat_write_header(oc, nullptr) < 0) throw Error("cannot write " + path);
  AVPacket* pkt = av_packet_alloc();
  std::unique_ptr<AVPacket, void (*)(AVPacket*)> keepPacket(pkt, [](AVPacket* p) { av_packet_free(&p); });
  std::vector<bool> ended(inputs.size());
  for (size_t left = inputs.size(); left > 0;)
    for (size_t i = 0; i < inputs.size(); i++) {
      if (ended[i]) continue;
      Ref<Sample> s = inputs[i].next();
      if (!s) { ended[i] = true; left--; continue; }
      Media& m = *inputs[i].props.get();
      AVRational from{ 1, (int)m.timeScale }, to = oc->streams[i]->time_base;
      if (av_new_packet(pkt, (int)s->data.size()) < 0) throw Error("out of memory");
      memcpy(pkt->data, s->data.data(), s->data.size());
      pkt->stream_index = (int)i;
      pkt->pts = av_rescale_q(s->time, from, to);
      pkt->dts = av_rescale_q(s->getInt("DecodeTime", s->time), from, to);
      pkt->duration = av_rescale_q(s->duration, from, to);
      if (s->getInt("KeyFrame", 1)) pkt->flags |= AV_PKT_FLAG_KEY;
      if (av_interleaved_write_frame(oc, pkt) < 0) throw Error("cannot write " + path);
      progress(m.duration > 0 ? std::min(1.0f, (float)s->time / m.duration) : 0.0f);
    }
  if (av_write_trailer(oc) < 0) throw Error("cannot write " + path);
}

} // namespace dib
