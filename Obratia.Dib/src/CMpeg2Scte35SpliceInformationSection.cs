/*
 * Wraps a native section object that belongs to a class hierarchy. The constructor hands the base
 * CMpeg2ProgramInformationSection an upcast pointer, while this class keeps the derived pointer
 * for its own calls. It exposes header fields such as splice time, PTS adjustment, tier and
 * encryption flag. It also gives access to one splice command and to a descriptor list, which
 * comes back as an owning enumerator. Read and Write exchange the section with a CStream. Copy and
 * ToXml return new owning wrappers through zeroed unmanaged out slots. Each native call is
 * followed by the SWIGPendingException check that rethrows native-side errors.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceInformationSection : CMpeg2ProgramInformationSection {
  /// <summary>
  /// Derived-type pointer, kept beside the base class's converted pointer. Dispose releases the two
  /// separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// base(...) runs first with the converted pointer and cMemoryOwn, so the ownership flag lives in
  /// the inherited swigCMemOwn field. This body then stores the unconverted pointer.
  /// </summary>
  public CMpeg2Scte35SpliceInformationSection(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35SpliceInformationSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived entry point, zeroes this handle, then calls base.Dispose. Because
  /// swigCMemOwn is cleared before the base runs, the base sees it already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceInformationSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2Scte35SpliceInformationSection dibObject) { 
  }

  /// <summary>
  /// Uses the same acquire-then-own step as the descriptor wrapper: the source CObject is acquired,
  /// and the new section wrapper owns the interface pointer it returns.
  /// </summary>
  public static new CMpeg2Scte35SpliceInformationSection Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2Scte35SpliceInformationSection result = new CMpeg2Scte35SpliceInformationSection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native section and owns it, passing position to native code unchanged. Any
  /// exception left pending by native construction is thrown after this wrapper already holds the
  /// pointer.
  /// </summary>
  public CMpeg2Scte35SpliceInformationSection(long position) : this(ModulePINVOKE.new_CMpeg2Scte35SpliceInformationSection__SWIG_0(position), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Scte35SpliceInformationSection() : this(ModulePINVOKE.new_CMpeg2Scte35SpliceInformationSection__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetSpliceTime() {
    long ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetSpliceTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the void setters further down, both splice-time setters return a Result. SetSpliceTime
  /// sends a new value and AdjustSpliceTime sends an offset; the Result should be checked.
  /// </summary>
  public Result SetSpliceTime(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetSpliceTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustSpliceTime(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_AdjustSpliceTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTableId() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetTableId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProtocolVersion() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetProtocolVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProtocolVersion(byte value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetProtocolVersion(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPtsAdjustment() {
    long ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetPtsAdjustment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A void setter gives no status of its own. A native failure reaches the caller only as a
  /// pending exception rethrown here.
  /// </summary>
  public void SetPtsAdjustment(long value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetPtsAdjustment(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetCwIndex() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetCwIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetTier() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetTier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTier(ushort tier) {
    ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetTier(swigCPtr, tier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetEncryptedPacket() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetEncryptedPacket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEncryptedPacket(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetEncryptedPacket(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Scte35SpliceCommand GetCommand() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetCommand(swigCPtr);
    // Each call wraps the returned pointer as owner, so every GetCommand result is a separate
    // wrapper to dispose. A zero pointer yields null.
    CMpeg2Scte35SpliceCommand ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2Scte35SpliceCommand(cPtr, true);
    CMpeg2Scte35SpliceCommand.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCommand(CMpeg2Scte35SpliceCommand command) {
    // A null command is sent as a zero handle through getCPtr. The caller's command wrapper keeps
    // its own handle and ownership flag.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_SetCommand(swigCPtr, CMpeg2Scte35SpliceCommand.getCPtr(command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2Scte35SpliceDescriptorEnumerator GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetDescriptors(swigCPtr);
    // No AutoUpcast step follows here. The enumerator is created as owner, so a foreach over it,
    // or an explicit Dispose, releases the native enumerator.
    CMpeg2Scte35SpliceDescriptorEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2Scte35SpliceDescriptorEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDescriptor(CMpeg2Scte35SpliceDescriptor descriptor) {
    // Only the descriptor's handle is passed. The caller's wrapper keeps its ownership flag, so
    // disposing it later still runs its own release path.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_AddDescriptor(swigCPtr, CMpeg2Scte35SpliceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base method, so calls made through a CMpeg2ProgramInformationSection reference
  /// also reach this native length. GetSectionLength below reads a separate native value.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetSectionLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetSectionLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write override the base methods, so reads and writes through the base type reach the
  /// derived native entry points.
  /// </summary>
  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Copy(out CMpeg2Scte35SpliceInformationSection section) {
    // Uses the same out-slot pattern as the enumerator: a zeroed 8-byte buffer for the returned
    // pointer, freed in finally. A zero read-back sets section to null; any other value becomes an
    // owning wrapper, even while an exception is being thrown.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef ref_ptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, System.IntPtr.Zero);
    try 
    {
      Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_Copy(swigCPtr, ref_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    finally 
    {
      IntPtr iresult_ptr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (iresult_ptr == System.IntPtr.Zero) {
        section = null;
      } else {
        section = new CMpeg2Scte35SpliceInformationSection(iresult_ptr, true);
        AutoUpcast(ref section);
      }
    }
  }

  public Result ToXml(out CScte35SpliceInfoSection element) {
    // Delivers the native result through the same zeroed slot as an owning
    // CScte35SpliceInfoSection. If native code leaves the slot untouched, element is null.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef ref_ptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, System.IntPtr.Zero);
    try 
    {
      Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_ToXml(swigCPtr, ref_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    finally 
    {
      IntPtr iresult_ptr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (iresult_ptr == System.IntPtr.Zero) {
        element = null;
      } else {
        element = new CScte35SpliceInfoSection(iresult_ptr, true);
        CScte35SpliceInfoSection.AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Declared new rather than override, so a call through a base-class reference runs the base
  /// GetProperties, not this one.
  /// </summary>
  public new Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized. Because new hides the base class's
  /// Type, code that compares GetCObjectType or calls IsType should name this class's Type
  /// explicitly.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CMpeg2Scte35SpliceInformationSection_Type_get();
}
}
