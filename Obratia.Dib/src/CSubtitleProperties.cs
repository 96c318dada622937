/*
 * Wraps a native subtitle properties object on top of CMediaProperties, exposing frame duration,
 * frame rate and a descriptive property set. An instance can be created with defaults or as a copy
 * of another. Ownership and disposal follow the same order as the indexer wrapper: derived object
 * first, then base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleProperties : CMediaProperties {
  private HandleRef swigCPtr;

  public CSubtitleProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CSubtitleProperties dibObject) {
  }

  public static CSubtitleProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSubtitleProperties ret = new CSubtitleProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialised. It can be passed to IsType to
  /// test whether an object is subtitle properties.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSubtitleProperties_Type_get();

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Copy constructor. Native code builds a new object from properties (a zero handle if null), and
  /// this wrapper owns it.
  /// </summary>
  public CSubtitleProperties(CSubtitleProperties properties) : this(ModulePINVOKE.new_CSubtitleProperties__SWIG_2(CSubtitleProperties.getCPtr(properties)), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleProperties() : this(ModulePINVOKE.new_CSubtitleProperties__SWIG_3(), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleProperties_IsType(swigCPtr, type);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CSubtitleProperties_GetFrameDuration(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the getter, the setter reports its outcome through an owned Result. Only a pending
  /// native exception throws.
  /// </summary>
  public Result SetFrameDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleProperties_SetFrameDuration(swigCPtr, value), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Rational64 wraps a native value and is marked as owned.
  /// </summary>
  public Rational64 GetFrameRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CSubtitleProperties_GetFrameRate(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method. A zero pointer gives null; otherwise the result is an owned
  /// CProperties.
  /// </summary>
  public new CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleProperties_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
