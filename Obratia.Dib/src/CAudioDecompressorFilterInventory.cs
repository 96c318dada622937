/*
 * Wraps a native audio decompressor filter inventory on top of the decompressor inventory wrapper.
 * It adds a static query for the decompressors that accept given audio properties, and a
 * constructor that creates a new native inventory and takes ownership of it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioDecompressorFilterInventory : CAudioDecompressorInventory {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer and the ownership flag; swigCPtr holds the pointer used for
  /// this class's own delete.
  /// </summary>
  public CAudioDecompressorFilterInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioDecompressorFilterInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioDecompressorFilterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before base.Dispose, so the base finds the flag false, skips its
          // throwing branch and only zeroes its own handle.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioDecompressorFilterInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static CAudioDecompressorList GetValidComponents(CAudioProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorFilterInventory_GetValidComponents(CAudioProperties.getCPtr(properties));
    // The returned list is owned by the caller; a null properties argument reaches native code as
    // a zero pointer.
    CAudioDecompressorList ret = (cPtr == IntPtr.Zero) ? null : new CAudioDecompressorList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressorFilterInventory() : this(ModulePINVOKE.new_CAudioDecompressorFilterInventory(), true) {
    // The native constructor runs first in the chained call; any exception it recorded is thrown
    // only after this wrapper exists and owns the pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
