/*
 * Wraps a native video decompressor built from an asset reader and a track index. It extends the
 * indexer wrapper and gives format selection, graphics context, timing, seeking and sample reading
 * their own native entry points. Every member forwards the stored handle to ModulePINVOKE, turns
 * returned pointers into owned wrappers or null, and afterwards rethrows any pending native
 * exception. Disposal deletes this level's native object only when the wrapper owns it, then
 * continues into the indexer's Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetVideoDecompressor : CAssetVideoIndexer {
  /// <summary>
  /// Pointer at this class's level; the indexer base holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted by the native upcast before the indexer base sees it, so the base and
  /// this class each call native code with the pointer type they expect.
  /// </summary>
  public CAssetVideoDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoDecompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed, so no delete happens and only the
      // base disposal runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose skips the delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoDecompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoDecompressor dibObject) {
  }

  public static CAssetVideoDecompressor Upcast(CObject dibObject) {
    if (dibObject==null)
      return null;
    // The source is acquired before the new wrapper takes ownership, so disposing the result
    // deletes through this pointer.
    dibObject.Acquire();
    CAssetVideoDecompressor result = new CAssetVideoDecompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// A null reader is passed as a zero handle; the index is forwarded unchanged, with no range
  /// check on this side.
  /// </summary>
  public CAssetVideoDecompressor(CAssetReader2 reader, int index) : this(ModulePINVOKE.new_CAssetVideoDecompressor(CAssetReader2.getCPtr(reader), index), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoDecompressor_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetGraphicsContext(CGraphicsContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoDecompressor_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(ctx)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoDecompressor_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoDecompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoDecompressor_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoDecompressor_GetProperties(swigCPtr);
    // A zero pointer becomes null; otherwise the properties are wrapped as owned and then passed
    // by ref to AutoUpcast, which may replace the wrapper.
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetVideoDecompressor_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time, int options) {
    // The two SeekTmp overloads go to distinct native functions, one taking options and one
    // without; neither checks the time value here.
    bool ret = ModulePINVOKE.CAssetVideoDecompressor_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetVideoDecompressor_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoDecompressor_ReadSample__SWIG_0(swigCPtr);
    // A zero pointer from the native read gives null, so callers must handle null as well as
    // exceptions.
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadSample(out CVideoSample sample) {
    // Eight bytes hold a pointer in both 32-bit and 64-bit processes; the native call writes the
    // sample pointer into this unmanaged slot.
    IntPtr swig_b1 = Marshal.AllocHGlobal(8);
    HandleRef swig_b0 = new HandleRef(swig_b1, swig_b1);
// Zeroing the slot first means that if the native call writes nothing, the sample comes out null
// instead of an arbitrary value.
Marshal.WriteIntPtr(swig_b1, System.IntPtr.Zero);

			try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoDecompressor_ReadSample__SWIG_1_0(swigCPtr, swig_b0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
      } finally { 

					// The finally block runs on both return and throw, so the slot is always freed
					// and the out parameter is always assigned, even when a pending exception is
					// being thrown.
					IntPtr swig_cptr_out = Marshal.ReadIntPtr(swig_b1);
					Marshal.FreeHGlobal(swig_b1);
        
		
      
      if (swig_cptr_out == IntPtr.Zero)
        sample = null;
      else {
        // A non-zero pointer is wrapped with ownership set to true, then passed through AutoUpcast
        // by ref.
        sample = new CVideoSample(swig_cptr_out, true);
        CVideoSample.AutoUpcast(ref sample);
      }
		
        
			}
  }

}

}
