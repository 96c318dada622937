// The opaque SWIGTYPE_p_* pointer classes the wrappers name and no file holds, written from the same template as SWIGTYPE_p_ColorRange.cs.
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_HBITMAP {
  private HandleRef swigCPtr;

  /// <summary>
  /// Binding code calls this with an address it got from native code, and the wrapper recorded in
  /// the HandleRef is this instance. The bool argument is never read. Any value is accepted,
  /// IntPtr.Zero included, and nothing here takes ownership of the memory the address points to.
  /// </summary>
  internal SWIGTYPE_p_HBITMAP(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Protected, so only a derived class can reach it. The instance then holds address zero with no
  /// wrapper object, and getCPtr hands that state out unchanged.
  /// </summary>
  protected SWIGTYPE_p_HBITMAP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument becomes a zero handle with no wrapper, so native code receives address zero
  /// instead of the call throwing. Otherwise the stored HandleRef, a struct, is returned by value.
  /// Example: getCPtr(null) gives Handle == IntPtr.Zero and Wrapper == null, while getCPtr(w) for w
  /// built from address p gives Handle == p and Wrapper == w.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_HBITMAP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The body is empty, so the ref argument comes back unchanged, null included, and the caller's
  /// variable is left as it was.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_HBITMAP dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_HCRYPTHASH only holds an address. It has no finalizer or Dispose, so dropping this
/// wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_HCRYPTHASH {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_HCRYPTHASH(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HCRYPTHASH() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_HCRYPTHASH obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_HCRYPTHASH dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_HCRYPTPROV's getCPtr turns a null wrapper into a zero handle, so a native call given
/// null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_HCRYPTPROV {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_HCRYPTPROV(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HCRYPTPROV() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_HCRYPTPROV obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_HCRYPTPROV dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_HDC pins nothing and owns nothing. Its HandleRef only keeps this managed wrapper
/// reachable while a native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_HDC {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_HDC(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HDC() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_HDC obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_HDC dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_IAAFDataDef's internal constructor is never read. Two wrappers
/// built from the same address stay distinct objects, because Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_IAAFDataDef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IAAFDataDef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IAAFDataDef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IAAFDataDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_IAAFDataDef dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_IAAFDictionary, and only through a subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_IAAFDictionary {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IAAFDictionary(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IAAFDictionary() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IAAFDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_IAAFDictionary dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_IAAFFile's AutoUpcast has an empty body, so the ref argument comes back exactly as it
/// went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_IAAFFile {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IAAFFile(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IAAFFile() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IAAFFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_IAAFFile dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_IAAFMob2's constructor has stored swigCPtr, nothing reassigns it, so every
/// getCPtr call on one instance returns a handle for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_IAAFMob2 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IAAFMob2(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IAAFMob2() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IAAFMob2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_IAAFMob2 dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_ID3D11Buffer, getCPtr(null) gives Handle == IntPtr.Zero and Wrapper == null.
/// getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_ID3D11Buffer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ID3D11Buffer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ID3D11Buffer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ID3D11Buffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_ID3D11Buffer dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Json__Value has no member that reads or writes through its address. Callers can only
/// hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Json__Value {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Json__Value(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Json__Value() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Json__Value obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Json__Value dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_MxfUL keeps no copy of the data it points at, so whatever the native side changes at
/// that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_MxfUL {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MxfUL(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MxfUL() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MxfUL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_MxfUL dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t's constructor accepts any
/// IntPtr, IntPtr.Zero included, so having a wrapper does not mean the address is valid; native
/// code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t instance only holds an
/// address. With no finalizer and no Dispose, letting it be collected leaves the native object
/// untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t can still be passed to a
/// binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t, the
/// HandleRef only governs lifetime during a call: it stops the collector reclaiming this wrapper
/// before the native side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t's internal
/// constructor ignores its bool. Wrappers are compared by reference, so two made from one address
/// are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t is not sealed. A subclass can
/// call the protected constructor to get an instance whose stored address is zero and whose wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t's
/// AutoUpcast changes nothing: its body is empty, so the reference passed by ref is still there
/// afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t's constructors write
/// swigCPtr, so the address an instance reports through getCPtr stays fixed for that instance's
/// lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcNalUnit_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t: an
/// instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t stores only the pointer, not
/// the data behind it, so whatever native code writes at that address is what later native calls
/// read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t's constructor does not check its
/// IntPtr. An instance made from IntPtr.Zero carries the same address as one from the protected
/// constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t only holds an address.
/// It has no finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t's getCPtr turns a null
/// wrapper into a zero handle, so a native call given null receives address zero instead of
/// throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t pins nothing and owns nothing.
/// Its HandleRef only keeps this managed wrapper reachable while a native call that receives it is
/// running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t's
/// internal constructor is never read. Two wrappers from the same address stay distinct objects,
/// because Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_unsigned_int_t_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t, and only through a subclass, since
/// the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t's AutoUpcast has an empty
/// body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t's constructor has stored
/// swigCPtr, nothing reassigns it, so every getCPtr call on one instance returns a handle for the
/// same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CArriRawHeader, getCPtr(null) gives Handle == IntPtr.Zero and
/// Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CArriRawHeader {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CArriRawHeader(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArriRawHeader() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArriRawHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArriRawHeader dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter has no member that reads or writes through its
/// address. Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CAtomMetadata keeps no copy of the data it points at, so whatever the
/// native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CAtomMetadata {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CAtomMetadata(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CAtomMetadata() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CAtomMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CAtomMetadata dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CAudioConfiguration's constructor accepts any IntPtr, IntPtr.Zero
/// included, so having a wrapper does not mean the address is valid; native code is left to check
/// it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CAudioConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CAudioConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CAudioConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CAudioConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CAudioConfiguration dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CAv1Properties instance only holds an address. With no finalizer and
/// no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CAv1Properties {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CAv1Properties(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CAv1Properties() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CAv1Properties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CAv1Properties dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CBinaryReader can still be passed to a binding, because getCPtr
/// substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CBinaryReader {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CBinaryReader(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CBinaryReader() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CBinaryReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CBinaryReader dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CBinaryWriter, the HandleRef only governs lifetime during a call:
/// it stops the collector reclaiming this wrapper before the native side returns, and it pins
/// nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CBinaryWriter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CBinaryWriter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CBinaryWriter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CBinaryWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CBinaryWriter dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CBitStream's internal constructor ignores its bool. Wrappers are
/// compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CBitStream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CBitStream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CBitStream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CBitStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CBitStream dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CCanopusProperties is not sealed. A subclass can call the protected
/// constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CCanopusProperties {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CCanopusProperties(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CCanopusProperties() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CCanopusProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CCanopusProperties dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CCloudStorage's AutoUpcast changes nothing: its body is empty,
/// so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CCloudStorage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CCloudStorage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CCloudStorage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CCloudStorage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CCloudStorage dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t's constructors
/// write swigCPtr, so the address an instance reports through getCPtr stays fixed for that
/// instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent:
/// an instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t offers nothing
/// beyond construction and getCPtr. Code outside the assembly can hold and pass one but cannot read
/// the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent stores
/// only the pointer, not the data behind it, so whatever native code writes at that address is what
/// later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t's constructor does
/// not check its IntPtr. An instance made from IntPtr.Zero carries the same address as one from the
/// protected constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent only
/// holds an address. It has no finalizer or Dispose, so dropping this wrapper never frees the
/// memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t's getCPtr turns a null
/// wrapper into a zero handle, so a native call given null receives address zero instead of
/// throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent pins nothing
/// and owns nothing. Its HandleRef only keeps this managed wrapper reachable while a native call
/// that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t's
/// internal constructor is never read. Two wrappers from the same address stay distinct objects,
/// because Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent, and only
/// through a subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t's AutoUpcast has an
/// empty body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent's
/// constructor has stored swigCPtr, nothing reassigns it, so every getCPtr call on one instance
/// returns a handle for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CCudaContext, getCPtr(null) gives Handle == IntPtr.Zero and Wrapper
/// == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CCudaContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CCudaContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CCudaContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CCudaContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CCudaContext dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CCudaMemory has no member that reads or writes through its address.
/// Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CCudaMemory {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CCudaMemory(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CCudaMemory() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CCudaMemory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CCudaMemory dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CCudaStream keeps no copy of the data it points at, so whatever the
/// native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CCudaStream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CCudaStream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CCudaStream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CCudaStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CCudaStream dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CDNxHDFrame's constructor accepts any IntPtr, IntPtr.Zero included, so
/// having a wrapper does not mean the address is valid; native code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDNxHDFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDNxHDFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDNxHDFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDNxHDFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDNxHDFrame dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CDifFrame instance only holds an address. With no finalizer and no
/// Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDifFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDifFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDifFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDifFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDifFrame dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData can still be passed to a binding,
/// because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame, the HandleRef only governs lifetime during a
/// call: it stops the collector reclaiming this wrapper before the native side returns, and it pins
/// nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDolbyVisionFrame dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData's internal constructor ignores its bool.
/// Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 is not sealed. A subclass can call the protected
/// constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDolbyVisionLevel11 dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource's AutoUpcast changes nothing: its body is
/// empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDolbyVisionSource dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit's constructors write swigCPtr, so the address an
/// instance reports through getCPtr stays fixed for that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CEncoding: an instance built with address p gives
/// getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the same address the
/// protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEncoding {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEncoding(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEncoding() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEncoding obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEncoding dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAncillaryPacket_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t stores only the
/// pointer, not the data behind it, so whatever native code writes at that address is what later
/// native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t's constructor does not
/// check its IntPtr. An instance made from IntPtr.Zero carries the same address as one from the
/// protected constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t only holds an address. It
/// has no finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t's getCPtr turns a null wrapper
/// into a zero handle, so a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t pins nothing and owns
/// nothing. Its HandleRef only keeps this managed wrapper reachable while a native call that
/// receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t's internal
/// constructor is never read. Two wrappers from the same address stay distinct objects, because
/// Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t, and only through a
/// subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t's AutoUpcast has an
/// empty body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t's constructor has
/// stored swigCPtr, nothing reassigns it, so every getCPtr call on one instance returns a handle
/// for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDolbyVisionFrame_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t, getCPtr(null) gives
/// Handle == IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from address p, gives Handle
/// == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t
/// has no member that reads or writes through its address. Callers can only hand it back to native
/// code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t keeps no copy of the data it
/// points at, so whatever the native side changes at that address is what the next native call
/// sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Frame_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t's constructor accepts any IntPtr,
/// IntPtr.Zero included, so having a wrapper does not mean the address is valid; native code is
/// left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t instance only holds an
/// address. With no finalizer and no Dispose, letting it be collected leaves the native object
/// untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t can still be passed to
/// a binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t, the HandleRef only
/// governs lifetime during a call: it stops the collector reclaiming this wrapper before the native
/// side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t's internal
/// constructor ignores its bool. Wrappers are compared by reference, so two made from one address
/// are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t is not sealed. A
/// subclass can call the protected constructor to get an instance whose stored address is zero and
/// whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t's
/// AutoUpcast changes nothing: its body is empty, so the reference passed by ref is still there
/// afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t's constructors write
/// swigCPtr, so the address an instance reports through getCPtr stays fixed for that instance's
/// lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t: an
/// instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t offers
/// nothing beyond construction and getCPtr. Code outside the assembly can hold and pass one but
/// cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t stores
/// only the pointer, not the data behind it, so whatever native code writes at that address is what
/// later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t's
/// constructor does not check its IntPtr. An instance made from IntPtr.Zero carries the same
/// address as one from the protected constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t only holds an
/// address. It has no finalizer or Dispose, so dropping this wrapper never frees the memory it
/// points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t's getCPtr turns a null
/// wrapper into a zero handle, so a native call given null receives address zero instead of
/// throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t pins nothing and
/// owns nothing. Its HandleRef only keeps this managed wrapper reachable while a native call that
/// receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t's
/// internal constructor is never read. Two wrappers from the same address stay distinct objects,
/// because Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t, and only through
/// a subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t's AutoUpcast has an
/// empty body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t's constructor has stored
/// swigCPtr, nothing reassigns it, so every getCPtr call on one instance returns a handle for the
/// same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4Box_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t, getCPtr(null)
/// gives Handle == IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from address p, gives
/// Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg4UserDataItem_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t has no member that reads or
/// writes through its address. Callers can only hand it back to native code through the internal
/// getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t keeps no copy of
/// the data it points at, so whatever the native side changes at that address is what the next
/// native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CScte35SpliceDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t's constructor accepts
/// any IntPtr, IntPtr.Zero included, so having a wrapper does not mean the address is valid; native
/// code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t instance only holds an
/// address. With no finalizer and no Dispose, letting it be collected leaves the native object
/// untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CTiqDescriptor_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t can still be passed
/// to a binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose
/// Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t, the HandleRef
/// only governs lifetime during a call: it stops the collector reclaiming this wrapper before the
/// native side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_unsigned_int_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t's internal constructor ignores
/// its bool. Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t is not sealed. A subclass can
/// call the protected constructor to get an instance whose stored address is zero and whose wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t's AutoUpcast
/// changes nothing: its body is empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t's constructors
/// write swigCPtr, so the address an instance reports through getCPtr stays fixed for that
/// instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t: an instance built
/// with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the
/// same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord stores only the pointer, not the data behind
/// it, so whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock's constructor does not check its IntPtr. An
/// instance made from IntPtr.Zero carries the same address as one from the protected constructor,
/// except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t only holds an address.
/// It has no finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CIabAccessUnit's getCPtr turns a null wrapper into a zero handle, so a
/// native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CIabAccessUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CIabAccessUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CIabAccessUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CIabAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CIabAccessUnit dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CIabFrame pins nothing and owns nothing. Its HandleRef only keeps this
/// managed wrapper reachable while a native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CIabFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CIabFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CIabFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CIabFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CIabFrame dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode's internal constructor is
/// never read. Two wrappers from the same address stay distinct objects, because Equals is not
/// overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CImfContentVersion, and only through a subclass, since the type is not
/// sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CImfContentVersion {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CImfContentVersion(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CImfContentVersion() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CImfContentVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CImfContentVersion dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup's AutoUpcast has an empty body, so the ref argument
/// comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream's constructor has stored swigCPtr, nothing
/// reassigns it, so every getCPtr call on one instance returns a handle for the same address and
/// wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CJpegImage, getCPtr(null) gives Handle == IntPtr.Zero and Wrapper
/// == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CJpegImage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CJpegImage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CJpegImage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CJpegImage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CJpegImage dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream has no member that reads or writes through its
/// address. Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t keeps no copy of the data it points at,
/// so whatever the native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t's constructor accepts any
/// IntPtr, IntPtr.Zero included, so having a wrapper does not mean the address is valid; native
/// code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAncillaryMetadataLine_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t instance only holds an address.
/// With no finalizer and no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t can still be passed
/// to a binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose
/// Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t, the HandleRef
/// only governs lifetime during a call: it stops the collector reclaiming this wrapper before the
/// native side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CColorLevelsAnalysisOutlier_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t's
/// internal constructor ignores its bool. Wrappers are compared by reference, so two made from one
/// address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t
/// is not sealed. A subclass can call the protected constructor to get an instance whose stored
/// address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t dibObject)
  {
}}

/// <summary>
/// Calling
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t's
/// AutoUpcast changes nothing: its body is empty, so the reference passed by ref is still there
/// afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t dibObject)
  {
}}

