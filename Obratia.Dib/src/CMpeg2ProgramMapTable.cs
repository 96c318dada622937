/*
 * Wraps a native program map table, built from a PID, whose program map sections can be added,
 * removed, looked up by program number or walked with an enumerator. The wrapper keeps a pointer
 * to the table itself and passes an upcast pointer to its base CMpeg2ProgramInformationTable. Each
 * call forwards to the native side and rethrows any pending native exception. Fragment and
 * ClearSections override the base versions.
 */
namespace Obratia.Dib {

public class CMpeg2ProgramMapTable : CMpeg2ProgramInformationTable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to the base type, while swigCPtr keeps the
  /// original pointer for calls specific to this table.
  /// </summary>
  public CMpeg2ProgramMapTable(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramMapTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramMapTable obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is inherited. Clearing it before base.Dispose runs keeps the shared flag from
  /// still reading as owned after this class has deleted the native table. The handle is zeroed in
  /// either case, so repeat calls only reach the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramMapTable(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast(ref CMpeg2ProgramMapTable dibObject) {
    dibObject = dibObject;
  }

  /// <summary>
  /// Acquire is called before wrapping because the new wrapper is created with ownership set and
  /// will delete its pointer when disposed. A null input gives null.
  /// </summary>
  public static new CMpeg2ProgramMapTable Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    global::System.IntPtr pointer = dibObject.GetInterfaceCPtr().Handle;
    CMpeg2ProgramMapTable retVal = new CMpeg2ProgramMapTable(pointer, true);
    AutoUpcast (ref retVal);
    return retVal;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create (this); } }

  /// <summary>
  /// Both values are read from the native library once, when the type is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2ProgramMapTable_Type_get();
  public static readonly byte TableIdentifier = ModulePINVOKE.CMpeg2ProgramMapTable_TableIdentifier_get();
  public CMpeg2ProgramMapTable(ushort pid) : this(ModulePINVOKE.new_CMpeg2ProgramMapTable(pid), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramMapSectionEnumerator GetSections() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapTable_GetSections(swigCPtr);
    // The enumerator is returned as owned, so it should be disposed; a foreach over it does this
    // automatically.
    CMpeg2ProgramMapSectionEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramMapSectionEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramMapSection GetSection(ushort program_number) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapTable_GetSection(swigCPtr, program_number);
    // Returns null when the native lookup finds no section for program_number.
    CMpeg2ProgramMapSection ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramMapSection(cPtr, true);
    CMpeg2ProgramMapSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSection(CMpeg2ProgramMapSection section) {
    // A null section is passed as a zero handle through getCPtr rather than raising an error here.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapTable_AddSection(swigCPtr, CMpeg2ProgramMapSection.getCPtr(section)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveSection(CMpeg2ProgramMapSection section) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapTable_RemoveSection(swigCPtr, CMpeg2ProgramMapSection.getCPtr(section)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void ClearSections() {
    ModulePINVOKE.CMpeg2ProgramMapTable_ClearSections(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsComplete() {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapTable_IsComplete(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsProgram(ushort program_number) {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapTable_ContainsProgram(swigCPtr, program_number);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramMapElement GetElement(ushort pid) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapTable_GetElement(swigCPtr, pid);
    CMpeg2ProgramMapElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramMapElement(cPtr, true);
    CMpeg2ProgramMapElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Fragment() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapTable_Fragment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
