/*
 * Wraps native signal-property objects in managed classes: SignalProperty, its nested Signal,
 * SignalReader derived from Signal, and AjaSignalReader and ContainerSignalReader derived from
 * SignalReader. Each wrapper keeps a HandleRef to its native object and a swigCMemOwn flag that
 * says whether disposing it must delete that object through a ModulePINVOKE delete call. A derived
 * wrapper passes an upcast pointer to its base constructor and keeps its own pointer, so release
 * runs from the most derived Dispose down through each base. The static PropertyName getters fetch
 * names from native code, return wrappers that do not own them, and throw any exception
 * ModulePINVOKE reports as pending. The nested enums number their members from zero upward in
 * declaration order.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a P/Invoke call that receives it is still running. Disposal resets it to IntPtr.Zero,
  /// and later Dispose calls test for that value and then do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn true only when this wrapper should delete
  /// the object; false leaves ownership with whoever created it. A zero pointer gives a wrapper
  /// whose Dispose does nothing.
  /// </summary>
  public SignalProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gets the handle to pass to native calls. A null wrapper maps to a zero handle with no owner
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, because Dispose suppresses finalization. It still
  /// deletes an owned native object, passing false.
  /// </summary>
  ~SignalProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) has already released the native object, so the finalizer is no longer needed
    // and is taken off the finalization queue.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls, so two threads cannot both see
    // a non-zero handle and delete the same native object. The disposing argument is never read,
    // so the explicit path and the finalizer path release the object the same way.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so that a repeated Dispose will not delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose a no-op, and getCPtr then returns a zero
        // handle for this wrapper. A wrapper that does not own its object only has its handle
        // cleared.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it (true). The pending-exception check runs
  /// only after the chained constructor has wrapped the returned pointer, so a throw here happens
  /// with the pointer already wrapped and owned.
  /// </summary>
  public SignalProperty() : this(ModulePINVOKE.new_SignalProperty(), true) {
    // Throws whatever exception ModulePINVOKE reports as pending after the native constructor
    // call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Nested wrapper with the same ownership and disposal scheme as SignalProperty, but with its
    /// own native type and delete function. It does not derive from SignalProperty; it is the base
    /// of SignalReader.
    /// </summary>
    public class Signal : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived readers can clear it in their own Dispose before calling down, which
  /// stops this class from deleting the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  public Signal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle for the Signal view of the object. For a derived reader this is the upcast
  /// pointer its constructor passed in, which may differ from the reader's own pointer.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty.Signal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Signal() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For a derived reader this runs last, through base.Dispose, after the derived class has already
  /// deleted the object and cleared swigCMemOwn. In that case only the handle is zeroed here.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty_Signal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read calls the native getter again and wraps the result in a new PropertyName that does
  /// not own the native object (false), so disposing it leaves the native name intact. A zero
  /// pointer comes back as null. The pending-exception check runs after wrapping, so a throw
  /// discards that wrapper.
  /// </summary>
  public static PropertyName MemoryContext {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_Signal_MemoryContext_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same fetch pattern as MemoryContext against a different native getter, so callers should allow
  /// for a null result.
  /// </summary>
  public static PropertyName QueueSize {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_Signal_QueueSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owning default constructor. As in SignalProperty(), the pointer is wrapped before the
  /// pending-exception check runs.
  /// </summary>
  public Signal() : this(ModulePINVOKE.new_SignalProperty_Signal(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    }

    /// <summary>
    /// Reader wrapper layered on Signal. It keeps two pointers: its own native pointer here and, in
    /// the base, the pointer upcast to Signal, which may be a different address.
    /// </summary>
    public class SignalReader : SignalProperty.Signal {
  /// <summary>
  /// Separate from the private swigCPtr in Signal and does not replace it; each class level reads
  /// only its own field.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first with the upcast pointer and records ownership; this line then
  /// stores the original pointer. Both levels share the one swigCMemOwn flag inherited from Signal.
  /// </summary>
  public SignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_SignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this level's pointer, not the upcast one that Signal.getCPtr would return for the same
  /// object.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty.SignalReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the reader's own delete function and pointer, then calls down so that Signal
  /// zeroes its handle. The lock is reentrant, so base.Dispose taking the same lock on this does
  /// not deadlock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Must be cleared before base.Dispose runs; otherwise Signal.Dispose would call
          // delete_SignalProperty_Signal on an object already deleted here.
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty_SignalReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when this level's handle was already zero, so the base handle is cleared as
      // well.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Members take implicit values counting from zero in declaration order: InitUnknown is 0,
  /// Init525I5994 is 1, and the last member, Init4KPsf30, is 81. Inserting or reordering a member
  /// changes the value of every member after it.
  /// </summary>
  public enum InitialVideoFormatType {
    InitUnknown,
    Init525I5994,
    Init625I50,
    Init525Psf2997,
    Init625Psf25,
    Init720P2398,
    Init720P2500,
    Init720P50,
    Init720P5994,
    Init720P60,
    Init1080I50,
    Init1080I5994,
    Init1080I60,
    Init1080P2398,
    Init1080P24,
    Init1080P25,
    Init1080P2997,
    Init1080P30,
    Init1080P50,
    Init1080P5994,
    Init1080P60,
    Init1080Psf2398,
    Init1080Psf24,
    Init1080Psf25,
    Init1080Psf2997,
    Init1080Psf30,
    InitQLUhdP2398,
    InitQLUhdP24,
    InitQLUhdP25,
    InitQLUhdP2997,
    InitQLUhdP30,
    InitQLUhdP50,
    InitQLUhdP5994,
    InitQLUhdP60,
    InitQLUhdPsf2398,
    InitQLUhdPsf24,
    InitQLUhdPsf25,
    InitQLUhdPsf2997,
    InitQLUhdPsf30,
    InitQL4KP2398,
    InitQL4KP24,
    InitQL4KP25,
    InitQL4KP2997,
    InitQL4KP30,
    InitQL4KP4795,
    InitQL4KP48,
    InitQL4KP50,
    InitQL4KP5994,
    InitQL4KP60,
    InitQL4KPsf2398,
    InitQL4KPsf24,
    InitQL4KPsf25,
    InitQL4KPsf2997,
    InitQL4KPsf30,
    InitUhdP2398,
    InitUhdP24,
    InitUhdP25,
    InitUhdP2997,
    InitUhdP30,
    InitUhdP50,
    InitUhdP5994,
    InitUhdP60,
    InitUhdPsf2398,
    InitUhdPsf24,
    InitUhdPsf25,
    InitUhdPsf2997,
    InitUhdPsf30,
    Init4KP2398,
    Init4KP24,
    Init4KP25,
    Init4KP2997,
    Init4KP30,
    Init4KP4795,
    Init4KP48,
    Init4KP50,
    Init4KP5994,
    Init4KP60,
    Init4KPsf2398,
    Init4KPsf24,
    Init4KPsf25,
    Init4KPsf2997,
    Init4KPsf30
  }


  /// <summary>
  /// This is the SignalReader-level name. AjaSignalReader declares a static property with the same
  /// name that reads a different native getter, so which getter runs depends on the class named at
  /// the call site.
  /// </summary>
  public static PropertyName ForceEightBitVideo {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_SignalReader_ForceEightBitVideo_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName InitialVideoFormatNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_SignalReader_InitialVideoFormatNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSVideoTestPatternNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_SignalReader_LOSVideoTestPatternNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSAudioTestSignalNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_SignalReader_LOSAudioTestSignalNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSFreezeOnPreviousFrame {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_SignalReader_LOSFreezeOnPreviousFrame_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owning default constructor. The upcast happens in the pointer constructor it chains to, so the
  /// new object is wrapped at both levels before the pending-exception check.
  /// </summary>
  public SignalReader() : this(ModulePINVOKE.new_SignalProperty_SignalReader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    }

    /// <summary>
    /// Third level in the chain, AjaSignalReader over SignalReader over Signal. Each level stores
    /// its own pointer, and the constructors apply one upcast per level as they chain down.
    /// </summary>
    public class AjaSignalReader : SignalProperty.SignalReader {
  private HandleRef swigCPtr;

  /// <summary>
  /// SWIGUpcast turns this class's pointer into a SignalReader pointer, and SignalReader's
  /// constructor turns that into a Signal pointer, so one native object has three handles.
  /// </summary>
  public AjaSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_AjaSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SignalProperty.AjaSignalReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposal runs through three levels. This class deletes the object and clears the shared flag,
  /// and then SignalReader and Signal only zero their handles because the flag is already false. A
  /// wrapper that does not own its object skips every delete and just clears all three handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty_AjaSignalReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Values start at zero: External is 0, Input1 through Input8 are 1 to 8, FreeRun is 9 and
  /// Invalid is 10.
  /// </summary>
  public enum ReferenceInputSource {
    External,
    Input1,
    Input2,
    Input3,
    Input4,
    Input5,
    Input6,
    Input7,
    Input8,
    FreeRun,
    Invalid
  }

  /// <summary>
  /// CORVID22 is 0, counting up to KONAIP2110 at 6 in declaration order.
  /// </summary>
  public enum ProtocolType {
    CORVID22,
    CORVID44,
    CORVID44_12G,
    CORVID88,
    CORVIDHEVC,
    KONAIP2022,
    KONAIP2110
  }

  /// <summary>
  /// Unknown is 0, Supported is 1 and Unsupported is 2, so the default value of a field of this
  /// type is Unknown.
  /// </summary>
  public enum ExtendedSenseSupportType {
    Unknown,
    Supported,
    Unsupported
  }

  /// <summary>
  /// Division_Automatic is 0 and so is the default value; Division_None is 3.
  /// </summary>
  public enum QuadLinkImageDivisionType {
    Division_Automatic,
    Division_Square,
    Division_Tsi,
    Division_None
  }

  /// <summary>
  /// SdiLevel_Automatic is 0 and is the default value, then LevelA is 1, LevelB is 2 and None is 3.
  /// </summary>
  public enum ThreeGSdiLevelType {
    SdiLevel_Automatic,
    SdiLevel_LevelA,
    SdiLevel_LevelB,
    SdiLevel_None
  }

  /// <summary>
  /// SdiLink_SingleLink is 0 and is the default value; SdiLink_QuadLink is 1.
  /// </summary>
  public enum SdiLinkType {
    SdiLink_SingleLink,
    SdiLink_QuadLink
  }


  /// <summary>
  /// Each static name in this class follows the Signal.MemoryContext fetch pattern against its own
  /// AjaSignalReader native getter, and none of them needs an instance.
  /// </summary>
  public static PropertyName Protocol {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_Protocol_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ExtendedStatusSenseSupported {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_ExtendedStatusSenseSupported_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName QuadLinkImageDivision {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_QuadLinkImageDivision_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VpidQuadLinkImageDivision {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_VpidQuadLinkImageDivision_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VpidThreeGSdiLevel {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_VpidThreeGSdiLevel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AjaFramesDropped {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_AjaFramesDropped_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IsPsfInput {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IsPsfInput_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoRange {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_VideoRange_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SdiLineOffset {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_SdiLineOffset_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BoardIndex {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_BoardIndex_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AddInCardInputNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_AddInCardInputNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Hides SignalReader.ForceEightBitVideo: through AjaSignalReader this name reads the
  /// AjaSignalReader getter, and through SignalReader it reads the other one.
  /// InitialVideoFormatNumber, LOSVideoTestPatternNumber, LOSAudioTestSignalNumber and
  /// LOSFreezeOnPreviousFrame in this class hide their SignalReader counterparts the same way.
  /// </summary>
  public static PropertyName ForceEightBitVideo {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_ForceEightBitVideo_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SdiLink {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_SdiLink_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ThreeGSdiLevel {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_ThreeGSdiLevel_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IsProgressive {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IsProgressive_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Vdcp {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_Vdcp_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSFreezeOnPreviousFrame {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_LOSFreezeOnPreviousFrame_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TimeCodeSource {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_TimeCodeSource_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PassRawAncillaryData {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_PassRawAncillaryData_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ExtendedScheduleSense {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_ExtendedScheduleSense_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IsLoopThruMode {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IsLoopThruMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableLoopThruOverlay {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_EnableLoopThruOverlay_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OverlayBitmap {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_OverlayBitmap_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName InitialVideoFormatNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_InitialVideoFormatNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSVideoTestPatternNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_LOSVideoTestPatternNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LOSAudioTestSignalNumber {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_LOSAudioTestSignalNumber_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The IpStream names come in groups of four for Video, Audio and Anc: destination address,
  /// destination port, source address and source port, each read from its own native getter.
  /// </summary>
  public static PropertyName IpStreamVideoDstIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamVideoDstIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamVideoDstPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamVideoDstPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamVideoSrcIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamVideoSrcIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamVideoSrcPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamVideoSrcPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAudioDstIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAudioDstIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAudioDstPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAudioDstPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAudioSrcIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAudioSrcIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAudioSrcPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAudioSrcPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAncDstIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAncDstIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAncDstPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAncDstPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAncSrcIpAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAncSrcIpAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IpStreamAncSrcPort {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IpStreamAncSrcPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SerialPortLocationId {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_SerialPortLocationId_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IgnoreVpid {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_IgnoreVpid_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like the other names, this returns null when the native getter gives a zero pointer.
  /// </summary>
  public static PropertyName FirmwareVersion {
    get {
      IntPtr cPtr = ModulePINVOKE.SignalProperty_AjaSignalReader_FirmwareVersion_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owning default constructor. The object created by new_SignalProperty_AjaSignalReader is
  /// wrapped at all three levels before the pending-exception check.
  /// </summary>
  public AjaSignalReader() : this(ModulePINVOKE.new_SignalProperty_AjaSignalReader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    }

    public partial class ContainerSignalReader : SignalProperty.SignalReader {
  /// <summary>
  /// ContainerSignalReader does not override Dispose, so disposal runs SignalReader.Dispose. That
  /// method deletes through delete_SignalProperty_SignalReader using the upcast pointer
  /// SignalReader stored, and it does not clear this field.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the upcast SignalReader pointer and the ownership flag to the base, and keeps its own
  /// pointer for getCPtr.
  /// </summary>
  public ContainerSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_ContainerSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this class's own pointer, not the upcast one held by SignalReader; a null wrapper
  /// gives a zero handle.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty.ContainerSignalReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

    }

}

}
