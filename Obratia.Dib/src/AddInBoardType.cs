/*
 * Exposes native board-type identifiers as uint constants plus a lookup from identifier to name,
 * with the same owned-pointer and dispose pattern as the other wrappers. The constants are fetched
 * from ModulePINVOKE once, during type initialization, so they hold whatever the native library
 * reports at that moment.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AddInBoardType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public AddInBoardType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AddInBoardType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddInBoardType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AddInBoardType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static readonly uint Aja = ModulePINVOKE.AddInBoardType_Aja_get();
  public static readonly uint Mellanox = ModulePINVOKE.AddInBoardType_Mellanox_get();
  public static readonly uint Serial = ModulePINVOKE.AddInBoardType_Serial_get();
  /// <summary>
  /// The name comes from the native side; a pending native exception is rethrown here instead of
  /// the string being returned.
  /// </summary>
  public static string GetName(uint identifier) {
    string ret = ModulePINVOKE.AddInBoardType_GetName(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AddInBoardType() : this(ModulePINVOKE.new_AddInBoardType(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
