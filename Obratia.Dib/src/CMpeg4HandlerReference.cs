/*
 * Wraps a native handler reference box, a kind of full box, built either from a subtype and a name
 * or from a position and size. It exposes the handler type and overrides size, read and write,
 * each of which forwards to its native counterpart. Its Dispose deletes its own native object when
 * owned, clears the handle, and then chains to the full-box Dispose, which runs the same steps for
 * its own pointer.
 */
namespace Obratia.Dib {

public class CMpeg4HandlerReference : CMpeg4FullBox {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast to the full-box type for the base, which upcasts again for the box base,
  /// so each level holds its own typed view.
  /// </summary>
  public CMpeg4HandlerReference(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4HandlerReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4HandlerReference obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        // Only wrappers built with cMemoryOwn true delete here; the others skip the delete but
        // still drop the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4HandlerReference(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4HandlerReference dibObject) {
  }

  public static CMpeg4HandlerReference Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg4HandlerReference dibOut = new CMpeg4HandlerReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibOut);
    return dibOut;
  }

public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// A null name reaches the native constructor as a zero handle.
  /// </summary>
  public CMpeg4HandlerReference(uint subtype, SWIGTYPE_p_Obratia__Dib__CMpeg4String name) : this(ModulePINVOKE.new_CMpeg4HandlerReference__SWIG_0(subtype, SWIGTYPE_p_Obratia__Dib__CMpeg4String.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4HandlerReference(long position, uint size) : this(ModulePINVOKE.new_CMpeg4HandlerReference__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetHandlerType() {
    // Unlike the full-box version and flags, the handler type has no setter in this wrapper.
    uint ret = ModulePINVOKE.CMpeg4HandlerReference_GetHandlerType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4HandlerReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HandlerReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HandlerReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static readonly value read from native code when the class is initialized, not a compile-time
  /// constant.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4HandlerReference_Type_get();
}

}
