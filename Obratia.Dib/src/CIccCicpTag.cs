/*
 * Exposes a native ICC tag that holds four byte-sized values, with size, read, write and property
 * calls for serialising it. Each getter and setter forwards one byte to or from the native tag, so
 * nothing is cached on the managed side. Disposal deletes the native object only when this wrapper
 * owns it, zeroes the handle, and then passes on to the base tag class. Every native call is
 * followed by a check that rethrows any exception recorded natively.
 */
namespace Obratia.Dib {
public
class CIccCicpTag : CIccTag {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its tag type; this class keeps the unconverted one for
  /// the tag-specific calls.
  /// </summary>
  public CIccCicpTag(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIccCicpTag_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CIccCicpTag obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed, so only the base cleanup runs.
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Setting the shared ownership flag to false first stops base.Dispose from deleting the
          // same object a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccCicpTag(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  // neccessary  because C# doesn't have downcasting
  public static void AutoUpcast(ref CIccCicpTag dibObject) {
}

  public static CIccCicpTag Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source object is acquired first because the wrapper below is created as owner of the
    // same native object.
    dibObject.Acquire();
    CIccCicpTag ret = new CIccCicpTag(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return ((System.ComponentModel.ICustomTypeDescriptor)Module.DebugProperties.Create(this));
  } }
  /// <summary>
  /// The check runs right after construction, so a failure inside the native constructor is thrown
  /// before the caller gets the object.
  /// </summary>
  public CIccCicpTag() : this(ModulePINVOKE.new_CIccCicpTag__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Offset and size are forwarded unchanged to the native constructor.
  /// </summary>
  public CIccCicpTag(uint offset, uint size) : this(ModulePINVOKE.new_CIccCicpTag__SWIG_1(offset, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CIccCicpTag_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte is passed through unchanged; no check is made on the managed side.
  /// </summary>
  public void SetColorPrimaries(byte value) {
    ModulePINVOKE.CIccCicpTag_SetColorPrimaries(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CIccCicpTag_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(byte value) {
    ModulePINVOKE.CIccCicpTag_SetTransferCharacteristics(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CIccCicpTag_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficients(byte value) {
    ModulePINVOKE.CIccCicpTag_SetMatrixCoefficients(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetVideoFullRangeFlag() {
    byte ret = ModulePINVOKE.CIccCicpTag_GetVideoFullRangeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVideoFullRangeFlag(byte value) {
    ModulePINVOKE.CIccCicpTag_SetVideoFullRangeFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CIccCicpTag_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ReadData(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader is an opaque native handle, and the returned Result is a new owning wrapper the
    // caller may dispose.
    Result ret = new Result(ModulePINVOKE.CIccCicpTag_ReadData(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteData(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIccCicpTag_WriteData(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CIccCicpTag_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class initialises; the new modifier hides the base class's
  /// field of the same name.
  /// </summary>
  public new readonly static uint Type = ModulePINVOKE.CIccCicpTag_Type_get();
}
}
