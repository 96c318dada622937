/*
 * Wraps a native analysis record for one Dolby E channel pair and exposes its detection flag,
 * channel and pair indices, bit depth, program configuration, frame rate code, dialogue
 * normalization value and derived counts. Each instance holds a handle to a native object, and
 * swigCMemOwn decides whether Dispose deletes that object. Acquire, Release and GetReferences work
 * on the native reference count. Every call goes through ModulePINVOKE and then checks the
 * pending-exception slot, so a native error surfaces as a managed exception thrown right after the
 * call returns. Upcast turns any CObject wrapper into this type by taking another reference and
 * wrapping the same native interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDolbyEChannelPairAnalysis : CObject, IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call that uses the pointer is still running. After Dispose it holds a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without calling into native code. Pass true only if this
  /// wrapper should delete the object when it is disposed.
  /// </summary>
  public CDolbyEChannelPairAnalysis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing argument can be passed to native functions
  /// without a null check.
  /// </summary>
  public static HandleRef getCPtr(CDolbyEChannelPairAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed; it runs the same release logic with
  /// disposing set to false.
  /// </summary>
  ~CDolbyEChannelPairAnalysis() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check make repeated or concurrent calls harmless. The first call deletes
  /// the object if it is owned and zeroes the handle, and later calls find a zero handle and do
  /// nothing. A non-owning wrapper only drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyEChannelPairAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit CObject implementation that asks native code for the object's CObject interface
    // pointer. Upcast uses that pointer to rewrap the same native object.
    return new HandleRef(this, ModulePINVOKE.CDolbyEChannelPairAnalysis_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CDolbyEChannelPairAnalysis dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire runs before wrapping because the new wrapper is created
  /// as owner and will delete through its own handle on Dispose, while dibObject still wraps the
  /// same native object.
  /// </summary>
  public static CDolbyEChannelPairAnalysis Upcast(CObject dibObject) {
    if(dibObject == null) return null;
    dibObject.Acquire();
    CDolbyEChannelPairAnalysis retVal = new CDolbyEChannelPairAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

    public object DebugProperties
    {
      // Builds a new object on every read; nothing is cached.
      get { return Module.DebugProperties.Create(this); }
    }

  /// <summary>
  /// Creates a new native object and owns it. A native failure is rethrown only after the wrapper
  /// has been constructed, so that wrapper's finalizer still runs the release logic.
  /// </summary>
  public CDolbyEChannelPairAnalysis() : this(ModulePINVOKE.new_CDolbyEChannelPairAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsDetected() {
    // Each accessor calls the native getter, then rethrows any exception the native side recorded
    // before returning the value.
    bool ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_IsDetected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelIndex() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetChannelIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelPairIndex() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetChannelPairIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannelPairIndex(int value) {
    // The value goes to native code without any range check on the managed side.
    ModulePINVOKE.CDolbyEChannelPairAnalysis_SetChannelPairIndex(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBitDepth() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitDepth(int value) {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_SetBitDepth(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetProgramConfiguration() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetProgramConfiguration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramConfiguration(int value) {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_SetProgramConfiguration(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFrameRateCode() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetFrameRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameRateCode(int value) {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_SetFrameRateCode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetDialNorm() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetDialNorm(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDialNorm(int value) {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_SetDialNorm(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetProgramCount() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetProgramCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelCount() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetChannelCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational64 GetFrameRate() {
    // The returned Rational64 is created as owner of the native object it wraps.
    Rational64 ret = new Rational64(ModulePINVOKE.CDolbyEChannelPairAnalysis_GetFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetProperties(CProperties properties) {
    // A null properties argument becomes a zero handle through CProperties.getCPtr.
    ModulePINVOKE.CDolbyEChannelPairAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides Object.GetHashCode. Calls through an
  /// object-typed reference, including dictionary and hash set lookups, still use Object's version
  /// and not this native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.ToString the same way, so string interpolation and other object-typed calls use
  /// Object's version. It returns an owned CString, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDolbyEChannelPairAnalysis_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release raise and lower the native reference count that GetReferences reports.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDolbyEChannelPairAnalysis_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysis_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
