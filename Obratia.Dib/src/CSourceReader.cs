/*
 * Wraps a native source-reader object in a managed class and forwards each call through
 * ModulePINVOKE, passing the native pointer as a HandleRef. Static members work on add-in boards
 * chosen by boardIndex: counting and enumerating them, initializing them, and setting up
 * networking, reference input and multi-format mode. Instance members act on the object held in
 * swigCPtr: reading video and audio samples, draining audio, indexing, describing and setting
 * properties. After each native call the wrapper checks SWIGPendingException and rethrows any
 * pending exception before returning. Object out-parameters pass through a zeroed unmanaged
 * pointer slot that is read, freed and wrapped in a finally block.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSourceReader : CSource {
  /// <summary>
  /// Native pointer for this class's own interface. The base class gets the pointer converted by
  /// CSourceReader_SWIGUpcast, so the two can differ. Every instance call in this class passes this
  /// one, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the converted pointer while this class keeps the raw cPtr. cMemoryOwn
  /// decides whether Dispose later calls delete_CSourceReader on it; pass false when another
  /// wrapper already owns the native object.
  /// </summary>
  public CSourceReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSourceReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a native call receives a null pointer rather than the
  /// managed side throwing a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CSourceReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~CSourceReader() {
    Dispose();
  }

  /// <summary>
  /// Locks on this so that a concurrent Dispose and finalizer cannot both pass the non-zero check.
  /// The native delete happens at most once: the ownership flag is cleared before the delete, and
  /// the handle is zeroed even for non-owning wrappers. A second call finds a zero handle and goes
  /// straight to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a later call to Dispose cannot reach
          // delete_CSourceReader again for this pointer.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSourceReader(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the memory, so later instance calls pass a null
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The native side is already released here, so the finalizer has no work left to do.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public new static void AutoUpcast(ref CSourceReader dibObject) {
      
  }

  /// <summary>
  /// Returns null for a null input. Otherwise it wraps the pointer from dibObject.GetInterfaceCPtr
  /// in a new owning wrapper, so disposing the result calls delete_CSourceReader on that pointer.
  /// Acquire is called on dibObject first, before that owning wrapper exists.
  /// </summary>
  public static new CSourceReader Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    dibObject.Acquire();
    CSourceReader derived = new CSourceReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
   
    return derived;
  }

  /// <summary>
  /// Each read builds a new object through Module.DebugProperties.Create(this); nothing is cached
  /// between reads.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// A zero pointer from CSourceReader_Create gives null. Any other pointer gives an owning wrapper
  /// that the caller must dispose. The pending-exception check runs after the wrapper is built, so
  /// if it throws, the wrapper is dropped and its native object is released only when its finalizer
  /// runs.
  /// </summary>
  public static CSourceReader Create(uint type, int channelIndex) {
    IntPtr cPtr = ModulePINVOKE.CSourceReader_Create(type, channelIndex);
    CSourceReader ret = (cPtr == IntPtr.Zero) ? null : new CSourceReader(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no reader instance is needed; the native count is returned unchanged as a uint.
  /// </summary>
  public static uint GetNumberOfAddInBoards() {
    uint ret = ModulePINVOKE.CSourceReader_GetNumberOfAddInBoards();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// boardIndex is passed through without a managed range check; any check happens on the native
  /// side.
  /// </summary>
  public static uint GetAddInBoardType(uint boardIndex) {
    uint ret = ModulePINVOKE.CSourceReader_GetAddInBoardType(boardIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The five out-values are filled directly by the native call. The returned status is wrapped in
  /// a Result that owns it (true), so the caller should check the Result before trusting those
  /// values.
  /// </summary>
  public static Result EnumerateAddInBoard(uint boardIndex, out uint sourceType, out uint inputs, out uint outputs, out bool supports4k, out bool supports2k) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_EnumerateAddInBoard(boardIndex, out sourceType, out inputs, out outputs, out supports4k, out supports2k), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call gives a zero pointer. Otherwise it returns an owning
  /// CInt32List that the caller disposes.
  /// </summary>
  public static CInt32List GetSerialPorts() {
    IntPtr cPtr = ModulePINVOKE.CSourceReader_GetSerialPorts();
    CInt32List ret = (cPtr == IntPtr.Zero) ? null : new CInt32List(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain bool rather than a Result, so a native failure can only surface through the
  /// pending-exception check.
  /// </summary>
  public static bool AreSdiInputsSynchronous(uint boardIndex, int sdi4kInput) {
    bool ret = ModulePINVOKE.CSourceReader_AreSdiInputsSynchronous(boardIndex, sdi4kInput);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the three outputs gets an 8-byte unmanaged slot, which is room for one native pointer.
  /// The slot is set to zero before the call, so a slot the native side never writes reads back as
  /// zero and its out-parameter becomes null.
  /// </summary>
  public static Result InitializeAddInBoard(uint boardIndex, out CString deviceIdentifier, out CString firmwareVersion, out CString deviceSerialNumber) {
    IntPtr  deviceIdentifier_ptr = Marshal.AllocHGlobal(8);
    // The HandleRef uses the slot address as both wrapper and handle, so the native function
    // receives a pointer to a pointer that it can write into.
    var  deviceIdentifier_cPtr = new HandleRef(deviceIdentifier_ptr, deviceIdentifier_ptr);
    Marshal.WriteIntPtr(deviceIdentifier_ptr, IntPtr.Zero); 
    
    IntPtr  firmwareVersion_ptr = Marshal.AllocHGlobal(8);
    var  firmwareVersion_cPtr = new HandleRef(firmwareVersion_ptr, firmwareVersion_ptr);
    Marshal.WriteIntPtr(firmwareVersion_ptr, IntPtr.Zero); 
    
    IntPtr  deviceSerialNumber_ptr = Marshal.AllocHGlobal(8);
    var  deviceSerialNumber_cPtr = new HandleRef(deviceSerialNumber_ptr, deviceSerialNumber_ptr);
    Marshal.WriteIntPtr(deviceSerialNumber_ptr, IntPtr.Zero); 

    // The finally block runs on a normal return and when a pending exception is thrown. Either way
    // all three slots are freed and all three out-parameters are assigned.
    try
    {
        Result ret = new Result(ModulePINVOKE.CSourceReader_InitializeAddInBoard(boardIndex, deviceIdentifier_cPtr, firmwareVersion_cPtr, deviceSerialNumber_cPtr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        {
		    // The slot must be read before FreeHGlobal; reading it afterwards would touch released
		    // memory.
		    IntPtr  deviceIdentifier_value = Marshal.ReadIntPtr(deviceIdentifier_ptr);
		    Marshal.FreeHGlobal(deviceIdentifier_ptr);
            // A non-zero value becomes an owning CString that the caller must dispose. For
            // example, if the native side writes a firmware-version pointer but leaves the serial
            // slot zero, firmwareVersion is a CString and deviceSerialNumber is null.
            if (deviceIdentifier_value == IntPtr.Zero) deviceIdentifier = null; else { deviceIdentifier = new CString(deviceIdentifier_value, true); CString.AutoUpcast(ref deviceIdentifier); }
        }
        
        {
		    IntPtr  firmwareVersion_value = Marshal.ReadIntPtr(firmwareVersion_ptr);
		    Marshal.FreeHGlobal(firmwareVersion_ptr);
            // Same read-free-wrap order as for deviceIdentifier, applied to the firmware-version
            // slot.
            if (firmwareVersion_value == IntPtr.Zero) firmwareVersion = null; else { firmwareVersion = new CString(firmwareVersion_value, true); CString.AutoUpcast(ref firmwareVersion); }
        }
        
        {
		    IntPtr  deviceSerialNumber_value = Marshal.ReadIntPtr(deviceSerialNumber_ptr);
		    Marshal.FreeHGlobal(deviceSerialNumber_ptr);
            // Same read-free-wrap order, applied to the serial-number slot.
            if (deviceSerialNumber_value == IntPtr.Zero) deviceSerialNumber = null; else { deviceSerialNumber = new CString(deviceSerialNumber_value, true); CString.AutoUpcast(ref deviceSerialNumber); }
        }
    }
  }

  /// <summary>
  /// This is the longest of four SetupNetwork2022 overloads, with both SFP ports fully specified.
  /// Each argument object is passed as its native handle through getCPtr, and the returned status
  /// is wrapped in an owning Result.
  /// </summary>
  public static Result SetupNetwork2022(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr, CString sfp2Gateway, CString sfp2SubnetMask) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2022__SWIG_0(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr), CString.getCPtr(sfp2Gateway), CString.getCPtr(sfp2SubnetMask)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the eleven-argument form without sfp2SubnetMask. It calls the separate _1 native entry
  /// point rather than forwarding to the longer overload.
  /// </summary>
  public static Result SetupNetwork2022(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr, CString sfp2Gateway) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2022__SWIG_1(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr), CString.getCPtr(sfp2Gateway)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops sfp2Gateway as well and calls the _2 entry point.
  /// </summary>
  public static Result SetupNetwork2022(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2022__SWIG_2(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only the sfp1 address, gateway and mask and calls the _3 entry point; none of the sfp2
  /// values are passed.
  /// </summary>
  public static Result SetupNetwork2022(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2022__SWIG_3(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload pattern as SetupNetwork2022, but each overload calls the matching
  /// SetupNetwork2110 native entry, from _0 with eleven arguments down to _3 with eight.
  /// </summary>
  public static Result SetupNetwork2110(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr, CString sfp2Gateway, CString sfp2SubnetMask) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2110__SWIG_0(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr), CString.getCPtr(sfp2Gateway), CString.getCPtr(sfp2SubnetMask)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits sfp2SubnetMask and calls the _1 entry point.
  /// </summary>
  public static Result SetupNetwork2110(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr, CString sfp2Gateway) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2110__SWIG_1(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr), CString.getCPtr(sfp2Gateway)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits sfp2Gateway and sfp2SubnetMask and calls the _2 entry point.
  /// </summary>
  public static Result SetupNetwork2110(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask, CString sfp2IpAddr) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2110__SWIG_2(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask), CString.getCPtr(sfp2IpAddr)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the sfp1 settings and calls the _3 entry point.
  /// </summary>
  public static Result SetupNetwork2110(uint boardIndex, bool audCombine, uint ptpDomain, CByteArray ptpPreferredGMID, bool setup4K, CString sfp1IpAddr, CString sfp1Gateway, CString sfp1SubnetMask) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetupNetwork2110__SWIG_3(boardIndex, audCombine, ptpDomain, CByteArray.getCPtr(ptpPreferredGMID), setup4K, CString.getCPtr(sfp1IpAddr), CString.getCPtr(sfp1Gateway), CString.getCPtr(sfp1SubnetMask)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// referenceInputSource is passed as a raw int; GetReferenceInputSource reads the same int back.
  /// </summary>
  public static Result SetReferenceInputSource(uint boardIndex, int referenceInputSource) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetReferenceInputSource(boardIndex, referenceInputSource), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the setter for the value that GetMultiFormatMode reports for the same boardIndex.
  /// </summary>
  public static Result SetMultiFormatMode(uint boardIndex, bool enable) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetMultiFormatMode(boardIndex, enable), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out int is filled by the native call. Check the returned Result before using that int.
  /// </summary>
  public static Result GetReferenceInputSource(uint boardIndex, out int referenceInputSource) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_GetReferenceInputSource(boardIndex, out referenceInputSource), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// outEnabled comes straight from native marshalling; the Result carries the call's status.
  /// </summary>
  public static Result GetMultiFormatMode(uint boardIndex, out bool outEnabled) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_GetMultiFormatMode(boardIndex, out outEnabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance method that uses this object's swigCPtr. It uses the same zeroed-slot pattern as
  /// InitializeAddInBoard, so sample is null whenever the native side leaves the slot unwritten,
  /// and the Result holds the status.
  /// </summary>
  public virtual Result ReadVideoSample(out CVideoSample sample) {
    IntPtr  sample_ptr = Marshal.AllocHGlobal(8);
    var  sample_cPtr = new HandleRef(sample_ptr, sample_ptr);
    Marshal.WriteIntPtr(sample_ptr, IntPtr.Zero); 

    try
    {
        Result ret = new Result(ModulePINVOKE.CSourceReader_ReadVideoSample(swigCPtr, sample_cPtr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        {
		    // The slot is read before it is freed, inside finally, so it is released even when a
		    // pending exception is rethrown.
		    IntPtr  sample_value = Marshal.ReadIntPtr(sample_ptr);
		    Marshal.FreeHGlobal(sample_ptr);
            // A non-null sample is an owning CVideoSample, and the caller must dispose each one it
            // reads.
            if (sample_value == IntPtr.Zero) sample = null; else { sample = new CVideoSample(sample_value, true); CVideoSample.AutoUpcast(ref sample); }
        }
    }
  }

  /// <summary>
  /// index is passed unchanged to the native call, as in DrainAudioQueue. The out-parameter
  /// handling matches ReadVideoSample.
  /// </summary>
  public virtual Result ReadAudioSample(int index, out CAudioSample sample) {
    IntPtr  sample_ptr = Marshal.AllocHGlobal(8);
    var  sample_cPtr = new HandleRef(sample_ptr, sample_ptr);
    Marshal.WriteIntPtr(sample_ptr, IntPtr.Zero); 

    try
    {
        Result ret = new Result(ModulePINVOKE.CSourceReader_ReadAudioSample(swigCPtr, index, sample_cPtr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        {
		    IntPtr  sample_value = Marshal.ReadIntPtr(sample_ptr);
		    Marshal.FreeHGlobal(sample_ptr);
            // A non-zero pointer becomes an owning CAudioSample; a zero pointer leaves sample
            // null.
            if (sample_value == IntPtr.Zero) sample = null; else { sample = new CAudioSample(sample_value, true); CAudioSample.AutoUpcast(ref sample); }
        }
    }
  }

  /// <summary>
  /// Forwards index and this object's pointer and wraps the returned status in an owning Result.
  /// </summary>
  public virtual Result DrainAudioQueue(int index) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_DrainAudioQueue(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each forwards only this object's pointer and returns the native status as a Result.
  /// </summary>
  public virtual Result BeginIndex() {
    Result ret = new Result(ModulePINVOKE.CSourceReader_BeginIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result EndIndex() {
    Result ret = new Result(ModulePINVOKE.CSourceReader_EndIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Describe() {
    Result ret = new Result(ModulePINVOKE.CSourceReader_Describe(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw uint rather than a Result, so any error shows up only through the
  /// pending-exception check.
  /// </summary>
  public virtual uint GetVideoDecompressorType(uint index) {
    uint ret = ModulePINVOKE.CSourceReader_GetVideoDecompressorType(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The C# compile-time type of value selects both the overload and its native entry point. For
  /// example, SetProperty(name, 5) calls _0_9, SetProperty(name, 5u) calls _0_10 and
  /// SetProperty(name, 5L) calls _0_13. This CVariant form is declared new rather than override.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base version that takes a CString name, so calls made through a CSource
  /// reference reach the CSourceReader native entry.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base raw-buffer form. length and data are handed over as they are, and the
  /// buffer is not copied or checked on the managed side.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other typed setters, it converts name with PropertyName.getCPtr and passes value
  /// directly.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An IntPtr argument picks this overload (_0_17) and is passed as a plain pointer value, unlike
  /// a CObject, which goes through its interface pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is passed straight to the native entry with no managed wrapper object.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value becomes a zero handle. Otherwise GetInterfaceCPtr is used instead of a getCPtr
  /// helper, so any CObject-derived wrapper is passed by its interface pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr())), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The CString, CByteArray, CProperties and CVariantArray forms each pass their argument's native
  /// handle from getCPtr, not a copy of the content.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the last typed overload; like the rest, it wraps the native status in an owning Result
  /// after the pending-exception check.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CSourceReader_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
