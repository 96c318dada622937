namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class represents a Dolby Vision metadata shot, and encapsulates its uniqueId, source, record, dynamic data, level 11 data and frames.
/// </summary>
public class CDolbyVisionShot : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this shot. HandleRef keeps the wrapper alive until each native call
  /// returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for wrappers that must delete the native shot. Dispose clears it before deleting, so
  /// the delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CDolbyVisionShot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CDolbyVisionShot obj) {
    // A null shot becomes a zero pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDolbyVisionShot() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops the finalizer and an explicit Dispose from both deleting the object. The
    // zero-handle check makes repeat calls no-ops.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionShot(swigCPtr);
        }
        // Cleared even when the object was not owned, so later calls through this wrapper pass
        // zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDolbyVisionShot_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Does nothing and is safe to call with null; the reference is returned unchanged.
  /// </summary>
  public static void AutoUpcast(ref CDolbyVisionShot dibObject) {
  }

  public static CDolbyVisionShot Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The new wrapper is created as owner and deletes its pointer on Dispose. Taking a reference
    // first keeps dibObject's reference intact.
    dibObject.Acquire();
    CDolbyVisionShot ret = new CDolbyVisionShot(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// This constructor creates a new CDolbyVisionShot object.
  /// </summary>
  public CDolbyVisionShot() : this(ModulePINVOKE.new_CDolbyVisionShot__SWIG_0(), true) {
    // Converts a native error recorded during construction into a managed exception before the new
    // shot is returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This constructor creates a new CDolbyVisionShot object with the specified uniqueId, source, record, dynamic data, and level.
  /// </summary>
  public CDolbyVisionShot(CString uniqueId, SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource source, CDolbyVisionRecord record, SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData dynamicData, SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 level11) : this(ModulePINVOKE.new_CDolbyVisionShot__SWIG_1(CString.getCPtr(uniqueId), SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource.getCPtr(source), CDolbyVisionRecord.getCPtr(record), SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData.getCPtr(dynamicData), SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11.getCPtr(level11)), true) {
    // Null arguments become zero pointers. Passing the record does not change its wrapper's
    // ownership, so the caller still disposes that wrapper.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter method returns the uniqueId of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Value of the uniqueId.
  /// </returns>
  public CString GetUniqueId() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetUniqueId(swigCPtr);
    // Owned by the returned wrapper (true); dispose it. A zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This setter method sets the value of the uniqueId of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetUniqueId(CString value) {
    ModulePINVOKE.CDolbyVisionShot_SetUniqueId(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method checks if the passed uniqueId exists in the CDolbyVisionShot object or not.
  /// </summary>
  /// <returns>
  /// True if the uniqueId matches with that of the CDolbyVisionShot variable stored in the CDolbyVisionShot object, false otherwise.
  /// </returns>
  public bool HasUniqueId(CString value) {
    // A null value is passed as a zero pointer, not rejected here.
    bool ret = ModulePINVOKE.CDolbyVisionShot_HasUniqueId(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This getter method returns the source of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Value of the source.
  /// </returns>
  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource GetSource() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetSource(swigCPtr);
    // Wrapped with ownership false, so nothing on the managed side frees this pointer.
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This setter method sets the value of the source of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetSource(SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource value) {
    ModulePINVOKE.CDolbyVisionShot_SetSource(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter method returns the CDolbyVisionRecord of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Value of the CDolbyVisionRecord variable.
  /// </returns>
  public CDolbyVisionRecord GetRecord() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetRecord(swigCPtr);
    // Unlike source, dynamic data and level 11, the record is wrapped as owned (true). Dispose it
    // like any owned wrapper.
    CDolbyVisionRecord ret = (cPtr == IntPtr.Zero) ? null : new CDolbyVisionRecord(cPtr, true);
    CDolbyVisionRecord.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This setter method sets the value of the CDolbyVisionRecord of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetRecord(CDolbyVisionRecord value) {
    // The passed record wrapper keeps its own ownership after this call.
    ModulePINVOKE.CDolbyVisionShot_SetRecord(swigCPtr, CDolbyVisionRecord.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter method returns the DynamicData of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Value of the dynamicData variable.
  /// </returns>
  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData GetDynamicData() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetDynamicData(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This setter method sets the value of the DynamicData of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetDynamicData(SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData value) {
    ModulePINVOKE.CDolbyVisionShot_SetDynamicData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter method returns the Level11 of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Value of the Level11 variable.
  /// </returns>
  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 GetLevel11() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetLevel11(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This setter method sets the value of the Level11 of the CDolbyVisionShot variable stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetLevel11(SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 value) {
    ModulePINVOKE.CDolbyVisionShot_SetLevel11(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter method gets the CDolbyVisionFrame objects stored in the CDolbyVisionShot object.
  /// </summary>
  /// <returns>
  /// Enumerator over the CDolbyVisionFrame objects.
  /// </returns>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t GetFrames() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetFrames(swigCPtr);
    // The enumerator is not owned by its wrapper; a zero pointer from native gives null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This getter method gets the value of the CDolbyVisionFrame stored in the CDolbyVisionShot object at the specified index.
  /// </summary>
  /// <param name="index">&lt;Input&gt; Index of the CDolbyVisionFrame to be retrieved. </param>
  /// <returns>
  /// CDolbyVisionFrame object, which is a child to parent CObject.
  /// </returns>
  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame GetFrame(int index) {
    // The index is not checked here. Bounds are left to native code, and a zero pointer comes back
    // as null.
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetFrame(swigCPtr, index);
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method adds a CDolbyVisionFrame to the CDolbyVisionShot object.
  /// </summary>
  public void AddFrame(SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame value) {
    ModulePINVOKE.CDolbyVisionShot_AddFrame(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method retrieves the frame data at the specified frame offset in the CDolbyVisionShot object into the passed CDolbyVisionFrameData.
  /// </summary>
  public void GetFrameData(int offset, CDolbyVisionFrameData data) {
    // The caller supplies data and it is filled in place. A null data is passed as a zero pointer.
    ModulePINVOKE.CDolbyVisionShot_GetFrameData(swigCPtr, offset, CDolbyVisionFrameData.getCPtr(data));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method adds a new CDolbyVisionFrameData at the specified frame offset in the CDolbyVisionShot object. 
  /// </summary>
  public void AddFrameData(int offset, CDolbyVisionFrameData data) {
    // The offset is passed unchecked together with the data pointer.
    ModulePINVOKE.CDolbyVisionShot_AddFrameData(swigCPtr, offset, CDolbyVisionFrameData.getCPtr(data));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method returns the frame dynamic metadata stored in the CDolbyVisionShot object.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData GetFrameDynamicData() {
    // Kept separate from GetDynamicData; both return wrappers that do not own their pointer.
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_GetFrameDynamicData(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method sets the frame dynamic metadata stored in the CDolbyVisionShot object.
  /// </summary>
  public void SetFrameDynamicData(SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData data) {
    ModulePINVOKE.CDolbyVisionShot_SetFrameDynamicData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData.getCPtr(data));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This read method reads the CDolbyVisionShot data from an XML element of the sidecar metadata.
  /// </summary>
  public Result Read(string namespace_uri, CXmlElement element) {
    // The Result is owned by the caller. A null element becomes a zero pointer.
    Result ret = new Result(ModulePINVOKE.CDolbyVisionShot_Read(swigCPtr, namespace_uri, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This write method writes the CDolbyVisionShot data to an XML element of the sidecar metadata.
  /// </summary>
  public Result Write(string namespace_uri, CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionShot_Write(swigCPtr, namespace_uri, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method returns the properties associated with the metadata shot.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    // The supplied properties object is the target; the Result reports the outcome and is owned by
    // the caller.
    Result ret = new Result(ModulePINVOKE.CDolbyVisionShot_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDolbyVisionShot_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDolbyVisionShot_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDolbyVisionShot_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionShot_ToString(swigCPtr);
    // The caller owns the string; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Each Acquire needs a matching Release, or the extra reference is kept.
    ModulePINVOKE.CDolbyVisionShot_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDolbyVisionShot_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDolbyVisionShot_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
