/*
 * Wraps a native CA53C708UserData object so managed code can create, copy, merge, extract from,
 * read, write and query it as a CA53UserData subclass. Most methods pass the stored handle to a
 * ModulePINVOKE entry point, then rethrow any exception the native side left pending through
 * SWIGPendingException. Native pointers that come back get new wrappers with ownership set, and a
 * zero pointer becomes null. Out values travel through a pointer-sized unmanaged slot that is
 * zeroed before the call and then read and freed. Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CA53C708UserData : CA53UserData {
  /// <summary>
  /// Handle to the native object as this class sees it. The base class gets the pointer produced by
  /// the upcast call instead, and Dispose sets this handle to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true, this wrapper deletes the native object in Dispose; with false, it leaves
  /// that to whoever owns it.
  /// </summary>
  public CA53C708UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CA53C708UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is how null arguments such as
  /// SetC708Metadata(null) reach the native side.
  /// </summary>
  public static HandleRef getCPtr(CA53C708UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two Dispose calls from both deleting. The ownership flag is cleared before the
  /// delete and the handle is zeroed after it, so a second call finds a zero handle and goes
  /// straight to base.Dispose.
  /// </summary>
  protected override void Dispose (bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CA53C708UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CA53C708UserData dibObject) { }

  /// <summary>
  /// Rewraps the interface pointer of any CObject as this type without checking its native type, so
  /// the caller must already know it matches. Null in gives null out, and the result owns its
  /// pointer.
  /// </summary>
  public static CA53C708UserData Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire(); // Must do this to preserve contract w/r/t memory management.
    CA53C708UserData ret = new CA53C708UserData(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// A null element is passed on as a zero handle. The native result is wrapped with ownership set
  /// before any pending exception is rethrown.
  /// </summary>
  public CA53C708UserData(CA53C708UserData element) : this(ModulePINVOKE.new_CA53C708UserData__SWIG_0(CA53C708UserData.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CA53C708UserData() : this(ModulePINVOKE.new_CA53C708UserData__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CA53C708UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CC708Metadata GetC708Metadata() {
    // A zero pointer gives null. Otherwise a CC708Metadata wrapper is built with ownership set,
    // and only after that is a pending exception checked.
    IntPtr cPtr = ModulePINVOKE.CA53C708UserData_GetC708Metadata(swigCPtr);
    CC708Metadata ret = (cPtr == IntPtr.Zero) ? null : new CC708Metadata(cPtr, true);
    CC708Metadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetC708Metadata(CC708Metadata element) {
    Result ret = new Result(ModulePINVOKE.CA53C708UserData_SetC708Metadata(swigCPtr, CC708Metadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CA53C708UserData_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Merge(CMetadataElement element, out CMetadataElement merged) {
    // Pointer-sized unmanaged slot for the native out value. It is zeroed first, so if the native
    // call writes nothing the slot still reads 0 and merged comes out null.
    IntPtr swig_ptrTo_merged = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_merged_ref = new HandleRef(null, swig_ptrTo_merged);
    Marshal.WriteIntPtr(swig_ptrTo_merged, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA53C708UserData_Merge__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element), swig_ptrTo_merged_ref), true);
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
  /// Uses the same slot handling as the CMetadataElement overload, but is typed to this class on
  /// both sides and calls the second native merge entry.
  /// </summary>
  public Result Merge(CA53C708UserData element, out CA53C708UserData merged) {
    IntPtr swig_ptrTo_merged = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_merged_ref = new HandleRef(null, swig_ptrTo_merged);
    Marshal.WriteIntPtr(swig_ptrTo_merged, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA53C708UserData_Merge__SWIG_1(swigCPtr, CA53C708UserData.getCPtr(element), swig_ptrTo_merged_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTo_merged);
      Marshal.FreeHGlobal(swig_ptrTo_merged);
      if (cPtr == IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CA53C708UserData(cPtr, true);
        CA53C708UserData.AutoUpcast(ref merged);
      }
    }
  }

  /// <summary>
  /// Asks the native object for an element matching type and hands it back through the same zeroed
  /// slot; element is null when no pointer is written.
  /// </summary>
  public override Result Extract(uint type, out CMetadataElement element) {
    IntPtr swig_ptrTo_element = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_element_ref = new HandleRef(null, swig_ptrTo_element);
    Marshal.WriteIntPtr(swig_ptrTo_element, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA53C708UserData_Extract(swigCPtr, type, swig_ptrTo_element_ref), true);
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

  public override int GetLength() {
    int ret = ModulePINVOKE.CA53C708UserData_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CA53C708UserData_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CA53C708UserData_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CA53C708UserData_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type and TypeCode are read from the native library once, when the class is initialised, and
  /// stay fixed after that.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CA53C708UserData_Type_get();

  public readonly static byte TypeCode = ModulePINVOKE.CA53C708UserData_TypeCode_get();
}

}
