// Stand-in engine for "DibSwig_CSharp" (see dib.h): the raw video filters that AIRender's video jobs reach through the
// wrappers. CVideoConverterInventory makes two converters: the VideoFormatConverter (planar YUV 4:2:0, 4:2:2, 4:4:4 at
// 8 or 10 bits, greyscale, packed BGRA and RGBA, each into any other, BT.601 video range) and the ResizeConverter
// (bilinear, to its Width and Height, in the input's format unless OutputFormat names another). VideoFormat's
// categorical format tells raw frames (YUV, RGB) from compressed ones. There are no codecs: the decompressor and
// compressor inventories keep their failure default.
#include "dib.h"
#include <algorithm>
#include <cmath>
#include <deque>

DIB_K(uint32_t, CVideoConverter_Type) DIB_K(uint32_t, CVideoFilter_Type)
DIB_K(uint32_t, CMediaFilter_Type) DIB_K(uint32_t, FilterType_VideoFormatConverter) DIB_K(uint32_t, FilterType_ResizeConverter)
DIB_K(uint32_t, VideoFormat_PackedBGRA) DIB_K(uint32_t, VideoFormat_PackedRGBA) DIB_K(uint32_t, VideoFormat_YUV)
DIB_K(uint32_t, VideoFormat_RGB)

