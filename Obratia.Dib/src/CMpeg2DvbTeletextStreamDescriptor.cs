/*
 * Wraps a native teletext stream descriptor in a managed class that keeps its pointer in swigCPtr
 * and forwards each call through ModulePINVOKE. A wrapper is built either over an existing pointer
 * with an ownership flag, or by a public constructor that creates a new native object and owns it.
 * After each forwarded call, any pending native exception is retrieved and thrown, so native
 * failures reach callers as managed exceptions. Disposal, whether explicit or by the finalizer,
 * deletes an owned native object once and then zeroes the pointer, so later calls pass a null
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2DvbTeletextStreamDescriptor : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is the one that must delete the native object; disposal sets it to
  /// false so the delete can happen only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps the pointer without creating anything new. With cMemoryOwn true, disposing this wrapper
  /// deletes the native object, so two owning wrappers over the same pointer would each issue a
  /// delete.
  /// </summary>
  public CMpeg2DvbTeletextStreamDescriptor(IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls; a null wrapper becomes a zero pointer instead of
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2DvbTeletextStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2DvbTeletextStreamDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and a finalizer run from interleaving, and the zero check
  /// turns every call after the first into a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a later or re-entrant call cannot delete
          // the same native object a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbTeletextStreamDescriptor(swigCPtr);
        }
        // The pointer is zeroed whether or not it was owned, so a non-owning wrapper also stops
        // referring to the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  /// <summary>
  /// The body is empty, so the reference is left exactly as given.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2DvbTeletextStreamDescriptor dibObject) {
  }

  /// <summary>
  /// A null input returns null. Otherwise Acquire is called on the source first, and then a new
  /// owning wrapper is built over the source's interface pointer, so disposing the result issues
  /// its own native delete while the source wrapper keeps its own pointer.
  /// </summary>
  public static CMpeg2DvbTeletextStreamDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire();
    CMpeg2DvbTeletextStreamDescriptor retValue = new CMpeg2DvbTeletextStreamDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);
    return retValue;
  }

  public object DebugProperties {  
    get { return Module.DebugProperties.Create(this); }
  }



  /// <summary>
  /// Creates a new native descriptor with the parameterless native constructor and owns it. A
  /// pending native exception is thrown only after the wrapper already holds the pointer.
  /// </summary>
  public CMpeg2DvbTeletextStreamDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbTeletextStreamDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the four values unchanged to the native constructor. The language goes in as a single
  /// ushort, matching the first GetLanguage overload.
  /// </summary>
  public CMpeg2DvbTeletextStreamDescriptor(ushort language, byte teletext_type, byte teletext_magazine_number, byte teletext_page_number) : this(ModulePINVOKE.new_CMpeg2DvbTeletextStreamDescriptor__SWIG_1(language, teletext_type, teletext_magazine_number, teletext_page_number), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetLanguage__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the language as three separate sbyte out values instead of one ushort, and the native
  /// call fills all three.
  /// </summary>
  public void GetLanguage(out sbyte x, out sbyte y, out sbyte z) {
    ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetLanguage__SWIG_1(swigCPtr, out x, out y, out z);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTeletextType() {
    byte ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetTeletextType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetMagazineNumber() {
    byte ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetMagazineNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPageNumber() {
    byte ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetPageNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Result owns its native object. A failure can arrive either as a Result value or
  /// as a thrown pending exception.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the given property set from this descriptor through the native side; a null properties
  /// object is passed as a zero pointer.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned CString, or null when the native side returns no string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls this on the source object before it builds an owning wrapper over the same native
  /// object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These five page-type values are read once from the native library when the class is
  /// initialised, so they always match the native definitions; compare them with the result of
  /// GetTeletextType.
  /// </summary>
  public readonly static byte TeletextInitialPage = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_TeletextInitialPage_get();
  public readonly static byte TeletextSubtitlePage = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_TeletextSubtitlePage_get();
  public readonly static byte TeletextAdditionalInformationPage = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_TeletextAdditionalInformationPage_get();
  public readonly static byte TeletextProgrammeSchedulePage = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_TeletextProgrammeSchedulePage_get();
  public readonly static byte TeletextHearingImpairedPage = ModulePINVOKE.CMpeg2DvbTeletextStreamDescriptor_TeletextHearingImpairedPage_get();
}
}
