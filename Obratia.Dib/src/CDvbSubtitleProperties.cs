/*
 * Wraps a native DVB subtitle properties object so managed code can use it through P/Invoke. Each
 * call passes the held native pointer to a ModulePINVOKE function, then rethrows any error the
 * native side left pending. Instances come from the two public constructors, from Upcast of
 * another CObject, or from a raw pointer. Dispose deletes the native object only when the wrapper
 * was built as its owner.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDvbSubtitleProperties : CMediaPropertiesExtension {
  /// <summary>
  /// Holds the pointer for this class's own native functions, while the base class gets the upcast
  /// pointer. HandleRef keeps this wrapper alive for the length of each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;

  public CDvbSubtitleProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDvbSubtitleProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDvbSubtitleProperties obj) {
    // A null wrapper becomes a zero handle, so native functions receive a null pointer rather than
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means a second Dispose call cannot free the same
          // native object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDvbSubtitleProperties(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip straight to the base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CDvbSubtitleProperties dibObject)
{
}
public static CDvbSubtitleProperties Upcast(CObject dibObject)
{
  if(dibObject == null)
  {
    return null;
  }

  // Acquire comes first because the new wrapper is created as owner, so its Dispose will call the
  // native delete on that pointer.
  dibObject.Acquire();
  CDvbSubtitleProperties returnValue = new CDvbSubtitleProperties(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref returnValue);
  return returnValue;
}

public object DebugProperties
{
  get
  {
    return Module.DebugProperties.Create(this);
  }
}

  public CDvbSubtitleProperties(CMpeg2DvbSubtitleStreamDescriptor descriptor) : this(ModulePINVOKE.new_CDvbSubtitleProperties__SWIG_0(CMpeg2DvbSubtitleStreamDescriptor.getCPtr(descriptor)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three values go straight to the native constructor, and the new wrapper owns the result.
  /// </summary>
  public CDvbSubtitleProperties(byte subtitling_type, ushort composition_page, ushort ancillary_page) : this(ModulePINVOKE.new_CDvbSubtitleProperties__SWIG_1(subtitling_type, composition_page, ancillary_page), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbSubtitleStreamDescriptor GetDescriptor() {
    IntPtr cPtr = ModulePINVOKE.CDvbSubtitleProperties_GetDescriptor(swigCPtr);
    // A zero pointer yields null; any other pointer is wrapped as owned.
    CMpeg2DvbSubtitleStreamDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvbSubtitleStreamDescriptor(cPtr, true);
    CMpeg2DvbSubtitleStreamDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubtitleType() {
    byte ret = ModulePINVOKE.CDvbSubtitleProperties_GetSubtitleType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetCompositionPage() {
    ushort ret = ModulePINVOKE.CDvbSubtitleProperties_GetCompositionPage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetAncillaryPage() {
    ushort ret = ModulePINVOKE.CDvbSubtitleProperties_GetAncillaryPage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InService(ushort page) {
    bool ret = ModulePINVOKE.CDvbSubtitleProperties_InService(swigCPtr, page);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CDvbSubtitleProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native side when the class is first initialised.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDvbSubtitleProperties_Type_get();
}

}
