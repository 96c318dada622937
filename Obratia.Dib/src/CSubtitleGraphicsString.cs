/*
 * Wraps one native subtitle text object and exposes its text, its list of annotations and its
 * rendering attributes to managed code. Every instance member passes the native pointer held in
 * swigCPtr to a ModulePINVOKE entry point. Each member then checks the pending-exception flag, so
 * a native error surfaces as a managed exception before any result is returned. The wrapper's
 * state is swigCPtr plus swigCMemOwn. Dispose or the finalizer deletes the native object only when
 * the wrapper owns it, and afterwards the handle is zero, so later calls hand a null pointer to
 * native code. Static members query font families without needing an instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/** <summary>Container for subtitle graphics string data</summary>
 */
public class CSubtitleGraphicsString : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the length
  /// of each native call, so the finalizer cannot delete the object in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native object; Dispose clears it
  /// before deleting, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without any native call; cMemoryOwn alone decides whether Dispose
  /// will delete it.
  /// </summary>
  public CSubtitleGraphicsString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// this line throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleGraphicsString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, so an owned native object is still deleted, though on
  /// the finalizer thread.
  /// </summary>
  ~CSubtitleGraphicsString() {
    Dispose(false);
  }

  /// <summary>
  /// Finalization is suppressed after the release; a second Dispose does nothing because the handle
  /// is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the zero check, the delete and the reset one step against a concurrent
    // Dispose on the same wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsString(swigCPtr);
        }
        // The handle is reset whether or not the wrapper owned the object, so after Dispose every
        // member passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation hidden from editor completion; the native side converts the
  /// raw handle to its CObject view, and the result is tied to this wrapper to keep it reachable.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleGraphicsString_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

