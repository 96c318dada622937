/*
 * Exposes native video compressor settings to .NET. Each static property calls a native accessor
 * through ModulePINVOKE and returns the result as a PropertyName, or null when the accessor gives
 * back a zero pointer. H264FanOutCompressor and H265Compressor each keep their own native pointer
 * in swigCPtr and pass an upcast copy to the VideoCompressor base, so base and derived code each
 * reach the same object through a pointer typed for them. Dispose frees the derived native object
 * at most once, under a lock, and then always calls the base Dispose. After each native call the
 * code checks SWIGPendingException and rethrows any pending error before returning a result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class H264Compressor : VideoCompressor {
	/// <summary>
	/// Every static PropertyName property in this file uses the same four steps as this getter;
	/// only the native accessor it calls differs.
	/// </summary>
	public static PropertyName MinFrameError
	{
		get
		{
			// The accessor takes no arguments because the key is static, so it can be read before
			// any compressor instance exists.
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MinFrameError_get();
			// A zero pointer yields null rather than a wrapper around address zero. The false flag
			// matches the ownership argument that the compressor constructors pass as true for
			// objects they own, so this wrapper does not take ownership of the native key.
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			// The check runs after the wrapper is built but before it is returned. A native
			// failure therefore reaches the caller as a .NET exception, and the wrapper just built
			// is never handed out.
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			// Each read builds a new wrapper, so two reads of the same key give two different
			// objects, and comparing them by reference is false.
			return ret;
		} 
	}

	public static PropertyName InsertEobNal
	{
		get
		{
			// Follows the same pattern as MinFrameError; a null result means the native side
			// returned a zero pointer, not that an error occurred, because errors throw on the
			// next line.
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_InsertEobNal_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName InsertEosNal
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_InsertEosNal_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

    /// <summary>
    /// Creates a new native H264 compressor and passes true so that this wrapper is marked as
    /// owning it.
    /// </summary>
    public H264Compressor() : this(ModulePINVOKE.new_CodeBookProperty_H264Compressor(), true) {
      // This runs only after the chained constructor has returned, so any error the native
      // constructor reported is thrown once the pointer has already been handed to the wrapper.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
/// Each level value is its major number times ten plus its minor number: Level_1_3 is 13 and
/// Level_4_2 is 42. Level_Auto is -1, which lies outside that range and can't collide with a real
/// level.
/// </summary>
public enum Levels {
    Level_Auto = -1,
    Level_1_0  = 10,
    Level_1_1  = 11,
    Level_1_2  = 12,
    Level_1_3  = 13,
    Level_2_0  = 20,
    Level_2_1  = 21,
    Level_2_2  = 22,
    Level_3_0  = 30,
    Level_3_1  = 31,
    Level_3_2  = 32,
    Level_4_0  = 40,
    Level_4_1  = 41,
    Level_4_2  = 42,
    Level_5_0  = 50,
    Level_5_1  = 51,
  
};

/// <summary>
/// The values rise with the level names from LL_ERROR at 0 to LL_DEBUG at 3, and LL_NONE at -1 sits
/// below all of them, so the numeric order follows the declared order.
/// </summary>
public enum LogLevels {
    LL_NONE = -1,
    LL_ERROR = 0,
    LL_WARNING = 1,
    LL_INFO = 2,
    LL_DEBUG = 3,
  
};
}
  /// <summary>
  /// This class is not partial, so its pointer field, constructors and Dispose are all declared in
  /// this body, and swigCMemOwn, which it uses but does not declare, comes from VideoCompressor.
  /// </summary>
  public class H264FanOutCompressor : VideoCompressor {
  	/// <summary>
  	/// Holds the native pointer typed as the fan-out class, while the base keeps the upcast
  	/// pointer. Dispose sets it to zero once the object is released.
  	/// </summary>
  	private HandleRef swigCPtr;

	/// <summary>
	/// The pointer is upcast before the base constructor stores it, so base members and this class
	/// each hold a pointer valid for their own type. cMemoryOwn goes only to the base, which holds
	/// the ownership flag that Dispose later reads.
	/// </summary>
	public H264FanOutCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
		// HandleRef ties the pointer to this wrapper, so the wrapper can't be collected while a
		// native call that takes the handle is still running.
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Lets callers pass a wrapper that may be null to native code.
	/// </summary>
	public static HandleRef getCPtr(H264FanOutCompressor obj) {
		// A null wrapper becomes a zero handle instead of throwing a NullReferenceException, so
		// the native side receives a null pointer.
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/// <summary>
	/// The lock on the instance means that if two threads call Dispose at the same time, only one
	/// of them can delete the native object.
	/// </summary>
	protected override void Dispose(bool disposing) {
		lock(this) {
			// A zero handle means the wrapper was already disposed. The delete is skipped, but
			// base.Dispose below still runs.
			if (swigCPtr.Handle != IntPtr.Zero) {
				// Only a wrapper created with cMemoryOwn true deletes the native object; a
				// non-owning wrapper just drops its handle.
				if (swigCMemOwn) {
					// The flag is cleared before the native delete, so a later Dispose won't try
					// to free the same object again even if the delete throws.
					swigCMemOwn = false;
					ModulePINVOKE.delete_CodeBookProperty_H264FanOutCompressor(swigCPtr);
				}
				// Setting the handle to zero makes any later Dispose skip this block. The null
				// target also releases the reference the HandleRef held to this wrapper.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Runs whether or not anything was freed above, so the base always gets to release its
			// upcast pointer. It runs inside the lock, so it finishes before another Dispose call
			// can enter.
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Each fan-out key is read through the same pattern as the H264 keys, from its own native
	/// accessor.
	/// </summary>
	public static PropertyName Variants
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_Variants_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Lightspeed
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_Lightspeed_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// This shares its name with H265Compressor.RateControlMethod but calls the fan-out's own
	/// native accessor, so the two are separate keys and are not interchangeable.
	/// </summary>
	public static PropertyName RateControlMethod
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_RateControlMethod_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Like RateControlMethod, this is separate from H265Compressor.BitRate; code that handles both
	/// compressors must read the key from the matching class.
	/// </summary>
	public static PropertyName BitRate
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_BitRate_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName RateFactorConstant
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_RateFactorConstant_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName QpConstant
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_QpConstant_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// The H265 counterparts are spelled VBVMaxRate, VBVBufferSize and VBVInitialFill, so code
	/// shared between the two compressors can't rely on the same member names.
	/// </summary>
	public static PropertyName VbvMaxBitrate
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_VbvMaxBitrate_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName VbvSize
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_VbvSize_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName VbvBufferInit
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_VbvBufferInit_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName FormatSeiToC708
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_FormatSeiToC708_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName PpsInEveryFrame
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_PpsInEveryFrame_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName RemoveOptionsSei
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_RemoveOptionsSei_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Stream is a static property, so inside this class it hides any inherited member of the same
	/// name, and callers must qualify it with the class name.
	/// </summary>
	public static PropertyName Stream
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_Stream_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Ssim
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_Ssim_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName AveragePsnr
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_AveragePsnr_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName GlobalPsnr
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264FanOutCompressor_GlobalPsnr_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

    /// <summary>
    /// Creates and owns a new native fan-out compressor. The chained constructor stores both the
    /// upcast pointer and swigCPtr before control reaches this body.
    /// </summary>
    public H264FanOutCompressor() : this(ModulePINVOKE.new_CodeBookProperty_H264FanOutCompressor(), true) {
      // Any error reported by the native constructor is thrown here, after the wrapper already
      // holds the pointer and its ownership flag is set.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  public partial class H265Compressor : VideoCompressor {
  	/// <summary>
  	/// Holds the native pointer typed as H265, while the base keeps the upcast pointer, as in
  	/// H264FanOutCompressor.
  	/// </summary>
  	private HandleRef swigCPtr;

	/// <summary>
	/// Splits the pointer the same way as the fan-out constructor: the base gets the upcast pointer
	/// and the ownership flag, and this class keeps the original pointer.
	/// </summary>
	public H265Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_H265Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
		// The wrapper is the HandleRef target, which keeps it alive for the length of any native
		// call that uses this handle.
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Gives the same null handling as H264FanOutCompressor.getCPtr: a null wrapper becomes a zero
	/// handle.
	/// </summary>
	public static HandleRef getCPtr(H265Compressor obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/// <summary>
	/// Uses the same order as the fan-out Dispose, but deletes through the H265-specific native
	/// destructor, so each class frees its object with its own entry point.
	/// </summary>
	protected override void Dispose(bool disposing) {
		lock(this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					// Cleared before the delete, so that neither a repeated call nor a delete that
					// fails can lead to a second release of the same object.
					swigCMemOwn = false;
					ModulePINVOKE.delete_CodeBookProperty_H265Compressor(swigCPtr);
				}
				// Set to zero even when the wrapper did not own the object, so that getCPtr on a
				// disposed wrapper returns a zero handle.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Called inside the lock on every call, including repeated ones; the base then
			// releases its own copy of the upcast pointer.
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The H265 keys follow the same pattern; a null result comes only from a zero pointer, since
	/// native errors throw before the return.
	/// </summary>
	public static PropertyName Profile
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Profile_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Level
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Level_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Preset
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Preset_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Tuning
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Tuning_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName CommandLine
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_CommandLine_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MinKeyFrameInterval
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MinKeyFrameInterval_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// KeyFrameInt, near the end of this class, is marked obsolete in favour of this property, yet
	/// it calls a native accessor of its own.
	/// </summary>
	public static PropertyName MaxKeyFrameInterval
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxKeyFrameInterval_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName FixedIdrFrameInterval
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_FixedIdrFrameInterval_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName SceneCutThreshold
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_SceneCutThreshold_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName OpenGop
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_OpenGop_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MaxBFrames
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxBFrames_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName AdaptiveBFrameScheduling
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_AdaptiveBFrameScheduling_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName BPyramid
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_BPyramid_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// MaxRefFrames below is marked obsolete in favour of this property.
	/// </summary>
	public static PropertyName MaxReferenceFrames
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxReferenceFrames_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Kept under the obsolete name; it calls its own native accessor instead of returning
	/// MaxReferenceFrames, so the two reads produce different wrapper objects.
	/// </summary>
	[System.Obsolete("Deprecated on 9/10/2021. Please use MaxReferenceFrames.")]
	public static PropertyName MaxRefFrames
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxRefFrames_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MaxSlices
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxSlices_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Separate from H264FanOutCompressor.RateControlMethod; each compressor class reads its keys
	/// from its own native accessors.
	/// </summary>
	public static PropertyName RateControlMethod
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_RateControlMethod_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Lookahead
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Lookahead_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName Quantizer
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_Quantizer_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName IPRatio
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_IPRatio_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName PBRatio
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_PBRatio_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName RateFactor
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_RateFactor_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName AdaptiveQuantizationStrength
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_AdaptiveQuantizationStrength_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Likewise separate from H264FanOutCompressor.BitRate, although the two share a name.
	/// </summary>
	public static PropertyName BitRate
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_BitRate_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName EnableStrictCBR
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_EnableStrictCBR_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// The fan-out compressor names its related keys VbvSize, VbvBufferInit and VbvMaxBitrate;
	/// these H265 names apply only to this class.
	/// </summary>
	public static PropertyName VBVBufferSize
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_VBVBufferSize_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName VBVInitialFill
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_VBVInitialFill_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName VBVMaxRate
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_VBVMaxRate_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName VideoFormat
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_VideoFormat_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Both H264FanOutCompressor and this class declare RemoveOptionsSei, and each reads it from
	/// its own native accessor.
	/// </summary>
	public static PropertyName RemoveOptionsSei
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_RemoveOptionsSei_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName RepeatHeaders
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_RepeatHeaders_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName EnableAccessUnitDelimiters
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_EnableAccessUnitDelimiters_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName HRDCompliance
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_HRDCompliance_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName EmitHDRSEI
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_EmitHDRSEI_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MaxCLL
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxCLL_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MaxFALL
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MaxFALL_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName MasteringDisplayColorVolume
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_MasteringDisplayColorVolume_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName StatFile
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_StatFile_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName StatRead
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_StatRead_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName StatWrite
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_StatWrite_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName EnableSlowFirstPass
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_EnableSlowFirstPass_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName LogLevel
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_LogLevel_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName OptimizeQP
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_OptimizeQP_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName OptimizeRefListLength
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_OptimizeRefListLength_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	public static PropertyName AlternativeTransferCharacteristics
	{
		get
		{
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_AlternativeTransferCharacteristics_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}

	/// <summary>
	/// Marked obsolete in favour of MaxKeyFrameInterval, but still reads a separate native
	/// accessor, so callers moving to the new name get a key from a different native source.
	/// </summary>
	[System.Obsolete("Deprecated on 2/1/17. Please use the more explicit property MaxKeyFrameInterval.")]
	public static PropertyName KeyFrameInt
	{
		get
		{
			// The same null and pending-exception handling applies as in every other getter, so an
			// obsolete key still throws on a native error.
			global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H265Compressor_KeyFrameInt_get();
			PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		} 
	}
  }

}
}
