/*
 * Wraps a native subtitle-information object behind a managed handle and forwards nearly every
 * member to a ModulePINVOKE entry point that takes swigCPtr. After each native call, any exception
 * queued in ModulePINVOKE.SWIGPendingException is retrieved and thrown before a value is handed
 * back, so callers see native failures as managed exceptions as well as through the returned
 * Result. String getters give native code a zeroed unmanaged pointer slot to fill, then wrap
 * whatever pointer it wrote as a new CString. Setters pass the handle of the caller's wrapper.
 * Whether Dispose or the finalizer deletes the native object depends on swigCMemOwn, which is
 * fixed at construction; Upcast calls Acquire on its source before it builds an owning wrapper.
 */
namespace Obratia.Dib {

/// <summary>
/// Implements CObject and IDisposable. The native object is reached only through swigCPtr, so once
/// Dispose has zeroed that handle, later method calls pass a zero pointer to native code.
/// </summary>
public class CStlGeneralSubtitleInformation : CObject, System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable for the whole
  /// platform-invoke call that receives it. Dispose replaces it with a zero handle that has no
  /// wrapper.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose. It is cleared before the
  /// delete call, so a later Dispose or the finalizer will not issue a second delete, even if the
  /// first delete throws.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without making any native call. cMemoryOwn decides whether
  /// Dispose deletes the object. A zero cPtr gives a wrapper whose Dispose does nothing, because
  /// the handle check fails.
  /// </summary>
  public CStlGeneralSubtitleInformation(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when passing a wrapper of this type to native calls. A null wrapper becomes a zero handle
  /// instead of throwing a NullReferenceException in managed code, so native code receives a null
  /// pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CStlGeneralSubtitleInformation obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the wrapper is collected without an explicit Dispose. Dispose(bool) ignores its
  /// flag, so an owned native object is still deleted on this path.
  /// </summary>
  ~CStlGeneralSubtitleInformation() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now and suppresses finalization, since after this call nothing
  /// remains for the finalizer to release.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this wrapper, deletes the native object only when the handle is non-zero and
  /// owned, then zeroes the handle whether or not it was owned. Example: a wrapper from Upcast
  /// (owned) deletes once and ignores later calls; a wrapper built with cMemoryOwn false only
  /// forgets its pointer. The disposing flag is not read, so the explicit and finalizer paths do
  /// identical work.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls on the same wrapper so the native delete runs at most
    // once.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlGeneralSubtitleInformation(swigCPtr);
        }
        // Zeroing the handle makes any further Dispose a no-op and makes later member calls pass a
        // null native pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion. Because it is an explicit interface implementation, it is
  /// reachable only through a CObject reference, as Upcast uses it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for this object's CObject interface pointer and wraps it in a HandleRef
    // tied to this wrapper, which keeps the wrapper alive during a call that uses it. No ownership
    // is attached here; Upcast is where such a pointer becomes an owning wrapper.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CStlGeneralSubtitleInformation_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so the calls to it in Upcast leave the reference exactly as created.
  /// </summary>
  public static void AutoUpcast(ref CStlGeneralSubtitleInformation dibObject) {
  }

