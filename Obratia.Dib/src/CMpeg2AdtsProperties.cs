/*
 * Wraps native ADTS media properties, built either from a raw header pointer or from a
 * CMpeg2AacAdtsHeader wrapper. The getters return single header fields as bytes read from native
 * code. GetProperties fills a caller-supplied CProperties object instead of returning a new one.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AdtsProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base gets the pointer converted for CMediaPropertiesExtension, and this class keeps the
  /// raw one for its own calls.
  /// </summary>
  public CMpeg2AdtsProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AdtsProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CMpeg2AdtsProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AdtsProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// The native type id is read once, when the type is first used.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AdtsProperties_Type_get();
  public static void AutoUpcast(ref CMpeg2AdtsProperties dibObject)
  {
  }
  public static CMpeg2AdtsProperties Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CMpeg2AdtsProperties result = new CMpeg2AdtsProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// The header pointer goes to native code unchanged, so it must point at valid header data for
  /// the whole call.
  /// </summary>
  public CMpeg2AdtsProperties(IntPtr header) : this(ModulePINVOKE.new_CMpeg2AdtsProperties__SWIG_0(header), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null header reaches native code as a zero pointer.
  /// </summary>
  public CMpeg2AdtsProperties(CMpeg2AacAdtsHeader header) : this(ModulePINVOKE.new_CMpeg2AdtsProperties__SWIG_1(CMpeg2AacAdtsHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpeg2AdtsProperties_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpeg2AdtsProperties_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns the index field as stored, not a frequency in hertz.
  /// </summary>
  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CMpeg2AdtsProperties_GetSamplingFrequencyIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelConfiguration() {
    byte ret = ModulePINVOKE.CMpeg2AdtsProperties_GetChannelConfiguration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The results are written into the properties object passed in; a null object reaches native
  /// code as a zero pointer.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg2AdtsProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
