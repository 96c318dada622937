/*
 * Wraps a native CA72C708UserData object as a CA72UserData subclass. It adds construction from a
 * CA53C708UserData, getting and setting a CA53C708UserData, Attach overloads for
 * CMpegAvcAccessUnit and CMpegHevcAccessUnit, merge, extract and properties. Most methods forward
 * the stored handle to a ModulePINVOKE entry point, then rethrow any exception the native side
 * left pending. Returned pointers get new wrappers with ownership set, and a zero pointer becomes
 * null. Out values pass through a zeroed pointer-sized unmanaged slot that a finally block reads
 * and frees.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CA72C708UserData : CA72UserData {
  /// <summary>
  /// Native handle as this class sees it. The base chain receives the upcast pointer instead, and
  /// Dispose sets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native object; with false, it only drops the handle.
  /// </summary>
  public CA72C708UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CA72C708UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, so optional arguments reach native calls as null pointers.
  /// </summary>
  public static HandleRef getCPtr(CA72C708UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the instance lock, ownership is cleared before the native delete and the handle is
  /// zeroed after it. Repeated calls therefore never delete twice here, and they still reach
  /// base.Dispose.
  /// </summary>
  protected override void Dispose (bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CA72C708UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so calling it after each wrap of this type leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CA72C708UserData dibObject) { }

  /// <summary>
  /// No native type check is made, so the caller must know the CObject really is this class. Null
  /// gives null, and the result owns its pointer.
  /// </summary>
  public static CA72C708UserData Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire(); // Must do this to preserve contract w/r/t memory management.
    CA72C708UserData ret = new CA72C708UserData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Get an object that can be used to query a common dictionary of debug properties,
  /// keyed by strings.&lt;br>
  /// To use this in the debugger window, run the program within Visual Studio, set a 
  /// breakpoint in some code, and track down the debug properties object. If 'dstObject'
  /// is the object of interest, try 'dstObject.DebugProperties' and then press the '+' button
  /// next to each object in the watch window until you reach the item of interest. If the 
  /// item of interest is the 'value' field of a dictionary entry, you may need to expand 
  /// this further (double-click on 'value' next to the magnifying glass icon to open up the
  /// 'Quick Watch' window.)
  /// </summary>
	public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Builds a new native object from another instance of this class; a null element goes through as
  /// a zero handle.
  /// </summary>
  public CA72C708UserData(CA72C708UserData element) : this(ModulePINVOKE.new_CA72C708UserData__SWIG_0(CA72C708UserData.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CA72C708UserData() : this(ModulePINVOKE.new_CA72C708UserData__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from a CA53C708UserData rather than from this class. The result is
  /// wrapped with ownership set before any pending exception is rethrown.
  /// </summary>
  public CA72C708UserData(CA53C708UserData element) : this(ModulePINVOKE.new_CA72C708UserData__SWIG_2(CA53C708UserData.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CA72C708UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the returned CA53C708UserData wrapper is built with
  /// ownership set.
  /// </summary>
  public CA53C708UserData GetA53C708UserData() {
    IntPtr cPtr = ModulePINVOKE.CA72C708UserData_GetA53C708UserData(swigCPtr);
    CA53C708UserData ret = (cPtr == IntPtr.Zero) ? null : new CA53C708UserData(cPtr, true);
    CA53C708UserData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element reaches the native setter as a zero handle. The outcome is reported through the
  /// Result, and an exception is thrown only if one is pending.
  /// </summary>
  public Result SetA53C708UserData(CA53C708UserData element) {
    Result ret = new Result(ModulePINVOKE.CA72C708UserData_SetA53C708UserData(swigCPtr, CA53C708UserData.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CA72C708UserData_Insert__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The slot is zeroed so that element stays null when the native call writes no pointer for the
  /// requested type.
  /// </summary>
  public override Result Extract(uint type, out CMetadataElement element) {
    IntPtr swig_ptrTo_element = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_element_ref = new HandleRef(null, swig_ptrTo_element);
    Marshal.WriteIntPtr(swig_ptrTo_element, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA72C708UserData_Extract__SWIG_0(swigCPtr, type, swig_ptrTo_element_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTo_element);
      Marshal.FreeHGlobal(swig_ptrTo_element);
      if (cPtr == IntPtr.Zero) {
        element = null;
      } else {
        element = new CMetadataElement(cPtr, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// There is one Attach overload per access-unit class: this one takes CMpegAvcAccessUnit and the
  /// next takes CMpegHevcAccessUnit, each with its own native entry.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CA72C708UserData_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CA72C708UserData_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot steps as Extract: zero the slot, make the call, then read, free and wrap in the
  /// finally block. Merged is null when nothing is written.
  /// </summary>
  public override Result Merge(CMetadataElement element, out CMetadataElement merged) {
    IntPtr swig_ptrTo_merged = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_merged_ref = new HandleRef(null, swig_ptrTo_merged);
    Marshal.WriteIntPtr(swig_ptrTo_merged, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA72C708UserData_Merge__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element), swig_ptrTo_merged_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTo_merged);
      Marshal.FreeHGlobal(swig_ptrTo_merged);
      if (cPtr == IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CMetadataElement(cPtr, true);
        CMetadataElement.AutoUpcast(ref merged);
      }
    }
  }

  /// <summary>
  /// Typed overload that takes and returns this class and calls the second native merge entry; a
  /// null element goes through as a zero handle.
  /// </summary>
  public Result Merge(CA72C708UserData element, out CA72C708UserData merged) {
    IntPtr swig_ptrTo_merged = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_merged_ref = new HandleRef(null, swig_ptrTo_merged);
    Marshal.WriteIntPtr(swig_ptrTo_merged, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA72C708UserData_Merge__SWIG_1(swigCPtr, CA72C708UserData.getCPtr(element), swig_ptrTo_merged_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTo_merged);
      Marshal.FreeHGlobal(swig_ptrTo_merged);
      if (cPtr == IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CA72C708UserData(cPtr, true);
        CA72C708UserData.AutoUpcast(ref merged);
      }
    }
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CA72C708UserData_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CA72C708UserData_Type_get();

  /// <summary>
  /// Three message sizes, named by frame rate, are read once from the native library at class
  /// initialisation; their values are held only on the native side.
  /// </summary>
  public readonly static int MessageSize60Fps = ModulePINVOKE.CA72C708UserData_MessageSize60Fps_get();

  public readonly static int MessageSize30Fps = ModulePINVOKE.CA72C708UserData_MessageSize30Fps_get();

  public readonly static int MessageSize24Fps = ModulePINVOKE.CA72C708UserData_MessageSize24Fps_get();
}

}
