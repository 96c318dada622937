/*
 * Wraps native video decompressor objects reached through ModulePINVOKE, one managed class per
 * decompressor, each nested in CodeBookProperty and deriving from
 * CodeBookProperty.VideoDecompressor. Each class keeps its own handle to the native object, while
 * its base receives an upcast pointer to the same object, so derived calls and base calls each use
 * a pointer of the matching native type. Disposal runs from the derived class toward the base. The
 * derived Dispose deletes the native object if it is owned, clears the ownership flag, zeroes its
 * handle and then calls base.Dispose. The static PropertyName getters return non-owning wrappers,
 * whose native objects these classes never free.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : IDisposable {
  public partial class SpeedHqDecompressor : CodeBookProperty.VideoDecompressor {

    /// <summary>
    /// Hides the base getCPtr with "new", so a caller holding the static type SpeedHqDecompressor
    /// gets this class's handle rather than the base's upcast one; a null argument yields a zero
    /// handle instead of throwing.
    /// </summary>
    public static new HandleRef getCPtr(CodeBookProperty.SpeedHqDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    /// <summary>
    /// The whole sequence runs under lock(this), so two threads disposing the same wrapper at once
    /// cannot both reach the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        // A zero handle means the object was already disposed or was built around a null pointer;
        // in either case nothing is deleted, and a repeated call goes straight to base.Dispose.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SpeedHqDecompressor(swigCPtr);
          }
          // The handle is zeroed even when the object was not owned, so getCPtr returns a zero
          // handle from now on.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    /// <summary>
    /// The native constructor runs first and its pointer is passed on with ownership true, so
    /// Dispose on this wrapper deletes the native object; any native error is raised only after
    /// construction, through the pending-exception check.
    /// </summary>
    public SpeedHqDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_SpeedHqDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  public class SonyMpeg4StPDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base is built from the pointer returned by the native upcast helper, while this class
    /// stores the unconverted cPtr. Both refer to the same native object, and cMemoryOwn decides
    /// whether Dispose deletes it. Creating the HandleRef with "this" keeps the wrapper reachable
    /// for the length of each native call that uses the handle.
    /// </summary>
    public SonyMpeg4StPDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SonyMpeg4StPDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.SonyMpeg4StPDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // swigCMemOwn is not declared in this class, so it is the field inherited from
            // VideoDecompressor. Clearing it before base.Dispose means the base sees false, and
            // the native object is deleted only through this type's own delete function.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SonyMpeg4StPDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    /// <summary>
    /// Each read asks native code for the property name and wraps it with ownership false, so
    /// disposing the returned PropertyName never frees the native object; a zero pointer gives
    /// null.
    /// </summary>
    public static PropertyName FilterThreads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SonyMpeg4StPDecompressor_FilterThreads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check comes after the wrap, so a native error still throws even when a non-null
        // wrapper was built; that wrapper is then dropped.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DownscaleMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SonyMpeg4StPDecompressor_DownscaleMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public SonyMpeg4StPDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_SonyMpeg4StPDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Numbered 0 to 4 in the order of the names. SonyRawDecompressor.DownscaleModes has the same
    /// names and values but is a distinct type, so moving a value from one to the other needs a
    /// cast.
    /// </summary>
    public enum DownscaleModes {
      Downscale_1x1 = 0,
      Downscale_1x2 = 1,
      Downscale_2x2 = 2,
      Downscale_2x4 = 3,
      Downscale_4x4 = 4
    }

  }
  public class SonyRawDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// Built the same way as SonyMpeg4StPDecompressor: the base gets the upcast pointer and this
    /// class keeps cPtr.
    /// </summary>
    public SonyRawDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SonyRawDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.SonyRawDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SonyRawDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    /// <summary>
    /// Read through a SonyRaw-specific native getter rather than the one behind
    /// SonyMpeg4StPDecompressor.FilterThreads, again without ownership.
    /// </summary>
    public static PropertyName FilterThreads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SonyRawDecompressor_FilterThreads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DownscaleMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SonyRawDecompressor_DownscaleMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public SonyRawDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_SonyRawDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public enum DownscaleModes {
      Downscale_1x1 = 0,
      Downscale_1x2 = 1,
      Downscale_2x2 = 2,
      Downscale_2x4 = 3,
      Downscale_4x4 = 4
    }

  }
  /// <summary>
  /// Has only construction, handle lookup and disposal; it adds no property names of its own.
  /// </summary>
  public class VideoToolboxDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public VideoToolboxDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoToolboxDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.VideoToolboxDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoToolboxDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    public VideoToolboxDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_VideoToolboxDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Besides the lifecycle members, exposes a single static property name, Threads.
  /// </summary>
  public class VpxDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public VpxDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VpxDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.VpxDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VpxDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    /// <summary>
    /// Non-owning wrapper, with null for a zero pointer, like the Sony property getters.
    /// </summary>
    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxDecompressor_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public VpxDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_VpxDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Like VideoToolboxDecompressor, has only construction, handle lookup and disposal.
  /// </summary>
  public class WmvDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public WmvDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_WmvDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.WmvDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_WmvDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    public WmvDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_WmvDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  public class XPressionDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public XPressionDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_XPressionDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(CodeBookProperty.XPressionDecompressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new HandleRef(null, IntPtr.Zero);
    }

#region IDisposable Support
    protected override void Dispose(bool disposing) {
      lock(this) 
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_XPressionDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
#endregion

    /// <summary>
    /// Ownership true from the start, so an XPressionDecompressor built here deletes its native
    /// object on Dispose.
    /// </summary>
    public XPressionDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_XPressionDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}

}
