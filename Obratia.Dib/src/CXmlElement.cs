using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/** @ingroup xml_module
\brief An XML element.

Not to be confused with the MXF CRootXmlObject, used for structured metadata.
*/
public class CXmlElement : CXmlNode {
  /// <summary>
  /// This is the pointer to the native element as this class sees it. The base keeps its own
  /// converted copy of the same object, so each level passes its own pointer to its own native
  /// calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CXmlElement_SWIGUpcast together with the ownership
  /// flag, while this class keeps the unconverted pointer. Both refer to one native object, which
  /// Dispose below deletes at most once.
  /// </summary>
  public CXmlElement(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXmlElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null element yields a zero handle, so passing null to a native call sends a null pointer
  /// instead of throwing in managed code.
  /// </summary>
  public static new HandleRef getCPtr(CXmlElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls. Clearing swigCMemOwn before the delete makes a
  /// second call skip the delete. Zeroing the handle even when the object is not owned leaves later
  /// native calls with a null pointer rather than a freed one.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs after the shared ownership flag is already cleared, so the base sees this object
      // as no longer owned.
      base.Dispose(disposing);
    }
  }

  // This method brings a Dib Object down to a derived Dib Object (typically).
  // Use this if you're forced to deal with a Dib Object without extra information as to what type it is.
  public static new void AutoUpcast(ref CXmlElement dibObject) {
  }

