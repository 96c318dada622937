/*
 * Wraps native video conversion objects for .NET: an array of video configurations, converter and
 * decompressor filters, their component factories, and inventories that hand out factories and
 * create instances. Each wrapper holds a HandleRef to a native pointer and a flag saying whether
 * it owns that object. Every native call goes through ModulePINVOKE, and a pending native
 * exception is checked and rethrown right after it. Owning wrappers delete their native object
 * once, on Dispose or finalization; non-owning wrappers only drop the handle. The inventory
 * classes are static entry points that create converters, look up factories and filter the
 * decompressors valid for given video properties.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed view of a native array of CVideoConfiguration objects; all storage and element logic
/// stay on the native side, and each member forwards to one ModulePINVOKE entry point.
/// </summary>
public class CVideoConfigurationArray : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; the HandleRef keeps the wrapper reachable while a
  /// call using it runs. It is reset to a zero handle once disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native array on dispose; it is cleared before the
  /// delete so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Wraps an existing native pointer without calling native code; the caller decides ownership, so
  /// pass false for objects that something else frees.
  /// </summary>
  public CVideoConfigurationArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle,
  /// which reaches native code as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoConfigurationArray obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~CVideoConfigurationArray() {
    Dispose(false);
  }

  /// <summary>
  /// Hides the inherited Dispose, so the release path depends on the static type of the reference
  /// it is called through.
  /// </summary>
  public new void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises explicit Dispose against the finalizer; because the handle is zeroed
  /// afterwards, later calls find a zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Flag goes false before the native delete, so even if the delete throws, no later call
          // deletes again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoConfigurationArray(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so a borrowed wrapper also stops
        // touching native memory after Dispose.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the pointer to this object's CObject interface, which can differ from
    // swigCPtr; Upcast methods in this file build new wrappers from this value.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoConfigurationArray_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Allocates a native array of the given size and takes ownership of it; a native failure during
  /// allocation surfaces as a thrown exception from the pending-exception check.
  /// </summary>
  public CVideoConfigurationArray(int size) : this(ModulePINVOKE.new_CVideoConfigurationArray(size), true) {
    // Native code records failures instead of throwing across the boundary; each wrapper method
    // checks this flag after its call and rethrows the stored exception in .NET.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetCount() {
    // Count comes straight from the native array; nothing is cached in the wrapper.
    int ret = ModulePINVOKE.CVideoConfigurationArray_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a borrowed element: the wrapper is built with ownership false, so disposing it leaves
  /// the element to the array. A zero native pointer yields null.
  /// </summary>
  public CVideoConfiguration Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoConfigurationArray_Get__SWIG_0(swigCPtr, index);
    CVideoConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CVideoConfiguration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that fills a caller-supplied native pointer-to-pointer and reports success or failure
  /// through a Result the caller owns.
  /// </summary>
  public Result Get(int index, SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration item) {
    Result ret = new Result(ModulePINVOKE.CVideoConfigurationArray_Get__SWIG_1(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the native pointer of value; a null value is passed as a zero pointer, and success is
  /// reported through the returned Result rather than an exception.
  /// </summary>
  new public Result Set(int index, CVideoConfiguration value) {
    Result ret = new Result(ModulePINVOKE.CVideoConfigurationArray_Set(swigCPtr, index, CVideoConfiguration.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup is done natively against the native pointer of item, so two wrappers over the same
  /// native object compare the same.
  /// </summary>
  new public int IndexOf(CVideoConfiguration item) {
    int ret = ModulePINVOKE.CVideoConfigurationArray_IndexOf(swigCPtr, CVideoConfiguration.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public bool Contains(CVideoConfiguration item) {
    bool ret = ModulePINVOKE.CVideoConfigurationArray_Contains(swigCPtr, CVideoConfiguration.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void Clear() {
    ModulePINVOKE.CVideoConfigurationArray_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparer is an opaque native function pointer, not a .NET delegate, so only a comparer
  /// already wrapped from native code can be passed.
  /// </summary>
  new public void Sort(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int compare) {
    ModulePINVOKE.CVideoConfigurationArray_Sort(swigCPtr, SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper over a native enumerator, or null if native code returns no
  /// enumerator.
  /// </summary>
  new public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CVideoConfigurationArray_GetEnumerator(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoConfiguration_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoConfigurationArray_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoConfigurationArray_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so code holding this object as object, such as dictionaries, still uses
  /// Object.GetHashCode rather than the native hash.
  /// </summary>
  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoConfigurationArray_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native string the caller owns, or null; like GetHashCode it hides Object.ToString,
  /// so string formatting through object does not call it.
  /// </summary>
  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoConfigurationArray_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // Gives CString a chance to replace the wrapper by reference; called before the
    // pending-exception check, as in other methods here.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences drive the native object's own reference count, separate
  /// from the ownership flag used by Dispose.
  /// </summary>
  new public void Acquire() {
    ModulePINVOKE.CVideoConfigurationArray_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public void Release() {
    ModulePINVOKE.CVideoConfigurationArray_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetReferences() {
    int ret = ModulePINVOKE.CVideoConfigurationArray_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the type is first initialised; IsType compares against values
  /// like this.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVideoConfigurationArray_Type_get();
}

/// <summary>
/// Wrapper for a native video converter; it adds its own pointer next to the one held by the
/// CVideoTransformFilter base and keeps the deprecated Convert loop on top of the inherited sample
/// methods.
/// </summary>
public class CVideoConverter : CVideoTransformFilter {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// original pointer for calls specific to the converter.
  /// </summary>
  public CVideoConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoConverter obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the converter's own native entry point when owning, then lets the base clear
  /// its handle; swigCMemOwn is the base's flag, so once cleared here the base does not delete
  /// again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoConverter(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this wrapper held a handle, so the base always gets to release its
      // state.
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Flag for Convert's options: set when more output is waiting, which makes the next call skip
/// writing input. It is a static field, not a constant.
/// </summary>
[Obsolete("MoreOutputSamplesReady is deprecated.")]
  public static int MoreOutputSamplesReady = -2147483647;
  /// <summary>
  /// Empty, so callers' references are left as they are.
  /// </summary>
  new public static void AutoUpcast(ref CVideoConverter dibObject) {
  }

  /// <summary>
  /// Wraps the same native object seen as a CObject in a new owning converter wrapper; a null
  /// argument returns null without any native call.
  /// </summary>
  new public static CVideoConverter Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Takes a native reference first, so the new owning wrapper has its own reference and the
    // source wrapper's stays valid.
    dibObject.Acquire();
    CVideoConverter result = new CVideoConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Built fresh on each access.
  /// </summary>
  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Runs one step of a write-then-read loop on top of WriteSample and ReadSample, using options to
  /// carry the more-output state between calls.
  /// </summary>
  [Obsolete("Convert is deprecated, please use ReadSample/WriteSample instead.")]
  public virtual Result Convert(CVideoSample inputSample , int sourceIndex ,  out CVideoSample outputSample , out int destIndex ,  ref int options ) {
    // Output index is always 0 here; destIndex is reported back and also used as the read index
    // below.
    destIndex = 0;
    outputSample = null;
    Result result;
    // Example: options 0 writes the input, then reads; options MoreOutputSamplesReady skips the
    // write and only drains output left from an earlier call.
    if ((options & MoreOutputSamplesReady) == 0) {
      result = WriteSample(sourceIndex, inputSample);
      if (result.Failed())
        return result;
    }
    // If writing or reading fails, the Result is returned as it is and options keeps its incoming
    // value.
    result = ReadSample(destIndex, out outputSample);
    if (result.Failed()) { 
      return result;
    }
    // Overwrites options entirely: it stays MoreOutputSamplesReady while output remains pending
    // and becomes 0 once the queue is empty, telling the caller to supply new input.
    options = MoreOutputSamplesReady;
    if (GetPendingOutputSampleCount() == 0)
      options = 0; 
    return result;
  }

  /// <summary>
  /// Overrides the base check with the converter's native one, so a call through a base reference
  /// still asks the converter.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoConverter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type identifier for converters, read once at type initialisation.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVideoConverter_Type_get();
}

/// <summary>
/// Wrapper for a native factory of converter components, exposing only identity and reference-count
/// methods.
/// </summary>
public class CVideoConverterComponentFactory : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CVideoConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoConverterComponentFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoConverterComponentFactory() {
    Dispose(false);
  }

  public new void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Factories cannot be deleted from .NET: an owning wrapper clears its flag and throws, leaving
  /// the handle set. Wrappers built with ownership false, as GetFactory builds them, just drop the
  /// handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Flag is cleared before the throw, so a second Dispose reaches the handle reset instead
          // of throwing again.
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  new public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoConverterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoConverterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoConverterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoConverterComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void Acquire() {
    ModulePINVOKE.CVideoConverterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public void Release() {
    ModulePINVOKE.CVideoConverterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetReferences() {
    int ret = ModulePINVOKE.CVideoConverterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// Static registry of converter factories; its members create converters by type identifier, list
/// and look up factories, limit which types are available and remove factories.
/// </summary>
public class CVideoConverterInventory : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public CVideoConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoConverterInventory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoConverterInventory() {
    Dispose(false);
  }

  public new void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same rule as the factory: a wrapper that owns an inventory throws when disposed, since no
  /// native delete is available to it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a converter for a type identifier; the caller owns the result and should dispose it. A
  /// zero pointer, such as for a type with no factory, gives null.
  /// </summary>
  public static CVideoConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoConverterInventory_CreateInstance(type);
    CVideoConverter ret = (cPtr == IntPtr.Zero) ? null : new CVideoConverter(cPtr, true);
    CVideoConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native factory list as a non-owning opaque wrapper, so disposing it leaves the
  /// list in place.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CVideoConverterInventory_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up one factory by type; the wrapper is non-owning, so its Dispose skips the throw in the
  /// factory's Dispose. Null when native code finds none.
  /// </summary>
  public static CVideoConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoConverterInventory_GetFactory(type);
    CVideoConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CVideoConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the access list to native code; which factories remain usable afterwards is decided
  /// there.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CVideoConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null factory is passed as a zero pointer; what native code does with it is not visible here.
  /// </summary>
  public static void RemoveFactory(CVideoConverterComponentFactory factory) {
    ModulePINVOKE.CVideoConverterInventory_RemoveFactory(CVideoConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoConverterInventory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void Acquire() {
    ModulePINVOKE.CVideoConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public void Release() {
    ModulePINVOKE.CVideoConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetReferences() {
    int ret = ModulePINVOKE.CVideoConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// Wrapper for a native video decompressor; it mirrors CVideoConverter, adds deprecated option
/// flags and an override of Begin.
/// </summary>
public class CVideoDecompressor : CVideoTransformFilter {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CVideoDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoDecompressor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the decompressor's native entry point when owning, then hands off to the base,
  /// which sees the shared ownership flag already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoDecompressor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Deprecated option flags for Decompress's options argument; the values are powers of two except
/// MoreOutputSamplesReady. Only MoreOutputSamplesReady is read by code here.
/// </summary>
[Obsolete("SingleField is deprecated.")]
  public static int SingleField = 1;
[Obsolete("HalfSize is deprecated.")]
  public static int HalfSize = 2;
[Obsolete("QuarterSize is deprecated.")]
  public static int QuarterSize = 4;
[Obsolete("TimeOperation is deprecated.")]
  public static int TimeOperation = 16;
[Obsolete("DisplayNonFatalDecodingOperations is deprecated.")]
  public static int DisplayNonFatalDecodingOperations = 32;
[Obsolete("AcceptNonDibBuffers is deprecated.")]
  public static int AcceptNonDibBuffers = 64;
[Obsolete("DoNotEmitFrame is deprecated.")]
  public static int DoNotEmitFrame = 128;
/// <summary>
/// Drives Decompress the same way MoreOutputSamplesReady drives CVideoConverter.Convert.
/// </summary>
[Obsolete("MoreOutputSamplesReady is deprecated.")]
  public static int MoreOutputSamplesReady = -2147483647;
  new public static void AutoUpcast(ref CVideoDecompressor dibObject) {
  }

  /// <summary>
  /// Same pattern as CVideoConverter.Upcast: null in gives null out, otherwise take a native
  /// reference and wrap the CObject pointer in an owning decompressor.
  /// </summary>
  new public static CVideoDecompressor Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CVideoDecompressor result = new CVideoDecompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Decompress follows the same loop as Convert but uses the WriteSample and ReadSample overloads
  /// without stream indices.
  /// </summary>
  [Obsolete("Decompress is deprecated, please use ReadSample/WriteSample instead.")]
  public virtual Result Decompress(CVideoSample inputSample ,  out CVideoSample outputSample , ref int options ) {
    outputSample = null;
    Result result;
    // Any options value sharing a bit with MoreOutputSamplesReady skips the write; 0 writes
    // inputSample before reading.
    if ((options & MoreOutputSamplesReady) == 0) {
      result = WriteSample(inputSample);
      if (result.Failed())
        return result;
    }
    result = ReadSample(out outputSample);
    if (result.Failed()) { 
      return result;
    }
    // On success options is replaced by MoreOutputSamplesReady or 0, so other flags passed in do
    // not survive the call.
    options = MoreOutputSamplesReady;
    if (GetPendingOutputSampleCount() == 0)
      options = 0; 
    return result;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoDecompressor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin is routed to the decompressor's native entry point; the caller owns the returned Result.
  /// </summary>
  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CVideoDecompressor_Type_get();
}

/// <summary>
/// Wrapper for a native decompressor factory; like the converter factory, an owning instance throws
/// when disposed.
/// </summary>
public class CVideoDecompressorComponentFactory : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CVideoDecompressorComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoDecompressorComponentFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoDecompressorComponentFactory() {
    Dispose(false);
  }

  public new void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoDecompressorComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  new public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoDecompressorComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoDecompressorComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoDecompressorComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void Acquire() {
    ModulePINVOKE.CVideoDecompressorComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public void Release() {
    ModulePINVOKE.CVideoDecompressorComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetReferences() {
    int ret = ModulePINVOKE.CVideoDecompressorComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// Inventory of decompressor filters that can also pick the decompressors matching given video
/// properties; it extends CVideoDecompressorInventory with its own native pointer.
/// </summary>
public class CVideoDecompressorFilterInventory : CVideoDecompressorInventory {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CVideoDecompressorFilterInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoDecompressorFilterInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoDecompressorFilterInventory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native inventory when owning, then calls the base, which finds the ownership flag
  /// already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoDecompressorFilterInventory(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native code filters the decompressors against the given properties; the returned list is owned
  /// by the caller and is null when native code returns no list.
  /// </summary>
  public static CVideoDecompressorList GetValidComponents(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorFilterInventory_GetValidComponents(CVideoProperties.getCPtr(properties));
    CVideoDecompressorList ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressorList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native inventory owned by this wrapper; disposing it deletes that instance.
  /// </summary>
  public CVideoDecompressorFilterInventory() : this(ModulePINVOKE.new_CVideoDecompressorFilterInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
