/*
 * Wraps a native variant value for .NET. Each CVariant holds a HandleRef to a native object and
 * sends every operation through ModulePINVOKE. Construction pairs each value kind with an overload
 * that also takes a VariantType, and the To* methods read the value back. Acquire, Release and
 * GetReferences reach the native reference count. After each native call the code checks
 * ModulePINVOKE.SWIGPendingException and rethrows whatever the native side left pending, so native
 * failures surface as managed exceptions. When the wrapper owns its pointer, Dispose or the
 * finalizer frees it through delete_CVariant, and a second call does nothing.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The wrapper's only state is the native pointer and an ownership flag; swigCMemOwn is protected
/// so subclasses can read and clear it in their own Dispose overrides.
/// </summary>
public class CVariant : CObject, IDisposable {
  /// <summary>
  /// Kept as a HandleRef rather than a bare IntPtr so this wrapper stays reachable for the garbage
  /// collector while a native call that received it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before calling delete_CVariant.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without any native call; passing false for cMemoryOwn means
  /// Dispose will never call delete_CVariant for it, so the caller keeps that responsibility.
  /// </summary>
  public CVariant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVariant obj) {
    // A null wrapper becomes a zero HandleRef, so native calls receive a null pointer instead of
    // the managed side throwing NullReferenceException.
    return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  ~CVariant() {
    // The finalizer path runs the same cleanup as an explicit Dispose.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is suppressed, since the pointer has already been
    // handled.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serialises an explicit Dispose with any other Dispose call on the same wrapper, so
    // the handle check and the delete cannot interleave.
    lock(this) {
      // A zero handle means the wrapper was already disposed or never had a pointer, which makes
      // repeated Dispose calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even if delete_CVariant throws, no
          // later call will try to delete the same pointer again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVariant(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to it after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Hidden from editor completion because callers normally pass the wrapper itself and let getCPtr
/// or the constructors extract pointers.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side to convert this variant's pointer into its CObject interface pointer;
    // the new HandleRef names this wrapper so it stays alive during the call that uses the result.
    return new HandleRef(this, ModulePINVOKE.CVariant_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CVariant dibObject) {
  }

  /// <summary>
  /// functions below allow explicit casting of the base type object
  /// into a derived type, effectively replicating an explicit upcast
  /// in object oriented languages. This is done because when built as
  /// classlibrary it is not possible to overload methods from unreferenced
  /// packages based on their parameter types.
  /// </summary>
  public static CVariant Upcast(CObject dibObject) {
    // A null argument yields null without touching native code.
    if (dibObject == null)
      return null;
    // Acquire runs before a wrapper that owns the pointer is built. Because that wrapper calls
    // delete_CVariant when disposed, each Upcast is paired with its own acquire on the shared
    // native object.
    dibObject.Acquire();
    // The interface pointer obtained from dibObject is adopted directly as a CVariant pointer with
    // ownership true; no type check is made here.
    CVariant result = new CVariant(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      // Calls Create with this wrapper on every read; nothing is cached in this class.
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Members are numbered in order from 0, and the constructors pass them to native code as int.
  /// For example, Four is 0, Int32 is 7, Double is 14 and VariantArray is 20.
  /// </summary>
  public enum VariantType {
    Four = 0,
    Boolean,
    Char,
    Int8,
    UInt8,
    Int16,
    UInt16,
    Int32,
    UInt32,
    Int64,
    UInt64,
    Long,
    ULong,
    Float,
    Double,
    Pointer,
    Object,
    String,
    ByteArray,
    Properties,
    VariantArray
  };
  /// <summary>
  /// Read once from native code when the class is first initialised; if that call fails, the
  /// failure surfaces as a TypeInitializationException on first use of CVariant.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVariant_Type_get();
  /// <summary>
  /// Each constructor that takes a VariantType passes the value together with the enum cast to int.
  /// After the native object is created, any exception the native side left pending is rethrown, so
  /// a failed construction never returns a usable wrapper.
  /// </summary>
  public CVariant(bool bVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_0(bVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload calls a separate native entry point that receives no type tag.
  /// </summary>
  public CVariant(bool bVal) : this(ModulePINVOKE.new_CVariant__SWIG_1(bVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type tag is passed independently of the C# type. For example, new CVariant(42,
  /// VariantType.Int64) sends 42 and 9 to new_CVariant__SWIG_2.
  /// </summary>
  public CVariant(int lVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_2(lVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(int lVal) : this(ModulePINVOKE.new_CVariant__SWIG_3(lVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(uint ulVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_4(ulVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(uint ulVal) : this(ModulePINVOKE.new_CVariant__SWIG_5(ulVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(char cVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_6(cVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(char cVal) : this(ModulePINVOKE.new_CVariant__SWIG_7(cVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(sbyte cVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_8(cVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(sbyte cVal) : this(ModulePINVOKE.new_CVariant__SWIG_9(cVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(byte ucVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_10(ucVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(byte ucVal) : this(ModulePINVOKE.new_CVariant__SWIG_11(ucVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(short sVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_12(sVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(short sVal) : this(ModulePINVOKE.new_CVariant__SWIG_13(sVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(ushort usVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_14(usVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(ushort usVal) : this(ModulePINVOKE.new_CVariant__SWIG_15(usVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(long llVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_20(llVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(long llVal) : this(ModulePINVOKE.new_CVariant__SWIG_21(llVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(ulong ullVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_22(ullVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(ulong ullVal) : this(ModulePINVOKE.new_CVariant__SWIG_23(ullVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(float fltVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_24(fltVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(float fltVal) : this(ModulePINVOKE.new_CVariant__SWIG_25(fltVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(double dblVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_26(dblVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(double dblVal) : this(ModulePINVOKE.new_CVariant__SWIG_27(dblVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(IntPtr pVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_28(pVal, (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(IntPtr pVal) : this(ModulePINVOKE.new_CVariant__SWIG_29(pVal), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null objVal is sent as a zero pointer; otherwise the object's interface pointer is passed.
  /// No Acquire call is made here, unlike Upcast.
  /// </summary>
  public CVariant(CObject objVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_30((objVal == null) ? new HandleRef(null, IntPtr.Zero) : objVal.GetInterfaceCPtr(), (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CObject objVal) : this(ModulePINVOKE.new_CVariant__SWIG_31((objVal == null) ? new HandleRef(null, IntPtr.Zero) : objVal.GetInterfaceCPtr()), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CString.getCPtr turns a null strVal into a zero pointer, so null reaches the native
  /// constructor rather than failing in managed code; the same holds for the byte array, properties
  /// and variant array overloads below.
  /// </summary>
  public CVariant(CString strVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_32(CString.getCPtr(strVal), (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CString strVal) : this(ModulePINVOKE.new_CVariant__SWIG_33(CString.getCPtr(strVal)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CByteArray barVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_34(CByteArray.getCPtr(barVal), (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CByteArray barVal) : this(ModulePINVOKE.new_CVariant__SWIG_35(CByteArray.getCPtr(barVal)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CProperties propVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_36(CProperties.getCPtr(propVal), (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CProperties propVal) : this(ModulePINVOKE.new_CVariant__SWIG_37(CProperties.getCPtr(propVal)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CVariantArray varVal, VariantType variantType) : this(ModulePINVOKE.new_CVariant__SWIG_38(CVariantArray.getCPtr(varVal), (int)variantType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariant(CVariantArray varVal) : this(ModulePINVOKE.new_CVariant__SWIG_39(CVariantArray.getCPtr(varVal)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast without validation, so a value outside 0 to 20 produces an unnamed
  /// VariantType rather than an exception.
  /// </summary>
  public VariantType GetVariantType() {
    VariantType ret = (VariantType)ModulePINVOKE.CVariant_GetVariantType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the returned CString owns its pointer,
  /// so disposing it frees that native string.
  /// </summary>
  public CString GetDescription() {
    IntPtr cPtr = ModulePINVOKE.CVariant_GetDescription(swigCPtr);
    // The wrapper is built before the pending-exception check, so if an exception is pending, this
    // CString is dropped without being returned.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled by the platform invoke layer; the CString overload below
  /// passes a native string pointer instead, with null sent as a zero pointer.
  /// </summary>
  public void SetDescription(string description) {
    ModulePINVOKE.CVariant_SetDescription__SWIG_0(swigCPtr, description);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDescription(CString description) {
    ModulePINVOKE.CVariant_SetDescription__SWIG_1(swigCPtr, CString.getCPtr(description));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetXsiType() {
    string ret = ModulePINVOKE.CVariant_GetXsiType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no variant instance is needed. As with GetVariantType, the returned int is cast to
  /// VariantType without a range check.
  /// </summary>
  public static VariantType FromXsiType(string xsiType) {
    VariantType ret = (VariantType)ModulePINVOKE.CVariant_FromXsiType(xsiType);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ToFour() {
    uint ret = ModulePINVOKE.CVariant_ToFour(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ToBoolean() {
    bool ret = ModulePINVOKE.CVariant_ToBoolean(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public char ToChar() {
    char ret = ModulePINVOKE.CVariant_ToChar(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte ToByte() {
    byte ret = ModulePINVOKE.CVariant_ToByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public sbyte ToInt8() {
    sbyte ret = ModulePINVOKE.CVariant_ToInt8(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte ToUInt8() {
    byte ret = ModulePINVOKE.CVariant_ToUInt8(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short ToInt16() {
    short ret = ModulePINVOKE.CVariant_ToInt16(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort ToUInt16() {
    ushort ret = ModulePINVOKE.CVariant_ToUInt16(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int ToInt32() {
    int ret = ModulePINVOKE.CVariant_ToInt32(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ToUInt32() {
    uint ret = ModulePINVOKE.CVariant_ToUInt32(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToInt64() {
    long ret = ModulePINVOKE.CVariant_ToInt64(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong ToUInt64() {
    ulong ret = ModulePINVOKE.CVariant_ToUInt64(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float ToFloat() {
    float ret = ModulePINVOKE.CVariant_ToFloat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double ToDouble() {
    double ret = ModulePINVOKE.CVariant_ToDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr ToPointer() {
    IntPtr ret = ModulePINVOKE.CVariant_ToPointer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the result is a CObjectSwigImpl built with its ownership
  /// flag false, whereas the string, byte array, properties and variant array readers below create
  /// owning wrappers.
  /// </summary>
  public CObject ToObject() {
    IntPtr cPtr = ModulePINVOKE.CVariant_ToObject(swigCPtr);
    CObject ret = (cPtr == IntPtr.Zero) ? null : new CObjectSwigImpl(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual with a CString return, so it is a separate member beside object.ToString
  /// rather than an override. Only calls through a CVariant-typed reference, or a subclass override
  /// of this signature, reach the native conversion.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVariant_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray ToByteArray() {
    IntPtr cPtr = ModulePINVOKE.CVariant_ToByteArray(swigCPtr);
    // A zero pointer becomes null; a non-zero pointer is adopted with ownership true, so the
    // caller should dispose the returned array wrapper.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties ToProperties() {
    IntPtr cPtr = ModulePINVOKE.CVariant_ToProperties(swigCPtr);
    // Same pattern as ToByteArray: null for a zero pointer, otherwise an owning CProperties
    // wrapper.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariantArray ToVariantArray() {
    IntPtr cPtr = ModulePINVOKE.CVariant_ToVariantArray(swigCPtr);
    // Same pattern: null for a zero pointer, otherwise an owning CVariantArray wrapper.
    CVariantArray ret = (cPtr == IntPtr.Zero) ? null : new CVariantArray(cPtr, true);
    CVariantArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVariant_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison is done entirely by native code against the given uint.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVariant_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Only calls made through
  /// a CVariant-typed reference get the hash computed by native code.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVariant_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire is the call Upcast makes before creating an owning wrapper; calls here and to Release
  /// should be balanced by the caller.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVariant_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVariant_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count as reported by native code, which is useful for checking that Acquire and
  /// Release calls are balanced.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CVariant_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
