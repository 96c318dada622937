/*
 * Wraps a native face-detection analysis element whose content is an array of face rectangles,
 * overriding the length, read, write and property methods of CAnalysisElement. It can be created
 * empty or from an existing native array of FaceBounds. GetFaceBounds returns a non-owning view of
 * that array. The nested FaceBounds class wraps one rectangle, and each of its four coordinates is
 * a property that reads or writes the native struct directly, so a change is visible to native
 * code at once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CFaceDetectionAnalysis : CAnalysisElement {
  /// <summary>
  /// Pointer of this derived type; the base keeps the version converted by
  /// CFaceDetectionAnalysis_SWIGUpcast.
  /// </summary>
  private new HandleRef swigCPtr;

  public CFaceDetectionAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CFaceDetectionAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CFaceDetectionAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees this level first if owned and clears the inherited ownership flag so the base does not
  /// act on it. It zeroes the handle so repeat calls do nothing, then disposes the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFaceDetectionAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CFaceDetectionAnalysis dibObject)
  {
  }

  /// <summary>
  /// Adds a reference to the source before wrapping its interface pointer as an owned wrapper; null
  /// input returns null.
  /// </summary>
  public static CFaceDetectionAnalysis Upcast(CObject dibObject)
  {
     if(dibObject == null) return null;
     dibObject.Acquire();
     CFaceDetectionAnalysis rc = new CFaceDetectionAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
     AutoUpcast(ref rc);
     return rc;
  }

  public object DebugProperties 
  {
     get { return Module.DebugProperties.Create(this); }
  }

  public CFaceDetectionAnalysis() : this(ModulePINVOKE.new_CFaceDetectionAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the array's native pointer is passed, and the caller's wrapper keeps its own ownership
  /// state unchanged.
  /// </summary>
  public CFaceDetectionAnalysis(SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t faceBounds) : this(ModulePINVOKE.new_CFaceDetectionAnalysis__SWIG_1(SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t.getCPtr(faceBounds)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t GetFaceBounds() {
    IntPtr cPtr = ModulePINVOKE.CFaceDetectionAnalysis_GetFaceBounds(swigCPtr);
    // Wrapped with ownership false, so disposing the returned array wrapper leaves the native
    // array untouched; the result is null when native code returns no pointer.
    SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override that sends length, read and write to the face-detection native implementation rather
  /// than the base one.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CFaceDetectionAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CFaceDetectionAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CFaceDetectionAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CFaceDetectionAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CFaceDetectionAnalysis_Type_get();

  /// <summary>
  /// One rectangle. It owns its native struct when built by the parameterless constructor, which
  /// allocates one, or when wrapped with cMemoryOwn true.
  /// </summary>
  public class FaceBounds : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public FaceBounds(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(FaceBounds obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees an owned struct that was never disposed; Dispose suppresses this finalizer once it has
    /// run.
    /// </summary>
    ~FaceBounds() {
       Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CFaceDetectionAnalysis_FaceBounds(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each get and set crosses into native code, so read a coordinate into a local when it is used
    /// repeatedly.
    /// </summary>
    public int left {
      set {
        ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_left_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_left_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int top {
      set {
        ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_top_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_top_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int right {
      set {
        ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_right_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_right_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int bottom {
      set {
        ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_bottom_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CFaceDetectionAnalysis_FaceBounds_bottom_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public FaceBounds() : this(ModulePINVOKE.new_CFaceDetectionAnalysis_FaceBounds(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
}
