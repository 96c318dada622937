/*
 * Makes the native DTS-HD compressor settings usable from .NET. The class keeps its own handle to
 * the native object next to the upcast handle held by its base class. It frees the native object
 * on disposal only when it owns it, and it exposes a frame-rate enum and four static keys fetched
 * from native code. Construction either adopts an existing pointer with an ownership flag chosen
 * by the caller, or creates a new native object that the wrapper owns.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty {
  public class DtsHdCompressor : CodeBookProperty.AudioCompressor {
    /// <summary>
    /// Runs under a lock on this object. It deletes the native compressor only if this wrapper owns
    /// it, clearing the ownership flag first so a repeated Dispose cannot delete it twice, and then
    /// zeroes the handle. base.Dispose runs on every call, so the base class can release its own
    /// handle even when this one is already zero.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DtsHdCompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    private System.Runtime.InteropServices.HandleRef swigCPtr;
  
    /// <summary>
    /// The base class receives the pointer converted to its own type, while swigCPtr keeps the
    /// original. Creating the HandleRef with this keeps the wrapper reachable while a native call
    /// uses the handle.
    /// </summary>
    public DtsHdCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DtsHdCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a zero handle, so native code receives a null pointer instead of the
    /// call throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.DtsHdCompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    /// <summary>
    /// The wrapper owns the native object it creates here, so Dispose will delete it.
    /// </summary>
    public DtsHdCompressor() : this(ModulePINVOKE.new_CodeBookProperty_DtsHdCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Codes skip 8 and 10, so casting either integer gives an unnamed value.
    /// </summary>
    public enum FrameRateType {
      FrameRate_23_976 = 0,
      FrameRate_24 = 1,
      FrameRate_25 = 2,
      FrameRate_29_97_Drop = 3,
      FrameRate_29_97 = 4,
      FrameRate_30_Drop = 5,
      FrameRate_30 = 6,
      FrameRate_50 = 7,
      FrameRate_59_94 = 9,
      FrameRate_60 = 11
    }

    
    /// <summary>
    /// Returns null for a zero native pointer. Any pending native exception is thrown after the
    /// wrapper is built.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsHdCompressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableT1CC {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsHdCompressor_EnableT1CC_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName FrameRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsHdCompressor_FrameRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName StartTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsHdCompressor_StartTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
  }

}
}
