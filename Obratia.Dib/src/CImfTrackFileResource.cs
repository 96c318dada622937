/*
 * Wraps a native IMF track-file resource, a CImfResource that adds a source encoding, a track file
 * identifier and a hash. Each of these is read or set through a ModulePINVOKE call, followed by
 * the pending-exception check. The constructor gives the base class the pointer returned by
 * CImfTrackFileResource_SWIGUpcast and keeps the original pointer for its own calls, so one native
 * object sits behind two handles. Read and Write override the base versions and call this type's
 * own native entry points.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class CImfTrackFileResource : CImfResource {
    /// <summary>
    /// Pointer typed as the derived class. The base class holds the upcast pointer to the same
    /// native object.
    /// </summary>
    private HandleRef swigCPtr;

    public CImfTrackFileResource(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CImfTrackFileResource_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CImfTrackFileResource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is the inherited ownership flag. Clearing it before base.Dispose runs
          // means the base sees the object as already not owned once this delete has run.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CImfTrackFileResource(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs even when this level's handle was already zero, so the base always gets its
        // own disposal pass.
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CImfTrackFileResource dibObject) {
    }

    public static CImfTrackFileResource Upcast(CObject dibObject) {
      if ( dibObject == null )
        return null;

      // The source is acquired before a second, owning wrapper is built over its interface
      // pointer. Disposing that new wrapper calls delete_CImfTrackFileResource.
      dibObject.Acquire();
      CImfTrackFileResource result = new CImfTrackFileResource(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }


  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  
  public CImfTrackFileResource() : this(ModulePINVOKE.new_CImfTrackFileResource(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Guid GetSourceEncoding() {
    Guid ret = new Guid(ModulePINVOKE.CImfTrackFileResource_GetSourceEncoding(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSourceEncoding(Guid value) {
    ModulePINVOKE.CImfTrackFileResource_SetSourceEncoding(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Guid GetTrackFile() {
    Guid ret = new Guid(ModulePINVOKE.CImfTrackFileResource_GetTrackFile(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrackFile(Guid value) {
    ModulePINVOKE.CImfTrackFileResource_SetTrackFile(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CByteArray GetHash() {
    IntPtr cPtr = ModulePINVOKE.CImfTrackFileResource_GetHash(swigCPtr);
    // A zero pointer becomes null; any other pointer is owned by the returned CByteArray.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHash(CByteArray value) {
    // A null value is sent to native as a zero pointer.
    ModulePINVOKE.CImfTrackFileResource_SetHash(swigCPtr, CByteArray.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Read(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfTrackFileResource_Read(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfTrackFileResource_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native once, when the class's static fields are initialized, and fixed from then on.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CImfTrackFileResource_Type_get();
}
}
