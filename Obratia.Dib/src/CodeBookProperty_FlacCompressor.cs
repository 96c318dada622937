/*
 * Wraps a native FLAC compressor for managed code. Its constructors and Dispose manage the native
 * object's lifetime, with the same ownership and locking rules as the other compressor wrappers. A
 * single static getter returns the key for its compression level.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
public partial class FlacCompressor : global::Obratia.Dib.CodeBookProperty.AudioCompressor {
  /// <summary>
  /// This class's own handle to the native object. The base class keeps the upcast pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its own type, along with the ownership flag.
  /// </summary>
  public FlacCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FlacCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.FlacCompressor obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native object once, only when owned, then zeroes the handle and passes on to the
  /// base class inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_FlacCompressor(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Fetches the key afresh on every read and wraps it without ownership. It returns null for a
  /// zero pointer and throws any pending native exception.
  /// </summary>
  public static global::Obratia.Dib.PropertyName CompressionLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FlacCompressor_CompressionLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The new native object is owned by this wrapper, so it will be freed on Dispose.
  /// </summary>
  public FlacCompressor() : this(ModulePINVOKE.new_CodeBookProperty_FlacCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
