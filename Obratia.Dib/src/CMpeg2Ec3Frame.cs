/*
 * Wraps a native Ec3 frame. A frame can be created empty, copied from another frame, or produced
 * by the static Read from a memory stream, and it then exposes its buffer, stream type and
 * identifier, sample rate, length, and reading and writing through CStream. Static helpers compute
 * a frame length from a raw syncframe pointer or a frmsiz value without needing an instance. This
 * class has no wrapper base: it keeps its own ownership flag and implements CObject, whose
 * interface pointer comes from a separate native call. Dispose or the finalizer deletes an owned
 * native object once, and Acquire, Release and GetReferences pass straight through to native code.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpeg2Ec3Frame : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor. When it is true, Dispose deletes the native object, and it is cleared
  /// just before that delete so a later Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2Ec3Frame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Ec3Frame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This runs only when Dispose() was not called, because Dispose() suppresses finalization. It
  /// passes false.
  /// </summary>
  ~CMpeg2Ec3Frame() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps the handle check, the flag change and the delete together, so concurrent
    // Dispose calls delete the native object at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ec3Frame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit CObject member is hidden from editor listings. It asks native code for the
  /// frame's CObject interface pointer instead of returning swigCPtr, and Upcast methods wrap that
  /// pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Ec3Frame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2Ec3Frame dibObject) {
  }

  public static CMpeg2Ec3Frame Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire comes first because the new wrapper is created as owner and will delete its pointer
    // when disposed.
    dibObject.Acquire();

    CMpeg2Ec3Frame ret = new CMpeg2Ec3Frame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  public object DebugProperties
  {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Native code reads the raw syncframe pointer during the call, so the memory behind it must stay
  /// valid until the call returns.
  /// </summary>
  public byte GetStreamType(IntPtr syncframe) {
    byte ret = ModulePINVOKE.CMpeg2Ec3Frame_GetStreamType__SWIG_0(swigCPtr, syncframe);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetStreamIdentifier(IntPtr syncframe) {
    byte ret = ModulePINVOKE.CMpeg2Ec3Frame_GetStreamIdentifier__SWIG_0(swigCPtr, syncframe);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no frame object, only the raw syncframe pointer.
  /// </summary>
  public static int GetFrameLength(IntPtr syncframe) {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetFrameLength__SWIG_0(syncframe);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static overload that works from a frmsiz value instead of frame memory.
  /// </summary>
  public static int GetFrameLength(ushort frmsiz) {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetFrameLength__SWIG_1(frmsiz);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Read(CMemoryStream stream, bool final, out CMpeg2Ec3Frame frame) {
    // An 8-byte unmanaged slot receives the native frame pointer, which is large enough for a
    // pointer in both 32- and 64-bit processes. Zeroing it first means frame ends up null if the
    // native call stores nothing.
    IntPtr outptr_frame = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef pout_frame = new System.Runtime.InteropServices.HandleRef(outptr_frame, outptr_frame);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(outptr_frame, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_Read__SWIG_0(CMemoryStream.getCPtr(stream), final, pout_frame), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmpout_frame = System.Runtime.InteropServices.Marshal.ReadIntPtr(outptr_frame);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(outptr_frame);
      if (tmpout_frame == System.IntPtr.Zero) { frame = null; }
      else { frame = new CMpeg2Ec3Frame(tmpout_frame, true); AutoUpcast(ref frame); }
    }
  }

  public CMpeg2Ec3Frame() : this(ModulePINVOKE.new_CMpeg2Ec3Frame__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null source frame is passed as a zero pointer through getCPtr.
  /// </summary>
  public CMpeg2Ec3Frame(CMpeg2Ec3Frame frame) : this(ModulePINVOKE.new_CMpeg2Ec3Frame__SWIG_1(CMpeg2Ec3Frame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2Ec3Frame_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetBuffer() {
    // A zero pointer becomes null. Otherwise the array is wrapped as owning, so disposing it
    // deletes the native CByteArray.
    IntPtr cPtr = ModulePINVOKE.CMpeg2Ec3Frame_GetBuffer(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_SetBuffer__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These parameterless overloads query this frame's native object instead of a raw syncframe
  /// pointer.
  /// </summary>
  public byte GetStreamType() {
    byte ret = ModulePINVOKE.CMpeg2Ec3Frame_GetStreamType__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetStreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2Ec3Frame_GetStreamIdentifier__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Frame_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Ec3Frame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Ec3Frame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it is used only for calls made through a CMpeg2Ec3Frame
  /// reference. Calls made through object, such as hashing in collections, use the runtime's
  /// default.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with GetHashCode, this is not an override, and it returns a CString (null when native code
  /// returns a zero pointer). Formatting through object therefore does not reach it.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Ec3Frame_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast methods call this on their source before creating an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2Ec3Frame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Ec3Frame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Ec3Frame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each constant is read once from the native library when the class is first initialized, so the
  /// actual numbers are defined only on the native side.
  /// </summary>
  public static readonly byte Independant = ModulePINVOKE.CMpeg2Ec3Frame_Independant_get();
  public static readonly byte Dependant = ModulePINVOKE.CMpeg2Ec3Frame_Dependant_get();
  public static readonly byte IndependantAc3 = ModulePINVOKE.CMpeg2Ec3Frame_IndependantAc3_get();
  /// <summary>
  /// The ushort group below is loaded the same way, one native getter per field.
  /// </summary>
  public static readonly ushort L = ModulePINVOKE.CMpeg2Ec3Frame_L_get();
  public static readonly ushort C = ModulePINVOKE.CMpeg2Ec3Frame_C_get();
  public static readonly ushort R = ModulePINVOKE.CMpeg2Ec3Frame_R_get();
  public static readonly ushort Ls = ModulePINVOKE.CMpeg2Ec3Frame_Ls_get();
  public static readonly ushort Rs = ModulePINVOKE.CMpeg2Ec3Frame_Rs_get();
  public static readonly ushort LcRc = ModulePINVOKE.CMpeg2Ec3Frame_LcRc_get();
  public static readonly ushort LrsRrs = ModulePINVOKE.CMpeg2Ec3Frame_LrsRrs_get();
  public static readonly ushort Cs = ModulePINVOKE.CMpeg2Ec3Frame_Cs_get();
  public static readonly ushort Ts = ModulePINVOKE.CMpeg2Ec3Frame_Ts_get();
  public static readonly ushort LsdRsd = ModulePINVOKE.CMpeg2Ec3Frame_LsdRsd_get();
  public static readonly ushort LwRw = ModulePINVOKE.CMpeg2Ec3Frame_LwRw_get();
  public static readonly ushort LvhRvh = ModulePINVOKE.CMpeg2Ec3Frame_LvhRvh_get();
  public static readonly ushort Cvh = ModulePINVOKE.CMpeg2Ec3Frame_Cvh_get();
  public static readonly ushort LtsRts = ModulePINVOKE.CMpeg2Ec3Frame_LtsRts_get();
  public static readonly ushort LFE2 = ModulePINVOKE.CMpeg2Ec3Frame_LFE2_get();
  public static readonly ushort LFE = ModulePINVOKE.CMpeg2Ec3Frame_LFE_get();
}
}
