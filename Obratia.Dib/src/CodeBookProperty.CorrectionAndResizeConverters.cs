/*
 * Wraps native video converter objects for C# through P/Invoke, with each wrapper class nested
 * inside CodeBookProperty. PictureCorrectionConverter, ResizeConverter and
 * TachyonDarkEnergyConverter each keep a HandleRef to their native object, give VideoConverter an
 * upcast pointer, and delete the native object in Dispose through their own delete call when they
 * own it. Every static property reads a PropertyName key from the native library on each access.
 * It wraps the returned pointer with the ownership argument false, or returns null for a zero
 * pointer. After each native call the code checks SWIGPendingException and rethrows any exception
 * the native side recorded, so native failures reach callers as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : IDisposable {

public partial class OpenCLFormatConverter: VideoConverter, SelectableComputeSwigInterface {
  /// <summary>
  /// Each read calls the native getter again and builds a new PropertyName, so two reads never
  /// return the same reference. Comparing keys with == on the reference will therefore fail even
  /// when both wrap the same native pointer.
  /// </summary>
  public static PropertyName TopCrop {
    get {
      // The native getter takes no arguments, so the key belongs to the type rather than to any
      // converter instance, and it can be read before a converter exists.
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_TopCrop_get();
      // A zero pointer becomes null instead of a wrapper around address zero. The false argument
      // is the same ownership flag that, in the converter classes below, decides whether Dispose
      // deletes the native object.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The check comes after the wrapper is built, so if the native side recorded an exception,
      // ret is dropped and the exception is thrown in its place.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This key has its own native getter, separate from ResizeConverter.BottomCrop further down.
  /// Which class's property is read decides which native function supplies the pointer, even though
  /// the names match.
  /// </summary>
  public static PropertyName BottomCrop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_BottomCrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each class that lists SelectableComputeSwigInterface in this file also declares a ComputeMode
  /// and a DeviceIndex key, and each class reads them through a class-specific native getter.
  /// </summary>
  public static PropertyName ComputeMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_ComputeMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like every key here, this can be null when the native getter returns a zero pointer, so code
  /// that passes it on has to handle null.
  /// </summary>
  public static PropertyName DeviceIndex {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_DeviceIndex_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native converter and chains to the two-argument constructor with ownership
  /// true, which marks this wrapper as the owner of that object. The pending-exception check runs
  /// only after chaining has finished, so on a native failure the base has already received the
  /// pointer before the exception leaves the constructor.
  /// </summary>
  public OpenCLFormatConverter() : this(ModulePINVOKE.new_CodeBookProperty_OpenCLFormatConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Adds only lifetime handling to VideoConverter in this file: wrapping a native pointer, handing
/// it to native calls, and releasing it in Dispose.
/// </summary>
public class PictureCorrectionConverter: VideoConverter {
  /// <summary>
  /// Pointer to the native object as this derived type, kept apart from the upcast pointer held by
  /// the base. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast function, while this class stores
  /// the original pointer. For native types with several bases the two addresses can differ, so
  /// each level keeps the pointer that matches its own native type. cMemoryOwn goes only to the
  /// base, and this class later reads it back through the inherited swigCMemOwn.
  /// </summary>
  public PictureCorrectionConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PictureCorrectionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a HandleRef with a zero pointer, so native calls get a null pointer
  /// instead of the method throwing. A disposed object also yields zero, because Dispose resets
  /// swigCPtr.
  /// </summary>
  public static HandleRef getCPtr(PictureCorrectionConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once. The ownership flag and the handle are cleared under
  /// the lock, so a repeated call finds nothing left to delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance makes the check of the handle and the ownership flag, and the
    // clearing of both, happen as one step, so two threads disposing together cannot both reach
    // the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. A wrapper built with cMemoryOwn false just forgets the
        // pointer and leaves the native object alone.
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose sees false and skips
          // the delete even if the handle were still set.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_PictureCorrectionConverter(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so getCPtr returns
        // zero from here on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, including repeated ones and ones where the handle was already zero,
      // and still inside the lock.
      base.Dispose(disposing);
    }
  }

  public PictureCorrectionConverter() : this(ModulePINVOKE.new_CodeBookProperty_PictureCorrectionConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Adds SelectableComputeSwigInterface support to VideoConverter, static keys for size, aspect,
/// crop, mask, aperture and compute selection, and a nested Interpolation enum.
/// </summary>
public class ResizeConverter: VideoConverter, SelectableComputeSwigInterface {
  /// <summary>
  /// The derived-type native pointer that the interface lookup below passes to the native library.
  /// It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Same split as PictureCorrectionConverter: the upcast pointer goes to the base and the original
  /// pointer is kept here, and the interface lookup uses that original.
  /// </summary>
  public ResizeConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ResizeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResizeConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same pattern as PictureCorrectionConverter.Dispose, but it deletes through the
  /// ResizeConverter-specific native call with the derived pointer, and clears the ownership flag
  /// before base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_ResizeConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// An explicit interface implementation that EditorBrowsable hides from code completion, reachable
/// only through a SelectableComputeSwigInterface reference. It passes the raw handle to a native
/// call that returns the interface pointer, and pairs that pointer with this instance so the
/// wrapper stays reachable while the HandleRef is used in a P/Invoke call. After Dispose the raw
/// handle is zero, and zero is what gets passed.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CodeBookProperty_ResizeConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// TachyonDarkEnergyConverter declares a key with the same name, but this one comes from a
  /// ResizeConverter-specific native getter.
  /// </summary>
  public static PropertyName FieldOrder {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_FieldOrder_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Width and Height also exist on TachyonDarkEnergyConverter, each read there through its own
  /// getter, so the class named at the call site picks the native source.
  /// </summary>
  public static PropertyName Width {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_Width_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Height {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_Height_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The X and Y parts are separate keys from separate getters, so both have to be read to get the
  /// whole ratio.
  /// </summary>
  public static PropertyName PixelAspectRatioX {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_PixelAspectRatioX_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PixelAspectRatioY {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_PixelAspectRatioY_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TachyonDarkEnergyConverter also has a ResizeMode key, but it is fetched through a different
  /// native getter.
  /// </summary>
  public static PropertyName ResizeMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_ResizeMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The first of four per-edge crop keys (left, right, top, bottom). TopCrop and BottomCrop share
  /// names with the OpenCLFormatConverter keys but use different getters.
  /// </summary>
  public static PropertyName LeftCrop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_LeftCrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightCrop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_RightCrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopCrop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_TopCrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BottomCrop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_BottomCrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Mask keys form a second set of four per-edge keys, each fetched separately from the crop keys
  /// with the same edge names.
  /// </summary>
  public static PropertyName LeftMask {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_LeftMask_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightMask {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_RightMask_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopMask {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_TopMask_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BottomMask {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_BottomMask_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Aperture keys are a third set of four per-edge keys, declared here in top, bottom, left, right
  /// order.
  /// </summary>
  public static PropertyName TopAperture {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_TopAperture_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BottomAperture {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_BottomAperture_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LeftAperture {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_LeftAperture_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightAperture {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_RightAperture_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same name as OpenCLFormatConverter.ComputeMode, backed by a ResizeConverter-specific native
  /// getter.
  /// </summary>
  public static PropertyName ComputeMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_ComputeMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName DeviceIndex {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ResizeConverter_DeviceIndex_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native resize converter and takes ownership of it. As with the other default
  /// constructors, the pending-exception check runs after the two-argument constructor has already
  /// stored the pointer.
  /// </summary>
  public ResizeConverter() : this(ModulePINVOKE.new_CodeBookProperty_ResizeConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each member has an explicit number, so reordering the members does not change the value any
  /// name stands for. C# still lets any int be cast to this enum, and nothing in this file
  /// restricts values to 0 through 4.
  /// </summary>
  public enum Interpolation {
    NearestNeighbor = 0,
    Linear = 1,
    Cubic = 2,
    Super = 3,
    Lanczos = 4
  }

}

public partial class TachyonDarkEnergyConverter: VideoConverter {
  /// <summary>
  /// Derived-type native pointer for this converter. Unlike ResizeConverter, this class lists no
  /// SelectableComputeSwigInterface here and declares no ComputeMode or DeviceIndex key.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to VideoConverter and the original pointer stays here, with the same
  /// ownership handoff as the other converters.
  /// </summary>
  public TachyonDarkEnergyConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null or disposed instances, the same as the other getCPtr methods.
  /// </summary>
  public static HandleRef getCPtr(TachyonDarkEnergyConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's own native delete call only while it still owns the object, then
  /// clears the handle and always calls base.Dispose under the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_TachyonDarkEnergyConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// TimeScale and FrameDuration are two separate keys read from two separate native getters.
  /// </summary>
  public static PropertyName TimeScale {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_TimeScale_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FrameDuration {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_FrameDuration_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same name as ResizeConverter.Width, but a distinct native getter supplies it.
  /// </summary>
  public static PropertyName Width {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_Width_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Height {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_Height_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FieldOrder {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_FieldOrder_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// MatrixCoefficients, ColorPrimaries, TransferCharacteristics and VideoRange are four adjacent
  /// keys, each fetched through its own getter, with null when the native side returns zero.
  /// </summary>
  public static PropertyName MatrixCoefficients {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_MatrixCoefficients_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ColorPrimaries {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ColorPrimaries_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TransferCharacteristics {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_TransferCharacteristics_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoRange {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_VideoRange_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ResizeMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ResizeMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The motion keys come in a normal set (EnableMotionCompensation, MotionAmount, FallbackSize,
  /// MotionBlockSize) and an Extreme set further down, each key with its own getter.
  /// </summary>
  public static PropertyName EnableMotionCompensation {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnableMotionCompensation_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MotionAmount {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_MotionAmount_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FallbackSize {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_FallbackSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MotionBlockSize {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_MotionBlockSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Extreme counterpart of MotionAmount, a separate key from a separate native call.
  /// </summary>
  public static PropertyName ExtremeMotionAmount {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ExtremeMotionAmount_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ExtremeFallbackSize {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ExtremeFallbackSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ExtremeMotionBlockSize {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ExtremeMotionBlockSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The first of several pulldown-related keys, ending with AllowAddAdaptivePD. Each access builds
  /// a new wrapper, so store the result if it is used repeatedly.
  /// </summary>
  public static PropertyName AllowRemovePulldown {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowRemovePulldown_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnablePostPulldownFilter {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnablePostPulldownFilter_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IsCartoon {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_IsCartoon_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MoreSensitiveRemovePulldown {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_MoreSensitiveRemovePulldown_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The AllowAdd keys that follow (StandardPD, 2_2PD, 4_4PD, 4_6PD, EuroPD, AdaptivePD) each map
  /// one-to-one to a native getter with the matching name.
  /// </summary>
  public static PropertyName AllowAddStandardPD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAddStandardPD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The name keeps its underscore form, because both the property and the native getter use
  /// AllowAdd2_2PD.
  /// </summary>
  public static PropertyName AllowAdd2_2PD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAdd2_2PD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AllowAdd4_4PD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAdd4_4PD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AllowAdd4_6PD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAdd4_6PD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AllowAddEuroPD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAddEuroPD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AllowAddAdaptivePD {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AllowAddAdaptivePD_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableProgressiveSceneCuts {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnableProgressiveSceneCuts_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// DisableDetectors and DisableFrameRateConversion are independent keys, and reading one never
  /// touches the other's getter.
  /// </summary>
  public static PropertyName DisableDetectors {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_DisableDetectors_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName DisableFrameRateConversion {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_DisableFrameRateConversion_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Four input-crop keys named CropInput plus an edge, a different naming scheme from
  /// ResizeConverter's LeftCrop and related keys, each with its own getter.
  /// </summary>
  public static PropertyName CropInputLeft {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_CropInputLeft_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName CropInputRight {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_CropInputRight_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName CropInputTop {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_CropInputTop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName CropInputBottom {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_CropInputBottom_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PadOutputLeft and PadOutputRight are the last keys in this class and follow the same pattern:
  /// a native read, null on zero, then a pending-exception check.
  /// </summary>
  public static PropertyName PadOutputLeft {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_PadOutputLeft_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PadOutputRight {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_PadOutputRight_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

}
