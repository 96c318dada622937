/*
 * Wraps a native composition-details object built from an IAAF file pointer. It answers queries
 * about one composition: its tracks and their counts, length, start, edit rate, drop-frame flag,
 * mobs, dictionary and source file paths. Lifetime follows the other wrappers: an owned native
 * pointer, deleted once in Dispose or the finalizer, with each call checked afterwards for a
 * pending native exception. Results come back as CString and Result wrappers built with ownership
 * set, as pointer wrappers built without ownership that map a zero pointer to null, or as plain
 * numbers and flags. Close, AddTrackDetails, DeleteTrack and the setters change native state; the
 * rest read it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implementation of class CCompositionDetails.
/// </summary>
public class CCompositionDetails : CObject, IDisposable {
  /// <summary>
  /// Native pointer handed to every call; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must call the native delete; cleared before deleting so it happens at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CCompositionDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CCompositionDetails obj) {
    if(obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CCompositionDetails() {
    // Runs only when Dispose was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Stops the finalizer from repeating the cleanup.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means already disposed, so a second call does nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCompositionDetails(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Supplies the CObject interface pointer that Upcast methods on other classes wrap.
    return new HandleRef(this, ModulePINVOKE.CCompositionDetails_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Hands the file's handle to the native constructor and owns the object it returns; if the
  /// native side raised an exception, it is rethrown here and the caller gets no instance.
  /// </summary>
  public CCompositionDetails(SWIGTYPE_p_IAAFFile _aafFile) : this(ModulePINVOKE.new_CCompositionDetails(SWIGTYPE_p_IAAFFile.getCPtr(_aafFile)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only Dispose clears the stored pointer, so later calls on this wrapper still pass it to native
  /// code.
  /// </summary>
  public void Close() {
    ModulePINVOKE.CCompositionDetails_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the handle of trackDetails crosses to native code; no managed copy of it is kept here.
  /// </summary>
  public void AddTrackDetails(CCompositionTrackDetails trackDetails) {
    ModulePINVOKE.CCompositionDetails_AddTrackDetails(swigCPtr, CCompositionTrackDetails.getCPtr(trackDetails));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The track number is an unsigned 16-bit value forwarded with no managed range check.
  /// </summary>
  public void DeleteTrack(ushort track) {
    ModulePINVOKE.CCompositionDetails_DeleteTrack(swigCPtr, track);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The audio, data and video counts and GetTrackCount each come from a separate native call; this
  /// code does not relate them.
  /// </summary>
  public int GetAudioTrackCount() {
    int ret = ModulePINVOKE.CCompositionDetails_GetAudioTrackCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCompositionLength() {
    long ret = ModulePINVOKE.CCompositionDetails_GetCompositionLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_IAAFMob2 GetCompositionMob() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetCompositionMob(swigCPtr);
    // Built with cMemoryOwn false, unlike the CString results, which pass true; a zero pointer
    // gives null.
    SWIGTYPE_p_IAAFMob2 ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IAAFMob2(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCompositionName() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetCompositionName(swigCPtr);
    // The CString owns the returned string; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_IAAFDataDef GetDataTrackDef() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetDataTrackDef(swigCPtr);
    SWIGTYPE_p_IAAFDataDef ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IAAFDataDef(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDataTrackCount() {
    int ret = ModulePINVOKE.CCompositionDetails_GetDataTrackCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetFileMobs() {
    // Always wraps whatever the native call returns, with ownership set and no null check, unlike
    // the pointer results.
    Result ret = new Result(ModulePINVOKE.CCompositionDetails_GetFileMobs(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_IAAFDictionary GetDictionary() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetDictionary(swigCPtr);
    SWIGTYPE_p_IAAFDictionary ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IAAFDictionary(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetMasterMobs() {
    Result ret = new Result(ModulePINVOKE.CCompositionDetails_GetMasterMobs(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by master mob ID and slot; the path comes back as an owned CString, or null for a
  /// zero pointer.
  /// </summary>
  public CString GetSourceFilePath(aafMobIDReader masterMobID, uint slot) {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetSourceFilePath(swigCPtr, aafMobIDReader.getCPtr(masterMobID), slot);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSourceTrackNumber(aafMobIDReader masterMobID, uint slot) {
    uint ret = ModulePINVOKE.CCompositionDetails_GetSourceTrackNumber(swigCPtr, aafMobIDReader.getCPtr(masterMobID), slot);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetTopLevelMob() {
    Result ret = new Result(ModulePINVOKE.CCompositionDetails_GetTopLevelMob(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CCompositionTrackDetails GetTrack(ushort track) {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetTrack(swigCPtr, track);
    // Wrapped with cMemoryOwn false; a zero pointer yields null instead of a wrapper.
    CCompositionTrackDetails ret = (cPtr == IntPtr.Zero) ? null : new CCompositionTrackDetails(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTrackCount() {
    int ret = ModulePINVOKE.CCompositionDetails_GetTrackCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t GetTrackDetails() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetTrackDetails(swigCPtr);
    // The list wrapper is built with cMemoryOwn false, and a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVideoTrackCount() {
    int ret = ModulePINVOKE.CCompositionDetails_GetVideoTrackCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is an out parameter filled by the native call; nothing is sent in besides this
  /// object.
  /// </summary>
  public void SetCompositionLength(out long compositionLength) {
    ModulePINVOKE.CCompositionDetails_SetCompositionLength(swigCPtr, out compositionLength);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetCompositionStart() {
    long ret = ModulePINVOKE.CCompositionDetails_GetCompositionStart(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCompositionDropFrame() {
    bool ret = ModulePINVOKE.CCompositionDetails_GetCompositionDropFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 CompositionEditRate() {
    // Separate native entry from GetCompositionEditRate; both results are wrapped with ownership
    // set.
    Rational32 ret = new Rational32(ModulePINVOKE.CCompositionDetails_CompositionEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetCompositionEditRate() {
    Rational32 ret = new Rational32(ModulePINVOKE.CCompositionDetails_GetCompositionEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result IsDataKind(SWIGTYPE_p_IAAFDataDef pDataDef, out int isDataKind) {
    // Gives two results: a Result wrapped with ownership, and isDataKind, written by the native
    // call.
    Result ret = new Result(ModulePINVOKE.CCompositionDetails_IsDataKind(swigCPtr, SWIGTYPE_p_IAAFDataDef.getCPtr(pDataDef), out isDataKind), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCompositionEditRate(Rational32 editRate) {
    ModulePINVOKE.CCompositionDetails_SetCompositionEditRate(swigCPtr, Rational32.getCPtr(editRate));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCompositionStart(out long compositionStart, bool dropFrame) {
    // compositionStart is written by the native call; dropFrame is the only value sent in.
    ModulePINVOKE.CCompositionDetails_SetCompositionStart(swigCPtr, out compositionStart, dropFrame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t GetFiles() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_GetFiles(swigCPtr);
    // Wrapped with cMemoryOwn false, and null when the native list pointer is zero.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCompositionDetails_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCompositionDetails_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCompositionDetails_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CCompositionDetails_ToString(swigCPtr);
    // The CString is built before the exception check, so when an exception is pending it is
    // simply not returned.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native reference count that Upcast methods
  /// elsewhere raise through Acquire.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCompositionDetails_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCompositionDetails_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CCompositionDetails_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
