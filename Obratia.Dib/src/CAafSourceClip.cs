/*
 * Wraps a native source-clip object behind a handle and forwards every operation to a
 * ModulePINVOKE entry point, passing swigCPtr as the target. Each forwarding method makes the
 * native call, wraps any returned pointer, then checks the pending-exception slot and rethrows
 * before returning, so native errors surface as .NET exceptions. swigCMemOwn decides whether
 * disposal deletes the native object, and Upcast and Acquire/Release manage the native reference
 * count. Getters that return text hand back CString wrappers that own the returned pointer, or
 * null when the pointer is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// Implements the CObject interface so any CObject can be converted to this type through Upcast and
/// GetInterfaceCPtr.
/// </summary>
public class CAafSourceClip : CObject, IDisposable {
  /// <summary>
  /// Native object pointer, held as a HandleRef so this wrapper stays reachable for the length of
  /// each native call; zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; false for borrowed pointers.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn true hands deletion responsibility to this
  /// wrapper.
  /// </summary>
  public CAafSourceClip(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CAafSourceClip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The disposing flag is not read by Dispose(bool), so finalization and explicit disposal do the
  /// same native cleanup.
  /// </summary>
  ~CAafSourceClip() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after cleanup stops the finalizer from repeating the work; repeating
  /// it would be harmless anyway because the handle is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two threads from both seeing a non-zero handle and deleting the same native
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a re-entrant or later Dispose cannot
          // issue a second delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAafSourceClip(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the block, whether or not this wrapper
        // owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion because it is plumbing for Upcast rather than part of the public
  /// surface.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the interface pointer of this object; the raw Handle is passed, and the
    // new HandleRef keeps this wrapper alive while the result is used.
    return new HandleRef(this, ModulePINVOKE.CAafSourceClip_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  public static void AutoUpcast(ref CAafSourceClip dibObject) {
  }

  /// <summary>
  /// Converts any CObject to a CAafSourceClip wrapper; a null input returns null without touching
  /// native code.
  /// </summary>
  public static CAafSourceClip Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire runs before the owning wrapper is built, so the result has its own reference
    // alongside the one dibObject already holds and each can be disposed separately.
    dibObject.Acquire();
    // The wrapper is created with ownership true, so disposing the result issues the matching
    // native delete.
    CAafSourceClip result = new CAafSourceClip(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Builds a new debugging view from this object on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns. If the pending-exception check throws,
  /// the already-built wrapper still owns the pointer and its finalizer deletes it.
  /// </summary>
  public CAafSourceClip() : this(ModulePINVOKE.new_CAafSourceClip(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddComponent(SWIGTYPE_p_IAAFFileSP output) {
    // The native return value is wrapped in a Result that owns it; the exception check comes after
    // wrapping, so a pending native error wins over the returned Result.
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_AddComponent(swigCPtr, SWIGTYPE_p_IAAFFileSP.getCPtr(output)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Slot counts are unsigned, so negative counts cannot be passed; the three counts go across
  /// unchanged in picture, sound, data order.
  /// </summary>
  public Result AddCompositionSlots(SWIGTYPE_p_IAAFFileSP outFile, SWIGTYPE_p_IAAFCompositionMobSP pCompMob, CAafDescriptiveMarkers markers, uint numberOfCompositionPictureSlots, uint numberOfCompositionSoundSlots, uint numberOfCompositionDataSlots) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_AddCompositionSlots(swigCPtr, SWIGTYPE_p_IAAFFileSP.getCPtr(outFile), SWIGTYPE_p_IAAFCompositionMobSP.getCPtr(pCompMob), CAafDescriptiveMarkers.getCPtr(markers), numberOfCompositionPictureSlots, numberOfCompositionSoundSlots, numberOfCompositionDataSlots), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddClipNotes(SWIGTYPE_p_IAAFDictionary pDictionary, SWIGTYPE_p_IAAFComponent pComponent) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_AddClipNotes(swigCPtr, SWIGTYPE_p_IAAFDictionary.getCPtr(pDictionary), SWIGTYPE_p_IAAFComponent.getCPtr(pComponent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTaggedValueWithIndirectString(SWIGTYPE_p_IAAFDictionary pDictionary, SWIGTYPE_p_IAAFTaggedValue tv, SWIGTYPE_p_aafCharacter name, SWIGTYPE_p_aafCharacter valueStr) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetTaggedValueWithIndirectString(swigCPtr, SWIGTYPE_p_IAAFDictionary.getCPtr(pDictionary), SWIGTYPE_p_IAAFTaggedValue.getCPtr(tv), SWIGTYPE_p_aafCharacter.getCPtr(name), SWIGTYPE_p_aafCharacter.getCPtr(valueStr)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddCompositionFillerSlots(SWIGTYPE_p_IAAFFileSP output, SWIGTYPE_p_IAAFCompositionMobSP pCompMob) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_AddCompositionFillerSlots(swigCPtr, SWIGTYPE_p_IAAFFileSP.getCPtr(output), SWIGTYPE_p_IAAFCompositionMobSP.getCPtr(pCompMob)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Slot id and duration cross as opaque pointer wrappers, while the three slot counts go by value
  /// in the same order as AddCompositionSlots.
  /// </summary>
  public Result AddUnmatchedCompositionFillerSlots(SWIGTYPE_p_IAAFFileSP outFile, SWIGTYPE_p_IAAFCompositionMobSP pCompMob, SWIGTYPE_p_aafSlotID_t compositionSlotId, uint numberOfCompositionPictureSlots, uint numberOfCompositionSoundSlots, uint numberOfCompositionDataSlots, SWIGTYPE_p_aafLength_t duration) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_AddUnmatchedCompositionFillerSlots(swigCPtr, SWIGTYPE_p_IAAFFileSP.getCPtr(outFile), SWIGTYPE_p_IAAFCompositionMobSP.getCPtr(pCompMob), SWIGTYPE_p_aafSlotID_t.getCPtr(compositionSlotId), numberOfCompositionPictureSlots, numberOfCompositionSoundSlots, numberOfCompositionDataSlots, SWIGTYPE_p_aafLength_t.getCPtr(duration)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments, so it works only from state already set on the native object through the
  /// setters below.
  /// </summary>
  public Result PopulateSlots() {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_PopulateSlots(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMetaFile(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetMetaFile(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetAafMetaFile() {
    // The native getter returns a raw pointer; a zero pointer means no value and becomes null
    // rather than an empty CString.
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_GetAafMetaFile(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast is passed ret by reference and is called even when ret is null.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSourcePackageId() {
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_GetSourcePackageId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSourcePackageId(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetSourcePackageId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetMasterMobId() {
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_GetMasterMobId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMasterMobId(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetMasterMobId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStartTimeCode(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetStartTimeCode(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetStartTimeCode() {
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_GetStartTimeCode(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain numeric values such as this duration come back by value, with no wrapper or ownership to
  /// track.
  /// </summary>
  public double GetAssetDuration() {
    double ret = ModulePINVOKE.CAafSourceClip_GetAssetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAssetDuration(double value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetAssetDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cut in point and cut duration are 64-bit values passed straight through in both directions.
  /// </summary>
  public long GetCutInPoint() {
    long ret = ModulePINVOKE.CAafSourceClip_GetCutInPoint(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCutInPoint(long value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetCutInPoint(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCutDuration() {
    long ret = ModulePINVOKE.CAafSourceClip_GetCutDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCutDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetCutDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetClipNotes() {
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_GetClipNotes(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetClipNotes(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetClipNotes(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result is the return value, so the yes/no answer comes back separately through the out
  /// parameter, filled by the native call.
  /// </summary>
  public Result HasInterlacedVideoSlots(out bool hasInterlacedSlots) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_HasInterlacedVideoSlots(swigCPtr, out hasInterlacedSlots), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each slot-count getter and setter pair reads or writes one unsigned count on the native
  /// object; the setters return a Result.
  /// </summary>
  public uint GetNumberOfPictureSlots() {
    uint ret = ModulePINVOKE.CAafSourceClip_GetNumberOfPictureSlots(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNumberOfPictureSlots(uint value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetNumberOfPictureSlots(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfSoundSlots() {
    uint ret = ModulePINVOKE.CAafSourceClip_GetNumberOfSoundSlots(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNumberOfSoundSlots(uint value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetNumberOfSoundSlots(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfDataSlots() {
    uint ret = ModulePINVOKE.CAafSourceClip_GetNumberOfDataSlots(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNumberOfDataSlots(uint value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetNumberOfDataSlots(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfTimecodeSlots() {
    uint ret = ModulePINVOKE.CAafSourceClip_GetNumberOfTimecodeSlots(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNumberOfTimecodeSlots(uint value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetNumberOfTimecodeSlots(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_aafRational_t GetEditRate() {
    // Unlike the CString getters, there is no zero check here, so an owning wrapper object is
    // returned on every call.
    SWIGTYPE_p_aafRational_t ret = new SWIGTYPE_p_aafRational_t(ModulePINVOKE.CAafSourceClip_GetEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEditRate(SWIGTYPE_p_aafRational_t value) {
    Result ret = new Result(ModulePINVOKE.CAafSourceClip_SetEditRate(swigCPtr, SWIGTYPE_p_aafRational_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the numeric type code the native object reports; IsType tests a given code natively.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafSourceClip_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafSourceClip_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash value is computed by the native object through its handle, not from managed state.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafSourceClip_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    // Produces the text as an owning CString, or null when the native side returns a zero pointer.
    IntPtr cPtr = ModulePINVOKE.CAafSourceClip_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a native reference; Upcast relies on this to give a new owning wrapper its own reference.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAafSourceClip_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Drops a native reference taken with Acquire; it does not zero swigCPtr, so the wrapper can
  /// still issue native calls afterwards.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CAafSourceClip_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the current native reference count, which Acquire and Release change.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CAafSourceClip_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
