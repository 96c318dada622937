/*
 * Exposes a native access-unit object through a managed class whose methods forward calls through
 * ModulePINVOKE, using the native pointer held in swigCPtr. After each native call the code checks
 * ModulePINVOKE.SWIGPendingException, so an error recorded on the native side is thrown as a
 * managed exception as soon as the call returns. Any native object handed back, as a return value
 * or through an out parameter, is wrapped in a new owning instance that deletes it on Dispose or
 * finalization. Most factories and lookups come in pairs: one returns a Result and fills an out
 * parameter through a temporary unmanaged slot, and the other returns the wrapper directly or
 * null.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
/// <summary>
/// Implements CObject explicitly for GetInterfaceCPtr and IDisposable for deterministic release;
/// once disposed, swigCPtr holds a zero handle, and any later method call passes that zero handle
/// to the native side.
/// </summary>
public class CMpegAvcAccessUnit : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a P/Invoke call that uses it is running, so the finalizer cannot delete the native
  /// object during the call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the delete is issued at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes cPtr as given; with cMemoryOwn true, the native object is deleted when this wrapper is
  /// disposed or finalized. Every wrapper built inside this class passes true, so objects handed
  /// back to callers are theirs to dispose.
  /// </summary>
  public CMpegAvcAccessUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null argument reaches the native side as a null pointer
  /// instead of throwing NullReferenceException; a disposed wrapper also yields a zero handle here.
  /// </summary>
  public static HandleRef getCPtr(CMpegAvcAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose suppresses finalization; it still
  /// deletes an owned native object.
  /// </summary>
  ~CMpegAvcAccessUnit() {
    Dispose(false);
  }

  /// <summary>
  /// Deletes the native object now and takes this instance off the finalization queue, since the
  /// handle is already cleared and a later finalizer run would have nothing left to do.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clean up native memory.
  /// </summary>
  /// <remarks>
  /// <p>The Dispose method is present on most Library Objects. You should call Dispose when you are done using the object. You must not use the object after calling Dispose.</p> 
  /// <p>The Release method is the opposite of Acquire.  You must call Release for each Acquire call. You must not use the object after the final Release.</p>
  /// </remarks>
  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls see a consistent handle and ownership flag, so only
    // one of them reaches the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even if the delete throws, a later
          // Dispose skips the delete and only resets the handle.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcAccessUnit(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops pointing at it, and repeated Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcAccessUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpegAvcAccessUnit dibObject) {
  }

  /// <summary>
  /// Converts any CObject into a new owning wrapper of this type, and returns null for null input.
  /// Acquire is called on dibObject before its interface pointer is wrapped with ownership true.
  /// The returned wrapper passes that pointer to delete_CMpegAvcAccessUnit on Dispose,
  /// independently of dibObject, which the caller still disposes separately.
  /// </summary>
  public static CMpegAvcAccessUnit Upcast(CObject dibObject) {
    if (dibObject == null) 
      return null;
    dibObject.Acquire();
    CMpegAvcAccessUnit result = new CMpegAvcAccessUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Produces object debug view when used in debugging environment with debug properties support
  /// </summary>
  /// <remarks>
  /// <p>Certain programming environments such as Visual Studio support the use of properties in the debugger to aid in troubleshooting. Use of this property in an unsupported environment will have no effect.</p>
  /// </remarks>
  public object DebugProperties { 
    // Builds a new debug view on every read through Module.DebugProperties.Create; nothing is
    // cached.
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The three byte values are read from the native library once, when the class is first
  /// initialized. They have the same byte type as the type parameter of GetNalUnit, GetNalUnits,
  /// ContainsNalUnit and ClearNalUnits.
  /// </summary>
  public static readonly byte AccessUnitDelimiter = ModulePINVOKE.CMpegAvcAccessUnit_AccessUnitDelimiter_get();
  public static readonly byte SequenceParameterSet = ModulePINVOKE.CMpegAvcAccessUnit_SequenceParameterSet_get();
  public static readonly byte PictureParameterSet = ModulePINVOKE.CMpegAvcAccessUnit_PictureParameterSet_get();
  /// <summary>
  /// The native side writes the new object's address into an 8-byte unmanaged slot, which holds a
  /// pointer in both 32-bit and 64-bit processes. The finally block reads the slot even when the
  /// native call or the pending-exception check throws, so any object produced still gets an owning
  /// wrapper, and access_unit is always assigned.
  /// </summary>
  public static Result Create(CByteArray buffer, int length, out CMpegAvcAccessUnit access_unit) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    // AllocHGlobal does not clear memory, so the slot is zeroed first; this lets the finally block
    // tell "nothing produced" apart from a real address.
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Create__SWIG_0(CByteArray.getCPtr(buffer), length, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The address is copied out before FreeHGlobal, while the slot memory is still valid.
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      // A zero slot maps to null, and any other value is wrapped with ownership. The caller must
      // dispose a non-null access_unit even when the Result reports failure.
      if (resultPtr == IntPtr.Zero)
        access_unit = null;
      else
        access_unit = new CMpegAvcAccessUnit(resultPtr, true);
    }
  }

  /// <summary>
  /// Returns null when the native side returns no object. The wrapper is built before the
  /// pending-exception check, so if that check throws, the wrapper is dropped and its finalizer
  /// later deletes the native object.
  /// </summary>
  public static CMpegAvcAccessUnit Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_Create__SWIG_1(CByteArray.getCPtr(buffer), length);
    CMpegAvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot handling as the buffer-only overload, with format and config passed first;
  /// a null config reaches the native side as a null pointer through getCPtr.
  /// </summary>
  public static Result Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer, int length, out CMpegAvcAccessUnit access_unit) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Create__SWIG_2(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        access_unit = null;
      else
        access_unit = new CMpegAvcAccessUnit(resultPtr, true);
    }
  }

  /// <summary>
  /// Direct-return counterpart of the overload above: null when no object comes back, and pending
  /// exceptions are checked only after the wrapper exists.
  /// </summary>
  public static CMpegAvcAccessUnit Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_Create__SWIG_3(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length);
    CMpegAvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes both field wrappers by pointer only; their ownership flags are unchanged and they are
  /// not disposed here. frame follows the slot rules: null when nothing was produced, otherwise an
  /// owned wrapper the caller must dispose.
  /// </summary>
  public static Result MergeFields(CMpegAvcAccessUnit field1, CMpegAvcAccessUnit field2, out CMpegAvcAccessUnit frame) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_MergeFields__SWIG_0(CMpegAvcAccessUnit.getCPtr(field1), CMpegAvcAccessUnit.getCPtr(field2), n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        frame = null;
      else
        frame = new CMpegAvcAccessUnit(resultPtr, true);
    }
  }

  /// <summary>
  /// Direct-return form: null when the native side returns no object; otherwise the caller owns the
  /// result, apart from field1 and field2.
  /// </summary>
  public static CMpegAvcAccessUnit MergeFields(CMpegAvcAccessUnit field1, CMpegAvcAccessUnit field2) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_MergeFields__SWIG_1(CMpegAvcAccessUnit.getCPtr(field1), CMpegAvcAccessUnit.getCPtr(field2));
    CMpegAvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object and owns it. The pending-exception check runs after the chained
  /// constructor has stored the pointer, so if it throws, the finalizer cleans up.
  /// </summary>
  public CMpegAvcAccessUnit() : this(ModulePINVOKE.new_CMpegAvcAccessUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps, with ownership, the pointer the native side returns for that. The new wrapper and that
  /// are disposed independently, and a null that is sent as a null pointer.
  /// </summary>
  public CMpegAvcAccessUnit(CMpegAvcAccessUnit that) : this(ModulePINVOKE.new_CMpegAvcAccessUnit__SWIG_1(CMpegAvcAccessUnit.getCPtr(that)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpegAvcAccessUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNalUnitLengthSize() {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetNalUnitLengthSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Failures come back in the returned Result; an exception is thrown only when the native side
  /// recorded one.
  /// </summary>
  public Result SetNalUnitLengthSize(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_SetNalUnitLengthSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReference() {
    bool ret = ModulePINVOKE.CMpegAvcAccessUnit_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper, or null when the native side returns no unit; the caller disposes
  /// it.
  /// </summary>
  public CMpegAvcNalUnit GetAccessUnitDelimiter() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_GetAccessUnitDelimiter(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes unit by pointer only; unit's managed ownership flag is unchanged, so the caller still
  /// disposes it.
  /// </summary>
  public Result SetAccessUnitDelimiter(CMpegAvcNalUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_SetAccessUnitDelimiter(swigCPtr, CMpegAvcNalUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is a single byte, for example one of the static fields above; null comes back when the
  /// native side returns no match.
  /// </summary>
  public CMpegAvcNalUnit GetNalUnit(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_GetNalUnit(swigCPtr, type);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning enumerator wrapper, or null when the native side returns none.
  /// </summary>
  public CMpegAvcNalUnitEnumerator GetNalUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_GetNalUnits__SWIG_0(swigCPtr);
    CMpegAvcNalUnitEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnitEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot handling as Create, producing an owned CMpegAvcNalUnitList or null; the caller
  /// disposes the list.
  /// </summary>
  public Result GetNalUnits(byte type, out CMpegAvcNalUnitList nals) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_GetNalUnits__SWIG_1(swigCPtr, type, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        nals = null;
      else
        nals = new CMpegAvcNalUnitList(resultPtr, true);
    }
  }

  public CMpegAvcNalUnitList GetNalUnits(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_GetNalUnits__SWIG_2(swigCPtr, type);
    CMpegAvcNalUnitList ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnitList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsNalUnit(byte type) {
    bool ret = ModulePINVOKE.CMpegAvcAccessUnit_ContainsNalUnit(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsVideoCodingLayer() {
    bool ret = ModulePINVOKE.CMpegAvcAccessUnit_ContainsVideoCodingLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// config is passed as a pointer, so null becomes a null pointer. The out byte is written by the
  /// native call directly, without an unmanaged slot.
  /// </summary>
  public Result GetPrimaryPictureType(CMpeg4AvcDecoderConfiguration config, out byte primary_pic_type) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_GetPrimaryPictureType(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), out primary_pic_type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearNalUnits(byte type) {
    ModulePINVOKE.CMpegAvcAccessUnit_ClearNalUnits__SWIG_0(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearNalUnits() {
    ModulePINVOKE.CMpegAvcAccessUnit_ClearNalUnits__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// PushNalUnit and AddNalUnit take the same argument but reach different native entries; in both,
  /// item keeps its managed ownership.
  /// </summary>
  public Result PushNalUnit(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_PushNalUnit(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddNalUnit(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_AddNalUnit(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// list is passed by pointer and stays owned by the caller's wrapper.
  /// </summary>
  public Result AddNalUnits(CMpegAvcNalUnitList list) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_AddNalUnits(swigCPtr, CMpegAvcNalUnitList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddFillerData(int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_AddFillerData(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetPrimaryPictureType, the out byte is written directly by the native call, and a null
  /// config is sent as a null pointer.
  /// </summary>
  public Result GetPictureStructure(CMpeg4AvcDecoderConfiguration config, out byte structure) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_GetPictureStructure(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), out structure), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot handling as Create, except that a non-null message is also passed through
  /// CMpegAvcSeiMessage.AutoUpcast after wrapping; the caller owns it.
  /// </summary>
  public Result GetSeiMessage(int payload_type, out CMpegAvcSeiMessage message) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_GetSeiMessage(swigCPtr, payload_type, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        message = null;
      else {
        message = new CMpegAvcSeiMessage(resultPtr, true);
        CMpegAvcSeiMessage.AutoUpcast(ref message);
      }
    }
  }

  /// <summary>
  /// Unlike the other lookups, the caller supplies the pointer-to-pointer wrapper, and no managed
  /// wrapper is created here for what the native side stores through it. identifier is the module's
  /// own Guid type, since System.Guid has no getCPtr.
  /// </summary>
  public Result GetUserDataUnregisteredMessage(Guid identifier, SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage unregistered) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_GetUserDataUnregisteredMessage(swigCPtr, Guid.getCPtr(identifier), SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage.getCPtr(unregistered)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The create flag is forwarded to its own native entry; the one-argument overload below calls a
  /// different entry without it.
  /// </summary>
  public Result InsertSeiMessage(CMpegAvcSeiMessage message, bool create) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_InsertSeiMessage__SWIG_0(swigCPtr, CMpegAvcSeiMessage.getCPtr(message), create), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result InsertSeiMessage(CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_InsertSeiMessage__SWIG_1(swigCPtr, CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// signature and length are passed as given; the memory at signature belongs to the caller and
  /// must stay valid until the call returns.
  /// </summary>
  public Result RemoveSeiMessages(int payload_type, IntPtr signature, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_RemoveSeiMessages(swigCPtr, payload_type, signature, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustNalHrdBitrate(double value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_AdjustNalHrdBitrate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Produces a new access unit from this one, with format, properties and the single byte
  /// nal_units passed unchanged; the out value follows the same slot and ownership rules as Create.
  /// </summary>
  public Result ToAccessUnit(uint format, CMpeg4AvcProperties properties, byte nal_units, out CMpegAvcAccessUnit access_unit) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_ToAccessUnit__SWIG_0(swigCPtr, format, CMpeg4AvcProperties.getCPtr(properties), nal_units, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        access_unit = null;
      else
        access_unit = new CMpegAvcAccessUnit(resultPtr, true);
    }
  }

  /// <summary>
  /// Direct-return form: null when no object comes back, otherwise an owned wrapper the caller
  /// disposes.
  /// </summary>
  public CMpegAvcAccessUnit ToAccessUnit(uint format, CMpeg4AvcProperties properties, byte nal_units) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_ToAccessUnit__SWIG_1(swigCPtr, format, CMpeg4AvcProperties.getCPtr(properties), nal_units);
    CMpegAvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant that takes constraint_class instead of format; access_unit is filled and owned exactly
  /// as in the overload above.
  /// </summary>
  public Result ToAccessUnit(CMpeg4AvcProperties properties, int constraint_class, byte nal_units, out CMpegAvcAccessUnit access_unit) {
    IntPtr n = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef n1 = new HandleRef(n, n);
    Marshal.WriteIntPtr(n, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_ToAccessUnit__SWIG_2(swigCPtr, CMpeg4AvcProperties.getCPtr(properties), constraint_class, nal_units, n1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr resultPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(n);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(n);
      if (resultPtr == IntPtr.Zero)
        access_unit = null;
      else
        access_unit = new CMpegAvcAccessUnit(resultPtr, true);
    }
  }

  /// <summary>
  /// Direct-return counterpart keyed by constraint_class; returns null when no object comes back.
  /// </summary>
  public CMpegAvcAccessUnit ToAccessUnit(CMpeg4AvcProperties properties, int constraint_class, byte nal_units) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_ToAccessUnit__SWIG_3(swigCPtr, CMpeg4AvcProperties.getCPtr(properties), constraint_class, nal_units);
    CMpegAvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength, Read and Write each have an overload without length_size and one with it, and each
  /// overload reaches its own native entry.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetLength__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// buffer is passed by pointer; this call does not pass its length.
  /// </summary>
  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength(int length_size) {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetLength__SWIG_1(swigCPtr, length_size);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length_size is forwarded unchanged, ahead of the buffer and its length.
  /// </summary>
  public Result Read(int length_size, CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Read__SWIG_1(swigCPtr, length_size, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(int length_size, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_Write__SWIG_1(swigCPtr, length_size, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetByteStreamLength() {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetByteStreamLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ReadByteStream accepts a byte array, a CStream or a CMemoryStream, each through its own native
  /// entry, with length passed unchanged.
  /// </summary>
  public Result ReadByteStream(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_ReadByteStream__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadByteStream(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_ReadByteStream__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadByteStream(CMemoryStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_ReadByteStream__SWIG_2(swigCPtr, CMemoryStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// WriteByteStream has byte-array and CStream forms only.
  /// </summary>
  public Result WriteByteStream(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_WriteByteStream__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByteStream(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcAccessUnit_WriteByteStream__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcAccessUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Although declared virtual, this implementation goes straight to the native entry with this
  /// wrapper's pointer.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcAccessUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode instead of overriding it;
  /// code that holds this instance as object, including dictionary key hashing, still uses object's
  /// own hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString rather than string, so it is a separate method from object.ToString, which
  /// string formatting and interpolation still call. The returned CString is owned by the caller.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcAccessUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release leave swigCMemOwn unchanged; Dispose calls delete_CMpegAvcAccessUnit for
  /// an owned object however many Acquire calls are outstanding.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcAccessUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcAccessUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count straight from the native side; this wrapper keeps no count of its own.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcAccessUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
