/*
 * Wraps three native objects (a properties extension, a frame and a frame header) as managed
 * classes. Each class holds one native pointer and forwards its methods to matching ModulePINVOKE
 * entry points. Each wrapper records whether it owns its pointer; Dispose or the finalizer deletes
 * the native object only when it does, then zeroes the handle so a second Dispose does nothing.
 * After a native call, most public methods check the shared pending-exception slot in
 * ModulePINVOKE and rethrow what they find there. A frame reads from and writes to a byte array or
 * a reader/writer, and exposes its header, first picture and ancillary data.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CPropertiesExtension : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while it is passed to a
  /// native call, so the finalizer cannot delete the object in the middle of that call. It becomes
  /// a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before the delete, so
  /// the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the pointer as given, with no zero check. A zero pointer yields a wrapper whose calls
  /// pass a zero handle to native code.
  /// </summary>
  public CPropertiesExtension(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so static methods and parameters can forward null. For
  /// example, ToPropertiesDescription(null) sends a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(CPropertiesExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers never disposed explicitly, and takes the same release path as Dispose.
  /// </summary>
  ~CPropertiesExtension() {
    Dispose(false);
  }

  public void Dispose() {

    Dispose(true);
    // After an explicit dispose the finalizer is not needed; if it ran, it would find a zero
    // handle anyway.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls on one wrapper see the handle and ownership flag
    // together, so only one of them reaches the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so even if the delete throws, a later
          // Dispose will not attempt it again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPropertiesExtension(swigCPtr);
        }
        // The handle is reset whether or not it was owned, so a non-owning wrapper also stops
        // pointing at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit interface member, reachable only through a CObject reference and hidden from editor
  /// completion. It passes the raw handle and wraps the returned interface pointer with this
  /// wrapper as the keep-alive target.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPropertiesExtension_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Its body is empty, so the reference comes back unchanged. Upcast calls it in the same way the
  /// getters call AutoUpcast on their result types.
  /// </summary>
  public static void AutoUpcast(ref CPropertiesExtension dibObject) {
  }

  /// <summary>
  /// Null gives null. Otherwise it returns an owning CPropertiesExtension over the interface
  /// pointer of dibObject.
  /// </summary>
  public static CPropertiesExtension Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs on the source object before an owning wrapper over the same native object is
    // created. The new wrapper later deletes in its own Dispose, while dibObject stays the
    // caller's to dispose separately.
    dibObject.Acquire();
    // Only the Handle of the interface pointer is kept; the new wrapper builds its own HandleRef
    // with itself as target.
    CPropertiesExtension ret = new CPropertiesExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Returns whatever Module.DebugProperties.Create builds for this wrapper, typed as object.
  /// </summary>
  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Static, so extension may be null; getCPtr then hands native code a zero pointer.
  /// </summary>
  public static CVariant ToPropertiesDescription(CPropertiesExtension extension) {
    IntPtr cPtr = ModulePINVOKE.CPropertiesExtension_ToPropertiesDescription(CPropertiesExtension.getCPtr(extension));
    // A zero return becomes null; any other pointer gets a CVariant that owns it.
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    // The native side records a failure instead of throwing across the boundary. This check
    // rethrows it here as a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CProperties, or null when native code returns a zero pointer.
  /// </summary>
  public virtual CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CPropertiesExtension_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the CProperties the caller passes in rather than returning a new one; the caller keeps
  /// ownership of that wrapper.
  /// </summary>
  public virtual void GetProperties(CProperties properties) {
    ModulePINVOKE.CPropertiesExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPropertiesExtension_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a type code of the same uint kind that GetCObjectType returns and that CProResFrame.Type
  /// holds.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPropertiesExtension_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode. Calls made through an
  /// object reference, such as dictionary lookups, use the default hash, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPropertiesExtension_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString and hides object.ToString. String formatting and interpolation go through
  /// object.ToString, not this method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPropertiesExtension_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward reference counting to the native object; GetReferences reads the
  /// current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPropertiesExtension_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPropertiesExtension_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPropertiesExtension_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Same ownership, dispose and upcast pattern as CPropertiesExtension. In addition, a parameterless
/// constructor creates a fresh native frame, and I/O methods fill or serialize it.
/// </summary>
public class CProResFrame : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CProResFrame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CProResFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CProResFrame() {
    Dispose(false);
  }

  public void Dispose() {

    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CProResFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CProResFrame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CProResFrame dibObject) {
  }

  /// <summary>
  /// The pointer is taken without any type test before the owning CProResFrame is built over it.
  /// </summary>
  public static CProResFrame Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CProResFrame ret = new CProResFrame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The chained constructor takes ownership of the new native frame first, and the
  /// pending-exception check runs afterwards.
  /// </summary>
  public CProResFrame() : this(ModulePINVOKE.new_CProResFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFrameSize() {
    int ret = ModulePINVOKE.CProResFrame_GetFrameSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters here return a Result wrapper that owns its native value. Failures recorded in the
  /// pending-exception slot throw instead of returning.
  /// </summary>
  public Result SetFrameSize(int value) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_SetFrameSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning header wrapper, or null for a zero pointer.
  /// </summary>
  public CProResFrameHeader GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CProResFrame_GetHeader(swigCPtr);
    CProResFrameHeader ret = (cPtr == IntPtr.Zero) ? null : new CProResFrameHeader(cPtr, true);
    CProResFrameHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, the picture wrapper is created non-owning, so disposing it never
  /// deletes the native picture.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CProResPicture GetFirstPicture() {
    IntPtr cPtr = ModulePINVOKE.CProResFrame_GetFirstPicture(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CProResPicture ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CProResPicture(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null picture reaches native code as a zero handle through getCPtr.
  /// </summary>
  public Result SetFirstPicture(SWIGTYPE_p_Obratia__Dib__CProResPicture picture) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_SetFirstPicture(swigCPtr, SWIGTYPE_p_Obratia__Dib__CProResPicture.getCPtr(picture)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native size limit for ancillary data; this wrapper does not compare it against the
  /// buffer given to SetAncillaryData.
  /// </summary>
  public int GetMaxAncillaryDataSize() {
    int ret = ModulePINVOKE.CProResFrame_GetMaxAncillaryDataSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning CByteArray, or null when native code returns a zero pointer.
  /// </summary>
  public CByteArray GetAncillaryData() {
    IntPtr cPtr = ModulePINVOKE.CProResFrame_GetAncillaryData(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null buffer is forwarded as a zero handle.
  /// </summary>
  public Result SetAncillaryData(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_SetAncillaryData(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStuffingSize() {
    int ret = ModulePINVOKE.CProResFrame_GetStuffingSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There are two Read overloads. A bare null literal does not compile because both overloads
  /// accept it; a typed null reaches native code as a zero handle.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes an output pointer into a slot in unmanaged memory, and this method turns
  /// that pointer into the out buffer.
  /// </summary>
  public Result Write(out CByteArray buffer) {
	// Eight bytes hold one pointer in both 32- and 64-bit processes.
	IntPtr ptr1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptr = new HandleRef(ptr1, ptr1);
    // Pre-filling the slot with zero makes buffer come out null if native code never stores a
    // pointer.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(ptr1, System.IntPtr.Zero);
    // The finally block runs on the normal return and when the pending exception is rethrown. So
    // the slot is always freed and buffer is assigned on both paths, as an out parameter requires.
    try {
      Result ret = new Result(ModulePINVOKE.CProResFrame_Write__SWIG_0(swigCPtr, ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
    // The pointer is read before FreeHGlobal, because the slot must not be touched after it is
    // freed.
    IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr1); System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
    if (cPtr == System.IntPtr.Zero) {
      buffer = null;
    } else {
      // The returned array is wrapped as owning, so disposing buffer deletes it.
      buffer = new CByteArray(cPtr, true); CByteArray.AutoUpcast(ref buffer);
    }
    }
  }

  /// <summary>
  /// Serializes through a writer object instead of producing a new byte array.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CProResFrame_Write__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CProResFrame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same native-backed type test as in CPropertiesExtension, for frames.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CProResFrame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode in the same way as the extension class.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CProResFrame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CProResFrame_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reference counting calls are forwarded unchanged to the native frame.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CProResFrame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CProResFrame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CProResFrame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization; the first use of any static member of
  /// CProResFrame triggers that call.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CProResFrame_Type_get();
}

/// <summary>
/// Header wrapper with the same ownership pattern. It is created standalone through the
/// parameterless constructor or returned owning from CProResFrame.GetHeader.
/// </summary>
public class CProResFrameHeader : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CProResFrameHeader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CProResFrameHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CProResFrameHeader() {
    Dispose(false);
  }

  public void Dispose() {

    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CProResFrameHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CProResFrameHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CProResFrameHeader dibObject) {
  }

  public static CProResFrameHeader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CProResFrameHeader ret = new CProResFrameHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native header, then rethrows any recorded native error.
  /// </summary>
  public CProResFrameHeader() : this(ModulePINVOKE.new_CProResFrameHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sizes come back as ushort, so their range is 0 to 65535.
  /// </summary>
  public ushort GetFrameHeaderSize() {
    ushort ret = ModulePINVOKE.CProResFrameHeader_GetFrameHeaderSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEncoderIdentifier() {
    uint ret = ModulePINVOKE.CProResFrameHeader_GetEncoderIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width and height are both ushort values read straight from the native header.
  /// </summary>
  public ushort GetHorizontalSize() {
    ushort ret = ModulePINVOKE.CProResFrameHeader_GetHorizontalSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetVerticalSize() {
    ushort ret = ModulePINVOKE.CProResFrameHeader_GetVerticalSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with ChromaFormat422 or ChromaFormat444 below rather than with literal
  /// numbers.
  /// </summary>
  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with ProgressiveFrame, InterlacedUpperFieldFirst or
  /// InterlacedLowerFieldFirst.
  /// </summary>
  public byte GetInterlaceMode() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetInterlaceMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A flag in the header, separate from the byte array that CProResFrame.GetAncillaryData returns;
  /// the setter changes only this flag.
  /// </summary>
  public bool GetAncillaryData() {
    bool ret = ModulePINVOKE.CProResFrameHeader_GetAncillaryData(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAncillaryData(bool value) {
    ModulePINVOKE.CProResFrameHeader_SetAncillaryData(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compare the result with SquarePixels or the AspectRatio constants below.
  /// </summary>
  public byte GetAspectRatioInfo() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetAspectRatioInfo(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrameRateCode() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetFrameRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three out bytes are filled by the native call and passed through unchanged; its bool
  /// result is returned as is.
  /// </summary>
  public bool GetColorDescription(out byte color_primaries, out byte transfer_characteristics, out byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CProResFrameHeader_GetColorDescription(swigCPtr, out color_primaries, out transfer_characteristics, out matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each colour field also has its own getter and setter below.
  /// </summary>
  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColorPrimaries(byte value) {
    ModulePINVOKE.CProResFrameHeader_SetColorPrimaries(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(byte value) {
    ModulePINVOKE.CProResFrameHeader_SetTransferCharacteristics(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficients(byte value) {
    ModulePINVOKE.CProResFrameHeader_SetMatrixCoefficients(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compare the result with NoAlphaChannel, AlphaChannel8bit or AlphaChannel16bit.
  /// </summary>
  public byte GetAlphaChannelType() {
    byte ret = ModulePINVOKE.CProResFrameHeader_GetAlphaChannelType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The header offers only reader and writer I/O, with no byte-array overloads, unlike the frame.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CProResFrameHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CProResFrameHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CProResFrameHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CProResFrameHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CProResFrameHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CProResFrameHeader_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CProResFrameHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CProResFrameHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CProResFrameHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every constant here is fetched from native code at type initialization, so the managed code
  /// fixes none of their values. Getter results should be matched against these fields.
  /// </summary>
  public readonly static byte ChromaFormat422 = ModulePINVOKE.CProResFrameHeader_ChromaFormat422_get();
  public readonly static byte ChromaFormat444 = ModulePINVOKE.CProResFrameHeader_ChromaFormat444_get();
  public readonly static byte ProgressiveFrame = ModulePINVOKE.CProResFrameHeader_ProgressiveFrame_get();
  public readonly static byte InterlacedUpperFieldFirst = ModulePINVOKE.CProResFrameHeader_InterlacedUpperFieldFirst_get();
  public readonly static byte InterlacedLowerFieldFirst = ModulePINVOKE.CProResFrameHeader_InterlacedLowerFieldFirst_get();
  public readonly static byte SquarePixels = ModulePINVOKE.CProResFrameHeader_SquarePixels_get();
  public readonly static byte AspectRatio4x3 = ModulePINVOKE.CProResFrameHeader_AspectRatio4x3_get();
  public readonly static byte AspectRatio16x9 = ModulePINVOKE.CProResFrameHeader_AspectRatio16x9_get();
  public readonly static byte AspectRatio2_21 = ModulePINVOKE.CProResFrameHeader_AspectRatio2_21_get();
  public readonly static byte NoAlphaChannel = ModulePINVOKE.CProResFrameHeader_NoAlphaChannel_get();
  public readonly static byte AlphaChannel8bit = ModulePINVOKE.CProResFrameHeader_AlphaChannel8bit_get();
  public readonly static byte AlphaChannel16bit = ModulePINVOKE.CProResFrameHeader_AlphaChannel16bit_get();
}

}
