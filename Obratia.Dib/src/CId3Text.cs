namespace Obratia.Dib
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///CId3Text::
///
///An object that represents a text string (see notes in Description)
///
///Description for CId3Text
///
///CId3Text objects are little more complicated than other objects found
///in the .Dib library mainly due to the encoding of the string.  In
///non-hex the encodings are:  0=ASCII, 1=UTF-16, 2=UTF-16 BE, and 3=Utf-
///8.  You will notice that the CEntryObj in the CId3TextInfoFrame are
///separated by cString() breaks for 0, 1 and 2.  However for UTF-8 this
///is not the case.  So when you are dealing with the object apart from
///its frame type, you must make sure that you have the right encoding
///set.  In the case of the CId3UserTextFrame, there are two encodings
///that must be set.  Please see the relevant methods below for details.
///</summary>
public class CId3Text : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this object. It is zero once disposed, and every call below passes it to
  /// the native side unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn true, Dispose or the finalizer deletes the
  /// native object; with false, this wrapper never deletes it.
  /// </summary>
  public CId3Text(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which is what the native side receives for a null
  /// argument.
  /// </summary>
  public static HandleRef getCPtr(CId3Text obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CId3Text() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locked so that an explicit Dispose and the finalizer, or two threads, cannot both pass the
    // checks and delete twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose finds nothing owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3Text(swigCPtr);
        }
        // With the handle zeroed, any later Dispose call does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CId3Text_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Does nothing for CId3Text, but every returned wrapper still passes through it.
  /// </summary>
  public static void AutoUpcast(ref CId3Text dibObject) {
  }

  public static CId3Text Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // Acquire comes first because the wrapper below is created as owner and will delete on
    // Dispose, while dibObject keeps its own handle to the same native object.
    dibObject.Acquire();
    CId3Text ret = new CId3Text(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a new debug view on every read.
  /// </summary>
  public Object DebugProperties { get{ return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The encoding codes are read from the native library when the type is first used. Compare
  /// GetEncoding results against these fields rather than literals.
  /// </summary>
  public static readonly int ASCII = ModulePINVOKE.CId3Text_ASCII_get();
  public static readonly int UTF16 = ModulePINVOKE.CId3Text_UTF16_get();
  public static readonly int UTF16BE = ModulePINVOKE.CId3Text_UTF16BE_get();
  public static readonly int UTF8 = ModulePINVOKE.CId3Text_UTF8_get();
  /// <summary>
  /// Takes a byte while the encoding fields are int, so callers must narrow them.
  /// </summary>
  public static int GetSeparatorLength(byte encoding) {
    int ret = ModulePINVOKE.CId3Text_GetSeparatorLength(encoding);
    // Native errors are queued instead of crossing the boundary. This check turns them into a .NET
    // exception and must follow every native call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the separator for the given encoding. Failures come back in the Result; queued native
  /// errors still throw.
  /// </summary>
  public static Result WriteSeparator(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer, byte encoding) {
    Result ret = new Result(ModulePINVOKE.CId3Text_WriteSeparator(SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer), encoding), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::CId3Text
  ///
  ///Constructor
  ///</summary>
  public CId3Text(int encoding) : this(ModulePINVOKE.new_CId3Text__SWIG_0(encoding), true) {
    // encoding should be one of ASCII, UTF16, UTF16BE or UTF8. Per the class notes, it must suit
    // the frame the text goes into.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  ///CId3Text::CId3Text
  ///
  ///Constructor
  ///</summary>
  public CId3Text(string text) : this(ModulePINVOKE.new_CId3Text__SWIG_1(text), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::CId3Text
  ///
  ///Constructor
  ///</summary>
  public CId3Text(CString data) : this(ModulePINVOKE.new_CId3Text__SWIG_2(CString.getCPtr(data)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::GetData
  ///
  ///Returns a reference to a contongency CByteArray that holds the data
  ///(UTF-8)
  ///
  ///Return Value:  CByteArray - contingency data array of the text
  ///</summary>
  public CByteArray GetData() {
    IntPtr cPtr = ModulePINVOKE.CId3Text_GetData(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the new wrapper, and it is wrapped
    // before the exception check, so it is still finalized if that check throws.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::GetValue
  ///
  ///Gets the actual string that was passed into the constructor
  ///</summary>
  public CString GetValue() {
    IntPtr cPtr = ModulePINVOKE.CId3Text_GetValue(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::SetValue
  ///
  ///Sets the actual string member using the passed in param return none.
  ///</summary>
  public void SetValue(CString text) {
    // A null CString becomes a zero handle. The encoding is set separately with SetEncoding.
    ModulePINVOKE.CId3Text_SetValue(swigCPtr, CString.getCPtr(text));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::GetEncoding
  ///
  ///Returns the current encoding for the text object
  ///</summary>
  public int GetEncoding() {
    int ret = ModulePINVOKE.CId3Text_GetEncoding(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::SetEncoding
  ///
  ///</summary>
  public void SetEncoding(int encoding) {
    ModulePINVOKE.CId3Text_SetEncoding(swigCPtr, encoding);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::GetSize
  ///
  ///Returns raw size of the CId3Text (CData->length +
  ///CId3Text::GetSeparatorLength())
  ///</summary>
  public int GetSize() {
    // For example, 5 data bytes with a 2-byte separator give 7.
    int ret = ModulePINVOKE.CId3Text_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::ReadData
  ///
  ///Putting a pointer to stream, and the stream length
  ///</summary>
  public Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is the count of raw bytes belonging to this text in the stream.
    Result ret = new Result(ModulePINVOKE.CId3Text_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::WriteData
  ///
  ///Putting a pointer to stream
  ///</summary>
  public Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CId3Text_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::GetCObjectType
  ///
  ///Returns back what type this guy is.
  ///</summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CId3Text_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::IsType
  ///
  ///This is standard operation on DIB objects.  When you pass in a hex
  ///index or an index from the DIb Viewer - it will check to see if the
  ///object is of that type or not.
  ///</summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CId3Text_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::GetHashCode
  ///
  ///Calculates a hash code for the CId3Text object (used internally)
  ///</summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CId3Text_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::ToString
  ///
  ///Returns a CString with the contents of the CId3Text. Useful when
  ///using the .Dib object for Logging or Debugging.
  ///</summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CId3Text_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3Text::Acquire
  ///
  ///Acquires a reference to .Dib object
  ///</summary>
  public void Acquire() {
    // Each Acquire needs a matching Release.
    ModulePINVOKE.CId3Text_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::Release
  ///
  ///Release the reference to the .Dib object.
  ///</summary>
  public void Release() {
    ModulePINVOKE.CId3Text_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3Text::GetReferences
  ///
  ///Returns the number of open references to the .Dib object.
  ///</summary>
  public int GetReferences() {
    // Useful for checking that Acquire and Release calls are paired.
    int ret = ModulePINVOKE.CId3Text_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