/// <summary>
/// Only
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t's
/// constructors write swigCPtr, so the address an instance reports through getCPtr stays fixed for
/// that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t dibObject)
  {
}}

/// <summary>
/// Trace for
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t:
/// an instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t
/// offers nothing beyond construction and getCPtr. Code outside the assembly can hold and pass one
/// but cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t
/// stores only the pointer, not the data behind it, so whatever native code writes at that address
/// is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t's
/// constructor does not check its IntPtr. An instance made from IntPtr.Zero carries the same
/// address as one from the protected constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t
/// only holds an address. It has no finalizer or Dispose, so dropping this wrapper never frees the
/// memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t's
/// getCPtr turns a null wrapper into a zero handle, so a native call given null receives address
/// zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t
/// pins nothing and owns nothing. Its HandleRef only keeps this managed wrapper reachable while a
/// native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t dibObject)
  {
}}

/// <summary>
/// The bool passed to
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t's
/// internal constructor is never read. Two wrappers from the same address stay distinct objects,
/// because Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t,
/// and only through a subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t's
/// AutoUpcast has an empty body, so the ref argument comes back exactly as it went in, including
/// when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t dibObject)
  {
}}

/// <summary>
/// Once
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t's
/// constructor has stored swigCPtr, nothing reassigns it, so every getCPtr call on one instance
/// returns a handle for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t dibObject)
  {
}}

