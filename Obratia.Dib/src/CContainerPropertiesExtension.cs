/*
 * Wraps a native container properties extension and, through AutoUpcast, swaps a generic wrapper
 * for a CMxfContainerProperties wrapper when the native object reports that type. Upcast and the
 * enumerator's GetCurrent both pass their results through AutoUpcast, so callers can receive the
 * more specific class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CContainerPropertiesExtension : CPropertiesExtension {
  private HandleRef swigCPtr;

  public CContainerPropertiesExtension(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerPropertiesExtension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerPropertiesExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerPropertiesExtension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


    public static CContainerPropertiesExtension Upcast(CObject dibObject)	{
    if (dibObject==null)
      return null;

    // Acquired before the pointer is wrapped with ownership true, so this new wrapper holds its
    // own claim on the object.
    dibObject.Acquire();
    CContainerPropertiesExtension result = new CContainerPropertiesExtension (dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref result);
    return result;
  }

    public object DebugProperties {
        get {
            return Obratia.Dib.Module.DebugProperties.Create(this);
        }
    }


    /// <summary>
    /// Null input is left as null. Any other object is replaced only when GetCObjectType equals
    /// CMxfContainerProperties.Type; for example, an extension reporting that id comes back as a
    /// CMxfContainerProperties wrapper, and all others are returned unchanged.
    /// </summary>
    public static void AutoUpcast( ref CContainerPropertiesExtension dibObject ) {
    if (dibObject == null)
      return;

    CContainerPropertiesExtension currentObject = dibObject;
    IntPtr prevPtr = getCPtr(currentObject).Handle;

    if (dibObject.GetCObjectType()==CMxfContainerProperties.Type)
    {
      // The old wrapper owns the pointer and is disposed just below. Acquiring first keeps the
      // object alive for the replacement wrapper built on the same pointer.
      currentObject.Acquire();
      dibObject = new CMxfContainerProperties(prevPtr, true);
      currentObject.Dispose();
    }
  }

}

}
