/*
 * Wraps a native ancillary metadata object so managed code can create it, manage its packet list,
 * read and write it, and attach it to media. Each instance keeps its own native handle in
 * swigCPtr, and the base class is given the upcast pointer to the same object. Every method passes
 * swigCPtr to a ModulePINVOKE entry point and wraps any returned status in an owning Result.
 * Before returning, it rethrows any exception the native side left pending. Methods with out
 * parameters hand the native call a zeroed unmanaged pointer slot and then turn whatever it holds
 * into an owning wrapper or null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAncillaryMetadata : COrderedMetadataElement {
  /// <summary>
  /// Handle to the native object as this class. It is reset to a zero handle on Dispose, after
  /// which calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass true only when this wrapper
  /// is meant to be the one releasing it.
  /// </summary>
  public CAncillaryMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAncillaryMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than the
  /// managed code throwing.
  /// </summary>
  public static HandleRef getCPtr(CAncillaryMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, so a repeated Dispose can never delete
          // the same object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAncillaryMetadata(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so later Dispose calls skip
        // the native block and fall through to the base class only.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAncillaryMetadata dibObject) {

  }

  /// <summary>
  /// Returns null for null input. Acquire is called on dibObject, and then a wrapper that owns its
  /// interface pointer is built, so the result must be disposed separately from dibObject.
  /// </summary>
  public static CAncillaryMetadata Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CAncillaryMetadata retVal = new CAncillaryMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Read from native once, when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAncillaryMetadata_Type_get();
  public static Result AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter deformatter) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter.getCPtr(deformatter)), true);
    // A native call cannot throw into managed code, so it records the error instead and it is
    // rethrown here. The Result just built is then never returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    // Static: works on the passed properties, sample and metadata rather than on an instance, and
    // any null argument is passed to native as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Detach(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object from element, owned by this wrapper. A null element reaches native
  /// as a zero pointer.
  /// </summary>
  public CAncillaryMetadata(CAncillaryMetadata element) : this(ModulePINVOKE.new_CAncillaryMetadata__SWIG_0(CAncillaryMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CAncillaryMetadata() : this(ModulePINVOKE.new_CAncillaryMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t GetPackets() {
    IntPtr cPtr = ModulePINVOKE.CAncillaryMetadata_GetPackets(swigCPtr);
    // The enumerator wrapper is created without ownership, so disposing it leaves the native
    // enumerator alone. A zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counted on the native side each time, so it reflects packets added or removed through any
  /// wrapper of the same object.
  /// </summary>
  public int GetPacketCount() {
    int ret = ModulePINVOKE.CAncillaryMetadata_GetPacketCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPacket(CAncillaryPacket child) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_AddPacket__SWIG_0(swigCPtr, CAncillaryPacket.getCPtr(child)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Supplies the packet fields one by one, with the user data words passed by their native buffer
  /// handle. The other overloads take a ready-made packet or a single raw buffer instead.
  /// </summary>
  public Result AddPacket(ushort line_number, byte space_type, byte did, byte sdid, byte dc, CByteArray udw, ushort cs) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_AddPacket__SWIG_1(swigCPtr, line_number, space_type, did, sdid, dc, CByteArray.getCPtr(udw), cs), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPacket(ushort line_number, byte space_type, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_AddPacket__SWIG_2(swigCPtr, line_number, space_type, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddAdfPacket(ushort line_number, byte space_type, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_AddAdfPacket(swigCPtr, line_number, space_type, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the only failure signal is a rethrown pending exception.
  /// </summary>
  public void ClearPackets() {
    ModulePINVOKE.CAncillaryMetadata_ClearPackets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool RemoveElement(uint type) {
    bool ret = ModulePINVOKE.CAncillaryMetadata_RemoveElement(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native boolean unchanged. A null packet is sent as a zero pointer.
  /// </summary>
  public bool RemovePacket(CAncillaryPacket packet) {
    bool ret = ModulePINVOKE.CAncillaryMetadata_RemovePacket(swigCPtr, CAncillaryPacket.getCPtr(packet));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetLines(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t list) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_GetLines(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Extract(uint type, out CMetadataElement element) {
    // The 8-byte slot receives the native out pointer. It is written to zero first, so a call that
    // leaves it untouched produces a null element.
    IntPtr elementPtr = Marshal.AllocHGlobal(8);
    HandleRef mem_elementPtr = new HandleRef(elementPtr, elementPtr);
    Marshal.WriteIntPtr(elementPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Extract__SWIG_0(swigCPtr, type, mem_elementPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr returnValue = Marshal.ReadIntPtr(elementPtr);
      Marshal.FreeHGlobal(elementPtr);
      if (returnValue == IntPtr.Zero) {
        element = null;
      } else {
        // The returned element is wrapped with ownership, so the caller is responsible for
        // disposing it.
        element = new CMetadataElement(returnValue, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Override of the base-typed merge: same out-slot pattern, but the result is exposed as a plain
  /// metadata element.
  /// </summary>
  public override Result Merge(CMetadataElement element, out CMetadataElement merged) {
    IntPtr mergedPtr = Marshal.AllocHGlobal(8);
    HandleRef mem_mergedPtr = new HandleRef(mergedPtr, mergedPtr);
    Marshal.WriteIntPtr(mergedPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Merge__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element), mem_mergedPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr returnValue = Marshal.ReadIntPtr(mergedPtr);
      Marshal.FreeHGlobal(mergedPtr);
      if (returnValue == IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CMetadataElement(returnValue, true);
        CMetadataElement.AutoUpcast(ref merged);
      }
    }
  }

  /// <summary>
  /// Typed overload that calls a separate native entry and wraps the merged result as
  /// CAncillaryMetadata rather than the base element type.
  /// </summary>
  public Result Merge(CAncillaryMetadata element, out CAncillaryMetadata merged) {
    IntPtr mergedPtr = Marshal.AllocHGlobal(8);
    HandleRef mem_mergedPtr = new HandleRef(mergedPtr, mergedPtr);
    Marshal.WriteIntPtr(mergedPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Merge__SWIG_1(swigCPtr, CAncillaryMetadata.getCPtr(element), mem_mergedPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr returnValue = Marshal.ReadIntPtr(mergedPtr);
      Marshal.FreeHGlobal(mergedPtr);
      if (returnValue == IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CAncillaryMetadata(returnValue, true);
        AutoUpcast(ref merged);
      }
    }
  }

  /// <summary>
  /// Length as computed natively. Read's length argument and Write's output are both measured on
  /// the native side.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CAncillaryMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a native stream handle. The overload below reads a whole byte array and takes no
  /// length.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes into a native buffer that is returned through the same zeroed-slot pattern. If no
  /// buffer pointer comes back, buffer is null.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr bufferPtr = Marshal.AllocHGlobal(8);
    HandleRef mem_bufferPtr = new HandleRef(bufferPtr, bufferPtr);
    Marshal.WriteIntPtr(bufferPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Write__SWIG_1_0(swigCPtr, mem_bufferPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr returnValue = Marshal.ReadIntPtr(bufferPtr);
      Marshal.FreeHGlobal(bufferPtr);
      if (returnValue == IntPtr.Zero) {
        buffer = null;
      } else {
        // The caller owns the returned buffer and should dispose it.
        buffer = new CByteArray(returnValue, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override that forwards properties and sample unchanged, with null wrappers passed as zero
  /// pointers.
  /// </summary>
  public override Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_Attach(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller-supplied properties object rather than returning a new one.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAncillaryMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
