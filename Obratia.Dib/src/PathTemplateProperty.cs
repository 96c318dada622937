/*
 * Wraps a native path-template-property object behind a .NET handle and exposes a set of static
 * PropertyName values read from native code. An instance holds a HandleRef to its native object
 * plus a flag saying whether it owns it. Dispose, or the finalizer if Dispose is never called,
 * deletes the native object through ModulePINVOKE only while that flag is set, then clears the
 * handle. The static getters do not depend on any instance: each calls its own ModulePINVOKE
 * function, wraps a nonzero result in a PropertyName it does not own, and rethrows any exception
 * the native layer left pending. The parameterless constructor creates and owns a fresh native
 * object.
 */
namespace Obratia.Dib {

/// <summary>
/// Instances made with the parameterless constructor own native memory, so disposing them runs the
/// native delete at a known point instead of waiting for the finalizer.
/// </summary>
public class PathTemplateProperty : global::System.IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper, so the garbage collector keeps the wrapper alive
  /// until any P/Invoke call taking it returns. A zero Handle marks the wrapper as never set or
  /// already released.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the delete happens at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without checking it. With cMemoryOwn true, disposing this
  /// wrapper deletes the native object; with false, the pointer is only borrowed and Dispose just
  /// forgets it. A zero cPtr gives a wrapper whose Dispose does nothing.
  /// </summary>
  public PathTemplateProperty(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument maps to a HandleRef with
  /// a zero pointer, so native code receives a null pointer instead of the call throwing in managed
  /// code.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(PathTemplateProperty obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same path as Dispose, so an owned native object is still deleted, just at an unpredictable
  /// time and on the finalizer thread.
  /// </summary>
  ~PathTemplateProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Without this, the finalizer would still be queued; it would find a zero handle and do
    // nothing, but the object would survive an extra collection.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and any other Dispose call on this object from both
    // seeing a nonzero handle and deleting the native object twice.
    lock(this) {
      // A zero handle means the wrapper never had a native object or was already disposed, so
      // repeated Dispose calls return without doing anything.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so if the delete call throws, a later Dispose sees
          // the flag off, skips the delete and only resets the handle.
          swigCMemOwn = false;
          ModulePINVOKE.delete_PathTemplateProperty(swigCPtr);
        }
        // Reset for owned and borrowed pointers alike, so after Dispose getCPtr hands a zero
        // pointer to any native call made with this object.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read calls into native code again and builds a new PropertyName, so two reads give two
  /// distinct wrapper objects, and reference equality between them does not hold.
  /// </summary>
  public static PropertyName Package { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Package_get();
      // A zero pointer becomes null instead of a wrapper. The false argument is the same ownership
      // flag that, in this class, keeps Dispose from deleting the native object.
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The pending-exception check comes after wrapping. If native code reported an error, the
      // wrapper just built is dropped and the stored exception is thrown instead of returning that
      // value.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Session { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Session_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Kid { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Kid_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Segment { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Segment_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Directory { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Directory_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MediaIndex { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_MediaIndex_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Init { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Init_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Container { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Container_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// These getters keep no cache. A loop reading PlaylistName makes one native call and one
  /// allocation per pass, so callers that need the value repeatedly can hold on to the returned
  /// object.
  /// </summary>
  public static PropertyName PlaylistName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_PlaylistName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoPlaylistName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_VideoPlaylistName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AudioPlaylistName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_AudioPlaylistName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitlePlaylistName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_SubtitlePlaylistName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Uuid { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Uuid_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Title { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Title_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Extension { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Extension_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Track { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Track_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Media { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Media_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Data { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Data_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Pid { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Pid_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// None of these getters touches swigCPtr, so they work whether or not any instance exists or has
  /// been disposed.
  /// </summary>
  public static PropertyName Format { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Format_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoFormat { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_VideoFormat_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AudioFormat { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_AudioFormat_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitleFormat { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_SubtitleFormat_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Language { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Language_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LanguageUpper { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_LanguageUpper_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Language3 { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Language3_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Language3Upper { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Language3Upper_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Region { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Region_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RegionUpper { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_RegionUpper_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Region3 { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Region3_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Region3Upper { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Region3Upper_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A null result, from a zero native pointer, reaches the caller unchanged rather than as an
  /// exception, so code that passes the value on must check for null.
  /// </summary>
  public static PropertyName Bps { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Bps_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Kbps { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Kbps_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mbps { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Mbps_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Time { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Time_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Date { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Date_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Now { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Now_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Width { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Width_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Height { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Height_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Channels { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Channels_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Layout { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_Layout_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TrackName and Track read through separate native entry points, so they can return different
  /// values. Wrapping and the exception check follow the same order as in Package.
  /// </summary>
  public static PropertyName TrackName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.PathTemplateProperty_TrackName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native object and adopts it with ownership set, so this instance must be disposed,
  /// or left to its finalizer, for that object to be deleted.
  /// </summary>
  public PathTemplateProperty() : this(ModulePINVOKE.new_PathTemplateProperty(), true) {
    // This check runs only after the chained constructor has stored the pointer and taken
    // ownership. If it throws, the caller never gets the instance, but its finalizer still runs
    // later and deletes any nonzero pointer it holds.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
