/*
 * Wraps a native MPEG-4 EC-3 properties object, forwarding each call through ModulePINVOKE and
 * rethrowing any exception the native side left pending. The cMemoryOwn flag decides ownership:
 * wrappers built here with true delete the native object on Dispose, and returned sub-objects are
 * wrapped as non-owning.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4Ec3Properties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the upcast call, and this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  public CMpeg4Ec3Properties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4Ec3Properties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4Ec3Properties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle make a second Dispose skip the
  /// delete; base.Dispose still runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Ec3Properties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4Ec3Properties dibObject)
{

}

  /// <summary>
  /// Null gives null; otherwise Acquire is called on the source, then an owning wrapper is built
  /// over its interface pointer.
  /// </summary>
  public static new CMpeg4Ec3Properties Upcast(CObject dibObject)
{
  if (dibObject == null)
     return null; 
  dibObject.Acquire();
  CMpeg4Ec3Properties upcastDibObject = new CMpeg4Ec3Properties(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref upcastDibObject);
  return upcastDibObject; 
}

public object DebugProperties
{
   get {return Obratia.Dib.Module.DebugProperties.Create(this);}
}

  public CMpeg4Ec3Properties(SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox config) : this(ModulePINVOKE.new_CMpeg4Ec3Properties(SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox.getCPtr(config)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox GetEc3SpecificBox() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Ec3Properties_GetEc3SpecificBox(swigCPtr);
    // Built with ownership false, so disposing it never deletes the box; a zero pointer gives
    // null.
    SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
// An 8-byte unmanaged slot takes the native output pointer; writing zero first leaves buffer null
// if the native call never sets it.
HandleRef swig_ppOutByteArray = new HandleRef(this, Marshal.AllocHGlobal(8));
Marshal.WriteIntPtr(swig_ppOutByteArray.Handle, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CMpeg4Ec3Properties_GetDecoderSpecificInfo(swigCPtr, swig_ppOutByteArray), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
// Runs even when the call throws, so the slot is always freed and buffer always assigned; a
// non-zero pointer becomes an owning CByteArray.
IntPtr swig_ppOutByteArray_data = Marshal.ReadIntPtr(swig_ppOutByteArray.Handle);
Marshal.FreeHGlobal(swig_ppOutByteArray.Handle);
if (swig_ppOutByteArray_data == IntPtr.Zero) {
  buffer = null;
} else {
  buffer = new CByteArray(swig_ppOutByteArray_data, true);
  CByteArray.AutoUpcast(ref buffer);
}
}
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4Ec3Properties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4Ec3Properties_Type_get();
}
}
}
