/*
 * Wraps a native converter object whose managed base is CMediaFilter. It follows the same pattern
 * of an owning pointer, upcast and disposal as the other wrappers. Instances come from the
 * parameterless constructor, from the pointer constructor or from Upcast.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSttConverter : CMediaFilter {
  private HandleRef swigCPtr;

  public CSttConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSttConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSttConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSttConverter() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while it is owned, under the instance lock, and then calls the
  /// base class's Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSttConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  new public static void AutoUpcast(ref CSttConverter dibObject)
  {
  }

  new static public CSttConverter Upcast(CObject dibObject)
  {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();

    CSttConverter result = new CSttConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  new public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it. A native error raised during creation
  /// is rethrown once the wrapper is constructed.
  /// </summary>
  public CSttConverter() : this(ModulePINVOKE.new_CSttConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is initialized. It is a uint, unlike the int Type
  /// fields on the Result classes.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSttConverter_Type_get();
}

}
