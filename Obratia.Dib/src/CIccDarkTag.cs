/*
 * Wraps a native ICC tag whose native type id, offset and size are supplied at construction, and
 * forwards size, serialisation and property queries to it. Unlike CIccCicpTag it has no default
 * constructor and no Upcast helper. Instances therefore come either from the three-argument
 * constructor or from an existing native pointer.
 */
namespace Obratia.Dib {
public
class CIccDarkTag : CIccTag {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its type, while this class keeps the raw one
  /// for its own calls.
  /// </summary>
  public CIccDarkTag(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIccDarkTag_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CIccDarkTag obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before deleting, so the base Dispose that follows sees no ownership
        // and leaves the object alone.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccDarkTag(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// All three values go straight to the native constructor, and a pending native exception is
  /// thrown before the object is returned.
  /// </summary>
  public CIccDarkTag(uint type, uint offset, uint size) : this(ModulePINVOKE.new_CIccDarkTag(type, offset, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CIccDarkTag_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ReadData(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CIccDarkTag_ReadData(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteData(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIccDarkTag_WriteData(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CIccDarkTag_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
