namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>This class contains the metadata of an MPEG-2 Group of Pictures header.</para>
/// </summary>
public class CMpeg2GopHeader : CMetadataElement {
  /// <summary>
  /// <para>Memory management: This object is not owned by the user. Multiple
  /// parties may own this object, it is deleted when all parties release
  /// their interest by calling Release.</para>
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public CMpeg2GopHeader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2GopHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base holds the upcast pointer, and this field holds the derived one that the calls in
    // this class pass to native code.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static HandleRef getCPtr(CMpeg2GopHeader obj) {
    // A null header maps to a zero handle. This means the copy constructor and SetHeader hand
    // native code a null pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete and before base.Dispose runs, so the inherited flag is
          // already false when the base sees it.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2GopHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Called inside the lock and after this class's handle is zeroed, so the base handle is
      // dropped last.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static void AutoUpcast(ref CMpeg2GopHeader dibObject) {
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static CMpeg2GopHeader Upcast(CObject dibObject) {
    CMpeg2GopHeader ret;
    if (dibObject == null) {
      ret = null;
    } else {
      // Upcast on CObject increments references.  Since a new object is being created
      // we need to release, because swigCMemOwn will cause Dispose to release.
      dibObject.Acquire();
      // The interface pointer goes through the constructor, which derives the base pointer from it
      // with SWIGUpcast.
      ret = new CMpeg2GopHeader(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
    }
    return ret;
  }

  /// <summary>
  /// <para>Returns a pointer to the members of this object for use
  /// in a property grid. To use this in C# use object.DebugProperties.</para>
  /// <para>You can also call GetProperties on this object to return
  /// the properties in a DIB properties file.</para>
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// <para>In module PInvoke, the wrapped C++ method of this method's name has been modified due to type overloading</para>
  /// <para>Prototype of the wrapped function: DVResult CObject* ::Detach([in] CMediaProperties* properties, CMediaSample* sample, CMetadata*&amp; metadata)</para>
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    // All three overloads are static. Any null argument is passed to native code as a null
    // pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_Detach__SWIG_0(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>In module PInvoke, the wrapped C++ method of this method's name has been modified due to type overloading</para>
  /// <para>Prototype of the wrapped function: DVResult CObject* ::Detach([in] CMediaProperties* properties, CMpeg2VideoSample* sample, CMetadata*&amp; metadata)</para>
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMpeg2VideoSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_Detach__SWIG_1(CMediaProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>In module PInvoke, the wrapped C++ method of this method's name has been modified due to type overloading</para>
  /// <para>Prototype of the wrapped function: DVResult CObject* ::Detach([in] CMediaProperties* properties, [in] CMpeg2VideoAccessUnit* access, CMetadata*&amp; metadata)</para>
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMpeg2VideoAccessUnit access, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_Detach__SWIG_2(CMediaProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Copy constructor does a deep copy.</para>
  /// </summary>
  public CMpeg2GopHeader(CMpeg2GopHeader element) : this(ModulePINVOKE.new_CMpeg2GopHeader__SWIG_0(getCPtr(element)), true) {
    // The copy is created by native code, and this wrapper owns it. The source wrapper keeps its
    // own object.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>CMpeg2GopHeader() is the default constructor.</para>
  /// </summary>
  public CMpeg2GopHeader() : this(ModulePINVOKE.new_CMpeg2GopHeader__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>CMpeg2GopHeader(p_gop) creates a GopHeader from an existing CMpeg2GOP header.</para>
  /// </summary>
  public CMpeg2GopHeader(CMpeg2VideoGopHeader header) : this(ModulePINVOKE.new_CMpeg2GopHeader__SWIG_2(CMpeg2VideoGopHeader.getCPtr(header)), true) {
    // The new wrapper owns the created metadata object. The header wrapper passed in keeps its own
    // reference.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>IsDisplayOrder Returns &lt;B&gt;true&lt;/B&gt; if the object is metadata attached to a frame in display order.</para>
  /// </summary>
  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CMpeg2GopHeader_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Read/Write the GOP header. These calls are low level.</para>
  /// </summary>
  public CMpeg2VideoGopHeader GetHeader() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2GopHeader_GetHeader(swigCPtr);
    // A null native pointer yields null. Otherwise the returned header wrapper owns its reference
    // and releases it when disposed or finalized.
    CMpeg2VideoGopHeader ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2VideoGopHeader(cPtr, true);
    CMpeg2VideoGopHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Sets and clears the GOP Header.</para>
  /// </summary>
  public Result SetHeader(CMpeg2VideoGopHeader header) {
    // A null header is passed to native code as a null pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_SetHeader(swigCPtr, CMpeg2VideoGopHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the number of bytes this object will represent when <code>Write</code> is called.</para>
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2GopHeader_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the Read member.</para>
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is passed through to native code unchanged, with no check on the managed side.
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the Write member.</para>
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>GetProperties fills a props object.</para>
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopHeader_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when this class is first initialised, and fixed for the life of
  /// the process.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2GopHeader_Type_get();
}
}
