/*
 * Wraps a native container context bound to a cloud storage source, on top of the
 * CContainerContext wrapper. Instances come from the static Create factory, which does not take
 * ownership, or from the constructor taking storage, uri and name, which does. Each OpenStream
 * override passes an unmanaged out-slot to its own native entry point and then turns what the
 * native side wrote there into an owning CStream, even when a native exception is rethrown.
 * Disposal deletes the native object through this class's delete function before the base wrapper
 * clears its own handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContainerCloudStorageContext : CContainerContext {
  /// <summary>
  /// Handle used for this class's native entry points; the base class keeps its own handle, built
  /// from the converted pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after the native upcast conversion, while this class keeps the
  /// raw pointer, so each wrapper calls native code with a pointer of its own class's type.
  /// Ownership is recorded only once, in the base's swigCMemOwn.
  /// </summary>
  public CContainerCloudStorageContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerCloudStorageContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer instead of failing
  /// here.
  /// </summary>
  public static HandleRef getCPtr(CContainerCloudStorageContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is shared with the base and cleared before the native delete, so base.Dispose then
  /// sees false and only zeroes its own handle, and the native object is deleted once. On a second
  /// call the handle is already zero, so only base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerCloudStorageContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A zero pointer yields null. The wrapper is made with ownership false, so disposing it never
  /// deletes the native object. The pending-exception check comes after wrapping, so a native error
  /// is still thrown even when a wrapper was built.
  /// </summary>
  public static CContainerCloudStorageContext Create(CString url) {
    IntPtr cPtr = ModulePINVOKE.CContainerCloudStorageContext_Create(CString.getCPtr(url));
    CContainerCloudStorageContext ret = (cPtr == IntPtr.Zero) ? null : new CContainerCloudStorageContext(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chains to the IntPtr constructor with ownership true, so Dispose or the base finalizer deletes
  /// the native object this call creates.
  /// </summary>
  public CContainerCloudStorageContext(SWIGTYPE_p_Obratia__Dib__CCloudStorage storage, SWIGTYPE_p_Obratia__Dib__CUri uri, CString name) : this(ModulePINVOKE.new_CContainerCloudStorageContext(SWIGTYPE_p_Obratia__Dib__CCloudStorage.getCPtr(storage), SWIGTYPE_p_Obratia__Dib__CUri.getCPtr(uri), CString.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The 8-byte unmanaged slot is large enough for one pointer in both 32- and 64-bit processes and
  /// starts at zero, so a native call that writes nothing yields a null stream. The finally block
  /// runs even when a pending native exception is thrown, so the slot is always freed and stream is
  /// always assigned; a non-zero pointer becomes an owning CStream.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_0(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Same out-slot handling as the overload above; this native entry point takes no cache_count.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Same out-slot handling, with neither cache_size nor cache_count passed to the native call.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_2(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer counterpart of the reader overload, with the same slot lifetime and the same ownership
  /// of the returned CStream.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_3(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer overload without cache_count; the slot and ownership handling match the others.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_4(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer overload with no cache settings; the slot and ownership handling match the others.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerCloudStorageContext_OpenStream__SWIG_5(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Uses the cloud-storage entry point in place of the base lookup. A zero native pointer gives
  /// null; otherwise the caller owns the returned CString.
  /// </summary>
  public override CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerCloudStorageContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CContainerCloudStorageContext_Type_get();
}

}
