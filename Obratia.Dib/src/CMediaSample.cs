/*
 * Wraps a native media sample in a managed class: each instance holds a HandleRef to the native
 * object, and most members forward to a ModulePINVOKE entry point, then rethrow any exception the
 * native side left pending. Factory and getter methods wrap returned pointers as owning wrappers
 * and pass them through AutoUpcast, which swaps a plain CMediaSample for a video, audio or
 * subtitle wrapper based on the native type code. Lifetime rests on native reference counting:
 * Upcast and AutoUpcast call Acquire before creating an extra owning wrapper, and Dispose deletes
 * only while this wrapper still owns the object. Static fields hold the type code and flag values
 * read from the native library once.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// The first listed base type is a class, since the constructor chains to it and Dispose calls its
/// Dispose, so the ownership flag swigCMemOwn lives there; CPoolObject and CObject are implemented
/// explicitly further down.
/// </summary>
public class CMediaSample : IProperties, CPoolObject, CObject {
  /// <summary>
  /// Native pointer used by every forwarding call; Dispose replaces it with a zero handle, after
  /// which calls pass IntPtr.Zero to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMediaSample_SWIGUpcast, while this class keeps the
  /// unconverted pointer; cMemoryOwn true makes this wrapper responsible for deleting the native
  /// object on Dispose.
  /// </summary>
  public CMediaSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so methods taking another sample hand the native side a
  /// null pointer instead of failing on the managed side.
  /// </summary>
  public static HandleRef getCPtr(CMediaSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two Dispose calls on the same wrapper from both deleting; clearing swigCMemOwn
  /// before the delete and zeroing the handle afterwards make a repeated call skip the native work,
  /// while base disposal still runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CPoolObject.GetInterfaceCPtr() {
    // Asks the native side for the pointer of the CPoolObject view of this same object; the
    // HandleRef keeps this wrapper reachable while the call is in progress.
    return new HandleRef(this, ModulePINVOKE.CMediaSample_CPoolObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Same conversion for the CObject view, used by Upcast on other wrapper types and by
    // SetUserData.
    return new HandleRef(this, ModulePINVOKE.CMediaSample_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Builds a CMediaSample wrapper around any CObject; a null input returns null without touching
  /// reference counts.
  /// </summary>
  public static new CMediaSample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();  // need this - because we are creating a new managed object around the object.

    // The new wrapper owns the reference taken by Acquire, so disposing it balances that Acquire
    // while dibObject keeps its own; AutoUpcast may then return a more specific subclass.
    CMediaSample ret = new CMediaSample(dibObject.GetInterfaceCPtr().Handle, true);
    CMediaSample.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Checks the native type code against three subclasses and replaces the wrapper in place.
  /// Example: a sample whose GetCObjectType equals CVideoSample.Type comes back as a CVideoSample
  /// over the same handle; any other code leaves the CMediaSample unchanged.
  /// </summary>
  public static new void AutoUpcast(ref CMediaSample dibObject) {
    if (dibObject == null) return;

    CMediaSample tmp = dibObject;   // need to do this to acquire ownership first
    IntPtr handle = CMediaSample.getCPtr(tmp).Handle;
    if ( dibObject.GetCObjectType() == CVideoSample.Type) {
      // Acquire comes before Dispose so the reference tmp owns is replaced by one for the new
      // wrapper; reversing the order would let tmp's delete run while the new wrapper's reference
      // is not yet counted.
      tmp.Acquire();
      dibObject = new CVideoSample(handle, true); 
      tmp.Dispose();
    } else if ( dibObject.GetCObjectType() == CAudioSample.Type) {
      tmp.Acquire();
      dibObject = new CAudioSample(handle, true);
      tmp.Dispose();
    } else if ( dibObject.GetCObjectType() == CSubtitleSample.Type) {
      tmp.Acquire();
      dibObject = new CSubtitleSample(handle, true);
      tmp.Dispose();
    }
  }

  /// <summary>
  /// A zero pointer from the native factory yields null, and AutoUpcast returns null unchanged;
  /// otherwise the caller receives an owning wrapper of the subclass matching the native type.
  /// </summary>
  public static CMediaSample New(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_New(type);
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    // The pending-exception check comes after wrapping, so an exception raised natively surfaces
    // here instead of as a returned value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sample is passed as a zero handle through getCPtr; the copy comes back as its own
  /// owning wrapper, upcast by its native type.
  /// </summary>
  public static CMediaSample Clone(CMediaSample sample) {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_Clone(CMediaSample.getCPtr(sample));
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaSample_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHint() {
    int ret = ModulePINVOKE.CMediaSample_GetHint(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters return a Result wrapper that owns the native result object; no exception is raised for
  /// a failing Result, only for a pending native exception.
  /// </summary>
  public Result SetHint(int value) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetHint(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsExcluded() {
    bool ret = ModulePINVOKE.CMediaSample_IsExcluded(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTime() {
    long ret = ModulePINVOKE.CMediaSample_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTime(long time) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetTime(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMediaSample_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetCompositionTime() {
    long ret = ModulePINVOKE.CMediaSample_GetCompositionTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the trim as an owning Range32 wrapper; the out-parameter overload below gives the same
  /// data as two ints.
  /// </summary>
  public Range32 GetTrim() {
    Range32 ret = new Range32(ModulePINVOKE.CMediaSample_GetTrim__SWIG_0(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Range32.getCPtr maps a null range to a zero handle; the (head, tail) overload sets the same
  /// trim without building a Range32.
  /// </summary>
  public Result SetTrim(Range32 trim) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetTrim__SWIG_0(swigCPtr, Range32.getCPtr(trim)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetTrim(out int head, out int tail) {
    ModulePINVOKE.CMediaSample_GetTrim__SWIG_1(swigCPtr, out head, out tail);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result SetTrim(int head, int tail) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetTrim__SWIG_1(swigCPtr, head, tail), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Composition time and duration are computed natively; GetCompositionTime is virtual so
  /// subclasses can replace it.
  /// </summary>
  public long GetCompositionDuration() {
    long ret = ModulePINVOKE.CMediaSample_GetCompositionDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The containment test against a composition time is made on the native side.
  /// </summary>
  public bool ContainsCompositionTime(long time) {
    bool ret = ModulePINVOKE.CMediaSample_ContainsCompositionTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasDataReference() {
    bool ret = ModulePINVOKE.CMediaSample_HasDataReference__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint overloads filter by a type code in the same way IsType does; the parameterless ones
  /// take no filter.
  /// </summary>
  public bool HasDataReference(uint type) {
    bool ret = ModulePINVOKE.CMediaSample_HasDataReference__SWIG_1(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each returned data reference is an owning wrapper, upcast to its subclass by native type; null
  /// when the native side returns no reference.
  /// </summary>
  public CDataReference GetDataReference() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetDataReference__SWIG_0(swigCPtr);
    CDataReference ret = (cPtr == IntPtr.Zero) ? null : new CDataReference(cPtr, true);
    CDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CDataReference GetDataReference(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetDataReference__SWIG_1(swigCPtr, type);
    CDataReference ret = (cPtr == IntPtr.Zero) ? null : new CDataReference(cPtr, true);
    CDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetDataReference and AddDataReference both pass a zero handle for a null reference; which one
  /// replaces and which appends is decided natively.
  /// </summary>
  public Result SetDataReference(CDataReference reference) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetDataReference(swigCPtr, CDataReference.getCPtr(reference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDataReference(CDataReference reference) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_AddDataReference(swigCPtr, CDataReference.getCPtr(reference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flags value is passed through unchanged; the parameterless overload uses a separate native
  /// entry point.
  /// </summary>
  public CLockedDataReference GetLockedDataReference(int flags) {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetLockedDataReference__SWIG_0(swigCPtr, flags);
    CLockedDataReference ret = (cPtr == IntPtr.Zero) ? null : new CLockedDataReference(cPtr, true);
    CLockedDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CLockedDataReference GetLockedDataReference() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetLockedDataReference__SWIG_1(swigCPtr);
    CLockedDataReference ret = (cPtr == IntPtr.Zero) ? null : new CLockedDataReference(cPtr, true);
    CLockedDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasMetadata() {
    bool ret = ModulePINVOKE.CMediaSample_HasMetadata(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMetadata GetMetadata() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetMetadata(swigCPtr);
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    CMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMetadata(CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetMetadata(swigCPtr, CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AddMetadata and AddAnalysis return the new object as an owning wrapper, which the caller
  /// should dispose.
  /// </summary>
  public CMetadata AddMetadata() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_AddMetadata(swigCPtr);
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    CMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAnalysis GetAnalysis() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetAnalysis(swigCPtr);
    CAnalysis ret = (cPtr == IntPtr.Zero) ? null : new CAnalysis(cPtr, true);
    CAnalysis.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAnalysis(CAnalysis analysis) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetAnalysis(swigCPtr, CAnalysis.getCPtr(analysis)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAnalysis AddAnalysis() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_AddAnalysis(swigCPtr);
    CAnalysis ret = (cPtr == IntPtr.Zero) ? null : new CAnalysis(cPtr, true);
    CAnalysis.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, the user-data wrapper is created with ownership false, so disposing
  /// it never runs a native delete.
  /// </summary>
  public CObject GetUserData() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetUserData(swigCPtr);
    CObject ret = (cPtr == IntPtr.Zero) ? null : new CObjectSwigImpl(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUserData(CObject userdata) {
    // A null userdata is sent as a zero handle; otherwise the CObject interface pointer of the
    // given object is passed.
    Result ret = new Result(ModulePINVOKE.CMediaSample_SetUserData(swigCPtr, userdata != null ? userdata.GetInterfaceCPtr() : new HandleRef(null, IntPtr.Zero)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_CBinary__ByteOrder GetByteOrder() {
    SWIGTYPE_p_CBinary__ByteOrder ret = new SWIGTYPE_p_CBinary__ByteOrder(ModulePINVOKE.CMediaSample_GetByteOrder(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetSize, Read(reader) and Write(writer) are virtual, so subclass wrappers can replace them.
  /// </summary>
  public virtual int GetSize() {
    int ret = ModulePINVOKE.CMediaSample_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write overloads for byte arrays and streams map to separate native entry points
  /// selected by argument type.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native writer creates the byte array and stores its pointer in a slot owned by this
  /// method; the out buffer is null when nothing was stored.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    // Eight bytes hold one pointer in a 32-bit or 64-bit process.
    IntPtr bufferPtr = Marshal.AllocHGlobal(8);
    HandleRef bufferRef = new HandleRef(bufferPtr, bufferPtr); // yes, use the alloc'ed dbl ptr
    // The slot starts as zero so that, if the native call stores nothing, the finally block sees
    // IntPtr.Zero and sets buffer to null.
    Marshal.WriteIntPtr(bufferPtr, IntPtr.Zero);    // overwrite with nul
    try {
      Result ret = new Result(ModulePINVOKE.CMediaSample_Write__SWIG_1(swigCPtr, bufferRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs even when a pending exception is thrown, so the slot is always
      // freed and buffer is always assigned.
      IntPtr bufferPtr2 = Marshal.ReadIntPtr(bufferPtr);
      Marshal.FreeHGlobal(bufferPtr);
      if (bufferPtr2 != IntPtr.Zero) {
        buffer = new CByteArray(bufferPtr2, true);
        CByteArray.AutoUpcast(ref buffer);
      } else
        buffer = null;
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMediaSample_Write__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CProperties wrapper describing the sample, or null when the native side
  /// returns none.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AutoUpcast compares this value with each subclass's static Type to choose the wrapper.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaSample_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so a call through an object reference reaches
  /// System.Object's version, not this one; ToString likewise returns a CString and is not reached
  /// through object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaSample_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaSample_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire adds a native reference and Release drops one; GetReferences reports the current
  /// count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaSample_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaSample_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaSample_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each static value is read from the native library during type initialization; Type is the code
  /// GetCObjectType returns for a plain media sample.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMediaSample_Type_get();
  /// <summary>
  /// Flag values for the hint and related calls; their meanings come from the native library.
  /// </summary>
  public readonly static int KeyFrameAligned = ModulePINVOKE.CMediaSample_KeyFrameAligned_get();
  public readonly static int Discontinuity = ModulePINVOKE.CMediaSample_Discontinuity_get();
  public readonly static int Hold = ModulePINVOKE.CMediaSample_Hold_get();
  public readonly static int Reuse = ModulePINVOKE.CMediaSample_Reuse_get();
  public readonly static int ClearCaptions = ModulePINVOKE.CMediaSample_ClearCaptions_get();
  public readonly static int Filler = ModulePINVOKE.CMediaSample_Filler_get();
  public readonly static int MediaFormatChanged = ModulePINVOKE.CMediaSample_MediaFormatChanged_get();
  public readonly static int Dump = ModulePINVOKE.CMediaSample_Dump_get();
  public readonly static int Error = ModulePINVOKE.CMediaSample_Error_get();
  public readonly static int AlternativeTimecode1 = ModulePINVOKE.CMediaSample_AlternativeTimecode1_get();
  public readonly static int AlternativeTimecode2 = ModulePINVOKE.CMediaSample_AlternativeTimecode2_get();
  public readonly static int AlternativeTimecode3 = ModulePINVOKE.CMediaSample_AlternativeTimecode3_get();
  public readonly static int VideoFormatChanged = ModulePINVOKE.CMediaSample_VideoFormatChanged_get();
  public readonly static int LossOfSignal = ModulePINVOKE.CMediaSample_LossOfSignal_get();
  public readonly static int Splice = ModulePINVOKE.CMediaSample_Splice_get();
  public readonly static int Exclude = ModulePINVOKE.CMediaSample_Exclude_get();
  public readonly static int Source = ModulePINVOKE.CMediaSample_Source_get();
  public readonly static int ComputerClock = ModulePINVOKE.CMediaSample_ComputerClock_get();
  public readonly static int ZeroBased = ModulePINVOKE.CMediaSample_ZeroBased_get();
  public readonly static int AnalogLtc = ModulePINVOKE.CMediaSample_AnalogLtc_get();
  public readonly static int Rs422 = ModulePINVOKE.CMediaSample_Rs422_get();
}

}
