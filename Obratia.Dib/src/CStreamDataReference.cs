/*
 * Wraps a native reference to a chunk of a CStream, given by a position and a length, layered on
 * CStorageDataReference. The constructor passes the upcast pointer to the base class and keeps its
 * own pointer to the derived object. Chunk accessors and ReadData forward to ModulePINVOKE and
 * rethrow queued native exceptions the same way CStream does. ReadData returns its buffer through
 * a native out-pointer slot that is allocated and freed around the call.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStreamDataReference : CStorageDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by CStreamDataReference_SWIGUpcast, while swigCPtr
  /// keeps the derived pointer, because the two may differ.
  /// </summary>
  public CStreamDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CStreamDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStreamDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This class deletes its derived pointer first, then calls base.Dispose; swigCMemOwn is
  /// inherited and is cleared here before the base runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStreamDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CStreamDataReference dibObject) {
  }

  public new static CStreamDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Adds a reference so the owning wrapper made below holds its own count on the native object.
    dibObject.Acquire();
    CStreamDataReference result = new CStreamDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The native object is built from the stream pointer, position and length, and this wrapper then
  /// owns it; a null stream passes a zero handle.
  /// </summary>
  public CStreamDataReference(CStream stream, long position, int length) : this(ModulePINVOKE.new_CStreamDataReference(CStream.getCPtr(stream), position, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CStreamDataReference_Type_get();

  public override bool IsType(uint type)
  {
    bool ret = ModulePINVOKE.CStreamDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsStreamType(uint type)
  {
    bool ret = ModulePINVOKE.CStreamDataReference_IsStreamType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CStream GetStream() {
    IntPtr cPtr = ModulePINVOKE.CStreamDataReference_GetStream(swigCPtr);
    // Each call makes a new owning CStream wrapper around whatever pointer the native side
    // returns.
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadData(out CBufferDataReference bufferDataReference) {
    // Allocates an 8-byte unmanaged slot, large enough for a pointer on 32-bit or 64-bit
    // platforms, where the native call writes the new buffer reference.
    IntPtr bufferDataReference_ptr = Marshal.AllocHGlobal(8);
    HandleRef bufferDataReference_handle = new HandleRef(bufferDataReference_ptr, bufferDataReference_ptr);
    // The slot is zeroed first, so a native call that writes nothing leaves it zero and the out
    // value becomes null.
    Marshal.WriteIntPtr(bufferDataReference_ptr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStreamDataReference_ReadData(swigCPtr, bufferDataReference_handle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      // The finally block reads the slot and frees it even if a pending exception is thrown, so
      // the unmanaged memory is never left allocated.
      IntPtr bufferDataReference_ref = Marshal.ReadIntPtr(bufferDataReference_ptr);
      Marshal.FreeHGlobal(bufferDataReference_ptr);
      if (bufferDataReference_ref == IntPtr.Zero) {
        bufferDataReference = null;
      } else {
        // A non-zero pointer is wrapped with ownership true, so the caller's CBufferDataReference
        // owns the returned native object.
        bufferDataReference = new CBufferDataReference(bufferDataReference_ref, true);
        CBufferDataReference.AutoUpcast(ref bufferDataReference);
      }
    }
  }

  public long GetChunkPosition() {
    long ret = ModulePINVOKE.CStreamDataReference_GetChunkPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChunkPosition(long position) {
    // Position and length are passed unchecked, and any limit on them is enforced by native code.
    ModulePINVOKE.CStreamDataReference_SetChunkPosition(swigCPtr, position);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChunkLength() {
    int ret = ModulePINVOKE.CStreamDataReference_GetChunkLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChunkLength(int length) {
    ModulePINVOKE.CStreamDataReference_SetChunkLength(swigCPtr, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CStreamDataReference_GetDescriptiveRepresentation(swigCPtr);
    // A zero pointer gives null, and any other value is wrapped as an owned CProperties.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
