/*
 * Subclass of CAncillaryPacket whose members call CAncillaryUserPacket_ native functions instead
 * of the base ones. It overrides the virtual field getters, the user data word accessors and the
 * serialization members. Unlike the base class, it has public constructors that create and own a
 * new native object: empty, copied from another packet, or built from did and dbn. Dispose and
 * Upcast follow the base pattern, with a second private swigCPtr at this type alongside the base's
 * upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAncillaryUserPacket : CAncillaryPacket {
  /// <summary>
  /// Pointer at this subclass's type, held separately from the private swigCPtr in
  /// CAncillaryPacket.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CAncillaryUserPacket_SWIGUpcast, so each class
  /// level holds the pointer matching its own native type.
  /// </summary>
  public CAncillaryUserPacket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAncillaryUserPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAncillaryUserPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through delete_CAncillaryUserPacket first. Because swigCMemOwn is cleared before
  /// base.Dispose runs, the base skips its own delete and only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAncillaryUserPacket(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAncillaryUserPacket dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source, then wraps the source's
  /// interface pointer as an owning CAncillaryUserPacket.
  /// </summary>
  public static CAncillaryUserPacket Upcast(CObject dibObject)
  {
    if(dibObject == null)
      return null;

    dibObject.Acquire();
    CAncillaryUserPacket ret = new CAncillaryUserPacket(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref ret);

    return ret;
  }

  /// <summary>
  /// new hides CAncillaryPacket.Type, so the value read depends on the static type named at the
  /// call.
  /// </summary>
  public static readonly new uint Type = ModulePINVOKE.CAncillaryUserPacket_Type_get();
  /// <summary>
  /// new hides the base property, so the result depends on the static type of the reference used.
  /// </summary>
  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// getCPtr turns a null element into a zero pointer, leaving native code to handle it. The
  /// pending-exception check runs only after the chained constructor has wrapped the returned
  /// pointer.
  /// </summary>
  public CAncillaryUserPacket(CAncillaryUserPacket element) : this(ModulePINVOKE.new_CAncillaryUserPacket__SWIG_0(CAncillaryUserPacket.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CAncillaryUserPacket() : this(ModulePINVOKE.new_CAncillaryUserPacket__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native packet from did and dbn. The data count and user data words are left
  /// to SetUserDataWords.
  /// </summary>
  public CAncillaryUserPacket(byte did, byte dbn) : this(ModulePINVOKE.new_CAncillaryUserPacket__SWIG_2(did, dbn), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These overrides run even through a CAncillaryPacket reference, because the base getters are
  /// virtual.
  /// </summary>
  public override byte GetDataIdentifier() {
    byte ret = ModulePINVOKE.CAncillaryUserPacket_GetDataIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDataBlockNumber() {
    byte ret = ModulePINVOKE.CAncillaryUserPacket_GetDataBlockNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDataCount() {
    byte ret = ModulePINVOKE.CAncillaryUserPacket_GetDataCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same unmanaged slot handling as the base. A zero pointer yields a null buffer, and
  /// otherwise the caller owns the returned CByteArray.
  /// </summary>
  public override Result GetUserDataWords(out CByteArray buffer) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryUserPacket_GetUserDataWords(swigCPtr, keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(localPtr, true);

        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override Result SetUserDataWords(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryUserPacket_SetUserDataWords(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength, Read, Write and GetProperties use the subclass's native functions and pass their
  /// arguments through unchanged.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CAncillaryUserPacket_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAncillaryUserPacket_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryUserPacket_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAncillaryUserPacket_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
