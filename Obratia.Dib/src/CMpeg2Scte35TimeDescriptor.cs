/*
 * Wraps a native time descriptor that is used as a CMpeg2Scte35SpliceDescriptor. It exposes
 * seconds, nanoseconds and UTC offset, plus binary, XML and property conversion. Each call
 * forwards this wrapper's native pointer to ModulePINVOKE and throws any pending native exception
 * afterwards. Unlike most getters and setters elsewhere, the setters here return an owned Result.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35TimeDescriptor : CMpeg2Scte35SpliceDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after CMpeg2Scte35TimeDescriptor_SWIGUpcast, and this class
  /// keeps the raw one.
  /// </summary>
  public CMpeg2Scte35TimeDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35TimeDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only when owned, then zeroes the handle. It runs under a lock so the native object is
  /// deleted at most once before the base class is disposed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35TimeDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast(ref CMpeg2Scte35TimeDescriptor dibObject) { }
  public static CMpeg2Scte35TimeDescriptor Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire precedes wrapping because the new wrapper owns the same pointer and deletes it when
    // disposed.
    dibObject.Acquire();

    CMpeg2Scte35TimeDescriptor upcastedObject = new CMpeg2Scte35TimeDescriptor(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref upcastedObject);

    return upcastedObject;
  }

  public object DebugProperties
  {
    get 
    {
      return Module.DebugProperties.Create(this);
    }
  }


  public CMpeg2Scte35TimeDescriptor() : this(ModulePINVOKE.new_CMpeg2Scte35TimeDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type code comes from the native object. The static Type field below holds this class's own
  /// code, read from native code.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Seconds come back as a signed 64-bit value and nanoseconds as a 32-bit int, so the two are
  /// read separately.
  /// </summary>
  public long GetSeconds() {
    long ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetSeconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned Result rather than void, so the outcome of each set reaches the caller.
  /// </summary>
  public Result SetSeconds(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_SetSeconds(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNanoSeconds() {
    int ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetNanoSeconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNanoSeconds(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_SetNanoSeconds(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The offset is a signed 16-bit value, so negative offsets pass through unchanged.
  /// </summary>
  public short GetUtcOffset() {
    short ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetUtcOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUtcOffset(short value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_SetUtcOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor length is a byte, matching the descriptor_length type that Read takes.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader's pointer and the byte length through, and returns the outcome as an owned
  /// Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are fetched from native code once, when the type is first initialized, and stay
  /// fixed afterwards.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_Type_get();
  public static readonly byte Tag = ModulePINVOKE.CMpeg2Scte35TimeDescriptor_Tag_get();
}

}
