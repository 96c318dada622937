/*
 * Wraps a native full-box object in a managed class that adds version and flags access, plus size,
 * read and write overrides, to the box base. Each constructor gets a native pointer, hands the
 * base an upcast pointer and keeps its own HandleRef for the calls made here. After each native
 * call, any error raised on the native side is checked for and rethrown in managed code. Dispose
 * frees the native object only when this wrapper owns it, then passes on to the base.
 */
namespace Obratia.Dib {

public class CMpeg4FullBox : CMpeg4Box {
  /// <summary>
  /// Native pointer typed as this class; Dispose sets it to a zero handle, so later calls here pass
  /// a null pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CMpeg4FullBox(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4FullBox_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4FullBox obj) {
    // A null wrapper maps to a zero handle, so native functions get a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both deleting; a second call finds a zero
    // handle and only runs the base.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the flag is already false when base.Dispose
          // runs on the same object.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4FullBox(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4FullBox dibObject) {
  }

  public static CMpeg4FullBox Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs on the source before a new wrapper is built with ownership set, so disposing
    // the returned object goes through this class's native delete.
    dibObject.Acquire();
    CMpeg4FullBox dibOut = new CMpeg4FullBox(dibObject.GetInterfaceCPtr().Handle, true);
    // AutoUpcast has an empty body, so the wrapper is returned as built.
    AutoUpcast(ref dibOut);
    return dibOut;
  }

public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  public CMpeg4FullBox(uint type, byte version, uint flags) : this(ModulePINVOKE.new_CMpeg4FullBox__SWIG_0(type, version, flags), true) {
    // The native pointer is already wrapped with ownership when the pending error is checked, so a
    // rethrown error comes after the wrapper exists.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4FullBox(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4FullBox__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null box reaches the native constructor as a zero handle through getCPtr.
  /// </summary>
  public CMpeg4FullBox(long position, CMpeg4FullBox box) : this(ModulePINVOKE.new_CMpeg4FullBox__SWIG_2(position, CMpeg4FullBox.getCPtr(box)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpeg4FullBox_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVersion(byte value) {
    ModulePINVOKE.CMpeg4FullBox_SetVersion(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFlags() {
    uint ret = ModulePINVOKE.CMpeg4FullBox_GetFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlags(uint value) {
    ModulePINVOKE.CMpeg4FullBox_SetFlags(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4FullBox_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The native result is wrapped with ownership set to true.
    Result ret = new Result(ModulePINVOKE.CMpeg4FullBox_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4FullBox_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
