/*
 * Wraps native video compressor and converter objects so C# code can create them, read their
 * setting keys and release them through ModulePINVOKE entry points. Each converter keeps its own
 * native pointer in a HandleRef and hands an upcast pointer to its base class, so every level of
 * the class chain refers to the same native object through a pointer of its own type. Static
 * properties ask native code for PropertyName objects, and nested enums list the choices for some
 * settings. After native getters and constructors, a pending ModulePINVOKE.SWIGPendingException is
 * rethrown in C#. Dispose deletes the native object only while the wrapper owns it, then hands on
 * to the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class WmvCompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Members take the default values 0, 1 and 2 in declaration order, so Simple is 0 and
    /// Broadcast is 2. Inserting or reordering members renumbers every later member and any value
    /// already stored as an integer.
    /// </summary>
    public enum ProfileType {
      Simple,
      Main,
      Broadcast
    }

    /// <summary>
    /// Numbered 0 to 4 by position, so LiveFast is 0 and OfflineSlow is 4. The same renumbering
    /// rule applies if members are added.
    /// </summary>
    public enum CompexityType {
      LiveFast,
      LiveNormal,
      OfflineFast,
      OfflineNormal,
      OfflineSlow
    }

    /// <summary>
    /// OnePassCBR is 0 and TwoPassConstrainedVBR is 4. The numeric value comes only from the
    /// position in this list.
    /// </summary>
    public enum CodingMethodType {
      OnePassCBR,
      TwoPassCBR,
      OnePassVBR,
      TwoPassVBR,
      TwoPassConstrainedVBR
    }

    /// <summary>
    /// Each read calls the native getter again. A zero pointer yields null. Any other pointer is
    /// wrapped in a new PropertyName with false as its second argument, unlike the true the
    /// parameterless constructors pass for objects they create. A pending native exception is
    /// thrown after the wrapper is built, so that wrapper is discarded. Because every non-null read
    /// builds a fresh wrapper, two reads give distinct C# objects.
    /// </summary>
    public static PropertyName Profile { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_Profile_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Complexity { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_Complexity_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Static, so it can be read without any WmvCompressor instance, and each read still crosses
    /// into native code.
    /// </summary>
    public static PropertyName BFrames { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_BFrames_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName EncoderDelay { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_EncoderDelay_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName KeyFrameInterval { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_KeyFrameInterval_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Quality { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_Quality_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BitRate { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_BitRate_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName PeakBitRate { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_PeakBitRate_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName InsertStartCodes { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_InsertStartCodes_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates a native object and passes true so this wrapper owns it. The chained constructor
    /// runs before the pending-exception check, so the object is already built around the returned
    /// pointer when a native failure is rethrown.
    /// </summary>
    public WmvCompressor() : this(ModulePINVOKE.new_CodeBookProperty_WmvCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Follows the same pattern as the converters below: its own typed pointer, an upcast pointer
  /// given to the base, and an ownership-aware Dispose.
  /// </summary>
  public class XPressionCompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Native pointer typed for this class, distinct from the upcast pointer the base receives.
    /// Dispose sets it to zero, after which getCPtr returns a zero handle for this object.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast call runs before the base constructor, so the base gets a pointer of its own type
    /// while this field keeps the original. cMemoryOwn goes only to the base, and Dispose later
    /// reads swigCMemOwn to decide whether to delete. Holding this in the HandleRef keeps the
    /// wrapper reachable while a native call that takes the handle is running.
    /// </summary>
    public XPressionCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_XPressionCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle instead of throwing, so callers can pass null on to
    /// native calls as a null pointer. A non-null argument yields this class's pointer, not the
    /// upcast one.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(XPressionCompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs in a fixed order: delete if owned, zero the handle, then call the base Dispose. A
    /// second call finds the handle zero and skips straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance makes concurrent Dispose calls on one object run one after
      // another, so at most one of them sees a non-zero handle.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the native delete, so no later call on this
            // object can reach delete again even if the delete throws.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_XPressionCompressor(swigCPtr);
          }
          // Zeroed whether or not the object was owned, so a non-owning wrapper also stops handing
          // out the pointer after Dispose.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs on every call, including repeats where the handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A separate key from WmvCompressor.Quality. The two come from different native getters, so
    /// the class name chooses which one is read.
    /// </summary>
    public static PropertyName Quality { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_XPressionCompressor_Quality_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName PreserveAlpha { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_XPressionCompressor_PreserveAlpha_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Owning constructor: the native object is created here and deleted by Dispose unless
    /// ownership has already been cleared.
    /// </summary>
    public XPressionCompressor() : this(ModulePINVOKE.new_CodeBookProperty_XPressionCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Base of every converter below. A derived converter therefore carries three pointers to one
  /// native object: its own, this class's, and the one held by VideoFilter.
  /// </summary>
  public class VideoConverter : CodeBookProperty.VideoFilter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// When called from a subclass constructor, cPtr has already been upcast once. It is upcast
    /// again here before going to VideoFilter.
    /// </summary>
    public VideoConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Neither this class nor its subclasses declare swigCMemOwn, so the whole chain reads one
    /// member. For example, AlphaKeyConverter.Dispose clears it, deletes, and then calls this
    /// method. Here the flag is already false, so this level only zeroes its handle and the native
    /// object is deleted once, by the most derived level.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Fetched afresh from native code on each read. A subclass can inherit these static keys, and
    /// a subclass key with the same name hides the one here.
    /// </summary>
    public static PropertyName Width { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_Width_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Height { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_Height_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName HorizontalPixelAspectRatio { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_HorizontalPixelAspectRatio_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName VerticalPixelAspectRatio { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_VerticalPixelAspectRatio_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName FrameDuration { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_FrameDuration_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Kept as its own key next to FrameDuration. Each comes from its own native getter and can be
    /// null independently.
    /// </summary>
    public static PropertyName TimeScale { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_TimeScale_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName FieldOrder { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_FieldOrder_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Hidden by the static ColorSpace that LegacyColorfrontColorSpaceConverter and
    /// ColorfrontColorSpaceConverter each declare. Writing VideoConverter.ColorSpace reaches this
    /// getter, while SubclassName.ColorSpace reaches the subclass one.
    /// </summary>
    public static PropertyName ColorSpace { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoConverter_ColorSpace_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Passes true, so Dispose on this object deletes a native VideoConverter unless ownership has
    /// been cleared first.
    /// </summary>
    public VideoConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Construction runs the upcast chain from this class to VideoConverter to VideoFilter, and
  /// disposal runs the other way, from this class down to the base.
  /// </summary>
  public class AlphaKeyConverter : CodeBookProperty.VideoConverter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// This class's own pointer is stored only after the base constructors finish, so during base
    /// construction getCPtr on this object would still return the default handle.
    /// </summary>
    public AlphaKeyConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AlphaKeyConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AlphaKeyConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// As the most derived level, this Dispose is the one that deletes when the object is owned.
    /// VideoConverter.Dispose then finds the flag cleared.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AlphaKeyConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The only key this class adds. Width, Height and the other VideoConverter keys stay reachable
    /// through inheritance.
    /// </summary>
    public static PropertyName AlphaIndex { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AlphaKeyConverter_AlphaIndex_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Chains through the cMemoryOwn constructor with true. The pending check runs only after all
    /// three levels of construction have completed.
    /// </summary>
    public AlphaKeyConverter() : this(ModulePINVOKE.new_CodeBookProperty_AlphaKeyConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds a mode enum and three keys on top of the VideoConverter keys.
  /// </summary>
  public class VideoScopeConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// LumaScope is 0, VectorScope 1 and ComponentParade 2. Any integer stored from these shifts if
    /// the list is reordered.
    /// </summary>
    public enum VideoScopeModes {
      LumaScope,
      VectorScope,
      ComponentParade
    }

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    public VideoScopeConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoScopeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoScopeConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoScopeConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a fresh PropertyName or null on each read, in the same way as the other static keys.
    /// </summary>
    public static PropertyName VideoScopeMode { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoScopeConverter_VideoScopeMode_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ParameterizedGraticule { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoScopeConverter_ParameterizedGraticule_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Scale { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoScopeConverter_Scale_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public VideoScopeConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoScopeConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// A converter with its own color-space list, separate from ColorfrontColorSpaceConverter. The
  /// two enums are not numerically interchangeable.
  /// </summary>
  public class LegacyColorfrontColorSpaceConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Hdr10 is 0 and XYZ_Gamma26 is 6. BT709 sits at 4 in this list but at 0 in
    /// ColorfrontColorSpaceConverter.ColorSpaceType.
    /// </summary>
    public enum ColorSpaceType {
      Hdr10,
      Hdr10_Clamp100,
      HLG,
      HLG_Clamp100,
      BT709,
      P3DCI_Gamma26,
      XYZ_Gamma26
    }

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    public LegacyColorfrontColorSpaceConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacyColorfrontColorSpaceConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(LegacyColorfrontColorSpaceConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacyColorfrontColorSpaceConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hides VideoConverter.ColorSpace inside this class and reads a different native getter.
    /// </summary>
    public static PropertyName ColorSpace { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyColorfrontColorSpaceConverter_ColorSpace_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName HdrAmount { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyColorfrontColorSpaceConverter_HdrAmount_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName HdrSurround { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyColorfrontColorSpaceConverter_HdrSurround_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Owning constructor; the pending-exception check follows the whole base chain.
    /// </summary>
    public LegacyColorfrontColorSpaceConverter() : this(ModulePINVOKE.new_CodeBookProperty_LegacyColorfrontColorSpaceConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds a color-space enum, a remap enum and many per-channel keys on top of the VideoConverter
  /// keys.
  /// </summary>
  public class ColorfrontColorSpaceConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// BT709 is 0 and P3DCI_Gamma26 is 4 here. Casting the legacy BT709 value (4) to this type
    /// therefore gives P3DCI_Gamma26, so values must be mapped by name, not by number.
    /// </summary>
    public enum ColorSpaceType {
      BT709,
      Hdr10,
      HLG,
      P3D65_PQ,
      P3DCI_Gamma26,
      BT2020_Gamma24,
      XYZ_Gamma26
    }

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    public ColorfrontColorSpaceConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorfrontColorSpaceConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_ColorfrontColorSpaceConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Perceptual is 0, BT2408 is 1 and RoundTrip is 2. Its place after Dispose has no effect on
    /// the numbering.
    /// </summary>
    public enum RemapModeType {
      Perceptual,
      BT2408,
      RoundTrip
    }

    /// <summary>
    /// Hides VideoConverter.ColorSpace and reads this class's own native getter.
    /// </summary>
    public static PropertyName ColorSpace { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_ColorSpace_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Exposure { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_Exposure_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ColorTemp { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_ColorTemp_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Tint { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_Tint_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName AmbientSurround { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_AmbientSurround_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Colorfulness { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_Colorfulness_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName DynamicRange { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_DynamicRange_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Lift, gain and gamma are nine separate keys, one per channel and control. Each read is its
    /// own native call and can be null independently.
    /// </summary>
    public static PropertyName RedLift { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_RedLift_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName GreenLift { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_GreenLift_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BlueLift { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_BlueLift_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RedGain { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_RedGain_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName GreenGain { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_GreenGain_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BlueGain { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_BlueGain_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RedGamma { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_RedGamma_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName GreenGamma { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_GreenGamma_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BlueGamma { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_BlueGamma_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Saturation { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_Saturation_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Read on its own, like the other keys. Nothing here ties it to a RemapModeType value.
    /// </summary>
    public static PropertyName RemapMode { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_RemapMode_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SdrToHdrSoftRolloff { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_SdrToHdrSoftRolloff_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SdrToHdrNits { get {global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorfrontColorSpaceConverter_SdrToHdrNits_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Owning constructor; Dispose deletes the native object once through the chain described at
    /// VideoConverter.Dispose.
    /// </summary>
    public ColorfrontColorSpaceConverter() : this(ModulePINVOKE.new_CodeBookProperty_ColorfrontColorSpaceConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class ColorSpaceConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// This class's own typed pointer, kept next to the upcast pointer given to VideoConverter.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Upcasts before handing the pointer to VideoConverter, which upcasts it once more for
    /// VideoFilter.
    /// </summary>
    public ColorSpaceConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null gives a zero handle. Otherwise it returns this class's pointer rather than any upcast
    /// one.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorSpaceConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
  }
}

}
