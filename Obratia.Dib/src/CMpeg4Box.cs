/*
 * Wraps a native MPEG-4 box object that has a position, size and type, and that can be read from a
 * reader, written to a writer and described into a CProperties. A wrapper holds a HandleRef and an
 * ownership flag; when it owns the native object it deletes it on Dispose, or in the finalizer if
 * Dispose was never called. Derived wrappers such as CMpeg4ChunkOffset override the virtual
 * members, so calls made through a CMpeg4Box reference reach the derived native functions. Each
 * method rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg4Box : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers can clear it in their own Dispose before deleting, which
  /// stops the base level from deleting the same object again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg4Box(IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4Box obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization; it passes
  /// false since other managed objects may already be finalized.
  /// </summary>
  ~CMpeg4Box() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // After the first pass the handle is IntPtr.Zero, so repeated Dispose calls, and a finalizer
      // run after an explicit one, do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Box(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit interface implementation is hidden from IntelliSense; Upcast in derived classes
  /// calls it on a CObject to get the native interface pointer that it then wraps again.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg4Box_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg4Box dibObject) {
	}
	public static CMpeg4Box Upcast(CObject dibObject) {
		if (dibObject == null)
			return null;

		dibObject.Acquire();
		// Created with ownership after the source is acquired, so the result and dibObject refer
		// to one native object.
		CMpeg4Box upcastObj = new CMpeg4Box(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref upcastObj);
		return upcastObj;
	}

  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this);  }
  }

  public CMpeg4Box(uint type) : this(ModulePINVOKE.new_CMpeg4Box__SWIG_0(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4Box(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4Box__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a box at the given position from an existing box's native object; a null box becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public CMpeg4Box(long position, CMpeg4Box box) : this(ModulePINVOKE.new_CMpeg4Box__SWIG_2(position, CMpeg4Box.getCPtr(box)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg4Box_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4Box_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong GetExtendedSize() {
    ulong ret = ModulePINVOKE.CMpeg4Box_GetExtendedSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Guid GetExtendedType() {
    Guid ret = new Guid(ModulePINVOKE.CMpeg4Box_GetExtendedType(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetType(uint value) {
    ModulePINVOKE.CMpeg4Box_SetType(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetNextPosition() {
    long ret = ModulePINVOKE.CMpeg4Box_GetNextPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Box_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Box_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Box_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4Box_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4Box_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode; collections and calls
  /// through an object reference use the managed hash, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4Box_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString and so hides object.ToString rather than overriding it; object-typed calls and
  /// string formatting use object.ToString, and a zero native pointer yields null here.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Box_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go straight to the native object and never touch
  /// swigCMemOwn or the wrapper's handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg4Box_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg4Box_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4Box_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