/// <summary>
/// For
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t,
/// getCPtr(null) gives Handle == IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from
/// address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t
/// has no member that reads or writes through its address. Callers can only hand it back to native
/// code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t
/// keeps no copy of the data it points at, so whatever the native side changes at that address is
/// what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t's
/// constructor accepts any IntPtr, IntPtr.Zero included, so having a wrapper does not mean the
/// address is valid; native code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t dibObject)
  {
}}

/// <summary>
/// A
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t
/// instance only holds an address. With no finalizer and no Dispose, letting it be collected leaves
/// the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t dibObject)
  {
}}

/// <summary>
/// A null
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t
/// can still be passed to a binding, because getCPtr substitutes a HandleRef whose Handle is
/// IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t dibObject)
  {
}}

/// <summary>
/// For
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t,
/// the HandleRef only governs lifetime during a call: it stops the collector reclaiming this
/// wrapper before the native side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t's
/// internal constructor ignores its bool. Wrappers are compared by reference, so two made from one
/// address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t
/// is not sealed. A subclass can call the protected constructor to get an instance whose stored
/// address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t dibObject)
  {
}}

/// <summary>
/// Calling
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t's
/// AutoUpcast changes nothing: its body is empty, so the reference passed by ref is still there
/// afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t dibObject)
  {
}}

