/*
 * Wraps a native mutable subtitle string so that C# code can read and change its text styling.
 * Every method passes swigCPtr to a ModulePINVOKE entry point, then checks
 * ModulePINVOKE.SWIGPendingException and rethrows any exception the native call left pending. The
 * getters override those of CSubtitleGraphicsString, and each has a non-virtual setter that writes
 * the same values back. Each object holds two handles to the same native object. The base class
 * gets the pointer as converted by the upcast call, and this class keeps the original pointer for
 * its own calls. Dispose deletes the native object at most once, and only when this wrapper owns
 * it, and then always lets the base class finish.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleGraphicsMutableString : CSubtitleGraphicsString {
  /// <summary>
  /// The native pointer exactly as it was received, used by every call in this class. After
  /// disposal it is a zero handle. Because HandleRef holds this wrapper, the wrapper cannot be
  /// collected while a native call made with it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is stored by the base class and decides whether Dispose deletes the native object.
  /// The base receives the pointer after CSubtitleGraphicsMutableString_SWIGUpcast converts it,
  /// while swigCPtr keeps the unconverted value, so the two can differ.
  /// </summary>
  public CSubtitleGraphicsMutableString(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleGraphicsMutableString_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsMutableString obj) {
    // A null wrapper becomes a zero handle, so passing null to a native call hands it a null
    // pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both deleting. Once the first pass has
    // zeroed the handle, later passes skip the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the inherited field, and it is cleared before the delete. base.Dispose
          // therefore runs with it false and does not see this object as one it owns.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsMutableString(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose skip this block, and getCPtr returns a zero
        // pointer from then on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs whether or not the handle was already zero, so the base class's disposal always
      // takes place.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native string from a CString and owns it, so Dispose deletes it. A null string_
  /// sends a zero pointer. If the native side leaves an exception pending, it is thrown only after
  /// the wrapper has been built.
  /// </summary>
  public CSubtitleGraphicsMutableString(CString string_) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableString__SWIG_0(CString.getCPtr(string_)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native object from an existing CSubtitleGraphicsString, which is passed by
  /// the base pointer that CSubtitleGraphicsString.getCPtr returns.
  /// </summary>
  public CSubtitleGraphicsMutableString(CSubtitleGraphicsString string_) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableString__SWIG_1(CSubtitleGraphicsString.getCPtr(string_)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CString GetFontFamily() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontFamily(swigCPtr);
    // A zero pointer from the native side becomes null. Otherwise the new CString is marked true,
    // so it owns its native memory instead of borrowing it from this string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // ret is passed by reference, so the method returns whatever object AutoUpcast leaves in that
    // variable.
    CString.AutoUpcast(ref ret);
    // The check runs after ret has been built, so when it throws, the wrapped CString is dropped
    // and never reaches the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontFamily(CString family) {
    // A null family reaches the native setter as a zero pointer. Nothing on the C# side rejects
    // it.
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontFamily(swigCPtr, CString.getCPtr(family));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override double GetFontSize() {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetFontStretch takes the same two values in the same order, so values read here can be written
  /// back unchanged.
  /// </summary>
  public override void GetFontStretch(out double x, out double y) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontStretch(swigCPtr, out x, out y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFontStretch(double x, double y) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontStretch(swigCPtr, x, y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFontSize(double size) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontSize(swigCPtr, size);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.FontStyle GetFontStyle() {
    // The native int is cast straight to the enum. C# does not check such casts, so a number that
    // matches no FontStyle member is returned as it is.
    CSubtitleGraphicsString.FontStyle ret = (CSubtitleGraphicsString.FontStyle)ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontStyle(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontStyle(CSubtitleGraphicsString.FontStyle style) {
    // The native side receives the member's underlying int value, so the enum's numbering is the
    // contract between the two sides.
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontStyle(swigCPtr, (int)style);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.FontBaseline GetFontBaseline() {
    CSubtitleGraphicsString.FontBaseline ret = (CSubtitleGraphicsString.FontBaseline)ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontBaseline(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontBaseline(CSubtitleGraphicsString.FontBaseline baseline) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontBaseline(swigCPtr, (int)baseline);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override double GetFontKerning() {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontKerning(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontKerning(double kerning) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontKerning(swigCPtr, kerning);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The colour channels come back through the out parameters and a separate double is returned.
  /// SetFontOutline takes the same four channels followed by a size.
  /// </summary>
  public override double GetFontOutline(out byte red, out byte green, out byte blue, out byte alpha) {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontOutline(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each channel is a byte, so its range is 0 to 255. The size is forwarded without any check.
  /// </summary>
  public void SetFontOutline(byte red, byte green, byte blue, byte alpha, double size) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontOutline(swigCPtr, red, green, blue, alpha, size);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The order is top, bottom, left, right, not the clockwise top, right, bottom, left. SetPadding
  /// uses the same order, so values can be passed between the two directly.
  /// </summary>
  public override void GetPadding(out double top, out double bottom, out double left, out double right) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_GetPadding(swigCPtr, out top, out bottom, out left, out right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPadding(double top, double bottom, double left, double right) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetPadding(swigCPtr, top, bottom, left, right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetForegroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_GetForegroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All four channels are written in one call. To change only one, read the others with
  /// GetForegroundColor first.
  /// </summary>
  public void SetForegroundColor(byte red, byte green, byte blue, byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetForegroundColor(swigCPtr, red, green, blue, alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetBackgroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_GetBackgroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like SetForegroundColor: one call sets all four channels, each from 0 to 255.
  /// </summary>
  public void SetBackgroundColor(byte red, byte green, byte blue, byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetBackgroundColor(swigCPtr, red, green, blue, alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.TextAlignment GetTextAlignment() {
    CSubtitleGraphicsString.TextAlignment ret = (CSubtitleGraphicsString.TextAlignment)ModulePINVOKE.CSubtitleGraphicsMutableString_GetTextAlignment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is sent as its int. Any int cast to TextAlignment, even one with no named member, is
  /// forwarded unchanged.
  /// </summary>
  public void SetTextAlignment(CSubtitleGraphicsString.TextAlignment alignment) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetTextAlignment(swigCPtr, (int)alignment);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.TextJustification GetTextJustification() {
    CSubtitleGraphicsString.TextJustification ret = (CSubtitleGraphicsString.TextJustification)ModulePINVOKE.CSubtitleGraphicsMutableString_GetTextJustification(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextJustification(CSubtitleGraphicsString.TextJustification justification) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetTextJustification(swigCPtr, (int)justification);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.RubyReserve GetRubyReserve() {
    CSubtitleGraphicsString.RubyReserve ret = (CSubtitleGraphicsString.RubyReserve)ModulePINVOKE.CSubtitleGraphicsMutableString_GetRubyReserve(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRubyReserve(CSubtitleGraphicsString.RubyReserve rubyReserve) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetRubyReserve(swigCPtr, (int)rubyReserve);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.TextDirection GetTextDirection() {
    CSubtitleGraphicsString.TextDirection ret = (CSubtitleGraphicsString.TextDirection)ModulePINVOKE.CSubtitleGraphicsMutableString_GetTextDirection(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextDirection(CSubtitleGraphicsString.TextDirection direction) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetTextDirection(swigCPtr, (int)direction);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override double GetIndent() {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetIndent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndent(double indent) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetIndent(swigCPtr, indent);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.LineBreak GetLineBreak() {
    // The cast keeps whatever int the native side returns. A mode the enum does not name comes
    // back as that raw number.
    CSubtitleGraphicsString.LineBreak ret = (CSubtitleGraphicsString.LineBreak)ModulePINVOKE.CSubtitleGraphicsMutableString_GetLineBreak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineBreak(CSubtitleGraphicsString.LineBreak mode) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetLineBreak(swigCPtr, (int)mode);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override double GetLineHeight() {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetLineHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineHeight(double lineHeight) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetLineHeight(swigCPtr, lineHeight);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.EmbeddedTextProgression GetEmbeddedTextProgression() {
    CSubtitleGraphicsString.EmbeddedTextProgression ret = (CSubtitleGraphicsString.EmbeddedTextProgression)ModulePINVOKE.CSubtitleGraphicsMutableString_GetEmbeddedTextProgression(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEmbeddedTextProgression(CSubtitleGraphicsString.EmbeddedTextProgression progression) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetEmbeddedTextProgression(swigCPtr, (int)progression);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsString.Flags GetFlags() {
    // The cast keeps every bit of the native int, including combinations that match no single
    // Flags member, so test for individual bits rather than compare against one member.
    CSubtitleGraphicsString.Flags ret = (CSubtitleGraphicsString.Flags)ModulePINVOKE.CSubtitleGraphicsMutableString_GetFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlags(CSubtitleGraphicsString.Flags flags) {
    // The whole flags value is replaced. To change one bit, read the current value with GetFlags,
    // modify it, and write it back.
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFlags(swigCPtr, (int)flags);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All eight values come back together, in the same order SetDropShadow takes them, so a read can
  /// be written back unchanged.
  /// </summary>
  public override void GetDropShadow(out bool enabled, out byte red, out byte green, out byte blue, out byte alpha, out double angle, out double distance, out double blurRadius) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_GetDropShadow(swigCPtr, out enabled, out red, out green, out blue, out alpha, out angle, out distance, out blurRadius);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There is no setter for a single shadow property. To change one value, read the other seven
  /// with GetDropShadow and pass all eight here.
  /// </summary>
  public void SetDropShadow(bool enabled, byte red, byte green, byte blue, byte alpha, double angle, double distance, double blurRadius) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetDropShadow(swigCPtr, enabled, red, green, blue, alpha, angle, distance, blurRadius);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override double GetFontShear() {
    double ret = ModulePINVOKE.CSubtitleGraphicsMutableString_GetFontShear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontShear(double shear) {
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetFontShear(swigCPtr, shear);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CString GetTextEmphasis() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableString_GetTextEmphasis(swigCPtr);
    // Same wrapping as GetFontFamily. A zero pointer gives null, otherwise the result is a CString
    // that owns its native memory.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextEmphasis(CString emphasis) {
    // A null emphasis is sent as a zero pointer.
    ModulePINVOKE.CSubtitleGraphicsMutableString_SetTextEmphasis(swigCPtr, CString.getCPtr(emphasis));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
