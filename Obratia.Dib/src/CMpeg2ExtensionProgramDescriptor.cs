namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>An Extension Program Descriptor base class contained in the program map.</para>
/// </summary>
public class CMpeg2ExtensionProgramDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// <para>Memory management: This object is not owned by the user. Multiple
  /// parties may own this object, it is deleted when all parties release
  /// their interest by calling Release.</para>
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public CMpeg2ExtensionProgramDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ExtensionProgramDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base receives the upcast pointer, while this field keeps the derived one. Calls specific
    // to this class must use this field, since the two addresses can differ.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static HandleRef getCPtr(CMpeg2ExtensionProgramDescriptor obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is inherited. Clearing it here means base.Dispose, which runs afterwards
          // inside the same lock, finds the flag already cleared.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ExtensionProgramDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// <para>Identifies the descriptor type by returning the extention descriptor tag value.</para>
  /// </summary>
  public override byte GetExtensionDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2ExtensionProgramDescriptor_GetExtensionDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
