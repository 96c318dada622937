/*
 * Wraps a native 9-pin extended-status metadata element, a CMetadataElement subclass that carries
 * a block of status bytes. The wrapper keeps its own derived-class pointer, while the base
 * receives an upcast pointer from the constructor. Dispose deletes the derived object and then
 * runs the base Dispose. An element can start empty, as a copy, or from a status byte array. It is
 * then filled or serialized through Read and Write overloads for a binary reader or writer, a
 * CStream, or a CByteArray, and GetProperties exposes it as a property set.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSony9PinExtendedStatusMetadata : CMetadataElement {
  /// <summary>
  /// Pointer to the derived native object, kept apart from the base class's handle to the upcast
  /// view.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the SWIGUpcast entry point, so inherited
  /// calls address the base view; this class keeps the unconverted pointer.
  /// </summary>
  public CSony9PinExtendedStatusMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSony9PinExtendedStatusMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSony9PinExtendedStatusMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // This is the inherited ownership flag. Clearing it before calling base.Dispose means the
        // base sees the object as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSony9PinExtendedStatusMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Read once from the native side when the class initializes. It is used to identify this element
  /// type.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSony9PinExtendedStatusMetadata_Type_get();

  public static void AutoUpcast(ref CSony9PinExtendedStatusMetadata dibObject) {
  }

  /// <summary>
  /// Same pattern as other Upcast methods: Acquire, then wrap the CObject interface pointer as an
  /// owning wrapper, with no type check.
  /// </summary>
  public static CSony9PinExtendedStatusMetadata Upcast(CObject dibObject) {
    if(dibObject == null) return null;
    dibObject.Acquire();
    CSony9PinExtendedStatusMetadata cDerived = new CSony9PinExtendedStatusMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref cDerived);
    return cDerived;
  }

      /// <summary>
      /// A simple key/value property mechanism for dynamic debugging information.
      /// </summary>
      public object DebugProperties { get { return global::Obratia.Dib.Module.DebugProperties.Create (this); } }

  /// <summary>
  /// Copy constructor; a null element reaches the native side as a zero handle.
  /// </summary>
  public CSony9PinExtendedStatusMetadata(CSony9PinExtendedStatusMetadata element) : this(ModulePINVOKE.new_CSony9PinExtendedStatusMetadata__SWIG_0(CSony9PinExtendedStatusMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSony9PinExtendedStatusMetadata() : this(ModulePINVOKE.new_CSony9PinExtendedStatusMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the element from a status byte array. Read the bytes back with GetStatus.
  /// </summary>
  public CSony9PinExtendedStatusMetadata(CByteArray status) : this(ModulePINVOKE.new_CSony9PinExtendedStatusMetadata__SWIG_2(CByteArray.getCPtr(status)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the 9-pin extended status bytes.
  /// </summary>
  /// <returns>A CByteArray of the 9-pin extended status bytes.</returns>
  public CByteArray GetStatus() {
    // Returns an owning CByteArray, or null when the native side returns a zero pointer.
    IntPtr cPtr = ModulePINVOKE.CSony9PinExtendedStatusMetadata_GetStatus(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CSony9PinExtendedStatusMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result wraps the native status of the read; length is passed through unchanged to bound how
  /// much is read.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Eight bytes hold one native pointer on 32-bit or 64-bit processes. The slot is zeroed first,
  /// so the out value stays null when the native side writes nothing.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr buffer_ptr = Marshal.AllocHGlobal(8);
    HandleRef buffer_ref = new HandleRef(buffer_ptr, buffer_ptr);
    Marshal.WriteIntPtr(buffer_ptr, IntPtr.Zero);
    try {
      Result retval = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Write__SWIG_1_0(swigCPtr, buffer_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return retval;
    } finally {
      // Runs whether or not an exception was thrown, so the unmanaged slot is always freed and
      // buffer is always assigned. Any array the native side produced is wrapped as owned instead
      // of leaking.
      IntPtr ret_cptr = Marshal.ReadIntPtr(buffer_ptr);
      Marshal.FreeHGlobal(buffer_ptr);
      if (ret_cptr == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(ret_cptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side fills the caller's CProperties; the Result reports the native outcome.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSony9PinExtendedStatusMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
