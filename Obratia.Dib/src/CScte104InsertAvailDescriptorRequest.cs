/*
 * Wraps a native operation object that holds a count of avails and one id per avail index. The
 * count and ids are set through calls returning a Result and read through plain getters. It
 * overrides CScte104Operation's identifier, data length, binary read and write, and property
 * export. Each override is a native call followed by a rethrow of any exception recorded natively.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104InsertAvailDescriptorRequest : CScte104Operation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class is given the converted pointer, while cPtr is kept here for this class's own
  /// native calls.
  /// </summary>
  public CScte104InsertAvailDescriptorRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104InsertAvailDescriptorRequest obj) {
    // A null wrapper maps to a zero handle, passed to native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Cleared before the delete so the native request is deleted only once, even if Dispose
        // runs again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104InsertAvailDescriptorRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CScte104InsertAvailDescriptorRequest dibObject)
  {
  }

  public new static CScte104InsertAvailDescriptorRequest Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    // Acquire runs on the source before a second wrapper is made around its interface pointer. The
    // new wrapper owns that pointer and deletes it on Dispose.
    dibObject.Acquire();
    CScte104InsertAvailDescriptorRequest test = new CScte104InsertAvailDescriptorRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref test);
    return test;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CScte104InsertAvailDescriptorRequest() : this(ModulePINVOKE.new_CScte104InsertAvailDescriptorRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Instance form of the identifier. The static Identifier field below is read from native code
  /// when the class is first used.
  /// </summary>
  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte return type limits the count to the range 0 through 255.
  /// </summary>
  public byte GetNumProviderAvails() {
    byte ret = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_GetNumProviderAvails(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The outcome is reported in the returned Result; an exception is thrown only if native code
  /// records one.
  /// </summary>
  public Result SetNumProviderAvails(byte value) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_SetNumProviderAvails(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is passed through without a managed range check, and the uint comes back exactly as
  /// native code gives it.
  /// </summary>
  public uint GetProviderAvailId(int index) {
    uint ret = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_GetProviderAvailId(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Result, whereas the matching getter returns only the id.
  /// </summary>
  public Result SetProviderAvailId(int index, uint value) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_SetProviderAvailId(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort return type limits the reported length to the range 0 through 65535.
  /// </summary>
  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    // data_length is passed to native parsing as a ushort, the same type GetDataLength returns.
    Result ret = new Result(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertAvailDescriptorRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both static fields are read from native code once, during class initialization.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_Type_get();
  public readonly static ushort Identifier = ModulePINVOKE.CScte104InsertAvailDescriptorRequest_Identifier_get();
}

}
