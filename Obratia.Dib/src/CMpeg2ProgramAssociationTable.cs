/*
 * Wraps a native program association table, a kind of CMpeg2ProgramInformationTable, created
 * either for a given packet identifier or with the native default. Sections are added one at a
 * time and read back through an owning enumerator. Elements are looked up by packet identifier or
 * by program number, while IsComplete and Fragment forward to native logic. The wrapper keeps its
 * own pointer to the derived native object while the base class holds the upcast pointer, and
 * disposal deletes through the derived pointer before handing over to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2ProgramAssociationTable : CMpeg2ProgramInformationTable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by a native upcast call, which need not equal cPtr,
  /// so each level keeps the pointer its own native calls expect.
  /// </summary>
  public CMpeg2ProgramAssociationTable(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramAssociationTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramAssociationTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived pointer and clears the inherited ownership flag before
  /// base.Dispose runs, so the flag is already false when the base checks it.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Does nothing, so the reference comes back exactly as passed.
  /// </summary>
  public static new void AutoUpcast(ref CMpeg2ProgramAssociationTable dibObject) {
  }

  public static new CMpeg2ProgramAssociationTable Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    
    // Acquire adds a native reference, so the new wrapper, created as owner of the same object
    // through its interface pointer, holds a reference alongside the original wrapper's.
    dibObject.Acquire();
    CMpeg2ProgramAssociationTable p = new CMpeg2ProgramAssociationTable(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref p);
    return p;
  }

  public object DebugProperties
  {
    get
    {
      // A new debug view is built from this instance on every read.
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates an owned table for the given packet identifier. The parameterless constructor below
  /// leaves that choice to native code.
  /// </summary>
  public CMpeg2ProgramAssociationTable(ushort pid) : this(ModulePINVOKE.new_CMpeg2ProgramAssociationTable__SWIG_0(pid), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramAssociationTable() : this(ModulePINVOKE.new_CMpeg2ProgramAssociationTable__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result GetNextPacketIdentifier(out ushort pid) {
    // The native call writes pid through the out parameter and returns a Result alongside it.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationTable_GetNextPacketIdentifier(swigCPtr, out pid), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSectionEnumerator GetSections() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationTable_GetSections(swigCPtr);
    // Unlike the list's GetEnumerator, this wrapper owns the native enumerator, so disposing it
    // cleans that enumerator up.
    CMpeg2ProgramAssociationSectionEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSectionEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSection(CMpeg2ProgramAssociationSection section) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationTable_AddSection(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(section)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void ClearSections() {
    ModulePINVOKE.CMpeg2ProgramAssociationTable_ClearSections(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramAssociationElement GetElement(ushort pid) {
    // Looks up by packet identifier, while GetProgram looks up by program number. Both return null
    // for a zero native pointer and an owning wrapper otherwise.
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationTable_GetElement(swigCPtr, pid);
    CMpeg2ProgramAssociationElement ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElement(cPtr, true);
    CMpeg2ProgramAssociationElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationElement GetProgram(ushort program_number) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationTable_GetProgram(swigCPtr, program_number);
    CMpeg2ProgramAssociationElement ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElement(cPtr, true);
    CMpeg2ProgramAssociationElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsComplete() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationTable_IsComplete(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base table's Fragment and forwards to this table's own native implementation.
  /// </summary>
  public override Result Fragment() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationTable_Fragment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are read once from native code at class initialisation and stay fixed for the
  /// process.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramAssociationTable_Type_get();
  public readonly static byte TableIdentifier = ModulePINVOKE.CMpeg2ProgramAssociationTable_TableIdentifier_get();
  public readonly static ushort PacketIdentifier = ModulePINVOKE.CMpeg2ProgramAssociationTable_PacketIdentifier_get();
}

}
