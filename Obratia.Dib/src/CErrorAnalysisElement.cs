/*
 * Wraps a single native error record: an integer category and an optional description, with access
 * to its length and to reading and writing it. The three constructors differ only in which
 * arguments reach native code. The category values are the static fields at the end, which are
 * fetched from native code. Instances are collected by CErrorAnalysis.AddError and handed back one
 * at a time by CErrorAnalysisElementEnumerator.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CErrorAnalysisElement : CProperties {
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// for its own native calls.
  /// </summary>
  public CErrorAnalysisElement(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CErrorAnalysisElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CErrorAnalysisElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes here only if owned and clears the inherited ownership flag so the base does not act on
  /// it again. It then zeroes the handle and calls base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CErrorAnalysisElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CErrorAnalysisElement dibObject)
  {
  }

  public static CErrorAnalysisElement Upcast(CObject dibObject)
  {
     if(dibObject == null) return null;
     dibObject.Acquire();
     CErrorAnalysisElement rc = new CErrorAnalysisElement(dibObject.GetInterfaceCPtr().Handle, true);
     AutoUpcast(ref rc);
     return rc;
  }

  public object DebugProperties 
  {
     get { return Module.DebugProperties.Create(this); }
  }

  public CErrorAnalysisElement(int category, CString description) : this(ModulePINVOKE.new_CErrorAnalysisElement__SWIG_0(category, CString.getCPtr(description)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CErrorAnalysisElement(int category) : this(ModulePINVOKE.new_CErrorAnalysisElement__SWIG_1(category), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CErrorAnalysisElement() : this(ModulePINVOKE.new_CErrorAnalysisElement__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning CString wrapper, or null when native code returns no pointer;
  /// dispose it separately from this element.
  /// </summary>
  public CString GetDescription() {
    IntPtr cPtr = ModulePINVOKE.CErrorAnalysisElement_GetDescription(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value matches one of the Unknown, Decoder or Reader fields when compared against them, not
  /// against fixed numbers.
  /// </summary>
  public int GetCategory() {
    int ret = ModulePINVOKE.CErrorAnalysisElement_GetCategory(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CErrorAnalysisElement_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CErrorAnalysisElement_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CErrorAnalysisElement_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Category codes are fetched from native code at class initialization rather than written as
  /// literals, so the managed values always equal the native ones.
  /// </summary>
  public readonly static int Unknown = ModulePINVOKE.CErrorAnalysisElement_Unknown_get();
  public readonly static int Decoder = ModulePINVOKE.CErrorAnalysisElement_Decoder_get();
  public readonly static int Reader = ModulePINVOKE.CErrorAnalysisElement_Reader_get();

}

}
