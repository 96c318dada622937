/*
 * Wraps native caption properties that extend CMediaPropertiesExtension, built from a frame
 * duration with or without a CMpeg2CaptionServiceDescriptor. The derived pointer lives in swigCPtr
 * while the base receives the upcast pointer. Dispose deletes through the derived entry point and
 * then hands off to base.Dispose with ownership already cleared. Every call rethrows any exception
 * the native side left pending.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;

    public class CCaptionProperties : CMediaPropertiesExtension {
        private HandleRef swigCPtr;

        /// <summary>
        /// Passes the upcast pointer and the ownership flag to the base; swigCMemOwn itself is
        /// inherited.
        /// </summary>
        public CCaptionProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCaptionProperties_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(CCaptionProperties obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Clearing swigCMemOwn before base.Dispose means this class alone performs the native
        /// delete, and the zero-handle check skips it on a repeat call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CCaptionProperties(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    static public void AutoUpcast(ref CCaptionProperties dibObject) {
    }

  static public CCaptionProperties Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CCaptionProperties ret = new CCaptionProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The descriptor is passed as a zero handle when null; the one-argument overload leaves it out
  /// entirely.
  /// </summary>
  public CCaptionProperties(long frame_duration, CMpeg2CaptionServiceDescriptor descriptor) : this(ModulePINVOKE.new_CCaptionProperties__SWIG_0(frame_duration, CMpeg2CaptionServiceDescriptor.getCPtr(descriptor)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCaptionProperties(long frame_duration) : this(ModulePINVOKE.new_CCaptionProperties__SWIG_1(frame_duration), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CCaptionProperties_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owned wrapper, or null when the native side returns a zero pointer.
  /// </summary>
  public CMpeg2CaptionServiceDescriptor GetCaptionServiceDescriptor() {
    IntPtr cPtr = ModulePINVOKE.CCaptionProperties_GetCaptionServiceDescriptor(swigCPtr);
    CMpeg2CaptionServiceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2CaptionServiceDescriptor(cPtr, true);
    CMpeg2CaptionServiceDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the metadata overrides, this one returns no Result; a failure shows up only as a
  /// pending native exception.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CCaptionProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CCaptionProperties_Type_get();
}

}
