/*
 * Wraps a native DVB subtitle sample object so managed code can build one, attach a display set,
 * and read or write it through a CStream. Each constructor creates the native object and takes
 * ownership of it. Each member passes the stored native handle to a ModulePINVOKE entry point and
 * then rethrows any exception the native call left pending. Dispose deletes the native object only
 * if this wrapper owns it. Upcast builds a new owning wrapper over the interface pointer of an
 * existing CObject.
 */
namespace Obratia.Dib {
    
public class CMpeg2DvbSubtitleSample : CMpeg2MediaSample {
  /// <summary>
  /// Native pointer for this derived type. The base class is given the upcast pointer instead.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will call the native delete on cPtr.
  /// </summary>
  public CMpeg2DvbSubtitleSample(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbSubtitleSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2DvbSubtitleSample obj) {
    // A null wrapper gives a zero handle, so native calls receive a null pointer rather than
    // failing in managed code.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose of DibSwig resources.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The lock serializes disposal on this instance.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose skips deletion.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleSample(swigCPtr);
        }
        // The handle is zeroed so a later Dispose finds nothing to free.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast( ref CMpeg2DvbSubtitleSample dibObject ) {
      }

  public static new CMpeg2DvbSubtitleSample Upcast( CObject dibObject ) {
    if( dibObject == null )
      return null;
    // Acquire runs before a wrapper with ownership set is built over the same native object, and
    // that wrapper's Dispose will call the native delete.
    dibObject.Acquire();
    
    CMpeg2DvbSubtitleSample ret = new CMpeg2DvbSubtitleSample( dibObject.GetInterfaceCPtr().Handle, true );
    AutoUpcast( ref ret );
    

    
    return ret;
  }
  

    public new object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }
  
public CMpeg2DvbSubtitleSample() : this(ModulePINVOKE.new_CMpeg2DvbSubtitleSample__SWIG_0(), true) {
    // A native failure is stored as a pending exception during the call and thrown here once the
    // call returns.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbSubtitleSample(CMpeg2DvbSubtitleDisplaySet display_set) : this(ModulePINVOKE.new_CMpeg2DvbSubtitleSample__SWIG_1(CMpeg2DvbSubtitleDisplaySet.getCPtr(display_set)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbSubtitleSample(CMpeg2ElementaryPacket packet, CMpeg2DvbSubtitleDisplaySet display_set) : this(ModulePINVOKE.new_CMpeg2DvbSubtitleSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2DvbSubtitleDisplaySet.getCPtr(display_set)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbSubtitleDisplaySet GetDisplaySet() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleSample_GetDisplaySet(swigCPtr);
    // A zero pointer becomes null. Otherwise the returned wrapper owns the native object and
    // deletes it when disposed.
    CMpeg2DvbSubtitleDisplaySet ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2DvbSubtitleDisplaySet(cPtr, true);
    CMpeg2DvbSubtitleDisplaySet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDisplaySet(CMpeg2DvbSubtitleDisplaySet set) {
    // The native result is wrapped with ownership, so disposing the Result frees it.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleSample_SetDisplaySet(swigCPtr, CMpeg2DvbSubtitleDisplaySet.getCPtr(set)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    // length is passed unchanged to the native reader.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2DvbSubtitleSample_Type_get();
}

}
