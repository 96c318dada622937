/*
 * Wraps one native annotation that can be attached to a subtitle string and holds a piece of text,
 * an annotation type, a position and a ruby alignment. Instances are built either from a type and
 * text or as a native copy of another annotation, and the wrapper owns the native object in both
 * cases. Getters and setters cross into native code one value at a time, and enums travel as ints
 * in both directions. Ownership, disposal and the pending-exception check follow the same pattern
 * as CSubtitleGraphicsString.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/** <summary>Annotation for CSubtitleGraphicsString</summary>
 */
public class CSubtitleGraphicsStringAnnotation : CObject, IDisposable {
  /// <summary>
  /// Native pointer, reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by both public constructors, so Dispose deletes native objects created here.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleGraphicsStringAnnotation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle for native calls.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleGraphicsStringAnnotation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleGraphicsStringAnnotation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears ownership before deleting and resets the handle afterwards, all under the lock, so a
  /// repeated Dispose or a later finalizer does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsStringAnnotation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleGraphicsStringAnnotation_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The native constructor runs inside this(...) before the body, with ownership set; if an
  /// exception is pending, the constructor throws after the wrapper already holds the pointer, and
  /// only the finalizer will then delete it.
  /// </summary>
  public CSubtitleGraphicsStringAnnotation(CSubtitleGraphicsStringAnnotation.AnnotationType arg0, CString arg1) : this(ModulePINVOKE.new_CSubtitleGraphicsStringAnnotation__SWIG_0((int)arg0, CString.getCPtr(arg1)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native copy that this wrapper owns separately from arg0; a null arg0 is passed as a
  /// zero handle.
  /// </summary>
  public CSubtitleGraphicsStringAnnotation(CSubtitleGraphicsStringAnnotation arg0) : this(ModulePINVOKE.new_CSubtitleGraphicsStringAnnotation__SWIG_1(CSubtitleGraphicsStringAnnotation.getCPtr(arg0)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetString(swigCPtr);
    // A zero pointer becomes null; otherwise the returned CString wrapper owns its native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetString(CString arg0) {
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_SetString(swigCPtr, CString.getCPtr(arg0));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleGraphicsStringAnnotation.AnnotationType GetAnnotationType() {
    CSubtitleGraphicsStringAnnotation.AnnotationType ret = (CSubtitleGraphicsStringAnnotation.AnnotationType)ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetAnnotationType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAnnotationType(CSubtitleGraphicsStringAnnotation.AnnotationType arg0) {
    // The enum is cast to int unchecked, so an unnamed value such as (AnnotationType)7 also
    // reaches native code.
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_SetAnnotationType(swigCPtr, (int)arg0);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleGraphicsStringAnnotation.Position GetPosition() {
    CSubtitleGraphicsStringAnnotation.Position ret = (CSubtitleGraphicsStringAnnotation.Position)ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPosition(CSubtitleGraphicsStringAnnotation.Position arg0) {
    // Same unchecked int conversion as SetAnnotationType; GetPosition casts back without
    // validation.
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_SetPosition(swigCPtr, (int)arg0);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleGraphicsStringAnnotation.RubyAlign GetRubyAlign() {
    CSubtitleGraphicsStringAnnotation.RubyAlign ret = (CSubtitleGraphicsStringAnnotation.RubyAlign)ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetRubyAlign(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRubyAlign(CSubtitleGraphicsStringAnnotation.RubyAlign arg0) {
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_SetRubyAlign(swigCPtr, (int)arg0);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode rather than overriding it, so hashing through an object reference
  /// ignores the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString, so it is a different method from object.ToString.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release leave swigCMemOwn untouched, so they do not change whether Dispose
  /// deletes.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleGraphicsStringAnnotation_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsStringAnnotation_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values cross the boundary as ints through the casts above, so renumbering changes their
  /// native meaning.
  /// </summary>
  public enum AnnotationType {
    AnnotationType_None = 0,
    AnnotationType_Ruby = 1
  }

  public enum Position {
    Position_Default = 0,
    Position_Before = 1,
    Position_After = 2,
    Position_Outside = 3
  }

  /// <summary>
  /// Sequential values from 0 to 6, not bits, so compare them for equality.
  /// </summary>
  public enum RubyAlign {
    RubyAlign_Default = 0,
    RubyAlign_Center = 1,
    RubyAlign_Start = 2,
    RubyAlign_End = 3,
    RubyAlign_SpaceAround = 4,
    RubyAlign_SpaceBetween = 5,
    RubyAlign_WithBase = 6
  }
}
}