/// <summary>
/// Only
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t's
/// constructors write swigCPtr, so the address an instance reports through getCPtr stays fixed for
/// that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t dibObject)
  {
}}

/// <summary>
/// Trace for
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t:
/// an instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFilter_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CCompositionTrackDetails_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t stores only the pointer, not the data
/// behind it, so whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t's constructor does not check
/// its IntPtr. An instance made from IntPtr.Zero carries the same address as one from the protected
/// constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t only holds an address. It has no
/// finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CFileMobReader_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t's
/// getCPtr turns a null wrapper into a zero handle, so a native call given null receives address
/// zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t
/// pins nothing and owns nothing. Its HandleRef only keeps this managed wrapper reachable while a
/// native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t's internal
/// constructor is never read. Two wrappers from the same address stay distinct objects, because
/// Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t, and only through a
/// subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t's AutoUpcast has an empty
/// body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t's constructor has stored
/// swigCPtr, nothing reassigns it, so every getCPtr call on one instance returns a handle for the
/// same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t, getCPtr(null) gives
/// Handle == IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from address p, gives Handle
/// == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t has no member that
/// reads or writes through its address. Callers can only hand it back to native code through the
/// internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t keeps no copy of the data it
/// points at, so whatever the native side changes at that address is what the next native call
/// sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t's constructor accepts
/// any IntPtr, IntPtr.Zero included, so having a wrapper does not mean the address is valid; native
/// code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t instance only holds
/// an address. With no finalizer and no Dispose, letting it be collected leaves the native object
/// untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ElementaryStreamMap_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t can still be passed to a
/// binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t, the HandleRef only
/// governs lifetime during a call: it stops the collector reclaiming this wrapper before the native
/// side returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t's internal constructor
/// ignores its bool. Wrappers are compared by reference, so two made from one address are not
/// Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t is not sealed. A subclass
/// can call the protected constructor to get an instance whose stored address is zero and whose
/// wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t's AutoUpcast
/// changes nothing: its body is empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t's constructors write
/// swigCPtr, so the address an instance reports through getCPtr stays fixed for that instance's
/// lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t:
/// an instance built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is
/// IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t stores only the pointer, not
/// the data behind it, so whatever native code writes at that address is what later native calls
/// read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t's constructor does not check its
/// IntPtr. An instance made from IntPtr.Zero carries the same address as one from the protected
/// constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t only holds an address. It has no
/// finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t's getCPtr turns a null wrapper
/// into a zero handle, so a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t pins nothing and owns nothing. Its
/// HandleRef only keeps this managed wrapper reachable while a native call that receives it is
/// running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t's internal
/// constructor is never read. Two wrappers from the same address stay distinct objects, because
/// Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t, and only through a subclass, since the
/// type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t's AutoUpcast has an empty
/// body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t's constructor has
/// stored swigCPtr, nothing reassigns it, so every getCPtr call on one instance returns a handle
/// for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t,
/// getCPtr(null) gives Handle == IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from
/// address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t has no member
/// that reads or writes through its address. Callers can only hand it back to native code through
/// the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t keeps no copy
/// of the data it points at, so whatever the native side changes at that address is what the next
/// native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsStringAnnotation_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t's constructor accepts any IntPtr,
/// IntPtr.Zero included, so having a wrapper does not mean the address is valid; native code is
/// left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CUltCacheItem_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t instance only holds an address. With
/// no finalizer and no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t can still be passed to a
/// binding, because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t, the HandleRef only governs
/// lifetime during a call: it stops the collector reclaiming this wrapper before the native side
/// returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t's internal constructor ignores its
/// bool. Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t is not sealed. A subclass can call
/// the protected constructor to get an instance whose stored address is zero and whose wrapper is
/// null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t's AutoUpcast changes nothing:
/// its body is empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t's constructors write
/// swigCPtr, so the address an instance reports through getCPtr stays fixed for that instance's
/// lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t: an instance built with
/// address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the same
/// address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMccCache offers nothing beyond construction and getCPtr. Code outside
/// the assembly can hold and pass one but cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMccCache {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMccCache(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMccCache() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMccCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMccCache dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter stores only the pointer, not the data behind it,
/// so whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample's constructor does not check its IntPtr. An instance
/// made from IntPtr.Zero carries the same address as one from the protected constructor, except
/// that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit only holds an address. It has no finalizer or
/// Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit's getCPtr turns a null wrapper into a zero
/// handle, so a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample pins nothing and owns nothing. Its HandleRef only
/// keeps this managed wrapper reachable while a native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample's internal constructor is never
/// read. Two wrappers from the same address stay distinct objects, because Equals is not
/// overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor, and only through a subclass, since the
/// type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor's AutoUpcast has an empty body,
/// so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample's constructor has stored swigCPtr, nothing
/// reassigns it, so every getCPtr call on one instance returns a handle for the same address and
/// wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample, getCPtr(null) gives Handle == IntPtr.Zero and
/// Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor has no member that reads or writes through its
/// address. Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor keeps no copy of the data it points at, so
/// whatever the native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox's constructor accepts any IntPtr, IntPtr.Zero
/// included, so having a wrapper does not mean the address is valid; native code is left to check
/// it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox instance only holds an address. With no
/// finalizer and no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout can still be passed to a binding,
/// because getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation, the HandleRef only governs lifetime
/// during a call: it stops the collector reclaiming this wrapper before the native side returns,
/// and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode's internal constructor ignores its bool.
/// Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings is not sealed. A subclass can call the
/// protected constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig's AutoUpcast changes nothing: its
/// body is empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration's constructors write swigCPtr, so
/// the address an instance reports through getCPtr stays fixed for that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR: an instance built with address p gives
/// getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the same address the
/// protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution offers nothing beyond construction and getCPtr.
/// Code outside the assembly can hold and pass one but cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout stores only the pointer, not the data behind it, so
/// whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration's constructor does not check its IntPtr.
/// An instance made from IntPtr.Zero carries the same address as one from the protected
/// constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration only holds an address. It has no
/// finalizer or Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration's getCPtr turns a null wrapper into
/// a zero handle, so a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration pins nothing and owns nothing. Its
/// HandleRef only keeps this managed wrapper reachable while a native call that receives it is
/// running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox's internal constructor is never
/// read. Two wrappers from the same address stay distinct objects, because Equals is not
/// overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor, and only through a subclass, since
/// the type is not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox's AutoUpcast has an empty body, so the ref
/// argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo's constructor has stored swigCPtr, nothing
/// reassigns it, so every getCPtr call on one instance returns a handle for the same address and
/// wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription, getCPtr(null) gives Handle == IntPtr.Zero
/// and Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header has no member that reads or writes through its
/// address. Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling keeps no copy of the data it points at, so
/// whatever the native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport's constructor accepts any IntPtr, IntPtr.Zero
/// included, so having a wrapper does not mean the address is valid; native code is left to check
/// it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata instance only holds an address. With no finalizer and
/// no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends can still be passed to a binding, because
/// getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader, the HandleRef only governs
/// lifetime during a call: it stops the collector reclaiming this wrapper before the native side
/// returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription's internal constructor ignores its bool.
/// Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4String is not sealed. A subclass can call the protected
/// constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4String {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4String(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4String() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4String obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4String dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode's AutoUpcast changes nothing: its body is empty,
/// so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType's constructors write swigCPtr, so the
/// address an instance reports through getCPtr stays fixed for that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit: an instance built with address p gives
/// getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the same address the
/// protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4VideoAccessUnit dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence offers nothing beyond construction and
/// getCPtr. Code outside the assembly can hold and pass one but cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration stores only the pointer, not the data
/// behind it, so whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage's constructor does not check its IntPtr. An
/// instance made from IntPtr.Zero carries the same address as one from the protected constructor,
/// except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpegAvcSei only holds an address. It has no finalizer or Dispose, so
/// dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpegAvcSei {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegAvcSei(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegAvcSei() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegAvcSei obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegAvcSei dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpegHevcSei's getCPtr turns a null wrapper into a zero handle, so a
/// native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpegHevcSei {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHevcSei(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHevcSei() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHevcSei obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHevcSei dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage pins nothing and owns nothing. Its HandleRef only
/// keeps this managed wrapper reachable while a native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit's internal constructor is never
/// read. Two wrappers from the same address stay distinct objects, because Equals is not
/// overridden.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata, and only through a subclass, since the type is
/// not sealed.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor's AutoUpcast has an empty body, so the ref argument
/// comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_Obratia__Dib__CMxfPartition's constructor has stored swigCPtr, nothing reassigns
/// it, so every getCPtr call on one instance returns a handle for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfPartition {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfPartition(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfPartition() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfPartition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfPartition dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__CMxfPictureElement, getCPtr(null) gives Handle == IntPtr.Zero and
/// Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfPictureElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfPictureElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfPictureElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfPictureElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfPictureElement dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex has no member that reads or writes through its address.
/// Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMxfReader keeps no copy of the data it points at, so whatever the
/// native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfReader {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfReader(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfReader() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfReader dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CMxfWriter's constructor accepts any IntPtr, IntPtr.Zero included, so
/// having a wrapper does not mean the address is valid; native code is left to check it.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CMxfWriter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMxfWriter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMxfWriter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMxfWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMxfWriter dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue instance only holds an address. With no finalizer
/// and no Dispose, letting it be collected leaves the native object untouched.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_Obratia__Dib__COpenCLContext can still be passed to a binding, because getCPtr
/// substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__COpenCLContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__COpenCLContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__COpenCLContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__COpenCLContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__COpenCLContext dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_Obratia__Dib__COpenCLMemory, the HandleRef only governs lifetime during a call:
/// it stops the collector reclaiming this wrapper before the native side returns, and it pins
/// nothing.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__COpenCLMemory {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__COpenCLMemory(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__COpenCLMemory() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__COpenCLMemory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__COpenCLMemory dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext's internal constructor ignores its bool.
/// Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CPngImageHeader is not sealed. A subclass can call the protected
/// constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CPngImageHeader {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CPngImageHeader(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CPngImageHeader() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CPngImageHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CPngImageHeader dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_Obratia__Dib__CProResRawFrame's AutoUpcast changes nothing: its body is
/// empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CProResRawFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CProResRawFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CProResRawFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CProResRawFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CProResRawFrame dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand's constructors write swigCPtr, so the address
/// an instance reports through getCPtr stays fixed for that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CScte35SpliceCommand dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor: an instance built with address p
/// gives getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero, the same address the
/// protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CScte35SpliceDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties offers nothing beyond construction and
/// getCPtr. Code outside the assembly can hold and pass one but cannot read the address it carries.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_Obratia__Dib__CTeletextPacket stores only the pointer, not the data behind it, so
/// whatever native code writes at that address is what later native calls read.
/// </summary>
public class SWIGTYPE_p_Obratia__Dib__CTeletextPacket {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CTeletextPacket(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CTeletextPacket() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CTeletextPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CTeletextPacket dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color's constructor does not check its IntPtr.
/// An instance made from IntPtr.Zero carries the same address as one from the protected
/// constructor, except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_Obratia__Dib____vp128__p_void only holds an address. It has no finalizer or
/// Dispose, so dropping this wrapper never frees whatever the address refers to.
/// </summary>
public class SWIGTYPE_p_f_Obratia__Dib____vp128__p_void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_Obratia__Dib____vp128__p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_Obratia__Dib____vp128__p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_Obratia__Dib____vp128__p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_Obratia__Dib____vp128__p_void dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result's getCPtr turns a null wrapper
/// into a zero handle, so a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long pins
/// nothing and owns nothing. Its HandleRef only keeps this managed wrapper reachable while a native
/// call that receives it is running.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long dibObject)
  {
}}

/// <summary>
/// The bool passed to
/// SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long's internal
/// constructor is never read. Two wrappers from the same address stay distinct objects, because
/// Equals is not overridden.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long,
/// and only through a subclass, since the type is not sealed.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____long dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long's AutoUpcast has an empty
/// body, so the ref argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long's
/// constructor has stored swigCPtr, nothing reassigns it, so every getCPtr call on one instance
/// returns a handle for the same address and wrapper.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result, getCPtr(null) gives Handle ==
/// IntPtr.Zero and Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and
/// Wrapper == w.
/// </summary>
public class SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result has no member that reads,
/// writes or calls through its address. Callers can only hand it back to native code through the
/// internal getCPtr.
/// </summary>
public class SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_f_p_void__void keeps nothing but the address, so what it refers to is known only to
/// the native code that produced it and receives it back.
/// </summary>
public class SWIGTYPE_p_f_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_void__void dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_int64_t's constructor accepts any IntPtr, IntPtr.Zero included, so having a wrapper
/// does not mean the address is valid; native code is left to check it.
/// </summary>
public class SWIGTYPE_p_int64_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_int64_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_int64_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_int64_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_int64_t dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_long instance only holds an address. With no finalizer and no Dispose, letting it
/// be collected leaves the native memory untouched.
/// </summary>
public class SWIGTYPE_p_long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_long dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter can still be passed to a binding, because
/// getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration, the HandleRef only governs lifetime during a
/// call: it stops the collector reclaiming this wrapper before the native side returns, and it pins
/// nothing.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry's internal constructor ignores its bool.
/// Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t is not sealed. A subclass can
/// call the protected constructor to get an instance whose stored address is zero and whose wrapper
/// is null.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t's AutoUpcast
/// changes nothing: its body is empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t's constructors write
/// swigCPtr, so the address an instance reports through getCPtr stays fixed for that instance's
/// lifetime.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t: an instance
/// built with address p gives getCPtr(instance).Handle == p. getCPtr(null).Handle is IntPtr.Zero,
/// the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlCumulativeSubtitle_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t offers nothing beyond
/// construction and getCPtr. Code outside the assembly can hold and pass one but cannot read the
/// address it carries.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t stores only the address, not what
/// lies behind it, so whatever native code writes there is what later native calls read.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample's constructor does not check its IntPtr. An
/// instance made from IntPtr.Zero carries the same address as one from the protected constructor,
/// except that its wrapper is set.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample only holds an address. It has no finalizer or
/// Dispose, so dropping this wrapper never frees the memory it points at.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample's getCPtr turns a null wrapper into a zero handle, so
/// a native call given null receives address zero instead of throwing.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample pins nothing and owns nothing. Its HandleRef only
/// keeps this managed wrapper reachable while a native call that receives it is running.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample dibObject)
  {
}}

