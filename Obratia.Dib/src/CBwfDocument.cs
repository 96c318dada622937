/*
 * Wraps a native CBwfDocument that also serves as a CXmlSerialization; its base wrapper gets the
 * same object's pointer converted by CBwfDocument_SWIGUpcast. Text fields come back as new owning
 * CString wrappers, and sub-records such as CBwfBext, CBwfSpeed or CBwfLocation come back as new
 * owning wrappers. The sync-point and track arrays come back as wrappers that never delete their
 * native memory. Write and Parse override the base so that the document moves to and from XML
 * through native code, and each returns an owned Result. Dispose first clears this level's
 * pointer, then lets the base clean up its own.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Inherits ownership state and XML serialisation from CXmlSerialization, and implements CObject by
/// forwarding to the native object.
/// </summary>
public class CBwfDocument : CXmlSerialization, CObject {
  /// <summary>
  /// Pointer typed as CBwfDocument; the base keeps its own converted pointer to the same native
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base constructor; the swigCMemOwn flag used in Dispose is inherited
  /// from the base.
  /// </summary>
  public CBwfDocument(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBwfDocument_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfDocument obj) {
    // A null document maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// No finalizer is declared here, so disposal reaches this override through the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited flag before the delete means base.Dispose, which runs next, is
          // passed a wrapper that no longer owns the object.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfDocument(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the same lock and after this level's pointer is zeroed.
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Returns the document's pointer seen through its CObject interface; Upcast wraps the handle
    // from this result.
    return new HandleRef(this, ModulePINVOKE.CBwfDocument_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the reference is left unchanged; Upcast still passes its new wrapper through it.
  /// </summary>
  public static void AutoUpcast(ref CBwfDocument dibObject) {

  }

  public static CBwfDocument Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Adds a native reference for the new wrapper, which is created as owner of the pointer.
    dibObject.Acquire();
    CBwfDocument dibObject2 = new CBwfDocument(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObject2);
    return dibObject2;
  }

  public System.Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Allocates a new native document and owns it.
  /// </summary>
  public CBwfDocument() : this(ModulePINVOKE.new_CBwfDocument(), true) {
    // An error raised by the native constructor is rethrown here, after the base and this level
    // have already stored the pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetVersion() {
    // Returns text, unlike CBwfBext.GetVersion, which returns a ushort; each call builds a new
    // owning CString, or returns null on a zero pointer.
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetVersion(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetProject() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetProject(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetScene() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetScene(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetTape() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetTape(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetTake() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetTake(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public int GetTakeTypeFlags() {
    // The raw int from native code is returned unchanged.
    int ret = ModulePINVOKE.CBwfDocument_GetTakeTypeFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCircledFlag() {
    bool ret = ModulePINVOKE.CBwfDocument_GetCircledFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetFileUid() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetFileUid(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetUserBits() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetUserBits(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetNote() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetNote(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfSyncPointArray GetSyncPoints() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetSyncPoints(swigCPtr);
    // Built with cMemoryOwn false, so disposing this array wrapper never deletes the native array,
    // and no AutoUpcast call follows.
    CBwfSyncPointArray dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfSyncPointArray(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfSpeed GetSpeed() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetSpeed(swigCPtr);
    // Each call builds a new wrapper that owns its pointer, so disposing it deletes that pointer;
    // a zero pointer gives null.
    CBwfSpeed dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfSpeed(cPtr, true);
    CBwfSpeed.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfLoudness GetLoudness() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetLoudness(swigCPtr);
    CBwfLoudness dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfLoudness(cPtr, true);
    CBwfLoudness.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfHistory GetHistory() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetHistory(swigCPtr);
    CBwfHistory dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfHistory(cPtr, true);
    CBwfHistory.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfFileSet GetFileSet() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetFileSet(swigCPtr);
    CBwfFileSet dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfFileSet(cPtr, true);
    CBwfFileSet.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfTrackArray GetTracks() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetTracks(swigCPtr);
    // Like GetSyncPoints, this wrapper does not own the native array and is not passed through
    // AutoUpcast.
    CBwfTrackArray dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfTrackArray(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfBext GetBext() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetBext(swigCPtr);
    // The CBwfBext wrapper returned here owns its pointer and goes through CBwfBext.AutoUpcast
    // before it is returned.
    CBwfBext dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfBext(cPtr, true);
    CBwfBext.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfUser GetUser() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetUser(swigCPtr);
    CBwfUser dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfUser(cPtr, true);
    CBwfUser.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CBwfLocation GetLocation() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_GetLocation(swigCPtr);
    CBwfLocation dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfLocation(cPtr, true);
    CBwfLocation.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public override Result Write(CXmlDocument document) {
    // The native result is wrapped as owned, so disposing the Result deletes it; a null document
    // is sent as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CBwfDocument_Write(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Parse(CXmlNode node) {
    // Fills this document from the node through native code, and a null node is sent as a zero
    // pointer.
    Result ret = new Result(ModulePINVOKE.CBwfDocument_Parse(swigCPtr, CXmlNode.getCPtr(node)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfDocument_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    // Asks native code whether the object matches the given type value, including any type it
    // derives from on that side.
    bool ret = ModulePINVOKE.CBwfDocument_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This hides object.GetHashCode rather than overriding it, so only calls through a
  /// CBwfDocument-typed reference reach the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfDocument_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns a CString and hides object.ToString, so object-typed calls get the default text
  /// instead.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfDocument_ToString(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public void Acquire() {
    // Raises the native reference count; Upcast calls this through CObject before it wraps a
    // pointer as owner.
    ModulePINVOKE.CBwfDocument_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    // Lowers the native reference count; Dispose here calls delete_CBwfDocument and not this
    // method.
    ModulePINVOKE.CBwfDocument_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfDocument_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are read once from native code when the type is initialised, so they are static
  /// readonly and not const, and they cannot serve as switch case labels or attribute arguments.
  /// </summary>
  public readonly static int Default = ModulePINVOKE.CBwfDocument_Default_get();
  public readonly static int NoGood = ModulePINVOKE.CBwfDocument_NoGood_get();
  public readonly static int FalseStart = ModulePINVOKE.CBwfDocument_FalseStart_get();
  public readonly static int WildTrack = ModulePINVOKE.CBwfDocument_WildTrack_get();
  public readonly static int Pickup = ModulePINVOKE.CBwfDocument_Pickup_get();
  public readonly static int Rehearsal = ModulePINVOKE.CBwfDocument_Rehearsal_get();
  public readonly static int Announcement = ModulePINVOKE.CBwfDocument_Announcement_get();
  public readonly static int SoundGuide = ModulePINVOKE.CBwfDocument_SoundGuide_get();
}

}
