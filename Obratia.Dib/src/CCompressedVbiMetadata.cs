/*
 * Provides two static Detach helpers, each taking a properties object, a sample and a CMetadata:
 * one overload takes general media types, the other video types. A constructor makes and owns a
 * new native object. This class implements no CObject member, so unlike the other wrappers here it
 * has no Upcast or reference-count calls.
 */
namespace Obratia.Dib
{
    using System;
    using System.Runtime.InteropServices;

public class CCompressedVbiMetadata : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CCompressedVbiMetadata(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCompressedVbiMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCompressedVbiMetadata() {
    Dispose(disposing: false);
  }

  public void Dispose() {
    Dispose(disposing: true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCompressedVbiMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The overload is chosen at compile time from the static argument types. Each overload returns
  /// the native status as an owning Result and throws only if a native exception is pending.
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CCompressedVbiMetadata_Detach__SWIG_0(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CVideoSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CCompressedVbiMetadata_Detach__SWIG_1(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CCompressedVbiMetadata() : this(ModulePINVOKE.new_CCompressedVbiMetadata(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
