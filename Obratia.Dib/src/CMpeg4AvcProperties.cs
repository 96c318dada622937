/*
 * Wraps a native AVC decoder-specific properties object so managed code can build one from a byte
 * buffer, an access unit, a decoder configuration or another instance. Managed code can then read
 * or change its storage order, constraint class and decoder-specific info. Each wrapper holds a
 * HandleRef to the native object and deletes that object on Dispose when it owns it. Every method
 * forwards to ModulePINVOKE and then rethrows any exception the native side left pending, so
 * native failures surface as managed exceptions after the call returns. The static fields at the
 * end hold constants fetched from the native library once, during the class's static
 * initialization, rather than literals.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg4AvcProperties : CDecoderSpecificProperties {
  /// <summary>
  /// Pointer to the object as the native CMpeg4AvcProperties type; the base class keeps its own
  /// pointer obtained through the upcast call, so each level of the hierarchy passes its own view
  /// of the same native object to its native functions.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives cPtr after CMpeg4AvcProperties_SWIGUpcast converts it to the base type,
  /// while this class stores cPtr unchanged; cMemoryOwn true makes this wrapper responsible for
  /// deleting the native object.
  /// </summary>
  public CMpeg4AvcProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4AvcProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4AvcProperties obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    // a NullReferenceException occurring here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // After the first pass the handle is IntPtr.Zero, so a repeated Dispose, or a finalizer run
      // after an explicit Dispose, skips the delete; the lock keeps two threads from both passing
      // this check.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // swigCMemOwn is inherited rather than declared here; clearing it before the delete
          // means no later pass deletes this native object again, and base.Dispose sees the
          // cleared value.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the lock and after this level's handle is cleared, so the base class releases
      // its own handle last.
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CMpeg4AvcProperties dibObject) {
	}
	public static new CMpeg4AvcProperties Upcast(CObject dibObject) {
		if (dibObject == null)
			return null;

		// The source is acquired first, then its interface pointer is wrapped with cMemoryOwn
		// true, so the result and dibObject refer to one native object.
		dibObject.Acquire();
		// No type check happens here: the constructor passes the handle through
		// CMpeg4AvcProperties_SWIGUpcast as if it pointed to this type, so dibObject must already
		// be a CMpeg4AvcProperties on the native side.
		CMpeg4AvcProperties upcastObj = new CMpeg4AvcProperties(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref upcastObj);
		return upcastObj;
	}

  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this);  }
  }

  public static Result Create(CByteArray buffer, out CMpeg4AvcProperties properties) {
    // An 8-byte unmanaged slot, large enough for a pointer in a 32- or 64-bit process, receives
    // the native out pointer.
    IntPtr p = Marshal.AllocHGlobal(8);
    HandleRef tmpProperties = new HandleRef(p,p);
    // Zeroed first so that, if the native call stores no object, the finally block reads
    // IntPtr.Zero and sets properties to null.
    Marshal.WriteIntPtr(p,IntPtr.Zero);
    try
    {
      // The Result wrapper takes ownership (true) of the native status object returned by the
      // call.
      Result r =  new Result(ModulePINVOKE.CMpeg4AvcProperties_Create__SWIG_0(CByteArray.getCPtr(buffer), tmpProperties), true);
      // A native exception recorded during the call is rethrown here; the finally block still
      // frees the slot and assigns properties before the exception propagates.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return r;
    }
    finally
    {
      // The slot is read before FreeHGlobal because the stored pointer cannot be read once the
      // memory is freed.
      IntPtr tmpPtr = Marshal.ReadIntPtr(p);
      Marshal.FreeHGlobal(p);
      if(tmpPtr == IntPtr.Zero) {
        properties = null;
      }
      else {
        // A non-zero pointer becomes an owning wrapper, so the caller owns any non-null properties
        // handed back and should dispose it.
        properties = new CMpeg4AvcProperties(tmpPtr, true);
    AutoUpcast(ref properties);
      }
    }
  }

  /// <summary>
  /// Same zeroed out-slot pattern as the buffer overload, with the native object built from an
  /// access unit instead of a byte array.
  /// </summary>
  public static Result Create(CMpegAvcAccessUnit access_unit, out CMpeg4AvcProperties properties) {
    IntPtr p = Marshal.AllocHGlobal(8);
    HandleRef tmpProperties = new HandleRef(p,p);
    Marshal.WriteIntPtr(p,IntPtr.Zero);
    try
    {
      Result r =  new Result(ModulePINVOKE.CMpeg4AvcProperties_Create__SWIG_1(CMpegAvcAccessUnit.getCPtr(access_unit), tmpProperties), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return r;
    }
    finally
    {
      IntPtr tmpPtr = Marshal.ReadIntPtr(p);
      Marshal.FreeHGlobal(p);
      if(tmpPtr == IntPtr.Zero) {
        properties = null;
      }
      else {
        properties = new CMpeg4AvcProperties(tmpPtr, true);
    AutoUpcast(ref properties);
      }
    }
  }

  /// <summary>
  /// Returns the object directly, or null when the native call yields a zero pointer; unlike the
  /// out overloads, no Result is available to say why.
  /// </summary>
  public static CMpeg4AvcProperties Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcProperties_Create__SWIG_2(CByteArray.getCPtr(buffer));
    CMpeg4AvcProperties ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpeg4AvcProperties Create(CMpegAvcAccessUnit access_unit) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcProperties_Create__SWIG_3(CMpegAvcAccessUnit.getCPtr(access_unit));
    CMpeg4AvcProperties ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object from another instance; a null argument reaches the native call as a
  /// zero pointer through getCPtr.
  /// </summary>
  public static CMpeg4AvcProperties Create(CMpeg4AvcProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcProperties_Create__SWIG_4(CMpeg4AvcProperties.getCPtr(properties));
    CMpeg4AvcProperties ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object from a decoder configuration and owns it; the pending-exception check
  /// runs only after this(...) has already stored the handle.
  /// </summary>
  public CMpeg4AvcProperties(CMpeg4AvcDecoderConfiguration config) : this(ModulePINVOKE.new_CMpeg4AvcProperties(CMpeg4AvcDecoderConfiguration.getCPtr(config)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4AvcDecoderConfiguration GetDecoderConfiguration() {
    // Each call returns a new owning wrapper around the pointer the native side returns, so every
    // returned configuration needs its own Dispose; a zero pointer gives null.
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcProperties_GetDecoderConfiguration(swigCPtr);
    CMpeg4AvcDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDecoderConfiguration(cPtr, true);
    CMpeg4AvcDecoderConfiguration.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDecoderConfiguration(CMpegAvcAccessUnit access_unit) {
    // Passes the access unit to the native object; failure comes back in the Result, while a
    // pending native exception is rethrown instead.
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcProperties_AddDecoderConfiguration(swigCPtr, CMpegAvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStorageOrder() {
    int ret = ModulePINVOKE.CMpeg4AvcProperties_GetStorageOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStorageOrder(int value) {
    ModulePINVOKE.CMpeg4AvcProperties_SetStorageOrder(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetConstraintClass() {
    int ret = ModulePINVOKE.CMpeg4AvcProperties_GetConstraintClass(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConstraintClass(int value) {
    ModulePINVOKE.CMpeg4AvcProperties_SetConstraintClass(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base member, so calls through a CDecoderSpecificProperties reference reach this
  /// type's native function; the out buffer follows the same zeroed-slot pattern as Create.
  /// </summary>
  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    IntPtr p = Marshal.AllocHGlobal(8);
    HandleRef tmpBuffer = new HandleRef(p,p);
    Marshal.WriteIntPtr(p,IntPtr.Zero);
    try
    {
      Result r =  new Result(ModulePINVOKE.CMpeg4AvcProperties_GetDecoderSpecificInfo__SWIG_0_0(swigCPtr, tmpBuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return r;
    }
    finally
    {
      IntPtr tmpPtr = Marshal.ReadIntPtr(p);
      Marshal.FreeHGlobal(p);
      if(tmpPtr == IntPtr.Zero) {
        buffer = null;
      }
      else {
        buffer = new CByteArray(tmpPtr, true);
    CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Overload without a Result: the returned CByteArray owns its native buffer, and a zero native
  /// pointer gives null.
  /// </summary>
  public override CByteArray GetDecoderSpecificInfo() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcProperties_GetDecoderSpecificInfo__SWIG_1(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the given CProperties through the native call; nothing is returned, so errors show only
  /// as a rethrown pending exception.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4AvcProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These static fields are initialized from native getters when the class is first initialized,
  /// so the native library must load at that point.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4AvcProperties_Type_get();
  /// <summary>
  /// Constraint-class constants start here; each is fetched by its own getter, so its number is
  /// whatever the native library defines.
  /// </summary>
  public readonly static int Unconstrained = ModulePINVOKE.CMpeg4AvcProperties_Unconstrained_get();
  public readonly static int Intra_Class_50 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_50_get();
  public readonly static int Intra_Class_100 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_100_get();
  public readonly static int Intra_Class_200 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_200_get();
  public readonly static int LongG_422_Class_G50 = ModulePINVOKE.CMpeg4AvcProperties_LongG_422_Class_G50_get();
  public readonly static int LongG_422_Class_G25 = ModulePINVOKE.CMpeg4AvcProperties_LongG_422_Class_G25_get();
  public readonly static int LongG_420_Class_G12 = ModulePINVOKE.CMpeg4AvcProperties_LongG_420_Class_G12_get();
  public readonly static int LongG_420_Class_G6 = ModulePINVOKE.CMpeg4AvcProperties_LongG_420_Class_G6_get();
  public readonly static int XAVC_4K = ModulePINVOKE.CMpeg4AvcProperties_XAVC_4K_get();
  public readonly static int XAVC_HD_MP4 = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_MP4_get();
  public readonly static int XAVC_HD_MXF = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_MXF_get();
  public readonly static int Intra_Class_50_RP2027 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_50_RP2027_get();
  public readonly static int Intra_Class_100_RP2027 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_100_RP2027_get();
  public readonly static int Intra_Class_200_RP2027 = ModulePINVOKE.CMpeg4AvcProperties_Intra_Class_200_RP2027_get();
  public readonly static int XAVC_HD_Intra_Class_100_VBR = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_Intra_Class_100_VBR_get();
  public readonly static int XAVC_HD_Intra_Class_50_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_Intra_Class_50_CBG_get();
  public readonly static int XAVC_HD_Intra_Class_100_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_Intra_Class_100_CBG_get();
  public readonly static int XAVC_HD_Intra_Class_200_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_HD_Intra_Class_200_CBG_get();
  public readonly static int XAVC_2K_Intra_Class_100_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_2K_Intra_Class_100_CBG_get();
  public readonly static int XAVC_4K_Intra_Class_300_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_4K_Intra_Class_300_CBG_get();
  public readonly static int XAVC_4K_Intra_Class_480_CBG = ModulePINVOKE.CMpeg4AvcProperties_XAVC_4K_Intra_Class_480_CBG_get();
  public readonly static int XAVC_2K_Intra_Class_100_VBR = ModulePINVOKE.CMpeg4AvcProperties_XAVC_2K_Intra_Class_100_VBR_get();
  public readonly static int XAVC_4K_Intra_Class_300_VBR = ModulePINVOKE.CMpeg4AvcProperties_XAVC_4K_Intra_Class_300_VBR_get();
  public readonly static int XAVC_4K_Intra_Class_480_VBR = ModulePINVOKE.CMpeg4AvcProperties_XAVC_4K_Intra_Class_480_VBR_get();
  public readonly static int AVC_Ultra_HD_422 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_HD_422_get();
  public readonly static int AVC_Ultra_HD_444 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_HD_444_get();
  public readonly static int AVC_Ultra_4K_422 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_4K_422_get();
  public readonly static int AVC_Ultra_4K_444 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_4K_444_get();
  public readonly static int AVC_Ultra_2K_422 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_2K_422_get();
  public readonly static int AVC_Ultra_2K_444 = ModulePINVOKE.CMpeg4AvcProperties_AVC_Ultra_2K_444_get();
  public readonly static int P2_2K_Intra_422 = ModulePINVOKE.CMpeg4AvcProperties_P2_2K_Intra_422_get();
  public readonly static int P2_4K_Intra_422 = ModulePINVOKE.CMpeg4AvcProperties_P2_4K_Intra_422_get();
  public readonly static int P2_HD_Intra_422 = ModulePINVOKE.CMpeg4AvcProperties_P2_HD_Intra_422_get();

}

}
