/*
 * Wraps a native caption cache that collects caption bytes per frame and stream, retimes them,
 * trims or appends to them and writes them out as text. The constructor captures a native pointer
 * that every call passes to a ModulePINVOKE function, and each call then rethrows any exception
 * native code left pending. Timing methods change the stored captions in place and report status
 * through an owned Result, while the per-channel queries read the cached data without changing it.
 * Overloads with fewer parameters call separate native entry points, which supply the omitted
 * arguments, and Dispose frees the native cache once when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

// -----------------------------------------------------------------------------
// A caption cache
// -----------------------------------------------------------------------------

public class CUltCache : CObject, System.IDisposable {
  /// <summary>
  /// Native cache pointer; HandleRef keeps this wrapper alive until each native call that uses it
  /// returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native cache; cleared before the delete so it runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CUltCache(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which is what Append or the copy constructor pass to native code
  /// for a null cache argument.
  /// </summary>
  public static HandleRef getCPtr(CUltCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer still frees an owned native cache if Dispose was never called.
  /// </summary>
  ~CUltCache() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit Dispose the finalizer is suppressed, so cleanup does not run twice.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes Dispose passes; the handle is set to zero afterwards, so a later Dispose
  /// finds nothing to free.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CUltCache(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Asks native code for this cache's CObject interface pointer, the pointer Upcast methods wrap;
  /// hidden from editor completion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CUltCache_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CUltCache dibObject) {
  }

  /// <summary>
  /// Adds a native reference before wrapping the CObject's interface pointer as owned, so the new
  /// wrapper does not take over the caller's reference; null returns null.
  /// </summary>
  public static CUltCache Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CUltCache derived = new CUltCache(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get { return  Module.DebugProperties.Create(this); } }


  /// <summary>
  /// Creates and owns an empty native cache; the next constructor builds a new owned native cache
  /// from an existing one.
  /// </summary>
  public CUltCache() : this(ModulePINVOKE.new_CUltCache__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CUltCache(CUltCache arg0) : this(ModulePINVOKE.new_CUltCache__SWIG_1(CUltCache.getCPtr(arg0)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pBuf is a raw pointer passed straight to native code, so the caller must keep at least nBufLen
  /// bytes valid and unmoved until the call returns; the int result is returned unchanged from
  /// native code.
  /// </summary>
  public int AddCaption(int nFrame, int nStream, IntPtr pBuf, int nBufLen, bool bAppend) {
    int ret = ModulePINVOKE.CUltCache_AddCaption__SWIG_0(swigCPtr, nFrame, nStream, pBuf, nBufLen, bAppend);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without bAppend, so the native side chooses that argument.
  /// </summary>
  public int AddCaption(int nFrame, int nStream, IntPtr pBuf, int nBufLen) {
    int ret = ModulePINVOKE.CUltCache_AddCaption__SWIG_1(swigCPtr, nFrame, nStream, pBuf, nBufLen);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FileName is marshalled as a string; failure to write is reported in the owned Result.
  /// </summary>
  public Result WriteTxtFile(string FileName) {
    Result ret = new Result(ModulePINVOKE.CUltCache_WriteTxtFile(swigCPtr, FileName), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning view of the native list of cache items: it never frees the list and is only valid
  /// while this cache exists; a zero pointer becomes null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t GetCache() {
    IntPtr cPtr = ModulePINVOKE.CUltCache_GetCache(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CUltCache_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCc1AutoDouble() {
    bool ret = ModulePINVOKE.CUltCache_GetCc1AutoDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the CC1 auto-double setting read back by GetCc1AutoDouble.
  /// </summary>
  public void SetCc1AutoDouble(bool result) {
    ModulePINVOKE.CUltCache_SetCc1AutoDouble(swigCPtr, result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsStreamValid(int index) {
    bool ret = ModulePINVOKE.CUltCache_IsStreamValid(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTimeCodeCountingMode() {
    int ret = ModulePINVOKE.CUltCache_GetTimeCodeCountingMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode set here is what GetTimeCodeCountingMode returns; ChangeTimeCodeCountingMode below
  /// also takes source and output 23.98 flags and offsets.
  /// </summary>
  public Result SetTimeCodeCountingMode(int mode) {
    Result ret = new Result(ModulePINVOKE.CUltCache_SetTimeCodeCountingMode(swigCPtr, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rate, offset and start time in one native call; the overload below leaves is2398 to
  /// the native side.
  /// </summary>
  public Result ApplyTimingAdjustment(double rate, double offset, double startTIme, bool is2398) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ApplyTimingAdjustment__SWIG_0(swigCPtr, rate, offset, startTIme, is2398), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ApplyTimingAdjustment(double rate, double offset, double startTIme) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ApplyTimingAdjustment__SWIG_1(swigCPtr, rate, offset, startTIme), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each shorter overload drops trailing arguments in order, outoffset first and sourceIs2398
  /// last, and calls its own native entry point.
  /// </summary>
  public Result ChangeTimeCodeCountingMode(int mode, bool sourceIs2398, bool outputIs2398, double srcoffset, double outoffset) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ChangeTimeCodeCountingMode__SWIG_0(swigCPtr, mode, sourceIs2398, outputIs2398, srcoffset, outoffset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ChangeTimeCodeCountingMode(int mode, bool sourceIs2398, bool outputIs2398, double srcoffset) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ChangeTimeCodeCountingMode__SWIG_1(swigCPtr, mode, sourceIs2398, outputIs2398, srcoffset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ChangeTimeCodeCountingMode(int mode, bool sourceIs2398, bool outputIs2398) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ChangeTimeCodeCountingMode__SWIG_2(swigCPtr, mode, sourceIs2398, outputIs2398), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ChangeTimeCodeCountingMode(int mode, bool sourceIs2398) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ChangeTimeCodeCountingMode__SWIG_3(swigCPtr, mode, sourceIs2398), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ChangeTimeCodeCountingMode(int mode) {
    Result ret = new Result(ModulePINVOKE.CUltCache_ChangeTimeCodeCountingMode__SWIG_4(swigCPtr, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// head and tail go to native code as pointers; a null CTimeCode becomes a null pointer through
  /// getCPtr.
  /// </summary>
  public Result Trim(CTimeCode head, CTimeCode tail) {
    Result ret = new Result(ModulePINVOKE.CUltCache_Trim(swigCPtr, CTimeCode.getCPtr(head), CTimeCode.getCPtr(tail)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends another cache's captions into this one; the argument keeps its own native object.
  /// </summary>
  public Result Append(CUltCache append) {
    Result ret = new Result(ModulePINVOKE.CUltCache_Append(swigCPtr, CUltCache.getCPtr(append)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetHeaderByte(int channel) {
    byte ret = ModulePINVOKE.CUltCache_GetHeaderByte(swigCPtr, channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPopOn(int channel, int index) {
    bool ret = ModulePINVOKE.CUltCache_IsPopOn(swigCPtr, channel, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lines is set by native code on every call, whether the result is true or false.
  /// </summary>
  public bool IsRollUp(int channel, int index, out int lines) {
    bool ret = ModulePINVOKE.CUltCache_IsRollUp(swigCPtr, channel, index, out lines);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bytesPerFrame is passed as a double; native code derives the display frame of the item at
  /// channel and index, and GetClearFrame does the same for the clear frame.
  /// </summary>
  public int GetDisplayFrame(int channel, int index, double bytesPerFrame) {
    int ret = ModulePINVOKE.CUltCache_GetDisplayFrame(swigCPtr, channel, index, bytesPerFrame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetClearFrame(int channel, int index, double bytesPerFrame) {
    int ret = ModulePINVOKE.CUltCache_GetClearFrame(swigCPtr, channel, index, bytesPerFrame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the caller owns the returned CByteArray, whose length
  /// GetNormalizedDataLength reports from the same input.
  /// </summary>
  public CByteArray GetNormalizedData(CByteArray data) {
    IntPtr cPtr = ModulePINVOKE.CUltCache_GetNormalizedData(swigCPtr, CByteArray.getCPtr(data));
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNormalizedDataLength(CByteArray data) {
    int ret = ModulePINVOKE.CUltCache_GetNormalizedDataLength(swigCPtr, CByteArray.getCPtr(data));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CUltCache_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CUltCache_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so these native versions apply only when called through
  /// this type.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CUltCache_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CUltCache_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count that GetReferences returns, which is
  /// also what Upcast relies on.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CUltCache_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CUltCache_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CUltCache_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