  // A public upcast function is useful for downcasting.
  // This is expected for use with hosted objects.
  public static CXmlElement Upcast(CObject dibObject) {
    // A null input gives a null result, and no native call is made.
    if (dibObject == null)
      return null;
    else {
      // This adds a native reference before a second, owning wrapper is made over the same object,
      // so the two wrappers do not share a single reference.
      dibObject.Acquire();
      // No type check is made here. The caller must pass an object whose native type is an
      // element, because its pointer is used as one.
      CXmlElement ret = new CXmlElement(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }
  }

  /// <summary>
  /// This hides the base property so that Create receives this instance typed as CXmlElement.
  /// </summary>
  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  // Retrieve the namespace URI previously added to this element.
public CString GetNamespaceUri() {
    // Getters that return CString wrap the result as owner, so the caller is expected to dispose
    // it. A null native pointer becomes null.
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetNamespaceUri(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    // A native error is stored rather than thrown across the call, and it is rethrown here. Any
    // result wrapper already built is then left to the garbage collector.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve the unqualified name of this element.
public CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a string value from this element
  // with the given identifier as a child attribute, if it exists.
public CString GetAttribute(string name) {
    // A null result means the attribute is absent, which the typed getters below cannot report.
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetAttribute__SWIG_0(swigCPtr, name);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string value to this element with the given text and name.
public Result SetAttribute(string name, CString value) {
    // The Result is created as owner and must be disposed by the caller. A null value is sent to
    // the native call as a null pointer.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_0(swigCPtr, name, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a string value from this element
  // with the given namespace URI and identifier as a child attribute, if it exists.
public CString GetAttribute(string namespace_uri, string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetAttribute__SWIG_1(swigCPtr, namespace_uri, name);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string value to this element with the given namespace URI, text and name.
public Result SetAttribute(string namespace_uri, string name, CString value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_1(swigCPtr, namespace_uri, name, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve the list of attributes for this element.
public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t GetAttributes() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetAttributes(swigCPtr);
    // This wrapper is created with ownership false, so disposing it never frees the native list,
    // unlike the owned CString results.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a named attribute to this element, replacing any previous attribute with the same name.
public Result SetAttribute(CXmlAttribute attribute) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_2(swigCPtr, CXmlAttribute.getCPtr(attribute)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Set the list of attributes for this element, replacing any previous attributes.
public Result SetAttributes(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t attributes) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttributes(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t.getCPtr(attributes)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Remove a named attribute from this element.
public void RemoveAttribute(string name) {
    ModulePINVOKE.CXmlElement_RemoveAttribute__SWIG_0(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  // Remove a named attribute from this element with the given namespace URI.
public void RemoveAttribute(string namespace_uri, string name) {
    ModulePINVOKE.CXmlElement_RemoveAttribute__SWIG_1(swigCPtr, namespace_uri, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  // Add a namespace prefix-uri with the given name to this element.
public Result AddNamespace(string namespace_uri, string name) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_AddNamespace__SWIG_0(swigCPtr, namespace_uri, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a namespace prefix-uri for a default namespace URI to this element.
public Result AddNamespace(string namespace_uri) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_AddNamespace__SWIG_1(swigCPtr, namespace_uri), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a namespace prefix-uri pair represented by a CXmlNamespace to this element.
public Result AddNamespace(CXmlNamespace ns) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_AddNamespace__SWIG_2(swigCPtr, CXmlNamespace.getCPtr(ns)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve the namespace URI for the given namespace name.
public CString GetNamespace(string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetNamespace__SWIG_0(swigCPtr, name);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve the default namespace URI.
public CString GetNamespace() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetNamespace__SWIG_1(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a LIST of namespace object.
public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t GetNamespaces() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetNamespaces(swigCPtr);
    // As with GetAttributes, this wrapper does not own the list, so the native list is never freed
    // through it.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a string object.
public CString GetValue() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetValue(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string object to this element.
public Result SetValue(CString value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_0(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a string object.
public CString GetString() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a byte array object.
public CByteArray GetBytes() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetBytes(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an attribute with the given name to this element, given a string value.
public Result SetAttribute(string name, string text) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_5(swigCPtr, name, text), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an attribute with the given name to this element with the given namespace URI, given a string value.
public Result SetAttribute(string namespace_uri, string name, string text) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_6(swigCPtr, namespace_uri, name, text), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a boolean value.
  // If the attribute doesn't exist or the value can't be represented as an boolean value,
  // the given value is returned.
public bool GetAttributeAsBool(string name, bool value) {
    // The fallback is returned both for a missing attribute and for one that cannot be parsed. It
    // also matches a stored value equal to it, so use GetAttribute to test whether the attribute
    // is present.
    bool ret = ModulePINVOKE.CXmlElement_GetAttributeAsBool__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a boolean value
  // and returns false if the attribute doesn't exist
  // or the value can't be represented as a boolean value.
public bool GetAttributeAsBool(string name) {
    // False here is the same result for a missing attribute and for a stored false.
    bool ret = ModulePINVOKE.CXmlElement_GetAttributeAsBool__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an int value.
  // If the attribute doesn't exist or the value can't be represented as an int value,
  // the given value is returned.
public int GetAttributeAsInt32(string name, int value) {
    int ret = ModulePINVOKE.CXmlElement_GetAttributeAsInt32__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an integer value
  // and returns zero if the attribute doesn't exist
  // or the value can't be represented as an integer value.
public int GetAttributeAsInt32(string name) {
    // Zero here cannot be told apart from a stored zero.
    int ret = ModulePINVOKE.CXmlElement_GetAttributeAsInt32__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an uint value.
  // If the attribute doesn't exist or the value can't be represented as an uint value,
  // the given value is returned.
public uint GetAttributeAsUInt32(string name, uint value) {
    uint ret = ModulePINVOKE.CXmlElement_GetAttributeAsUInt32__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an unsigned integer value
  // and returns zero if the attribute doesn't exist
  // or the value can't be represented as an unsigned integer value.
public uint GetAttributeAsUInt32(string name) {
    uint ret = ModulePINVOKE.CXmlElement_GetAttributeAsUInt32__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an attribute with the given name to this element, given an int value.
public Result SetAttribute(string name, int value) {
    // C# overload choice decides which setter runs here: short, ushort, byte and char arguments
    // bind to this int overload, so SetAttribute("n", 'A') writes 65. A uint argument binds to the
    // long overload below through its implicit conversion, and a ulong argument has no
    // two-argument overload at all.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_7(swigCPtr, name, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a signed integer value.
  // If the attribute doesn't exist or the value can't be represented as a signed integer value,
  // the given value is returned.
public long GetAttributeAsInt64(string name, long value) {
    long ret = ModulePINVOKE.CXmlElement_GetAttributeAsInt64__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a signed integer value
  // and returns zero if the attribute doesn't exist
  // or the value can't be represented as a signed integer value.
public long GetAttributeAsInt64(string name) {
    long ret = ModulePINVOKE.CXmlElement_GetAttributeAsInt64__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an unssigned int value.
  // If the attribute doesn't exist or the value can't be represented as an unsigned int value,
  // the given value is returned.
public ulong GetAttributeAsUInt64(string name, ulong value) {
    ulong ret = ModulePINVOKE.CXmlElement_GetAttributeAsUInt64__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as an unssigned integer value
  // and returns zero if the attribute doesn't exist
  // or the value can't be represented as an unsigned integer value.
public ulong GetAttributeAsUInt64(string name) {
    ulong ret = ModulePINVOKE.CXmlElement_GetAttributeAsUInt64__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an attribute with the given name to this element, given a signed int value.
public Result SetAttribute(string name, long value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_8(swigCPtr, name, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a floating point value.
  // If the attribute doesn't exist or the value can't be represented as a floating point value,
  // the given value is returned.
public double GetAttributeAsDouble(string name, double value) {
    double ret = ModulePINVOKE.CXmlElement_GetAttributeAsDouble__SWIG_0(swigCPtr, name, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Retrieve a named attribute from this element as a floating point value.
  // If the attribute doesn't exist or the value can't be represented as a floating point value,
  // zero is returned.
public double GetAttributeAsDouble(string name) {
    double ret = ModulePINVOKE.CXmlElement_GetAttributeAsDouble__SWIG_1(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an attribute to this element with the given name and string representation of a floating point number.
public Result SetAttribute(string name, double value, string format) {
    // No overload takes a double without a format, so SetAttribute(name, 1.5) does not compile;
    // float arguments also land here.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetAttribute__SWIG_9(swigCPtr, name, value, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string object to this element.
public Result SetValue(string text) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_1(swigCPtr, text), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a boolean.
public bool GetValueAsBoolean(bool value) {
    bool ret = ModulePINVOKE.CXmlElement_GetValueAsBoolean(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as an unsigned 32-bit value.
public uint GetValueAsFour(uint value) {
    uint ret = ModulePINVOKE.CXmlElement_GetValueAsFour(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a signed short int value to this element.
public Result SetValue(short value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_2(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an unsigned short int value to this element.
public Result SetValue(ushort value) {
    // A char argument binds to this overload because char converts implicitly to ushort and ushort
    // is the closest match, so SetValue('A') writes 65. A byte argument binds to the short
    // overload above, since C# prefers the signed target.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_3(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an boolean value to this element using either an integer representation or a string representation.
public Result SetValue(bool value, bool integer) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_4(swigCPtr, value, integer), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an boolean value to this element as a string representation.
public Result SetValue(bool value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_5(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a signed integer.
public int GetValueAsInt32(int value) {
    int ret = ModulePINVOKE.CXmlElement_GetValueAsInt32(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a signed integer value to this element.
public Result SetValue(int value) {
    // An integer literal takes the first of int, uint, long and ulong that can hold it, so
    // SetValue(3000000000) binds to the uint overload rather than this one.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_6(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as an unsigned integer.
public uint GetValueAsUInt32(uint value) {
    uint ret = ModulePINVOKE.CXmlElement_GetValueAsUInt32(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an unsigned integer value to this element.
public Result SetValue(uint value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_7(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a signed 64-bit integer.
public long GetValueAsInt64(long value) {
    long ret = ModulePINVOKE.CXmlElement_GetValueAsInt64(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a signed 64-bit integer value to this element.
public Result SetValue(long value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_8(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as an unsigned 64-bit integer.
public ulong GetValueAsUInt64(ulong value) {
    ulong ret = ModulePINVOKE.CXmlElement_GetValueAsUInt64(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add an unsigned 64-bit integer value to this element.
public Result SetValue(ulong value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_9(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a floating-point value.
public double GetValueAsDouble(double value) {
    double ret = ModulePINVOKE.CXmlElement_GetValueAsDouble(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string representation of a floating point value to this element.
public Result SetValue(double value, string format) {
    // As with the attribute setter, a format is always required, so SetValue(1.5) does not
    // compile.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_10(swigCPtr, value, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a 32-bit rational value.
public Rational32 GetValueAsRational32(Rational32 value, string separators) {
    // The fallback is passed by pointer and a new owned Rational32 is returned. Here separators is
    // a string, while the setters take a single char.
    Rational32 ret = new Rational32(ModulePINVOKE.CXmlElement_GetValueAsRational32__SWIG_0(swigCPtr, Rational32.getCPtr(value), separators), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a 32-bit rational value.
public Rational32 GetValueAsRational32(Rational32 value) {
    Rational32 ret = new Rational32(ModulePINVOKE.CXmlElement_GetValueAsRational32__SWIG_1(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string representation of an unsigned 32-bit rational value to this element.
public Result SetValue(Rational32 value, char separator) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_11(swigCPtr, Rational32.getCPtr(value), separator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string representation of an unsigned 32-bit rational value using the forward slash separator to this element.
public Result SetValue(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_12(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string representation of an unsigned 64-bit rational value to this element.
public Result SetValue(Rational64 value, char separator) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_13(swigCPtr, Rational64.getCPtr(value), separator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add a string representation of an unsigned 64-bit rational value using the forward slash separator to this element.
public Result SetValue(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_14(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a Uri.
public SWIGTYPE_p_Obratia__Dib__CUri GetValueAsUri() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetValueAsUri(swigCPtr);
    // This wrapper is not owned, so disposing it never frees the native URI.
    SWIGTYPE_p_Obratia__Dib__CUri ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CUri(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Return the value of this element as a byte array object with the base64Binary encoding.
public CByteArray GetValueAsBase64Binary() {
    IntPtr cPtr = ModulePINVOKE.CXmlElement_GetValueAsBase64Binary(swigCPtr);
    // This result is owned, unlike the URI result, so the caller disposes it.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Add binary data to this element using the base64Binary encoding.
public Result SetValue(CByteArray data) {
    // A null array is sent as a null pointer.
    Result ret = new Result(ModulePINVOKE.CXmlElement_SetValue__SWIG_15(swigCPtr, CByteArray.getCPtr(data)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// The value is read from the native library once, when the class is first initialized. If that
/// call fails, every later use of the class throws TypeInitializationException.
/// </summary>
public static readonly uint Type = ModulePINVOKE.CXmlElement_Type_get();
}

}
