namespace Obratia.Dib {
/// <summary>
/// CXmlAttribute wraps a native attribute through a handle and forwards each member to a
/// ModulePINVOKE entry point. After every call it rethrows any error that native code left pending.
/// </summary>
public class CXmlAttribute : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. Dispose replaces it with a zero handle, which turns
  /// later Dispose calls into no-ops.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native object. Dispose clears it before calling delete,
  /// so the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Wraps an existing pointer without checking it. Passing this into the HandleRef keeps the
  /// wrapper reachable while a native call is using the handle.
  /// </summary>
  public CXmlAttribute(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers hand a possibly null wrapper to native code: null becomes a zero handle, e.g.
  /// getCPtr(null).Handle == IntPtr.Zero.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CXmlAttribute obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer path passes false, but it still reaches the native delete if ownership was never
  /// cleared.
  /// </summary>
  ~CXmlAttribute() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the native object is either deleted or was never owned, so
    // finalization is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls on one wrapper test and clear the ownership flag
    // only once.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlAttribute(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to it.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CXmlAttribute_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty body, so the call in Upcast leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CXmlAttribute dibObject) {
  }

  /// <summary>
  /// Rewraps any CObject as an attribute; null in gives null out. The source is acquired first and
  /// the new wrapper owns its handle, so the source and the result each hold their own reference to
  /// release.
  /// </summary>
  public static CXmlAttribute Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CXmlAttribute result = new CXmlAttribute(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// The native constructor's pointer goes to the pointer constructor with ownership set. The
  /// pending check then turns a native failure into a managed exception.
  /// </summary>
  public CXmlAttribute(string namespace_uri, string name, string value) : this(ModulePINVOKE.new_CXmlAttribute__SWIG_1(namespace_uri, name, value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr lets a null CString pass as a zero handle.
  /// </summary>
  public CXmlAttribute(string namespace_uri, string name, CString value) : this(ModulePINVOKE.new_CXmlAttribute__SWIG_2(namespace_uri, name, CString.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsNamespaceDeclaration() {
    bool ret = ModulePINVOKE.CXmlAttribute_IsNamespaceDeclaration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetNamespaceUri() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlAttribute_GetNamespaceUri(swigCPtr);
    // A zero pointer maps to null; otherwise the returned string is wrapped as owned, so disposing
    // it frees it. The wrapper is created before the pending check, so if that check throws, the
    // wrapper is left to its finalizer.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetName() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlAttribute_GetName(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetValue() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlAttribute_GetValue(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CXmlAttribute_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares against a type code, such as the static Type field of this or another wrapper class.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CXmlAttribute_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CXmlAttribute_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString wrapper rather than a System.String; a zero pointer gives null.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlAttribute_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls this on its argument before wrapping the same native object a second time.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CXmlAttribute_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CXmlAttribute_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CXmlAttribute_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized. Compare it with GetCObjectType or
  /// pass it to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CXmlAttribute_Type_get();
}

}
namespace Obratia.Dib {
/// <summary>
/// Comment node wrapper. It keeps its own pointer for comment-specific calls, while the base
/// CXmlNode receives the pointer converted by CXmlComment_SWIGUpcast.
/// </summary>
public class CXmlComment : CXmlNode {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the converted pointer with the same ownership flag, so both layers hold
  /// handles to one native object.
  /// </summary>
  public CXmlComment(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXmlComment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CXmlComment obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is inherited and cleared here before base.Dispose runs, so the base sees it
  /// as false after delete_CXmlComment has been called. The comment handle is zeroed first, then
  /// the base handle is cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlComment(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CXmlComment dibObject) {
  }

  /// <summary>
  /// Follows the same steps as CXmlAttribute.Upcast: null returns null, the source is acquired, and
  /// the result owns its handle.
  /// </summary>
  public static CXmlComment Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CXmlComment result = new CXmlComment(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Null when native code returns a zero pointer; otherwise an owned CString.
  /// </summary>
  public CString GetText() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlComment_GetText(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CXmlComment_Type_get();
}

}
namespace Obratia.Dib {
/// <summary>
/// Document wrapper, layered over CXmlNode like CXmlComment. It adds factories that build a
/// document from nothing, bytes, a string or a file path, and serializers back to bytes or a
/// string.
/// </summary>
public class CXmlDocument : CXmlNode {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
  public CXmlDocument(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXmlDocument_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CXmlDocument obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlDocument(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CXmlDocument dibObject) {
  }

  public static CXmlDocument Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CXmlDocument result = new CXmlDocument(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Values for the int options parameter of GetBytes(int) and GetString(int).
  /// </summary>
  public enum Options {
    Format = 129,
    NoXmlDeclaration = 2,
    NoSelfClosingTags = 4
  }
  

  /// <summary>
  /// Fetched from native code on every read rather than cached.
  /// </summary>
  public static string XsiNamespaceUri {
    get {
      string ret = ModulePINVOKE.CXmlDocument_XsiNamespaceUri_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each factory returns null when native code gives a zero pointer and throws if native code left
  /// an error pending. Otherwise the wrapper owns the document, and disposing it deletes the native
  /// object.
  /// </summary>
  public static CXmlDocument Create() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_Create();
    CXmlDocument ret = (cPtr == global::System.IntPtr.Zero) ? null : new CXmlDocument(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null bytes argument reaches native code as a zero handle through getCPtr.
  /// </summary>
  public static CXmlDocument CreateWithBytes(CByteArray bytes) {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_CreateWithBytes(CByteArray.getCPtr(bytes));
    CXmlDocument ret = (cPtr == global::System.IntPtr.Zero) ? null : new CXmlDocument(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CXmlDocument CreateWithString(CString string_) {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_CreateWithString(CString.getCPtr(string_));
    CXmlDocument ret = (cPtr == global::System.IntPtr.Zero) ? null : new CXmlDocument(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The path string goes straight to native code. A failure surfaces either as null or as a thrown
  /// pending exception, depending on what native code reports.
  /// </summary>
  public static CXmlDocument CreateWithFileAtPath(string path) {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_CreateWithFileAtPath(path);
    CXmlDocument ret = (cPtr == global::System.IntPtr.Zero) ? null : new CXmlDocument(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Options are passed as an int, so callers cast Options members, e.g.
  /// (int)CXmlDocument.Options.NoXmlDeclaration gives 2. The result is an owned CByteArray, or null
  /// for a zero pointer.
  /// </summary>
  public CByteArray GetBytes(int options) {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_GetBytes__SWIG_0(swigCPtr, options);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload instead of passing a default options value from here.
  /// </summary>
  public CByteArray GetBytes() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_GetBytes__SWIG_1(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same int options convention as GetBytes(int); the result is an owned CString, or null for a
  /// zero pointer.
  /// </summary>
  public CString GetString(int options) {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_GetString__SWIG_0(swigCPtr, options);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetBytes(), this uses its own native overload rather than a managed default.
  /// </summary>
  public CString GetString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CXmlDocument_GetString__SWIG_1(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once at class initialization; compare it with GetCObjectType or pass it to IsType to
  /// check that a CObject is a document before calling Upcast.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CXmlDocument_Type_get();
}

}