  /// <summary>
  /// Turns any CObject into this wrapper type without checking Type or IsType, so the caller must
  /// already know the native object is of this kind. A null input returns null without calling
  /// Acquire. Otherwise Acquire runs on the source first, and only then is the interface pointer
  /// wrapped with ownership, so disposing the result deletes through its own handle while dibObject
  /// keeps its own wrapper.
  /// </summary>
  public static CStlGeneralSubtitleInformation Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CStlGeneralSubtitleInformation ret = new CStlGeneralSubtitleInformation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Calls Module.DebugProperties.Create on every read, so each access builds a new value and makes
  /// no change to this object.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it. The pending-exception check runs after
  /// the chained constructor has stored the pointer. If native creation fails, the exception is
  /// thrown after the wrapper exists, and the finalizer deletes any non-zero pointer that was
  /// returned.
  /// </summary>
  public CStlGeneralSubtitleInformation() : this(ModulePINVOKE.new_CStlGeneralSubtitleInformation(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every CString getter in this class uses the same out-string pattern. An unmanaged slot is
  /// allocated and zeroed and passed as a pointer-to-pointer. After the call, the finally block
  /// reads the slot, frees it, and sets value to a new CString, or to null. Because that work is in
  /// finally, value is assigned and the slot is freed even when a pending exception is thrown.
  /// Example: if native code leaves the slot at zero, value is null while ret still carries the
  /// native result.
  /// </summary>
  public Result GetOriginalProgramTitle(out CString value) {
    // Eight bytes holds one pointer in both 32-bit and 64-bit processes. The slot is only accessed
    // through WriteIntPtr and ReadIntPtr.
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    // The slot address serves as both wrapper and handle, so native code receives the slot itself
    // as the place to write a string pointer.
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    // Zeroing first means that if native code writes nothing, the finally block reads zero and
    // yields null rather than reading uninitialized memory.
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetOriginalProgramTitle(swigCPtr, swig_value), true);
      // Kept inside the try so that a thrown pending exception still reaches the finally block,
      // which frees the slot and assigns the out parameter.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The pointer must be read before FreeHGlobal, because the slot memory is gone after the
      // free.
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      // A zero pointer from native code gives null. Only a non-zero pointer is wrapped in a
      // CString and passed through CString.AutoUpcast.
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the handle of the caller's CString, and the caller keeps its wrapper; nothing here
  /// disposes or copies it on the managed side. The same shape is used by every CString setter
  /// below.
  /// </summary>
  public Result SetOriginalProgramTitle(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetOriginalProgramTitle(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern as GetOriginalProgramTitle. value is null whenever native code
  /// writes no pointer, and the slot is freed on every path.
  /// </summary>
  public Result GetOriginalEpisodeTitle(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetOriginalEpisodeTitle(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Forwards the caller's CString handle to native code and returns the native Result. A pending
  /// native exception is thrown before that Result is returned.
  /// </summary>
  public Result SetOriginalEpisodeTitle(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetOriginalEpisodeTitle(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot pattern: the pointer is read and the slot freed in finally, and
  /// value is null when nothing is written.
  /// </summary>
  public Result GetTranslatedProgramTitle(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetTranslatedProgramTitle(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle. The managed wrapper stays with the caller.
  /// </summary>
  public Result SetTranslatedProgramTitle(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTranslatedProgramTitle(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern. Because value is set in finally, it is assigned even if a pending
  /// native exception is thrown.
  /// </summary>
  public Result GetTranslatedEpisodeTitle(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetTranslatedEpisodeTitle(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Forwards the CString handle and returns the native Result.
  /// </summary>
  public Result SetTranslatedEpisodeTitle(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTranslatedEpisodeTitle(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot out-string pattern as the other CString getters.
  /// </summary>
  public Result GetTranslatorName(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetTranslatorName(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle to native code; the caller keeps its wrapper.
  /// </summary>
  public Result SetTranslatorName(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTranslatorName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern. value is null when native code leaves the slot at zero.
  /// </summary>
  public Result GetTranslatorContactDetails(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetTranslatorContactDetails(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Forwards the CString handle and returns the native Result.
  /// </summary>
  public Result SetTranslatorContactDetails(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTranslatorContactDetails(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern as GetOriginalProgramTitle, with the slot freed in finally on every
  /// path.
  /// </summary>
  public Result GetSubtitleListReferenceCode(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetSubtitleListReferenceCode(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle and returns the native Result.
  /// </summary>
  public Result SetSubtitleListReferenceCode(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetSubtitleListReferenceCode(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot out-string pattern.
  /// </summary>
  public Result GetEditorName(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetEditorName(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Forwards the caller's CString handle to native code.
  /// </summary>
  public Result SetEditorName(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetEditorName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern. value is null whenever no pointer is written.
  /// </summary>
  public Result GetEditorContactDetails(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetEditorContactDetails(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle and returns the native Result.
  /// </summary>
  public Result SetEditorContactDetails(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetEditorContactDetails(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly, with no Result. A native failure is visible only if it is
  /// queued as a pending exception.
  /// </summary>
  public int GetTotalNumberOfSubtitles() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTotalNumberOfSubtitles(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The single-count overload, mapped to the __SWIG_0 native entry. It returns a Result, unlike
  /// the two-argument overload further down, which sets tns and tng in one call and returns
  /// nothing.
  /// </summary>
  public Result SetTotalNumberOfSubtitles(int tns) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTotalNumberOfSubtitles__SWIG_0(swigCPtr, tns), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly; there is no Result to inspect.
  /// </summary>
  public int GetTotalNumberOfSubtitleGroups() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTotalNumberOfSubtitleGroups(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets tng alone and returns the native Result. The two-argument SetTotalNumberOfSubtitles also
  /// sets this value alongside tns.
  /// </summary>
  public Result SetTotalNumberOfSubtitleGroups(int tng) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTotalNumberOfSubtitleGroups(swigCPtr, tng), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetTotalNumberOfDisks() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTotalNumberOfDisks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards tnd unchanged; any range check is left to native code.
  /// </summary>
  public Result SetTotalNumberOfDisks(int tnd) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTotalNumberOfDisks(swigCPtr, tnd), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetDiskSequenceNumber() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetDiskSequenceNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards dsn unchanged and returns the native Result.
  /// </summary>
  public Result SetDiskSequenceNumber(int dsn) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetDiskSequenceNumber(swigCPtr, dsn), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot out-string pattern as the other CString getters.
  /// </summary>
  public Result GetCountryOfOrigin(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetCountryOfOrigin(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle and returns the native Result.
  /// </summary>
  public Result SetCountryOfOrigin(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetCountryOfOrigin(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern. value is null when native code writes no pointer.
  /// </summary>
  public Result GetCreationDate(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetCreationDate(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Forwards the CString handle to native code; the caller keeps its wrapper.
  /// </summary>
  public Result SetCreationDate(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetCreationDate(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot pattern, with the slot freed in finally.
  /// </summary>
  public Result GetRevisionDate(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetRevisionDate(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the caller's CString handle and returns the native Result.
  /// </summary>
  public Result SetRevisionDate(CString value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetRevisionDate(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly, with no Result.
  /// </summary>
  public int GetRevisionNumber() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetRevisionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards rn unchanged and returns the native Result.
  /// </summary>
  public Result SetRevisionNumber(int rn) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetRevisionNumber(swigCPtr, rn), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Despite the Get name, value is not an out parameter. The caller passes an existing Rational64,
  /// and its native object is handed to native code to receive the frame rate.
  /// </summary>
  public Result GetFrameRate(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetFrameRate(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the handle of the caller's Rational64. The caller keeps its wrapper.
  /// </summary>
  public Result SetFrameRate(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetFrameRate(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetCodePageNumber() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetCodePageNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards cpn unchanged; the method does no managed validation.
  /// </summary>
  public Result SetCodePageNumber(int cpn) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetCodePageNumber(swigCPtr, cpn), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new CString, or null for a zero pointer, with no Result. The pending-exception check
  /// runs after the wrapper is built, so if it throws, that CString is left for collection.
  /// </summary>
  public CString GetDiskFormatCode() {
    global::System.IntPtr cPtr = ModulePINVOKE.CStlGeneralSubtitleInformation_GetDiskFormatCode(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an int, but SetDisplayStandardCode takes a byte. To write a value read here back, the
  /// caller must cast it, which keeps only the low 8 bits.
  /// </summary>
  public int GetDisplayStandardCode() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetDisplayStandardCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dsc is a byte, so only 0 to 255 can be passed.
  /// </summary>
  public Result SetDisplayStandardCode(byte dsc) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetDisplayStandardCode(swigCPtr, dsc), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an int, while the matching setter accepts only a byte.
  /// </summary>
  public int GetCharacterCodeTable() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetCharacterCodeTable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// cct is a byte, so only 0 to 255 can be passed.
  /// </summary>
  public Result SetCharacterCodeTable(byte cct) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetCharacterCodeTable(swigCPtr, cct), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetLanguageCode() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetLanguageCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns void rather than a Result, so native failures appear only as pending exceptions.
  /// </summary>
  public void SetLanguageCode(int code) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetLanguageCode(swigCPtr, code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the native pointer with false as the second argument, unlike the CString getters, which
  /// pass true. A zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEncoding GetTextEncoding() {
    global::System.IntPtr cPtr = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTextEncoding(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEncoding ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEncoding(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort is marshalled straight into the out parameter by the platform-invoke call, so no
  /// unmanaged slot is needed.
  /// </summary>
  public Result GetLanguage(out ushort value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetLanguage(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the ushort unchanged and returns the native Result.
  /// </summary>
  public Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetLanguage(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetTtiCount() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTtiCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards count unchanged and returns the native Result.
  /// </summary>
  public Result SetTtiCount(int count) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetTtiCount(swigCPtr, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two-argument overload, mapped to the __SWIG_1 native entry. It sets tns and tng together and
  /// returns void, so failure shows only through a pending exception.
  /// </summary>
  public void SetTotalNumberOfSubtitles(int tns, int tng) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetTotalNumberOfSubtitles__SWIG_1(swigCPtr, tns, tng);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an int; the matching setter accepts only a byte.
  /// </summary>
  public int GetTimeCodeStatus() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetTimeCodeStatus(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// tcs is a byte, and there is no Result to check after the call.
  /// </summary>
  public void SetTimeCodeStatus(byte tcs) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetTimeCodeStatus(swigCPtr, tcs);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an int; SetMaximumCharacters takes a byte.
  /// </summary>
  public int GetMaximumCharacters() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetMaximumCharacters(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mnc is a byte, so values above 255 cannot be passed. The method returns void.
  /// </summary>
  public void SetMaximumCharacters(byte mnc) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetMaximumCharacters(swigCPtr, mnc);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an int; SetMaximumRows takes a byte.
  /// </summary>
  public int GetMaximumRows() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetMaximumRows(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mnr is a byte, and there is no Result.
  /// </summary>
  public void SetMaximumRows(byte mnr) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetMaximumRows(swigCPtr, mnr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller supplies the CTimeCode that receives the value. drop is passed to native code
  /// unchanged.
  /// </summary>
  public Result GetProgramStartTimeCode(bool drop, CTimeCode value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetProgramStartTimeCode(swigCPtr, drop, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's CTimeCode handle and returns the native Result.
  /// </summary>
  public Result SetProgramStartTimeCode(CTimeCode value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetProgramStartTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetProgramStartTimeCode: the caller supplies the target CTimeCode, and drop is
  /// forwarded as given.
  /// </summary>
  public Result GetFirstInTimeCode(bool drop, CTimeCode value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetFirstInTimeCode(swigCPtr, drop, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's CTimeCode handle and returns the native Result.
  /// </summary>
  public Result SetFirstInTimeCode(CTimeCode value) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_SetFirstInTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the CString returns, there is no zero check here: whatever pointer native code returns
  /// is wrapped in a new Rational64 constructed with true.
  /// </summary>
  public Rational64 GetFrameRateOverwrite() {
    Rational64 ret = new Rational64(ModulePINVOKE.CStlGeneralSubtitleInformation_GetFrameRateOverwrite(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's Rational64 handle and returns void.
  /// </summary>
  public void SetFrameRateOverwrite(Rational64 value) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetFrameRateOverwrite(swigCPtr, Rational64.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly.
  /// </summary>
  public bool GetIgnoreTimecode() {
    bool ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetIgnoreTimecode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag and returns void.
  /// </summary>
  public void SetIgnoreTimecode(bool value) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetIgnoreTimecode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same zeroed-slot out-string pattern as the other CString getters. value is null when
  /// native code writes nothing.
  /// </summary>
  public Result GetPublisher(out CString value) {
    global::System.IntPtr valuePtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_value = new System.Runtime.InteropServices.HandleRef(valuePtr, valuePtr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(valuePtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetPublisher(swigCPtr, swig_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(valuePtr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(valuePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the CStream handle to native code and returns the native Result. A pending exception is
  /// thrown instead of returning.
  /// </summary>
  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the CStream handle and returns the native Result.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the CProperties object, and its handle is passed to native code.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CStlGeneralSubtitleInformation_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's CProperties handle and returns void.
  /// </summary>
  public void SetHeaderMetadata(CProperties properties) {
    ModulePINVOKE.CStlGeneralSubtitleInformation_SetHeaderMetadata(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native type id. It can be compared with the static Type field below.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the type id to native code and returns its answer.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStlGeneralSubtitleInformation_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the hash computed by native code for this object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned native pointer in a new CString, or returns null for zero. The
  /// pending-exception check runs after the wrapper is built.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CStlGeneralSubtitleInformation_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded directly to native code. Upcast calls this on its source before creating an owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStlGeneralSubtitleInformation_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded directly to native code, with no managed-side bookkeeping.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CStlGeneralSubtitleInformation_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CStlGeneralSubtitleInformation_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized; GetCObjectType results can be
  /// compared against it.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CStlGeneralSubtitleInformation_Type_get();
  /// <summary>
  /// Like the other static values below, this int is fetched once from native code during type
  /// initialization and never changes afterwards.
  /// </summary>
  public static readonly int Subtitles = ModulePINVOKE.CStlGeneralSubtitleInformation_Subtitles_get();
  public static readonly int Teletext1 = ModulePINVOKE.CStlGeneralSubtitleInformation_Teletext1_get();
  public static readonly int Teletext2 = ModulePINVOKE.CStlGeneralSubtitleInformation_Teletext2_get();

}

}
