/*
 * Wraps a native tag object. It reads a tag from a byte array or stream, writes it to a stream,
 * and exposes its version bytes, header flags, frame count, frames, position, length and size.
 * Frames are added with AddFrame and listed through GetFrames, whose enumerator wrapper does not
 * own its pointer. The static ReadInt32 and WriteInt32 move 32-bit integers through a binary
 * reader or writer and need no tag instance. As in the frame wrappers, every call passes swigCPtr
 * to ModulePINVOKE and rethrows any queued native exception, and Dispose deletes an owned native
 * tag at most once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CId3Tag : CObject, IDisposable {
  /// <summary>
  /// The wrapper passed to HandleRef is this object, which keeps the tag reachable while a native
  /// call uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that a derived Dispose can clear it before deleting; false means Dispose only
  /// zeroes the handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking for zero; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  public CId3Tag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by CId3Frame.Read and the CId3Metadata constructor and SetTag; a null tag becomes a zero
  /// handle.
  /// </summary>
  public static HandleRef getCPtr(CId3Tag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose() was not called, since Dispose() suppresses finalization.
  /// </summary>
  ~CId3Tag() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from both deleting. The flag is cleared
  /// before delete_CId3Tag and the handle is zeroed afterwards, so repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3Tag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr()
  {
    // Supplies the CObject interface pointer that Upcast reads when another object is rewrapped
    // from this tag.
    return new HandleRef(this, ModulePINVOKE.CId3Tag_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CId3Tag dibObject)
  {
  }

  public static CId3Tag Upcast(CObject dibObject)
  {
      
    if (dibObject == null)
      return null;

    // The new wrapper is created as owner and deletes on Dispose, so an extra native reference is
    // taken first while dibObject keeps its own.
    dibObject.Acquire();
    CId3Tag retVal = (dibObject != null) ? new CId3Tag(dibObject.GetInterfaceCPtr().Handle, true) : null;
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties
  {
      get
      {
          return Obratia.Dib.Module.DebugProperties.Create(this);
      }
  }
  

  /// <summary>
  /// value is assigned through the out parameter even when the returned Result reports failure.
  /// </summary>
  public static Result ReadInt32(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, out int value) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_ReadInt32(SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static counterpart of ReadInt32; the outcome comes back as an owning Result.
  /// </summary>
  public static Result WriteInt32(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer, int value) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_WriteInt32(SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native tag owned by this wrapper; the pending-exception check runs only after
  /// the chained constructor has stored the pointer.
  /// </summary>
  public CId3Tag() : this(ModulePINVOKE.new_CId3Tag(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetMajorVersion() {
    byte ret = ModulePINVOKE.CId3Tag_GetMajorVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetMinorVersion() {
    byte ret = ModulePINVOKE.CId3Tag_GetMinorVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Header flag reported by the native tag; HasExtendedHeader, IsExperimental and HasFooter read
  /// the other flags the same way.
  /// </summary>
  public bool IsUnsynchronized() {
    bool ret = ModulePINVOKE.CId3Tag_IsUnsynchronized(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasExtendedHeader() {
    bool ret = ModulePINVOKE.CId3Tag_HasExtendedHeader(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsExperimental() {
    bool ret = ModulePINVOKE.CId3Tag_IsExperimental(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasFooter() {
    bool ret = ModulePINVOKE.CId3Tag_HasFooter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count kept natively; it can be compared with the number of items GetFrames yields.
  /// </summary>
  public int GetFrameCount() {
    int ret = ModulePINVOKE.CId3Tag_GetFrameCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator wrapper is created with ownership false, so disposing it never deletes the
  /// native enumerator; a zero pointer yields null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t GetFrames() {
    IntPtr cPtr = ModulePINVOKE.CId3Tag_GetFrames(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes frame's handle; a null frame sends a zero handle, and the native status returns as a
  /// Result.
  /// </summary>
  public Result AddFrame(CId3Frame frame) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_AddFrame(swigCPtr, CId3Frame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The position is a 64-bit value, while GetLength and GetSize return 32-bit ints.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.CId3Tag_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CId3Tag_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSize() {
    int ret = ModulePINVOKE.CId3Tag_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from an in-memory buffer; the overload below reads from a CStream, and both report
  /// status through Result.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns only a bool, so no failure detail is available, but a queued native exception is still
  /// thrown.
  /// </summary>
  public bool TryRead(CStream stream) {
    bool ret = ModulePINVOKE.CId3Tag_TryRead(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes to the stream and reports the native status through an owning Result.
  /// </summary>
  public Result Write(CStream stream) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Tag_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CId3Tag_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CId3Tag_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A new virtual slot that hides object.GetHashCode, so dictionaries and other callers through
  /// object still use reference hashing.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CId3Tag_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString instead of overriding it, because it returns CString; a zero native
  /// pointer yields null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CId3Tag_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls Acquire on a source object before wrapping it; GetReferences reports the
  /// resulting native count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CId3Tag_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CId3Tag_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CId3Tag_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
