/*
 * Wraps a native MPEG-4 AVC decoder configuration object so managed code can read and change its
 * profile, level, NAL unit length size and its lists of sequence parameter sets, picture parameter
 * sets and SEI units, and serialize it with Read and Write. Each instance holds a native pointer
 * in swigCPtr, and swigCMemOwn decides whether disposal deletes the native object. Most methods
 * forward to a ModulePINVOKE function and then rethrow any exception the native side left pending.
 * Methods with out parameters pass a zeroed 8-byte unmanaged slot for the native side to fill,
 * then read, free and wrap it in a finally block. The static fields are read from native code
 * once, when the type is initialized.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed view of one native configuration object, exposed both through the CObject interface and
/// through IDisposable for deterministic release of the native side.
/// </summary>
public class CMpeg4AvcDecoderConfiguration : CObject, IDisposable {
  /// <summary>
  /// Native pointer wrapped with this object as the HandleRef wrapper, so the GC keeps the wrapper
  /// alive until each P/Invoke call that receives it returns; it becomes IntPtr.Zero after
  /// disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal calls the native delete; it is cleared before that call so the delete can
  /// run at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking it; a zero pointer gives a wrapper whose Dispose does
  /// nothing, and cMemoryOwn decides whether this wrapper deletes the native object.
  /// </summary>
  public CMpeg4AvcDecoderConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so the native functions receive a null pointer instead
  /// of the managed side throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4AvcDecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reaches the same release path; Dispose(bool) never reads its flag, so an
  /// undisposed owned wrapper still deletes its native object on the finalizer thread.
  /// </summary>
  ~CMpeg4AvcDecoderConfiguration() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after release stops the finalizer from repeating the work; a second
  /// Dispose call is harmless because the pointer is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the test of the pointer, the clearing of the ownership flag and the zeroing of
    // the pointer one step, so two Dispose calls racing cannot both issue the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcDecoderConfiguration(swigCPtr);
        }
        // The pointer is zeroed even when this wrapper did not own it, so later calls on a
        // disposed wrapper pass a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editor completion, that asks native code for the
  /// CObject interface pointer of the same native object; Upcast uses that pointer to build
  /// wrappers.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg4AvcDecoderConfiguration_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /// <summary>
  /// Has an empty body, so the reference passed in comes back unchanged; the factories below still
  /// call it after every wrap.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4AvcDecoderConfiguration dibObject)
  {
  }
  /// <summary>
  /// Builds a new owning wrapper of this class over the interface pointer of any CObject. A null
  /// input returns null. No type check happens here, so the native object is treated as this class
  /// whatever it really is.
  /// </summary>
  public static CMpeg4AvcDecoderConfiguration Upcast(CObject dibObject)
  {
    if (null == dibObject)
      return null;
    // The source is acquired before the new wrapper is created as owner, because that wrapper will
    // later delete through its own pointer; source and result then refer to the same native
    // object.
    dibObject.Acquire();
    CMpeg4AvcDecoderConfiguration objOfDerivedClass = new CMpeg4AvcDecoderConfiguration(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objOfDerivedClass);
    return objOfDerivedClass;
  }

  public object DebugProperties
  {
      // A new debug view is created on every read of the property; nothing is cached.
      get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Class type identifier read once from native code; it is the value to compare with
  /// GetCObjectType or pass to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Type_get();

  /// <summary>
  /// The profile constants here and below are bytes fetched from native code at type
  /// initialization; they are the values GetProfile returns and SetProfile accepts.
  /// </summary>
  public static readonly byte Profile_CAVLC_Intra444 = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_CAVLC_Intra444_get();

  public static readonly byte Profile_Baseline = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_Baseline_get();

  public static readonly byte Profile_Main = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_Main_get();

  public static readonly byte Profile_Extended = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_Extended_get();

  public static readonly byte Profile_High = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_High_get();

  public static readonly byte Profile_High10 = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_High10_get();

  public static readonly byte Profile_High422 = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_High422_get();

  public static readonly byte Profile_High444 = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Profile_High444_get();

  /// <summary>
  /// Creates a configuration for a format code; the Result reports the native status and config
  /// receives a new owning wrapper, or null when native code wrote no pointer.
  /// </summary>
  public static Result Create(uint format, out CMpeg4AvcDecoderConfiguration config) {
    // Eight bytes hold a native pointer on both 32-bit and 64-bit processes; this slot is what
    // native code writes the new object's address into.
    IntPtr tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outconfig = new HandleRef(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration, tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration);
    // Zeroing the slot first means that, if native code fails without writing it, the finally
    // block reads zero and sets config to null instead of wrapping garbage.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Create__SWIG_0(format, outconfig), true);
      // Native code records exceptions instead of unwinding through the P/Invoke boundary; they
      // are rethrown here, and the finally block still runs, so the slot is freed and config is
      // assigned on every path.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The pointer must be read before FreeHGlobal releases the slot that holds it.
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration);
      if (cPtr == System.IntPtr.Zero)
        config = null;
      else {
        // The wrapper takes ownership, so disposing config deletes the native object that native
        // code created.
        config = new CMpeg4AvcDecoderConfiguration(cPtr, true);
        AutoUpcast(ref config);
      }
    }
  }

  /// <summary>
  /// Same out-slot pattern as the format overload, but builds the configuration from an access
  /// unit; a null access_unit reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public static Result Create(CMpegAvcAccessUnit access_unit, out CMpeg4AvcDecoderConfiguration config) {
    IntPtr tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outconfig = new HandleRef(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration, tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Create__SWIG_1(CMpegAvcAccessUnit.getCPtr(access_unit), outconfig), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpeg4AvcDecoderConfiguration);
      if (cPtr == System.IntPtr.Zero)
        config = null;
      else {
        config = new CMpeg4AvcDecoderConfiguration(cPtr, true);
        AutoUpcast(ref config);
      }
    }
  }

  /// <summary>
  /// Returns the new configuration directly, or null when native code returns zero. The
  /// pending-exception check runs after wrapping, so when it throws, the owning wrapper already
  /// built is left for the finalizer to release.
  /// </summary>
  public static CMpeg4AvcDecoderConfiguration Create(uint format) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Create__SWIG_2(format);
    CMpeg4AvcDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDecoderConfiguration(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Access-unit variant of the direct factory, with the same null and exception behavior as the
  /// format variant.
  /// </summary>
  public static CMpeg4AvcDecoderConfiguration Create(CMpegAvcAccessUnit access_unit) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Create__SWIG_3(CMpegAvcAccessUnit.getCPtr(access_unit));
    CMpeg4AvcDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDecoderConfiguration(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native configuration owned by this wrapper; the constructor body, including
  /// the exception check, runs only after the chained constructor has stored the pointer.
  /// </summary>
  public CMpeg4AvcDecoderConfiguration() : this(ModulePINVOKE.new_CMpeg4AvcDecoderConfiguration(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProfile() {
    // Returns the stored profile byte, to be compared with the Profile_ constants above.
    byte ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native rejections come back in the returned Result rather than as exceptions; only a pending
  /// native exception throws.
  /// </summary>
  public Result SetProfile(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetProfile(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compatibility and level below follow the same pattern: a getter returning the stored byte and
  /// a setter returning a Result.
  /// </summary>
  public byte GetCompatibility() {
    byte ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCompatibility(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetCompatibility(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLevel(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The NAL unit length size is an int on this side; any range it must fall in is enforced only by
  /// native code, and failures come back in the Result of the setter.
  /// </summary>
  public int GetNalUnitLengthSize() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetNalUnitLengthSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNalUnitLengthSize(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetNalUnitLengthSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Number of stored sequence parameter sets; it bounds the index accepted by the index overload
  /// below.
  /// </summary>
  public int GetSequenceParameterSetCount() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sequence parameter set at index as a raw NAL unit through the out-slot pattern;
  /// nal is null when native code writes no pointer, for example after a failing Result.
  /// </summary>
  public Result GetSequenceParameterSet(int index, out CMpegAvcNalUnit nal) {
    IntPtr tempout_Obratia_Dib_CMpegAvcNalUnit = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outnal = new HandleRef(tempout_Obratia_Dib_CMpegAvcNalUnit, tempout_Obratia_Dib_CMpegAvcNalUnit);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSet__SWIG_0(swigCPtr, index, outnal), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcNalUnit);
      if (cPtr == System.IntPtr.Zero)
        nal = null;
      else
        nal = new CMpegAvcNalUnit(cPtr, true);
    }
  }

  /// <summary>
  /// Parameterless overload that returns a parsed sequence parameter set object rather than raw NAL
  /// bytes; sps is null if native code writes no pointer.
  /// </summary>
  public Result GetSequenceParameterSet(out CMpegAvcSequenceParameterSet sps) {
    IntPtr tempout_Obratia_Dib_CMpegAvcSequenceParameterSet = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outsps = new HandleRef(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet, tempout_Obratia_Dib_CMpegAvcSequenceParameterSet);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSet__SWIG_1(swigCPtr, outsps), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet);
      if (cPtr == System.IntPtr.Zero)
        sps = null;
      else
        sps = new CMpegAvcSequenceParameterSet(cPtr, true);
    }
  }

  /// <summary>
  /// Looks up a parsed sequence parameter set by its identifier rather than by position in the
  /// list.
  /// </summary>
  public Result GetSequenceParameterSet(uint identifier, out CMpegAvcSequenceParameterSet sps) {
    IntPtr tempout_Obratia_Dib_CMpegAvcSequenceParameterSet = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outsps = new HandleRef(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet, tempout_Obratia_Dib_CMpegAvcSequenceParameterSet);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSet__SWIG_2(swigCPtr, identifier, outsps), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcSequenceParameterSet);
      if (cPtr == System.IntPtr.Zero)
        sps = null;
      else
        sps = new CMpegAvcSequenceParameterSet(cPtr, true);
    }
  }

  /// <summary>
  /// Direct-return form of the identifier lookup: returns null when native code returns zero, and
  /// gives no Result status.
  /// </summary>
  public CMpegAvcSequenceParameterSet GetSequenceParameterSet(uint identifier) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSet__SWIG_3(swigCPtr, identifier);
    CMpegAvcSequenceParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcSequenceParameterSet(cPtr, true);
    CMpegAvcSequenceParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sequence parameter sets as a new owning list of NAL units.
  /// </summary>
  public Result GetSequenceParameterSets(out CMpegAvcNalUnitList list) {
    IntPtr tempout_Obratia_Dib_CMpegAvcNalUnitList = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outlist = new HandleRef(tempout_Obratia_Dib_CMpegAvcNalUnitList, tempout_Obratia_Dib_CMpegAvcNalUnitList);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnitList, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSets__SWIG_0(swigCPtr, outlist), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnitList); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcNalUnitList);
      if (cPtr == System.IntPtr.Zero)
        list = null;
      else
        list = new CMpegAvcNalUnitList(cPtr, true);
    }
  }

  /// <summary>
  /// Takes caller-supplied pointer-to-pointer storage and passes it to native code as is; no
  /// managed list wrapper is created here.
  /// </summary>
  public Result GetSequenceParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t list) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSequenceParameterSets__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a sequence parameter set from raw bytes; the NalUnit overload below adds an existing NAL
  /// unit, and either argument may be null, which reaches native code as a zero pointer.
  /// </summary>
  public Result AddSequenceParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddSequenceParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSequenceParameterSet(CMpegAvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddSequenceParameterSet__SWIG_1(swigCPtr, CMpegAvcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a parsed sequence parameter set to native code, which matches it to the stored entry;
  /// the outcome is in the Result.
  /// </summary>
  public Result UpdateSequenceParameterSet(CMpegAvcSequenceParameterSet sps) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_UpdateSequenceParameterSet(swigCPtr, CMpegAvcSequenceParameterSet.getCPtr(sps)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The picture parameter set members below mirror the sequence parameter set ones: a count, index
  /// and identifier lookups, lists, adds from bytes or NAL units, and an update.
  /// </summary>
  public int GetPictureParameterSetCount() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPictureParameterSet(int index, out CMpegAvcNalUnit nal) {
    IntPtr tempout_Obratia_Dib_CMpegAvcNalUnit = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outnal = new HandleRef(tempout_Obratia_Dib_CMpegAvcNalUnit, tempout_Obratia_Dib_CMpegAvcNalUnit);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSet__SWIG_0(swigCPtr, index, outnal), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcNalUnit);
      if (cPtr == System.IntPtr.Zero)
        nal = null;
      else
        nal = new CMpegAvcNalUnit(cPtr, true);
    }
  }

  /// <summary>
  /// Identifier lookup for a parsed picture parameter set through the out-slot pattern; pps is null
  /// when no pointer comes back.
  /// </summary>
  public Result GetPictureParameterSet(uint identifier, out CMpegAvcPictureParameterSet pps) {
    IntPtr tempout_Obratia_Dib_CMpegAvcPictureParameterSet = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outpps = new HandleRef(tempout_Obratia_Dib_CMpegAvcPictureParameterSet, tempout_Obratia_Dib_CMpegAvcPictureParameterSet);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcPictureParameterSet, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSet__SWIG_1(swigCPtr, identifier, outpps), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcPictureParameterSet); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcPictureParameterSet);
      if (cPtr == System.IntPtr.Zero)
        pps = null;
      else
        pps = new CMpegAvcPictureParameterSet(cPtr, true);
    }
  }

  /// <summary>
  /// Direct-return identifier lookup; null when native code returns zero, with no status reported.
  /// </summary>
  public CMpegAvcPictureParameterSet GetPictureParameterSet(uint identifier) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSet__SWIG_2(swigCPtr, identifier);
    CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcPictureParameterSet(cPtr, true);
    CMpegAvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists the picture parameter sets as raw NAL units in a new owning list.
  /// </summary>
  public Result GetPictureParameterSets(out CMpegAvcNalUnitList list) {
    IntPtr tempout_Obratia_Dib_CMpegAvcNalUnitList = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outlist = new HandleRef(tempout_Obratia_Dib_CMpegAvcNalUnitList, tempout_Obratia_Dib_CMpegAvcNalUnitList);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnitList, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSets__SWIG_0(swigCPtr, outlist), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnitList); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcNalUnitList);
      if (cPtr == System.IntPtr.Zero)
        list = null;
      else
        list = new CMpegAvcNalUnitList(cPtr, true);
    }
  }

  /// <summary>
  /// Lists the picture parameter sets as parsed objects rather than raw NAL units.
  /// </summary>
  public Result GetPictureParameterSets(out CMpegAvcPictureParameterSetList list) {
    IntPtr tempout_Obratia_Dib_CMpegAvcPictureParameterSetList = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outlist = new HandleRef(tempout_Obratia_Dib_CMpegAvcPictureParameterSetList, tempout_Obratia_Dib_CMpegAvcPictureParameterSetList);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcPictureParameterSetList, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPictureParameterSets__SWIG_1(swigCPtr, outlist), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcPictureParameterSetList); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcPictureParameterSetList);
      if (cPtr == System.IntPtr.Zero)
        list = null;
      else
        list = new CMpegAvcPictureParameterSetList(cPtr, true);
    }
  }

  public Result AddPictureParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddPictureParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPictureParameterSet(CMpegAvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddPictureParameterSet__SWIG_1(swigCPtr, CMpegAvcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a parsed picture parameter set to native code, which matches it to the stored entry;
  /// the outcome is in the Result.
  /// </summary>
  public Result UpdatePictureParameterSet(CMpegAvcPictureParameterSet pps) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_UpdatePictureParameterSet(swigCPtr, CMpegAvcPictureParameterSet.getCPtr(pps)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count of stored SEI NAL units; it bounds the index of the overload below.
  /// </summary>
  public int GetSupplementalEnhancementInformationCount() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSupplementalEnhancementInformationCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the SEI NAL unit at index as a new owning wrapper, or null when native code writes no
  /// pointer.
  /// </summary>
  public Result GetSupplementalEnhancementInformation(int index, out CMpegAvcNalUnit nal) {
    IntPtr tempout_Obratia_Dib_CMpegAvcNalUnit = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outnal = new HandleRef(tempout_Obratia_Dib_CMpegAvcNalUnit, tempout_Obratia_Dib_CMpegAvcNalUnit);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_0(swigCPtr, index, outnal), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CMpegAvcNalUnit); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CMpegAvcNalUnit);
      if (cPtr == System.IntPtr.Zero)
        nal = null;
      else
        nal = new CMpegAvcNalUnit(cPtr, true);
    }
  }

  /// <summary>
  /// Returns an owning enumerator over the SEI units, or null when native code returns zero; unlike
  /// the other factories, the result is not passed through an AutoUpcast call.
  /// </summary>
  public CMpegAvcNalUnitEnumerator GetSupplementalEnhancementInformation() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_1(swigCPtr);
    CMpegAvcNalUnitEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnitEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds an SEI unit from raw bytes, or, in the next overload, from an existing NAL unit; null
  /// reaches native code as a zero pointer.
  /// </summary>
  public Result AddSupplementalEnhancementInformation(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSupplementalEnhancementInformation(CMpegAvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_1(swigCPtr, CMpegAvcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStorageOrder() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetStorageOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the byte setters, this returns nothing, so the only failure signal is a pending native
  /// exception.
  /// </summary>
  public void SetStorageOrder(int value) {
    ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetStorageOrder(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPocDelta() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetPocDelta(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetStorageOrder, this returns no status and fails only by throwing a pending native
  /// exception.
  /// </summary>
  public void SetPocDelta(int value) {
    ModulePINVOKE.CMpeg4AvcDecoderConfiguration_SetPocDelta(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns no status; the only failure signal is a pending native exception.
  /// </summary>
  public void ResetDisplayOrder() {
    ModulePINVOKE.CMpeg4AvcDecoderConfiguration_ResetDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Length as reported by native code.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this configuration by parsing the caller's buffer; parse failures come back in the
  /// Result.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes into a new owning CByteArray through the out-slot pattern; buffer is null when
  /// native code writes no pointer, and otherwise passes through CByteArray.AutoUpcast.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr tempout_Obratia_Dib_CByteArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef outbuffer = new HandleRef(tempout_Obratia_Dib_CByteArray, tempout_Obratia_Dib_CByteArray);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempout_Obratia_Dib_CByteArray, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Write(swigCPtr, outbuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempout_Obratia_Dib_CByteArray); System.Runtime.InteropServices.Marshal.FreeHGlobal(tempout_Obratia_Dib_CByteArray);
      if (cPtr == System.IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Fills a CProperties object the caller supplies; nothing new is allocated on the managed side.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code of the native object, comparable with the static Type field.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether the object is of the given type code; the test runs entirely on the
  /// native side.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash value is computed by native code from the native object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString wrapper, not a .NET string, or null when native code returns zero. Because
  /// the return type differs, this does not override object.ToString, so calls through an object
  /// reference or string interpolation use the inherited method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Forwards an acquire on the native object; Upcast calls Acquire on its source before it
    // creates a second owning wrapper.
    ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    // Forwards a release on the native object; this is separate from Dispose, which deletes the
    // object only when this wrapper owns it.
    ModulePINVOKE.CMpeg4AvcDecoderConfiguration_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    // Reference count as reported by native code, useful for checking the effect of Acquire and
    // Release.
    int ret = ModulePINVOKE.CMpeg4AvcDecoderConfiguration_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
