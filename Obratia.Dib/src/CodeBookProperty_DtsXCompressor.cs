/*
 * Makes the native DTS:X compressor settings usable from .NET. Its handle and disposal work the
 * same way as in DtsHdCompressor: it keeps its own handle, passes an upcast pointer to the base
 * class, and deletes the native object only when it owns it. Beyond the keys DtsHdCompressor has,
 * it adds loudness and sync-interval keys and a LoudnessMeasurementType enum. Each static key
 * getter calls its own native accessor, wraps the result without taking ownership, and rethrows
 * any pending native exception.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty {
  public class DtsXCompressor : CodeBookProperty.AudioCompressor {
    /// <summary>
    /// The release order matters. The ownership flag is cleared before the native delete, so a
    /// second Dispose skips it. The handle is zeroed so later calls do nothing here, and
    /// base.Dispose always runs last, inside the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DtsXCompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    private System.Runtime.InteropServices.HandleRef swigCPtr;
  
    /// <summary>
    /// swigCPtr keeps the original pointer, while the base class gets the upcast one. The two may
    /// differ, so neither can stand in for the other in native calls.
    /// </summary>
    public DtsXCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DtsXCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object maps to a zero handle, which native code sees as a null pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.DtsXCompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    /// <summary>
    /// Creates a native object owned by this wrapper. A pending native exception is thrown before
    /// the new object reaches the caller.
    /// </summary>
    public DtsXCompressor() : this(ModulePINVOKE.new_CodeBookProperty_DtsXCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Same names and numbers as DtsHdCompressor.FrameRateType, including the gaps at 8 and 10, but
    /// a separate type. A value moves between the two enums only through an explicit cast via int.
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
    /// Codes 0 to 3 without gaps. LoudnessMeasurement_None is 0 and therefore also the default
    /// value of the enum.
    /// </summary>
    public enum LoudnessMeasurementType {
      LoudnessMeasurement_None = 0,
      LoudnessMeasurement_Detect = 1,
      LoudnessMeasurement_Input = 2,
      LoudnessMeasurement_Target = 3
    }

    
    /// <summary>
    /// Gives a different key object from DtsHdCompressor.BitRate, because it calls the DtsX native
    /// accessor.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LoudnessMeasurement {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_LoudnessMeasurement_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName SyncInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_SyncInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A separate key from SyncInterval above, fetched through its own native accessor.
    /// </summary>
    public static PropertyName SyncIntervalFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_SyncIntervalFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LKFS {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_LKFS_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableT1CC {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_EnableT1CC_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName FrameRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_FrameRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The last key. It follows the same steps: null on a zero pointer, a non-owning wrapper
    /// otherwise, then the pending-exception check.
    /// </summary>
    public static PropertyName StartTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DtsXCompressor_StartTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
  }

}
}
