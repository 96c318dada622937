/*
 * Wraps a native colour-levels analysis element that collects outliers, each made of a component,
 * a value and a location. It can report its length, read itself from a binary reader and write
 * itself to a binary writer. The constructor hands the base class an upcast pointer while keeping
 * its own, and disposal deletes this level before delegating to the base. Outliers go in through
 * either AddOutlier overload and come back through GetOutliers as an owned enumerator, or through
 * the outliers property as a non-owning list handle.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CColorLevelsAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the pointer converted by CColorLevelsAnalysis_SWIGUpcast, while swigCPtr
  /// keeps the unconverted one that every call in this class uses.
  /// </summary>
  public CColorLevelsAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CColorLevelsAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CColorLevelsAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn belongs to the base class; clearing it here, before base.Dispose runs, means
        // the base sees the object as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CColorLevelsAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock, even when this level's handle was already zero, so the base level
      // always gets its turn to clear its own pointer.
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CColorLevelsAnalysis dibObject) {
  }

  public static new CColorLevelsAnalysis Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CColorLevelsAnalysis up = new CColorLevelsAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t outliers {
    set {
      ModulePINVOKE.CColorLevelsAnalysis_outliers_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CColorLevelsAnalysis_outliers_get(swigCPtr);
      // Wrapped with ownership false, so disposing the returned handle never deletes the list.
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper; the pending-exception check runs only after
  /// the wrapper has been built.
  /// </summary>
  public CColorLevelsAnalysis() : this(ModulePINVOKE.new_CColorLevelsAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CColorLevelsAnalysisOutlierEnumerator GetOutliers() {
    IntPtr cPtr = ModulePINVOKE.CColorLevelsAnalysis_GetOutliers(swigCPtr);
    // The enumerator is owned by the caller, and a zero pointer gives null. The enumerator keeps
    // its own cursor, separate from this object.
    CColorLevelsAnalysisOutlierEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CColorLevelsAnalysisOutlierEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddOutlier(CColorLevelsAnalysisOutlier outlier) {
    // A null outlier is passed as a zero handle by getCPtr.
    ModulePINVOKE.CColorLevelsAnalysis_AddOutlier__SWIG_0(swigCPtr, CColorLevelsAnalysisOutlier.getCPtr(outlier));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddOutlier(int component, int value, Point32 location) {
    // Hands the three parts straight to native instead of building a CColorLevelsAnalysisOutlier
    // wrapper first.
    ModulePINVOKE.CColorLevelsAnalysis_AddOutlier__SWIG_1(swigCPtr, component, value, Point32.getCPtr(location));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CColorLevelsAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CColorLevelsAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CColorLevelsAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CColorLevelsAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native once, when the class is first initialised, and shared by every instance.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CColorLevelsAnalysis_Type_get();
}

}
