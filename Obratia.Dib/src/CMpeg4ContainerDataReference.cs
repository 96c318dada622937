/*
 * Wraps a native container data reference so managed code can build one from an index, position
 * and length, query its sample description index and size, read or write it through binary reader
 * and writer handles, and get a property view of it. Each method hands swigCPtr to a ModulePINVOKE
 * entry point and then checks SWIGPendingException, so an error raised on the native side surfaces
 * as a managed exception instead of a returned value. Dispose uses the ownership flag to decide
 * whether the native object is deleted.
 */
using System;using System.Collections;using System.ComponentModel;using System.Runtime.InteropServices;
namespace Obratia.Dib {
public class CMpeg4ContainerDataReference : CContainerDataReference {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the pointer after CMpeg4ContainerDataReference_SWIGUpcast, while this level
  /// keeps the raw cPtr, so each level of the hierarchy reaches the same native object through its
  /// own handle.
  /// </summary>
  public CMpeg4ContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4ContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef( this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4ContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Under the lock, a second Dispose finds Handle zero and skips the delete. The ownership flag
    // is cleared before the native delete, so the delete runs at most once and the flag is already
    // false when base.Dispose runs.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4ContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast( ref CMpeg4ContainerDataReference dibObject ) {
      }



  public static CMpeg4ContainerDataReference Upcast(  CObject dibObject  )
  {
    if( dibObject == null )
      return null;
    // Acquire is taken before a second wrapper with cMemoryOwn true is built over the same
    // interface pointer, because that wrapper's Dispose will call the native delete.
    dibObject.Acquire();
    CMpeg4ContainerDataReference ret = new CMpeg4ContainerDataReference( dibObject.GetInterfaceCPtr().Handle, true  );
    AutoUpcast( ref ret );
    return ret;
  }


  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create( this );
    }
  }
  public CMpeg4ContainerDataReference(uint index, long position, int length) : this(ModulePINVOKE.new_CMpeg4ContainerDataReference__SWIG_1(index, position, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSampleDescriptionIndex() {
    uint ret = ModulePINVOKE.CMpeg4ContainerDataReference_GetSampleDescriptionIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMpeg4ContainerDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ContainerDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ContainerDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4ContainerDataReference_GetDescriptiveRepresentation(swigCPtr);
    // A zero native pointer yields null; otherwise the returned CProperties owns its pointer.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4ContainerDataReference_Type_get();
}
}
