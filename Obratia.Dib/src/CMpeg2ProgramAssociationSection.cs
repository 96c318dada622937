/*
 * Wraps a native program association section for managed callers, passing every field accessor,
 * element lookup, element list change and stream read or write to a ModulePINVOKE entry point
 * through the handle in swigCPtr. Each forwarding method makes its native call first, then checks
 * for a pending exception and rethrows it in managed code before returning. Pointers that come
 * back from the native side are wrapped as owning objects, and a zero pointer becomes null.
 * Disposal clears this class's handle before passing on to the base class, and Upcast builds a new
 * wrapper from any CObject's interface pointer.
 */
namespace Obratia.Dib {

public class CMpeg2ProgramAssociationSection : CMpeg2ProgramInformationSection {
  /// <summary>
  /// Holds the native pointer as this derived type; the base class gets the upcast form, so calls
  /// that belong to this class must use this handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The pointer goes through the upcast entry point for the base constructor, while the
  /// unconverted pointer is kept here; cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  public CMpeg2ProgramAssociationSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramAssociationSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramAssociationSection obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of this method throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two threads that call Dispose at the same time from both reaching the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper deletes, and ownership is cleared before the delete so a repeated
        // call cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationSection(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block, while base.Dispose still
        // runs on each call so the base class can release its own handle.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged; Upcast and the enumerator's GetCurrent call it right after
  /// creating a wrapper, so anything added here affects them.
  /// </summary>
  public new static void AutoUpcast(ref CMpeg2ProgramAssociationSection dibObject) {

  }

  public new static CMpeg2ProgramAssociationSection Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs before the wrapper is created with ownership set, so the wrapper's delete on
    // disposal pairs with this acquisition and not with the caller's.
    dibObject.Acquire();
    // Uses the interface pointer, which the constructor then passes through the upcast entry point
    // for the base class.
    var derived = new CMpeg2ProgramAssociationSection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get {return Module.DebugProperties.Create(this);} }

  /// <summary>
  /// The pending-exception check runs after the this(...) chain, so a native failure is raised only
  /// once the wrapper already exists.
  /// </summary>
  public CMpeg2ProgramAssociationSection(long position) : this(ModulePINVOKE.new_CMpeg2ProgramAssociationSection__SWIG_0(position), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramAssociationSection() : this(ModulePINVOKE.new_CMpeg2ProgramAssociationSection__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetSectionLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetSectionLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetStreamIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStreamIdentifier(ushort value) {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_SetStreamIdentifier(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetVersionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetVersionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVersionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_SetVersionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetCurrentNextIndicator() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetCurrentNextIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCurrentNextIndicator(bool value) {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_SetCurrentNextIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSectionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetSectionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSectionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_SetSectionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetLastSectionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetLastSectionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLastSectionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_SetLastSectionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a separate owning enumerator over the section's elements, or null when the
  /// native side returns a zero pointer.
  /// </summary>
  public CMpeg2ProgramAssociationElementEnumerator GetElements() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetElements(swigCPtr);
    CMpeg2ProgramAssociationElementEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElementEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by element identifier, while GetProgram below looks up by program number; a zero
  /// pointer yields null, and AutoUpcast leaves null as it is.
  /// </summary>
  public CMpeg2ProgramAssociationElement GetElement(ushort identifier) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetElement(swigCPtr, identifier);
    CMpeg2ProgramAssociationElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElement(cPtr, true);
    CMpeg2ProgramAssociationElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationElement GetProgram(ushort program_number) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSection_GetProgram(swigCPtr, program_number);
    CMpeg2ProgramAssociationElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElement(cPtr, true);
    CMpeg2ProgramAssociationElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddElement(CMpeg2ProgramAssociationElement element) {
    // A null element goes to the native call as a zero handle through getCPtr, and the returned
    // native result is owned by the new Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSection_AddElement(swigCPtr, CMpeg2ProgramAssociationElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearElements() {
    ModulePINVOKE.CMpeg2ProgramAssociationSection_ClearElements(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base read and write so that this section's own native entry points handle the
  /// stream; a null stream is passed as a zero handle.
  /// </summary>
  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSection_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSection_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized; new hides the base class's Type
  /// field of the same name.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CMpeg2ProgramAssociationSection_Type_get();
}

}
