/*
 * Binds a native properties converter to .NET and publishes a set of native property-name keys as
 * static getters. An instance holds two native handles: the base class gets the upcast pointer and
 * this class keeps the typed one. Dispose deletes through the typed handle only when the wrapper
 * owns it, then clears that handle and calls the base. The keys need no instance. Each read calls
 * a native getter, returns null for a zero pointer or a new PropertyName otherwise, and rethrows
 * any pending native exception.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty {
  public partial class VideoPropertiesConverter : VideoConverter {
    /// <summary>
    /// Typed handle kept apart from the base handle; once Dispose sets it to a zero handle, getCPtr
    /// returns zero for this object.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer passes through SWIGUpcast before reaching the base constructor, which also
    /// receives cMemoryOwn; the raw pointer stored here is the one later handed to the native
    /// delete.
    /// </summary>
    public VideoPropertiesConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so it works on a null reference: null gives a HandleRef with no wrapper and a zero
    /// pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoPropertiesConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock on the instance makes concurrent Dispose calls run one after another instead of
    /// racing on the handle and the ownership flag.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means either that disposal already ran or that the object was built from a
        // zero pointer; in both cases nothing native is deleted.
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is dropped before the native delete, so if the delete throws, a retry
            // skips it and only clears the handle.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoPropertiesConverter(swigCPtr);
          }
          // Cleared for both owned and borrowed pointers, so the wrapper stops handing out the
          // address in either case.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Called even when the handle was already zero, so the base class sees every Dispose call.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Every getter below has this shape and only the native entry point differs; each read crosses
    /// into native code and allocates a new wrapper.
    /// </summary>
    public static PropertyName MediaProperties {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MediaProperties_get();
        // Null stands for a zero native pointer; the false flag here differs from the true used
        // for owned converter instances.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The exception check follows the wrap, so when a native error is pending the caller gets
        // the exception, not the wrapper.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// RoundingMethod is a different key from the format converter's obsolete RoundingMode and is
    /// read through a different native getter.
    /// </summary>
    public static PropertyName RoundingMethod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_RoundingMethod_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Format, Language and Region each read their own native getter, and any one of them may
    /// return null when the native side gives back a zero pointer.
    /// </summary>
    public static PropertyName Format {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Format_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Language {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Language_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Region {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Region_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Static, so reading BitRate or any other key needs no converter instance and never touches
    /// swigCPtr.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Duration, FrameDuration and TimeScale are independent reads; these getters do not relate
    /// their values to one another.
    /// </summary>
    public static PropertyName Duration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Duration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_FrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_TimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FieldOrder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_FieldOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Width and Height come from two separate native getters, so either one can be null on its
    /// own.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The four Clap keys are read one getter at a time; nothing here groups them or checks them
    /// against Width and Height.
    /// </summary>
    public static PropertyName ClapLeft {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ClapLeft_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClapRight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ClapRight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClapTop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ClapTop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClapBottom {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ClapBottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This shares its name with a key on the format converter but is fetched through this class's
    /// own native entry point, so the two are distinct wrappers from distinct native getters.
    /// </summary>
    public static PropertyName MatrixCoefficients {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MatrixCoefficients_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ColorPrimaries {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ColorPrimaries_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TransferCharacteristics {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_TransferCharacteristics_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The black and white reference level keys are separate reads, and this code enforces no order
    /// or range between them.
    /// </summary>
    public static PropertyName ReferenceBlackLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ReferenceBlackLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceWhiteLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ReferenceWhiteLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VideoRange and AlphaRange here are not the format converter's keys of the same names; each
    /// class calls its own native getter.
    /// </summary>
    public static PropertyName VideoRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_VideoRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AlphaRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_AlphaRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns only the key and never a value stored under it.
    /// </summary>
    public static PropertyName Orientation {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Orientation_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Horizontal and vertical pixel aspect ratio are two separate keys, and each may be null.
    /// </summary>
    public static PropertyName HorizontalPixelAspectRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_HorizontalPixelAspectRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VerticalPixelAspectRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_VerticalPixelAspectRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// BitDepth and Subsampling repeat names found on the format converter, again read through this
    /// class's own native getters.
    /// </summary>
    public static PropertyName BitDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_BitDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like the rest, this getter throws any pending native exception before returning, so a null
    /// result means a zero pointer and not a native error.
    /// </summary>
    public static PropertyName Subsampling {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_Subsampling_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
