/*
 * Wraps a native video configuration object for .NET: each method forwards the stored native
 * handle through ModulePINVOKE, then rethrows any exception the native side left pending in
 * SWIGPendingException. Most members come as trios for one field of the configuration: an
 * Is...Specified test, a getter and a setter. Matches, GetMismatchedFields, Qualify and the
 * specified-field queries compare or combine two configurations. The wrapper's only state is the
 * native handle and an ownership flag. The public constructors create native objects that the
 * wrapper deletes on Dispose or finalization, whereas Create and Qualify return wrappers that
 * never delete their pointer.
 */
namespace Obratia.Dib {

/// <summary>
/// Implements CObject, whose GetInterfaceCPtr member it provides explicitly, and IDisposable for
/// deterministic release of an owned native object.
/// </summary>
public class CVideoConfiguration : CObject, global::System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper in a HandleRef, so the wrapper stays reachable while a
  /// P/Invoke call that receives it is running and the finalizer can't delete the native object
  /// mid-call. Reset to a zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once. It is protected, so derived classes can read or change
  /// ownership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without creating anything; cMemoryOwn decides whether
  /// Dispose later deletes it. Passing a zero pointer yields a wrapper whose Dispose does nothing.
  /// </summary>
  public CVideoConfiguration(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// C# throwing NullReferenceException. A disposed wrapper also yields a zero handle here, because
  /// Dispose zeroes swigCPtr.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CVideoConfiguration obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization. It still
  /// deletes an owned native object.
  /// </summary>
  ~CVideoConfiguration() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the handle is already zero, so finalizing would do nothing;
    // suppressing it removes the object from the finalization queue.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted: explicit disposal and finalization free the native object
  /// the same way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serialises concurrent Dispose calls, so only one of them sees the non-zero handle and
    // performs the delete.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the native delete, so even if that call throws, no later
          // Dispose tries to delete a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoConfiguration(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls do nothing, and getCPtr returns a zero
        // handle for this wrapper. Any method called afterwards passes a null pointer to native
        // code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for this object's pointer as seen through CObject. It passes the raw handle
    // rather than the HandleRef. The returned HandleRef is tied to this wrapper but carries no
    // ownership. The attribute above hides the member from editor completion.
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoConfiguration_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Native code builds the configuration from properties, and a null properties is sent as a null
  /// pointer. A zero result becomes null. The wrapper is created with ownership false, so disposing
  /// it never deletes the native object.
  /// </summary>
  public static CVideoConfiguration Create(CVideoProperties properties) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoConfiguration_Create(CVideoProperties.getCPtr(properties));
    CVideoConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoConfiguration(cPtr, false);
    // The wrapper is built before this check, so when an exception is pending it is simply
    // discarded. Because it never owned the pointer, discarding it frees nothing.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code for a new object built from configuration, and this wrapper owns it. The
  /// chained constructor has already stored the pointer and set ownership before the
  /// pending-exception check runs.
  /// </summary>
  public CVideoConfiguration(CVideoConfiguration configuration) : this(ModulePINVOKE.new_CVideoConfiguration__SWIG_0(CVideoConfiguration.getCPtr(configuration)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native configuration with no arguments, owned and later deleted by this wrapper.
  /// </summary>
  public CVideoConfiguration() : this(ModulePINVOKE.new_CVideoConfiguration__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned native object from the opaque pointer wrapper named in the parameter type,
  /// which is converted to a raw handle through its own getCPtr.
  /// </summary>
  public CVideoConfiguration(SWIGTYPE_p_Obratia__Dib__VideoConfiguration configuration) : this(ModulePINVOKE.new_CVideoConfiguration__SWIG_2(SWIGTYPE_p_Obratia__Dib__VideoConfiguration.getCPtr(configuration)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The hash comes from the native object, not from this wrapper's identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison runs entirely in native code; a null qualified is sent as a null pointer rather
  /// than rejected here.
  /// </summary>
  public bool Matches(CVideoConfiguration qualified) {
    bool ret = ModulePINVOKE.CVideoConfiguration_Matches(swigCPtr, CVideoConfiguration.getCPtr(qualified));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMismatchedFields(CVideoConfiguration qualified) {
    // The unsigned native result is returned unchanged, and its bits are not interpreted on the C#
    // side.
    uint ret = ModulePINVOKE.CVideoConfiguration_GetMismatchedFields(swigCPtr, CVideoConfiguration.getCPtr(qualified));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSpecifiedFields() {
    // Like GetMismatchedFields, this returns the native unsigned value as is, but it takes no
    // second configuration.
    uint ret = ModulePINVOKE.CVideoConfiguration_GetSpecifiedFields(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, or null when native code returns a zero pointer. Disposing the
  /// result never frees the native object it refers to.
  /// </summary>
  public CVideoConfiguration Qualify(CVideoConfiguration qualified) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoConfiguration_Qualify(swigCPtr, CVideoConfiguration.getCPtr(qualified));
    CVideoConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoConfiguration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsQualified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsQualified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The field accessors that follow share one pattern. The getters perform no specified check of
  /// their own, so a caller that must tell an unset field from a set one calls the matching
  /// Is...Specified first.
  /// </summary>
  public bool IsFormatSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsFormatSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format is returned as an unsigned 32-bit code, unlike the other scalar fields, which use
  /// int or long.
  /// </summary>
  public uint GetFormat() {
    uint ret = ModulePINVOKE.CVideoConfiguration_GetFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormat(uint format) {
    // No value is checked on the C# side. A rejection, if native code makes one, can only arrive
    // as the pending exception rethrown on the next line.
    ModulePINVOKE.CVideoConfiguration_SetFormat(swigCPtr, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsBitDepthSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsBitDepthSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitDepth() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every scalar setter here, this forwards the int unchanged and relies on the
  /// pending-exception check for any error.
  /// </summary>
  public void SetBitDepth(int bit_depth) {
    ModulePINVOKE.CVideoConfiguration_SetBitDepth(swigCPtr, bit_depth);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSubsamplingSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsSubsamplingSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubsampling() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetSubsampling(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSubsampling(int subsampling) {
    ModulePINVOKE.CVideoConfiguration_SetSubsampling(swigCPtr, subsampling);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsChromaSitingSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsChromaSitingSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChromaSiting() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetChromaSiting(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChromaSiting(int chroma_siting) {
    ModulePINVOKE.CVideoConfiguration_SetChromaSiting(swigCPtr, chroma_siting);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height are separate fields, each with its own specified flag, so one can be set
  /// while the other stays unspecified.
  /// </summary>
  public bool IsWidthSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsWidthSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetWidth() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(int width) {
    ModulePINVOKE.CVideoConfiguration_SetWidth(swigCPtr, width);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsHeightSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsHeightSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeight() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(int height) {
    ModulePINVOKE.CVideoConfiguration_SetHeight(swigCPtr, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsFieldOrderSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsFieldOrderSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFieldOrder() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetFieldOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFieldOrder(int field_order) {
    ModulePINVOKE.CVideoConfiguration_SetFieldOrder(swigCPtr, field_order);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsAlphaChannelSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsAlphaChannelSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAlphaChannel() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetAlphaChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlphaChannel(int alpha_channel) {
    ModulePINVOKE.CVideoConfiguration_SetAlphaChannel(swigCPtr, alpha_channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsFrameRateSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsFrameRateSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational64 GetFrameRate() {
    // The native result is wrapped with ownership true, so the caller's Rational64 frees it when
    // disposed, independently of this configuration. There is no zero-pointer check before
    // wrapping.
    Rational64 ret = new Rational64(ModulePINVOKE.CVideoConfiguration_GetFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameRate(Rational64 frame_rate) {
    // A null frame_rate is sent as a null pointer. The C# side does not change the argument
    // wrapper's ownership, so the caller still disposes it.
    ModulePINVOKE.CVideoConfiguration_SetFrameRate(swigCPtr, Rational64.getCPtr(frame_rate));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTimeScaleSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsTimeScaleSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Time scale and frame duration are 64-bit, unlike the 32-bit int fields.
  /// </summary>
  public long GetTimeScale() {
    long ret = ModulePINVOKE.CVideoConfiguration_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(long time_scale) {
    ModulePINVOKE.CVideoConfiguration_SetTimeScale(swigCPtr, time_scale);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsFrameDurationSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsFrameDurationSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CVideoConfiguration_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameDuration(long frame_duration) {
    ModulePINVOKE.CVideoConfiguration_SetFrameDuration(swigCPtr, frame_duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsVideoRangeSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsVideoRangeSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVideoRange() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetVideoRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVideoRange(int video_range) {
    ModulePINVOKE.CVideoConfiguration_SetVideoRange(swigCPtr, video_range);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsMatrixCoefficientsSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsMatrixCoefficientsSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMatrixCoefficients() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficients(int matrix_coefficients) {
    ModulePINVOKE.CVideoConfiguration_SetMatrixCoefficients(swigCPtr, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsColorPrimariesSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsColorPrimariesSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetColorPrimaries() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColorPrimaries(int color_primaries) {
    ModulePINVOKE.CVideoConfiguration_SetColorPrimaries(swigCPtr, color_primaries);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTransferCharacteristicsSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsTransferCharacteristicsSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTransferCharacteristics() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(int transfer_characteristics) {
    ModulePINVOKE.CVideoConfiguration_SetTransferCharacteristics(swigCPtr, transfer_characteristics);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsReferenceLevelSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsReferenceLevelSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Range32f GetReferenceLevels() {
    // Returns a new owning Range32f wrapper around the native result, so disposing it is the
    // caller's responsibility.
    Range32f ret = new Range32f(ModulePINVOKE.CVideoConfiguration_GetReferenceLevels(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferenceLevels(Range32f reference_levels) {
    ModulePINVOKE.CVideoConfiguration_SetReferenceLevels(swigCPtr, Range32f.getCPtr(reference_levels));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPixelAspectRatioSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsPixelAspectRatioSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The combined pixel aspect ratio is a Rational32, while the horizontal and vertical parts below
  /// are plain ints with their own specified flags.
  /// </summary>
  public Rational32 GetPixelAspectRatio() {
    Rational32 ret = new Rational32(ModulePINVOKE.CVideoConfiguration_GetPixelAspectRatio(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPixelAspectRatio(Rational32 pixel_aspect_ratio) {
    ModulePINVOKE.CVideoConfiguration_SetPixelAspectRatio(swigCPtr, Rational32.getCPtr(pixel_aspect_ratio));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsHorizontalPixelAspectRatioSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsHorizontalPixelAspectRatioSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHorizontalPixelAspectRatio() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetHorizontalPixelAspectRatio(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHorizontalPixelAspectRatio(int horizontal_pixel_aspect_ratio) {
    ModulePINVOKE.CVideoConfiguration_SetHorizontalPixelAspectRatio(swigCPtr, horizontal_pixel_aspect_ratio);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsVerticalPixelAspectRatioSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsVerticalPixelAspectRatioSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVerticalPixelAspectRatio() {
    int ret = ModulePINVOKE.CVideoConfiguration_GetVerticalPixelAspectRatio(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalPixelAspectRatio(int vertical_pixel_aspect_ratio) {
    ModulePINVOKE.CVideoConfiguration_SetVerticalPixelAspectRatio(swigCPtr, vertical_pixel_aspect_ratio);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsVideoRangeExtensionSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsVideoRangeExtensionSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorRange GetVideoRangeExtension() {
    // Extension getters return wrappers that own their native result, with no null check, the same
    // as GetFrameRate.
    ColorRange ret = new ColorRange(ModulePINVOKE.CVideoConfiguration_GetVideoRangeExtension(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVideoRangeExtension(ColorRange video_range_extension) {
    ModulePINVOKE.CVideoConfiguration_SetVideoRangeExtension(swigCPtr, ColorRange.getCPtr(video_range_extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsMatrixCoefficientsExtensionSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsMatrixCoefficientsExtensionSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorMatrix GetMatrixCoefficientsExtension() {
    // Both this and GetColorPrimariesExtension return a ColorMatrix wrapper, so the wrapper type
    // alone does not tell which field a value came from.
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.CVideoConfiguration_GetMatrixCoefficientsExtension(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficientsExtension(ColorMatrix matrix_coefficients_extension) {
    ModulePINVOKE.CVideoConfiguration_SetMatrixCoefficientsExtension(swigCPtr, ColorMatrix.getCPtr(matrix_coefficients_extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsColorPrimariesExtensionSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsColorPrimariesExtensionSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorMatrix GetColorPrimariesExtension() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.CVideoConfiguration_GetColorPrimariesExtension(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColorPrimariesExtension(ColorMatrix color_primaries_extension) {
    ModulePINVOKE.CVideoConfiguration_SetColorPrimariesExtension(swigCPtr, ColorMatrix.getCPtr(color_primaries_extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTransferCharacteristicsExtensionSpecified() {
    bool ret = ModulePINVOKE.CVideoConfiguration_IsTransferCharacteristicsExtensionSpecified(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TransferCharacteristics GetTransferCharacteristicsExtension() {
    // Each call produces a separate owning TransferCharacteristics wrapper, so repeated calls each
    // need their own disposal.
    TransferCharacteristics ret = new TransferCharacteristics(ModulePINVOKE.CVideoConfiguration_GetTransferCharacteristicsExtension(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristicsExtension(TransferCharacteristics transfer_characteristics_extension) {
    // Passing null sends a null pointer, and any handling of that case is left to native code.
    ModulePINVOKE.CVideoConfiguration_SetTransferCharacteristicsExtension(swigCPtr, TransferCharacteristics.getCPtr(transfer_characteristics_extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    // Returns the native object's type code, which can be compared with the static Type field.
    uint ret = ModulePINVOKE.CVideoConfiguration_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    // Tests the type code in native code. The method is virtual, so a derived wrapper can replace
    // the test.
    bool ret = ModulePINVOKE.CVideoConfiguration_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides object.ToString, so a caller holding this wrapper as object gets the
  /// default .NET string, not this CString. A zero native pointer gives null; otherwise the CString
  /// owns its native string.
  /// </summary>
  new virtual public CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoConfiguration_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast takes ret by reference, so it may change which wrapper ret refers to before the
    // value is returned.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire and Release only forward to native code. Dispose never consults GetReferences and
    // deletes whenever swigCMemOwn is set.
    ModulePINVOKE.CVideoConfiguration_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoConfiguration_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    // Returns the native count as an int; nothing on the C# side acts on it.
    int ret = ModulePINVOKE.CVideoConfiguration_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialised, so every comparison against Type
  /// uses the same value.
  /// </summary>
  public static readonly int Type = ModulePINVOKE.CVideoConfiguration_Type_get();
}
}
