/*
 * Wraps a native message object behind a HandleRef so C# code can create it, add descriptors, read
 * or write it and query its properties, with each call forwarded to ModulePINVOKE. After every
 * native call the wrapper checks ModulePINVOKE.SWIGPendingException and rethrows anything pending,
 * so native errors surface as C# exceptions. Native memory is freed by Dispose or the finalizer,
 * and only when the wrapper owns it. Upcast builds another owning wrapper over an existing object
 * after acquiring that object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqMessage : CObject, IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable for the length of each
  /// native call that receives it. It becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. The flag is cleared before the delete, so a
  /// later Dispose cannot free the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  public CTiqMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqMessage obj) {
    // A null wrapper maps to a zero handle, so native calls that take an optional message get a
    // null pointer instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CTiqMessage() {
    // Runs with disposing false. Only the native object is released, since the wrapper holds no
    // managed resources besides its handle.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The finalizer is suppressed after an explicit Dispose, because the handle is already zero
    // and finalizing would do nothing.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose calls on one wrapper. The zero-handle check makes every call
    // after the first a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqMessage(swigCPtr);
        }
        // The handle is zeroed even when the object is not owned, so a non-owning wrapper also
        // stops pointing at native memory after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from the editor. It asks native code for this object's CObject interface pointer, which
  /// the Upcast methods of the other wrappers use to build a typed wrapper.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CTiqMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  public static void AutoUpcast(ref CTiqMessage dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqMessage Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The source is acquired before a wrapper with cMemoryOwn true is built over its interface
    // pointer. That new wrapper issues its own delete on Dispose, independently of the source
    // wrapper.
    dibObject.Acquire();
    CTiqMessage dibReturnObject = new CTiqMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    // Builds a new debug view on every get; nothing is cached.
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native message. If construction leaves an exception pending, it is
  /// thrown after the handle is set, so the finalizer can still release the object.
  /// </summary>
  public CTiqMessage() : this(ModulePINVOKE.new_CTiqMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CTiqMessage_GetDescriptors(swigCPtr);
    // The enumerator is wrapped without ownership (false), so disposing it never deletes native
    // memory. A zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDescriptor(CTiqDescriptor descriptor) {
    // A null descriptor is passed as a zero handle through getCPtr. The returned Result owns its
    // native result.
    Result ret = new Result(ModulePINVOKE.CTiqMessage_AddDescriptor(swigCPtr, CTiqDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLength() {
    // The length arrives as a ushort, so it is at most 65535.
    ushort ret = ModulePINVOKE.CTiqMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CTiqMessage_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    // This overload reads through an existing reader with the given length, instead of from a
    // whole byte array.
    Result ret = new Result(ModulePINVOKE.CTiqMessage_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // An 8-byte unmanaged slot receives the native out pointer. It is zeroed first, so if native
    // code never writes it, the finally block sees zero and returns a null buffer.
    global::System.IntPtr ptrout_buffer = Marshal.AllocHGlobal(8);
    HandleRef buffer_out = new HandleRef(ptrout_buffer, ptrout_buffer);
    Marshal.WriteIntPtr(ptrout_buffer, System.IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CTiqMessage_Write__SWIG_0(swigCPtr, buffer_out), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally {
      // Runs in finally, so the slot is freed and buffer is assigned even when a pending exception
      // is thrown. A non-zero pointer becomes a CByteArray that owns it.
      System.IntPtr raw_buffer = Marshal.ReadIntPtr(ptrout_buffer);
      Marshal.FreeHGlobal(ptrout_buffer);
      if (raw_buffer == System.IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(raw_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // This overload writes through an existing writer and creates no out buffer.
    Result ret = new Result(ModulePINVOKE.CTiqMessage_Write__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    // Native code fills the caller's properties object; the outcome is in the returned Result.
    Result ret = new Result(ModulePINVOKE.CTiqMessage_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CTiqMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    // Native code answers the type test, so the answer reflects the native object's type rather
    // than this wrapper's C# class.
    bool ret = ModulePINVOKE.CTiqMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CTiqMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
global::System.IntPtr cPtr = ModulePINVOKE.CTiqMessage_ToString(swigCPtr);
    // The CString owns its native string, and a zero pointer yields null. It is wrapped before the
    // pending check, so on error the string is left to its finalizer.
    Obratia.Dib.CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences go straight to native code. Upcast relies on Acquire
    // before it creates an extra owning wrapper.
    ModulePINVOKE.CTiqMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CTiqMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CTiqMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
