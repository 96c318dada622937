namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegHevcProperties : CMpeg4HevcProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer to its own part and this class keeps the derived one. Both
  /// share one ownership flag.
  /// </summary>
  public CMpegHevcProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegHevcProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegHevcProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the base field. Clearing it here means the base Dispose that follows only
        // zeroes its handle and does not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /* Attempt upcast of passed dibObject c++ object */
  public static void AutoUpcast(ref CMpegHevcProperties dibObject) {
    /* Do nothing - this is a bottom node upcast case */
  }

  /* Static method to upcast from a DibObject object and automatically handle casting down inheritance tree */
  public static CMpegHevcProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpegHevcProperties dibObject1 = new CMpegHevcProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObject1);
    return dibObject1;
  }

  public Object DebugProperties
  {
    get
    {
				return Obratia.Dib.Module.DebugProperties.Create(this);
		}
  }
}
}
