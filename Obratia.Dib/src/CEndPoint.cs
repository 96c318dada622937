/*
 * Wraps a native end point built from an address, given either as a CAddress or as a uint,
 * together with a port. It reads them back as an address object, a uint, a port or a string.
 * Unlike the property classes, it has no wrapper base, so it keeps its own ownership flag,
 * finalizer and Dispose pair. It also implements CObject directly, including the native reference
 * counting that Upcast relies on.
 */
namespace Obratia.Dib {
  using global::System;
  using global::System.Runtime.InteropServices;
  
  /// <summary>
  /// <para>This class defines an end point, which consists of an IP address with an associated
  /// port number.</para>
  /// </summary>
  public class CEndPoint : CObject, IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Whether Dispose deletes the native object; Dispose clears it, so deletion happens at most
    /// once.
    /// </summary>
    protected bool swigCMemOwn;

    public CEndPoint(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CEndPoint obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer passes false, but native deletion still runs, because Dispose(bool) does not
    /// check disposing.
    /// </summary>
    ~CEndPoint() {
      Dispose(false);
    }

    /// <summary>
    /// Suppressing finalization after an explicit Dispose stops the finalizer from repeating the
    /// work.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock keeps the finalizer and an explicit Dispose from deleting the same native object
    /// twice.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CEndPoint(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Hidden from editor completion and reachable only through a CObject reference. The raw handle
    /// is converted natively, and the result is tied to this wrapper through HandleRef.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CEndPoint_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static void AutoUpcast(ref CEndPoint dibObject) {
      
    }

    /// <summary>
    /// Acquire runs before the owning wrapper is built, so that wrapper has a reference of its own.
    /// </summary>
    public static CEndPoint Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }

      dibObject.Acquire();
      CEndPoint p__1 = new CEndPoint(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref p__1);
      return p__1;
    }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

    public CEndPoint(CAddress address, ushort port) : this(ModulePINVOKE.new_CEndPoint__SWIG_0(CAddress.getCPtr(address), port), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes the address as a uint, the same form GetAddressAsInt returns.
    /// </summary>
    public CEndPoint(uint address, ushort port) : this(ModulePINVOKE.new_CEndPoint__SWIG_1(address, port), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CAddress GetAddress() {
      IntPtr cPtr = ModulePINVOKE.CEndPoint_GetAddress(swigCPtr);
      CAddress ret = (cPtr == IntPtr.Zero) ? null : new CAddress(cPtr, true);
      CAddress.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetAddressAsInt() {
      uint ret = ModulePINVOKE.CEndPoint_GetAddressAsInt(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ushort GetPort() {
      ushort ret = ModulePINVOKE.CEndPoint_GetPort(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared virtual rather than override, so it hides Object.ToString. A call through an object
    /// reference uses Object.ToString, and only a CEndPoint-typed call reaches this native version.
    /// </summary>
    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CEndPoint_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CEndPoint_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CEndPoint_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like ToString, it hides Object.GetHashCode, so hashing through object, as dictionaries and
    /// hash sets do, does not use this value.
    /// </summary>
    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CEndPoint_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acquire and Release change the native reference count that GetReferences reports; Upcast
    /// calls Acquire before building an owning wrapper.
    /// </summary>
    public void Acquire() {
      ModulePINVOKE.CEndPoint_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CEndPoint_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CEndPoint_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
