/*
 * Wraps a native Atsc Ac3 audio descriptor in a managed object that forwards each call to
 * ModulePINVOKE with its stored native pointer. Each forwarding member makes the native call first
 * and then checks ModulePINVOKE.SWIGPendingException. A failure raised on the native side
 * therefore surfaces as a managed exception, and the native return value is dropped. Setters,
 * SetDecoderSpecificConfig, Read and Write return a Result built to own its native handle.
 * Lifetime follows the ownership flag given at construction: Dispose deletes the native object
 * only when this wrapper owns it, then disposes the base.
 */
namespace Obratia.Dib {
public class CMpeg2AtscAc3AudioDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer to this class's own native object, kept apart from the upcast address the base class
  /// receives. HandleRef also keeps this wrapper reachable while a native call that uses it is
  /// running.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the native upcast function, while this class keeps the
  /// unconverted cPtr. cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  public CMpeg2AtscAc3AudioDescriptor(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so it also works on null: a null wrapper yields a HandleRef with a zero pointer, which
  /// is what native code receives for a null argument.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AtscAc3AudioDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls, and the second one then finds the handle
    // already zeroed.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before deletion, so no later call can delete the same native
          // object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AtscAc3AudioDescriptor(swigCPtr);
        }
        // Zeroing the handle makes any further Dispose skip this block, whether or not the object
        // was owned.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      // Runs on every Dispose call, inside the same lock, whether or not a native object was
      // deleted above.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AtscAc3AudioDescriptor dibObject)
  {
  }

  /// <summary>
  /// Builds a new owning wrapper of this type over the native interface pointer of any CObject; a
  /// null argument gives null.
  /// </summary>
  public static CMpeg2AtscAc3AudioDescriptor Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire is called on the source before the new wrapper, which owns its pointer and will pass
    // it to delete_CMpeg2AtscAc3AudioDescriptor on Dispose, is placed over the same native object.
    dibObject.Acquire();
    CMpeg2AtscAc3AudioDescriptor result = new CMpeg2AtscAc3AudioDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Each read creates a new object through Module.DebugProperties.Create; nothing is cached.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The chained constructor runs the native constructor first, so the wrapper already owns the new
  /// pointer when the pending-exception check runs.
  /// </summary>
  public CMpeg2AtscAc3AudioDescriptor() : this(ModulePINVOKE.new_CMpeg2AtscAc3AudioDescriptor(), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null config reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public Result SetDecoderSpecificConfig(CAc3Properties config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetDecoderSpecificConfig(swigCPtr, CAc3Properties.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getters and setters below come in pairs over the same native field. The byte passed to
  /// each setter goes to native code unchanged, with no range check on the managed side.
  /// </summary>
  public byte GetSampleRateCode() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetSampleRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSampleRateCode(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetSampleRateCode(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBitStreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetBitStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitStreamIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetBitStreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBitRateCode() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetBitRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitRateCode(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetBitRateCode(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSurroundMode() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetSurroundMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSurroundMode(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetSurroundMode(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBitStreamMode() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetBitStreamMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitStreamMode(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetBitStreamMode(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetNumberOfChannels() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetNumberOfChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNumberOfChannels(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetNumberOfChannels(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFullService() {
    bool ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetFullService(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFullService(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_SetFullService(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is reported by the native object, not stored in this wrapper.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write pass the reader's or writer's native pointer; a null reader or writer becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, during type initialization, so every use shares that single
  /// value.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2AtscAc3AudioDescriptor_Tag_get();
}
}
