/*
 * Wraps a native subtitle converter filter inventory as a subclass of CSubtitleConverterInventory.
 * Its static GetValidComponents returns a list of converters for a given set of subtitle
 * properties.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleConverterFilterInventory : CSubtitleConverterInventory {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while this class keeps cPtr for its own delete.
  /// </summary>
  public CSubtitleConverterFilterInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleConverterFilterInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleConverterFilterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the inherited ownership flag before deleting, so a base Dispose that checks the same
  /// flag will not delete again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleConverterFilterInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Static, so it needs no inventory instance. The list wrapper owns its native list, is null for
  /// a zero pointer, and a null properties argument is passed as a zero pointer.
  /// </summary>
  public static CSubtitleConverterList GetValidComponents(CSubtitleProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterFilterInventory_GetValidComponents(CSubtitleProperties.getCPtr(properties));
    CSubtitleConverterList ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverterList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native inventory that this wrapper owns.
  /// </summary>
  public CSubtitleConverterFilterInventory() : this(ModulePINVOKE.new_CSubtitleConverterFilterInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
