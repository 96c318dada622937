/*
 * Wraps one native object, reached through the pointer in swigCPtr, so managed code can read and
 * write its profile, tier, level, chroma, bit-depth and frame-rate fields and manage its video,
 * sequence and picture parameter sets and supplemental NAL units. Each accessor passes swigCPtr to
 * a matching ModulePINVOKE function. It then checks ModulePINVOKE.SWIGPendingException and
 * rethrows any pending native error as a managed exception. Results that come back as native
 * pointers are wrapped in owning managed objects such as Result, CString, CByteArray or the NAL
 * and parameter-set wrappers. A zero pointer becomes null. Out-parameters travel through a zeroed
 * 8-byte unmanaged slot that the native call may fill and that a finally block always reads and
 * frees. The native object behind swigCPtr is deleted at most once, by Dispose or by the
 * finalizer, and only when swigCMemOwn is set.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements CObject so other wrappers can reach this object through the interface. An instance
/// must not be used after Dispose: the methods pass swigCPtr on to native code without checking it
/// for a zero handle.
/// </summary>
public class CMpeg4HevcDecoderConfiguration : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable, and is not
  /// finalized, while a P/Invoke call that received this HandleRef is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so later calls skip the delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the pointer as given with no validation. A zero cPtr is accepted; every later Dispose
  /// then does nothing, because the handle check fails.
  /// </summary>
  public CMpeg4HevcDecoderConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null wrapper maps to a zero handle
  /// instead of throwing, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4HevcDecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization. Dispose(bool)
  /// ignores its flag, so an owned native object is still deleted here.
  /// </summary>
  ~CMpeg4HevcDecoderConfiguration() {
    Dispose(false);
  }

  /// <summary>
  /// Deletes the native object now instead of waiting for the finalizer. SuppressFinalize then
  /// keeps the finalizer from running a second, empty pass.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the wrapper so two threads calling Dispose at once cannot both see a nonzero handle
    // and both delete it.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete. If the delete throws, a later Dispose
          // will not try to delete the same object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4HevcDecoderConfiguration(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so this wrapper stops referring to
        // the native object once disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit interface implementation, reachable only through a CObject reference. The raw handle
  /// goes to native code, which returns the pointer to use for the CObject view. The result carries
  /// this wrapper to keep it alive while the pointer is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg4HevcDecoderConfiguration_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body here, so the ref argument is never replaced. It is still called after each
  /// owning wrapper of this type is built.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4HevcDecoderConfiguration dibObject) {
  }

  /// <summary>
  /// Wraps any CObject as this type: null in gives null out. Otherwise the source's interface
  /// pointer is wrapped in a new wrapper that owns it and will delete it when disposed,
  /// independently of the source wrapper.
  /// </summary>
  public static CMpeg4HevcDecoderConfiguration Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire is called on the source before the second owning wrapper exists. The native side has
    // therefore seen this call before either wrapper can reach its delete.
    dibObject.Acquire();
    CMpeg4HevcDecoderConfiguration dibCast = new CMpeg4HevcDecoderConfiguration(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibCast);
    return dibCast;
  }

  /// <summary>
  /// Builds a new object through Module.DebugProperties on every read; nothing is cached on this
  /// wrapper.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Returns null when native code hands back a zero pointer. A pending native error is only
  /// checked after wrapping. In that case a wrapper that was already built is left to the
  /// finalizer, which deletes it because it owns the pointer.
  /// </summary>
  public static CMpeg4HevcDecoderConfiguration Create(CMpegHevcAccessUnit access_unit) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Create__SWIG_0(CMpegHevcAccessUnit.getCPtr(access_unit));
    CMpeg4HevcDecoderConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4HevcDecoderConfiguration(cPtr, true);
    AutoUpcast(ref ret);if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports status through the returned Result and hands the new object back through config.
  /// config is null whenever the native call leaves the out slot at zero, for example on failure.
  /// </summary>
  public static Result Create(CMpegHevcAccessUnit access_unit, out CMpeg4HevcDecoderConfiguration config) {
    // Eight bytes hold one native pointer on a 64-bit process. The slot is unmanaged so native
    // code can write the created object's address into it.
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    // The slot starts at zero, so if native code writes nothing, ReadIntPtr later yields zero and
    // config becomes null instead of wrapping garbage.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    // The finally block runs even when a pending native error is rethrown. The slot is therefore
    // always freed and config is always assigned before the exception leaves.
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Create__SWIG_1(CMpegHevcAccessUnit.getCPtr(access_unit), otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // The pointer must be copied out before FreeHGlobal, since the slot is unusable once freed.
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      config = null;
      else {
        // The wrapped object is owned, so it is deleted when config is disposed or finalized.
        config = new CMpeg4HevcDecoderConfiguration(otherPtr, true);
        AutoUpcast(ref config);
      }
    }
    // Reached only when no exception was thrown, so ret is the Result built from the native
    // status.
    return ret;
  }

  /// <summary>
  /// The native object is created and wrapped as owned before the pending-error check runs. If an
  /// error is pending, the exception leaves a half-built wrapper to the finalizer.
  /// </summary>
  public CMpeg4HevcDecoderConfiguration() : this(ModulePINVOKE.new_CMpeg4HevcDecoderConfiguration(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Getters return the native value unchanged, with no range check or conversion. Only a pending
  /// native error can turn a call into an exception.
  /// </summary>
  public byte GetProfileSpace() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetProfileSpace(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters report through an owning Result instead of a bool. Any value checks on the byte happen
  /// on the native side, if at all.
  /// </summary>
  public Result SetProfileSpace(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetProfileSpace(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native value is marshalled as a C# bool, so only true or false reach the caller.
  /// </summary>
  public bool GetTier() {
    bool ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetTier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTier(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetTier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfile(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetProfile(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as a 32-bit unsigned value with no unpacking; callers that need single bits must mask
  /// them.
  /// </summary>
  public uint GetProfileCompatibility() {
    uint ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetProfileCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfileCompatibility(uint value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetProfileCompatibility(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as one 64-bit unsigned value; no bit field is split out in managed code.
  /// </summary>
  public ulong GetConstraints() {
    ulong ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetConstraints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The full 64-bit value is passed through. Whether native code keeps every bit is not decided
  /// here.
  /// </summary>
  public Result SetConstraints(ulong value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetConstraints(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other byte fields, the level comes back as a raw byte with no conversion.
  /// </summary>
  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLevel(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The 16-bit value is passed through with no scaling.
  /// </summary>
  public ushort GetMinimumSpatialSegmentation() {
    ushort ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetMinimumSpatialSegmentation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMinimumSpatialSegmentation(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetMinimumSpatialSegmentation(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetParallelismType() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetParallelismType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetParallelismType(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetParallelismType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The chroma format is returned as a raw byte; no enumeration is applied in managed code.
  /// </summary>
  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChromaFormat(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetChromaFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLumaBitDepth() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetLumaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLumaBitDepth(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetLumaBitDepth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaBitDepth() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetChromaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChromaBitDepth(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetChromaBitDepth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The 16-bit average frame rate is returned exactly as native code stores it, without unit
  /// conversion.
  /// </summary>
  public ushort GetAverageFrameRate() {
    ushort ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetAverageFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAverageFrameRate(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetAverageFrameRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetConstantFrameRate() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetConstantFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetConstantFrameRate(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetConstantFrameRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTemporalLayerCount() {
    byte ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetTemporalLayerCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTemporalLayerCount(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetTemporalLayerCount(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTemporalIdNested() {
    bool ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetTemporalIdNested(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTemporalIdNested(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetTemporalIdNested(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as int, unlike the byte-sized fields above. Any limits on valid sizes are enforced by
  /// native code in SetNalUnitLengthSize, if anywhere.
  /// </summary>
  public int GetNalUnitLengthSize() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetNalUnitLengthSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNalUnitLengthSize(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetNalUnitLengthSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native count as int. The index overload below passes its index through unchanged,
  /// including negative values, so range checking rests with native code.
  /// </summary>
  public int GetVideoParameterSetCount() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetVideoParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot out pattern as Create. nal is null when native code writes nothing,
  /// and otherwise it owns the returned pointer.
  /// </summary>
  public Result GetVideoParameterSet(int index, out CMpegHevcNalUnit nal) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetVideoParameterSet__SWIG_0(swigCPtr, index, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      nal = null;
      else
      nal = new CMpegHevcNalUnit(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Has no index and yields the VPS type rather than a raw NAL unit. Its native entry point is
  /// separate from the index overload.
  /// </summary>
  public Result GetVideoParameterSet(out CMpegHevcVideoParameterSet vps) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetVideoParameterSet__SWIG_1(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      vps = null;
      else
      vps = new CMpegHevcVideoParameterSet(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// The out value is an owning NAL-unit list. It is null whenever the native call leaves the slot
  /// at zero.
  /// </summary>
  public Result GetVideoParameterSets(out CMpegHevcNalUnitList encoded) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetVideoParameterSets__SWIG_0(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      encoded = null;
      else
      encoded = new CMpegHevcNalUnitList(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// The caller supplies the pointer-to-pointer holder itself. Unlike the out overload, no slot is
  /// allocated or freed here and no managed wrapper is produced for the result.
  /// </summary>
  public Result GetVideoParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t decoded) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetVideoParameterSets__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t.getCPtr(decoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two Add overloads send either a raw byte buffer or an existing NAL unit wrapper. A null
  /// argument reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public Result AddVideoParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddVideoParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideoParameterSet(CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddVideoParameterSet__SWIG_1(swigCPtr, CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the VPS wrapper's pointer unchanged; the outcome is reported only through the returned
  /// Result and any pending native error.
  /// </summary>
  public Result UpdateVideoParameterSet(CMpegHevcVideoParameterSet vps) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_UpdateVideoParameterSet(swigCPtr, CMpegHevcVideoParameterSet.getCPtr(vps)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as int, matching the int index that GetSequenceParameterSet(int, out
  /// CMpegHevcNalUnit) accepts.
  /// </summary>
  public int GetSequenceParameterSetCount() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selects an entry by int index and returns it as an owning NAL unit, or null if native code
  /// writes nothing.
  /// </summary>
  public Result GetSequenceParameterSet(int index, out CMpegHevcNalUnit nal) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSet__SWIG_0(swigCPtr, index, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      nal = null;
      else
      nal = new CMpegHevcNalUnit(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Takes no selector and returns the SPS type through the same out-slot pattern.
  /// </summary>
  public Result GetSequenceParameterSet(out CMpegHevcSequenceParameterSet sps) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSet__SWIG_1(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      sps = null;
      else
      sps = new CMpegHevcSequenceParameterSet(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Takes a uint identifier instead of an int index. For GetSequenceParameterSet(0, out
  /// CMpegHevcSequenceParameterSet s), the constant 0 converts to uint and the out type rules out
  /// the int overload, so this one is chosen.
  /// </summary>
  public Result GetSequenceParameterSet(uint identifier, out CMpegHevcSequenceParameterSet sps) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSet__SWIG_2(swigCPtr, identifier, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      sps = null;
      else
      sps = new CMpegHevcSequenceParameterSet(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Returns an owning NAL-unit list for the sequence parameter sets, or null when the out slot
  /// stays zero.
  /// </summary>
  public Result GetSequenceParameterSets(out CMpegHevcNalUnitList encoded) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSets__SWIG_0(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      encoded = null;
      else
      encoded = new CMpegHevcNalUnitList(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Like the VPS variant, writes into a caller-owned pointer-to-pointer holder, with no unmanaged
  /// slot or managed wrapper created here.
  /// </summary>
  public Result GetSequenceParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t decoded) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSequenceParameterSets__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t.getCPtr(decoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer overload and the NAL overload below use separate native entry points; both return
  /// status only through Result.
  /// </summary>
  public Result AddSequenceParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddSequenceParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSequenceParameterSet(CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddSequenceParameterSet__SWIG_1(swigCPtr, CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is reported through Result; nothing is read back into the passed wrapper on the
  /// managed side.
  /// </summary>
  public Result UpdateSequenceParameterSet(CMpegHevcSequenceParameterSet sps) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_UpdateSequenceParameterSet(swigCPtr, CMpegHevcSequenceParameterSet.getCPtr(sps)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as int, matching the index overload of GetPictureParameterSet.
  /// </summary>
  public int GetPictureParameterSetCount() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPictureParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selects by int index and returns an owning NAL unit, or null if native code leaves the slot
  /// zero.
  /// </summary>
  public Result GetPictureParameterSet(int index, out CMpegHevcNalUnit nal) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPictureParameterSet__SWIG_0(swigCPtr, index, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      nal = null;
      else
      nal = new CMpegHevcNalUnit(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Selects by uint identifier. The out type CMpegHevcPictureParameterSet, together with the
  /// argument's type, decides between this and the int overload.
  /// </summary>
  public Result GetPictureParameterSet(uint identifier, out CMpegHevcPictureParameterSet pps) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPictureParameterSet__SWIG_1(swigCPtr, identifier, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      pps = null;
      else
      pps = new CMpegHevcPictureParameterSet(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Returns an owning NAL-unit list, or null when nothing is written to the slot.
  /// </summary>
  public Result GetPictureParameterSets(out CMpegHevcNalUnitList encoded) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPictureParameterSets__SWIG_0(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      encoded = null;
      else
      encoded = new CMpegHevcNalUnitList(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Unlike the VPS and SPS decoded overloads, this one returns an owning managed list through the
  /// out slot instead of filling a caller-supplied holder.
  /// </summary>
  public Result GetPictureParameterSets(out CMpegHevcPictureParameterSetList decoded) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPictureParameterSets__SWIG_1(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      decoded = null;
      else
      decoded = new CMpegHevcPictureParameterSetList(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// The buffer and NAL Add overloads map to distinct native functions; only the returned Result
  /// reports success.
  /// </summary>
  public Result AddPictureParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddPictureParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPictureParameterSet(CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddPictureParameterSet__SWIG_1(swigCPtr, CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result UpdatePictureParameterSet(CMpegHevcPictureParameterSet pps) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_UpdatePictureParameterSet(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(pps)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as int, matching the index overload that follows.
  /// </summary>
  public int GetSupplementalEnhancementInformationCount() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSupplementalEnhancementInformationCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selects by int index and returns an owning NAL unit, or null when the out slot stays zero.
  /// </summary>
  public Result GetSupplementalEnhancementInformation(int index, out CMpegHevcNalUnit nal) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_0(swigCPtr, index, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      nal = null;
      else
      nal = new CMpegHevcNalUnit(otherPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Returns an owning enumerator directly instead of a Result with an out value. A zero native
  /// pointer gives null, and a pending native error is checked only after wrapping.
  /// </summary>
  public CMpegHevcNalUnitEnumerator GetSupplementalEnhancementInformation() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_1(swigCPtr);
    CMpegHevcNalUnitEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpegHevcNalUnitEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer overload and the NAL overload below map to separate native functions.
  /// </summary>
  public Result AddSupplementalEnhancementInformation(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSupplementalEnhancementInformation(CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_1(swigCPtr, CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned CString is owned by the caller and is null when native code returns a zero
  /// pointer.
  /// </summary>
  public CString GetCodecString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetCodecString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStorageOrder() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetStorageOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so a native error surfaces only as a rethrown pending exception, never as a
  /// Result.
  /// </summary>
  public void SetStorageOrder(int value) {
    ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetStorageOrder(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPocDelta() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetPocDelta(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetStorageOrder, this setter has no Result; errors surface only through a pending native
  /// exception.
  /// </summary>
  public void SetPocDelta(int value) {
    ModulePINVOKE.CMpeg4HevcDecoderConfiguration_SetPocDelta(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no input and returns nothing; any effect is visible only through the native object's
  /// later answers.
  /// </summary>
  public void ResetDisplayOrder() {
    ModulePINVOKE.CMpeg4HevcDecoderConfiguration_ResetDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native length as int. Callers can compare it with the size of the buffer that
  /// Write produces.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller keeps ownership of buffer; only its pointer is passed, and a null buffer reaches
  /// native code as a zero pointer.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the zeroed-slot out pattern. On success the produced CByteArray is owned by the caller
  /// and run through CByteArray.AutoUpcast; it is null when native code writes nothing.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr otherOut = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef otherOut_base = new HandleRef(otherOut, otherOut);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(otherOut, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Write(swigCPtr, otherOut_base), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr otherPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(otherOut);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(otherOut);
      if (otherPtr == global::System.IntPtr.Zero)
      buffer = null;
      else {
        buffer = new CByteArray(otherPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
    return ret;
  }

  /// <summary>
  /// Passes the caller's CProperties by pointer; the caller keeps ownership of it, and only status
  /// comes back in the Result.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code for this object, which can be compared with the static Type
  /// field.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual, so a subclass may replace it. Here the test is answered by native code.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shares object.GetHashCode's signature but does not override it, so a call through an object
  /// reference, as in a Dictionary key, uses object.GetHashCode instead of this native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString rather than string, so it hides object.ToString. String interpolation and
  /// calls through an object reference reach object.ToString, not this method.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded straight to native code. Upcast relies on it being called on the source before a
  /// second owning wrapper is built.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded to native code with no change to swigCMemOwn or swigCPtr, so this wrapper's own
  /// Dispose still runs its delete later if it owns the pointer.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native count as int, with no managed caching.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized. It stays fixed for the life of
  /// the process and can be compared with GetCObjectType or passed to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4HevcDecoderConfiguration_Type_get();
}

}
