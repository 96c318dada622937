/*
 * Wraps a native MPEG-4 movie box object in a managed class. Every member passes the stored native
 * handle to a matching entry point on ModulePINVOKE. After each call it checks
 * SWIGPendingException, so an error raised on the native side surfaces as a managed exception once
 * the call returns. Native objects handed back come in two kinds. Tracks, user data and the
 * Compress and Decompress outputs are owning wrappers, whose Dispose runs the matching native
 * delete. Context, metadata and extends are non-owning wrappers. The class keeps its own handle
 * next to the base class's converted handle, and Dispose clears this one first, then the base's.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4Movie : CMpeg4Box {
  /// <summary>
  /// Pointer to the native object as this type. It hides the base field, which holds the pointer
  /// converted by CMpeg4Movie_SWIGUpcast.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the converted pointer while this class keeps the original one,
  /// so members declared here and members declared on CMpeg4Box each pass the pointer form their
  /// own entry points take. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg4Movie(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4Movie_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to a native entry point sends a null
  /// pointer instead of throwing a NullReferenceException here.
  /// </summary>
  public static new HandleRef getCPtr(CMpeg4Movie obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two concurrent Dispose calls cannot both reach the
  /// delete. Ownership is cleared before the native delete and the handle is zeroed afterwards, so
  /// a second call skips both steps. base.Dispose then clears the base's own handle. A non-owning
  /// wrapper only drops its handle and deletes nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Movie(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4Movie dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it builds a new owning wrapper over the source's
  /// interface pointer, calling Acquire on the source first, because the new wrapper runs the
  /// native delete on its own Dispose, separately from the source wrapper.
  /// </summary>
  public static CMpeg4Movie Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4Movie swigRet = new CMpeg4Movie(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref swigRet);
    return swigRet;
  }

  /// <summary>
  /// Object built by Module.DebugProperties.Create from this instance.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Each constructor creates the native object through its own overload entry point, takes
  /// ownership of it and then rethrows any pending native exception.
  /// </summary>
  public CMpeg4Movie(uint scale, byte version) : this(ModulePINVOKE.new_CMpeg4Movie__SWIG_0(scale, version), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4Movie(uint scale) : this(ModulePINVOKE.new_CMpeg4Movie__SWIG_1(scale), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4Movie(long position, uint size) : this(ModulePINVOKE.new_CMpeg4Movie__SWIG_2(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call writes its output pointer into an 8-byte unmanaged slot that is zeroed first,
  /// so a call that writes nothing yields movie = null. The finally block reads and frees the slot
  /// on every path, including when a pending exception is rethrown. It wraps a non-zero pointer as
  /// an owning CMpeg4Movie, which the caller must dispose.
  /// </summary>
  public Result Compress(uint type, out CMpeg4Movie movie) {
    IntPtr swig_ptr_movie = Marshal.AllocHGlobal(8);
    HandleRef pointerRef6 = new HandleRef(swig_ptr_movie, swig_ptr_movie);
    Marshal.WriteIntPtr(swig_ptr_movie, IntPtr.Zero);
    // The Result wrapper takes ownership of the native result object.
    try { Result ret = new Result(ModulePINVOKE.CMpeg4Movie_Compress(swigCPtr, type, pointerRef6), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret; } finally {
    IntPtr ptr_movie = Marshal.ReadIntPtr(swig_ptr_movie);
    Marshal.FreeHGlobal(swig_ptr_movie);
    if (ptr_movie == IntPtr.Zero) { movie = null; } else {
      movie = new CMpeg4Movie(ptr_movie, true);
      AutoUpcast(ref movie);
    }
     }
  }

  /// <summary>
  /// Same out-pointer handling as Compress: zeroed slot, freed in finally, null or an owning
  /// wrapper; only the type argument is absent.
  /// </summary>
  public Result Decompress(out CMpeg4Movie movie) {
    IntPtr swig_ptr_movie = Marshal.AllocHGlobal(8);
    HandleRef pointerRef6 = new HandleRef(swig_ptr_movie, swig_ptr_movie);
    Marshal.WriteIntPtr(swig_ptr_movie, IntPtr.Zero);
    try { Result ret = new Result(ModulePINVOKE.CMpeg4Movie_Decompress(swigCPtr, pointerRef6), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret; } finally {
    IntPtr ptr_movie = Marshal.ReadIntPtr(swig_ptr_movie);
    Marshal.FreeHGlobal(swig_ptr_movie);
    if (ptr_movie == IntPtr.Zero) { movie = null; } else {
      movie = new CMpeg4Movie(ptr_movie, true);
      AutoUpcast(ref movie);
    }
     }
  }

  public SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_GetContext(swigCPtr);
    // Non-owning wrapper, so disposing the returned object does not delete the native context; a
    // null native pointer gives null.
    SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetContext(SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext context) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Movie_SetContext(swigCPtr, SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeScale() {
    uint ret = ModulePINVOKE.CMpeg4Movie_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(uint value) {
    ModulePINVOKE.CMpeg4Movie_SetTimeScale(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4Movie_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTrackCount() {
    int ret = ModulePINVOKE.CMpeg4Movie_GetTrackCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side yields a null pointer for index, otherwise an owning
  /// CMpeg4Track. The wrapper is built before the pending-exception check, so it already exists
  /// when that check throws.
  /// </summary>
  public CMpeg4Track GetTrack(uint index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_GetTrack(swigCPtr, index);
    CMpeg4Track ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4Track(cPtr, true);
    CMpeg4Track.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4UserData GetUserData() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_GetUserData(swigCPtr);
    // Owning wrapper, unlike the non-owning ones from GetContext, GetMetadata and GetExtends.
    CMpeg4UserData ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4UserData(cPtr, true);
    CMpeg4UserData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserData(CMpeg4UserData value) {
    ModulePINVOKE.CMpeg4Movie_SetUserData(swigCPtr, CMpeg4UserData.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata GetMetadata() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_GetMetadata(swigCPtr);
    // Non-owning: the native metadata is not deleted through this wrapper.
    SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMetadata(SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata value) {
    ModulePINVOKE.CMpeg4Movie_SetMetadata(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends GetExtends() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_GetExtends(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExtends(SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends value) {
    ModulePINVOKE.CMpeg4Movie_SetExtends(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4MovieExtends.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetProtectionSystems(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t headers) {
    // A null list passes a zero handle through getCPtr.
    ModulePINVOKE.CMpeg4Movie_SetProtectionSystems(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader_t.getCPtr(headers));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddProtectionSystem(SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader header) {
    ModulePINVOKE.CMpeg4Movie_AddProtectionSystem(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4ProtectionSystemSpecificHeader.getCPtr(header));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both NewTrack overloads return an owning wrapper or null; they differ only in whether flag is
  /// passed to the native side.
  /// </summary>
  public CMpeg4Track NewTrack(uint flag) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_NewTrack__SWIG_0(swigCPtr, flag);
    CMpeg4Track ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4Track(cPtr, true);
    CMpeg4Track.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4Track NewTrack() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Movie_NewTrack__SWIG_1(swigCPtr);
    CMpeg4Track ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4Track(cPtr, true);
    CMpeg4Track.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFirstTrackIdentifier(uint identifier) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Movie_SetFirstTrackIdentifier(swigCPtr, identifier), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetSize, Read, Write and GetProperties override CMpeg4Box. They call the movie's own native
  /// entry points with this class's pointer, not the base's converted one.
  /// </summary>
  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4Movie_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // A null reader becomes a zero handle through getCPtr; the native Result is returned, not
    // thrown.
    Result ret = new Result(ModulePINVOKE.CMpeg4Movie_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Movie_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Movie_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4Movie_Type_get();
}

}
