/*
 * Wraps a native proprietary command request as a CScte104Operation subtype, adding accessors for
 * a proprietary id, command byte and data to the base identifier, length, Read, Write and property
 * calls. The wrapper holds two native pointers: swigCPtr for the derived object, and in the base
 * the pointer returned by the SWIGUpcast entry point. Disposal deletes through the derived pointer
 * first and then runs the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CScte104ProprietaryCommandRequest : CScte104Operation {
  /// <summary>
  /// Derived-type pointer, kept apart from the base's pointer because the base receives the upcast
  /// address, which is not assumed equal to this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The same cMemoryOwn goes to the base, so the inherited swigCMemOwn governs both pointers.
  /// </summary>
  public CScte104ProprietaryCommandRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104ProprietaryCommandRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104ProprietaryCommandRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited and cleared here, so by the time base.Dispose runs it already
        // sees false; an owning wrapper therefore calls delete_CScte104ProprietaryCommandRequest
        // and the base finds no ownership left.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104ProprietaryCommandRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock even when swigCPtr was already zero, so the base pointer gets its
      // own Dispose step every time.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CScte104ProprietaryCommandRequest dibObject) {
    return;
  }

  /// <summary>
  /// new hides the base Upcast so callers get this derived wrapper; Acquire runs on dibObject
  /// before the owning wrapper is built, and no type check is made.
  /// </summary>
  public static new CScte104ProprietaryCommandRequest Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    dibObject.Acquire();

    CScte104ProprietaryCommandRequest derivedObject = (CScte104ProprietaryCommandRequest)new CScte104ProprietaryCommandRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public CScte104ProprietaryCommandRequest() : this(ModulePINVOKE.new_CScte104ProprietaryCommandRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104ProprietaryCommandRequest_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetProprietaryId() {
    uint ret = ModulePINVOKE.CScte104ProprietaryCommandRequest_GetProprietaryId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProprietaryCommand() {
    byte ret = ModulePINVOKE.CScte104ProprietaryCommandRequest_GetProprietaryCommand(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning CByteArray wrapper, or null for a zero pointer.
  /// </summary>
  public CByteArray GetProprietaryData() {
    IntPtr cPtr = ModulePINVOKE.CScte104ProprietaryCommandRequest_GetProprietaryData(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104ProprietaryCommandRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data_length is forwarded unchanged together with the reader's pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104ProprietaryCommandRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104ProprietaryCommandRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104ProprietaryCommandRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type, Identifier and FOXA are fetched from native code once, when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104ProprietaryCommandRequest_Type_get();
  public readonly static ushort Identifier = ModulePINVOKE.CScte104ProprietaryCommandRequest_Identifier_get();
  public readonly static uint FOXA = ModulePINVOKE.CScte104ProprietaryCommandRequest_FOXA_get();
}

}
