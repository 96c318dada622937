/*
 * Wraps a native MPEG-4 sample-description box in a managed class built on CMpeg4Box. Every member
 * forwards this object's native handle to a ModulePINVOKE entry point, then rethrows any exception
 * the native side left pending. Objects are built either around an existing pointer or by
 * allocating a new native object that the wrapper owns. Dispose frees the native object only when
 * owned. Extensions are child boxes that can be read by index or type, added, cleared or
 * enumerated.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4SampleDescription : CMpeg4Box {
  /// <summary>
  /// Pointer to this class's own native view; the base class keeps the upcast pointer separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast while this class stores the original, so
  /// both levels call native code with the pointer type they expect; cMemoryOwn decides whether
  /// Dispose deletes it.
  /// </summary>
  public CMpeg4SampleDescription(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SampleDescription_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4SampleDescription obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer rather than
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, and the handle is zeroed below, so a repeated
          // Dispose skips the delete and only runs base.Dispose again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4SampleDescription(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4SampleDescription dibObject) {
  }

  public static CMpeg4SampleDescription Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire runs on the source object before a new wrapper is built over its interface pointer
    // with ownership set, so that wrapper's Dispose calls delete_CMpeg4SampleDescription on it.
    dibObject.Acquire();
    CMpeg4SampleDescription returnValue = new CMpeg4SampleDescription(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnValue);
    return returnValue;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CMpeg4SampleDescription(uint type) : this(ModulePINVOKE.new_CMpeg4SampleDescription__SWIG_0(type), true) {
  // The native constructor reports errors through the pending-exception slot, so the check comes
  // after the handle is already stored.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4SampleDescription(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4SampleDescription__SWIG_1(position, size, type), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, so derived wrappers can supply their own media type.
  /// </summary>
  public virtual uint GetMediaType() {
    uint ret = ModulePINVOKE.CMpeg4SampleDescription_GetMediaType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDataFormat() {
    uint ret = ModulePINVOKE.CMpeg4SampleDescription_GetDataFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDataFormat(uint value) {
    ModulePINVOKE.CMpeg4SampleDescription_SetDataFormat(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetDataReferenceIndex() {
    ushort ret = ModulePINVOKE.CMpeg4SampleDescription_GetDataReferenceIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDataReferenceIndex(ushort value) {
    ModulePINVOKE.CMpeg4SampleDescription_SetDataReferenceIndex(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetExtensionCount() {
    int ret = ModulePINVOKE.CMpeg4SampleDescription_GetExtensionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4Box GetExtension(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4SampleDescription_GetExtension__SWIG_0(swigCPtr, index);
    // Each call returns a new owning wrapper; a zero pointer, for example an index with no
    // extension, yields null, and AutoUpcast still receives that null reference.
    CMpeg4Box returnValue = (cPtr == IntPtr.Zero) ? null : new CMpeg4Box(cPtr, true);
    CMpeg4Box.AutoUpcast(ref returnValue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public CMpeg4Box GetExtension(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4SampleDescription_GetExtension__SWIG_1(swigCPtr, type);
    // Same wrapping as the index overload, but the lookup is by box type.
    CMpeg4Box returnValue = (cPtr == IntPtr.Zero) ? null : new CMpeg4Box(cPtr, true);
    CMpeg4Box.AutoUpcast(ref returnValue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t GetExtensions() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4SampleDescription_GetExtensions(swigCPtr);
    // The enumerator wrapper is created without ownership, so disposing it never frees the native
    // enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddExtension(CMpeg4Box value) {
    // A null value is passed as a zero handle via getCPtr; the returned Result wrapper owns its
    // native result.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleDescription_AddExtension(swigCPtr, CMpeg4Box.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearExtensions() {
    ModulePINVOKE.CMpeg4SampleDescription_ClearExtensions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    // The size is computed natively, so it reflects the extensions present at call time.
    uint ret = ModulePINVOKE.CMpeg4SampleDescription_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Only the reader's handle crosses to native code, and parsing happens there.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleDescription_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // Serialization likewise runs natively against the writer's handle.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleDescription_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    // Fills the supplied properties object natively; the Result reports success or failure.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleDescription_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
