/*
 * Wraps native media objects in managed classes: an enumerator over metadata elements, a metadata
 * filter, and a transform filter built on an inheritable base. Each wrapper holds a HandleRef to
 * its native pointer and a flag saying whether disposal deletes that object. Every member forwards
 * to ModulePINVOKE and then checks the pending-exception slot, so native errors surface as managed
 * exceptions. Returned native pointers become new owning wrappers, and a zero pointer becomes
 * null. Constructors pass an upcast pointer to their base, and disposal runs from the most derived
 * level upward, with each level zeroing its own handle before calling base.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obratia.Dib {
/// <summary>
/// Acts as both the sequence and its cursor over native metadata elements, so enumerating it walks
/// the single native position.
/// </summary>
public class CMetadataElementEnumerator : CObject, IEnumerator<CMetadataElement>, System.IDisposable, System.Collections.Generic.IEnumerable<CMetadataElement> {
  /// <summary>
  /// Native pointer for this object; it is zeroed on disposal so a second Dispose call or a later
  /// finalizer does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper deletes the native enumerator on disposal; it is cleared before the
  /// delete call so the delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn true only when this wrapper should delete the native object; the wrappers made
  /// for returned pointers in this class always pass true.
  /// </summary>
  public CMetadataElementEnumerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// method throwing.
  /// </summary>
  public static HandleRef getCPtr(CMetadataElementEnumerator obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer uses the same cleanup path with disposing false; Dispose() suppresses it after
  /// running.
  /// </summary>
  ~CMetadataElementEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises a Dispose call with the finalizer or a concurrent caller, so the handle
  /// and flag are checked and changed together.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataElementEnumerator(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so a non-owning wrapper also
        // stops pointing at the native object.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a fresh HandleRef from the native interface pointer; the Upcast methods use this to
  /// build a wrapper of another type around the same native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMetadataElementEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Each read calls GetCurrent, so every access makes a new owning wrapper, or returns null when
  /// the native side has no current element.
  /// </summary>
  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CMetadataElement Current
  {
    get
    {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Returns this instance, so two enumerations share one cursor. Because foreach disposes its
  /// enumerator, a foreach loop also deletes an owned native object when it ends.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public IEnumerator<CMetadataElement> GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Rewinds the native cursor; callers then need MoveNext before Current is valid, as the
  /// IEnumerator contract requires.
  /// </summary>
  public virtual void Reset() {
    ModulePINVOKE.CMetadataElementEnumerator_Reset(swigCPtr);
    // Native errors are stored in a pending slot during the call; checking right afterwards throws
    // them here, before the result is used.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    // Asks the native enumerator to advance; false means there are no more elements.
    bool ret = ModulePINVOKE.CMetadataElementEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMetadataElement GetCurrent()
{
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElementEnumerator_GetCurrent__SWIG_0(swigCPtr);
		// A zero pointer becomes null. Otherwise the new wrapper owns the native element, and
		// AutoUpcast may replace it with a more specific wrapper.
		CMetadataElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    CMetadataElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  /// <summary>
  /// Gives both a status Result and the element, which is written through a native out-pointer.
  /// </summary>
  public virtual Result GetCurrent(out CMetadataElement item) {
    // Eight bytes holds one pointer slot for the native call to fill.
    global::System.IntPtr ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef pout_item = new global::System.Runtime.InteropServices.HandleRef(ptr, ptr);
    // The slot starts at zero, so if the native call writes nothing, item becomes null.
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(ptr, global::System.IntPtr.Zero);
    try {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMetadataElementEnumerator_GetCurrent__SWIG_1(swigCPtr, pout_item), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    global::System.IntPtr cPtrToItem = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
    if (cPtrToItem == global::System.IntPtr.Zero) {
      item = null;
    }
    else {
      item = new CMetadataElement(cPtrToItem, true);
      CMetadataElement.AutoUpcast(ref item);
    }
  }
 }

  /// <summary>
  /// Reads the native type code; IsType tests a given code against the native object.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadataElementEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataElementEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object rather than from this wrapper's identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadataElementEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString wrapper, not System.String. A call through an object-typed reference reaches
  /// object.ToString, not this method.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElementEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Upcast methods call Acquire on the source before they make a second owning wrapper around
  /// the same native object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMetadataElementEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadataElementEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native count that Acquire and Release act on.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadataElementEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
namespace Obratia.Dib {

/// <summary>
/// Filter that evaluates and accepts metadata media, with overloads for general and video
/// properties.
/// </summary>
public class CMetadataFilter : CMediaFilter {
  /// <summary>
  /// This level's own pointer. The base receives the upcast pointer from CMetadataFilter_SWIGUpcast
  /// instead.
  /// </summary>
  private HandleRef swigCPtr;

  public CMetadataFilter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMetadataFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataFilter obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Uses the inherited ownership flag. Clearing it before the delete means base levels only zero
  /// their handles and do not delete the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty here, so the Upcast methods return exactly this type with no further narrowing.
  /// </summary>
  public new static void AutoUpcast(ref CMetadataFilter dibObject) {
  }

  /// <summary>
  /// A null source gives null. Otherwise Acquire runs first, because the returned wrapper owns the
  /// native object and will delete it on disposal.
  /// </summary>
  public static CMetadataFilter Upcast(CObject dibObject) {
    CMetadataFilter ret;
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    ret = new CMetadataFilter(dibObject.GetInterfaceCPtr().Handle, true);
    CMetadataFilter.AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Hides the base property and builds a new debug view on each read.
  /// </summary>
  public new Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Overload resolution uses the static argument type. A CVideoProperties typed as
  /// CMediaProperties reaches this overload, not the video one.
  /// </summary>
  public override uint Evaluate(CMediaProperties inputProperties) {
    uint ret = ModulePINVOKE.CMetadataFilter_Evaluate__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint Evaluate(CVideoProperties inputProperties) {
    uint ret = ModulePINVOKE.CMetadataFilter_Evaluate__SWIG_1(swigCPtr, CVideoProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with Evaluate, which native entry point is called depends on the compile-time type of
  /// properties.
  /// </summary>
  public override Result AddInputMedia(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataFilter_AddInputMedia__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddInputMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataFilter_AddInputMedia__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a CVideoProperties wrapper but returns it as CMediaProperties, so callers cast to reach
  /// the video members; a zero pointer gives null.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataFilter_GetInputMedia(swigCPtr, index);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  public override CMediaProperties GetOutputMedia(int index) {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataFilter_GetOutputMedia(swigCPtr, index);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

}
}
namespace Obratia.Dib {

/// <summary>
/// Concrete transform filter that adds a native constructor on top of the inheritable base.
/// </summary>
public class CMetadataTransformFilter : CMetadataTransformFilterInherit {
  private HandleRef swigCPtr;

  public CMetadataTransformFilter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMetadataTransformFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataTransformFilter obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owned instance: this level deletes the native object and clears the shared flag.
  /// The base Dispose then sees false, so it skips its throwing branch and only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataTransformFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so an upcast result keeps this exact type.
  /// </summary>
  public new static void AutoUpcast(ref CMetadataTransformFilter dibObject) {
  }

  /// <summary>
  /// Follows the same pattern as CMetadataFilter.Upcast: Acquire first, then an owning wrapper
  /// around the interface pointer.
  /// </summary>
  public static CMetadataTransformFilter Upcast(CObject dibObject) {
    CMetadataTransformFilter ret;
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    ret = new CMetadataTransformFilter(dibObject.GetInterfaceCPtr().Handle, true);
    CMetadataTransformFilter.AutoUpcast(ref ret);
    return ret;
  }

  public new Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native filter for the given type code and owns it, so disposing this wrapper
  /// deletes it.
  /// </summary>
  public CMetadataTransformFilter(uint type) : this(ModulePINVOKE.new_CMetadataTransformFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
namespace Obratia.Dib {

/// <summary>
/// Base for metadata transforms, typed around video properties and sample reading and writing.
/// </summary>
public class CMetadataTransformFilterInherit : CMetadataFilter {
  private HandleRef swigCPtr;

  public CMetadataTransformFilterInherit(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMetadataTransformFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataTransformFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the flag is still set at this level, as for an instance built directly with cMemoryOwn
  /// true, disposal throws MethodAccessException here. The handle is not zeroed and base.Dispose is
  /// not reached in that case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Overrides only the video overload; the CMediaProperties overload still goes to
  /// CMetadataFilter.
  /// </summary>
  public override Result AddInputMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataTransformFilterInherit_AddInputMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The indexed form returns the base type; the parameterless overloads below return
  /// CVideoProperties directly.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  /// <summary>
  /// Parameterless form gives the input media typed as video properties, or null for a zero
  /// pointer.
  /// </summary>
  public CVideoProperties GetInputMedia() {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetOutputMedia__SWIG_0(swigCPtr, index);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  public CVideoProperties GetOutputMedia() {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetOutputMedia__SWIG_1(swigCPtr);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  /// <summary>
  /// Each call returns a new owning wrapper, so callers should dispose what they read.
  /// </summary>
  public CVideoProperties GetInputProperties() {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetInputProperties(swigCPtr);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  public CVideoProperties GetOutputProperties() {
		global::System.IntPtr cPtr = ModulePINVOKE.CMetadataTransformFilterInherit_GetOutputProperties(swigCPtr);
		CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

  [System.Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CMetadataTransformFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null argument passes a zero handle through getCPtr, so the native side decides how to treat
  /// it.
  /// </summary>
  public Result SetInputProperties(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataTransformFilterInherit_SetInputProperties(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts the native transform; the Result reports whether it succeeded.
  /// </summary>
  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CMetadataTransformFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands one sample to the native filter; the Result carries the outcome.
  /// </summary>
  public virtual Result WriteSample(CMediaSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CMetadataTransformFilterInherit_WriteSample(swigCPtr, CMediaSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed eight-byte slot as GetCurrent: a sample comes back only if the native
  /// call writes a pointer, otherwise outputSample is null.
  /// </summary>
  public virtual Result ReadSample(out CMediaSample outputSample) {
    global::System.IntPtr ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef pout_outputSample = new global::System.Runtime.InteropServices.HandleRef(ptr, ptr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(ptr, global::System.IntPtr.Zero);
    try {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMetadataTransformFilterInherit_ReadSample(swigCPtr, pout_outputSample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    global::System.IntPtr cPtrToOutputsample = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr);
    global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
    if (cPtrToOutputsample == global::System.IntPtr.Zero) {
      outputSample = null;
    }
    else {
      outputSample = new CMediaSample(cPtrToOutputsample, true);
      CMediaSample.AutoUpcast(ref outputSample);
    }
  }
 }

  /// <summary>
  /// Reports native readiness of the input media; IsOutputMediaReady does the same for the output
  /// side.
  /// </summary>
  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CMetadataTransformFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CMetadataTransformFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts samples the native filter has queued on the input side; the next method counts the
  /// output side.
  /// </summary>
  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Format codes come back as raw unsigned values from the native side.
  /// </summary>
  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CMetadataTransformFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
