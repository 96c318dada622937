/*
 * Wraps a native MPEG-2 program stream pack header in a managed object. Each call forwards the
 * stored native handle to a ModulePINVOKE entry point, and rethrows any exception the native side
 * left pending before the result is returned. Instances come from three places: the static Read,
 * which lets native code fill an out-pointer; Upcast from another CObject; or the constructor
 * given a raw pointer. Dispose deletes the native object only if this wrapper owns it, and then
 * clears the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2ProgramStreamPackHeader : CMpeg2CodingUnit {
  /// <summary>
  /// Native pointer typed as this class; the base class receives the upcast form of the same
  /// pointer through the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose will call the native delete for this pointer.
  /// </summary>
  public CMpeg2ProgramStreamPackHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramStreamPackHeader obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
    // managed exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete and the handle is zeroed afterward, so a second
    // Dispose skips the delete and later calls pass a zero pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramStreamPackHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty; Upcast and Read still call it on every wrapper they create.
  /// </summary>
  public new static void AutoUpcast(ref CMpeg2ProgramStreamPackHeader dibObject) {
  }

  public new static CMpeg2ProgramStreamPackHeader Upcast(CObject dibObject) {
    if (dibObject == null) {
      // Not a pointer
      return null;
    }
    // The new wrapper below owns its pointer and deletes it on Dispose, so the acquire taken here
    // is the reference it will give up.
    dibObject.Acquire();    // Make the new object acquire the underlying object.
    CMpeg2ProgramStreamPackHeader returnValue = new CMpeg2ProgramStreamPackHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnValue);
    return returnValue;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public static Result Read(CStream stream, out CMpeg2ProgramStreamPackHeader header) {
    // Slot for the native out-pointer, zeroed first so header comes back null if native code
    // writes nothing.
    IntPtr mem = Marshal.AllocHGlobal(8);
    HandleRef returnValuePtr = new HandleRef(mem, mem);
    Marshal.WriteIntPtr(mem, IntPtr.Zero );
    try {
	  Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Read__SWIG_0(CStream.getCPtr(stream), returnValuePtr), true);
	  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	  return returnValue;
	} finally {
	  // Runs on success and on a thrown pending exception alike, so the slot is always freed and
	  // header always assigned; a nonzero pointer becomes an owning wrapper.
	  IntPtr ptr = Marshal.ReadIntPtr(mem);
	  Marshal.FreeHGlobal(mem);
	  if(ptr == IntPtr.Zero) {
	    header = null;
	  } else {
	    header = new CMpeg2ProgramStreamPackHeader(ptr, true);
	    AutoUpcast(ref header);
	  }
	}
  }

  public override byte GetUnitType() {
    byte returnValue = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public long GetSystemClockReference() {
    long returnValue = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_GetSystemClockReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result SetSystemClockReference(long value) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_SetSystemClockReference(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public uint GetProgramMuxRate() {
    uint returnValue = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_GetProgramMuxRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result SetProgramMuxRate(uint value) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_SetProgramMuxRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Only a setter is wrapped for the stuffing length; its effect shows through GetLength.
  /// </summary>
  public Result SetPackStuffingLength(byte value) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_SetPackStuffingLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Instance length from native code, unlike the static Length read once at class initialization.
  /// </summary>
  public override int GetLength() {
    int returnValue = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Fills this existing object from the stream, with type passed through unchanged.
  /// </summary>
  public override Result Read(CStream stream, uint type) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Read__SWIG_1_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Write(CStream stream) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Write__SWIG_0_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Write__SWIG_0_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// These three values are fetched from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Type_get();
  public static readonly byte Code = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Code_get();
  public static readonly int Length = ModulePINVOKE.CMpeg2ProgramStreamPackHeader_Length_get();
}

}
