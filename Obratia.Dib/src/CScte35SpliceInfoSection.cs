namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

///<summary>
///DIB object used to create or parse SCTE-35 Splice Information Sections  Splice Information Section is the main container that is transported by an MPEG2 transport stream within a Splice Information Table. Main DIB type of the SCTE-35 SpliceInfoSection  See Also:   SeeSCTE-35 through DIB
///</summary>
public class CScte35SpliceInfoSection : CXmlSerialization, CScte35ExtensibleElement, CObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while the derived pointer is kept here for calls
  /// specific to this type. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CScte35SpliceInfoSection(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte35SpliceInfoSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte35SpliceInfoSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock lets only one thread delete the native object. swigCMemOwn is cleared before the
  /// delete, so a repeated Dispose finds it false and deletes nothing. The handle is zeroed even
  /// when the object is not owned, and base.Dispose runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte35SpliceInfoSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CScte35ExtensibleElement.GetInterfaceCPtr() {
    // This reads swigCPtr.Handle directly, so after Dispose it passes a zero pointer to the native
    // side.
    return new HandleRef(this, ModulePINVOKE.CScte35SpliceInfoSection_CScte35ExtensibleElement_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CScte35SpliceInfoSection_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// This does nothing for this type. Upcast calls it after wrapping.
  /// </summary>
  public static void AutoUpcast(ref CScte35SpliceInfoSection dibObject) {
  }

  public static CScte35SpliceInfoSection Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    // Acquire above adds a native reference that this owning wrapper gives back when it is
    // disposed. Without it, disposing the new wrapper would drop a reference the source object
    // still relies on. A null argument returns null without touching any reference count.
    CScte35SpliceInfoSection typedObject = new CScte35SpliceInfoSection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref typedObject);
    return typedObject;
  }

  /// <summary>
  /// A new debug view is built on every read.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  
  /// <summary>
  /// Constructs a SCTE-35 Splice Information Section with default values
  /// </summary>
  public CScte35SpliceInfoSection() : this(ModulePINVOKE.new_CScte35SpliceInfoSection(), true) {
    // A native failure is stored as a pending exception rather than thrown across the boundary.
    // Every wrapper checks it right after the native call and before using the result.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  
  /// <summary>
  /// Gets the Splice Time value of the Splice Information Table
  /// </summary>
  /// <returns>Splice Time value</returns>
  public long GetSpliceTime() {
    long ret = ModulePINVOKE.CScte35SpliceInfoSection_GetSpliceTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Sets the Splice Time of the Splice Information Table
  /// </summary>
  /// <param name="value">Splice Time, the Splice Point</param>
  /// <returns>Result status code</returns>
  public Result SetSpliceTime(long value) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetSpliceTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Gets the Protocol Version value of the Splice Information Table
  /// </summary>
  /// <returns>Protocol Version value</returns>
  public byte GetProtocolVersion() {
    byte ret = ModulePINVOKE.CScte35SpliceInfoSection_GetProtocolVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Sets the Protocol Version of the Splice Information Table
  /// </summary>
  /// <param name="value">Protocol Version, the Protocol version of the Splice Information Table</param>
  /// <returns>Result status code</returns>
  public Result SetProtocolVersion(byte value) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetProtocolVersion(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the Preroll value of the Splice Information Table
  /// </summary>
  /// <returns>Preroll value</returns>
  public uint GetPreroll() {
    uint ret = ModulePINVOKE.CScte35SpliceInfoSection_GetPreroll(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the Preroll in units of system clock, which is 27MHz
  /// </summary>
  /// <param name="value">Preroll, the duration of time prior to a Splice Time where a downstream decoder that expects the cue message shall change to the state specified by the cuemessage</param>
  /// <returns>Result status code</returns>
  public Result SetPreroll(uint value) {
    // One tick is 1/27,000,000 s, so 1 s of preroll is 27,000,000. The uint maximum of
    // 4,294,967,295 is about 159 s.
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetPreroll(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the PTS Adjustment value of the Splice Information Table
  /// </summary>
  /// <returns>PTS Adjustment value</returns>
  public long GetPtsAdjustment() {
    long ret = ModulePINVOKE.CScte35SpliceInfoSection_GetPtsAdjustment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the Pts Adjustment in units of system clock, which is 27MHz. This value is added to all PTS value from the associated PES in transit to the decoder's buffer.
  /// </summary>
  /// <param name="value">Pts Adjustment, a value that shall be added to the PTS on all streams containing this splice_info_section() before using the value of PTS to perform any decoder operation</param>
  /// <returns>Result status code</returns>
  public Result SetPtsAdjustment(long value) {
    // This uses the same 27 MHz ticks as preroll, so a 2 s adjustment is 54,000,000. A negative
    // long is passed to the native side unchanged.
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetPtsAdjustment(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the Tier value of the Splice Information Table
  /// </summary>
  /// <returns>Tier value</returns>
  public ushort GetTier() {
    ushort ret = ModulePINVOKE.CScte35SpliceInfoSection_GetTier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the Tier value of the Splice Information Table. If undesired, call this method with INVALID_TIER as parameter
  /// </summary>
  /// <param name="value">Tier, a value that shall indicate to what authorization tire a cue message belongs and shall only be 4 bits in length</param>
  /// <returns>Result status code</returns>
  public Result SetTier(ushort value) {
    // Any ushort is accepted here. Whether values beyond the 4-bit field are rejected is decided
    // natively and shown in the returned Result.
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetTier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Gets the CScte35SpliceCommand command of the Splice Information Table
  /// </summary>
  /// <returns>CScte35SpliceCommand</returns>
  public SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand GetCommand() {
    IntPtr cPtr = ModulePINVOKE.CScte35SpliceInfoSection_GetCommand(swigCPtr);
    // The wrapper does not own the pointer, so the command stays owned by this section and must
    // not be used after the section is disposed. Null means no command is set.
    SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Sets the CScte35SpliceCommand of the Splice Information Table
  /// </summary>
  /// <param name="value">Command, the Splice Command to utilize</param>
  /// <returns>Result status code</returns>
  public Result SetCommand(SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand value) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_SetCommand(swigCPtr, SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Gets a CScte35Descriptor child enumerator
  /// </summary>
  /// <returns>CScte35Descriptor child enumerator</returns>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CScte35SpliceInfoSection_GetDescriptors(swigCPtr);
    // This is a non-owning view of the native child enumerator and is only valid while this
    // section is alive.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Adds a CScte35Descriptor subobject
  /// </summary>
  /// <param name="descriptor">descriptor, the CScte35Descriptor to add</param>
  /// <returns>Result status code</returns>
  public Result AddDescriptor(SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_AddDescriptor(swigCPtr, SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CXmlDocument documnet) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_Write__SWIG_0(swigCPtr, CXmlDocument.getCPtr(documnet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_Write__SWIG_1(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Parse(CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_Parse(swigCPtr, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Outputs the object into a binary format object
  /// </summary>
  /// <param name="item">Binary Output</param>
  /// <returns>Result status code</returns>
  public Result ToBinary(out CMpeg2Scte35SpliceInformationSection item) {
    // The native call writes an object pointer into this unmanaged slot. Eight bytes hold a
    // pointer on both 32-bit and 64-bit processes.
    IntPtr inoutitem = Marshal.AllocHGlobal(8);
    HandleRef item_pp_dib_object = new HandleRef(inoutitem, inoutitem);
    
    // The slot is zeroed first so that if the native call fails without writing to it, item comes
    // back null instead of wrapping a garbage pointer.
    Marshal.WriteIntPtr(inoutitem, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CScte35SpliceInfoSection_ToBinary(swigCPtr, item_pp_dib_object), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(inoutitem);
      Marshal.FreeHGlobal(inoutitem);
      // The wrapper takes ownership, so the caller must dispose item when it is not null.
      item = (cPtr == IntPtr.Zero) ? null : new CMpeg2Scte35SpliceInformationSection(cPtr, true);
      if (item != null) CMpeg2Scte35SpliceInformationSection.AutoUpcast(ref item);
    }
    return ret;
  }

  
  /// <summary>
  /// Gets the extension child list
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t GetExtension() {
    IntPtr cPtr = ModulePINVOKE.CScte35SpliceInfoSection_GetExtension(swigCPtr);
    // This is a non-owning view of the native list. Changes made through it act on this section's
    // own extensions.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte35SpliceInfoSection_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte35SpliceInfoSection_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte35SpliceInfoSection_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte35SpliceInfoSection_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast runs even when the native call returned null.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CScte35SpliceInfoSection_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte35SpliceInfoSection_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This returns the native reference count that Acquire raises and Release lowers. Each Acquire
  /// needs a matching Release.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CScte35SpliceInfoSection_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
