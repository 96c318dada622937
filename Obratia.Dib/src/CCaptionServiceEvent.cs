/*
 * Wraps a native caption service event derived from CServiceEvent, adding its event type and a
 * properties query. The base holds the upcast pointer while this class deletes the derived pointer
 * once. Ownership is cleared before base.Dispose runs.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;

    public class CCaptionServiceEvent : CServiceEvent {
        private HandleRef swigCPtr;

        public CCaptionServiceEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCaptionServiceEvent_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(CCaptionServiceEvent obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The zero-handle check and flag clearing make repeated Dispose calls skip the native
        /// delete.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CCaptionServiceEvent(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    static public void AutoUpcast(ref CCaptionServiceEvent dibObject) {
    }

  static public CCaptionServiceEvent Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CCaptionServiceEvent ret = new CCaptionServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Returns the event type as a plain int from the native side; a pending native exception is
  /// rethrown after the call.
  /// </summary>
  public int GetEventType() {
    int ret = ModulePINVOKE.CCaptionServiceEvent_GetEventType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the supplied CProperties, passed as a zero handle when null, and returns the native
  /// status as an owned Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CCaptionServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
