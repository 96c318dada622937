/*
 * Wraps three native MPEG-2 program descriptors and a native substream type for managed code. The
 * descriptor classes derive from CMpeg2ProgramDescriptor. Each passes its base an upcast-converted
 * pointer, keeps its own pointer for tag, length, field access and Read/Write, and exposes its
 * descriptor tag as a static byte read from native code. CMpeg2Substream instead implements
 * CObject itself and keeps its own pointer, ownership flag, finalizer and dispose path. Every
 * method forwards to ModulePINVOKE and then rethrows any exception the native side left pending,
 * so callers see native failures as managed exceptions.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Descriptor wrapper whose tag, length and serialization are all answered by the native object; it
/// adds no data of its own beyond the pointer.
/// </summary>
public class CMpeg2ScteAdaptationFieldDataDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is handed to CMpeg2ProgramDescriptor, which holds the flag; this class only stores
  /// the pointer for its own overrides.
  /// </summary>
  public CMpeg2ScteAdaptationFieldDataDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ScteAdaptationFieldDataDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs inside lock(this) so concurrent Dispose calls take turns. Clearing swigCMemOwn before
  /// delete_ keeps the native delete to a single call, and zeroing the handle makes later calls
  /// skip both steps before base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ScteAdaptationFieldDataDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2ScteAdaptationFieldDataDescriptor dibObject) {
  }

  /// <summary>
  /// Wraps the CObject interface pointer of any object as this descriptor type with ownership;
  /// Acquire runs on the source before the owning wrapper exists, since that wrapper's Dispose will
  /// call the native delete.
  /// </summary>
  public static CMpeg2ScteAdaptationFieldDataDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2ScteAdaptationFieldDataDescriptor upcastObject = new CMpeg2ScteAdaptationFieldDataDescriptor(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a new native descriptor owned by this wrapper; if construction recorded a native
  /// exception, it is thrown after the wrapper has been built.
  /// </summary>
  public CMpeg2ScteAdaptationFieldDataDescriptor() : this(ModulePINVOKE.new_CMpeg2ScteAdaptationFieldDataDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both tag and length come from the native object; the length is a byte, so it is limited to
  /// 0–255.
  /// </summary>
  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses through the native reader behind the handle, and the returned Result owns its native
  /// pointer; a null reader reaches native code as a zero handle through getCPtr.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes through the native writer; the Result reports the outcome unless a pending native
  /// exception is thrown first.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tag read once from native code at class initialization; instances report theirs through
  /// GetDescriptorTag.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2ScteAdaptationFieldDataDescriptor_Tag_get();
}

/// <summary>
/// Descriptor wrapper that adds a single boolean, reached through the two GetLeakValidFlag
/// overloads.
/// </summary>
public class CMpeg2StdDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same split as the other descriptors: the base gets the converted pointer and ownership, this
  /// class keeps the original pointer.
  /// </summary>
  public CMpeg2StdDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2StdDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2StdDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same disposal order as the other wrappers: clear ownership, native delete, zero the handle,
  /// then let the base class dispose under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2StdDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2StdDescriptor dibObject) {
  }

  /// <summary>
  /// Null input yields null without calling Acquire.
  /// </summary>
  public static CMpeg2StdDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2StdDescriptor upcastObject = new CMpeg2StdDescriptor(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CMpeg2StdDescriptor() : this(ModulePINVOKE.new_CMpeg2StdDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2StdDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2StdDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload with no argument returns the flag from the native descriptor.
  /// </summary>
  public bool GetLeakValidFlag() {
    bool ret = ModulePINVOKE.CMpeg2StdDescriptor_GetLeakValidFlag__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload taking a bool passes the value to the native descriptor through a separate native
  /// entry point and returns nothing.
  /// </summary>
  public void GetLeakValidFlag(bool value) {
    ModulePINVOKE.CMpeg2StdDescriptor_GetLeakValidFlag__SWIG_1(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the descriptor through the native reader; the Result takes ownership of the native
  /// result pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2StdDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2StdDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tag byte fetched once from native code when the class initializes.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2StdDescriptor_Tag_get();
}

/// <summary>
/// Descriptor wrapper carrying one byte, the component tag, with a getter and a setter.
/// </summary>
public class CMpeg2StreamIdentifierDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  public CMpeg2StreamIdentifierDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2StreamIdentifierDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2StreamIdentifierDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2StreamIdentifierDescriptor dibObject) {
  }

  /// <summary>
  /// The returned object owns its pointer, so disposing it issues the native delete for that
  /// pointer.
  /// </summary>
  public static CMpeg2StreamIdentifierDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2StreamIdentifierDescriptor upcastObject = new CMpeg2StreamIdentifierDescriptor(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CMpeg2StreamIdentifierDescriptor() : this(ModulePINVOKE.new_CMpeg2StreamIdentifierDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getter and the setter go straight to the native object; on the managed side any byte from
  /// 0 to 255 is passed through unchecked.
  /// </summary>
  public byte GetComponentTag() {
    byte ret = ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_GetComponentTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentTag(byte value) {
    ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_SetComponentTag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Result wraps and owns the native outcome of the read; a pending native exception replaces the
  /// return.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tag fetched once from native code at class initialization.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2StreamIdentifierDescriptor_Tag_get();
}

/// <summary>
/// Substream base wrapper: it implements CObject directly rather than deriving from a descriptor,
/// so it keeps its own ownership flag and finalizer; GetSubstreamIdentifier, GetLength, Read and
/// Write are virtual for derived wrappers.
/// </summary>
public class CMpeg2Substream : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers can clear it in their own Dispose before calling this one.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Only stores the pointer and the flag, with no native call, so a zero pointer is accepted here
  /// and later skipped by Dispose.
  /// </summary>
  public CMpeg2Substream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Substream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose() was never called.
  /// </summary>
  ~CMpeg2Substream() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after disposing keeps the finalizer from repeating the work.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Substream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The HandleRef ties the converted interface pointer to this wrapper, keeping the wrapper from
  /// collection while the handle is in use; the conversion is done again on every call.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Substream_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2Substream dibObject) {
  }

  /// <summary>
  /// Lets any CObject be viewed as a substream: Acquire first, then an owning wrapper over its
  /// interface pointer.
  /// </summary>
  public static CMpeg2Substream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2Substream upcastObject = new CMpeg2Substream(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Identifier byte reported by the native substream.
  /// </summary>
  public virtual byte GetSubstreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2Substream_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Length computed by the native substream and returned as an int.
  /// </summary>
  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Substream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so derived substream wrappers can route reads to their own native entry points.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Substream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Substream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code of the native object; IsType asks native code whether the object matches a given
  /// code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Substream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Substream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object, not from the managed wrapper's identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Substream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null; otherwise the CString is created as owner of the native string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Substream_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the native object only; neither changes swigCMemOwn or the handle,
  /// so Dispose behaves the same afterwards.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2Substream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Substream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count reported by the native object.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Substream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
