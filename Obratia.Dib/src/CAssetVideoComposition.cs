/*
 * Wraps a native video composition that is also a video reader. It takes a decompressor as its
 * source plus a processor, and it answers the reader calls through its own native entry points:
 * formats, properties, duration, timing, seeking and sample reads. The wrapper holds two pointers:
 * the base class gets the pointer converted to the reader type, and this class keeps the original
 * composition pointer for every call here. Dispose deletes through the composition pointer, clears
 * the inherited ownership flag, and then runs the base class's dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetVideoComposition : CAssetVideoReader {
  private HandleRef swigCPtr;

  /// <summary>
  /// The incoming pointer is converted for the base reader, while the unconverted one is stored
  /// here. The two values may differ, so each must go only to entry points of its own type.
  /// </summary>
  public CAssetVideoComposition(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoComposition_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoComposition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited, not declared here. It is cleared before base.Dispose runs, so
        // the base class sees the object as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoComposition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs inside the lock whether or not this class's handle was still set, so base
      // cleanup happens on every Dispose, repeated ones included.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoComposition dibObject)
  {
  }
  
  public static CAssetVideoComposition Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    
    // Acquire on the source pairs with the delete this owning wrapper performs on disposal.
    dibObject.Acquire(); 
    CAssetVideoComposition retVal = new CAssetVideoComposition(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);    
    return retVal;
  }
  
  /// <summary>
  /// The new modifier hides the base property, so calls made through this type pass the composition
  /// wrapper itself.
  /// </summary>
  public new object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  }}


  public CAssetVideoComposition() : this(ModulePINVOKE.new_CAssetVideoComposition(), true) {
  // Ownership is already set when this check throws, so the native object is left for the
  // finalizer.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSource(CAssetVideoDecompressor source) {
    // Only the decompressor's handle is passed; this wrapper keeps no managed reference to it, and
    // null becomes a zero pointer.
    ModulePINVOKE.CAssetVideoComposition_SetSource(swigCPtr, CAssetVideoDecompressor.getCPtr(source));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetProcessor(CAssetVideoProcessor processor) {
    // As with SetSource, only the raw handle goes down, and the processor wrapper keeps its own
    // lifetime.
    ModulePINVOKE.CAssetVideoComposition_SetProcessor(swigCPtr, CAssetVideoProcessor.getCPtr(processor));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoComposition_GetFormats(swigCPtr);
    // A zero pointer returns null; otherwise the list wrapper is built with ownership set.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetGraphicsContext(CGraphicsContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(ctx)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetMetadataEnabled(bool enabled) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_SetMetadataEnabled(swigCPtr, enabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoComposition_GetProperties(swigCPtr);
    // The wrapper is created with ownership before the pending-exception check, so a throw here
    // leaves it unreferenced for the finalizer.
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetVideoComposition_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetVideoComposition_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetPlayHeadDirection(int direction) {
    // The direction goes down as a raw int; no managed range check limits it.
    Result ret = new Result(ModulePINVOKE.CAssetVideoComposition_SetPlayHeadDirection(swigCPtr, direction), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetPlayHeadDirection() {
    int ret = ModulePINVOKE.CAssetVideoComposition_GetPlayHeadDirection(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetVideoComposition_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetVideoComposition_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time, int options) {
    // Seeking reports success as a bool rather than a Result, and the options integer is forwarded
    // unchanged.
    bool ret = ModulePINVOKE.CAssetVideoComposition_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    // This overload calls a separate native entry, so the seek options used without an argument
    // are set natively.
    bool ret = ModulePINVOKE.CAssetVideoComposition_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoComposition_ReadSample(swigCPtr);
    // Each call builds a new wrapper with ownership set around whatever pointer native code
    // returns, and a zero pointer comes back as null.
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
