/*
 * Wraps a single native user-data item: a box carrying a type code and a raw byte payload. Native
 * factories build it either from a type alone or from a position, size and type. The payload is
 * read and replaced through GetData and SetData, and serialization goes through the overridden
 * size, read and write calls. IsTextItem is virtual so the text subclass can answer through its
 * own native entry point.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4UserDataItem : CMpeg4Box {
  /// <summary>
  /// Native pointer at this class's level. A subclass keeps its own, and the base class gets the
  /// upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg4UserDataItem(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4UserDataItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4UserDataItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4UserDataItem(swigCPtr);
        }
        // Zeroed before base.Dispose so this layer makes no further native calls with the old
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4UserDataItem dibObject) {
  }

  public static CMpeg4UserDataItem Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire comes before wrapping because the wrapper below owns the pointer and deletes it on
    // Dispose.
    dibObject.Acquire();
    CMpeg4UserDataItem objectToUpcast = new CMpeg4UserDataItem(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg4UserDataItem.AutoUpcast(ref objectToUpcast);
    return objectToUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Each public constructor builds an owning wrapper, then rethrows any exception the native
  /// constructor left pending.
  /// </summary>
  public CMpeg4UserDataItem(uint type) : this(ModulePINVOKE.new_CMpeg4UserDataItem__SWIG_0(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4UserDataItem(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4UserDataItem__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsTextItem() {
    bool ret = ModulePINVOKE.CMpeg4UserDataItem_IsTextItem(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetData() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4UserDataItem_GetData(swigCPtr);
    // The returned byte array owns its native object. A zero pointer from native code becomes
    // null.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetData(CByteArray value) {
    // A null value reaches the native setter as a zero handle.
    ModulePINVOKE.CMpeg4UserDataItem_SetData(swigCPtr, CByteArray.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4UserDataItem_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataItem_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataItem_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
