/*
 * Wraps a native subtitle sample and adds sample splitting, serialisation through binary readers
 * and writers, and a properties-based description of the sample. Ownership and disposal follow the
 * same pattern as the other wrappers: its own handle, an upcast base handle, and a lock-guarded
 * delete that runs once. After every native call a pending native exception is checked and
 * rethrown.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleSample : CMediaSample {
  private HandleRef swigCPtr;

  public CSubtitleSample(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks the instance and clears ownership before deleting, so repeated or concurrent calls
  /// delete the native sample at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    public static void AutoUpcast(ref CSubtitleSample dibObject)
    {
    }

    /// <summary>
    /// A null input gives null. Otherwise the source is acquired, then its interface pointer is
    /// wrapped as an owned sample.
    /// </summary>
    public static CSubtitleSample Upcast(CObject dibObject)
    {
      if (dibObject == null)
      {
        return null;
      }
      else
      {
        dibObject.Acquire();
        CSubtitleSample ret = new CSubtitleSample(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref ret);
        return ret;
      }
    }

  public static readonly uint Type = ModulePINVOKE.CSubtitleSample_Type_get();
  public object DebugProperties { get {
      return Module.DebugProperties.Create(this);
    } }

  /// <summary>
  /// Splits the input sample at the given time and offset and returns the two halves through native
  /// output slots. Each slot is an 8-byte unmanaged block, large enough for a pointer on 32-bit and
  /// 64-bit processes. It is set to zero first, so an untouched slot reads back as null.
  /// </summary>
  public static Result SplitSample(CSubtitleSample input, long time, long offset, out CSubtitleSample output1, out CSubtitleSample output2) {
    IntPtr cPtrOutput1 = Marshal.AllocHGlobal(8);
    HandleRef swigCPtrOutput1 = new HandleRef(cPtrOutput1, cPtrOutput1);
    Marshal.WriteIntPtr(cPtrOutput1, IntPtr.Zero);
    IntPtr cPtrOutput2 = Marshal.AllocHGlobal(8);
    HandleRef swigCPtrOutput2 = new HandleRef(cPtrOutput2, cPtrOutput2);
    Marshal.WriteIntPtr(cPtrOutput2, IntPtr.Zero);
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CSubtitleSample_SplitSample(CSubtitleSample.getCPtr(input), time, offset, swigCPtrOutput1, swigCPtrOutput2), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr cPtrOutput1xx = Marshal.ReadIntPtr(cPtrOutput1);
      Marshal.FreeHGlobal(cPtrOutput1);
      if (cPtrOutput1xx == IntPtr.Zero)
        output1 = null;
      else
      {
        // A non-zero pointer written by native code becomes an owned wrapper, so disposing it
        // deletes that half.
        output1 = new CSubtitleSample(cPtrOutput1xx, true);
        AutoUpcast(ref output1);
      }
      IntPtr cPtrOutput2xx = Marshal.ReadIntPtr(cPtrOutput2);
      Marshal.FreeHGlobal(cPtrOutput2);
      if (cPtrOutput2xx == IntPtr.Zero)
        output2 = null;
      else
      {
        output2 = new CSubtitleSample(cPtrOutput2xx, true);
        AutoUpcast(ref output2);
      }
    }
    return ret;
  }

  public CSubtitleSample(CSubtitleSample sample) : this(ModulePINVOKE.new_CSubtitleSample__SWIG_0(CSubtitleSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleSample() : this(ModulePINVOKE.new_CSubtitleSample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty owned sample that has the given duration.
  /// </summary>
  public CSubtitleSample(long duration) : this(ModulePINVOKE.new_CSubtitleSample__SWIG_2(duration), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleSample_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is computed in native code; it is not cached in the wrapper.
  /// </summary>
  public override int GetSize() {
    int ret = ModulePINVOKE.CSubtitleSample_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CSubtitleSample_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CSubtitleSample_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the caller receives an owned
  /// CProperties and must dispose it.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleSample_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
