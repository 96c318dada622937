/*
 * Wraps a native subtitle document behind a managed class and forwards most members to matching
 * native entry points in ModulePINVOKE through the handle held in swigCPtr. Each forwarding method
 * makes its native call first, then checks ModulePINVOKE.SWIGPendingException and rethrows any
 * error the native side recorded, so failures surface as managed exceptions after the call
 * returns. Native objects handed back are wrapped as owners, so each returned wrapper frees its
 * own native object when disposed. Operations that can fail mostly report through a Result object,
 * while plain getters and setters return values directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CStlDocument : CObject, IDisposable {
  /// <summary>
  /// Native handle paired with this wrapper; it becomes IntPtr.Zero after disposal, which makes a
  /// repeated Dispose a no-op.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposing this wrapper deletes the native object; it is cleared before the delete
  /// so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn as true only when no other wrapper will free
  /// the same pointer.
  /// </summary>
  public CStlDocument(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero HandleRef, so native calls receive a zero pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CStlDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object when the wrapper was never disposed explicitly.
  /// </summary>
  ~CStlDocument() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after disposal stops the finalizer from running the same cleanup a
  /// second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking the instance keeps an explicit Dispose and the finalizer from both passing the handle
  /// check at once; disposing is not consulted, so both paths do the same work.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlDocument(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls on this wrapper pass a
        // zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Fetches the CObject interface pointer of this document; the HandleRef keeps this wrapper
    // alive during the call.
    return new HandleRef(this, ModulePINVOKE.CStlDocument_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CStlDocument dibObject) {
  }

  /// <summary>
  /// Null in gives null out. Acquire adds a native reference for the new wrapper, which is created
  /// as owner and so hands its pointer to delete_CStlDocument when disposed, independent of the
  /// wrapper passed in.
  /// </summary>
  public static CStlDocument Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CStlDocument retVal = new CStlDocument(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast( ref retVal );
    return retVal;
  }

  /// <summary>
  /// A new debug view is built through Module.DebugProperties on every access; nothing is cached.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a fresh native document owned by this wrapper; a native construction error is thrown
  /// after the wrapper already holds the pointer.
  /// </summary>
  public CStlDocument() : this(ModulePINVOKE.new_CStlDocument(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDrop() {
    bool retVal = ModulePINVOKE.CStlDocument_GetDrop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetDrop(bool value) {
    ModulePINVOKE.CStlDocument_SetDrop(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational64 GetFrameRateOverwrite() {
    // The returned Rational64 owns its native value, so the caller is responsible for disposing
    // it.
    Rational64 retVal = new Rational64(ModulePINVOKE.CStlDocument_GetFrameRateOverwrite(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetFrameRateOverwrite(Rational64 value) {
    ModulePINVOKE.CStlDocument_SetFrameRateOverwrite(swigCPtr, Rational64.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetIgnoreTimecode() {
    bool retVal = ModulePINVOKE.CStlDocument_GetIgnoreTimecode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetIgnoreTimecode(bool value) {
    ModulePINVOKE.CStlDocument_SetIgnoreTimecode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CStlGeneralSubtitleInformation GetGeneralSubtitleInformation() {
    IntPtr cPtr = ModulePINVOKE.CStlDocument_GetGeneralSubtitleInformation(swigCPtr);
    // A zero pointer from native code yields null rather than an empty wrapper, so callers must
    // check before use.
    CStlGeneralSubtitleInformation retVal = (cPtr == IntPtr.Zero) ? null : new CStlGeneralSubtitleInformation(cPtr, true);
    CStlGeneralSubtitleInformation.AutoUpcast( ref retVal );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Native code writes the duration into value; the Result tells whether that value is meaningful.
  /// </summary>
  public Result GetDuration(out long value) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_GetDuration(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// value travels as a native pointer, so the caller creates the CTimeCode; a null one is sent as
  /// a zero pointer.
  /// </summary>
  public Result GetProgramStartTimeCode(CTimeCode value) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_GetProgramStartTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public Result SetProgramStartTimeCode(CTimeCode value) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_SetProgramStartTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returned as a raw long; unlike SetFirstInTime, this getter has no Result to report failure.
  /// </summary>
  public long GetFirstInTime() {
    long retVal = ModulePINVOKE.CStlDocument_GetFirstInTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public Result SetFirstInTime(long value) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_SetFirstInTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns an owning enumerator, or null when native code returns a zero pointer.
  /// </summary>
  public CStlTextTimingInformationEnumerator GetTextTimingInformation() {
    IntPtr cPtr = ModulePINVOKE.CStlDocument_GetTextTimingInformation(swigCPtr);
    CStlTextTimingInformationEnumerator retVal = (cPtr == IntPtr.Zero) ? null : new CStlTextTimingInformationEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public Result GetSubtitles(out SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t subtitles) {
    // Eight bytes hold one pointer on both 32- and 64-bit platforms; the slot is zeroed so that if
    // native code writes nothing, subtitles comes out null.
    IntPtr subtitles_ptr = Marshal.AllocHGlobal(8);
    HandleRef p_subtitles = new HandleRef(subtitles_ptr, subtitles_ptr);
    Marshal.WriteIntPtr(subtitles_ptr, IntPtr.Zero);
    try {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_GetSubtitles(swigCPtr, p_subtitles), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
    } finally {
      IntPtr cPtr_subtitles = Marshal.ReadIntPtr(subtitles_ptr);
      Marshal.FreeHGlobal(subtitles_ptr);
      subtitles = (cPtr_subtitles == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t(cPtr_subtitles, true);
    }
  }

  /// <summary>
  /// The caller supplies the pointer-to-pointer wrapper here, whereas GetSubtitles allocates its
  /// own slot.
  /// </summary>
  public Result GetCumulativeSubtitles(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t subtitles) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_GetCumulativeSubtitles(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t.getCPtr(subtitles)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public long GetLength() {
    long retVal = ModulePINVOKE.CStlDocument_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Parses the document from stream; failure is reported through the Result, and a null stream is
  /// passed as a zero pointer.
  /// </summary>
  public Result Read(CStream stream) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public Result Write(CStream stream) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public Result WriteWithCurrentTimingData(CStream stream) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_WriteWithCurrentTimingData(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetGeneralSubtitleInformation(CStlGeneralSubtitleInformation gsi) {
    ModulePINVOKE.CStlDocument_SetGeneralSubtitleInformation(swigCPtr, CStlGeneralSubtitleInformation.getCPtr(gsi));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The tti wrapper keeps its own ownership flag; nothing here hands ownership of it to the
  /// document.
  /// </summary>
  public Result AddTtiBlock(CStlTextTimingInformation tti) {
    Result retVal = new Result(ModulePINVOKE.CStlDocument_AddTtiBlock(swigCPtr, CStlTextTimingInformation.getCPtr(tti)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public uint GetCObjectType() {
    uint retVal = ModulePINVOKE.CStlDocument_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual bool IsType(uint type) {
    bool retVal = ModulePINVOKE.CStlDocument_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual int GetHashCode() {
    int retVal = ModulePINVOKE.CStlDocument_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the library's CString wrapper rather than System.String, or null when native code
  /// returns a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStlDocument_ToString(swigCPtr);
    CString retVal = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref retVal );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Acquire and Release change the native reference count apart from Dispose; GetReferences reads
  /// the current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStlDocument_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStlDocument_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int retVal = ModulePINVOKE.CStlDocument_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }
}

}
