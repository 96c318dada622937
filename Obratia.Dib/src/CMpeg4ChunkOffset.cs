/*
 * Wraps a native chunk-offset box, a CMpeg4FullBox subtype that answers offset lookups per chunk,
 * adds samples, adjusts and removes chunks, and reads and writes itself. GetSize, Read and Write
 * override CMpeg4Box's virtual members, so code holding the object as a box still runs the
 * chunk-offset native functions. Type32 and Type64 are type codes fetched from native code when
 * the class is first initialized.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg4ChunkOffset : CMpeg4FullBox {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMpeg4ChunkOffset_SWIGUpcast, while this class
  /// keeps cPtr unchanged for its own native calls.
  /// </summary>
  public CMpeg4ChunkOffset(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4ChunkOffset_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4ChunkOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The inherited flag is cleared before the delete, so base.Dispose runs with it already
          // cleared.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4ChunkOffset(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static void AutoUpcast(ref CMpeg4ChunkOffset dibObject) {
	}
	public static new CMpeg4ChunkOffset Upcast(CObject dibObject) {
		if (dibObject == null)
			return null;

		dibObject.Acquire();
		CMpeg4ChunkOffset upcastObj = new CMpeg4ChunkOffset(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref upcastObj);
		return upcastObj;
	}

  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this);  }
  }

  /// <summary>
  /// The parameterless form creates a default native box; the other form takes position, size and
  /// type as the CMpeg4Box constructor does.
  /// </summary>
  public CMpeg4ChunkOffset() : this(ModulePINVOKE.new_CMpeg4ChunkOffset__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4ChunkOffset(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4ChunkOffset__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetChunkOffset(uint chunk) {
    long ret = ModulePINVOKE.CMpeg4ChunkOffset_GetChunkOffset(swigCPtr, chunk);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes the chunk number into chunk; offset is an unsigned 64-bit value, while
  /// GetChunkOffset returns a signed long.
  /// </summary>
  public Result AddSamples(uint count, ulong offset, uint size, uint description, out uint chunk) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ChunkOffset_AddSamples(swigCPtr, count, offset, size, description, out chunk), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// offset is signed, so negative values reach the native call as they are.
  /// </summary>
  public Result Adjust(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ChunkOffset_Adjust(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a signed 64-bit chunk argument, unlike the uint that GetChunkOffset takes.
  /// </summary>
  public Result RemoveChunks(long chunk) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ChunkOffset_RemoveChunks(swigCPtr, chunk), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEntryCount() {
    uint ret = ModulePINVOKE.CMpeg4ChunkOffset_GetEntryCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4ChunkOffset_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ChunkOffset_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ChunkOffset_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two type codes for this box, read from native code; either can be passed to the inherited
  /// IsType.
  /// </summary>
  public readonly static uint Type32 = ModulePINVOKE.CMpeg4ChunkOffset_Type32_get();
  public readonly static uint Type64 = ModulePINVOKE.CMpeg4ChunkOffset_Type64_get();

}

}
