/*
 * Wraps a native audio-properties object so managed code can read and change its sample rate,
 * channel count, per-channel label, program, content and coding, and its sample, frame and packet
 * sizes, and can serialize it through native binary readers and writers. Each member passes the
 * held native pointer to a ModulePINVOKE entry point and then checks for a pending native
 * exception, rethrowing it as a managed one before any value is returned. The nested
 * ChannelAssignment and ChannelLayout classes wrap native records whose fields are read and
 * written the same way. A per-wrapper ownership flag decides whether Dispose deletes the native
 * object or only forgets the pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two views of one native object: the base class gets the pointer converted by
/// CAudioProperties_SWIGUpcast, while this class keeps the unconverted pointer for the
/// audio-specific calls.
/// </summary>
public class CAudioProperties : CMediaProperties {
  /// <summary>
  /// The HandleRef ties the wrapper to the pointer, so the wrapper stays reachable for the duration
  /// of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base constructor, which holds the ownership flag that Dispose below
  /// reads and clears.
  /// </summary>
  public CAudioProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so native calls can receive a null object without a
  /// separate code path.
  /// </summary>
  public static HandleRef getCPtr(CAudioProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock, together with zeroing the pointer, makes a repeated Dispose skip the delete: the
  /// second caller finds a zero handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited flag is cleared before the native delete, so it already reads false when
          // base.Dispose runs at the end.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioProperties(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so later calls
        // through it pass a zero pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was deleted here, so the base class always gets to release
      // its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has an empty body, so Upcast returns the object exactly as constructed.
  /// </summary>
  public static void AutoUpcast(ref CAudioProperties dibObject) {
  }

  /// <summary>
  /// Returns null for null input; otherwise builds an owning audio wrapper around the interface
  /// pointer of the given object.
  /// </summary>
  public static CAudioProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire is called on the source before the new wrapper is created with ownership set to
    // true, pairing that acquisition with the owning wrapper.
    dibObject.Acquire();
    CAudioProperties newObj = new CAudioProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref newObj);
    return newObj;
  }

  /// <summary>
  /// Computed by Module.DebugProperties.Create on every access; nothing is cached in this class.
  /// </summary>
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Every static readonly value below is fetched from native code once, during type
  /// initialization, so these are runtime values rather than compile-time constants and cannot be
  /// used in switch case labels.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioProperties_Type_get();
  public static readonly int MaximumChannels = ModulePINVOKE.CAudioProperties_MaximumChannels_get();
  public static readonly int Unused = ModulePINVOKE.CAudioProperties_Unused_get();
  public static readonly int Unknown = ModulePINVOKE.CAudioProperties_Unknown_get();
  /// <summary>
  /// Int values of the same type as the label argument of SetChannelLabel, GetChannelLabel and
  /// GetSpeakerIdentifier.
  /// </summary>
  public static readonly int Left = ModulePINVOKE.CAudioProperties_Left_get();
  public static readonly int Right = ModulePINVOKE.CAudioProperties_Right_get();
  public static readonly int Center = ModulePINVOKE.CAudioProperties_Center_get();
  public static readonly int LowFrequencyEffects = ModulePINVOKE.CAudioProperties_LowFrequencyEffects_get();
  public static readonly int LFE = ModulePINVOKE.CAudioProperties_LFE_get();
  public static readonly int LeftBack = ModulePINVOKE.CAudioProperties_LeftBack_get();
  public static readonly int LeftSurround = ModulePINVOKE.CAudioProperties_LeftSurround_get();
  public static readonly int RightBack = ModulePINVOKE.CAudioProperties_RightBack_get();
  public static readonly int RightSurround = ModulePINVOKE.CAudioProperties_RightSurround_get();
  public static readonly int LeftCenter = ModulePINVOKE.CAudioProperties_LeftCenter_get();
  public static readonly int RightCenter = ModulePINVOKE.CAudioProperties_RightCenter_get();
  public static readonly int CenterBack = ModulePINVOKE.CAudioProperties_CenterBack_get();
  public static readonly int CenterSurround = ModulePINVOKE.CAudioProperties_CenterSurround_get();
  public static readonly int LeftSide = ModulePINVOKE.CAudioProperties_LeftSide_get();
  public static readonly int LeftSurroundDirect = ModulePINVOKE.CAudioProperties_LeftSurroundDirect_get();
  public static readonly int RightSide = ModulePINVOKE.CAudioProperties_RightSide_get();
  public static readonly int RightSurroundDirect = ModulePINVOKE.CAudioProperties_RightSurroundDirect_get();
  public static readonly int TopCenter = ModulePINVOKE.CAudioProperties_TopCenter_get();
  public static readonly int TopCenterSurround = ModulePINVOKE.CAudioProperties_TopCenterSurround_get();
  public static readonly int TopFrontLeft = ModulePINVOKE.CAudioProperties_TopFrontLeft_get();
  public static readonly int TopFrontCenter = ModulePINVOKE.CAudioProperties_TopFrontCenter_get();
  public static readonly int TopFrontRight = ModulePINVOKE.CAudioProperties_TopFrontRight_get();
  public static readonly int TopBackLeft = ModulePINVOKE.CAudioProperties_TopBackLeft_get();
  public static readonly int TopBackCenter = ModulePINVOKE.CAudioProperties_TopBackCenter_get();
  public static readonly int TopBackRight = ModulePINVOKE.CAudioProperties_TopBackRight_get();
  public static readonly int TopSideLeft = ModulePINVOKE.CAudioProperties_TopSideLeft_get();
  public static readonly int TopSideRight = ModulePINVOKE.CAudioProperties_TopSideRight_get();
  public static readonly int BottomFrontLeft = ModulePINVOKE.CAudioProperties_BottomFrontLeft_get();
  public static readonly int BottomFrontRight = ModulePINVOKE.CAudioProperties_BottomFrontRight_get();
  public static readonly int BottomFrontCenter = ModulePINVOKE.CAudioProperties_BottomFrontCenter_get();
  public static readonly int BottomBackCenter = ModulePINVOKE.CAudioProperties_BottomBackCenter_get();
  public static readonly int LeftWide = ModulePINVOKE.CAudioProperties_LeftWide_get();
  public static readonly int RightWide = ModulePINVOKE.CAudioProperties_RightWide_get();
  public static readonly int LFE2 = ModulePINVOKE.CAudioProperties_LFE2_get();
  public static readonly int LeftRearSurround = ModulePINVOKE.CAudioProperties_LeftRearSurround_get();
  public static readonly int RightRearSurround = ModulePINVOKE.CAudioProperties_RightRearSurround_get();
  public static readonly int LeftTotal = ModulePINVOKE.CAudioProperties_LeftTotal_get();
  public static readonly int RightTotal = ModulePINVOKE.CAudioProperties_RightTotal_get();
  public static readonly int LeftSurroundTotal = ModulePINVOKE.CAudioProperties_LeftSurroundTotal_get();
  public static readonly int RightSurroundTotal = ModulePINVOKE.CAudioProperties_RightSurroundTotal_get();
  public static readonly int Mono = ModulePINVOKE.CAudioProperties_Mono_get();
  public static readonly int Object = ModulePINVOKE.CAudioProperties_Object_get();
  /// <summary>
  /// Twenty-four numbered values, Discrete0 through Discrete23, each read through its own native
  /// getter.
  /// </summary>
  public static readonly int Discrete0 = ModulePINVOKE.CAudioProperties_Discrete0_get();
  public static readonly int Discrete1 = ModulePINVOKE.CAudioProperties_Discrete1_get();
  public static readonly int Discrete2 = ModulePINVOKE.CAudioProperties_Discrete2_get();
  public static readonly int Discrete3 = ModulePINVOKE.CAudioProperties_Discrete3_get();
  public static readonly int Discrete4 = ModulePINVOKE.CAudioProperties_Discrete4_get();
  public static readonly int Discrete5 = ModulePINVOKE.CAudioProperties_Discrete5_get();
  public static readonly int Discrete6 = ModulePINVOKE.CAudioProperties_Discrete6_get();
  public static readonly int Discrete7 = ModulePINVOKE.CAudioProperties_Discrete7_get();
  public static readonly int Discrete8 = ModulePINVOKE.CAudioProperties_Discrete8_get();
  public static readonly int Discrete9 = ModulePINVOKE.CAudioProperties_Discrete9_get();
  public static readonly int Discrete10 = ModulePINVOKE.CAudioProperties_Discrete10_get();
  public static readonly int Discrete11 = ModulePINVOKE.CAudioProperties_Discrete11_get();
  public static readonly int Discrete12 = ModulePINVOKE.CAudioProperties_Discrete12_get();
  public static readonly int Discrete13 = ModulePINVOKE.CAudioProperties_Discrete13_get();
  public static readonly int Discrete14 = ModulePINVOKE.CAudioProperties_Discrete14_get();
  public static readonly int Discrete15 = ModulePINVOKE.CAudioProperties_Discrete15_get();
  public static readonly int Discrete16 = ModulePINVOKE.CAudioProperties_Discrete16_get();
  public static readonly int Discrete17 = ModulePINVOKE.CAudioProperties_Discrete17_get();
  public static readonly int Discrete18 = ModulePINVOKE.CAudioProperties_Discrete18_get();
  public static readonly int Discrete19 = ModulePINVOKE.CAudioProperties_Discrete19_get();
  public static readonly int Discrete20 = ModulePINVOKE.CAudioProperties_Discrete20_get();
  public static readonly int Discrete21 = ModulePINVOKE.CAudioProperties_Discrete21_get();
  public static readonly int Discrete22 = ModulePINVOKE.CAudioProperties_Discrete22_get();
  public static readonly int Discrete23 = ModulePINVOKE.CAudioProperties_Discrete23_get();
  /// <summary>
  /// Int values of the same type as the content argument of SetChannelContent and GetContentType.
  /// </summary>
  public static readonly int Commentary = ModulePINVOKE.CAudioProperties_Commentary_get();
  public static readonly int CompleteMix = ModulePINVOKE.CAudioProperties_CompleteMix_get();
  public static readonly int Dialog = ModulePINVOKE.CAudioProperties_Dialog_get();
  public static readonly int Effects = ModulePINVOKE.CAudioProperties_Effects_get();
  public static readonly int HearingImpaired = ModulePINVOKE.CAudioProperties_HearingImpaired_get();
  public static readonly int InternationalSound = ModulePINVOKE.CAudioProperties_InternationalSound_get();
  public static readonly int Music = ModulePINVOKE.CAudioProperties_Music_get();
  public static readonly int CleanEffects = ModulePINVOKE.CAudioProperties_CleanEffects_get();
  public static readonly int SecondaryAudioProgram = ModulePINVOKE.CAudioProperties_SecondaryAudioProgram_get();
  public static readonly int VisuallyImpaired = ModulePINVOKE.CAudioProperties_VisuallyImpaired_get();
  /// <summary>
  /// Uint values, the same type as ChannelLayout.standard and the standard argument of
  /// GetChannelLayout.
  /// </summary>
  public static readonly uint R48 = ModulePINVOKE.CAudioProperties_R48_get();
  public static readonly uint R123 = ModulePINVOKE.CAudioProperties_R123_get();
  public static readonly uint ST2035 = ModulePINVOKE.CAudioProperties_ST2035_get();
  /// <summary>
  /// Wraps a native record holding one channel's label, program and content, and follows the same
  /// ownership and disposal rules as the outer class.
  /// </summary>
  public class ChannelAssignment : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native record; the assignment getter of
    /// ChannelLayout sets it to false.
    /// </summary>
    protected bool swigCMemOwn;

    public ChannelAssignment(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ChannelAssignment obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer covers wrappers that were never disposed; Dispose(true) suppresses it so the
    /// native record is not released twice.
    /// </summary>
    ~ChannelAssignment() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Holds the lock so that an explicit Dispose and a finalizer-driven call can't both pass the
    /// zero-handle check and delete the same record.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioProperties_ChannelAssignment(swigCPtr);
          }
          // Zeroing happens for non-owning wrappers too, so a disposed view stops pointing at
          // memory that belongs to another object.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Reads and writes the native field directly; no copy is kept on the managed side.
    /// </summary>
    public int label {
      set {
        ModulePINVOKE.CAudioProperties_ChannelAssignment_label_set(swigCPtr, value);
// The native side records an error instead of throwing across the boundary; this check turns it
// into a managed exception after the call returns.
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CAudioProperties_ChannelAssignment_label_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int program {
      set {
        ModulePINVOKE.CAudioProperties_ChannelAssignment_program_set(swigCPtr, value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CAudioProperties_ChannelAssignment_program_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Stored as uint here, while the per-channel content accessors on the outer class use int.
    /// </summary>
    public uint content {
      set {
        ModulePINVOKE.CAudioProperties_ChannelAssignment_content_set(swigCPtr, value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CAudioProperties_ChannelAssignment_content_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a fresh native record and owns it, so disposing this wrapper deletes that record.
    /// </summary>
    public ChannelAssignment() : this(ModulePINVOKE.new_CAudioProperties_ChannelAssignment(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps a native record pairing a standard and identifier with a channel count and an assignment
  /// record.
  /// </summary>
  public class ChannelLayout : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public ChannelLayout(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ChannelLayout obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ChannelLayout() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioProperties_ChannelLayout(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public uint standard {
      set {
        ModulePINVOKE.CAudioProperties_ChannelLayout_standard_set(swigCPtr, value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CAudioProperties_ChannelLayout_standard_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public uint identifier {
      set {
        ModulePINVOKE.CAudioProperties_ChannelLayout_identifier_set(swigCPtr, value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CAudioProperties_ChannelLayout_identifier_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The count is read and written on its own; nothing here keeps it consistent with the
    /// assignment record.
    /// </summary>
    public int channels {
      set {
        ModulePINVOKE.CAudioProperties_ChannelLayout_channels_set(swigCPtr, value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CAudioProperties_ChannelLayout_channels_get(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each get builds a new wrapper object around the native pointer, so two reads give two
    /// distinct managed objects over the same record.
    /// </summary>
    public CAudioProperties.ChannelAssignment assignment {
      set {
        // A null value is sent as a zero handle via ChannelAssignment.getCPtr.
        ModulePINVOKE.CAudioProperties_ChannelLayout_assignment_set(swigCPtr, CAudioProperties.ChannelAssignment.getCPtr(value));
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CAudioProperties_ChannelLayout_assignment_get(swigCPtr);
        // The returned wrapper does not own the record, so disposing it only clears the wrapper;
        // the record's lifetime follows the layout that holds it.
        CAudioProperties.ChannelAssignment ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties.ChannelAssignment(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native layout record.
    /// </summary>
    public ChannelLayout() : this(ModulePINVOKE.new_CAudioProperties_ChannelLayout(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Works from a format value alone, with no instance; the instance overload further down uses a
  /// different native entry point and this object's own state.
  /// </summary>
  public static int GetBytesPerSample(uint format) {
    int ret = ModulePINVOKE.CAudioProperties_GetBytesPerSample__SWIG_0(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the string produced by native code for the given label value.
  /// </summary>
  public static string GetSpeakerIdentifier(int label) {
    string ret = ModulePINVOKE.CAudioProperties_GetSpeakerIdentifier(label);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the string produced by native code for the given content value.
  /// </summary>
  public static string GetContentType(int content) {
    string ret = ModulePINVOKE.CAudioProperties_GetContentType(content);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a layout by the pair of standard and identifier; a zero pointer from native code
  /// becomes null.
  /// </summary>
  public static CAudioProperties.ChannelLayout GetChannelLayout(uint standard, uint identifier) {
    IntPtr cPtr = ModulePINVOKE.CAudioProperties_GetChannelLayout(standard, identifier);
    // The layout wrapper is non-owning, so disposing it never deletes the native layout, and the
    // caller must not treat it as a fresh allocation.
    CAudioProperties.ChannelLayout ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties.ChannelLayout(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through native code; a null argument is passed as a zero handle, and whatever the
  /// native constructor does with it decides the result.
  /// </summary>
  public CAudioProperties(CAudioProperties properties) : this(ModulePINVOKE.new_CAudioProperties__SWIG_2(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns.
  /// </summary>
  public CAudioProperties() : this(ModulePINVOKE.new_CAudioProperties__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base check with the audio entry point, so the answer comes from the native audio
  /// object.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the current value from native state on each call; nothing is cached.
  /// </summary>
  public int GetSampleRate() {
    int ret = ModulePINVOKE.CAudioProperties_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters return a Result that wraps a native result and owns it; the new value is accepted or
  /// rejected by native code, and this wrapper doesn't check it.
  /// </summary>
  public Result SetSampleRate(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetSampleRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CAudioProperties_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannels(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetChannels(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports success through the Result and writes the label to the out parameter; the overload
  /// below returns the label alone, with no status.
  /// </summary>
  public Result GetChannelLabel(int index, out int label) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_GetChannelLabel__SWIG_0(swigCPtr, index, out label), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns only the value; any failure the native side reports without a pending exception is not
  /// visible through this overload.
  /// </summary>
  public int GetChannelLabel(int index) {
    int ret = ModulePINVOKE.CAudioProperties_GetChannelLabel__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchecked; range handling is left to native code.
  /// </summary>
  public Result SetChannelLabel(int index, int label) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetChannelLabel(swigCPtr, index, label), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the label pair: a Result with an out value, or the bare value.
  /// </summary>
  public Result GetChannelProgram(int index, out int program) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_GetChannelProgram__SWIG_0(swigCPtr, index, out program), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelProgram(int index) {
    int ret = ModulePINVOKE.CAudioProperties_GetChannelProgram__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelProgram(int index, int program) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetChannelProgram(swigCPtr, index, program), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out value here is int, while the content field of ChannelAssignment is uint.
  /// </summary>
  public Result GetChannelContent(int index, out int content) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_GetChannelContent__SWIG_0(swigCPtr, index, out content), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelContent(int index) {
    int ret = ModulePINVOKE.CAudioProperties_GetChannelContent__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelContent(int index, int content) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetChannelContent(swigCPtr, index, content), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The coding value is uint in both overloads and in the setter.
  /// </summary>
  public Result GetChannelCoding(int index, out uint coding) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_GetChannelCoding__SWIG_0(swigCPtr, index, out coding), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetChannelCoding(int index) {
    uint ret = ModulePINVOKE.CAudioProperties_GetChannelCoding__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelCoding(int index, uint coding) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetChannelCoding(swigCPtr, index, coding), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bits per sample is stored separately from bytes per sample, which has its own native getter.
  /// </summary>
  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CAudioProperties_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetBitsPerSample(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Computed by native code from this object's state, unlike the static overload, which takes a
  /// format value.
  /// </summary>
  public int GetBytesPerSample() {
    int ret = ModulePINVOKE.CAudioProperties_GetBytesPerSample__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Frame, packet and per-packet sizes each have their own getter and setter; nothing here keeps
  /// them consistent with one another.
  /// </summary>
  public int GetBytesPerFrame() {
    int ret = ModulePINVOKE.CAudioProperties_GetBytesPerFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBytesPerFrame(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetBytesPerFrame(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the value held by the native object; setting it goes through SetFramesPerPacket and
  /// its Result.
  /// </summary>
  public int GetFramesPerPacket() {
    int ret = ModulePINVOKE.CAudioProperties_GetFramesPerPacket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFramesPerPacket(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetFramesPerPacket(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read back from native state, not derived in managed code from the frame values.
  /// </summary>
  public int GetBytesPerPacket() {
    int ret = ModulePINVOKE.CAudioProperties_GetBytesPerPacket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBytesPerPacket(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_SetBytesPerPacket(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base getter with the audio entry point; the value comes back as long.
  /// </summary>
  public override long GetBitRate() {
    long ret = ModulePINVOKE.CAudioProperties_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no setter in this class, so the value can only come from native state, for example after
  /// Read.
  /// </summary>
  public int GetDecodeDelay() {
    int ret = ModulePINVOKE.CAudioProperties_GetDecodeDelay(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the audio-specific native size so that it differs from the base class result wherever the
  /// audio object has extra fields.
  /// </summary>
  public override int GetSize() {
    int ret = ModulePINVOKE.CAudioProperties_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is passed as an opaque native handle; the Result carries the success or failure of
  /// the native read.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors Read: the writer is passed as an opaque handle, and the outcome comes back as an owned
  /// Result.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAudioProperties_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CProperties wrapper, or null when native code returns a zero pointer.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CAudioProperties_GetDescriptiveRepresentation(swigCPtr);
    // The wrapper owns the returned object, so disposing it deletes the native object.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    // AutoUpcast receives ret by reference, so it can replace the wrapper; a null ret is passed
    // as-is.
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