/// <summary>
/// The bool passed to SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample's internal constructor is never
/// read. Two wrappers from the same address stay distinct objects, because Equals is not
/// overridden.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample dibObject)
  {
}}

/// <summary>
/// From outside the assembly, the protected constructor is the only way to get a zero-address
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample, and only through a subclass, since the type is
/// not sealed.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox's AutoUpcast has an empty body, so the ref
/// argument comes back exactly as it went in, including when it is null.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox dibObject)
  {
}}

/// <summary>
/// Once SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox's constructor has stored swigCPtr, nothing
/// reassigns it, so every getCPtr call on one instance returns a handle for the same address and
/// wrapper.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox, getCPtr(null) gives Handle == IntPtr.Zero
/// and Wrapper == null. getCPtr(w), for w built from address p, gives Handle == p and Wrapper == w.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout has no member that reads or writes
/// through its address. Callers can only hand it back to native code through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout keeps no copy of the data it points at, so
/// whatever the native side changes at that address is what the next native call sees.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox's constructor accepts any IntPtr, IntPtr.Zero
/// included, so having a wrapper does not mean the address is valid; native code is left to check
/// it.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox dibObject)
  {
}}

/// <summary>
/// A SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox instance only holds an address. With no
/// finalizer and no Dispose, letting it be collected leaves the native memory untouched.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox dibObject)
  {
}}

