/*
 * Wraps a native generic media header box and exposes its media info, a settable time code, and
 * the size, read and write overrides of the box base. It follows the full-box wrapper: a
 * base-typed pointer goes to the base constructor, this class keeps its own HandleRef, and Dispose
 * deletes the native object only while it owns it. Pointers returned by the getters are wrapped
 * with ownership off, so those wrappers are not the owners of the native data. After each native
 * call, a pending native error is rethrown as a managed exception.
 */
namespace Obratia.Dib {

public class CMpeg4GenericMediaHeader : CMpeg4Box {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, which may differ from cPtr; the calls
  /// in this class use cPtr unchanged.
  /// </summary>
  public CMpeg4GenericMediaHeader(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4GenericMediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4GenericMediaHeader obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means base.Dispose, which runs next under the same lock, sees
          // this object as no longer owning native memory.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4GenericMediaHeader(swigCPtr);
        }
        // The handle is zeroed even when not owned, so a second Dispose skips straight to the
        // base.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4GenericMediaHeader dibObject) {
  }

  public static CMpeg4GenericMediaHeader Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg4GenericMediaHeader dibOut = new CMpeg4GenericMediaHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibOut);
    return dibOut;
  }

public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// The parameterless form asks the native side for a new header and takes ownership of it.
  /// </summary>
  public CMpeg4GenericMediaHeader() : this(ModulePINVOKE.new_CMpeg4GenericMediaHeader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Position and size pass straight to the native constructor; no range checks are made here.
  /// </summary>
  public CMpeg4GenericMediaHeader(long position, uint size) : this(ModulePINVOKE.new_CMpeg4GenericMediaHeader__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo GetGenericMediaInfo() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4GenericMediaHeader_GetGenericMediaInfo(swigCPtr);
    // A zero pointer yields null, so callers must test for null; a non-zero one is wrapped with
    // ownership false.
    SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode GetTimeCode() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4GenericMediaHeader_GetTimeCode(swigCPtr);
    // Same pattern as the media info getter: null for a zero pointer, otherwise a wrapper that
    // does not own the native object.
    SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeCode(SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode value) {
    // A null value becomes a zero handle through getCPtr; this method does not check it first.
    ModulePINVOKE.CMpeg4GenericMediaHeader_SetTimeCode(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4GenericMediaHeader_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Read is virtual, so a reference typed as the box base still reaches this native read.
    Result ret = new Result(ModulePINVOKE.CMpeg4GenericMediaHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4GenericMediaHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native module when the class is initialized; as a static readonly field
  /// rather than a const, it cannot be used as a switch case label.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4GenericMediaHeader_Type_get();
}

}
