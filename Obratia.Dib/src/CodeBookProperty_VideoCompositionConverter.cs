/*
 * Wraps a native composition converter. Its static getters return the native keys for compute mode
 * and device index, and its constructor creates a native instance. Each getter maps a zero pointer
 * to null, otherwise wraps the pointer in a new PropertyName, and then rethrows any exception the
 * native call left pending.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty {
  public partial class VideoCompositionConverter : VideoConverter, SelectableComputeSwigInterface {
    public static PropertyName ComputeMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_ComputeMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native object is created first and then passed on with true as its ownership flag.
    /// </summary>
    public VideoCompositionConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoCompositionConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
