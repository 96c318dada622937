/*
 * Wraps a native MPEG-2 language descriptor, a list of entries that each pair a language code with
 * an audio type byte. Entries are added with AddLanguage, given either as three characters or as
 * one ushort code. They are read back by index with GetLanguage and GetAudioType, and
 * GetLanguageCount gives how many there are. Read and Write move the descriptor through native
 * binary reader and writer handles, GetProperties fills a CProperties object, and the static
 * GetAudioTypeDescription turns an audio type byte into text. Every method passes the typed native
 * pointer to ModulePINVOKE and rethrows any exception the native call left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2LanguageDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Typed for this class and kept apart from the base class's pointer, which the constructor
  /// obtains through the upcast call.
  /// </summary>
  private new HandleRef swigCPtr;
  
  public CMpeg2LanguageDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2LanguageDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2LanguageDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Deletes the native object only when a handle is held and owned, under the instance lock.
      // The flag is cleared first and the handle zeroed after, so repeated Dispose calls delete
      // once.
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2LanguageDescriptor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2LanguageDescriptor dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2LanguageDescriptor. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2LanguageDescriptor or types which derive from CMpeg2LanguageDescriptor.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2LanguageDescriptor, or null if the parameter was null.</returns>
  public static CMpeg2LanguageDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Nothing checks that dibObject really is a language descriptor. Its handle is wrapped with
    // ownership set, after Acquire on dibObject.
    dibObject.Acquire();
    var var = new CMpeg2LanguageDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static CString GetAudioTypeDescription(byte value) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2LanguageDescriptor_GetAudioTypeDescription(value);
    // A zero pointer from the native lookup gives null; otherwise the returned string wrapper owns
    // its native object.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2LanguageDescriptor() : this(ModulePINVOKE.new_CMpeg2LanguageDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2LanguageDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2LanguageDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLanguageCount() {
    int ret = ModulePINVOKE.CMpeg2LanguageDescriptor_GetLanguageCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with GetAudioType at the same index. To walk every entry, go from 0 up to
  /// GetLanguageCount() minus one.
  /// </summary>
  public ushort GetLanguage(int index) {
    ushort ret = ModulePINVOKE.CMpeg2LanguageDescriptor_GetLanguage(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAudioType(int index) {
    byte ret = ModulePINVOKE.CMpeg2LanguageDescriptor_GetAudioType(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A failed add is reported through the returned Result. An exception is thrown only when the
  /// native call leaves one pending.
  /// </summary>
  public Result AddLanguage(char a, char b, char c, byte type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2LanguageDescriptor_AddLanguage__SWIG_0(swigCPtr, a, b, c, type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the language as one packed ushort instead of three characters, the same form GetLanguage
  /// returns.
  /// </summary>
  public Result AddLanguage(ushort code, byte type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2LanguageDescriptor_AddLanguage__SWIG_1(swigCPtr, code, type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2LanguageDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2LanguageDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overrides above, this fills the supplied properties object and reports success or
  /// failure through a Result.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2LanguageDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static byte Tag = ModulePINVOKE.CMpeg2LanguageDescriptor_Tag_get();
  /// <summary>
  /// Audio type values for AddLanguage and GetAudioType, each read once from the native library at
  /// type initialisation. Compare against these rather than against literal bytes.
  /// </summary>
  public readonly static byte AudioTypeUndefined = ModulePINVOKE.CMpeg2LanguageDescriptor_AudioTypeUndefined_get();
  public readonly static byte AudioTypeCleanEffects = ModulePINVOKE.CMpeg2LanguageDescriptor_AudioTypeCleanEffects_get();
  public readonly static byte AudioTypeHearingImpaired = ModulePINVOKE.CMpeg2LanguageDescriptor_AudioTypeHearingImpaired_get();
  public readonly static byte AudioTypeVisuallyImpaired = ModulePINVOKE.CMpeg2LanguageDescriptor_AudioTypeVisuallyImpaired_get();
}

}
