namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Audio implementation of <see cref="CMediaIndexer"/>.
/// </summary>
public class CAudioIndexer : CMediaIndexer {
  /// <summary>
  /// This field hides the base handle and keeps the pointer typed as CAudioIndexer. The base class
  /// is given the pointer converted by CAudioIndexer_SWIGUpcast instead, and each level disposes
  /// through its own copy.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native object. Pass false when the pointer's
  /// lifetime is managed elsewhere.
  /// </summary>
  public CAudioIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete and the handle is zeroed after it, so a second call
  /// deletes nothing. base.Dispose still runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioIndexer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This does nothing for this type, so Upcast and the sample getters return exactly the object
  /// they constructed.
  /// </summary>
  public static void AutoUpcast(ref CAudioIndexer dibObject)
  {
  }
  
  public static CAudioIndexer Upcast(CObject dibObject)
  {
    // A null input returns null without touching the native side.
    if( dibObject == null )
    {
      return null;
    }
    // Acquire is taken before the owning wrapper below is built, so disposing the returned object
    // pairs with this call rather than with dibObject's own hold.
    dibObject.Acquire();
	CAudioIndexer upcastObj = new CAudioIndexer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObj);
    return upcastObj;
  }

  /// <summary>
  /// Implements <see cref="DebugProperties"/>.
  /// </summary>
  public new object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Constructs a new <see cref="CAudioIndexer"/> class.
  /// </summary>
  /// <param name="properties">Specifies indexer properties.</param>
  public CAudioIndexer(CAudioProperties properties) : this(ModulePINVOKE.new_CAudioIndexer(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the audio properties of this indexer.
  /// </summary>
  /// <returns>The audio properties. This object is always returned with the reference count incremented and
  /// the caller is responcible for releasing the properties object by calling <see cref="Release"/>.</returns>
  public CAudioProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAudioIndexer_GetProperties(swigCPtr);
    // A null native pointer gives null, so check for it before calling Release. Otherwise the
    // returned wrapper owns the incremented reference.
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets a single audio sample by index
  /// </summary>
  /// <param name="index">The index of the sample to return e.g. to get the first sample in the file <c>index</c>=0</param>
  /// <param name="sample">The <see cref="CMediaSample"/> that was read from the file</param>
  /// <returns>Returns <see cref="Result.Ok"/> if the sample is successfully retrieved</returns>
  public Result GetSample(int index, out CMediaSample sample) {
    // The block holds the single native pointer the call writes the sample into. Eight bytes fits
    // a pointer in both 32- and 64-bit processes. It is zeroed first so that, if nothing is
    // written, the finally block reads zero and yields null rather than whatever the block held.
    IntPtr tmp1 = Marshal.AllocHGlobal(8);
    HandleRef sample_interop = new HandleRef(tmp1, tmp1);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmp1, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAudioIndexer_GetSample__SWIG_0_0(swigCPtr, index, sample_interop), true);
    }
    finally {
      // The read and free happen in finally, so the unmanaged block is released even if the native
      // call throws.
      IntPtr temp2 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmp1);
      Marshal.FreeHGlobal(tmp1);
      if(temp2 == IntPtr.Zero) {
        sample = null;
      }
      else {
        // The sample is owned by this wrapper and is freed when disposed. Only the pointer decides
        // whether sample is null, not the Result.
        sample = new CMediaSample(temp2, true);
		CMediaSample.AutoUpcast(ref sample);
      }
    }
    // Errors raised on the native side are stored there rather than thrown across the boundary.
    // They are rethrown here, after the block is freed and sample is set.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets a single audio sample by index. The given sample needs to match the type of file, for example
  ///  if the file is G.711 audio then CAudioSampleG711 needs to be used as result otherwise an error is returned.
  /// </summary>
  /// <param name="index">The index of the sample to return e.g. to get the first sample in the file <c>index</c>=0</param>
  /// <param name="sample">The <see cref="CAudioSample"/> that was read from the file</param>
  /// <returns>Returns <see cref="Result.Ok"/> if the sample is successfully retrieved</returns>
  public Result GetSample(int index, out CAudioSample sample) {
    IntPtr tmp1 = Marshal.AllocHGlobal(8);
    HandleRef sample_interop = new HandleRef(tmp1, tmp1);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmp1, IntPtr.Zero);
    Result ret;
    try {
      // The native side compares the requested sample type with the file's audio type and returns
      // a failing Result on a mismatch.
      ret = new Result(ModulePINVOKE.CAudioIndexer_GetSample__SWIG_1(swigCPtr, index, sample_interop), true);
    }
    finally {
      IntPtr temp2 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmp1);
      Marshal.FreeHGlobal(tmp1);
      if(temp2 == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CAudioSample(temp2, true);
		CAudioSample.AutoUpcast(ref sample);
      }
    }
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the sample from the file whose time base is closest to a given 100 ns time.
  /// </summary>
  /// <param name="time">The time to query, specified as the 100 ns units.</param>
  /// <param name="index">When the functin succeeds, the output value is filled in with the index of the queried sample.</param>
  /// <param name="sample">When the function succeeds, the output value is filled with the cretad sample object.</param>
  /// <returns>A <see cref="Result"/> object that indicates the success or failure of the function.</returns>
  public Result GetSampleAtTime(long time, out int index, out CMediaSample sample) {
    // time is in 100 ns units, so 1 second is 10,000,000 and 2.5 s is 25,000,000. index is written
    // directly by the native call.
    IntPtr tmp1 = Marshal.AllocHGlobal(8);
    HandleRef sample_interop = new HandleRef(tmp1, tmp1);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmp1, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAudioIndexer_GetSampleAtTime__SWIG_0_0(swigCPtr, time, out index, sample_interop), true);
    }
    finally {
      IntPtr temp2 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmp1);
      Marshal.FreeHGlobal(tmp1);
      if(temp2 == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CMediaSample(temp2, true);
		CMediaSample.AutoUpcast(ref sample);
      }
    }
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the sample from the file with specific type (e.g. CAudioSampleG711)
  /// whose time base is closest to a given 100 ns time.
  /// </summary>
  /// <param name="time">The time to query, specified as the 100 ns units.</param>
  /// <param name="index">When the functin succeeds, the output value is filled in with the index of the queried sample.</param>
  /// <param name="sample">When the function succeeds, the output value is filled with the cretad sample object.</param>
  /// <returns>A <see cref="Result"/> object that indicates the success or failure of the function.</returns>
  public Result GetSampleAtTime(long time, out int index, out CAudioSample sample) {
    IntPtr tmp1 = Marshal.AllocHGlobal(8);
    HandleRef sample_interop = new HandleRef(tmp1, tmp1);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmp1, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAudioIndexer_GetSampleAtTime__SWIG_1(swigCPtr, time, out index, sample_interop), true);
    }
    finally {
      IntPtr temp2 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmp1);
      Marshal.FreeHGlobal(tmp1);
      if(temp2 == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CAudioSample(temp2, true);
		CAudioSample.AutoUpcast(ref sample);
      }
    }
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="AddSample"/>.
  /// </summary>
  public Result AddSample(CAudioSample sample) {
    // getCPtr turns a null sample into a zero pointer, which is passed on unchanged.
    Result ret = new Result(ModulePINVOKE.CAudioIndexer_AddSample(swigCPtr, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
