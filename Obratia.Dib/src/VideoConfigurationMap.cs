/*
 * Wraps a native pair of video configuration pointers, input and output, both held on the native
 * object. Setters pass along the pointer of the given wrapper, and getters return a new non-owning
 * wrapper each time, or null for a zero pointer. The parameterless constructor allocates and owns
 * the native map, and disposal deletes it only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class VideoConfigurationMap : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public VideoConfigurationMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoConfigurationMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoConfigurationMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_VideoConfigurationMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_Obratia__Dib__VideoConfiguration input {
    set {
      // The native setter receives the pointer taken from value, not a managed copy of the
      // configuration.
      ModulePINVOKE.VideoConfigurationMap_input_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__VideoConfiguration.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoConfigurationMap_input_get(swigCPtr);
      // A fresh wrapper is made on every read and created with false, so two reads give distinct
      // objects, and disposing either one leaves the native configuration alone.
      SWIGTYPE_p_Obratia__Dib__VideoConfiguration ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__VideoConfiguration(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_Obratia__Dib__VideoConfiguration output {
    set {
      ModulePINVOKE.VideoConfigurationMap_output_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__VideoConfiguration.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoConfigurationMap_output_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__VideoConfiguration ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__VideoConfiguration(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates the native map and takes ownership before checking for a pending native exception.
  /// </summary>
  public VideoConfigurationMap() : this(ModulePINVOKE.new_VideoConfigurationMap(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