/// <summary>
/// A null SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox can still be passed to a binding, because
/// getCPtr substitutes a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is null.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox dibObject)
  {
}}

/// <summary>
/// For SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor, the HandleRef only governs
/// lifetime during a call: it stops the collector reclaiming this wrapper before the native side
/// returns, and it pins nothing.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage's internal constructor ignores
/// its bool. Wrappers are compared by reference, so two made from one address are not Equal.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__CMpegAvcUnregisteredUserDataMessage dibObject)
  {
}}

/// <summary>
/// SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent is not sealed. A subclass can call the protected
/// constructor to get an instance whose stored address is zero and whose wrapper is null.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent dibObject)
  {
}}

/// <summary>
/// Calling SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode's AutoUpcast changes nothing: its body is
/// empty, so the reference passed by ref is still there afterwards.
/// </summary>
public class SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode dibObject)
  {
}}

/// <summary>
/// Only SWIGTYPE_p_p_char's constructors write swigCPtr, so the address an instance reports through
/// getCPtr stays fixed for that instance's lifetime.
/// </summary>
public class SWIGTYPE_p_p_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_p_char dibObject)
  {
}}

/// <summary>
/// Trace for SWIGTYPE_p_sockaddr: an instance built with address p gives getCPtr(instance).Handle
/// == p. getCPtr(null).Handle is IntPtr.Zero, the same address the protected constructor leaves.
/// </summary>
public class SWIGTYPE_p_sockaddr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_sockaddr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_sockaddr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_sockaddr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_sockaddr dibObject)
  {
}}

}
