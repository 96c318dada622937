/*
 * Wraps a native string object in a managed class: each instance holds a native pointer and an
 * ownership flag, and every member forwards to an entry point on ModulePINVOKE. After each native
 * call the wrapper checks ModulePINVOKE.SWIGPendingException and rethrows any error the native
 * side recorded, so native failures surface here as managed exceptions. Native string results come
 * back as new owning CString wrappers, or null for a zero pointer, while the pointers returned by
 * GetWChars and Split are wrapped without ownership. Disposal, whether explicit or by finalizer,
 * deletes the native object only when this wrapper owns it, then zeroes the handle so the delete
 * happens at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  /// <summary>
  /// Implements CObject through an explicit GetInterfaceCPtr, so code holding any CObject can reach
  /// its native interface pointer and Upcast can rewrap that pointer as a CString.
  /// </summary>
  public class CString : CObject, IDisposable {
    /// <summary>
    /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable until each
    /// P/Invoke call that receives it returns. Dispose sets it to a zero handle, after which
    /// instance methods pass a zero pointer to native code.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; Dispose clears it before calling
    /// delete_CString, so the delete cannot be issued a second time.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer without calling native code. Pass true only when the caller
    /// hands over the duty to delete it, because Dispose and the finalizer then call delete_CString
    /// on that pointer.
    /// </summary>
    public CString(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets the static helpers accept a null CString: null becomes a zero handle instead of
    /// throwing NullReferenceException, so Compare(null, s) sends a zero first argument to native
    /// code.
    /// </summary>
    public static HandleRef getCPtr(CString obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, since Dispose suppresses finalization; it takes the
    /// same path, so an owned native object is still deleted.
    /// </summary>
    ~CString() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // The finalizer is suppressed only after Dispose(true) has run; if that call throws, the
      // finalizer stays registered and will try again.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Hidden from editor completion; asks native code for the CObject interface pointer of this
    /// string and wraps it in a HandleRef tied to this instance.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CString_CObject_GetInterfaceCPtr(swigCPtr.Handle)); 
    }

    public static void AutoUpcast(ref CString dibObject) {
    }

    /// <summary>
    /// Turns any CObject into a CString that owns its pointer: null yields null. Otherwise Acquire
    /// is called on the source before the interface pointer is wrapped with ownership set, so the
    /// reference taken pairs with the delete the new wrapper issues on disposal. The source wrapper
    /// is left unchanged and keeps its own handle and ownership flag.
    /// </summary>
    public static CString Upcast(CObject dibObject) {
      if (dibObject == null) { return null; }
      dibObject.Acquire();
      CString dib_object = new CString(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref dib_object);
      return dib_object;
    }

    /// <summary>
    /// Builds a new object through Module.DebugProperties.Create on every read; nothing is cached
    /// between reads.
    /// </summary>
    public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

    /// <summary>
    /// lock(this) keeps the finalizer thread and an explicit Dispose from deleting at the same
    /// time. The handle check makes repeat calls no-ops, and for a wrapper without ownership only
    /// the handle is dropped, leaving the native object alive.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CString(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    /// <summary>
    /// Works on a managed string without creating a CString; the length is computed by native code,
    /// and any error it flags is thrown before the value is returned.
    /// </summary>
    public static int GetLength(string chars) {
      int ret = ModulePINVOKE.CString_GetLength__SWIG_0(chars);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a wrapper without ownership, or null for a zero pointer; disposing that wrapper
    /// frees nothing on the native side.
    /// </summary>
    public static SWIGTYPE_p_wchar_t GetWChars(string chars) {
      IntPtr cPtr = ModulePINVOKE.CString_GetWChars__SWIG_0(chars);
      SWIGTYPE_p_wchar_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_wchar_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as the string overload but takes a native wide-character pointer, sent through its own
    /// native entry point.
    /// </summary>
    public static int GetLength(SWIGTYPE_p_wchar_t wchars) {
      int ret = ModulePINVOKE.CString_GetLength__SWIG_1(SWIGTYPE_p_wchar_t.getCPtr(wchars));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Converts a native wide-character pointer back into a managed string; the marshalled result
    /// is returned after the pending-error check.
    /// </summary>
    public static string GetChars(SWIGTYPE_p_wchar_t wchars) {
      string ret = ModulePINVOKE.CString_GetChars__SWIG_0(SWIGTYPE_p_wchar_t.getCPtr(wchars));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Either argument may be null, since getCPtr turns null into a zero handle; how a zero handle
    /// compares is decided by native code.
    /// </summary>
    public static int Compare(CString a, CString b) {
      int ret = ModulePINVOKE.CString_Compare(CString.getCPtr(a), CString.getCPtr(b));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native string. A zero pointer becomes null; otherwise the result is an owning
    /// wrapper that the caller should dispose or leave to the finalizer. The pending-error check
    /// runs after the wrapper exists, so when it throws, that wrapper is dropped and later deleted
    /// by its finalizer.
    /// </summary>
    public static CString Concat(CString left, string right) {
      IntPtr cPtr = ModulePINVOKE.CString_Concat__SWIG_0(CString.getCPtr(left), right);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same result handling as the string overload, with the right side passed as a native
    /// wide-character pointer.
    /// </summary>
    public static CString Concat(CString left, SWIGTYPE_p_wchar_t right) {
      IntPtr cPtr = ModulePINVOKE.CString_Concat__SWIG_1(CString.getCPtr(left), SWIGTYPE_p_wchar_t.getCPtr(right));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Both operands may be null CString references; getCPtr sends each as a zero handle.
    /// </summary>
    public static CString Concat(CString left, CString right) {
      IntPtr cPtr = ModulePINVOKE.CString_Concat__SWIG_2(CString.getCPtr(left), CString.getCPtr(right));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Joins the native array of strings with the separator into one new string; result handling
    /// matches Concat.
    /// </summary>
    public static CString Join(SWIGTYPE_p_wchar_t separator, SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t values) {
      IntPtr cPtr = ModulePINVOKE.CString_Join(SWIGTYPE_p_wchar_t.getCPtr(separator), SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t.getCPtr(values));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps the native result with ownership set and without a null check, so even a zero pointer
    /// comes back as a non-null SWIGTYPE_p_BSTR.
    /// </summary>
    public static SWIGTYPE_p_BSTR ToBSTR(string value) {
      SWIGTYPE_p_BSTR ret = new SWIGTYPE_p_BSTR(ModulePINVOKE.CString_ToBSTR__SWIG_0(value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Builds a string from the byte array's native object; a zero result becomes null, anything
    /// else an owning wrapper.
    /// </summary>
    public static CString FromBytes(CByteArray value) {
      IntPtr cPtr = ModulePINVOKE.CString_FromBytes(CByteArray.getCPtr(value));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Factory form of the string constructor, except that a zero native result yields null instead
    /// of a wrapper around a zero handle.
    /// </summary>
    public static CString WithString(string string_) {
      IntPtr cPtr = ModulePINVOKE.CString_WithString(string_);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes only the format string; no format arguments are passed to native code.
    /// </summary>
    public static CString WithFormat(string format) {
      IntPtr cPtr = ModulePINVOKE.CString_WithFormat(format);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null argument does not throw here: getCPtr sends a zero handle, so native code receives it
    /// as a null string.
    /// </summary>
    public static bool IsNullOrEmpty(CString string_) {
      bool ret = ModulePINVOKE.CString_IsNullOrEmpty(CString.getCPtr(string_));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same null handling as IsNullOrEmpty; the whitespace test itself runs in native code.
    /// </summary>
    public static bool IsNullOrWhiteSpace(CString string_) {
      bool ret = ModulePINVOKE.CString_IsNullOrWhiteSpace(CString.getCPtr(string_));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Chains to the pointer constructor with ownership set, so the new native string is deleted by
    /// Dispose or the finalizer. If native code flagged an error, the constructor throws after the
    /// instance already owns its pointer, and that pointer is left for the finalizer.
    /// </summary>
    public CString() : this(ModulePINVOKE.new_CString__SWIG_0(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CString(string string_) : this(ModulePINVOKE.new_CString__SWIG_1(string_), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The length is passed through without any range check on this side.
    /// </summary>
    public CString(string string_, int length) : this(ModulePINVOKE.new_CString__SWIG_2(string_, length), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Two managed strings are sent to one native constructor; the combining happens there.
    /// </summary>
    public CString(string left, string right) : this(ModulePINVOKE.new_CString__SWIG_3(left, right), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The wide-character overloads mirror the string ones but take native pointers.
    /// </summary>
    public CString(SWIGTYPE_p_wchar_t string_) : this(ModulePINVOKE.new_CString__SWIG_4(SWIGTYPE_p_wchar_t.getCPtr(string_)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CString(SWIGTYPE_p_wchar_t string_, int length) : this(ModulePINVOKE.new_CString__SWIG_5(SWIGTYPE_p_wchar_t.getCPtr(string_), length), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CString(SWIGTYPE_p_wchar_t left, SWIGTYPE_p_wchar_t right) : this(ModulePINVOKE.new_CString__SWIG_6(SWIGTYPE_p_wchar_t.getCPtr(left), SWIGTYPE_p_wchar_t.getCPtr(right)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A null regex is sent as a zero handle through getCPtr; pattern matching happens in native
    /// code.
    /// </summary>
    public bool Matches(CString regex) {
      bool ret = ModulePINVOKE.CString_Matches__SWIG_0(swigCPtr, CString.getCPtr(regex));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The pattern string is marshalled per call; nothing is compiled or cached on this side.
    /// </summary>
    public bool Matches(string regex) {
      bool ret = ModulePINVOKE.CString_Matches__SWIG_1(swigCPtr, regex);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Tests the whole string; the overload taking an index tests a single position.
    /// </summary>
    public bool IsWhiteSpace() {
      bool ret = ModulePINVOKE.CString_IsWhiteSpace__SWIG_0(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Called on a disposed wrapper, this passes a zero handle, as every instance method does.
    /// </summary>
    public bool IsEmpty() {
      bool ret = ModulePINVOKE.CString_IsEmpty(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Length as reported by native code, which may differ from the length of the string GetChars
    /// returns if the two count characters differently.
    /// </summary>
    public int GetLength() {
      int ret = ModulePINVOKE.CString_GetLength__SWIG_2(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Marshals the native characters into a new managed string on every call.
    /// </summary>
    public string GetChars() {
      string ret = ModulePINVOKE.CString_GetChars__SWIG_1(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// No bounds check here; an out-of-range index goes to native code, and only an error it flags
    /// is rethrown.
    /// </summary>
    public char GetChar(int index) {
      char ret = ModulePINVOKE.CString_GetChar(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a wrapper without ownership around the native character buffer, or null for a zero
    /// pointer.
    /// </summary>
    public SWIGTYPE_p_wchar_t GetWChars() {
      IntPtr cPtr = ModulePINVOKE.CString_GetWChars__SWIG_1(swigCPtr);
      SWIGTYPE_p_wchar_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_wchar_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike GetWChars, the result is wrapped with ownership set and without a null check, so the
    /// returned object answers for the memory native code handed back.
    /// </summary>
    public SWIGTYPE_p_wchar_t GetWChar(int index) {
      SWIGTYPE_p_wchar_t ret = new SWIGTYPE_p_wchar_t(ModulePINVOKE.CString_GetWChar(swigCPtr, index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index goes to native code unchecked, as in IsWhiteSpace(int).
    /// </summary>
    public bool IsDigit(int index) {
      bool ret = ModulePINVOKE.CString_IsDigit(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsWhiteSpace(int index) {
      bool ret = ModulePINVOKE.CString_IsWhiteSpace__SWIG_1(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Case-sensitive search; ContainsIgnoreCase uses a separate native entry point for the
    /// case-insensitive form.
    /// </summary>
    public bool Contains(string value) {
      bool ret = ModulePINVOKE.CString_Contains__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool ContainsIgnoreCase(string value) {
      bool ret = ModulePINVOKE.CString_ContainsIgnoreCase__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as the string overload, with the value given as a native wide-character pointer.
    /// </summary>
    public bool Contains(SWIGTYPE_p_wchar_t value) {
      bool ret = ModulePINVOKE.CString_Contains__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool ContainsIgnoreCase(SWIGTYPE_p_wchar_t value) {
      bool ret = ModulePINVOKE.CString_ContainsIgnoreCase__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each IndexOf overload maps to its own native entry point; the value returned when nothing is
    /// found is set by native code.
    /// </summary>
    public int IndexOf(char value) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOfIgnoreCase(string value) {
      int ret = ModulePINVOKE.CString_IndexOfIgnoreCase__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// index gives the position to start searching from and is passed through unchecked.
    /// </summary>
    public int IndexOf(char value, int index) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_1(swigCPtr, value, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(string value) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_2(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Starts searching at index, like IndexOf(char, int), but for a wide-character sequence.
    /// </summary>
    public int IndexOf(SWIGTYPE_p_wchar_t value, int index) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_3(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value), index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(SWIGTYPE_p_wchar_t value) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_4(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOfIgnoreCase(SWIGTYPE_p_wchar_t value) {
      int ret = ModulePINVOKE.CString_IndexOfIgnoreCase__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null value is sent as a zero handle through getCPtr.
    /// </summary>
    public int IndexOf(CString value) {
      int ret = ModulePINVOKE.CString_IndexOf__SWIG_5(swigCPtr, CString.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Searches from index for the characters in value; both go to native code unchanged.
    /// </summary>
    public int IndexOfAny(string value, int index) {
      int ret = ModulePINVOKE.CString_IndexOfAny__SWIG_0(swigCPtr, value, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOfAny(SWIGTYPE_p_wchar_t value, int index) {
      int ret = ModulePINVOKE.CString_IndexOfAny__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value), index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// LastIndexOf overloads mirror IndexOf, searching from the end.
    /// </summary>
    public int LastIndexOf(char value) {
      int ret = ModulePINVOKE.CString_LastIndexOf__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(SWIGTYPE_p_wchar_t value) {
      int ret = ModulePINVOKE.CString_LastIndexOf__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// startIndex is passed unchecked; the direction and bounds of the backward search are handled
    /// in native code.
    /// </summary>
    public int LastIndexOf(char value, int startIndex) {
      int ret = ModulePINVOKE.CString_LastIndexOf__SWIG_2(swigCPtr, value, startIndex);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(SWIGTYPE_p_wchar_t value, int startIndex) {
      int ret = ModulePINVOKE.CString_LastIndexOf__SWIG_3(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(value), startIndex);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// case_sensitive is sent to native code as given.
    /// </summary>
    public bool StartsWith(string prefix, bool case_sensitive) {
      bool ret = ModulePINVOKE.CString_StartsWith__SWIG_0(swigCPtr, prefix, case_sensitive);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Without case_sensitive this calls a separate native entry point, so its default case
    /// handling is set there.
    /// </summary>
    public bool StartsWith(string prefix) {
      bool ret = ModulePINVOKE.CString_StartsWith__SWIG_1(swigCPtr, prefix);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wide-character prefix with explicit case sensitivity.
    /// </summary>
    public bool StartsWith(SWIGTYPE_p_wchar_t prefix, bool case_sensitive) {
      bool ret = ModulePINVOKE.CString_StartsWith__SWIG_2(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(prefix), case_sensitive);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool StartsWith(SWIGTYPE_p_wchar_t prefix) {
      bool ret = ModulePINVOKE.CString_StartsWith__SWIG_3(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(prefix));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// EndsWith overloads follow the same split as StartsWith: with case_sensitive, or a native
    /// default.
    /// </summary>
    public bool EndsWith(string suffix, bool case_sensitive) {
      bool ret = ModulePINVOKE.CString_EndsWith__SWIG_0(swigCPtr, suffix, case_sensitive);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool EndsWith(string suffix) {
      bool ret = ModulePINVOKE.CString_EndsWith__SWIG_1(swigCPtr, suffix);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Compares against a managed string without building a CString for it.
    /// </summary>
    public bool EqualsIgnoreCase(string value) {
      bool ret = ModulePINVOKE.CString_EqualsIgnoreCase__SWIG_0(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null value is sent as a zero handle through getCPtr.
    /// </summary>
    public bool EqualsIgnoreCase(CString value) {
      bool ret = ModulePINVOKE.CString_EqualsIgnoreCase__SWIG_1(swigCPtr, CString.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared virtual rather than override, so it hides object.GetHashCode; code that holds the
    /// instance as object, including default equality comparers in collections, calls object's
    /// version instead.
    /// </summary>
    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CString_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a separate CString wrapper with ownership set around whatever pointer native code
    /// returns; this wrapper's own handle is not changed.
    /// </summary>
    public CString Append(char character) {
      IntPtr cPtr = ModulePINVOKE.CString_Append__SWIG_0(swigCPtr, character);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same result handling as Append(char), with a managed string marshalled per call.
    /// </summary>
    public CString Append(string string_) {
      IntPtr cPtr = ModulePINVOKE.CString_Append__SWIG_1(swigCPtr, string_);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString Append(SWIGTYPE_p_wchar_t string_) {
      IntPtr cPtr = ModulePINVOKE.CString_Append__SWIG_2(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(string_));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null argument is sent as a zero handle through getCPtr.
    /// </summary>
    public CString Append(CString string_) {
      IntPtr cPtr = ModulePINVOKE.CString_Append__SWIG_3(swigCPtr, CString.getCPtr(string_));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The copy is a new owning wrapper; disposing it does not affect this instance's handle.
    /// </summary>
    public CString Clone() {
      IntPtr cPtr = ModulePINVOKE.CString_Clone(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned array is wrapped without ownership, so disposing it frees nothing on the native
    /// side.
    /// </summary>
    public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t Split(SWIGTYPE_p_wchar_t separator) {
      IntPtr cPtr = ModulePINVOKE.CString_Split__SWIG_0(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(separator));
      SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CString_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the wide-character overload, this one returns a list type and takes a string of
    /// delimiters.
    /// </summary>
    public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t Split(string delimiters) {
      IntPtr cPtr = ModulePINVOKE.CString_Split__SWIG_1(swigCPtr, delimiters);
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// start is passed unchecked; a zero native result becomes null.
    /// </summary>
    public CString Substring(int start) {
      IntPtr cPtr = ModulePINVOKE.CString_Substring__SWIG_0(swigCPtr, start);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// start and length go to native code without range checks on this side.
    /// </summary>
    public CString Substring(int start, int length) {
      IntPtr cPtr = ModulePINVOKE.CString_Substring__SWIG_1(swigCPtr, start, length);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// TrimLeft, TrimRight and Trim each return a new owning wrapper and leave this wrapper's
    /// handle as it was.
    /// </summary>
    public CString TrimLeft() {
      IntPtr cPtr = ModulePINVOKE.CString_TrimLeft(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString TrimRight() {
      IntPtr cPtr = ModulePINVOKE.CString_TrimRight(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString Trim() {
      IntPtr cPtr = ModulePINVOKE.CString_Trim__SWIG_0(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The trim argument is a native wide-character pointer passed as given.
    /// </summary>
    public CString Trim(SWIGTYPE_p_wchar_t trim) {
      IntPtr cPtr = ModulePINVOKE.CString_Trim__SWIG_1(swigCPtr, SWIGTYPE_p_wchar_t.getCPtr(trim));
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses CByteArray.AutoUpcast for the byte array result; length is passed unchecked.
    /// </summary>
    public CByteArray ToBytes(int length) {
      IntPtr cPtr = ModulePINVOKE.CString_ToBytes(swigCPtr, length);
      CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
      CByteArray.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Parsing happens in native code; a failure surfaces here only if native code flags a pending
    /// error.
    /// </summary>
    public int ToInt() {
      int ret = ModulePINVOKE.CString_ToInt__SWIG_0(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// base_ carries the numeric base; the trailing underscore avoids the C# keyword base.
    /// </summary>
    public int ToInt(int base_) {
      int ret = ModulePINVOKE.CString_ToInt__SWIG_1(swigCPtr, base_);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The value comes back from native code typed as int.
    /// </summary>
    public int ToUInt() {
      int ret = ModulePINVOKE.CString_ToUInt__SWIG_0(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int ToUInt(int base_) {
      int ret = ModulePINVOKE.CString_ToUInt__SWIG_1(swigCPtr, base_);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The 64-bit variants take the same optional base_ as ToInt.
    /// </summary>
    public long ToInt64() {
      long ret = ModulePINVOKE.CString_ToInt64__SWIG_0(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long ToInt64(int base_) {
      long ret = ModulePINVOKE.CString_ToInt64__SWIG_1(swigCPtr, base_);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The value comes back from native code typed as long.
    /// </summary>
    public long ToUInt64() {
      long ret = ModulePINVOKE.CString_ToUInt64__SWIG_0(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long ToUInt64(int base_) {
      long ret = ModulePINVOKE.CString_ToUInt64__SWIG_1(swigCPtr, base_);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Parsing and number format are handled in native code.
    /// </summary>
    public double ToDouble() {
      double ret = ModulePINVOKE.CString_ToDouble(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint ToFour() {
      uint ret = ModulePINVOKE.CString_ToFour(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString ToLower() {
      IntPtr cPtr = ModulePINVOKE.CString_ToLower(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString ToUpper() {
      IntPtr cPtr = ModulePINVOKE.CString_ToUpper(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as the static ToBSTR: wrapped with ownership and without a null check.
    /// </summary>
    public SWIGTYPE_p_BSTR ToBSTR() {
      SWIGTYPE_p_BSTR ret = new SWIGTYPE_p_BSTR(ModulePINVOKE.CString_ToBSTR__SWIG_1(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native type code of this object as a uint.
    /// </summary>
    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CString_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Virtual, and the type test is answered by native code.
    /// </summary>
    public virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CString_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a CString and hides object.ToString, so string interpolation and code holding the
    /// instance as object use object's version instead.
    /// </summary>
    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CString_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acts on the native reference count only and does not change swigCMemOwn; Upcast calls it
    /// before building an owning wrapper.
    /// </summary>
    public void Acquire() {
      ModulePINVOKE.CString_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Release likewise leaves the wrapper's handle and ownership flag untouched.
    /// </summary>
    public void Release() {
      ModulePINVOKE.CString_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reports the current native reference count.
    /// </summary>
    public int GetReferences() {
      int ret = ModulePINVOKE.CString_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Read from native code once, when the class is first initialized.
    /// </summary>
    public readonly static uint Type = ModulePINVOKE.CString_Type_get();
  }

}
