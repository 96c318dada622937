/*
 * Gives managed access to a native program map section: its program number, version and section
 * numbers, PCR packet identifier, descriptors and elementary-stream elements. Constructors create
 * the native object and pass a base-typed view of the same pointer to
 * CMpeg2ProgramInformationSection, while this class keeps the derived pointer for its own calls.
 * Elements and descriptors are appended with AddElement and AddDescriptor, read back through
 * enumerators, and counted by the length getters. Read and Write move the section through a
 * CStream and report failure as a Result, throwing only when the native side leaves an exception
 * pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class CMpeg2ProgramMapSection : CMpeg2ProgramInformationSection {
  /// <summary>
  /// Derived-typed native pointer, held apart from the base class's handle, which was converted by
  /// the upcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted to the base type, while this field keeps
  /// the original; both address one native object.
  /// </summary>
  public CMpeg2ProgramMapSection(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramMapSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramMapSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag comes from the base class and is cleared here after the delete, before
  /// base.Dispose runs, so the base sees no ownership left and the native object is deleted once
  /// from this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramMapSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Does nothing for this type and leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2ProgramMapSection dibObject) {
  }

  /// <summary>
  /// Wraps the same native object that dibObject wraps, under this type's interface. Acquire runs
  /// first because the new wrapper is created as an owner (true), so each wrapper accounts for its
  /// own reference. A null input returns null without touching any native state.
  /// </summary>
  public static CMpeg2ProgramMapSection Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2ProgramMapSection dibResult = new CMpeg2ProgramMapSection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibResult);
    return dibResult;
  }

  /// <summary>
  /// Builds a debugger-friendly view through Module.DebugProperties.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The pending-exception check runs only after the native constructor has returned and the
  /// wrapper has been set up with ownership.
  /// </summary>
  public CMpeg2ProgramMapSection(long position) : this(ModulePINVOKE.new_CMpeg2ProgramMapSection__SWIG_1(position), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramMapSection() : this(ModulePINVOKE.new_CMpeg2ProgramMapSection__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starts a section for the given program number.
  /// </summary>
  public CMpeg2ProgramMapSection(ushort program_number) : this(ModulePINVOKE.new_CMpeg2ProgramMapSection__SWIG_3(program_number), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetSectionLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetSectionLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetProgramNumber() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetProgramNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVersionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetVersionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVersionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramMapSection_SetVersionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetCurrentNextIndicator() {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetCurrentNextIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCurrentNextIndicator(bool value) {
    ModulePINVOKE.CMpeg2ProgramMapSection_SetCurrentNextIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSectionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetSectionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSectionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramMapSection_SetSectionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetLastSectionNumber() {
    byte ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetLastSectionNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLastSectionNumber(byte value) {
    ModulePINVOKE.CMpeg2ProgramMapSection_SetLastSectionNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// select is passed as its integer value, 0 for Program and 1 for ElementaryStream; the
  /// parameterless overload calls a separate native entry point.
  /// </summary>
  public ushort GetProgramClockReferencePacketIdentifier(CMpeg2ProgramMapSection.PcrPid select) {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetProgramClockReferencePacketIdentifier__SWIG_0(swigCPtr, (int)select);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetProgramClockReferencePacketIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetProgramClockReferencePacketIdentifier__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramClockReferencePacketIdentifier(CMpeg2ProgramMapSection.PcrPid select, ushort value) {
    ModulePINVOKE.CMpeg2ProgramMapSection_SetProgramClockReferencePacketIdentifier(swigCPtr, (int)select, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike GetElements, the returned wrapper does not own its pointer (false), so disposing it
  /// leaves the native enumerator in place.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapSection_GetDescriptors(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDescriptor(CMpeg2ProgramDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapSection_AddDescriptor(swigCPtr, CMpeg2ProgramDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDescriptorLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned enumerator owns its native object and is its own enumerable, so it supports one
  /// pass unless Reset is called; dispose it when done.
  /// </summary>
  public CMpeg2ProgramMapElementEnumerator GetElements() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapSection_GetElements(swigCPtr);
    CMpeg2ProgramMapElementEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramMapElementEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element is passed as a zero pointer; the native outcome comes back as a Result rather
  /// than as an exception.
  /// </summary>
  public Result AddElement(CMpeg2ProgramMapElement element) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapSection_AddElement(swigCPtr, CMpeg2ProgramMapElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the elements added so far; descriptors are handled by separate methods.
  /// </summary>
  public void ClearElements() {
    ModulePINVOKE.CMpeg2ProgramMapSection_ClearElements(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetElementLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapSection_GetElementLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write override the base section's versions, so calls through a base reference still
  /// use the program map layout.
  /// </summary>
  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapSection_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapSection_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type identifier, read once when the class is first initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramMapSection_Type_get();
  /// <summary>
  /// Chooses which packet identifier the PCR accessors address; the values are passed to native
  /// code as plain integers.
  /// </summary>
  public enum PcrPid {
    Program = 0,
    ElementaryStream = 1 
  }

}

#pragma warning restore 1591

}
