/*
 * Wraps native video-converter objects for color-space conversion, stream combining, deinterlacing
 * and two Dolby Vision processing stages, all nested inside CodeBookProperty. Each wrapper holds a
 * HandleRef to its own native object and passes an upcast pointer to the VideoConverter base.
 * Dispose frees the native object only while the wrapper still owns it. Static members fetch
 * PropertyName objects from the native module. After every native call the code checks for a
 * pending native exception and rethrows it as a managed one, so a failed call never returns a
 * half-built result.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class ColorSpaceConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// The values are explicit, so reordering the members leaves each number unchanged. For
    /// example, casting 2 to this enum always gives Interpolate.
    /// </summary>
    public enum InterpolationModes {
      None = 0,
      Clamp = 1,
      Interpolate = 2
    }

    /// <summary>
    /// The lock on this makes concurrent Dispose calls, such as an explicit call racing the
    /// finalizer path, run one after the other. The second call then finds a zero handle and only
    /// reaches base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means this wrapper was already disposed, so the native delete is skipped.
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before the delete call, so a repeated or re-entrant
          // Dispose cannot free the same native object twice. Wrappers built with cMemoryOwn false
          // never call the delete at all.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_ColorSpaceConverter(swigCPtr);
          }
          // The handle is replaced by a zero HandleRef with a null wrapper, so later calls through
          // this instance see IntPtr.Zero instead of a pointer to freed memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // base.Dispose runs on every call, whether or not anything was freed above, so the base
        // class always gets to release its own upcast handle, still inside the same lock.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// EditorBrowsable(Never) hides this member from IntelliSense. Because the interface is
    /// implemented explicitly, the method can only be reached through a
    /// SelectableComputeSwigInterface reference.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      // The native side turns this converter's pointer into the pointer for its SelectableCompute
      // interface part. The HandleRef names this wrapper as its owner, which keeps the wrapper
      // reachable while the pointer is passed into interop calls.
      return new HandleRef(this, ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Each property getter follows the same steps: read a native pointer, map IntPtr.Zero to null,
    /// wrap any other pointer without taking ownership, then check for a pending native exception.
    /// If the native side returns zero and records no error, the caller gets null, not an
    /// exception.
    /// </summary>
    public static PropertyName LutFile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_LutFile_get();
        // The false argument makes the wrapper non-owning, so disposing the returned PropertyName
        // leaves the native name alone.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This check comes after wrapping, so if the native getter recorded an error, the wrapper
        // just built is dropped and the exception is thrown instead.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read calls into native code and allocates a new PropertyName. Two reads therefore
    /// return two distinct managed objects for the same native name.
    /// </summary>
    public static PropertyName TableSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_TableSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MatrixCoefficients {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_MatrixCoefficients_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ColorPrimaries {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_ColorPrimaries_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TransferCharacteristics {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_TransferCharacteristics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoRange {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_VideoRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceBlackLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_ReferenceBlackLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceWhiteLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_ReferenceWhiteLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableRangeCompression {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_EnableRangeCompression_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionToe {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_RangeCompressionToe_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionShoulder {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_RangeCompressionShoulder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionMinimum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_RangeCompressionMinimum_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionMaximum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_RangeCompressionMaximum_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Marked Obsolete, so any use produces a compiler warning that points to RangeCompressionToe
    /// and RangeCompressionShoulder. The getter still calls its own native entry point and works
    /// like the others.
    /// </summary>
    [Obsolete("Deprecated on 6/22/2021. Please use RangeCompressionToe and RangeCompressionShoulder instead.")]
    public static PropertyName RangeCompressionRatio {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_RangeCompressionRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ForceSceneReferencedConversion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_ForceSceneReferencedConversion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GamutCoercionMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_GamutCoercionMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// ColorSpaceConverter.ComputeMode and DeinterlaceConverter.ComputeMode call different native
    /// functions. Don't assume they return the same object.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_ComputeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorSpaceConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native converter and wraps it with ownership (true), so Dispose will delete
    /// it. If native construction recorded an error, the exception is thrown after the wrapper has
    /// been set up.
    /// </summary>
    public ColorSpaceConverter() : this(ModulePINVOKE.new_CodeBookProperty_ColorSpaceConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Unlike the other two converters, this one does not implement SelectableComputeSwigInterface.
  /// Besides plain property names, it offers index-taking methods that return separately allocated
  /// names.
  /// </summary>
  public class CombineConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// This field holds the pointer to the derived native type. The base class keeps its own upcast
    /// copy, and the two may hold different addresses.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted to the native base type, while this class keeps the
    /// original. Code that needs the CombineConverter pointer must therefore use getCPtr and not
    /// the base's handle.
    /// </summary>
    public CombineConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CombineConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object maps to a zero HandleRef, so native calls receive a null pointer instead of
    /// the code throwing NullReferenceException here.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.CombineConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The native delete receives the derived pointer held in this class's field, not the upcast
    /// one kept by the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CombineConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName UserOutputChromaSiting {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_UserOutputChromaSiting_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserInputChromaSiting {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_UserInputChromaSiting_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every property here, this returns only the property's name object and not its current
    /// value on any converter instance.
    /// </summary>
    public static PropertyName UserDisableColorspaceConversion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_UserDisableColorspaceConversion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CustomMinStageQueueSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_CustomMinStageQueueSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Static, so the result does not depend on any particular CombineConverter instance.
    /// </summary>
    public static PropertyName StreamCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_StreamCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the plain, unindexed name. GetLeft(index) returns names that depend on an index.
    /// </summary>
    public static PropertyName Left {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Left_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Unlike the property getters, this skips the zero check and always builds a wrapper, with
    /// ownership. The managed side does no range check on index, so what GetLeft(-1) or an index
    /// beyond the stream count does is left to the native call. Any error it records is thrown
    /// here.
    /// </summary>
    public static PropertyName GetLeft(int index) {
      // The true argument gives the caller ownership. Disposing the returned PropertyName frees
      // the native name created for this index, and each call, for example GetLeft(0) twice,
      // produces a separate native object.
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetLeft(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Right {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Right_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same ownership and error handling as GetLeft. The index is passed through unchecked.
    /// </summary>
    public static PropertyName GetRight(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetRight(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Top {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Top_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each call allocates a native name that the returned wrapper owns, so repeated calls in a
    /// loop create as many native objects as there are calls.
    /// </summary>
    public static PropertyName GetTop(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetTop(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Bottom {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Bottom_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns an owning wrapper even when the native result is zero, because this method does not
    /// map zero to null.
    /// </summary>
    public static PropertyName GetBottom(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetBottom(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Premultiplied {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Premultiplied_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The index goes straight to the native call. Negative values are not rejected in managed
    /// code.
    /// </summary>
    public static PropertyName GetPremultiplied(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetPremultiplied(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Negative {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CombineConverter_Negative_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same pattern as GetLeft: one owning, freshly allocated name per call, with any
    /// pending native exception thrown instead.
    /// </summary>
    public static PropertyName GetNegative(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_CombineConverter_GetNegative(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Calls the (IntPtr, bool) constructor with ownership, so this wrapper's Dispose deletes the
    /// native CombineConverter it just created.
    /// </summary>
    public CombineConverter() : this(ModulePINVOKE.new_CodeBookProperty_CombineConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
 
  }

  /// <summary>
  /// Shares its disposal and interface-pointer logic with ColorSpaceConverter. The native delete
  /// and interface-pointer functions are specific to deinterlacing.
  /// </summary>
  public class DeinterlaceConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Several members share a value. Field1Decimation and Field1_HalfHeight are both 6,
    /// Field2Decimation and Field2_HalfHeight are both 7, and SplitFields and Split are both 8.
    /// They compare equal, and Enum.ToString on such a value may return either name.
    /// </summary>
    public enum DeinterlaceModes {
      Weave = 0,
      Blend = 1,
      Weston3 = 2,
      Weston5 = 3,
      Weston3_DoubleRate = 4,
      Weston5_DoubleRate = 5,
      Field1_HalfHeight = 6,
      Field2_HalfHeight = 7,
      Split = 8,
      Field1 = 9,
      Field2 = 10,
      /// <summary>
      /// Declared out of numeric order: 13 comes before 11 and 12. Enum.GetValues returns members
      /// sorted by value, not in declaration order.
      /// </summary>
      FlipDominance = 13,
      Median = 11,
      MotionAdaptive = 12,
      /// <summary>
      /// These three names reuse the values 6, 7 and 8 from above, so switch statements cannot list
      /// both names of a pair as separate cases.
      /// </summary>
      Field1Decimation = 6,
      Field2Decimation = 7,
      SplitFields = 8
    }

    /// <summary>
    /// Holds the derived-type pointer. Dispose and GetInterfaceCPtr use this pointer, not the
    /// base's upcast handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer is computed before this class stores cPtr. Both handles refer to the same
    /// native object.
    /// </summary>
    public DeinterlaceConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null so that callers can pass a missing converter to native code
    /// as a null pointer.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.DeinterlaceConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock, the early ownership clear and the handle reset come in that order, so two Dispose
    /// calls free the native object at most once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DeinterlaceConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      // Passes the raw IntPtr rather than the HandleRef. The new HandleRef's reference to this
      // wrapper is what keeps it reachable during use.
      return new HandleRef(this, ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static PropertyName FieldOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_FieldOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeinterlaceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_DeinterlaceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the name for this converter's compute mode, read from its own native entry point,
    /// separate from the name of the same name on the color-space converter.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_ComputeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterlaceConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owns the native object it creates, so Dispose on this instance deletes it.
    /// </summary>
    public DeinterlaceConverter() : this(ModulePINVOKE.new_CodeBookProperty_DeinterlaceConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Four nested enums give integer codes for the profile, RPU profile, multi-pass mode and
  /// content-mapping method. The static properties return the matching property names.
  /// </summary>
  public class DolbyVisionPreprocessor : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Values run 0 to 3 in declaration order. For example, Profile_8_1 is 2.
    /// </summary>
    public enum ProfileType {
      SDR = 0,
      Profile_5 = 1,
      Profile_8_1 = 2,
      Profile_8_4 = 3
    }

    /// <summary>
    /// Baseline, Main and High are 0, 1 and 2. Casting an out-of-range int such as 5 still succeeds
    /// in C# but matches no name.
    /// </summary>
    public enum RpuProfileType {
      Baseline = 0,
      Main = 1,
      High = 2
    }

    /// <summary>
    /// The numbers follow declaration order: Scene is 0, SegmentFirstPass is 1 and
    /// SegmentSecondPass is 2.
    /// </summary>
    public enum MultiPassModeType {
      Scene = 0,
      SegmentFirstPass = 1,
      SegmentSecondPass = 2
    }

    /// <summary>
    /// None is 0, which is also the value of default(ContentMappingMethodType).
    /// </summary>
    public enum ContentMappingMethodType {
      None = 0,
      Static = 1,
      Dynamic = 2
    }

    /// <summary>
    /// Holds the derived-type pointer that Dispose hands to the native delete.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast form of cPtr, while this class keeps the original. cMemoryOwn
    /// decides whether either wrapper may delete the native object.
    /// </summary>
    public DolbyVisionPreprocessor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null input yields a zero HandleRef. Otherwise it returns the stored handle, not the base's
    /// one.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.DolbyVisionPreprocessor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// If this instance never owned the native object, only the handle is cleared and nothing is
    /// deleted.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyVisionPreprocessor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName Profile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_Profile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RpuProfile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_RpuProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a non-owning name object, or null when the native pointer is zero.
    /// </summary>
    public static PropertyName MaxSceneFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_MaxSceneFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MultiPassMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_MultiPassMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentMappingMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPreprocessor_ContentMappingMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native preprocessor. Any native construction error is rethrown right
    /// after the wrapper is set up.
    /// </summary>
    public DolbyVisionPreprocessor() : this(ModulePINVOKE.new_CodeBookProperty_DolbyVisionPreprocessor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class DolbyVisionPostprocessor : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Holds the pointer to the derived native object, kept apart from the upcast pointer the
    /// VideoConverter base stores.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast call runs before the base constructor body, so the base never sees the derived
    /// pointer directly.
    /// </summary>
    public DolbyVisionPostprocessor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object gives a zero handle. A disposed object gives the zero handle that Dispose left
    /// in its field.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.DolbyVisionPostprocessor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The native postprocessor is deleted only when this wrapper still owns it. The base is
    /// disposed afterwards in every case.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyVisionPostprocessor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Marked Obsolete and points to EnableRpuCompression. The getter still reads its own native
    /// entry, separate from EnableRpuCompression's.
    /// </summary>
    [Obsolete("Deprecated on 7/26/2021. Please use EnableRpuCompression instead.")]
    public static PropertyName RpuCompression {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_RpuCompression_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses a native getter separate from the obsolete RpuCompression. Callers switching over
    /// should expect a different PropertyName object.
    /// </summary>
    public static PropertyName EnableRpuCompression {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_EnableRpuCompression_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Level1Filter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_Level1Filter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// MaxCLL and SeiMaxCLL come from two different native getters, and so do MaxFALL and
    /// SeiMaxFALL. Each pair yields separate name objects.
    /// </summary>
    public static PropertyName MaxCLL {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_MaxCLL_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxFALL {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_MaxFALL_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a non-owning wrapper, so disposing it does not free the native name.
    /// </summary>
    public static PropertyName SeiMaxCLL {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_SeiMaxCLL_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SeiMaxFALL {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_SeiMaxFALL_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns null only when the native pointer is zero. A recorded native error is thrown instead
    /// of returning.
    /// </summary>
    public static PropertyName Content {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_Content_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same fetch, null-on-zero, non-owning-wrap and pending-exception check as every
    /// other static property getter here.
    /// </summary>
    public static PropertyName WhitePoint {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_WhitePoint_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
