/*
 * Wraps a native MPEG-2 ID3 media sample that carries an ID3 tag. Managed code can build one
 * empty, from a tag, or from an elementary packet plus a tag, and can swap the tag and read or
 * write the sample through native streams. The static Read parses a tag straight out of a memory
 * stream and returns it through an out parameter, using unmanaged memory as the slot the native
 * side writes the tag pointer into. Every call passes the typed native pointer and then rethrows
 * any exception the native layer left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Id3Sample : CMpeg2MediaSample {
  private new HandleRef swigCPtr;
  
  public CMpeg2Id3Sample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Id3Sample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Id3Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Deletes the native sample only when a handle is held and owned. Clearing the flag first
      // and zeroing the handle after means repeated Dispose calls delete at most once.
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2Id3Sample(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2Id3Sample dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2Id3Sample. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2Id3Sample or types which derive from CMpeg2Id3Sample.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2Id3Sample, or null if the parameter was null.</returns>
  public static CMpeg2Id3Sample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    var var = new CMpeg2Id3Sample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static Result Read(CMemoryStream stream, bool final, out CId3Tag tag) {
    // Eight bytes hold one native pointer on both 32-bit and 64-bit processes, and the native call
    // writes the tag's address here.
    IntPtr tagCPtr = Marshal.AllocHGlobal(8);
    try {
      HandleRef tagCPtrRef = new HandleRef(tagCPtr, tagCPtr);
      // The slot starts at zero, so if the native side stores nothing, the finally block reports
      // no tag.
      Marshal.WriteIntPtr(tagCPtr, IntPtr.Zero);
      Result ret = new Result(ModulePINVOKE.CMpeg2Id3Sample_Read__SWIG_0(CMemoryStream.getCPtr(stream), final, tagCPtrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(tagCPtr);
      Marshal.FreeHGlobal(tagCPtr);
      if (cPtr == IntPtr.Zero)
        tag = null;
      else {
        // The tag wrapper owns its native object, so the caller is responsible for disposing it.
        tag = new CId3Tag(cPtr, true);
        CId3Tag.AutoUpcast(ref tag);
      }
    }
  }

  public CMpeg2Id3Sample() : this(ModulePINVOKE.new_CMpeg2Id3Sample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Id3Sample(CId3Tag tag) : this(ModulePINVOKE.new_CMpeg2Id3Sample__SWIG_1(CId3Tag.getCPtr(tag)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Id3Sample(CMpeg2ElementaryPacket packet, CId3Tag tag) : this(ModulePINVOKE.new_CMpeg2Id3Sample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CId3Tag.getCPtr(tag)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CId3Tag GetTag() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2Id3Sample_GetTag(swigCPtr);
    // A zero pointer becomes null; otherwise the returned tag wrapper owns its native object. Here
    // the pending-exception check runs only after the wrapper is made.
    CId3Tag ret = (cPtr == global::System.IntPtr.Zero) ? null : new CId3Tag(cPtr, true);
    CId3Tag.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTag(CId3Tag tag) {
    // Any failure to set the tag is reported in the returned Result; an exception is thrown only
    // if the native call leaves one pending.
    Result ret = new Result(ModulePINVOKE.CMpeg2Id3Sample_SetTag(swigCPtr, CId3Tag.getCPtr(tag)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Id3Sample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Id3Sample_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Id3Sample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type identifier, fetched once at type initialisation.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2Id3Sample_Type_get();
}

}
