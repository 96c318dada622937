/*
 * Wraps a native MPEG-2 program stream map coding unit, which holds a list of program descriptors
 * and a list of elementary stream entries, along with their lengths, a version and a current/next
 * flag. Each member forwards to a ModulePINVOKE function on the wrapper's handle and then rethrows
 * any exception the native side left pending. The handle stored here and the upcast pointer passed
 * to the base class refer to the same native object, which Dispose deletes only while this wrapper
 * owns it. Lists returned by GetDescriptors and GetStreams are non-owning views that rely on this
 * map staying alive. Read and Write move the whole unit between native streams or binary readers
 * and writers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2ProgramStreamMap : CMpeg2CodingUnit {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CMpeg2ProgramStreamMap_SWIGUpcast, while
  /// swigCPtr keeps the pointer as passed for the native calls in this class; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2ProgramStreamMap(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramStreamMap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramStreamMap obj) {
    // A null wrapper yields a zero handle, so a null map can be passed to native calls without
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before the delete and zeroing the handle under the lock means a
    // repeated Dispose skips the native delete and only reaches base.Dispose.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramStreamMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2ProgramStreamMap dibObject)
  {
  }

  public static CMpeg2ProgramStreamMap Upcast(CObject dibObject)
  {
      if (dibObject == null)
        return null;

      // Acquire is called on the source first because the wrapper is created as owner, and its
      // Dispose will call delete_CMpeg2ProgramStreamMap on that same interface pointer.
      dibObject.Acquire();
      CMpeg2ProgramStreamMap upcast = new CMpeg2ProgramStreamMap(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref upcast);
      return upcast;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }


  /// <summary>
  /// The parameterless constructor creates a fresh native map and takes ownership of it, so
  /// disposing this wrapper deletes it; the pending-exception check runs only after the object has
  /// been created.
  /// </summary>
  public CMpeg2ProgramStreamMap() : this(ModulePINVOKE.new_CMpeg2ProgramStreamMap(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetProgramStreamMapLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetProgramStreamMapLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCurrentNextIndicator() {
    bool ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetCurrentNextIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCurrentNextIndicator(bool value) {
    ModulePINVOKE.CMpeg2ProgramStreamMap_SetCurrentNextIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProgramStreamMapVersion() {
    byte ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetProgramStreamMapVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProgramStreamMapVersion(byte value) {
    // Unlike the other setter, this one returns a Result, so the native side can reject a version
    // value; callers should inspect the result rather than assume the value was stored.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_SetProgramStreamMapVersion(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetProgramStreamInfoLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetProgramStreamInfoLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramStreamMap_GetDescriptors(swigCPtr);
    // A zero pointer becomes null, and any other pointer is wrapped with ownership false, so the
    // list belongs to this map and must not be used after the map is disposed.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetElementaryStreamMapLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetElementaryStreamMapLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t GetStreams() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramStreamMap_GetStreams(swigCPtr);
    // Like GetDescriptors, this returns a non-owning view of the native list, valid only while
    // this map lives; it is null when the native call returns a zero pointer.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddStream(CMpeg2ElementaryStreamMap item) {
    // The item is passed by its native handle only, and a null item becomes a zero pointer through
    // CMpeg2ElementaryStreamMap.getCPtr; the outcome is reported through the returned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_AddStream(swigCPtr, CMpeg2ElementaryStreamMap.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    // The length is computed by the native object; any exception left pending there is rethrown
    // before the value is returned.
    int ret = ModulePINVOKE.CMpeg2ProgramStreamMap_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, uint type) {
    // The type argument is passed through unchanged to the native reader, and the returned Result
    // takes ownership of the native result pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_Write__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamMap_Write__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type and Code are read from native code once, during static initialization, and are shared by
  /// all instances.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramStreamMap_Type_get();
  public readonly static byte Code = ModulePINVOKE.CMpeg2ProgramStreamMap_Code_get();
}

}
