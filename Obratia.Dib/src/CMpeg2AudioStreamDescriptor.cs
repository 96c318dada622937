/*
 * Wraps a native audio stream descriptor whose fields are read-only from managed code.
 * GetFreeFormat, GetID, GetLayer and GetVariableRate have no setters here, so their values come
 * from the native object, for instance after Read. Read and Write move the descriptor through
 * native binary reader and writer handles. Each call forwards the stored pointer to ModulePINVOKE
 * and then rethrows any pending native exception. Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace Obratia.Dib {
public class CMpeg2AudioStreamDescriptor : CMpeg2ProgramDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; the raw one is kept here for this class's own calls.
  /// </summary>
  public CMpeg2AudioStreamDescriptor(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AudioStreamDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AudioStreamDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Deletes only when owned, and clears the flag first so a repeated Dispose cannot delete
        // twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AudioStreamDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AudioStreamDescriptor dibObject)
  {
  }

  public static CMpeg2AudioStreamDescriptor Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire runs on the source before an owning wrapper is placed over its interface pointer.
    dibObject.Acquire();
    CMpeg2AudioStreamDescriptor result = new CMpeg2AudioStreamDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2AudioStreamDescriptor() : this(ModulePINVOKE.new_CMpeg2AudioStreamDescriptor(), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reported by the native object, not stored in this wrapper.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three bools and the layer byte are read straight from native code on each call; nothing is
  /// cached in the wrapper.
  /// </summary>
  public bool GetFreeFormat() {
    bool ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetFreeFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetID() {
    bool ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetID(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVariableRate() {
    bool ret = ModulePINVOKE.CMpeg2AudioStreamDescriptor_GetVariableRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader becomes a zero pointer through getCPtr; the outcome comes back as an owning
  /// Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioStreamDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null writer becomes a zero pointer through getCPtr.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioStreamDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once from native code during type initialization.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2AudioStreamDescriptor_Tag_get();
}
}