namespace dib {

// A raw form: chroma subsampling of the planes (or packed 4-byte pixels) and bits per sample.
struct RawForm { bool packed, rgbaOrder, grey; int cx, cy, bits; };

static bool rawForm(uint32_t f, RawForm& r) {
  r = RawForm{ false, false, false, 1, 1, 8 };
  if (f == K(VideoFormat_PackedBGRA)) r.packed = true;
  else if (f == K(VideoFormat_PackedRGBA)) r.packed = r.rgbaOrder = true;
  else if (f == K(VideoFormat_Grayscale)) r.grey = true;
  else if (f == K(VideoFormat_Planar420YUV)) r.cx = r.cy = 2;
  else if (f == K(VideoFormat_Planar422YUV)) r.cx = 2;
  else if (f == K(VideoFormat_Planar444YUV)) {}
  else if (f == K(VideoFormat_Planar420YUV_10L)) { r.cx = r.cy = 2; r.bits = 10; }
  else if (f == K(VideoFormat_Planar422YUV_10L)) { r.cx = 2; r.bits = 10; }
  else if (f == K(VideoFormat_Planar444YUV_10L)) r.bits = 10;
  else return false;
  return true;
}

static int frameBytes(const RawForm& r, int w, int h) {
  if (r.packed) return w * h * 4;
  int cw = (w + r.cx - 1) / r.cx, ch = (h + r.cy - 1) / r.cy, bytes = r.bits > 8 ? 2 : 1;
  return (w * h + (r.grey ? 0 : 2 * cw * ch)) * bytes;
}

static uint8_t clamp8(double v) { return (uint8_t)std::min(255.0, std::max(0.0, std::round(v))); }

// One frame of the form into packed BGRA.
static std::vector<uint8_t> toBgra(const RawForm& r, int w, int h, const std::vector<uint8_t>& in) {
  std::vector<uint8_t> out((size_t)w * h * 4);
  if (r.packed) {
    for (size_t i = 0; i < out.size(); i += 4) {
      out[i] = in[i + (r.rgbaOrder ? 2 : 0)]; out[i + 1] = in[i + 1]; out[i + 2] = in[i + (r.rgbaOrder ? 0 : 2)]; out[i + 3] = in[i + 3];
    }
    return out;
  }
  int cw = (w + r.cx - 1) / r.cx, ch = (h + r.cy - 1) / r.cy, shift = r.bits - 8;
  auto at = [&](size_t i) -> int { return r.bits > 8 ? (in[2 * i] | in[2 * i + 1] << 8) >> shift : in[i]; };
  size_t u0 = (size_t)w * h, v0 = u0 + (size_t)cw * ch;
  for (int y = 0; y < h; y++)
    for (int x = 0; x < w; x++) {
      double Y = 1.164 * (at((size_t)y * w + x) - 16), U = 0, V = 0;
      if (!r.grey) {
        size_t c = (size_t)(y / r.cy) * cw + x / r.cx;
        U = at(u0 + c) - 128; V = at(v0 + c) - 128;
      }
      uint8_t* p = &out[((size_t)y * w + x) * 4];
      p[0] = clamp8(Y + 2.018 * U); p[1] = clamp8(Y - 0.813 * V - 0.391 * U); p[2] = clamp8(Y + 1.596 * V); p[3] = 255;
    }
  return out;
}

// Packed BGRA into one frame of the form; chroma is the mean of the pixels a chroma sample covers.
static std::vector<uint8_t> fromBgra(const RawForm& r, int w, int h, const std::vector<uint8_t>& in) {
  std::vector<uint8_t> out(frameBytes(r, w, h));
  if (r.packed) {
    for (size_t i = 0; i < in.size(); i += 4) {
      out[i] = in[i + (r.rgbaOrder ? 2 : 0)]; out[i + 1] = in[i + 1]; out[i + 2] = in[i + (r.rgbaOrder ? 0 : 2)]; out[i + 3] = in[i + 3];
    }
    return out;
  }
  int cw = (w + r.cx - 1) / r.cx, ch = (h + r.cy - 1) / r.cy, shift = r.bits - 8;
  auto put = [&](size_t i, double v8) {
    int v = (int)std::round(std::min(255.0, std::max(0.0, v8)) * (1 << shift));
    if (r.bits > 8) { out[2 * i] = (uint8_t)v; out[2 * i + 1] = (uint8_t)(v >> 8); } else out[i] = (uint8_t)v;
  };
  auto px = [&](int x, int y, int c) -> double { return in[((size_t)y * w + x) * 4 + c]; };
  for (int y = 0; y < h; y++)
    for (int x = 0; x < w; x++)
      put((size_t)y * w + x, 16 + 0.257 * px(x, y, 2) + 0.504 * px(x, y, 1) + 0.098 * px(x, y, 0));
  if (r.grey) return out;
  size_t u0 = (size_t)w * h, v0 = u0 + (size_t)cw * ch;
  for (int cy = 0; cy < ch; cy++)
    for (int cx = 0; cx < cw; cx++) {
      double R = 0, G = 0, B = 0; int n = 0;
      for (int y = cy * r.cy; y < std::min(h, (cy + 1) * r.cy); y++)
        for (int x = cx * r.cx; x < std::min(w, (cx + 1) * r.cx); x++, n++) { B += px(x, y, 0); G += px(x, y, 1); R += px(x, y, 2); }
      R /= n; G /= n; B /= n;
      put(u0 + (size_t)cy * cw + cx, 128 - 0.148 * R - 0.291 * G + 0.439 * B);
      put(v0 + (size_t)cy * cw + cx, 128 + 0.439 * R - 0.368 * G - 0.071 * B);
    }
  return out;
}

// Bilinear scaling of packed BGRA, pixel centres aligned.
static std::vector<uint8_t> scale(const std::vector<uint8_t>& in, int w, int h, int ow, int oh) {
  std::vector<uint8_t> out((size_t)ow * oh * 4);
  for (int y = 0; y < oh; y++) {
    double sy = std::max(0.0, std::min(h - 1.0, (y + 0.5) * h / oh - 0.5));
    int y0 = (int)sy, y1 = std::min(h - 1, y0 + 1); double fy = sy - y0;
    for (int x = 0; x < ow; x++) {
      double sx = std::max(0.0, std::min(w - 1.0, (x + 0.5) * w / ow - 0.5));
      int x0 = (int)sx, x1 = std::min(w - 1, x0 + 1); double fx = sx - x0;
      for (int c = 0; c < 4; c++) {
        auto p = [&](int xx, int yy) -> double { return in[((size_t)yy * w + xx) * 4 + c]; };
        double top = p(x0, y0) + (p(x1, y0) - p(x0, y0)) * fx, bottom = p(x0, y1) + (p(x1, y1) - p(x0, y1)) * fx;
        out[((size_t)y * ow + x) * 4 + c] = clamp8(top + (bottom - top) * fy);
      }
    }
  }
  return out;
}

// CVideoConverter: one input and one output (the filter framework of player.cpp); each frame written is converted
// at once and waits to be read.
struct VideoConverter : Filter {
  bool resize;
  RawForm inForm{}, outForm{};
  VideoConverter(uint32_t type, bool r) : Filter(Video, type), resize(r) {
    kind = "CVideoConverter"; this->type = K(CVideoConverter_Type);
    bases = { K(CVideoFilter_Type), K(CMediaFilter_Type) };
  }

