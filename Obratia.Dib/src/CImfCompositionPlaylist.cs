/*
 * Wraps a native composition playlist object for .NET callers. Each method forwards the wrapper's
 * handle to a matching ModulePINVOKE entry point and turns the returned pointer or value into a
 * managed wrapper. A playlist is either created through the native constructor or adopted from an
 * existing pointer, and the same native object is also handed to CXmlSerialization through an
 * upcast pointer, so Read and Write fill the base serialization contract. After most native calls
 * the code checks ModulePINVOKE.SWIGPendingException and rethrows whatever the native side
 * recorded, which is how native errors reach managed callers. Each getter's constructor flag
 * decides whether a returned wrapper deletes its native memory on dispose or only views memory it
 * does not free.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class CImfCompositionPlaylist : CXmlSerialization, CObject {
  /// <summary>
  /// Unconverted native pointer to the playlist, kept apart from the base class's upcast pointer;
  /// Dispose zeroes it, so any later call passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts an existing native pointer. The base receives the pointer after
  /// CImfCompositionPlaylist_SWIGUpcast converts it, while this class stores the pointer as given;
  /// cMemoryOwn decides whether Dispose deletes the native object. HandleRef ties the pointer to
  /// this wrapper so the wrapper cannot be collected while a native call that uses it is still
  /// running.
  /// </summary>
  public CImfCompositionPlaylist(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CImfCompositionPlaylist_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a playlist to native code; a null argument becomes a zero handle
  /// instead of throwing, so the native callee receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CImfCompositionPlaylist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on the instance, the native object is deleted only if this wrapper owns it, and
  /// the ownership flag is cleared before the delete. Example: an owning wrapper disposed twice:
  /// the first call sees a nonzero handle and the flag set, clears the flag, deletes and zeroes the
  /// handle; the second sees a zero handle and goes straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CImfCompositionPlaylist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors: it asks native code for this playlist's CObject
  /// interface pointer, and Upcast builds its wrapper from that pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CImfCompositionPlaylist_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty hook with the signature other wrapper types call after construction; here it leaves the
  /// reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CImfCompositionPlaylist dibObject) {
  }

  /// <summary>
  /// Builds a new owning playlist wrapper over the native object that dibObject refers to; null in
  /// gives null out. Acquire runs before the owning wrapper is made, so the hold the new wrapper
  /// releases on dispose is its own and the caller's dibObject stays usable.
  /// </summary>
  public static CImfCompositionPlaylist Upcast(CObject dibObject) {
    if (dibObject == null) {
      return (CImfCompositionPlaylist)null;
    }
    dibObject.Acquire();
    CImfCompositionPlaylist retobj = new CImfCompositionPlaylist(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retobj);
    return retobj;
  }

  /// <summary>
  /// A new debug view comes from Module.DebugProperties on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return global::Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// This and the other static string constants below call their own native getter on every access,
  /// so each value is whatever the native side defines. Any pending native exception is thrown
  /// before the value is returned.
  /// </summary>
  public static string ST2067 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_2_2016 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_2_2016_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_2_2020 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_2_2020_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_2 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_2_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_3_2016 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_3_2016_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_3 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_3_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_21_2016 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_21_2016_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_21_2020 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_21_2020_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_21_2021 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_21_2021_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_21 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_21_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_60_2023 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_60_2023_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_201_2019 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_201_2019_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_201 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_201_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RDD45_2017 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_RDD45_2017_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RDD47_2018 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_RDD47_2018_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ST2067_202_2022 {
    get {
      string ret = ModulePINVOKE.CImfCompositionPlaylist_ST2067_202_2022_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native playlist that this wrapper owns, so Dispose will delete it; the
  /// pending-exception check runs only after the chained constructor has stored the pointer.
  /// </summary>
  public CImfCompositionPlaylist() : this(ModulePINVOKE.new_CImfCompositionPlaylist(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guid here is a type in this namespace, not System.Guid, because types in the enclosing
  /// namespace take precedence over the using directive; the result is an owning wrapper built from
  /// the native pointer.
  /// </summary>
  public Guid GetIdentifier() {
    Guid ret = new Guid(ModulePINVOKE.CImfCompositionPlaylist_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning CString, so each call gives a separate wrapper that deletes its native
  /// string when disposed. A zero native pointer becomes null, and AutoUpcast still runs on the
  /// result, null included.
  /// </summary>
  public CString GetAnnotation() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetAnnotation(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One of two overloads: this one marshals a .NET string, the next passes an existing CString's
  /// handle, and each goes to its own native entry point.
  /// </summary>
  public void SetAnnotation(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetAnnotation__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAnnotation(CString value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetAnnotation__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DateTimeOffset is likewise this namespace's wrapper type, not the System one; the returned
  /// wrapper owns the native object it wraps.
  /// </summary>
  public DateTimeOffset GetIssuedDate() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.CImfCompositionPlaylist_GetIssuedDate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIssuedDate(DateTimeOffset value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetIssuedDate(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership and null handling as GetAnnotation, but issuer, creator and originator offer
  /// only a .NET string setter, with no CString overload.
  /// </summary>
  public CString GetIssuer() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetIssuer(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIssuer(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetIssuer(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetCreator() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetCreator(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreator(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetCreator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetContentOriginator() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetContentOriginator(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentOriginator(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetContentOriginator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetContentTitle() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetContentTitle(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentTitle(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetContentTitle__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetContentTitle(CString value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetContentTitle__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetContentKind() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetContentKind(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentKind(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetContentKind__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetContentKind(CString value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetContentKind__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read this count to bound the index given to GetContentVersion; what an out-of-range index does
  /// is decided natively.
  /// </summary>
  public int GetContentVersionCount() {
    int ret = ModulePINVOKE.CImfCompositionPlaylist_GetContentVersionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is built with the owning flag false, so disposing it never deletes the native
  /// content version. A zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CImfContentVersion GetContentVersion(int index) {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetContentVersion(swigCPtr, index);
    SWIGTYPE_p_Obratia__Dib__CImfContentVersion ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CImfContentVersion(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds an existing content version by handle and reports the outcome as an owning Result; native
  /// exceptions still surface as thrown exceptions through the pending check.
  /// </summary>
  public Result AddContentVersion(SWIGTYPE_p_Obratia__Dib__CImfContentVersion item) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_AddContentVersion__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CImfContentVersion.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload taking id and label handles instead of a prebuilt entry; a null CString reaches
  /// native code as a zero handle.
  /// </summary>
  public Result AddContentVersion(CString id, CString label) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_AddContentVersion__SWIG_1(swigCPtr, CString.getCPtr(id), CString.getCPtr(label)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning view, like GetContentVersion, while the setter below takes a CTimeCode, so reading
  /// and writing use different types.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode GetCompositionTimecode() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetCompositionTimecode(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CImfCompositionTimecode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCompositionTimecode(CTimeCode value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetCompositionTimecode(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The edit rate comes back as an owning Rational32 wrapper; SetEditRate passes a Rational32
  /// handle the other way.
  /// </summary>
  public Rational32 GetEditRate() {
    Rational32 ret = new Rational32(ModulePINVOKE.CImfCompositionPlaylist_GetEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEditRate(Rational32 value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetEditRate(swigCPtr, Rational32.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSegmentCount() {
    int ret = ModulePINVOKE.CImfCompositionPlaylist_GetSegmentCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetSegments, each segment is returned as an owning wrapper (true), so every call gives
  /// a wrapper whose Dispose deletes its native object. It then passes through
  /// CImfSegment.AutoUpcast.
  /// </summary>
  public CImfSegment GetSegment(int index) {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetSegment(swigCPtr, index);
    CImfSegment ret = (cPtr == IntPtr.Zero) ? null : new CImfSegment(cPtr, true);
    CImfSegment.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator wrapper is non-owning, so disposing it does not delete the native enumerator.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t GetSegments() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetSegments(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSegment_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds the segment by handle, leaves the caller's CImfSegment wrapper as it is, and returns the
  /// outcome as an owning Result.
  /// </summary>
  public Result AddSegment(CImfSegment item) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_AddSegment(swigCPtr, CImfSegment.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetEssenceDescriptorCount() {
    int ret = ModulePINVOKE.CImfCompositionPlaylist_GetEssenceDescriptorCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One owning wrapper per call, as with GetSegment; AddEssenceDescriptor below passes a
  /// descriptor's handle the other way.
  /// </summary>
  public CImfEssenceDescriptor GetEssenceDescriptor(int index) {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetEssenceDescriptor(swigCPtr, index);
    CImfEssenceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CImfEssenceDescriptor(cPtr, true);
    CImfEssenceDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddEssenceDescriptor(CImfEssenceDescriptor item) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_AddEssenceDescriptor(swigCPtr, CImfEssenceDescriptor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetApplicationIdentification() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetApplicationIdentification(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetApplicationIdentification(string value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetApplicationIdentification__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetApplicationIdentification(CString value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetApplicationIdentification__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value spans an unsigned 16-bit range, 0 to 65535, and passes through with no managed
  /// conversion.
  /// </summary>
  public ushort GetMaxCLL() {
    ushort ret = ModulePINVOKE.CImfCompositionPlaylist_GetMaxCLL(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int cannot be passed here without an explicit cast, which wraps out-of-range values in the
  /// default unchecked context; for example (ushort)70000 becomes 70000 - 65536 = 4464.
  /// </summary>
  public void SetMaxCLL(ushort value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetMaxCLL(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetMaxFALL() {
    ushort ret = ModulePINVOKE.CImfCompositionPlaylist_GetMaxFALL(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxFALL(ushort value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetMaxFALL(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning CProperties wrapper, or null for a zero pointer; SetUserExtensions below
  /// hands a CProperties handle back to native code.
  /// </summary>
  public CProperties GetUserExtensions() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_GetUserExtensions(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserExtensions(CProperties value) {
    ModulePINVOKE.CImfCompositionPlaylist_SetUserExtensions(swigCPtr, CProperties.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the CXmlSerialization member: this playlist's handle and the document's handle both
  /// go to the native Read, and the status comes back as an owning Result, while native exceptions
  /// are still thrown through the pending check.
  /// </summary>
  public override Result Read(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_Read(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirror of Read for output; both overrides share one pattern, so CXmlSerialization callers
  /// treat a playlist like any other serializable type.
  /// </summary>
  public override Result Write(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CImfCompositionPlaylist_Write(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code for this object; IsType takes a code of the same uint kind and is virtual, so
  /// derived wrappers can override it.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CImfCompositionPlaylist_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CImfCompositionPlaylist_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode: a caller holding the
  /// instance as object, such as a hash-based collection, gets the default hash, while a call
  /// through a CImfCompositionPlaylist reference gets the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CImfCompositionPlaylist_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides rather than overrides object.ToString and returns a CString, not a string, so
  /// string interpolation and other object-based formatting use the default object text.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CImfCompositionPlaylist_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the native object only and leave this wrapper's ownership flag and
  /// handle untouched; Upcast relies on Acquire before it adopts a pointer.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CImfCompositionPlaylist_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CImfCompositionPlaylist_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CImfCompositionPlaylist_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