/**<summary>The FontFamily that identifies monospaced sans-serif fonts</summary>
 */
  public static string FontFamily_MonospaceSansSerif {
    // Each read of this and the four sibling properties crosses into native code and builds a
    // fresh managed string; nothing is cached.
    get {
      string ret = ModulePINVOKE.CSubtitleGraphicsString_FontFamily_MonospaceSansSerif_get();
      // The native side records an error instead of unwinding; checking right after the call turns
      // it into a managed exception here, and without the check the caller would get whatever
      // value came back with no error reported.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**<summary>The FontFamily that identifies monospaced serif fonts</summary>
 */
  public static string FontFamily_MonospaceSerif {
    get {
      string ret = ModulePINVOKE.CSubtitleGraphicsString_FontFamily_MonospaceSerif_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**<summary>The FontFamily that identifies proportional sans-serif fonts</summary>
 */
  public static string FontFamily_ProportionalSansSerif {
    get {
      string ret = ModulePINVOKE.CSubtitleGraphicsString_FontFamily_ProportionalSansSerif_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**<summary>The FontFamily that identifies proportional serif fonts</summary>
 */
  public static string FontFamily_ProportionalSerif {
    get {
      string ret = ModulePINVOKE.CSubtitleGraphicsString_FontFamily_ProportionalSerif_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/**<summary>The FontFamily that identifies casual fonts</summary>
 */
  public static string FontFamily_Casual {
    get {
      string ret = ModulePINVOKE.CSubtitleGraphicsString_FontFamily_Casual_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/** <summary>Retrieve the string</summary>
 */
  public CString GetString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetString(swigCPtr);
    // A zero pointer becomes null; otherwise the CString wrapper is created with the ownership
    // flag set, so the caller's wrapper answers for the native string it received.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast takes ret by ref and so can swap in another wrapper; it runs before the exception
    // check, so on failure the wrapper just built is left to its finalizer.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/** <summary>Set the string</summary>
 */
  public void SetString(CString string_) {
    // A null argument reaches native code as a zero handle through getCPtr.
    ModulePINVOKE.CSubtitleGraphicsString_SetString(swigCPtr, CString.getCPtr(string_));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/** <summary>Retrieve a list of formatting annotations</summary>
 * <remarks>Annotations include Ruby strings</remarks>
 */
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t GetAnnotations() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetAnnotations(swigCPtr);
    // Unlike the CString results, this wrapper is built with the ownership flag false.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/** <summary>Add an annotation to the string</summary>
 * <remarks>Annotations include Ruby strings</remarks>
 */
  public void AddAnnotation(CSubtitleGraphicsStringAnnotation arg0) {
    // Only the annotation's handle is passed; the annotation wrapper keeps its own ownership flag,
    // which this call leaves unchanged.
    ModulePINVOKE.CSubtitleGraphicsString_AddAnnotation(swigCPtr, CSubtitleGraphicsStringAnnotation.getCPtr(arg0));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CString GetFontFamily() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetFontFamily(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetFontSize() {
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetFontSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetFontStretch(out double x, out double y) {
    // Both stretch factors come back from a single native call through the out parameters.
    ModulePINVOKE.CSubtitleGraphicsString_GetFontStretch(swigCPtr, out x, out y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CSubtitleGraphicsString.FontStyle GetFontStyle() {
    // The int-to-enum cast does not validate, so a combination such as Bold|Italic arrives as
    // (FontStyle)3, which has no named member.
    CSubtitleGraphicsString.FontStyle ret = (CSubtitleGraphicsString.FontStyle)ModulePINVOKE.CSubtitleGraphicsString_GetFontStyle(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.FontBaseline GetFontBaseline() {
    CSubtitleGraphicsString.FontBaseline ret = (CSubtitleGraphicsString.FontBaseline)ModulePINVOKE.CSubtitleGraphicsString_GetFontBaseline(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetFontKerning() {
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetFontKerning(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetFontOutline(out byte red, out byte green, out byte blue, out byte alpha) {
    // One call returns the outline as a double and fills the outline colour as four bytes, each in
    // 0–255 by type range.
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetFontOutline(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetForegroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsString_GetForegroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetBackgroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsString_GetBackgroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetPadding(out double top, out double bottom, out double left, out double right) {
    ModulePINVOKE.CSubtitleGraphicsString_GetPadding(swigCPtr, out top, out bottom, out left, out right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CSubtitleGraphicsString.TextAlignment GetTextAlignment() {
    CSubtitleGraphicsString.TextAlignment ret = (CSubtitleGraphicsString.TextAlignment)ModulePINVOKE.CSubtitleGraphicsString_GetTextAlignment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.TextJustification GetTextJustification() {
    CSubtitleGraphicsString.TextJustification ret = (CSubtitleGraphicsString.TextJustification)ModulePINVOKE.CSubtitleGraphicsString_GetTextJustification(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.RubyReserve GetRubyReserve() {
    CSubtitleGraphicsString.RubyReserve ret = (CSubtitleGraphicsString.RubyReserve)ModulePINVOKE.CSubtitleGraphicsString_GetRubyReserve(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.TextDirection GetTextDirection() {
    CSubtitleGraphicsString.TextDirection ret = (CSubtitleGraphicsString.TextDirection)ModulePINVOKE.CSubtitleGraphicsString_GetTextDirection(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetIndent() {
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetIndent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.LineBreak GetLineBreak() {
    CSubtitleGraphicsString.LineBreak ret = (CSubtitleGraphicsString.LineBreak)ModulePINVOKE.CSubtitleGraphicsString_GetLineBreak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetLineHeight() {
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetLineHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.EmbeddedTextProgression GetEmbeddedTextProgression() {
    CSubtitleGraphicsString.EmbeddedTextProgression ret = (CSubtitleGraphicsString.EmbeddedTextProgression)ModulePINVOKE.CSubtitleGraphicsString_GetEmbeddedTextProgression(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString.Flags GetFlags() {
    // A combination such as Forced|XDS arrives as (Flags)5, so test individual bits with bitwise
    // AND rather than comparing for equality.
    CSubtitleGraphicsString.Flags ret = (CSubtitleGraphicsString.Flags)ModulePINVOKE.CSubtitleGraphicsString_GetFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetDropShadow(out bool enabled, out byte red, out byte green, out byte blue, out byte alpha, out double angle, out double distance, out double blurRadius) {
    // Eight results come back from one native call: the enabled flag, four colour bytes, and the
    // angle, distance and blur radius doubles.
    ModulePINVOKE.CSubtitleGraphicsString_GetDropShadow(swigCPtr, out enabled, out red, out green, out blue, out alpha, out angle, out distance, out blurRadius);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetFontShear() {
    double ret = ModulePINVOKE.CSubtitleGraphicsString_GetFontShear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetTextEmphasis() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetTextEmphasis(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsBitmap GetBitmap() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetBitmap(swigCPtr);
    // A zero pointer yields null; the bitmap wrapper is built with the ownership flag false, in
    // contrast with the CString results.
    CSubtitleGraphicsBitmap ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsBitmap(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/** <summary>Get canonical font description</summary>
 */
  public static CString GetCanonicalFont(CString fontDescription) {
    // Static, so no instance handle is used; a null description is passed as a zero handle, and
    // the result is wrapped with ownership like GetString.
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_GetCanonicalFont(CString.getCPtr(fontDescription));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/** <summary>Answers whether or not the given font family is monospace</summary>
 */
  public static bool IsMonospaceFont(CString fontFamily) {
    // Static query; a null family name reaches native code as a zero handle.
    bool ret = ModulePINVOKE.CSubtitleGraphicsString_IsMonospaceFont(CString.getCPtr(fontFamily));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as an unsigned value, the same type that IsType takes.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsString_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsString_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This has the same signature as object.GetHashCode but is declared virtual without override, so
  /// it hides that method; code holding this object as object gets object's hash, not the native
  /// one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsString_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returning CString makes this a separate method from object.ToString, so string formatting of
  /// this object still uses object.ToString.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsString_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences only forward to native code; none of them touches
  /// swigCMemOwn, so they do not change what Dispose does.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsString_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleGraphicsString_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsString_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every enum below crosses the boundary by its integer value through casts, so renumbering a
  /// member changes which native value maps to it.
  /// </summary>
  public enum EmbeddedTextProgression {
    EmbeddedTextProgression_Natural = 0,
    EmbeddedTextProgression_Horizontal = 1,
    EmbeddedTextProgression_Digits = 2
  }

  /// <summary>
  /// Values are distinct bits, so native code can report several at once as their bitwise OR.
  /// </summary>
  public enum Flags {
    Flag_None = 0,
    Flag_Forced = 1,
    Flag_Secondary = 2,
    Flag_XDS = 4
  }

  /// <summary>
  /// Signed, with subscript at -1, normal at 0 and superscript at 1.
  /// </summary>
  public enum FontBaseline {
    FontBaseline_Subscript = -1,
    FontBaseline_Normal = 0,
    FontBaseline_Superscript = 1
  }

  /// <summary>
  /// Bit values, with 0 meaning no style bits; for example, Bold|Underline is 5.
  /// </summary>
  public enum FontStyle {
    FontStyle_Normal = 0,
    FontStyle_Bold = 1,
    FontStyle_Italic = 2,
    FontStyle_Underline = 4,
    FontStyle_Strikethrough = 8
  }

  public enum LineBreak {
    LineBreak_None = 0,
    LineBreak_WordWrap = 1,
    LineBreak_CharacterWrap = 2
  }

  /// <summary>
  /// Both (3) equals Before|After numerically, while Outside (4) is a separate value.
  /// </summary>
  public enum RubyReserve {
    RubyReserve_None = 0,
    RubyReserve_Before = 1,
    RubyReserve_After = 2,
    RubyReserve_Both = 3,
    RubyReserve_Outside = 4
  }

  public enum TextAlignment {
    TextAlignment_Left = 0,
    TextAlignment_Right = 1,
    TextAlignment_Center = 2
  }

  public enum TextDirection {
    TextDirection_Natural = 0,
    TextDirection_LeftToRightEmbedded = 1,
    TextDirection_RightToLeftEmbedded = 2,
    TextDirection_LeftToRightOverride = 3,
    TextDirection_RightToLeftOverride = 4
  }

  public enum TextJustification {
    TextJustification_Auto = 0,
    TextJustification_Start = 1,
    TextJustification_Center = 2,
    TextJustification_End = 3,
    TextJustification_Full = 4
  }

  public enum ColorOverrideMode {
    ColorOverrideMode_All = 0,
    ColorOverrideMode_Opaque = 1,
    ColorOverrideMode_Transparent = 2
  }
}
}
