/*
 * Wraps a native ICC profile and roots its own disposal chain, with a finalizer, a public Dispose
 * and the ownership flag declared here. It serves the CObject interface by asking native code for
 * the interface pointer, which Upcast and the reference-count calls rely on. Callers can read and
 * set the version and date, add and enumerate tags, and stream the profile through a CStream. They
 * can also round-trip the profile through a byte array with Deflate and Inflate.
 */
namespace Obratia.Dib {
public
class CIccProfile : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when disposal should delete the native profile; Dispose clears it before deleting, so a
  /// repeat call does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  public CIccProfile(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CIccProfile obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but the cleanup below ignores the argument, so an owned native
  /// profile is still deleted when the wrapper is collected.
  /// </summary>
  ~CIccProfile() {
    Dispose(false);
  }

  public void Dispose()
{
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the wrapper serialises concurrent Dispose calls, so only one of them sees the
    // nonzero handle and deletes.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccProfile(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Native code converts the profile pointer to its CObject interface pointer, which need not
    // equal the profile pointer itself.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CIccProfile_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // neccessary  because C# doesn't have downcasting
  public static void AutoUpcast(ref CIccProfile dibObject) {
}

  public static CIccProfile Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source object is acquired because the new wrapper is created as owner of the same native
    // object.
    dibObject.Acquire();
    CIccProfile ret = new CIccProfile(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return ((System.ComponentModel.ICustomTypeDescriptor)Module.DebugProperties.Create(this));
  } }
  public CIccProfile() : this(ModulePINVOKE.new_CIccProfile(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetVersion(out byte major, out byte minor, out byte build) {
    ModulePINVOKE.CIccProfile_GetVersion(swigCPtr, out major, out minor, out build);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(byte major, byte minor, byte build) {
    ModulePINVOKE.CIccProfile_SetVersion(swigCPtr, major, minor, build);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime GetDateTime() {
    // The returned DateTime is a native-backed wrapper that the caller owns.
    DateTime ret = new DateTime(ModulePINVOKE.CIccProfile_GetDateTime(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDateTime(DateTime value) {
    ModulePINVOKE.CIccProfile_SetDateTime(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CIccTagEnumerator GetTags() {
    System.IntPtr cPtr = ModulePINVOKE.CIccProfile_GetTags(swigCPtr);
    // The enumerator is wrapped without ownership, so disposing it never deletes the native
    // enumerator; a zero pointer yields null.
    CIccTagEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new CIccTagEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddTag(CIccTag tag) {
    Result ret = new Result(ModulePINVOKE.CIccProfile_AddTag(swigCPtr, CIccTag.getCPtr(tag)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSize() {
    uint ret = ModulePINVOKE.CIccProfile_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIccProfile_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIccProfile_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Deflate(out CByteArray defalted) {
    // Eight bytes of unmanaged memory, enough for a pointer in 32- or 64-bit processes, receive
    // the native out pointer. The slot is zeroed first so that an output the native side never
    // sets reads as null.
    System.IntPtr PinvokeStorage = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
System.Runtime.InteropServices.HandleRef outP = new System.Runtime.InteropServices.HandleRef(PinvokeStorage, PinvokeStorage);
System.Runtime.InteropServices.Marshal.WriteIntPtr(outP.Handle, global::System.IntPtr.Zero);
  try {
    Result ret = new Result(ModulePINVOKE.CIccProfile_Deflate(swigCPtr, outP), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    System.IntPtr mangle1Return = System.Runtime.InteropServices.Marshal.ReadIntPtr(outP.Handle);
  System.Runtime.InteropServices.Marshal.FreeHGlobal(PinvokeStorage);
  if (mangle1Return == System.IntPtr.Zero)
    defalted = null;
  else {
    // A nonzero output becomes a byte array owned by the caller, who should dispose it.
    defalted = new CByteArray(mangle1Return, true);
    CByteArray.AutoUpcast(ref defalted);
  }
  }
  }

  public Result Inflate(CByteArray defalted) {
    // A null array reaches native code as a zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CIccProfile_Inflate(swigCPtr, CByteArray.getCPtr(defalted)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CIccProfile_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CIccProfile_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CIccProfile_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is declared new rather than override, so calls through an object-typed reference still
  /// use the managed hash code.
  /// </summary>
  public virtual new int GetHashCode() {
    int ret = ModulePINVOKE.CIccProfile_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This also hides object.ToString and returns a caller-owned native string wrapper; an
  /// object-typed reference still gets the managed string.
  /// </summary>
  public virtual new CString ToString() {
    System.IntPtr cPtr = ModulePINVOKE.CIccProfile_ToString(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object's reference count and do not touch
  /// this wrapper's ownership flag.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CIccProfile_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CIccProfile_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CIccProfile_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
