/*
 * Wraps a native elementary-writer properties object that is created from a CString name and can
 * return it. Begin, End and Resolve each wrap the native result in a new owning Result. Resolve
 * also returns a stream data reference through an unmanaged out slot. Handle ownership, disposal
 * and upcasting follow the same pattern as the other property extensions, and native errors are
 * rethrown after each call.
 */
namespace Obratia.Dib {
  using global::System;
  using global::System.Runtime.InteropServices;
  
  /// <summary>
  /// <para>This is an object used to store the properties of an elementary data writer.</para>
  /// </summary>
  public class CElementaryWriterProperties : CMediaPropertiesExtension {
    private HandleRef swigCPtr;

    public CElementaryWriterProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CElementaryWriterProperties_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CElementaryWriterProperties obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CElementaryWriterProperties(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CElementaryWriterProperties dibObject) {
      
    }

    public static CElementaryWriterProperties Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }

      dibObject.Acquire();
      CElementaryWriterProperties p__1 = new CElementaryWriterProperties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref p__1);
      return p__1;
    }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

    public static readonly uint Type = ModulePINVOKE.CElementaryWriterProperties_Type_get();
    /// <summary>
    /// The name is passed as a native string handle, and a null name becomes a zero handle.
    /// </summary>
    public CElementaryWriterProperties(CString name) : this(ModulePINVOKE.new_CElementaryWriterProperties(CString.getCPtr(name)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each call wraps the returned pointer in a new owning CString, or yields null for a zero
    /// pointer.
    /// </summary>
    public CString GetName() {
      IntPtr cPtr = ModulePINVOKE.CElementaryWriterProperties_GetName(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned pointer is always wrapped, as owner, in a new Result; it is not null-checked
    /// here.
    /// </summary>
    public Result Begin(CStream stream, CMediaProperties properties) {
      Result ret = new Result(ModulePINVOKE.CElementaryWriterProperties_Begin(swigCPtr, CStream.getCPtr(stream), CMediaProperties.getCPtr(properties)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result End() {
      Result ret = new Result(ModulePINVOKE.CElementaryWriterProperties_End(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// stream is assigned in the finally block, so it is set whether the native call returns or
    /// throws.
    /// </summary>
    public Result Resolve(CMediaSample sample, out CStreamDataReference stream) {
      IntPtr stream_ptr;
      
      // Eight bytes hold one pointer in both 32- and 64-bit processes; native code writes the out
      // pointer into this slot.
      IntPtr swig_ref_T_stream = Marshal.AllocHGlobal(8);
      HandleRef swig_ref_T_stream_ref = new HandleRef(swig_ref_T_stream, swig_ref_T_stream);
      // Zeroed first, so if native code leaves the slot untouched, stream comes back null.
      Marshal.WriteIntPtr(swig_ref_T_stream, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CElementaryWriterProperties_Resolve(swigCPtr, CMediaSample.getCPtr(sample), swig_ref_T_stream_ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        // Read before freeing, because the slot is no longer valid once FreeHGlobal returns.
        stream_ptr = Marshal.ReadIntPtr(swig_ref_T_stream);
        Marshal.FreeHGlobal(swig_ref_T_stream);
        if(stream_ptr == IntPtr.Zero) {
          stream = null;
        } else  {
          // A non-zero pointer is wrapped as owner, so disposing the returned reference deletes
          // its native object.
          stream = new CStreamDataReference(stream_ptr, true);
          CStreamDataReference.AutoUpcast(ref stream);
        }
      }
    }

    /// <summary>
    /// Returns a new owning CProperties, or null when native code returns a zero pointer.
    /// </summary>
    public override CProperties GetDescriptiveRepresentation() {
      IntPtr cPtr = ModulePINVOKE.CElementaryWriterProperties_GetDescriptiveRepresentation(swigCPtr);
      CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
      CProperties.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
