namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>An elementary stream map entry is used to specify data in the
/// map. 
/// 
///  Usage notes: The elementary stream map exists in a transport
/// stream.  It is always version 1.</para>
/// </summary>
public class CMpeg2ElementaryStreamMap : CObject, System.IDisposable {
  /// <summary>
  /// <para>Memory management: This object is not owned by the user. Multiple
  /// parties may own this object, it is deleted when all parties release
  /// their interest by calling Release.</para>
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public CMpeg2ElementaryStreamMap(global::System.IntPtr cPtr, bool cMemoryOwn) {
    // When true, Dispose calls the native delete through this wrapper. When false, Dispose only
    // drops the handle and the native object is left alone.
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call that takes
    // swigCPtr, so the finalizer cannot run while such a call is in progress.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static HandleRef getCPtr(CMpeg2ElementaryStreamMap obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2ElementaryStreamMap() {
    // Runs only if Dispose was never called. It still frees the native object when this wrapper
    // owns it.
    Dispose(false);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer would have nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from both reaching the native delete.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a repeated or concurrent Dispose never deletes the
          // same object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ElementaryStreamMap(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object. Any later call on a disposed
        // wrapper passes a null pointer to native code.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    global::System.IntPtr ptr = ModulePINVOKE.CMpeg2ElementaryStreamMap_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    // Tying the returned handle to this wrapper keeps it alive while the interface pointer is
    // still in use.
    return new HandleRef(this, ptr);
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static void AutoUpcast(ref CMpeg2ElementaryStreamMap dibObject) {
  }

  /// <summary>
  /// <para>For internal use by the DIB Library</para>
  /// </summary>
  public static CMpeg2ElementaryStreamMap Upcast(CObject dibObject) {
    CMpeg2ElementaryStreamMap ret;
    if (dibObject == null) {
      ret = null;
    } else {
      // Upcast on CObject increments references.  Since a new object is being created
      // we need to release, because swigCMemOwn will cause Dispose to release.
      dibObject.Acquire();
      // The wrapper is created with ownership, so disposing or finalizing it balances the Acquire
      // above. dibObject keeps its own reference.
      ret = new CMpeg2ElementaryStreamMap(dibObject.GetInterfaceCPtr().Handle, true);
      // AutoUpcast has an empty body for this type, so ret is returned as constructed.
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
  /// <para>The constructor CMpeg2ElementaryStreamMap() returns an
  /// object initialized to the default values.</para>
  /// </summary>
  public CMpeg2ElementaryStreamMap() : this(ModulePINVOKE.new_CMpeg2ElementaryStreamMap(), true) {
    // Native errors are queued rather than thrown across the boundary, and this check rethrows
    // them once the call returns. If it throws, the native object already created is still freed
    // by the finalizer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Returns the GetStreamType member.</para>
  /// </summary>
  public byte GetStreamType() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetStreamType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Sets the value of the SetStreamType member.</para>
  /// </summary>
  public Result SetStreamType(byte value) {
    // Failures come back in two ways: as status in the returned Result, or as a pending exception.
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_SetStreamType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the GetStreamIdentifier member.</para>
  /// </summary>
  public byte GetStreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Sets the value of the SetStreamIdentifier member.</para>
  /// </summary>
  public Result SetStreamIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_SetStreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the GetSubstream member.</para>
  /// </summary>
  public CMpeg2Substream GetSubstream() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetSubstream(swigCPtr);
    // A null native pointer yields null. The wrapper owns its reference before the pending check
    // below, so if that check throws, the finalizer releases the reference.
    CMpeg2Substream ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2Substream(cPtr, true);
    CMpeg2Substream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Sets the value of the SetSubstream member.</para>
  /// </summary>
  public void SetSubstream(CMpeg2Substream item) {
    // A null item is passed to native code as a null pointer.
    ModulePINVOKE.CMpeg2ElementaryStreamMap_SetSubstream(swigCPtr, CMpeg2Substream.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Returns the GetSubstreamIdentifier member.</para>
  /// </summary>
  public byte GetSubstreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the GetElementaryStreamInfoLength member.</para>
  /// </summary>
  public ushort GetElementaryStreamInfoLength() {
    ushort ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetElementaryStreamInfoLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns a pointer to the descriptors list. Don't Release it.</para>
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t GetDescriptors() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetDescriptors(swigCPtr);
    // Created without ownership, so disposing or finalizing this wrapper never deletes the list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>GetDescriptor returns a descriptor.</para>
  /// <para>In module PInvoke, the wrapped C++ method of this method's name has been modified due to the following reason:
  ///  having no corresponding default value(s) for argument 'tag'.
  /// 
  /// Prototype of the wrapped function: DVResult IMpeg2Descriptor* ::GetDescriptor([in] byte tag, [out] IMpeg2Descriptor*&amp; descriptor)const;
  ///</para>
  /// </summary>
  public Result GetDescriptor(byte tag, out CMpeg2ProgramDescriptor descriptor) {
    // Eight bytes hold a native pointer in both 32-bit and 64-bit processes. Native code writes
    // the descriptor pointer into this slot.
    global::System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);HandleRef globalvar_ptrout_descriptor = new HandleRef(cPtr, cPtr);
    // Zeroed first so that, if native code writes nothing, the descriptor comes back null rather
    // than as garbage.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtr, global::System.IntPtr.Zero);
    try
    {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_GetDescriptor(swigCPtr, tag, globalvar_ptrout_descriptor), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally
    {
    // The slot is read before it is freed. This finally block runs on success and when a pending
    // exception is thrown, so the slot is always freed and the out parameter always assigned.
    global::System.IntPtr resultCPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtr);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(cPtr);
      if (resultCPtr == global::System.IntPtr.Zero) {
        descriptor = null;
      } else {
        // The wrapper owns the returned reference and releases it when disposed or finalized.
        descriptor = new CMpeg2ProgramDescriptor(resultCPtr, true);
        CMpeg2ProgramDescriptor.AutoUpcast(ref descriptor);
      }
    }
  }

  /// <summary>
  /// <para>AddDescriptor adds a descriptor object.</para>
  /// </summary>
  public Result AddDescriptor(CMpeg2ProgramDescriptor item) {
    // A null item is passed as a null pointer. The outcome is reported through the Result or a
    // pending exception.
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_AddDescriptor(swigCPtr, CMpeg2ProgramDescriptor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the number of bytes this object will represent when <code>Write</code> is called.</para>
  /// </summary>
  public int GetLength() {
    // Gives the byte count that Write will produce, so output can be sized before writing.
    int ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the Read member.</para>
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the Write member.</para>
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStreamMap_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns the object type constant corresponding to the type of this object.</para>
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Tests for a specific type <code>type</code>. Derived classes pass their object type constant to check
  /// for inheritance.</para>
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Returns a 32 bit hash code for this frame object.</para>
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Writes a string description of the object for debugging purposes.</para>
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStreamMap_ToString(swigCPtr);
    // A null native string yields null. Otherwise the wrapper owns the returned string.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>This object is reference counted.  When an interface is used by an additional parties it calls
  /// <b>Acquire</b> to take ownership.  Each owner is responsible to call <b>Release</b> exactly once.  When all
  /// interests have been released the object is automatically deleted.</para>
  /// <para>If you program in C# or Java using the Swig interfaces, you do not need to call <b>Acquire</b> or
  /// <b>Release</b> at all.  The Swig wrapper code automatically acquires and releases.</para>
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ElementaryStreamMap_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>This object is reference counted.  When an interface is used by an additional parties it calls
  /// <b>Acquire</b> to take ownership.  Each owner is responsible to call <b>Release</b> exactly once.  When all
  /// interests have been released the object is automatically deleted.</para>
  /// <para>If you program in C# or Java using the Swig interfaces, you do not need to call <b>Acquire</b> or
  /// <b>Release</b> at all.  The Swig wrapper code automatically acquires and releases.</para>
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpeg2ElementaryStreamMap_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Returns the number of references to this object, after accounting for the reference due to the
  /// call to this method.</para>
  /// <para>Note: Normally you will not have to manage the reference counts. However if you do there are time the
  /// reference count may be greated than you expect. This can impact on performance if you are programming
  /// in asychronous mode. This is usually a sign that there are extra acquires on the object.</para>
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ElementaryStreamMap_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
