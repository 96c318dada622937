/*
 * Wraps one native metadata element holding a validity flag, a line byte and a pair of data bytes,
 * each read and set through ModulePINVOKE. The Read and Write overloads serialize the element
 * through a binary reader or writer, a CStream or a CByteArray, and report failure through a
 * Result. Create builds an element from a type code. The field-1 and field-2 classes derive from
 * this one and reuse its pointer handling and disposal.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CC608Metadata : COrderedMetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base COrderedMetadataElement receives the pointer converted by CC608Metadata_SWIGUpcast;
  /// this class keeps the original for its own calls.
  /// </summary>
  public CC608Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CC608Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CC608Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The shared ownership flag is cleared before base.Dispose, so the base sees the element
          // as unowned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CC608Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CC608Metadata dibObject) {
  }

  public static CC608Metadata Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CC608Metadata ret = new CC608Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// Passes the deformatter to the native side and returns the Result it produces.
  /// </summary>
  public static Result AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter deformatter) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter.getCPtr(deformatter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native factory yields a zero pointer for type. Otherwise the wrapper is
  /// typed as CC608Metadata, whatever class the native object has.
  /// </summary>
  public static CC608Metadata Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CC608Metadata_Create(type);
    CC608Metadata ret = (cPtr == IntPtr.Zero) ? null : new CC608Metadata(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies element natively; a null element is passed as a zero handle.
  /// </summary>
  public CC608Metadata(CC608Metadata element) : this(ModulePINVOKE.new_CC608Metadata__SWIG_2(CC608Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CC608Metadata() : this(ModulePINVOKE.new_CC608Metadata__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CC608Metadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsValid() {
    bool ret = ModulePINVOKE.CC608Metadata_IsValid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValid(bool value) {
    ModulePINVOKE.CC608Metadata_SetValid(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetLine() {
    byte ret = ModulePINVOKE.CC608Metadata_GetLine(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike SetValid and SetData, this setter returns a Result, so the native side can reject the
  /// value.
  /// </summary>
  public Result SetLine(byte value) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_SetLine(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both bytes come back through out parameters, in the same order that SetData takes them.
  /// </summary>
  public void GetData(out byte value1, out byte value2) {
    ModulePINVOKE.CC608Metadata_GetData(swigCPtr, out value1, out value2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetData(byte value1, byte value2) {
    ModulePINVOKE.CC608Metadata_SetData(swigCPtr, value1, value2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CC608Metadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Read overload reaches its own native entry point. This one reads length bytes' worth of
  /// input from a binary reader.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a CStream, with length passed through to the native call.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from the whole buffer; no length is given.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into a new CByteArray returned through buffer. An eight-byte unmanaged slot receives
  /// the native pointer.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr bufferInternalPtr = Marshal.AllocHGlobal(8);
    HandleRef pbuffer = new HandleRef(bufferInternalPtr, bufferInternalPtr);
    // The slot starts at zero, so buffer is null whenever the native call writes no pointer.
    Marshal.WriteIntPtr(bufferInternalPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CC608Metadata_Write__SWIG_1_0(swigCPtr, pbuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
    // Runs on normal return and when the pending exception is rethrown, so the slot is always
    // freed and buffer is always set.
    IntPtr cPtr = Marshal.ReadIntPtr(bufferInternalPtr);
    Marshal.FreeHGlobal(bufferInternalPtr);
    if (cPtr == IntPtr.Zero) {
      buffer = null;
    } else {
      buffer = new CByteArray(cPtr, true);
      CByteArray.AutoUpcast(ref buffer);
    }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// force is passed to the native call unchanged.
  /// </summary>
  public void EraseDisplayedMemory(bool force) {
    ModulePINVOKE.CC608Metadata_EraseDisplayedMemory(swigCPtr, force);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the supplied CProperties natively and returns the native Result, wrapped as owned.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CC608Metadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, when the class initializes.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CC608Metadata_Type_get();

}

}