  void* configure() override {
    Media* in = inputs[0].get();
    if (in->mk != Video) return invalid("video converter: no video properties");
    uint32_t format = outputFormat(in->format);
    int w = in->width, h = in->height;
    if (resize) { w = (int)getInt("Width", w); h = (int)getInt("Height", h); }
    if (!rawForm(in->format, inForm) || !rawForm(format, outForm)) return notSupported("video conversion between these formats");
    if (w <= 0 || h <= 0 || in->width <= 0 || in->height <= 0) return invalid("video converter: frame size");
    Media* o = new Media(*in);
    o->format = format; o->width = w; o->height = h; o->bitDepth = outForm.bits; o->bitRate = 0;
    if (resize) { o->parNum = 1; o->parDen = 1; }
    output = Ref<Media>(o);
    return ok();
  }

  void* process(int, Sample* s) override {
    Media* in = inputs[0].get();
    if ((int)s->data.size() != frameBytes(inForm, in->width, in->height)) return invalid("video converter: the sample is not one raw frame of its input");
    if (output->format == in->format && output->width == in->width && output->height == in->height) { out.push_back(Ref<Sample>(s)); return ok(); }
    std::vector<uint8_t> bgra = toBgra(inForm, in->width, in->height, s->data);
    if (output->width != in->width || output->height != in->height) bgra = scale(bgra, in->width, in->height, output->width, output->height);
    Ref<Sample> o(new Sample(Video));
    o->time = s->time; o->duration = s->duration; o->frameNumber = s->frameNumber;
    o->data = fromBgra(outForm, output->width, output->height, bgra);
    out.push_back(o);
    return ok();
  }
};

Filter* newVideoConverter(uint32_t type) {
  if (type == K(FilterType_VideoFormatConverter)) return new VideoConverter(type, false);
  if (type == K(FilterType_ResizeConverter)) return new VideoConverter(type, true);
  return nullptr;
}

static void* media(const Ref<Media>& m) { return m ? give(new Media(*m.get())) : nullptr; }

} // namespace dib

using namespace dib;

extern "C" {

API uint32_t CSharp_VideoFormat_GetCategoricalFormat(uint32_t format) {
  RawForm r;
  if (!rawForm(format, r)) return format;
  return r.packed ? K(VideoFormat_RGB) : K(VideoFormat_YUV);
}

// The other entry points of the filters are in player.cpp.
API void* CSharp_CVideoTransformFilterInherit_SetOutputFormat(void* h, uint32_t f) {
  auto c = as<Filter>(h);
  if (!c) return invalid("not a video filter");
  c->set("OutputFormat", Var::Int(Four, f));
  return ok();
}
API void CSharp_CVideoTransformFilter_Flush(void* h) { if (auto c = as<Filter>(h)) c->out.clear(); }
static void* inputOf(void* h) { auto c = as<Filter>(h); return c && !c->inputs.empty() ? media(c->inputs[0]) : nullptr; }
API void* CSharp_CVideoTransformFilterInherit_GetInputMedia__SWIG_0(void* h, int32_t i) { return i == 0 ? inputOf(h) : nullptr; }
API void* CSharp_CVideoTransformFilterInherit_GetInputMedia__SWIG_1(void* h) { return inputOf(h); }
API int32_t CSharp_CVideoTransformFilterInherit_GetInputMediaCount(void* h) { auto c = as<Filter>(h); return c ? (int32_t)c->inputs.size() : 0; }
API int32_t CSharp_CVideoTransformFilterInherit_GetOutputMediaCount(void* h) { auto c = as<Filter>(h); return c && c->output ? 1 : 0; }
API uint32_t CSharp_CVideoTransformFilterInherit_GetInputFormat(void* h) { auto c = as<Filter>(h); return c && !c->inputs.empty() ? c->inputs[0]->format : 0; }
API uint32_t CSharp_CVideoTransformFilterInherit_GetOutputFormat(void* h) { auto c = as<Filter>(h); return c && c->output ? c->output->format : 0; }
API int32_t CSharp_CVideoTransformFilterInherit_GetPendingOutputSampleCount(void* h) { auto c = as<Filter>(h); return c ? (int32_t)c->out.size() : 0; }
API int32_t CSharp_CVideoTransformFilterInherit_IsOutputMediaReady(void* h) { auto c = as<Filter>(h); return c && !c->out.empty(); }

} // extern "C"
