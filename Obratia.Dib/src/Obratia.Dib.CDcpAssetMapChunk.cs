/*
 * Gives managed code access to one native chunk of an asset-map asset: the relative path of its
 * file, the volume that holds it, and the byte offset and length of the data. Read and Write carry
 * the chunk to and from an XML element. Each member forwards swigCPtr to a ModulePINVOKE function
 * and then throws any exception the native side left pending. Ownership and disposal follow
 * swigCMemOwn: only an owning wrapper deletes the native chunk, and Dispose zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/** <summary>Describes a chunk of an asset contained in a Digital Cinema Package.</summary> */
public class CDcpAssetMapChunk : CObject, IDisposable {
  /// <summary>
  /// Native chunk pointer, held in a HandleRef so the wrapper stays alive during each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag. Dispose clears it before deleting, so the native chunk is deleted at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;
  public CDcpAssetMapChunk(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null chunk maps to a zero handle, which is what AddChunk passes on for a null item.
  /// </summary>
  public static HandleRef getCPtr(CDcpAssetMapChunk obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDcpAssetMapChunk() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer. The lock and the zero-handle test together stop a
  /// double delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDcpAssetMapChunk(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapChunk_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, ret);
  }

  public static void AutoUpcast(ref CDcpAssetMapChunk dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source and builds an owning
  /// chunk wrapper over the same native object, with no type check.
  /// </summary>
  public static CDcpAssetMapChunk Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CDcpAssetMapChunk dibUpcast = new CDcpAssetMapChunk(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcast);
    return dibUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates and owns a new native chunk, for example to fill in and pass to AddChunk.
  /// </summary>
  public CDcpAssetMapChunk() : this(ModulePINVOKE.new_CDcpAssetMapChunk(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The relative path and filename of the asset.</summary> */
  public CString GetPath() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapChunk_GetPath(swigCPtr);
    // A zero pointer from native code becomes null, meaning no path is set.
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>The relative path and filename of the asset.</summary> */
  public void SetPath(string value) {
    // The string overload and the CString overload go to separate native entry points.
    ModulePINVOKE.CDcpAssetMapChunk_SetPath__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The relative path and filename of the asset.</summary> */
  public void SetPath(CString value) {
    ModulePINVOKE.CDcpAssetMapChunk_SetPath__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The volume index of the volume where the file resides in the packaging.</summary> */
  public int GetVolumeIndex() {
    int ret = ModulePINVOKE.CDcpAssetMapChunk_GetVolumeIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The volume index of the volume where the file resides in the packaging.</summary> */
  public Result SetVolumeIndex(int value) {
    // The only setter in this class that returns a Result, so native code can reject a volume
    // index. Check the Result, because no exception is thrown for that.
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapChunk_SetVolumeIndex(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The byte offset of the data chunk.</summary> */
  public long GetOffset() {
    // Byte offset as a 64-bit value, so positions beyond 2 GB fit.
    long ret = ModulePINVOKE.CDcpAssetMapChunk_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The byte offset of the data chunk.</summary> */
  public void SetOffset(long value) {
    ModulePINVOKE.CDcpAssetMapChunk_SetOffset(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The length of the asset chunk.</summary> */
  public long GetLength() {
    // Length in bytes as a 64-bit value. Together with the offset it marks the span from offset to
    // offset + length.
    long ret = ModulePINVOKE.CDcpAssetMapChunk_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The length of the asset chunk.</summary> */
  public void SetLength(long value) {
    ModulePINVOKE.CDcpAssetMapChunk_SetLength(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Read the asset chunk from the provided XML element.</summary> */
  public Result Read(CXmlElement parent) {
    // Parses the chunk from parent and reports failure through the Result.
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapChunk_Read(swigCPtr, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Write the asset chunk as an XML element.</summary> */
  public Result Write(CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapChunk_Write(swigCPtr, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDcpAssetMapChunk_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDcpAssetMapChunk_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it is reached only through a chunk-typed reference.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDcpAssetMapChunk_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString that may be null, not a System.String.
  /// </summary>
  public virtual CString ToString() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapChunk_ToString(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /// <summary>
  /// Acquire is what Upcast calls before it creates an owning wrapper. Release and GetReferences
  /// work on the same native reference handling.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDcpAssetMapChunk_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDcpAssetMapChunk_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDcpAssetMapChunk_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
