/*
 * Wraps a native MPEG-4 video data reference in a managed class that keeps its own native pointer
 * next to the base class's upcast pointer. Instances come from the access-unit constructor, from
 * the two Create factories that receive the native pointer through an unmanaged out slot, or from
 * Upcast of an existing CObject. After each native call, any pending exception is retrieved and
 * rethrown in managed code. Dispose deletes the native object only if this instance owns it, then
 * hands off to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/*---------------------------------------------------------------
 * Class:        CMpeg4VideoDataReference
 *---------------------------------------------------------------*/
public class CMpeg4VideoDataReference : CAccessUnitDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMpeg4VideoDataReference_SWIGUpcast, while this
  /// class keeps the unconverted one, so each level passes native code its own view of the object.
  /// </summary>
  public CMpeg4VideoDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4VideoDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4VideoDataReference obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
    // managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
    // under this lock a repeated Dispose never deletes twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4VideoDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }




  /// <summary>
  /// The body is empty, so the reference passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4VideoDataReference dibObject)
  {
  }


  public static CMpeg4VideoDataReference Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    // The object is acquired before it is wrapped with ownership set, because that wrapper's
    // Dispose will call the native delete.
    dibObject.Acquire();
    CMpeg4VideoDataReference dibUpcast = new CMpeg4VideoDataReference(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref dibUpcast);
    return dibUpcast;
  }


  public object DebugProperties
  {
      get
      {
          return Module.DebugProperties.Create(this);
      }
  }

  public static Result Create(CByteArray buffer, out CMpeg4VideoDataReference reference) {
    // One pointer-sized unmanaged slot receives the created object; zeroing it first means a call
    // that writes nothing leaves reference null.
    IntPtr outPtr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef outPtrRef = new HandleRef((object)outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try
    {
        Result ret = new Result(ModulePINVOKE.CMpeg4VideoDataReference_Create__SWIG_0(CByteArray.getCPtr(buffer), outPtrRef), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        // This runs even when a pending exception is thrown, so the slot is freed and reference is
        // assigned on every path.
        IntPtr cPtr = Marshal.ReadIntPtr(outPtr);
        Marshal.FreeHGlobal(outPtr);

        if (cPtr == IntPtr.Zero)
            reference = null;
        else
        {
            reference = new CMpeg4VideoDataReference(cPtr, true);
            AutoUpcast(ref reference);
        }
    }
  }

  /// <summary>
  /// Same as the overload above, except that length is also passed to the native create.
  /// </summary>
  public static Result Create(CByteArray buffer, int length, out CMpeg4VideoDataReference reference) {
    IntPtr outPtr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef outPtrRef = new HandleRef((object)outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try
    {
        Result ret = new Result(ModulePINVOKE.CMpeg4VideoDataReference_Create__SWIG_1(CByteArray.getCPtr(buffer), length, outPtrRef), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        IntPtr cPtr = Marshal.ReadIntPtr(outPtr);
        Marshal.FreeHGlobal(outPtr);

        if (cPtr == IntPtr.Zero)
            reference = null;
        else
        {
            reference = new CMpeg4VideoDataReference(cPtr, true);
            AutoUpcast(ref reference);
        }
    }
  }

  public CMpeg4VideoDataReference(SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit unit) : this(ModulePINVOKE.new_CMpeg4VideoDataReference(SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit.getCPtr(unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4VideoDataReference_GetAccessUnit(swigCPtr);
    // The returned wrapper does not own the access unit, so disposing it leaves the native unit
    // alone.
    SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg4VideoDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4VideoDataReference_Type_get();
}

}
