/*
 * Wraps one native caption object behind a HandleRef and forwards each instance member to a
 * matching ModulePINVOKE entry point, with swigCPtr as the target. Ownership is fixed at
 * construction: when swigCMemOwn is true, Dispose or the finalizer passes the pointer to
 * delete_CC708Caption once and then zeroes the handle. After each native call the wrapper checks
 * ModulePINVOKE.SWIGPendingException and rethrows whatever the native side recorded, so a native
 * failure surfaces as a managed exception. Instances come from the constructors, CreateNull,
 * Upcast from another CObject, or CC708Metadata.GetCaption.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;

    public class CC708Caption : CObject, System.IDisposable {
        /// <summary>
        /// Native object handle; it becomes a zero handle once Dispose has run, so any later call
        /// passes a null pointer to the native side.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper is responsible for deleting the native object; protected so
        /// derived wrappers can read and clear it.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer; with cMemoryOwn false, Dispose only forgets the handle
        /// and never calls the native delete.
        /// </summary>
        public CC708Caption(IntPtr cPtr, bool cMemoryOwn) {
          swigCMemOwn = cMemoryOwn;
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for a null wrapper, so native calls that take a caption receive a
        /// null pointer instead of failing here.
        /// </summary>
        public static HandleRef getCPtr(CC708Caption obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs with disposing false when Dispose was never called, and still deletes an owned
        /// native object.
        /// </summary>
        ~CC708Caption() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // The native side is already released at this point, so the finalizer is skipped.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls do nothing: the zero-handle check and clearing swigCMemOwn before the
        /// delete mean a second Dispose, or a finalizer after Dispose, skips the native delete. The
        /// lock serializes concurrent calls on the same wrapper.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CC708Caption(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Explicit CObject member that asks the native side for this caption's interface pointer; the
    /// Upcast helpers call it on their source to rewrap the same object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CC708Caption_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    static public void AutoUpcast(ref CC708Caption dibObject) {
    }

  /// <summary>
  /// Rewraps any CObject as a caption. Acquire runs on the source first, and then its interface
  /// pointer is wrapped with ownership, so this new wrapper will itself pass that pointer to
  /// delete_CC708Caption when disposed. A null source gives null.
  /// </summary>
  static public CC708Caption Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CC708Caption ret = new CC708Caption(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// A zero pointer from the native call gives null; otherwise the returned wrapper owns the new
  /// caption.
  /// </summary>
  public static CC708Caption CreateNull(byte type) {
    IntPtr cPtr = ModulePINVOKE.CC708Caption_CreateNull(type);
    CC708Caption ret = (cPtr == IntPtr.Zero) ? null : new CC708Caption(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native caption owned by this wrapper; the exception check runs after the chained
  /// constructor has stored the handle.
  /// </summary>
  public CC708Caption() : this(ModulePINVOKE.new_CC708Caption__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the caption from a CC608Metadata, which is passed as a zero handle when null.
  /// </summary>
  public CC708Caption(CC608Metadata c608) : this(ModulePINVOKE.new_CC708Caption__SWIG_1(CC608Metadata.getCPtr(c608)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsValid() {
    bool ret = ModulePINVOKE.CC708Caption_IsValid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValid(bool value) {
    ModulePINVOKE.CC708Caption_SetValid(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CC708Caption_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCaptionType() {
    byte ret = ModulePINVOKE.CC708Caption_GetCaptionType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCaptionType(byte value) {
    ModulePINVOKE.CC708Caption_SetCaptionType(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both data bytes come back from a single native call through out parameters; SetData writes the
  /// same pair.
  /// </summary>
  public void GetData(out byte value1, out byte value2) {
    ModulePINVOKE.CC708Caption_GetData(swigCPtr, out value1, out value2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetData(byte value1, byte value2) {
    ModulePINVOKE.CC708Caption_SetData(swigCPtr, value1, value2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CC708Caption_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status comes back as a new Result that this call owns; a pending native exception is still
  /// thrown after that Result is built.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CC708Caption_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CC708Caption_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CC708Caption_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CC708Caption_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CC708Caption_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CC708Caption_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native reference count, which is separate from
  /// swigCMemOwn; Upcast calls Acquire before it takes ownership.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CC708Caption_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CC708Caption_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CC708Caption_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte constants read once from the native library when the class is first initialized; they
  /// have the same byte type that CreateNull and SetCaptionType take.
  /// </summary>
  public static readonly byte C608Field1 = ModulePINVOKE.CC708Caption_C608Field1_get();
  public static readonly byte C608Field2 = ModulePINVOKE.CC708Caption_C608Field2_get();
  public static readonly byte C708Data = ModulePINVOKE.CC708Caption_C708Data_get();
  public static readonly byte C708Start = ModulePINVOKE.CC708Caption_C708Start_get();
}

}
