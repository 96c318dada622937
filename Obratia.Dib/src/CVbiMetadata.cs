namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/**
 * <summary>
 * Vbi metadata
 *<para>CVbiMetadata can be used to hold arbitrary vbi data.
 * The associated metadata attaches to a video sample.
 * This object is an ordered metadata element.</para>
 * </summary>
 */
public class CVbiMetadata : COrderedMetadataElement {
  /// <summary>
  /// Hides the base field of the same name. This one keeps the pointer to this interface, while the
  /// base receives the upcast pointer, so each level clears its own copy on dispose.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// The native pointer is converted to the base interface for the base constructor. The original
  /// pointer is kept here for calls specific to this class.
  /// </summary>
  public CVbiMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVbiMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVbiMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes a concurrent second Dispose see the zeroed handle and skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is dropped before the native delete, so the flag is already false when
          // base.Dispose runs below.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVbiMetadata(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose skip this block for this class.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty because no type more derived than this one is wrapped here. It exists so AutoUpcast can
  /// be called alike on every wrapper type.
  /// </summary>
  static public void AutoUpcast(ref CVbiMetadata dibObject) {
  }

  static public CVbiMetadata Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // An extra reference is taken because the wrapper below is created as owner of the same native
    // object the caller still holds.
    dibObject.Acquire();
    CVbiMetadata ret = new CVbiMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    // A new object is built on each access; nothing is cached.
    get { return Module.DebugProperties.Create(this); }
  }

