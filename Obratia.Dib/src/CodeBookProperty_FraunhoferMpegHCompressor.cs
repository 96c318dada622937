/*
 * Wraps a native MPEG-H audio compressor for managed code, using the same ownership and locking
 * rules as the other compressor wrappers. Its only setting key is the frame rate, read through a
 * static getter.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
public partial class FraunhoferMpegHCompressor : global::Obratia.Dib.CodeBookProperty.AudioCompressor {
  /// <summary>
  /// Kept apart from the base class's upcast pointer so calls specific to this class get the
  /// pointer as this derived type.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The native upcast runs before the base constructor, and the ownership flag travels to the base
  /// class.
  /// </summary>
  public FraunhoferMpegHCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.FraunhoferMpegHCompressor obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when owned and the handle is still live. The handle is then
  /// zeroed, so later calls only reach the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_FraunhoferMpegHCompressor(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A new non-owning wrapper is made on each read. A zero pointer gives null, and a pending native
  /// exception is thrown instead of returning the key.
  /// </summary>
  public static global::Obratia.Dib.PropertyName FrameRate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_FrameRate_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
}
