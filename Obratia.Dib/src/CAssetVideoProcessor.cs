/*
 * Wraps a native video processor so managed code can configure it, feed it video samples and read
 * processed samples back. Most methods pass the held native pointer to a matching ModulePINVOKE
 * entry point, then throw any exception the native call left pending, so native failures arrive as
 * managed exceptions rather than only as a Result. Objects handed back through out parameters, and
 * the string from ToString, are wrapped in new managed objects and become null when the native
 * pointer is zero. Dispose or the finalizer deletes the native object only while this wrapper owns
 * it, and both leave the handle at zero.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetVideoProcessor : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the length
  /// of each platform invoke call that takes it. Dispose sets it to a zero handle, after which
  /// calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose cannot delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without checking or copying it. Pass cMemoryOwn true only
  /// when this wrapper should delete the object on Dispose or finalization, as Upcast does for the
  /// pointer it wraps.
  /// </summary>
  public CAssetVideoProcessor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoProcessor obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAssetVideoProcessor() {
    // Runs only if Dispose was never called, because Dispose suppresses finalization. It takes the
    // same release path as Dispose.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // lock(this) makes concurrent Dispose calls on one wrapper run one at a time, so the handle
    // check and the reset cannot interleave. The disposing flag does not change what is done.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so even if the delete throws, a later
          // Dispose will not try to delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoProcessor(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops pointing at it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion and reachable only through a CObject reference, because it is an
  /// explicit interface implementation. It sends the raw handle and wraps the pointer that comes
  /// back with this wrapper as the keep-alive object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAssetVideoProcessor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Does nothing in this class. Upcast calls it after wrapping, and the out-parameter getters
  /// below call the matching AutoUpcast of the type they wrap.
  /// </summary>
  public static void AutoUpcast(ref CAssetVideoProcessor dibObject) {
  }

  /// <summary>
  /// Turns any CObject into a CAssetVideoProcessor wrapper, and null in gives null out. Acquire is
  /// called on the source first. Then a second, owning wrapper is built around the pointer from the
  /// source's GetInterfaceCPtr. No type check is made here, so IsType is the way to test the object
  /// first.
  /// </summary>
  public static CAssetVideoProcessor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetVideoProcessor ret = new CAssetVideoProcessor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Returns an object that can be used in a debugger to inspect properties.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// IsInitializing, IsRunning and IsFinished each ask the native object about one state and return
  /// it as a bool. None of them returns this enum.
  /// </summary>
  public enum ProcessingState {
    Initializing,
    Running,
    Finished
  }

  public bool IsInitializing() {
    bool ret = ModulePINVOKE.CAssetVideoProcessor_IsInitializing(swigCPtr);
    // Checked after every native call: an exception recorded during the call is thrown here, in
    // place of the value just read.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsRunning() {
    bool ret = ModulePINVOKE.CAssetVideoProcessor_IsRunning(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFinished() {
    bool ret = ModulePINVOKE.CAssetVideoProcessor_IsFinished(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bit flags meant to be combined. Bits 0 to 7 are used, plus bit 29, so CoreImageConversion is
  /// 536870912. GetProcessingSteps returns a plain int, so test a flag with a mask. For example, a
  /// result of 5 is RateConvert (1) plus Resize (4), and (5 &amp; (int)ProcessingSteps_Resize) != 0
  /// is true.
  /// </summary>
  public enum ProcessingSteps {
    ProcessingSteps_None = 0,
    ProcessingSteps_RateConvert = 1 << 0,
    ProcessingSteps_Deinterlace = 1 << 1,
    ProcessingSteps_Resize = 1 << 2,
    ProcessingSteps_Watermark = 1 << 3,
    ProcessingSteps_Subtitle = 1 << 4,
    ProcessingSteps_FlipRotate = 1 << 5,
    ProcessingSteps_FormatConvert = 1 << 6,
    ProcessingSteps_ColorspaceConvert = 1 << 7,
    ProcessingSteps_CoreImageConversion = 1 << 29
  }

  /// <summary>
  /// The converter type is a uint passed both ways unchanged. No range is checked on the managed
  /// side.
  /// </summary>
  public uint GetFormatConverterType() {
    uint ret = ModulePINVOKE.CAssetVideoProcessor_GetFormatConverterType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormatConverterType(uint type) {
    ModulePINVOKE.CAssetVideoProcessor_SetFormatConverterType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The properties go by native pointer, so the caller keeps its own wrapper, and passing null
  /// sends a null pointer.
  /// </summary>
  public Result SetInputProperties(CVideoProperties inputProperties) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetInputProperties(swigCPtr, CVideoProperties.getCPtr(inputProperties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes a pointer into a slot in unmanaged memory, and the finally block turns
  /// that slot into the out parameter. The same pattern is used by GetOutputProperties and
  /// GetTargetSample.
  /// </summary>
  public Result GetInputProperties(out CVideoProperties inputProperties) {
    // Eight bytes hold one pointer in both 32-bit and 64-bit processes.
    IntPtr cPtr_inputProperties = Marshal.AllocHGlobal(8);
    HandleRef refcPtr_inputProperties = new HandleRef(cPtr_inputProperties, cPtr_inputProperties);
    // The slot is zeroed first, so if the native side writes nothing, the read in the finally
    // block sees zero and the out parameter becomes null.
    Marshal.WriteIntPtr(cPtr_inputProperties, (IntPtr)0);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetInputProperties(swigCPtr, refcPtr_inputProperties), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs both on a normal return and when a pending exception is thrown. So
      // the slot is always freed and the out parameter is always assigned before control leaves.
      IntPtr realcPtr_inputProperties = Marshal.ReadIntPtr(cPtr_inputProperties);
      Marshal.FreeHGlobal(cPtr_inputProperties);
      if (realcPtr_inputProperties != IntPtr.Zero) {
        // A non-zero pointer gets an owning wrapper, so disposing the returned CVideoProperties
        // deletes the native object.
        inputProperties = new CVideoProperties(realcPtr_inputProperties, true);
        CVideoProperties.AutoUpcast(ref inputProperties);
      } else {
        inputProperties = null;
      }
    }
  }

  /// <summary>
  /// Virtual, so a subclass may intercept how the processing format is set. The base version
  /// forwards the uint unchanged.
  /// </summary>
  public virtual Result SetProcessingFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetProcessingFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetProcessingFormat() {
    uint ret = ModulePINVOKE.CAssetVideoProcessor_GetProcessingFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Output format, like processing format, is a uint passed through unchanged. Setting it returns
  /// a Result, while reading it returns the value directly.
  /// </summary>
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CAssetVideoProcessor_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern as GetInputProperties: the out parameter is null whenever the native side
  /// leaves the slot zero, including when an exception is thrown.
  /// </summary>
  public Result GetOutputProperties(out CVideoProperties outputProperties) {
    IntPtr cPtr_outputProperties = Marshal.AllocHGlobal(8);
    HandleRef refcPtr_outputProperties = new HandleRef(cPtr_outputProperties, cPtr_outputProperties);
    Marshal.WriteIntPtr(cPtr_outputProperties, (IntPtr)0);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetOutputProperties(swigCPtr, refcPtr_outputProperties), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr realcPtr_outputProperties = Marshal.ReadIntPtr(cPtr_outputProperties);
      Marshal.FreeHGlobal(cPtr_outputProperties);
      if (realcPtr_outputProperties != IntPtr.Zero) {
        outputProperties = new CVideoProperties(realcPtr_outputProperties, true);
        CVideoProperties.AutoUpcast(ref outputProperties);
      } else {
        outputProperties = null;
      }
    }
  }

  /// <summary>
  /// Width and height are passed as given. GetTargetDimensions reads both back through out
  /// parameters and also returns the native Result.
  /// </summary>
  public Result SetTargetDimensions(int width, int height) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetTargetDimensions(swigCPtr, width, height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetTargetDimensions(out int width, out int height) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetTargetDimensions(swigCPtr, out width, out height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads set the target frame rate. This one takes the two longs, the Rational64 overload
  /// takes one object, and each calls its own native entry point.
  /// </summary>
  public Result SetTargetFrameRate(long timeScale, long frameDuration) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetTargetFrameRate__SWIG_0(swigCPtr, timeScale, frameDuration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetTargetFrameRate(out long timeScale, out long frameDuration) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetTargetFrameRate__SWIG_0(swigCPtr, out timeScale, out frameDuration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTargetFrameRate(Rational64 frameRate) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetTargetFrameRate__SWIG_1(swigCPtr, Rational64.getCPtr(frameRate)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned pointer is wrapped in a new owning Rational64 without a zero check, unlike the
  /// out-parameter getters.
  /// </summary>
  public Rational64 GetTargetFrameRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CAssetVideoProcessor_GetTargetFrameRate__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The field order is an int with no getter in this class, so the value set can't be read back
  /// here.
  /// </summary>
  public Result SetTargetFieldOrder(int value) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetTargetFieldOrder(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix, primaries and transfer getters and setters move single bytes, with no Result. A
  /// native failure shows only as a thrown pending exception.
  /// </summary>
  public byte GetTargetMatrixCoefficints() {
    byte ret = ModulePINVOKE.CAssetVideoProcessor_GetTargetMatrixCoefficints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetMatrixCoefficints(byte value) {
    ModulePINVOKE.CAssetVideoProcessor_SetTargetMatrixCoefficints(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTargetColorPrimaries() {
    byte ret = ModulePINVOKE.CAssetVideoProcessor_GetTargetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetColorPrimaries(byte value) {
    ModulePINVOKE.CAssetVideoProcessor_SetTargetColorPrimaries(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTargetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CAssetVideoProcessor_GetTargetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetTransferCharacteristics(byte value) {
    ModulePINVOKE.CAssetVideoProcessor_SetTargetTransferCharacteristics(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, like SetProcessingFormat. The mode is an int, and there are two getters: one returns
  /// a Result and fills an out parameter, the other returns the mode directly.
  /// </summary>
  public virtual Result SetDeinterlacingMode(int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetDeinterlacingMode(swigCPtr, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetDeinterlacingMode(out int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetDeinterlacingMode__SWIG_0(swigCPtr, out mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDeinterlacingMode() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_GetDeinterlacingMode__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The crop rectangle is passed by native pointer. Clean aperture and gutter below follow the
  /// same set-and-get pattern.
  /// </summary>
  public Result SetCrop(Rectangle32 crop) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetCrop(swigCPtr, Rectangle32.getCPtr(crop)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's Rectangle32 by native pointer and returns only the Result. The
  /// parameterless overload instead returns a new owning Rectangle32 built from a pointer the
  /// native side returns.
  /// </summary>
  public Result GetCrop(Rectangle32 crop) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetCrop__SWIG_0(swigCPtr, Rectangle32.getCPtr(crop)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rectangle32 GetCrop() {
    Rectangle32 ret = new Rectangle32(ModulePINVOKE.CAssetVideoProcessor_GetCrop__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Angle and both flip flags are passed together. The two-value reads come back through
  /// GetRotation's out parameters.
  /// </summary>
  public Result SetRotation(int angle, bool flipH, bool flipV) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetRotation(swigCPtr, angle, flipH, flipV), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetRotation(out int angle, out bool flipH, out bool flipV) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetRotation__SWIG_0(swigCPtr, out angle, out flipH, out flipV), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overload above, this one returns a single float from a separate native entry point.
  /// </summary>
  public float GetRotation() {
    float ret = ModulePINVOKE.CAssetVideoProcessor_GetRotation__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These mode values are read from the native side once, when the class's static fields are
  /// initialized, not fixed at compile time. They are readonly fields, not const, so they cannot be
  /// used as switch case labels.
  /// </summary>
  public static readonly int Deinterlace_None = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_None_get();
  public static readonly int Deinterlace = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_get();
  public static readonly int Deinterlace_DoubleRate = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_DoubleRate_get();
  public static readonly int Detelecine_3232 = (int)ModulePINVOKE.CAssetVideoProcessor_Detelecine_3232_get();
  public static readonly int Detelecine_3322 = (int)ModulePINVOKE.CAssetVideoProcessor_Detelecine_3322_get();
  public static readonly int Detelecine_2224 = (int)ModulePINVOKE.CAssetVideoProcessor_Detelecine_2224_get();
  public static readonly int Detelecine_2_23 = (int)ModulePINVOKE.CAssetVideoProcessor_Detelecine_2_23_get();
  public static readonly int Interpolate = (int)ModulePINVOKE.CAssetVideoProcessor_Interpolate_get();
  public static readonly int Deinterlace_Field1 = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_Field1_get();
  public static readonly int Deinterlace_Field2 = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_Field2_get();
  public static readonly int Deinterlace_SplitFields = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_SplitFields_get();
  public static readonly int Deinterlace_DoubleRate_Weston3 = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_DoubleRate_Weston3_get();
  public static readonly int Deinterlace_DoubleRate_Weston5 = (int)ModulePINVOKE.CAssetVideoProcessor_Deinterlace_DoubleRate_Weston5_get();
  /// <summary>
  /// The color argument is an opaque native double pointer wrapper, passed through getCPtr
  /// unchanged alongside the int mode.
  /// </summary>
  public Result SetResizeMode(int mode, SWIGTYPE_p_double color) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetResizeMode(swigCPtr, mode, SWIGTYPE_p_double.getCPtr(color)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode comes back through the out parameter, while color goes in as a pointer like the
  /// setter's, not as an out value.
  /// </summary>
  public Result GetResizeMode(out int mode, SWIGTYPE_p_double color) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetResizeMode__SWIG_0(swigCPtr, out mode, SWIGTYPE_p_double.getCPtr(color)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetResizeMode() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_GetResizeMode__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other mode fields, these are fetched from native code at type initialization.
  /// </summary>
  public static readonly int ResizeMode_WindowBox = (int)ModulePINVOKE.CAssetVideoProcessor_ResizeMode_WindowBox_get();
  public static readonly int ResizeMode_LetterBox = (int)ModulePINVOKE.CAssetVideoProcessor_ResizeMode_LetterBox_get();
  public static readonly int ResizeMode_Fill = (int)ModulePINVOKE.CAssetVideoProcessor_ResizeMode_Fill_get();
  public static readonly int ResizeMode_Stretch = (int)ModulePINVOKE.CAssetVideoProcessor_ResizeMode_Stretch_get();
  public Result SetCleanAperture(Rectangle32 aperture) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetCleanAperture(swigCPtr, Rectangle32.getCPtr(aperture)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCleanAperture(Rectangle32 aperture) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetCleanAperture__SWIG_0(swigCPtr, Rectangle32.getCPtr(aperture)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rectangle32 GetCleanAperture() {
    Rectangle32 ret = new Rectangle32(ModulePINVOKE.CAssetVideoProcessor_GetCleanAperture__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetGutter(Rectangle32 gutter) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetGutter(swigCPtr, Rectangle32.getCPtr(gutter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetGutter(Rectangle32 gutter) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetGutter__SWIG_0(swigCPtr, Rectangle32.getCPtr(gutter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rectangle32 GetGutter() {
    Rectangle32 ret = new Rectangle32(ModulePINVOKE.CAssetVideoProcessor_GetGutter__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Preview dimensions have their own setter and getter, separate from the target dimensions, with
  /// the same out-parameter shape.
  /// </summary>
  public Result SetPreviewDimensions(int width, int height) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetPreviewDimensions(swigCPtr, width, height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPreviewDimensions(out int width, out int height) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetPreviewDimensions(swigCPtr, out width, out height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The watermark sample and its properties go by native pointer. The alpha and scale floats are
  /// passed unchanged, with no range check here.
  /// </summary>
  public Result SetWatermarkSample(CVideoSample watermark, CVideoProperties sampleProps, float alpha_value, float scale) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetWatermarkSample(swigCPtr, CVideoSample.getCPtr(watermark), CVideoProperties.getCPtr(sampleProps), alpha_value, scale), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the subtitle properties by native pointer, and a null wrapper becomes a null pointer.
  /// </summary>
  public Result SetSubtitleProperties(CSubtitleProperties subtitleProperties) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetSubtitleProperties(swigCPtr, CSubtitleProperties.getCPtr(subtitleProperties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reinterlacing mode is an int, read back through an out parameter by GetReinterlacingMode.
  /// </summary>
  public Result SetReinterlacingMode(int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetReinterlacingMode(swigCPtr, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetReinterlacingMode(out int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetReinterlacingMode(swigCPtr, out mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly int Reinterlace_None = (int)ModulePINVOKE.CAssetVideoProcessor_Reinterlace_None_get();
  public static readonly int Reinterlace = (int)ModulePINVOKE.CAssetVideoProcessor_Reinterlace_get();
  public static readonly int Reinterlace_HalfRate = (int)ModulePINVOKE.CAssetVideoProcessor_Reinterlace_HalfRate_get();
  /// <summary>
  /// The processing mode is an int set and read like the reinterlacing mode. The Processing_ fields
  /// below are also read from native code at type initialization.
  /// </summary>
  public Result SetProcessingMode(int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetProcessingMode(swigCPtr, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProcessingMode(out int mode) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetProcessingMode(swigCPtr, out mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly int Processing_Preview = (int)ModulePINVOKE.CAssetVideoProcessor_Processing_Preview_get();
  public static readonly int Processing_Preview_CoreImage = (int)ModulePINVOKE.CAssetVideoProcessor_Processing_Preview_CoreImage_get();
  public static readonly int Processing_Program = (int)ModulePINVOKE.CAssetVideoProcessor_Processing_Program_get();
  /// <summary>
  /// Virtual, so subclasses may intercept it. The graphics context goes by native pointer.
  /// </summary>
  public virtual Result SetGraphicsContext(CGraphicsContext gc) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(gc)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly int ModifyDoubleRate_Field1 = (int)ModulePINVOKE.CAssetVideoProcessor_ModifyDoubleRate_Field1_get();
  public static readonly int ModifyDoubleRate_Field2 = (int)ModulePINVOKE.CAssetVideoProcessor_ModifyDoubleRate_Field2_get();
  /// <summary>
  /// Begin, Flush and End each forward one call and return the native Result. This wrapper checks
  /// no processing state before forwarding.
  /// </summary>
  public Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Flush() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two virtual overloads: this one also passes a subtitle sample, the other passes only the video
  /// sample. Each uses a separate native entry point.
  /// </summary>
  public virtual Result AddSourceSample(CVideoSample sample, CSubtitleSample subtitleSample) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_AddSourceSample__SWIG_0(swigCPtr, CVideoSample.getCPtr(sample), CSubtitleSample.getCPtr(subtitleSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddSourceSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_AddSourceSample__SWIG_1(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns the native Result; nothing is tracked on the managed side.
  /// </summary>
  public Result AddDiscontinuity() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_AddDiscontinuity(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count comes straight from the native side and is not cached, so each call asks again.
  /// </summary>
  public int TargetSampleCount() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_TargetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same zeroed-slot pattern as GetInputProperties. A returned sample is wrapped as an owning
  /// CVideoSample, and a zero slot gives null.
  /// </summary>
  public Result GetTargetSample(out CVideoSample sample) {
    IntPtr cPtr_sample = Marshal.AllocHGlobal(8);
    HandleRef refcPtr_sample = new HandleRef(cPtr_sample, cPtr_sample);
    Marshal.WriteIntPtr(cPtr_sample, (IntPtr)0);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoProcessor_GetTargetSample(swigCPtr, refcPtr_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr realcPtr_sample = Marshal.ReadIntPtr(cPtr_sample);
      Marshal.FreeHGlobal(cPtr_sample);
      if (realcPtr_sample != IntPtr.Zero) {
        sample = new CVideoSample(realcPtr_sample, true);
        CVideoSample.AutoUpcast(ref sample);
      } else {
        sample = null;
      }
    }
  }

  /// <summary>
  /// Virtual query forwarded as is. The base version adds no managed logic.
  /// </summary>
  public virtual bool IsInPassthroughMode() {
    bool ret = ModulePINVOKE.CAssetVideoProcessor_IsInPassthroughMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the steps as a raw int rather than ProcessingSteps, so callers cast or mask against
  /// the enum values above.
  /// </summary>
  public virtual int GetProcessingSteps() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_GetProcessingSteps(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static: it takes two samples and no processor pointer, so it needs no instance.
  /// </summary>
  public static void CopyMetadata_NotUsed(CVideoSample inputSample, CVideoSample outputSample) {
    ModulePINVOKE.CAssetVideoProcessor_CopyMetadata_NotUsed(CVideoSample.getCPtr(inputSample), CVideoSample.getCPtr(outputSample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing. A native failure shows only as a thrown pending exception.
  /// </summary>
  public void RateConvert(CVideoSample sample) {
    ModulePINVOKE.CAssetVideoProcessor_RateConvert(swigCPtr, CVideoSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type code is a uint from the native side. IsType below tests a given code against this
  /// object.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetVideoProcessor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetVideoProcessor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode. Calls through an
  /// object-typed reference, such as a dictionary key lookup, still use object.GetHashCode and
  /// never reach the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString rather than overriding it, and returns a CString. String formatting
  /// through an object reference does not reach this method. A zero native pointer gives null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoProcessor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward to the native object and are separate from Dispose, which deletes
  /// only when this wrapper owns the pointer.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetVideoProcessor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetVideoProcessor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read fresh from the native object on each call.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetVideoProcessor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
