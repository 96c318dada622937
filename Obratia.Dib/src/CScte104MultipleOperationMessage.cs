/*
 * Wraps a native multiple-operation message behind a handle and forwards its members to matching
 * ModulePINVOKE entry points, passing the stored handle first. After each native call the wrapper
 * checks SWIGPendingException.Pending and rethrows, so a native error surfaces as a .NET exception
 * once the call has returned. Operations go in one at a time through AddOperation and come back as
 * an owning CScte104OperationList. The SetCommand and AddDescriptor overloads pair a
 * CMpeg2Scte35SpliceInformationSection with a request, and GetSpliceInfo hands a section back
 * through an out parameter.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104MultipleOperationMessage : CScte104OperationMessage {
  /// <summary>
  /// This class's own view of the native object, kept apart from the base class's handle to the
  /// upcast pointer, so the two handles may hold different addresses.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CScte104MultipleOperationMessage_SWIGUpcast
  /// together with the ownership flag, while this class keeps the unconverted cPtr.
  /// </summary>
  public CScte104MultipleOperationMessage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104MultipleOperationMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls that take it receive a null pointer
  /// instead of failing here.
  /// </summary>
  public static HandleRef getCPtr(CScte104MultipleOperationMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on the instance keeps an explicit Dispose and the finalizer from interleaving.
  /// swigCMemOwn belongs to the base class, so clearing it before the delete call means
  /// base.Dispose, which runs next, only zeroes its own handle and does not delete the same native
  /// object a second time. A repeated Dispose finds a zero handle and goes straight to the base,
  /// which finds its handle zero as well.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CScte104MultipleOperationMessage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  public static void AutoUpcast(ref CScte104MultipleOperationMessage dibObject)
  {
    return;
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire is called on the source first, and its CObject
  /// interface pointer is then wrapped with ownership set, so disposing the returned wrapper calls
  /// the native delete while the source wrapper keeps its own ownership.
  /// </summary>
  public static CScte104MultipleOperationMessage Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CScte104MultipleOperationMessage swigDerived = new CScte104MultipleOperationMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref swigDerived);
    return swigDerived;
  }

  /// <summary>
  /// Read from the native side once, when the class is initialised, and shared by all instances.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CScte104MultipleOperationMessage_Type_get();
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// The new native object is owned by this wrapper, and the pending-exception check runs only
  /// after the constructors have stored the pointer.
  /// </summary>
  public CScte104MultipleOperationMessage() : this(ModulePINVOKE.new_CScte104MultipleOperationMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the list wrapper owns what it received, so the caller is
  /// responsible for disposing it.
  /// </summary>
  public CScte104OperationList GetOperations() {
    IntPtr cPtr = ModulePINVOKE.CScte104MultipleOperationMessage_GetOperations(swigCPtr);
    CScte104OperationList ret = (cPtr == IntPtr.Zero) ? null : new CScte104OperationList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The operation is passed by handle only, and a null operation becomes a zero handle. The
  /// outcome comes back as an owning Result and becomes an exception only if the native side leaves
  /// one pending.
  /// </summary>
  public Result AddOperation(CScte104Operation operation) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_AddOperation(swigCPtr, CScte104Operation.getCPtr(operation)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Timestamp GetTimestamp() {
    IntPtr cPtr = ModulePINVOKE.CScte104MultipleOperationMessage_GetTimestamp(swigCPtr);
    CScte104Timestamp ret = (cPtr == IntPtr.Zero) ? null : new CScte104Timestamp(cPtr, true);
    CScte104Timestamp.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes a section pointer into an 8-byte unmanaged slot, which is large enough
  /// for a pointer in a 64-bit process. The slot is zeroed first, so if nothing is written the
  /// finally block reads zero and sets section to null. Because finally also runs when a pending
  /// exception is rethrown, the slot is always freed and section is always assigned. A non-zero
  /// pointer becomes an owning wrapper.
  /// </summary>
  public Result GetSpliceInfo(out CMpeg2Scte35SpliceInformationSection section, long pts) {
    IntPtr swig_ptrTo_section = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrHandleRef_section = new HandleRef(swig_ptrTo_section, swig_ptrTo_section);
    Marshal.WriteIntPtr(swig_ptrTo_section, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_GetSpliceInfo(swigCPtr, swig_ptrHandleRef_section, pts), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ptrTo = Marshal.ReadIntPtr(swig_ptrTo_section);
      Marshal.FreeHGlobal(swig_ptrTo_section);;
      if (ptrTo == IntPtr.Zero) {
        section = null;
      } else {
        section = new CMpeg2Scte35SpliceInformationSection(ptrTo, true);
        CMpeg2Scte35SpliceInformationSection.AutoUpcast(ref section);
      }
    }
  }

  public override ushort GetMessageSize() {
    ushort ret = ModulePINVOKE.CScte104MultipleOperationMessage_GetMessageSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProtocolVersion() {
    byte ret = ModulePINVOKE.CScte104MultipleOperationMessage_GetProtocolVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProtocolVersion(byte version) {
    ModulePINVOKE.CScte104MultipleOperationMessage_SetProtocolVersion(swigCPtr, version);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The second argument is a message identifier, whereas in CScte104Operation.Read it is a data
  /// length.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort identifier) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), identifier), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three SetCommand overloads differ only in request type, and each reaches its own native
  /// entry point. The null-request variant takes no pts.
  /// </summary>
  public Result SetCommand(CMpeg2Scte35SpliceInformationSection section, CScte104SpliceRequest operation, long pts) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_SetCommand__SWIG_0(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section), CScte104SpliceRequest.getCPtr(operation), pts), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCommand(CMpeg2Scte35SpliceInformationSection section, CScte104SpliceNullRequest operation) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_SetCommand__SWIG_1(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section), CScte104SpliceNullRequest.getCPtr(operation)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCommand(CMpeg2Scte35SpliceInformationSection section, CScte104TimeSignalRequest operation, long pts) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_SetCommand__SWIG_2(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section), CScte104TimeSignalRequest.getCPtr(operation), pts), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with SetCommand, each request type routes to a separate native entry point. A null section
  /// or operation reaches the native side as a zero handle.
  /// </summary>
  public Result AddDescriptor(CMpeg2Scte35SpliceInformationSection section, CScte104InsertDtmfDescriptorRequest operation) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_AddDescriptor__SWIG_0(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section), CScte104InsertDtmfDescriptorRequest.getCPtr(operation)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDescriptor(CMpeg2Scte35SpliceInformationSection section, CScte104InsertSegmentationDescriptorRequest operation) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_AddDescriptor__SWIG_1(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section), CScte104InsertSegmentationDescriptorRequest.getCPtr(operation)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104MultipleOperationMessage_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