/**
 * <summary>
 * Creates a vbi metadata object.
 *<para>Expects to find valid vbi metadata in a video sample.
 *	If there is no valid data TL_FAILED(result) the metadata will be empty.
 *	Consult the returned result to verify valid data was attached.</para>
 * </summary>
 * <param name="properties">Media properties</param>
 * <param name="sample">Media sample</param>
 * <param name="metadata">Return CMetadata object</param>
 * <returns>TL_SUCCEEDED(result): Data successfully extracted<br>TL_FAILED(result): The requested element was not found, or was corrupt</returns>
 */
  static public Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    // Failure is reported only through the returned Result, so check it before using metadata. A
    // native exception is rethrown on the next line, after the Result wrapper already exists.
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Detach__SWIG_0(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Creates a vbi metadata object.
 *<para>Expects to find valid vbi metadata in a video sample.
 *	If there is no valid data TL_FAILED(result) the metadata will be empty.
 *	Consult the returned result to verify valid data was attached.</para>
 * </summary>
 * <param name="properties">Video properties</param>
 * <param name="sample">Video sample</param>
 * <param name="metadata">Return CMetadata object</param>
 * <returns>TL_SUCCEEDED(result): Data successfully extracted<br>TL_FAILED(result): The requested element was not found, or was corrupt</returns>
 */
  static public Result Detach(CVideoProperties properties, CVideoSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Detach__SWIG_1(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Copy constructor.
 *<para></para>
 * </summary>
 * <param name="element">Element</param>
 */
  public CVbiMetadata(CVbiMetadata element) : this(ModulePINVOKE.new_CVbiMetadata__SWIG_0(CVbiMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
 * <summary>
 * Default constructor.
 *<para></para>
 * </summary>
 */
  public CVbiMetadata() : this(ModulePINVOKE.new_CVbiMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
 * <summary>
 * Gets the vbi enumerator.
 *<para></para>
 * </summary>
 * <returns>Vbi lines enumerator</returns>
 */
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t GetLines() {
    IntPtr cPtr = ModulePINVOKE.CVbiMetadata_GetLines(swigCPtr);
    // Wrapped without ownership, so the enumerator belongs to this metadata and is not to be used
    // after this object is disposed. A zero pointer gives null rather than an empty enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVbiLine_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Adds a vbi line.
 *<para></para>
 * </summary>
 * <param name="line">The vbi line</param>
 * <returns>Result</returns>
 */
  public Result AddLine(CVbiLine line) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_AddLine(swigCPtr, CVbiLine.getCPtr(line)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Adds raw VBI line data.
 *<para>The buffer is copied.</para>
 * </summary>
 * <param name="buffer">The data buffer</param>
 * <param name="lines_per_frame">Lines per frame</param>
 * <param name="interlaced">Flag that indicates the interlace type</param>
 * <param name="line_number">The line number</param>
 * <param name="line_width">Pixels per line</param>
 * <param name="pixel_format">One of PXF_PIXELFORMAT_UYVY8, PXF_PIXELFORMAT_YUY28.
 * The pixel format of the buffer</param>
 * <returns>Result</returns>
 */
  public Result AddVbiLine(CByteArray buffer, ushort lines_per_frame, bool interlaced, ushort line_number, ushort line_width, byte pixel_format) {
    // The buffer is copied, so the caller may reuse or dispose it after the call. pixel_format
    // must be one of the two packed formats named above.
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_AddVbiLine(swigCPtr, CByteArray.getCPtr(buffer), lines_per_frame, interlaced, line_number, line_width, pixel_format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Gets a lines count.
 *<para></para>
 * </summary>
 * <returns>The count of vbi lines</returns>
 */
  public int GetLineCount() {
    int ret = ModulePINVOKE.CVbiMetadata_GetLineCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Clears the lines.
 *<para></para>
 * </summary>
 */
  public void ClearLines() {
    ModulePINVOKE.CVbiMetadata_ClearLines(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
 * <summary>
 * Returns if the element has a valid 608 caption.
 *<para>Simple validation of the element content.</para>
 * </summary>
 * <returns>If the caption is valid</returns>
 */
  public bool HasValid608Captions() {
    bool ret = ModulePINVOKE.CVbiMetadata_HasValid608Captions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Returns if the element has a valid teletext captions.
 *<para></para>
 * </summary>
 * <returns>If the caption is valid</returns>
 */
  public bool HasValidTeletextCaptions() {
    bool ret = ModulePINVOKE.CVbiMetadata_HasValidTeletextCaptions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Inserts an element into the ordered collection.
 *<para></para>
 * </summary>
 * <param name="element">Element</param>
 * <returns>Result</returns>
 */
  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Extracts an element.
 *<para>Extracts an element of the specified type from the collection.
 *	The element is removed and a reference to it returned.</para>
 * </summary>
 * <param name="type">Type</param>
 * <param name="element">Return element</param>
 * <returns>Result</returns>
 */
  public override Result Extract(uint type, out CMetadataElement element) {
    // A pointer-sized unmanaged slot receives the native out pointer. It is zeroed first, so a
    // call that fails without writing leaves element null.
    IntPtr element_ptr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef element_handle = new HandleRef(element_ptr, element_ptr);
    Marshal.WriteIntPtr(element_ptr, IntPtr.Zero);
    try
    {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Extract(swigCPtr, type, element_handle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally
    {
    // Runs even when a pending exception is thrown, so the slot is always freed and the out
    // parameter is always assigned.
    IntPtr element_out_ptr = Marshal.ReadIntPtr(element_ptr);
    Marshal.FreeHGlobal(element_ptr);
      if (element_out_ptr == IntPtr.Zero)
      {
        element = null;
      }
      else
      {
        // The caller owns the extracted element and should dispose it. AutoUpcast takes it by ref,
        // so the object handed back may differ from the one built here.
        element = new CMetadataElement(element_out_ptr, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

/**
 * <summary>
 * Gets the length.
 *<para></para>
 * </summary>
 * <returns>Length in bytes</returns>
 */
  public override int GetLength() {
    int ret = ModulePINVOKE.CVbiMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Readsthe element.
 *<para></para>
 * </summary>
 * <param name="reader">Binary reader</param>
 * <param name="length">Length of data to read</param>
 * <returns>Result</returns>
 */
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Reads the element.
 *<para></para>
 * </summary>
 * <param name="stream">Stream</param>
 * <param name="length">Length of data to read</param>
 * <returns>TL_SUCCEEDED(result): Data was read</returns>
 */
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Reads the element.
 *<para></para>
 * </summary>
 * <param name="buffer">Buffer</param>
 * <returns>TL_SUCCEEDED(result): Data was read</returns>
 */
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Writes the element.
 *<para></para>
 * </summary>
 * <param name="writer">Binary writer</param>
 * <returns>Result</returns>
 */
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Writes the element.
 *<para>The buffer is appended to.</para>
 * </summary>
 * <param name="buffer">Buffer</param>
 * <returns>Result</returns>
 */
  public Result Write(out CByteArray buffer) {
    // Same out-slot pattern as Extract: the slot is zeroed first, so a write that produces nothing
    // returns a null buffer.
    IntPtr buffer_ptr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef buffer_handle = new HandleRef(buffer_ptr, buffer_ptr);
    Marshal.WriteIntPtr(buffer_ptr, IntPtr.Zero);
    try
    {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Write__SWIG_1_0(swigCPtr, buffer_handle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally
    {
    // Runs even when a pending exception is thrown, so the slot is always freed and buffer always
    // assigned.
    IntPtr buffer_out_ptr = Marshal.ReadIntPtr(buffer_ptr);
    Marshal.FreeHGlobal(buffer_ptr);
      if (buffer_out_ptr == IntPtr.Zero)
      {
        buffer = null;
      }
      else
      {
        // The returned buffer is owned by the caller, who should dispose it.
        buffer = new CByteArray(buffer_out_ptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

/**
 * <summary>
 * Writes the element.
 *<para></para>
 * </summary>
 * <param name="stream">Stream</param>
 * <returns>TL_SUCCEEDED(result): Data was written</returns>
 */
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Attaches the element to the frame.
 *<para></para>
 * </summary>
 * <param name="properties">The frame's properties</param>
 * <param name="sample">The frame's sample</param>
 * <returns>Result</returns>
 */
  public override Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_Attach(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Appends debug properties to a property set.
 *<para></para>
 * </summary>
 * <param name="properties">The properties</param>
 * <returns>Result</returns>
 */
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVbiMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is first used. This is the type id to pass to
  /// Extract for elements of this kind.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CVbiMetadata_Type_get();
}

}
