namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>Pointer to a ID3D11Buffer, used by the transferring process.</summary>
/// <remarks><para>The CBuffer is lockable, and use with the DIB system (for example, CTransfer).</para></remarks>
public class CGraphicsBuffer_Direct3D11 : CGraphicsBuffer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, which need not equal the derived pointer kept here.
  /// </summary>
  public CGraphicsBuffer_Direct3D11(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsBuffer_Direct3D11_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsBuffer_Direct3D11 obj) {
    // A null wrapper maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

/// <summary>Release the object.</summary>
  protected override void Dispose(bool disposing) {
    // Locking keeps two concurrent Dispose calls from both passing the handle check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clear ownership before deleting, so a repeated Dispose never deletes the native object
          // twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsBuffer_Direct3D11(swigCPtr);
        }
        // A zero handle makes later Dispose calls skip the release but still run the base Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsBuffer_Direct3D11 dibObject) {
  }

  public static CGraphicsBuffer_Direct3D11 Upcast(CObject dibObject) {
  if(dibObject == null)
    return null;
  // Acquire a reference before wrapping with ownership, so disposing the new wrapper deletes its
  // own reference and leaves the one held by dibObject in place.
  dibObject.Acquire();
    var result = new CGraphicsBuffer_Direct3D11(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties
  {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CGraphicsBuffer_Direct3D11(SWIGTYPE_p_ID3D11Buffer buffer) : this(ModulePINVOKE.new_CGraphicsBuffer_Direct3D11__SWIG_1(SWIGTYPE_p_ID3D11Buffer.getCPtr(buffer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>Check if the object represents an object of the specified type.</summary>
/// <param name="type">Type to check for: ReadBuffer.CBuffer_ReadVideo.Type, ReadBuffer.CBuffer_ReadAncillary.Type, WriteBuffer.CBuffer_WriteVideo.Type, WriteBuffer.CBuffer_WriteAncillary.Type, ReadBuffer.GraphicsBuffer_Direct3D9.Type, WriteBuffer.GraphicsBuffer_Direct3D9.Type, ReadBuffer.GraphicsBuffer_Direct3D11.Type, or WriteBuffer.GraphicsBuffer_Direct3D11.Type</param>
/// <returns><see langword="true"/> if the object represents an object of the specified type, else <see langword="false"/>.</returns>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsBuffer_Direct3D11_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>Lock an underlying data object for read or write access.</summary>
/// <returns>The result of the lock, for example ReadBuffer.Result_NS.AlreadyLocked</returns>
  public override Result Lock() {
    // The Result wrapper owns its native result and deletes it on dispose.
    Result ret = new Result(ModulePINVOKE.CGraphicsBuffer_Direct3D11_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>Unlock an underlying data object.</summary>
  public override void Unlock() {
    ModulePINVOKE.CGraphicsBuffer_Direct3D11_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>Get a raw pointer to the underlying data, or <see langword="null"/> if not locked.</summary>
/// <returns>The raw pointer, or <see langword="null"/>.</returns>
  public override IntPtr GetData() {
    return ModulePINVOKE.CGraphicsBuffer_Direct3D11_GetData(swigCPtr);
  }

/// <summary>Get the length of the data, in bytes.</summary>
/// <returns>The length.</returns>
  public override int GetLength() {
    int ret = ModulePINVOKE.CGraphicsBuffer_Direct3D11_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_ID3D11Buffer GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsBuffer_Direct3D11_GetBuffer(swigCPtr);
    // The wrapper does not own the buffer, so disposing it leaves the native buffer alive; a zero
    // pointer gives null.
    SWIGTYPE_p_ID3D11Buffer ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ID3D11Buffer(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>The object type.</summary>
  public readonly static uint Type = ModulePINVOKE.CGraphicsBuffer_Direct3D11_Type_get();
}
}
