/*
 * Wraps a native MPEG-4 package context so managed code can create it with a sample callback and
 * call its file path and stream methods through ModulePINVOKE. The class keeps its own typed
 * native pointer, while the base class gets the same object as converted by
 * CPackageMpeg4Context_SWIGUpcast. Dispose deletes the native object before the base clears its
 * part. Native results come back as new owning wrappers, or as null for a zero pointer.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageMpeg4Context : CPackageContext {
  /// <summary>
  /// Pointer typed for this class. HandleRef ties it to this wrapper, so the wrapper cannot be
  /// collected while a native call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  public CPackageMpeg4Context(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageMpeg4Context_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageMpeg4Context obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited, and it is cleared before the delete, so base.Dispose
          // sees it false and does not delete the same object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageMpeg4Context(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    public static CPackageMpeg4Context Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }
      // An extra native reference is taken because the new wrapper is created as owner and will
      // pass its pointer to the delete call on Dispose. No type check is made, so the caller must
      // know the object really is this type.
      dibObject.Acquire();
      CPackageMpeg4Context dc = new CPackageMpeg4Context(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref dc);
      return dc;
    }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static void AutoUpcast(ref CPackageMpeg4Context dibObject) {
  }

  /// <summary>
  /// The class stores no reference to callback, so the caller must keep the delegate alive as long
  /// as native code may invoke it. context is handed to native code unchanged.
  /// </summary>
  public  CPackageMpeg4Context(ReceiveOutputSample callback, global::System.IntPtr context) : this(ModulePINVOKE.new_CPackageMpeg4Context(callback, context), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CString GetCurrentFilePath() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageMpeg4Context_GetCurrentFilePath(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString GetFilePath(CString name) {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageMpeg4Context_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Obratia.Dib.Result OpenStream(CPackage package, CString name, bool root, out CStream stream) {
    // Eight bytes hold one native pointer in both 32-bit and 64-bit processes. The slot is zeroed
    // so that stream comes back null if native code never writes it.
    global::System.IntPtr intPtrRef = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef stream_h = new HandleRef(intPtrRef, intPtrRef);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(intPtrRef, global::System.IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageMpeg4Context_OpenStream(swigCPtr, CPackage.getCPtr(package), CString.getCPtr(name), root, stream_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtrStream = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(intPtrRef);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtrRef);
      if (cPtrStream == global::System.IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(cPtrStream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  public delegate int ReceiveOutputSample(global::System.IntPtr name, global::System.IntPtr buffer, int length, global::System.IntPtr context);
}

}
