/*
 * Wraps a native Atsc Ec3 audio descriptor using the same forwarding pattern as the Ac3
 * descriptor. This class has no per-field accessors; its content changes through
 * SetDecoderSpecificConfig with a CEc3Properties object, or through Read. Every call passes the
 * stored pointer to ModulePINVOKE and then rethrows any pending native exception. Dispose deletes
 * the native object only when this wrapper owns it, then disposes the base.
 */
namespace Obratia.Dib {
public class CMpeg2AtscEc3AudioDescriptor : CMpeg2ProgramDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the raw one for its own native
  /// calls.
  /// </summary>
  public CMpeg2AtscEc3AudioDescriptor(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AtscEc3AudioDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is dropped before the delete call, so a repeated Dispose cannot delete
          // twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AtscEc3AudioDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AtscEc3AudioDescriptor dibObject)
  {
  }

  public static CMpeg2AtscEc3AudioDescriptor Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire runs on the source before an owning wrapper is placed over its interface pointer.
    dibObject.Acquire();
    CMpeg2AtscEc3AudioDescriptor result = new CMpeg2AtscEc3AudioDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2AtscEc3AudioDescriptor() : this(ModulePINVOKE.new_CMpeg2AtscEc3AudioDescriptor(), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reported by the native object rather than cached in the wrapper.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null config reaches native code as a zero pointer. The returned Result owns its native
  /// handle.
  /// </summary>
  public Result SetDecoderSpecificConfig(CEc3Properties config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_SetDecoderSpecificConfig(swigCPtr, CEc3Properties.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2AtscEc3AudioDescriptor_Tag_get();
}
}
