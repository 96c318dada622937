/*
 * Wraps a native indexed container writer, a CContainerWriter whose one extra call, OpenStream,
 * returns a Result and hands back a new CStream through an out parameter. The constructor passes
 * the upcast pointer to the base and keeps the derived pointer. Disposal deletes through the
 * derived pointer first, then hands off to the base.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class CIndexedContainerWriter : CContainerWriter {
    private HandleRef swigCPtr;

    public CIndexedContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIndexedContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CIndexedContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CIndexedContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CIndexedContainerWriter dibObject) {
    }

    public static CIndexedContainerWriter Upcast(CObject dibObject) {
      if ( dibObject == null )
        return null;

      dibObject.Acquire();
      CIndexedContainerWriter result = new CIndexedContainerWriter(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }


  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public virtual Result OpenStream(out CStream stream) {
    // An eight-byte unmanaged slot for the native out pointer, large enough for a pointer in both
    // 32-bit and 64-bit processes.
    IntPtr stream_out = Marshal.AllocHGlobal(8);
    HandleRef stream_outHandleRef = new HandleRef(stream_out, stream_out);
    // The slot is zeroed first, so if native code never writes to it, stream comes back null.
    Marshal.WriteIntPtr(stream_out, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CIndexedContainerWriter_OpenStream(swigCPtr, stream_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
  {
      // This runs in finally, so the slot is freed and stream is assigned even when a pending
      // native exception is thrown. A non-null stream owns the native pointer it was given.
      IntPtr cPtr = Marshal.ReadIntPtr(stream_out);
      Marshal.FreeHGlobal(stream_out);
      if (cPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(cPtr, true);;

    CStream.AutoUpcast(ref stream);
      }
    }
  }

    return ret;
  }

}
}
