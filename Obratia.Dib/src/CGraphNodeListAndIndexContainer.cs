/*
 * Wraps native graph-node lists and index boxes, containers and headers so managed code can drive
 * them through ModulePINVOKE calls. Each wrapper holds a HandleRef to its native object and a flag
 * saying whether disposing it should delete that object. Every method passes the stored handle to
 * one native function, then throws any exception ModulePINVOKE has queued as pending, so native
 * errors surface as managed exceptions right after the call. Returned pointers are wrapped either
 * as borrowed (nodes, enumerators, arrays) or owned (Result, CString, CByteArray), which decides
 * who deletes them. CIndexContainer and CIndexHeader extend CIndexBox, keeping their own pointer
 * beside the converted one the base holds, and their Dispose deletes through the derived function
 * before handing off to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraphNodeList : CObject, IDisposable {
  /// <summary>
  /// Handle to the native list. Dispose replaces it with a zero handle, so any call made afterwards
  /// passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls the native delete function. It is cleared before that call, so the
  /// delete happens at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without allocating anything. Pass cMemoryOwn as false when another
  /// native object decides the pointer's lifetime.
  /// </summary>
  public CGraphNodeList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null (for example to AddRange or IndexOf)
  /// sends a null pointer to native code instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CGraphNodeList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose when the caller never disposed. The zero-handle check turns any repeated
  /// run into a no-op.
  /// </summary>
  ~CGraphNodeList() {
    Dispose();
  }

  /// <summary>
  /// lock(this) keeps an explicit Dispose and the finalizer from deleting at the same moment. The
  /// handle is zeroed even for non-owning wrappers, so later calls never reach the old object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphNodeList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, even when the handle was already zero, so an explicitly disposed
      // wrapper is not finalized again.
      global::System.GC.SuppressFinalize(this);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for this object's CObject interface pointer. The Upcast methods use its
    // Handle to build a typed wrapper from any CObject.
    return new HandleRef(this, ModulePINVOKE.CGraphNodeList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Read once from native code when the class is initialized; compare it with GetCObjectType or
  /// pass it to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CGraphNodeList_Type_get();
  /// <summary>
  /// Allocates a new native list that this wrapper owns. If an exception is pending it is thrown
  /// after the owning wrapper exists, so the finalizer still deletes any non-zero pointer returned.
  /// </summary>
  public CGraphNodeList() : this(ModulePINVOKE.new_CGraphNodeList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    // As in every method below, the pending check follows the native call and comes before the
    // result is returned, so a native failure is rethrown here rather than yielding a meaningless
    // count.
    int ret = ModulePINVOKE.CGraphNodeList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CGraphNode item) {
    // The Result wrapper owns its native object (true). The item goes by its native pointer, and a
    // null item becomes a zero pointer.
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Add(swigCPtr, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CGraphNodeList list) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_AddRange(swigCPtr, CGraphNodeList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index reaches native code unchecked, so range handling and the Result returned are decided
  /// there.
  /// </summary>
  public Result Insert(int index, CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Insert(swigCPtr, index, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_Get__SWIG_0(swigCPtr, index);
    // The node wrapper is borrowed (false): disposing or finalizing it never deletes the native
    // node. A zero pointer comes back as null.
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that writes the node through a pointer-to-pointer argument and reports through a
  /// Result instead of returning the node.
  /// </summary>
  public Result Get(int index, SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Get__SWIG_1(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_GetFirst(swigCPtr);
    // Same borrowed wrapping as Get; a zero pointer from native code gives null.
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode GetLast() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_GetLast(swigCPtr);
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Set(swigCPtr, index, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CGraphNode item) {
    // Items are matched by the pointer getCPtr yields, so two managed wrappers around one native
    // node are the same argument here.
    int ret = ModulePINVOKE.CGraphNodeList_IndexOf(swigCPtr, CGraphNode.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CGraphNode item) {
    bool ret = ModulePINVOKE.CGraphNodeList_Contains(swigCPtr, CGraphNode.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by position. RemoveItem below removes by the item's native pointer.
  /// </summary>
  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_RemoveItem(swigCPtr, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CGraphNodeList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Enqueue(swigCPtr, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_Dequeue(swigCPtr);
    // Dequeue and Pop hand back borrowed wrappers like Get, and null when native code returns a
    // zero pointer.
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_Push(swigCPtr, CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode Pop() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_Pop(swigCPtr);
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CGraphNodeList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CGraphNodeList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_GetEnumerator(swigCPtr);
    // The enumerator wrapper is borrowed (false); disposing it leaves the native enumerator alone.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__WFL__CGraphNode_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent take only the list handle and no separate enumerator, so every
  /// caller using this list works on the same iteration position.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CGraphNodeList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CGraphNodeList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNode GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_GetCurrent__SWIG_0(swigCPtr);
    CGraphNode ret = (cPtr == IntPtr.Zero) ? null : new CGraphNode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result-returning variant that writes the current node through the supplied pointer-to-pointer.
  /// </summary>
  public Result GetCurrent(SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode item) {
    Result ret = new Result(ModulePINVOKE.CGraphNodeList_GetCurrent__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__WFL__CGraphNode.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparer must already be a native function pointer wrapper; it is handed over by its
  /// handle.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__WFL__CGraphNode_p_Obratia__Dib__WFL__CGraphNode__long compare) {
    ModulePINVOKE.CGraphNodeList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__WFL__CGraphNode_p_Obratia__Dib__WFL__CGraphNode__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_ToArray(swigCPtr);
    // The array wrapper is borrowed (false), so disposing it does not delete the native array.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__WFL__CGraphNode_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CGraphNodeList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphNodeList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Hash-based collections
  /// and object-typed calls still use object's hash; only calls through this type reach native
  /// code.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CGraphNodeList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CGraphNodeList_ToString(swigCPtr);
    // The CString is owned (true), so each call yields a new wrapper that deletes its string when
    // disposed. Its return type means it hides object.ToString, which string formatting still
    // calls.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true); 
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire and Release go straight to the native object. Upcast methods call Acquire on their
    // source before creating an owning wrapper.
    ModulePINVOKE.CGraphNodeList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CGraphNodeList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CGraphNodeList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// Base wrapper for index boxes: size, byte order and Read/Write over byte arrays, streams and
/// binary reader and writer handles. Derived types override GetSize and the reader and writer
/// overloads.
/// </summary>
public class CIndexBox : CObject, IDisposable {
  /// <summary>
  /// For a derived wrapper this holds the converted pointer its constructor passed in, which can
  /// differ from the derived class's own swigCPtr.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so a derived Dispose can clear it before calling base.Dispose. The base then skips
  /// its own delete and only zeros its handle.
  /// </summary>
  protected bool swigCMemOwn;

  public CIndexBox(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CIndexBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CIndexBox() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexBox(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CIndexBox_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CIndexBox dibObject) {
  }
  /// <summary>
  /// Null in gives null out. The source is acquired, and a new owning wrapper is built from its
  /// interface pointer, so disposing the result runs delete_CIndexBox on that pointer.
  /// </summary>
  public static CIndexBox Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CIndexBox ret = new CIndexBox(dibObject.GetInterfaceCPtr().Handle, true); 
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a new object on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public int GetVersion() {
    int ret = ModulePINVOKE.CIndexBox_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_CBinary__ByteOrder GetByteOrder() {
    // The byte-order wrapper owns its native value (true).
    SWIGTYPE_p_CBinary__ByteOrder ret = new SWIGTYPE_p_CBinary__ByteOrder(ModulePINVOKE.CIndexBox_GetByteOrder(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual: CIndexContainer and CIndexHeader override it with their own native size functions.
  /// </summary>
  public virtual int GetSize() {
    int ret = ModulePINVOKE.CIndexBox_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CIndexBox_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIndexBox_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only this reader overload is virtual. The byte-array and stream overloads above always call
  /// the CIndexBox native functions with the base pointer.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CIndexBox_Read__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // Eight bytes hold one pointer in both 32-bit and 64-bit processes. The slot is zeroed first,
    // so if native code stores nothing it reads back as zero.
    IntPtr tempBuffer = Marshal.AllocHGlobal(8);
    HandleRef cPtrBuffer = new HandleRef(tempBuffer, tempBuffer);
    Marshal.WriteIntPtr(tempBuffer, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CIndexBox_Write__SWIG_0(swigCPtr, cPtrBuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs in finally, so the out parameter is assigned and the slot freed even when a pending
      // exception is thrown. A zero slot gives buffer null; any other value becomes an owned
      // CByteArray the caller must dispose.
      IntPtr cPtrBufferUpcast = Marshal.ReadIntPtr(tempBuffer);
      Marshal.FreeHGlobal(tempBuffer);
      if (cPtrBufferUpcast == System.IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(cPtrBufferUpcast, true); 
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Stream variant: native code writes straight into the stream, and only a Result comes back.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIndexBox_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual writer overload, overridden by the derived classes alongside Read and GetSize.
  /// </summary>
  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIndexBox_Write__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CIndexBox_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CIndexBox_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CIndexBox_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CIndexBox_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true); 
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CIndexBox_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CIndexBox_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CIndexBox_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Index box with a path. GetPath and SetPath use the container's own pointer, and its size, reader
/// and writer calls use the CIndexContainer native functions.
/// </summary>
public class CIndexContainer : CIndexBox {
  /// <summary>
  /// Private pointer as the derived native type, used for this class's own calls. The base keeps
  /// the converted pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CIndexContainer_SWIGUpcast. Both levels share the
  /// one swigCMemOwn flag, so only one of them deletes.
  /// </summary>
  public CIndexContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIndexContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CIndexContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CIndexContainer() {
    Dispose();
  }

  /// <summary>
  /// The order matters: the derived delete runs and clears the flag, then base.Dispose sees false
  /// and only zeros its handle. Calling base.Dispose first would delete through delete_CIndexBox
  /// with the base pointer instead.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static new void AutoUpcast(ref CIndexContainer dibObject) {
  }
  /// <summary>
  /// Like CIndexBox.Upcast, but the interface pointer goes to this constructor, which converts it
  /// again for the base part.
  /// </summary>
  public static new CIndexContainer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CIndexContainer ret = new CIndexContainer(dibObject.GetInterfaceCPtr().Handle, true); 
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public static readonly uint Type = ModulePINVOKE.CIndexContainer_Type_get();
  /// <summary>
  /// Allocates a new native container owned by this wrapper; any pending exception is thrown after
  /// construction.
  /// </summary>
  public CIndexContainer() : this(ModulePINVOKE.new_CIndexContainer(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetPath() {
    IntPtr cPtr = ModulePINVOKE.CIndexContainer_GetPath(swigCPtr);
    // Owned CString, or null when native code returns a zero pointer.
    CString tempReturn = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true); 
    CString.AutoUpcast(ref tempReturn);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return tempReturn;
  }

  public Result SetPath(CString value) {
    // The path goes by its native handle, and a null value becomes a zero pointer.
    Result ret = new Result(ModulePINVOKE.CIndexContainer_SetPath(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CIndexContainer_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CIndexContainer_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIndexContainer_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Index box that collects other boxes through AddBox and hands back its index containers. It has
/// its own size, reader and writer functions and a signature shared across all headers.
/// </summary>
public class CIndexHeader : CIndexBox {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same pointer split as CIndexContainer: the base gets the converted pointer, and this class
  /// keeps its own pointer.
  /// </summary>
  public CIndexHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIndexHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CIndexHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CIndexHeader() {
    Dispose();
  }

  /// <summary>
  /// The derived delete comes before base.Dispose for the same reason as in CIndexContainer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static new void AutoUpcast(ref CIndexHeader dibObject) {
  }
  public static new CIndexHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CIndexHeader ret = new CIndexHeader(dibObject.GetInterfaceCPtr().Handle, true); 
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Static, so it reads and writes one native value rather than a per-header field. The getter
  /// returns a borrowed wrapper, or null for a zero pointer.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char signature { 
    set {
      ModulePINVOKE.CIndexHeader_signature_set(SWIGTYPE_p_unsigned_char.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CIndexHeader_signature_get();
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static readonly uint Type = ModulePINVOKE.CIndexHeader_Type_get();
  /// <summary>
  /// Allocates a new native header owned by this wrapper.
  /// </summary>
  public CIndexHeader() : this(ModulePINVOKE.new_CIndexHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddBox(CIndexBox box) {
    // The parameter is typed CIndexBox, so CIndexBox.getCPtr is called and a derived box is passed
    // by its base-part pointer.
    Result ret = new Result(ModulePINVOKE.CIndexHeader_AddBox(swigCPtr, CIndexBox.getCPtr(box)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetIndexContainers(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CIndexContainer_t value) {
    // Native code writes a list pointer through the supplied pointer-to-pointer; the Result
    // reports the outcome.
    Result ret = new Result(ModulePINVOKE.CIndexHeader_GetIndexContainers(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CIndexContainer_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override that uses the CIndexHeader native size function with this class's own pointer.
  /// </summary>
  public override int GetSize() {
    int ret = ModulePINVOKE.CIndexHeader_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The header's reader and writer overrides use this class's own pointer, not the base part's.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CIndexHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIndexHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
