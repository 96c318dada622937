/*
 * Exposes static native leak-tracking calls: set a mark, report leaks since that mark, record or
 * unrecord memory blocks globally or under a CObject, and read current, total and peak counts of
 * objects and bytes. Each static method forwards to ModulePINVOKE and then rethrows any pending
 * native exception. Instances only wrap a pointer and never delete it.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CLeaks : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CLeaks(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CLeaks obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CLeaks() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For an owning instance, the ownership flag is cleared and MethodAccessException is thrown
  /// before the handle is reset. A second Dispose then finds the flag false, zeroes the handle and
  /// returns without throwing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static bool IsDebugBuild() { bool ret = ModulePINVOKE.CLeaks_IsDebugBuild(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Mark takes a level, and optionally a type id, and records the point that ShowLeaksSinceMark
  /// measures from.
  /// </summary>
  public static void Mark(int level, uint type) { ModulePINVOKE.CLeaks_Mark__SWIG_0(level, type); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public static void Mark(int level) { ModulePINVOKE.CLeaks_Mark__SWIG_1(level); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The returned long comes straight from native code.
  /// </summary>
  public static long ShowLeaksSinceMark() { long ret = ModulePINVOKE.CLeaks_ShowLeaksSinceMark(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The global overloads take the raw block address and size; RemoveMemory takes only the address.
  /// </summary>
  public static void AddMemory(IntPtr p, uint size) { ModulePINVOKE.CLeaks_AddMemory__SWIG_0(p, size); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public static void RemoveMemory(IntPtr p) { ModulePINVOKE.CLeaks_RemoveMemory__SWIG_0(p); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Records the block under a CObject by passing that object's native interface pointer; a null
  /// object_ is sent as a null handle.
  /// </summary>
  public static void AddMemory(CObject object_, IntPtr p, uint size) { ModulePINVOKE.CLeaks_AddMemory__SWIG_1((object_ == null) ? new HandleRef(null, IntPtr.Zero) : object_.GetInterfaceCPtr(), p, size); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public static void RemoveMemory(CObject object_, IntPtr p) { ModulePINVOKE.CLeaks_RemoveMemory__SWIG_1((object_ == null) ? new HandleRef(null, IntPtr.Zero) : object_.GetInterfaceCPtr(), p); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Current, total and peak counters come in two families, one for objects and one for bytes.
  /// </summary>
  public static long GetObjectCount() { long ret = ModulePINVOKE.CLeaks_GetObjectCount(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public static long GetTotalObjectCount() { long ret = ModulePINVOKE.CLeaks_GetTotalObjectCount(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public static long GetPeakObjectCount() { long ret = ModulePINVOKE.CLeaks_GetPeakObjectCount(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public static long GetBytesAllocated() { long ret = ModulePINVOKE.CLeaks_GetBytesAllocated(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public static long GetTotalBytesAllocated() { long ret = ModulePINVOKE.CLeaks_GetTotalBytesAllocated(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public static long GetPeakBytesAllocated() { long ret = ModulePINVOKE.CLeaks_GetPeakBytesAllocated(); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The Off, Object and Stack values are read once from native code when the class is initialized.
  /// </summary>
  public static readonly int Off = ModulePINVOKE.CLeaks_Off_get();
  public static readonly int Object = ModulePINVOKE.CLeaks_Object_get();
  public static readonly int Stack = ModulePINVOKE.CLeaks_Stack_get();
}

}
