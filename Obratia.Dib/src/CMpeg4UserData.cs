/*
 * Wraps a native user-data box so managed code can build, query and serialize it. Each method
 * forwards this wrapper's stored native pointer to a matching ModulePINVOKE entry point, then
 * rethrows any exception the native side left pending. Items come back as new wrappers that own
 * their native object (GetItem, GetTextItem), while the item enumerator comes back as one that
 * does not. Dispose deletes the native object only while this wrapper still owns it, then hands on
 * to the base class.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4UserData : CMpeg4Box {
  /// <summary>
  /// Native pointer as this class sees it. The base class is given the upcast pointer instead, so
  /// each class layer keeps its own view of the same native instance.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer is converted for the base constructor, but the unconverted one is kept in
  /// swigCPtr for this class's own native calls.
  /// </summary>
  public CMpeg4UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4UserData obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete and stays cleared when base.Dispose
          // runs below.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4UserData(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so a repeated Dispose skips
        // this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4UserData dibObject) {
  }

  public static CMpeg4UserData Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired first because the wrapper built next is given ownership and will call
    // the native delete when it is disposed.
    dibObject.Acquire();
    CMpeg4UserData objectToUpcast = new CMpeg4UserData(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg4UserData.AutoUpcast(ref objectToUpcast);
    return objectToUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Read once from native code when the class is initialized, not per instance.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4UserData_Type_get();
  public CMpeg4UserData() : this(ModulePINVOKE.new_CMpeg4UserData__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4UserData(long position, uint size) : this(ModulePINVOKE.new_CMpeg4UserData__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t GetItems() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4UserData_GetItems(swigCPtr);
    // Built with ownership false, so disposing the returned wrapper leaves the native enumerator
    // alive. A zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4UserDataItem GetItem(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4UserData_GetItem(swigCPtr, type);
    // This is an owning wrapper, so disposing the returned item deletes its native object. When
    // native code finds no item of that type and returns zero, the result is null.
    CMpeg4UserDataItem ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4UserDataItem(cPtr, true);
    CMpeg4UserDataItem.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4UserDataTextItem GetTextItem(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4UserData_GetTextItem(swigCPtr, type);
    CMpeg4UserDataTextItem ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4UserDataTextItem(cPtr, true);
    CMpeg4UserDataTextItem.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddItem(CMpeg4UserDataItem item) {
    // A null item reaches native code as a zero handle via getCPtr. The returned Result wraps and
    // owns its native object.
    Result ret = new Result(ModulePINVOKE.CMpeg4UserData_AddItem(swigCPtr, CMpeg4UserDataItem.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddTextItem(uint type, ushort code, CByteArray text) {
    // The type, language code and text bytes go to native code in one call. A null text array is
    // passed as a zero handle.
    Result ret = new Result(ModulePINVOKE.CMpeg4UserData_AddTextItem(swigCPtr, type, code, CByteArray.getCPtr(text)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserData_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4UserData_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserData_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserData_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
