/*
 * Wraps a native clean-aperture box behind a managed class, and routes every call through
 * ModulePINVOKE with the stored native pointer. Width, height and the horizontal and vertical
 * offsets are each read as a Rational32. Each can be written either as a numerator/denominator
 * pair or from an existing Rational32. GetSize, Read, Write and GetProperties override the
 * CMpeg4Box members that size, serialize and inspect the box. After each native call the code
 * checks SWIGPendingException, so a native error becomes a managed exception before any result is
 * returned.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4CleanAperture : CMpeg4Box {
  /// <summary>
  /// Pointer typed as this class, while the base class holds the same native object converted to
  /// its own type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base receives the pointer
  /// converted by CMpeg4CleanAperture_SWIGUpcast, and this class keeps the unconverted one.
  /// </summary>
  public CMpeg4CleanAperture(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4CleanAperture_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4CleanAperture obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes concurrent calls. The Handle check makes a repeated call skip the
    // delete, and the ownership flag is cleared before deleting. base.Dispose runs on every call,
    // even for a wrapper that does not own its object or was already disposed.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4CleanAperture(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4CleanAperture dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire is called on the source before the new wrapper
  /// is built with ownership set, because the new wrapper deletes the native object in its own
  /// Dispose, apart from the source wrapper.
  /// </summary>
  public static CMpeg4CleanAperture Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4CleanAperture ret = new CMpeg4CleanAperture(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

	public object DebugProperties
	{
	  get
	  {
		// A new object is built on every read of the property.
		return Module.DebugProperties.Create(this);
	  }
	}
  /// <summary>
  /// Creates a native box that this wrapper owns. A native failure during construction is rethrown
  /// here, before the object is usable.
  /// </summary>
  public CMpeg4CleanAperture() : this(ModulePINVOKE.new_CMpeg4CleanAperture__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the default constructor, but passes a position and size to the native constructor.
  /// </summary>
  public CMpeg4CleanAperture(long position, uint size) : this(ModulePINVOKE.new_CMpeg4CleanAperture__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational32 GetWidth() {
    // The returned Rational32 owns its native value, so the caller is responsible for disposing
    // it.
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg4CleanAperture_GetWidth(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetWidth(int numerator, int denominator) {
    // The returned Result is owned by the caller. A failure can show either in that Result or as a
    // thrown exception from the pending check.
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetWidth__SWIG_0(swigCPtr, numerator, denominator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetWidth(Rational32 value) {
    // A null value reaches native code as a zero handle through Rational32.getCPtr.
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetWidth__SWIG_1(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetHeight() {
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg4CleanAperture_GetHeight(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHeight(int numerator, int denominator) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetHeight__SWIG_0(swigCPtr, numerator, denominator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHeight(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetHeight__SWIG_1(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetHorizontalOffset() {
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg4CleanAperture_GetHorizontalOffset(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHorizontalOffset(int numerator, int denominator) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetHorizontalOffset__SWIG_0(swigCPtr, numerator, denominator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHorizontalOffset(Rational32 valeu) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetHorizontalOffset__SWIG_1(swigCPtr, Rational32.getCPtr(valeu)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetVerticalOffset() {
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg4CleanAperture_GetVerticalOffset(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetVerticalOffset(int numerator, int denominator) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetVerticalOffset__SWIG_0(swigCPtr, numerator, denominator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetVerticalOffset(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_SetVerticalOffset__SWIG_1(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the size as computed by native code for this box, replacing the base implementation.
  /// </summary>
  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4CleanAperture_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader is passed only as an opaque handle, and the outcome comes back in the Result.
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    // Fills the CProperties supplied by the caller rather than returning a new one.
    Result ret = new Result(ModulePINVOKE.CMpeg4CleanAperture_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, and shared by all instances.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4CleanAperture_Type_get();
}

}
