namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/**
 * <summary>
 * Service event.
 *<para>A service event is generated when a pipeline element
 * detects a change in the service type.</para>
 * </summary>
 */
public class CVbiServiceEvent : CCaptionServiceEvent {
  /// <summary>
  /// Hides the base field. This one keeps the pointer to this interface, while the base holds the
  /// upcast pointer.
  /// </summary>
  private new HandleRef swigCPtr;

  public CVbiServiceEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVbiServiceEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVbiServiceEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the native delete, so the flag is already false when
          // base.Dispose runs.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVbiServiceEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty because no more derived wrapper exists for this type. It is kept so AutoUpcast can be
  /// called alike on every wrapper.
  /// </summary>
  static public void AutoUpcast(ref CVbiServiceEvent dibObject) {
  }

  static public CVbiServiceEvent Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // An extra reference is taken because the wrapper below is created as owner of the same native
    // object.
    dibObject.Acquire();
    CVbiServiceEvent ret = new CVbiServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

/**
 * <summary>
 * Constructor.
 *<para>Used to create a service event.</para>
 * </summary>
 * <param name="eventType">The event's type</param>
 * <param name="channel">The part of the event that identifies the service</param>
 */
  public CVbiServiceEvent(int eventType, int channel) : this(ModulePINVOKE.new_CVbiServiceEvent(eventType, channel), true) {
    // A native error during construction surfaces here as a managed exception, after the wrapper
    // already holds the pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
 * <summary>
 * Gets the channel.
 *<para></para>
 * </summary>
 * <returns>Channel</returns>
 */
  public int GetChannel() {
    int ret = ModulePINVOKE.CVbiServiceEvent_GetChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Appends debug properties to a property set.
 *<para></para>
 * </summary>
 * <param name="properties">The properties</param>
 * <returns>Result</returns>
 */
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVbiServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Caption service event.
 *<para></para>
 * </summary>
 */
  public readonly static uint Type = ModulePINVOKE.CVbiServiceEvent_Type_get();
}

}
