/*
 * Makes the native Ec3 compressor usable from .NET. The constructor passes the upcast pointer to
 * the base class and keeps the original in swigCPtr, and getCPtr turns a null wrapper into a zero
 * handle.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty {
  public partial class Ec3Compressor : CodeBookProperty.AudioCompressor {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
  
    public Ec3Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ec3Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.Ec3Compressor obj) {
      if (obj != null) return obj.swigCPtr;
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

}
}
