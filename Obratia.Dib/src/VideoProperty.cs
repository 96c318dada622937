/*
 * Wraps a native object through a pointer and an ownership flag, and exposes a set of static
 * read-only properties that each fetch a native object and wrap it as a PropertyName. Instances
 * made by the parameterless constructor own their native object and delete it once, through
 * Dispose or the finalizer. Instances built from an existing pointer delete it only if told they
 * own it. After every native call, a pending-exception check rethrows native errors as managed
 * exceptions. The static properties can be read without any instance.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class VideoProperty : global::System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, which keeps the wrapper reachable while a native call
  /// using it runs; replaced by a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass true for cMemoryOwn only when this wrapper should
  /// delete it, because every owning wrapper over the same pointer calls delete on it.
  /// </summary>
  public VideoProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls take a possibly null wrapper: null gives a zero handle, otherwise the stored
  /// handle is returned, and that handle is also zero after Dispose.
  /// </summary>
  public static HandleRef getCPtr(VideoProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: releases the native object if the wrapper is still the owner when it is
  /// collected without Dispose.
  /// </summary>
  ~VideoProperty() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit release; suppressing finalization afterwards skips the finalizer's second Dispose
  /// pass, which would find nothing left to do.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees the native object at most once: the lock serializes concurrent calls, a zero handle
  /// means the object is already disposed, and a non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call, so a repeat call cannot delete again even if the
          // delete throws and the handle is left non-zero.
          swigCMemOwn = false;
          ModulePINVOKE.delete_VideoProperty(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls do nothing and makes getCPtr yield a null
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each static getter follows one pattern. It calls the native getter with no instance and
  /// returns null for a zero pointer. Otherwise it wraps the pointer with false as the second
  /// argument, which in this class's own constructor means the wrapper won't delete the native
  /// object. It then throws any pending native exception before returning.
  /// </summary>
  public static PropertyName ActiveFormatDescriptor { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_ActiveFormatDescriptor_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A new PropertyName wrapper is built on every read, so two non-null reads give two distinct
  /// wrapper objects.
  /// </summary>
  public static PropertyName AlphaChannel { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_AlphaChannel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A null result here means the native getter returned a zero pointer.
  /// </summary>
  public static PropertyName AvidCompression { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_AvidCompression_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// If a native exception is pending, the wrapper just built is discarded and the exception is
  /// thrown instead.
  /// </summary>
  public static PropertyName H264Profile { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_H264Profile_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName H264Level { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_H264Level_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName H264Structure { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_H264Structure_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Static, so it can be read without constructing or disposing a VideoProperty.
  /// </summary>
  public static PropertyName MdpmDateTime { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MdpmDateTime_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MdpmMakeModel { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MdpmMakeModel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MovVideoLayer { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MovVideoLayer_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegSingleSequence { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegSingleSequence_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegConstantBPicture { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegConstantBPicture_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegLowDelay { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegLowDelay_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegClosedGop { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegClosedGop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegIdenticalGop { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegIdenticalGop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each getter is an independent native call, so the order in which they are read has no effect.
  /// </summary>
  public static PropertyName MpegMaximumGopSize { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegMaximumGopSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegMaximumBPictures { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegMaximumBPictures_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegTimeCode { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegTimeCode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegVbvBufferSize { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegVbvBufferSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reads no instance state; the value comes straight from the native side on each access.
  /// </summary>
  public static PropertyName MpegBitRate { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MpegBitRate_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg2ProfileAndLevel { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_Mpeg2ProfileAndLevel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg4ProfileAndLevel { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_Mpeg4ProfileAndLevel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg4GraphicsMode { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_Mpeg4GraphicsMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg4CompressorName { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_Mpeg4CompressorName_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like the other getters, reading this does not touch any instance's handle or ownership flag.
  /// </summary>
  public static PropertyName MxfWrapping { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_MxfWrapping_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ProResEncoder { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_ProResEncoder_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Callers must check for null before use, since a zero native pointer yields null here.
  /// </summary>
  public static PropertyName ForceKeyFrame { 
    get {
      IntPtr cPtr = ModulePINVOKE.VideoProperty_ForceKeyFrame_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it, so disposing or collecting this
  /// wrapper deletes it; the pending-exception check runs only after the chained constructor has
  /// stored the pointer.
  /// </summary>
  public VideoProperty() : this(ModulePINVOKE.new_VideoProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
