/*
 * Wraps a native video-properties object and its nested Configuration record so managed code can
 * read and change frame size, timing, color, alpha and memory-layout values held in native memory.
 * Each instance keeps a HandleRef to the native object and forwards every getter, setter and query
 * through ModulePINVOKE. After each call it checks ModulePINVOKE.SWIGPendingException and throws
 * if the native side left an exception pending. Objects handed back from native code are wrapped
 * either as owned, with the flag true so the wrapper's Dispose deletes them, or as borrowed views,
 * with the flag false, whose memory belongs to the object or static table they came from. Named
 * constants are read from the native library once, when the class is first initialized.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Two handles describe one native object: the base class holds the pointer converted to its own
/// type, and this class keeps the original pointer for the video-specific calls below.
/// </summary>
public class CVideoProperties : CMediaProperties {
  /// <summary>
  /// Holds the unconverted pointer passed to the constructor. Dispose sets it to a zero handle, so
  /// any call made after disposal hands native code a zero pointer rather than the old address.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CVideoProperties_SWIGUpcast, while this class
  /// stores cPtr itself. cMemoryOwn is handed to the base, and Dispose below reads the inherited
  /// swigCMemOwn flag to decide whether to delete.
  /// </summary>
  public CVideoProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument yields a zero handle
  /// instead of a NullReferenceException, so native code receives a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(CVideoProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two concurrent Dispose calls cannot both delete the
  /// native object. A second call finds the handle already zero, skips the delete, and goes
  /// straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Borrowed wrappers, built with cMemoryOwn false, skip the delete but still drop their
        // handle on the next line.
        if (swigCMemOwn) {
          // The flag is cleared before the delete. base.Dispose, which runs afterwards, therefore
          // sees the object as no longer owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every path, including when the handle was already zero, so the base wrapper
      // always gets to release its own handle state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every constant in this block is read from native code during type initialization. A native
  /// failure here surfaces as a TypeInitializationException the first time the class is used. Type
  /// is a uint, the same type IsType takes.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVideoProperties_Type_get();
  /// <summary>
  /// The numeric values of this and the following int constants exist only in native code. Compare
  /// against these fields, never against literal numbers.
  /// </summary>
  public static readonly int Unknown = ModulePINVOKE.CVideoProperties_Unknown_get();
  public static readonly int Progressive = ModulePINVOKE.CVideoProperties_Progressive_get();
  public static readonly int UpperFieldFirst = ModulePINVOKE.CVideoProperties_UpperFieldFirst_get();
  public static readonly int LowerFieldFirst = ModulePINVOKE.CVideoProperties_LowerFieldFirst_get();
  /// <summary>
  /// Orientation and flip constants, held as int like the value GetOrientation returns and
  /// SetOrientation takes.
  /// </summary>
  public static readonly int Rotate0 = ModulePINVOKE.CVideoProperties_Rotate0_get();
  public static readonly int Rotate90 = ModulePINVOKE.CVideoProperties_Rotate90_get();
  public static readonly int Rotate180 = ModulePINVOKE.CVideoProperties_Rotate180_get();
  public static readonly int Rotate270 = ModulePINVOKE.CVideoProperties_Rotate270_get();
  public static readonly int Mirrored = ModulePINVOKE.CVideoProperties_Mirrored_get();
  public static readonly int InvertH = ModulePINVOKE.CVideoProperties_InvertH_get();
  public static readonly int InvertV = ModulePINVOKE.CVideoProperties_InvertV_get();
  /// <summary>
  /// Subsampling constants. They are int, the same type as Configuration.subsampling and
  /// SetSubsampling.
  /// </summary>
  public static readonly int RGB444 = ModulePINVOKE.CVideoProperties_RGB444_get();
  public static readonly int YUV444 = ModulePINVOKE.CVideoProperties_YUV444_get();
  public static readonly int YUV440 = ModulePINVOKE.CVideoProperties_YUV440_get();
  public static readonly int YUV422 = ModulePINVOKE.CVideoProperties_YUV422_get();
  public static readonly int YUV420 = ModulePINVOKE.CVideoProperties_YUV420_get();
  public static readonly int YUV411 = ModulePINVOKE.CVideoProperties_YUV411_get();
  public static readonly int YUV410 = ModulePINVOKE.CVideoProperties_YUV410_get();
  /// <summary>
  /// These constants are uint, unlike the int groups around them. Passing one to SetColorSpace
  /// therefore selects the uint overload rather than the ColorSpace one.
  /// </summary>
  public static readonly uint dXYZ = ModulePINVOKE.CVideoProperties_dXYZ_get();
  public static readonly uint sRGB = ModulePINVOKE.CVideoProperties_sRGB_get();
  public static readonly uint BT601N = ModulePINVOKE.CVideoProperties_BT601N_get();
  public static readonly uint BT601P = ModulePINVOKE.CVideoProperties_BT601P_get();
  public static readonly uint BT709 = ModulePINVOKE.CVideoProperties_BT709_get();
  public static readonly uint BT2020 = ModulePINVOKE.CVideoProperties_BT2020_get();
  /// <summary>
  /// Video-range constants, of the int type that SetVideoRange and Configuration.video_range take.
  /// </summary>
  public static readonly int VideoRange_Unspecified = ModulePINVOKE.CVideoProperties_VideoRange_Unspecified_get();
  public static readonly int VideoRange_Studio = ModulePINVOKE.CVideoProperties_VideoRange_Studio_get();
  public static readonly int VideoRange_Narrow = ModulePINVOKE.CVideoProperties_VideoRange_Narrow_get();
  public static readonly int VideoRange_Full = ModulePINVOKE.CVideoProperties_VideoRange_Full_get();
  public static readonly int VideoRange_SonyRaw = ModulePINVOKE.CVideoProperties_VideoRange_SonyRaw_get();
  /// <summary>
  /// Alpha-range constants, of the int type used by SetAlphaRange.
  /// </summary>
  public static readonly int AlphaRange_Unspecified = ModulePINVOKE.CVideoProperties_AlphaRange_Unspecified_get();
  public static readonly int AlphaRange_Narrow = ModulePINVOKE.CVideoProperties_AlphaRange_Narrow_get();
  public static readonly int AlphaRange_Full = ModulePINVOKE.CVideoProperties_AlphaRange_Full_get();
  /// <summary>
  /// Chroma-siting constants, of the int type used by SetChromaSiting.
  /// </summary>
  public static readonly int Cosited = ModulePINVOKE.CVideoProperties_Cosited_get();
  public static readonly int Interstitial = ModulePINVOKE.CVideoProperties_Interstitial_get();
  public static readonly int HorizontallyCosited = ModulePINVOKE.CVideoProperties_HorizontallyCosited_get();
  public static readonly int VerticallyCosited = ModulePINVOKE.CVideoProperties_VerticallyCosited_get();
  public static readonly int Cosited_OutOfPhase = ModulePINVOKE.CVideoProperties_Cosited_OutOfPhase_get();
  /// <summary>
  /// Present and NotPresent are int, the type that SetAlphaChannel and Configuration.alpha_channel
  /// take.
  /// </summary>
  public static readonly int Present = ModulePINVOKE.CVideoProperties_Present_get();
  public static readonly int NotPresent = ModulePINVOKE.CVideoProperties_NotPresent_get();
  /// <summary>
  /// Alpha-type constants, of the int type used by SetAlphaType.
  /// </summary>
  public static readonly int AlphaType_Straight = ModulePINVOKE.CVideoProperties_AlphaType_Straight_get();
  public static readonly int AlphaType_Premultiplied = ModulePINVOKE.CVideoProperties_AlphaType_Premultiplied_get();
  /// <summary>
  /// A record of video settings held in native memory. Unlike the outer class it has no base, so it
  /// keeps its own handle and ownership flag and frees the record through
  /// delete_CVideoProperties_Configuration.
  /// </summary>
  public class Configuration : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native record. The static and instance lookups
    /// in the outer class create wrappers with it false.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// cPtr is not checked. A zero pointer gives a wrapper whose accessors pass a zero handle to
    /// native code.
    /// </summary>
    public Configuration(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Configuration obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer passes false, but Dispose(bool) never reads its argument, so the native record
    /// is released the same way whether disposal is explicit or left to the garbage collector.
    /// </summary>
    ~Configuration() {
      Dispose(false);
    }

    /// <summary>
    /// SuppressFinalize comes after the release, so the finalizer does not run a second pass over
    /// an already zeroed handle.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same order as the outer Dispose: clear the flag, delete the record, then zero the handle,
    /// all under the instance lock. Calling it twice is harmless because the second call sees a
    /// zero handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CVideoProperties_Configuration(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each accessor reads or writes the native field directly, with no managed copy in between. A
    /// value set here is what the next get returns, and what any other wrapper over the same record
    /// sees.
    /// </summary>
    public int width {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_width_set(swigCPtr, value);
        // Native errors are not thrown during the call itself. The pending check runs after the
        // native call returns and throws whatever exception was recorded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_width_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int height {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_height_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_height_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The setter passes only Rational32.getCPtr(value), so a null value reaches native code as a
    /// zero pointer.
    /// </summary>
    public Rational32 aspect_ratio {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_aspect_ratio_set(swigCPtr, Rational32.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        // Wraps the returned pointer with the ownership flag false, the same flag that decides
        // deletion in this file's Dispose methods. Keep the Configuration alive while using the
        // result. A zero pointer maps to null.
        IntPtr cPtr = ModulePINVOKE.CVideoProperties_Configuration_aspect_ratio_get(swigCPtr);
        Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int subsampling {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_subsampling_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_subsampling_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read-only. Unlike the Rational32 getters it has no null check: whatever pointer comes back
    /// is wrapped, borrowed with ownership false.
    /// </summary>
    public ColorSpace color_space {
      get {
        ColorSpace ret = new ColorSpace(ModulePINVOKE.CVideoProperties_Configuration_color_space_get(swigCPtr), false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int video_range {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_video_range_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_video_range_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same rules as aspect_ratio: the setter sends a handle, and the getter returns a
    /// borrowed view or null.
    /// </summary>
    public Rational32 frame_rate {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_frame_rate_set(swigCPtr, Rational32.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CVideoProperties_Configuration_frame_rate_get(swigCPtr);
        Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// An int, the same type as the field-order constants declared above.
    /// </summary>
    public int field_order {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_field_order_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_field_order_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int bit_rate {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_bit_rate_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_bit_rate_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int alpha_channel {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_alpha_channel_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_alpha_channel_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int bit_depth {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_bit_depth_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CVideoProperties_Configuration_bit_depth_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A uint, the same type as the argument of the static GetConfiguration lookup and of
    /// SetFormat.
    /// </summary>
    public uint format {
      set {
        ModulePINVOKE.CVideoProperties_Configuration_format_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CVideoProperties_Configuration_format_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native record from arg0, which is passed through unchecked, and owns it. The
    /// pending check follows the chained constructor, so it runs only after the record has been
    /// created and wrapped with ownership true.
    /// </summary>
    public Configuration(IntPtr arg0) : this(ModulePINVOKE.new_CVideoProperties_Configuration__SWIG_0(arg0), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates a native record with native default values and owns it.
    /// </summary>
    public Configuration() : this(ModulePINVOKE.new_CVideoProperties_Configuration__SWIG_1(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sets all twelve fields in one native call. The three object arguments go through getCPtr, so
    /// a null aspect_ratio, color_space or frame_rate reaches native code as a zero pointer.
    /// </summary>
    public Configuration(int width, int height, Rational32 aspect_ratio, int subsampling, ColorSpace color_space, int video_range, Rational32 frame_rate, int field_order, int bit_rate, int alpha_channel, int bit_depth, uint format) : this(ModulePINVOKE.new_CVideoProperties_Configuration__SWIG_2(width, height, Rational32.getCPtr(aspect_ratio), subsampling, ColorSpace.getCPtr(color_space), video_range, Rational32.getCPtr(frame_rate), field_order, bit_rate, alpha_channel, bit_depth, format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Each read fetches the native static value again and wraps it as borrowed. Nothing is cached on
  /// the managed side, so two reads return two distinct Rational32 objects over whatever pointer
  /// native code supplies.
  /// </summary>
  public static Rational32 Bt601_525_4x3 { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_Bt601_525_4x3_get();
      Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same borrowed, uncached wrapping as Bt601_525_4x3, for the 16x9 value.
  /// </summary>
  public static Rational32 Bt601_525_16x9 { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_Bt601_525_16x9_get();
      Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern again; a zero pointer from native code gives null.
  /// </summary>
  public static Rational32 Bt601_625_4x3 { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_Bt601_625_4x3_get();
      Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static Rational32 Bt601_625_16x9 { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_Bt601_625_16x9_get();
      Rational32 ret = (cPtr == IntPtr.Zero) ? null : new Rational32(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns one borrowed Configuration over a native static pointer, or null when that pointer is
  /// zero. Because its swigCMemOwn is false, disposing it only zeroes its handle and never calls
  /// delete_CVideoProperties_Configuration.
  /// </summary>
  public static Configuration Configurations { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_Configurations_get();
      Configuration ret = (cPtr == IntPtr.Zero) ? null : new Configuration(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same borrowed wrapping and null rule as Configurations, read from a separate native entry
  /// point.
  /// </summary>
  public static Configuration AvidConfigurations { 
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoProperties_AvidConfigurations_get();
      Configuration ret = (cPtr == IntPtr.Zero) ? null : new Configuration(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Looks up a record by a uint format code. A zero pointer becomes null, so callers must check
  /// before using the result. A non-null result is borrowed, not owned.
  /// </summary>
  public static Configuration GetConfiguration(uint format) {
    IntPtr cPtr = ModulePINVOKE.CVideoProperties_GetConfiguration__SWIG_0(format);
    Configuration ret = (cPtr == IntPtr.Zero) ? null : new Configuration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a record by compressionId, with the same null and borrowed rules as
  /// GetConfiguration(uint).
  /// </summary>
  public static Configuration GetAvidConfiguration(int compressionId) {
    IntPtr cPtr = ModulePINVOKE.CVideoProperties_GetAvidConfiguration(compressionId);
    Configuration ret = (cPtr == IntPtr.Zero) ? null : new Configuration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the lookups, this wraps the result with the ownership flag true, so the returned
  /// ColorSpace, not the native side, holds it. There is no null check on the returned pointer.
  /// </summary>
  public static ColorSpace GetDefaultColorSpace(int height) {
    ColorSpace ret = new ColorSpace(ModulePINVOKE.CVideoProperties_GetDefaultColorSpace__SWIG_0(height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new, owned native object from properties. A null argument is sent as a zero pointer
  /// through getCPtr.
  /// </summary>
  public CVideoProperties(CVideoProperties properties) : this(ModulePINVOKE.new_CVideoProperties__SWIG_2(CVideoProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native object with native default values.
  /// </summary>
  public CVideoProperties() : this(ModulePINVOKE.new_CVideoProperties__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Instance overload that passes this object's handle instead of a format code. The result is
  /// borrowed or null, like the static lookups.
  /// </summary>
  public Configuration GetConfiguration() {
    IntPtr cPtr = ModulePINVOKE.CVideoProperties_GetConfiguration__SWIG_1(swigCPtr);
    Configuration ret = (cPtr == IntPtr.Zero) ? null : new Configuration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base check. The uint Type constant above is of the type this method takes.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Result created with ownership true. A rejected value is reported through that
  /// Result, while a pending native exception still throws.
  /// </summary>
  public override Result SetFormat(uint value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base member; the value comes straight from the native object as a long.
  /// </summary>
  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CVideoProperties_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The frame-duration and frame-rate accessors all reach the same native object. Any link between
  /// their values is kept in native code, not here.
  /// </summary>
  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CVideoProperties_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrameDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetFrameDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned Rational64. This is wider than the Rational32 that Configuration.frame_rate
  /// uses.
  /// </summary>
  public Rational64 GetFrameRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CVideoProperties_GetFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload chosen by the argument's static type. SetFrameRate(null) does not compile because
  /// null converts to both Rational32 and Rational64; cast it to pick one.
  /// </summary>
  public Result SetFrameRate(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetFrameRate__SWIG_0(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Rational64 counterpart of the overload above. Its argument is likewise passed only as a
  /// handle.
  /// </summary>
  public Result SetFrameRate(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetFrameRate__SWIG_1(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw int, which can be compared with the field-order constants.
  /// </summary>
  public int GetFieldOrder() {
    int ret = ModulePINVOKE.CVideoProperties_GetFieldOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the field order through the native setter and reports the outcome in an owned Result.
  /// </summary>
  public Result SetFieldOrder(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetFieldOrder(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width and height are separate native calls, so changing one does not touch the other on the
  /// managed side.
  /// </summary>
  public int GetWidth() {
    int ret = ModulePINVOKE.CVideoProperties_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetWidth(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetWidth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeight() {
    int ret = ModulePINVOKE.CVideoProperties_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHeight(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetHeight(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned copy, with ownership true. This contrasts with Configuration.aspect_ratio,
  /// which hands back a borrowed view.
  /// </summary>
  public Rational32 GetPixelAspectRatio() {
    Rational32 ret = new Rational32(ModulePINVOKE.CVideoProperties_GetPixelAspectRatio(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPixelAspectRatio(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetPixelAspectRatio(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a getter exists here. Its value comes from native code and is owned by the returned
  /// wrapper.
  /// </summary>
  public Rational32 GetDisplayAspectRatio() {
    Rational32 ret = new Rational32(ModulePINVOKE.CVideoProperties_GetDisplayAspectRatio(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned Rectangle32. SetCleanAperture sends only a handle, so a null argument arrives
  /// as a zero pointer.
  /// </summary>
  public Rectangle32 GetCleanAperture() {
    Rectangle32 ret = new Rectangle32(ModulePINVOKE.CVideoProperties_GetCleanAperture(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCleanAperture(Rectangle32 value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetCleanAperture(swigCPtr, Rectangle32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Orientation is a plain int and can be compared with the rotate, mirror and invert constants.
  /// </summary>
  public int GetOrientation() {
    int ret = ModulePINVOKE.CVideoProperties_GetOrientation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOrientation(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetOrientation(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubsampling() {
    int ret = ModulePINVOKE.CVideoProperties_GetSubsampling(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSubsampling(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetSubsampling(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chroma siting is a plain int and can be compared with the siting constants.
  /// </summary>
  public int GetChromaSiting() {
    int ret = ModulePINVOKE.CVideoProperties_GetChromaSiting(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChromaSiting(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetChromaSiting(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitDepth() {
    int ret = ModulePINVOKE.CVideoProperties_GetBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitDepth(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetBitDepth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The primaries, matrix and transfer accessors use byte values rather than int.
  /// </summary>
  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CVideoProperties_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetColorPrimaries(byte value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetColorPrimaries(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CVideoProperties_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMatrixCoefficients(byte value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetMatrixCoefficients(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CVideoProperties_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTransferCharacteristics(byte value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetTransferCharacteristics(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned ColorSpace built from the native return value.
  /// </summary>
  public ColorSpace GetColorSpace() {
    ColorSpace ret = new ColorSpace(ModulePINVOKE.CVideoProperties_GetColorSpace(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetColorSpace(null) compiles and picks this overload, because null cannot convert to uint;
  /// native code then receives a zero pointer.
  /// </summary>
  public Result SetColorSpace(ColorSpace value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetColorSpace__SWIG_0(swigCPtr, ColorSpace.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a numeric code, such as one of the uint color constants declared above.
  /// </summary>
  public Result SetColorSpace(uint value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetColorSpace__SWIG_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Video range is an int and can be compared with the VideoRange constants.
  /// </summary>
  public int GetVideoRange() {
    int ret = ModulePINVOKE.CVideoProperties_GetVideoRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetVideoRange(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetVideoRange(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The black and white levels can be read one at a time, or together through
  /// Get/SetReferenceLevels as a Range32f. All of them address the same native object.
  /// </summary>
  public float GetReferenceBlackLevel() {
    float ret = ModulePINVOKE.CVideoProperties_GetReferenceBlackLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReferenceBlackLevel(float value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetReferenceBlackLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetReferenceWhiteLevel() {
    float ret = ModulePINVOKE.CVideoProperties_GetReferenceWhiteLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReferenceWhiteLevel(float value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetReferenceWhiteLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned Range32f. The setter passes only a handle.
  /// </summary>
  public Range32f GetReferenceLevels() {
    Range32f ret = new Range32f(ModulePINVOKE.CVideoProperties_GetReferenceLevels(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReferenceLevels(Range32f value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetReferenceLevels(swigCPtr, Range32f.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A bool query sitting beside GetAlphaChannel, which returns the raw int.
  /// </summary>
  public bool HasAlphaChannel() {
    bool ret = ModulePINVOKE.CVideoProperties_HasAlphaChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAlphaChannel() {
    int ret = ModulePINVOKE.CVideoProperties_GetAlphaChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAlphaChannel(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetAlphaChannel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A bool query sitting beside GetAlphaType, which returns the raw int.
  /// </summary>
  public bool IsAlphaPremultiplied() {
    bool ret = ModulePINVOKE.CVideoProperties_IsAlphaPremultiplied(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAlphaType() {
    int ret = ModulePINVOKE.CVideoProperties_GetAlphaType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAlphaType(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetAlphaType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Alpha range is an int and can be compared with the AlphaRange constants.
  /// </summary>
  public int GetAlphaRange() {
    int ret = ModulePINVOKE.CVideoProperties_GetAlphaRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAlphaRange(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetAlphaRange(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base and returns a long, while Configuration.bit_rate is only an int.
  /// </summary>
  public override long GetBitRate() {
    long ret = ModulePINVOKE.CVideoProperties_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance counterpart of the static GetDefaultColorSpace(int). It passes this object's handle
  /// instead of a height, and the result is owned.
  /// </summary>
  public ColorSpace GetDefaultColorSpace() {
    ColorSpace ret = new ColorSpace(ModulePINVOKE.CVideoProperties_GetDefaultColorSpace__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IsFullRange, IsAlphaFullRange and IsInterlaced are bool queries answered entirely by native
  /// code.
  /// </summary>
  public bool IsFullRange() {
    bool ret = ModulePINVOKE.CVideoProperties_IsFullRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAlphaFullRange() {
    bool ret = ModulePINVOKE.CVideoProperties_IsAlphaFullRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInterlaced() {
    bool ret = ModulePINVOKE.CVideoProperties_IsInterlaced(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With an explicit alignment; the no-argument overload calls a separate native entry point,
  /// which chooses its own alignment.
  /// </summary>
  public int GetStride(int alignment) {
    int ret = ModulePINVOKE.CVideoProperties_GetStride__SWIG_0(swigCPtr, alignment);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStride() {
    int ret = ModulePINVOKE.CVideoProperties_GetStride__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same split as GetStride: one overload takes an explicit alignment, the other leaves the choice
  /// to native code.
  /// </summary>
  public int GetSampleLength(int alignment) {
    int ret = ModulePINVOKE.CVideoProperties_GetSampleLength__SWIG_0(swigCPtr, alignment);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleLength() {
    int ret = ModulePINVOKE.CVideoProperties_GetSampleLength__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base setter that takes a CString name. The PropertyName overloads below reach
  /// different native entry points.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_0(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value's static type picks the overload. For example, SetProperty(name, 5) uses int, 5L
  /// uses long, 5u uses uint and 5.0 uses double. A bare null is ambiguous among the reference-type
  /// overloads and needs a cast.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length and data are passed straight through to native code. Nothing here checks that data
  /// points at length bytes or copies the buffer.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_1(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload from here down follows the same shape: the name goes as a handle, the value as
  /// its own type, and the outcome comes back in an owned Result.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_2(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_12(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The IntPtr is passed as a raw value, not dereferenced here.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// How the string is marshalled is set by the ModulePINVOKE declaration, not by this method.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_18(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses value.GetInterfaceCPtr() rather than getCPtr. A null value is turned into a zero handle
  /// here first, because calling the method on null would throw.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_19(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_20(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_21(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_22(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_SetProperty__SWIG_1_23(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base member; the size is computed in native code.
  /// </summary>
  public override int GetSize() {
    int ret = ModulePINVOKE.CVideoProperties_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write override the base serializers. The reader and writer are passed as handles to
  /// native code.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVideoProperties_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned CProperties or null. CProperties.AutoUpcast then takes it by ref, so the
  /// object returned may be a different wrapper from the one created on the line above. The pending
  /// check runs after both steps.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CVideoProperties_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves the reference unchanged; Upcast calls it so that each class exposes the same by-ref
  /// hook.
  /// </summary>
  public static void AutoUpcast(ref CVideoProperties dibObject) {}

  /// <summary>
  /// A null input returns null before any native call is made.
  /// </summary>
  public static CVideoProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire is called on the source object before a second wrapper is made over its interface
    // pointer. That new wrapper has ownership true, so its Dispose will call
    // delete_CVideoProperties on the pointer.
    dibObject.Acquire();
    CVideoProperties ret = new CVideoProperties(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Each read calls Module.DebugProperties.Create(this) again; nothing is stored on the instance.
  /// </summary>
  public Object DebugProperties {
    get { return Module.DebugProperties.Create(this) ; }
  }
}

}
