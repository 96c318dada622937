/*
 * Wraps a second container reader type, exposing four static property keys and handling the
 * lifetime of its native object. The wrapper keeps its own handle next to the one it gave the base
 * class, so Dispose clears this handle before the base class releases its part.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class SignalProperty : global::System.IDisposable {
  public class ContainerSignalReader2 : SignalProperty.SignalReader {
    /// <summary>
    /// The pointer as this type sees it; Dispose sets it to zero, and getCPtr returns whatever it
    /// holds.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted by the upcast call, while this class keeps the
    /// pointer as given; HandleRef keeps this wrapper reachable during native calls.
    /// </summary>
    public ContainerSignalReader2(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_ContainerSignalReader2_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a zero handle, so native functions can be handed a missing reader
    /// without a NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(SignalProperty.ContainerSignalReader2 obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_ContainerSignalReader2(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same lookup as the other keys: null on a zero pointer, a wrapper created with false as its
    /// ownership argument, and native errors rethrown after the call.
    /// </summary>
    public static PropertyName FilePath {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader2_FilePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContainerReaderProperties {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader2_ContainerReaderProperties_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReadSampleData {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader2_ReadSampleData_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReadSampleMetadata {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader2_ReadSampleMetadata_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor: the native object it creates is deleted when this wrapper is disposed.
    /// </summary>
    public ContainerSignalReader2() : this(ModulePINVOKE.new_SignalProperty_ContainerSignalReader2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
