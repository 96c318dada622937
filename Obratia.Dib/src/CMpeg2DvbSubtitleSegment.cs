/*
 * Wraps one native subtitle segment made of a type byte, a page identifier and a data payload,
 * with a length query and reading and writing through binary reader and writer handles. Getters
 * and setters pass the native pointer to ModulePINVOKE and rethrow any exception the native side
 * left pending, so each call either returns the native result or throws. The static constants are
 * bytes, like GetSegmentType's result, so they can be compared against it directly. Like the
 * display set, the wrapper implements CObject reference counting and deletes its native object on
 * Dispose only when it owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbSubtitleSegment : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Marks ownership of the native segment; Dispose clears it after the delete so the delete
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2DvbSubtitleSegment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbSubtitleSegment obj) {
    // A null wrapper maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2DvbSubtitleSegment() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or was wrapped around a null pointer;
      // either way nothing is deleted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The returned handle is rooted to this wrapper so the wrapper is not collected while the
    // interface pointer is in use.
    HandleRef ptr = new HandleRef(this, ModulePINVOKE.CMpeg2DvbSubtitleSegment_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ptr;
  }

  public static void AutoUpcast(ref CMpeg2DvbSubtitleSegment dibObject) {
  }

  public static CMpeg2DvbSubtitleSegment Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Adds a reference before creating a second wrapper that owns the same native object through
    // its interface pointer, so the two wrappers do not share one reference.
    dibObject.Acquire();
    CMpeg2DvbSubtitleSegment derived = new CMpeg2DvbSubtitleSegment(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbSubtitleSegment.AutoUpcast(ref derived);
    return derived;
  }


public object DebugProperties {
	get {
		return Module.DebugProperties.Create(this);
	}
}
  public CMpeg2DvbSubtitleSegment() : this(ModulePINVOKE.new_CMpeg2DvbSubtitleSegment(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSegmentType() {
    byte ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetSegmentType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetPageIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetPageIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetSegmentData() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetSegmentData(swigCPtr);
    // Unlike the display set's segment list, the data comes back in an owning wrapper, so the
    // caller must dispose it; a zero pointer gives null.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentType(byte type) {
    ModulePINVOKE.CMpeg2DvbSubtitleSegment_SetSegmentType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPageIdentifier(ushort page) {
    ModulePINVOKE.CMpeg2DvbSubtitleSegment_SetPageIdentifier(swigCPtr, page);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSegmentData(CByteArray data) {
    // A null array reaches the native setter as a zero handle via getCPtr.
    ModulePINVOKE.CMpeg2DvbSubtitleSegment_SetSegmentData(swigCPtr, CByteArray.getCPtr(data));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLength() {
    // The length is returned as a ushort, so it falls in the range 0 to 65535.
    ushort ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The Result wrapper owns the native result object it is given.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleSegment_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleSegment_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleSegment_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count that GetReferences reports, and every
  /// Upcast calls Acquire on its source.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbSubtitleSegment_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbSubtitleSegment_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleSegment_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each constant is fetched once, at type initialization, from the native library rather than
  /// written here, so it matches the native values.
  /// </summary>
  public readonly static byte PageComposition = ModulePINVOKE.CMpeg2DvbSubtitleSegment_PageComposition_get();
  public readonly static byte RegionComposition = ModulePINVOKE.CMpeg2DvbSubtitleSegment_RegionComposition_get();
  public readonly static byte ColorDefinition = ModulePINVOKE.CMpeg2DvbSubtitleSegment_ColorDefinition_get();
  public readonly static byte ObjectData = ModulePINVOKE.CMpeg2DvbSubtitleSegment_ObjectData_get();
  public readonly static byte DisplayDefinition = ModulePINVOKE.CMpeg2DvbSubtitleSegment_DisplayDefinition_get();
  public readonly static byte EndDisplaySet = ModulePINVOKE.CMpeg2DvbSubtitleSegment_EndDisplaySet_get();
}

}
