/*
 * Wraps a native frame object in a managed handle. swigCPtr holds the native address, and
 * swigCMemOwn records whether this wrapper must delete it. Every instance method passes swigCPtr
 * to a ModulePINVOKE entry point and then checks SWIGPendingException, so a call either returns
 * its value or throws whatever the native side queued. Dispose runs either explicitly or from the
 * finalizer; it deletes an owned native object at most once and zeroes the handle. Upcast turns a
 * generic CObject into an owning CId3Frame by acquiring a reference first and then wrapping its
 * interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CId3Frame : CObject, IDisposable {
  /// <summary>
  /// The wrapper passed to HandleRef is this object, which keeps the wrapper reachable until a
  /// native call that receives the handle returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that subclass Dispose overrides test and clear the same flag; false means the
  /// native object belongs to someone else and is never deleted here.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer as given, with no check for zero; cMemoryOwn alone decides whether Dispose
  /// later deletes it.
  /// </summary>
  public CId3Frame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3Frame obj) {
    // A null wrapper maps to a zero handle, which is what native calls receive when a caller
    // passes null, for example a null tag to the static Read.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization; both paths
  /// reach the same Dispose(bool) body.
  /// </summary>
  ~CId3Frame() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting. The flag is cleared
  /// before the delete, and the handle is zeroed whether or not it was owned, so a second call
  /// finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3Frame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr()
  {
    // Asks the native side for this frame's CObject interface pointer; Upcast reads it from the
    // source object when rewrapping.
    return new HandleRef(this, ModulePINVOKE.CId3Frame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CId3Frame dibObject)
  {
  }

  public static CId3Frame Upcast(CObject dibObject)
  {
      
    if (dibObject == null)
      return null;

    // An extra native reference is taken because the pointer is about to be wrapped as an owning
    // CId3Frame, whose Dispose deletes it while dibObject still holds its own.
    dibObject.Acquire();
    CId3Frame retVal = (dibObject != null) ? new CId3Frame(dibObject.GetInterfaceCPtr().Handle, true) : null;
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
  /// Static overload that reads from a stream into the frame holder; the native status comes back
  /// as an owning Result.
  /// </summary>
  public static Result Read(CId3Tag tag, CStream stream, SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t frame) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Frame_Read__SWIG_0(CId3Tag.getCPtr(tag), CStream.getCPtr(stream), SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t.getCPtr(frame)), true);
    // The Result wrapper is built before this check, so if a native exception is pending the
    // caller gets only the exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CId3Frame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CId3Tag tag, SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Frame_Read__SWIG_1(swigCPtr, CId3Tag.getCPtr(tag), SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CId3Tag tag, SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Frame_Write(swigCPtr, CId3Tag.getCPtr(tag), SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Frame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CId3Frame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CId3Frame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declares a new virtual slot instead of overriding object.GetHashCode, so code that calls
  /// through object, such as hash-based collections, still gets the default hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CId3Frame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null. This also hides object.ToString rather than overriding it,
  /// so string formatting through object does not reach this method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CId3Frame_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls Acquire on the source object before creating an owning wrapper; GetReferences
  /// reports the resulting native count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CId3Frame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CId3Frame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CId3Frame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
