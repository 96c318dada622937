/*
 * Publishes read-only static property keys for a container signal reader and handles the lifetime
 * of the native object behind each instance. Every key getter calls its own native accessor and
 * turns a zero pointer into null. Any other pointer is wrapped in a new PropertyName with false as
 * the ownership argument. Each getter then rethrows any error the native layer stored. The
 * parameterless constructor creates a native object that the wrapper owns, and Dispose deletes it
 * at most once before passing on to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class SignalProperty : global::System.IDisposable {
  public partial class ContainerSignalReader : SignalProperty.SignalReader {

    /// <summary>
    /// The disposing flag is not read here; it is only forwarded to the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking the instance stops two threads from both passing the handle check and deleting the
      // same native object.
      lock(this) {
        // A zero handle means this object was already disposed, so a second call skips the native
        // delete and only reaches the base class.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so if that call throws or disposal runs
            // again, the object is not deleted a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_ContainerSignalReader(swigCPtr);
          }
          // The handle is zeroed even when this wrapper did not own the object, so nothing later
          // uses a stale pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached on every path inside the lock, including when the handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Nothing is cached: each read calls the native accessor again and builds a fresh wrapper, so
    /// two reads give two different objects.
    /// </summary>
    public static PropertyName SourceDecompressor {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceDecompressor_get();
        // A zero pointer gives null rather than an exception; the false argument is the ownership
        // flag, which leaves the key with the native side.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Native errors are stored rather than thrown across the boundary. This check turns a
        // stored error into a managed exception, after the wrapper has already been built.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BlackSampleFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_BlackSampleFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceFileName {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceFileName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ForceEightBitVideo {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_ForceEightBitVideo_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SimulateRs422Device {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SimulateRs422Device_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FakeTimeCode {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_FakeTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceRepeatFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceRepeatFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceEnableAlpha {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceEnableAlpha_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceFadeToBlackSamplesFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceFadeToBlackSamplesFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceExcludeBlackSamplesFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_SourceExcludeBlackSamplesFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key getter here, this can return null, so callers need to check before passing
    /// the key on.
    /// </summary>
    public static PropertyName VideoRange {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_VideoRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChunkAudio {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_ContainerSignalReader_ChunkAudio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a fresh native reader and passes true, so this wrapper owns it and Dispose will
    /// delete it; a pending native error is thrown only after the wrapper exists.
    /// </summary>
    public ContainerSignalReader() : this(ModulePINVOKE.new_SignalProperty_ContainerSignalReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Members carry explicit values; because Default is 0, a zero-initialised field of this type
    /// reads as Default.
    /// </summary>
    public enum SourceDecompressorType {
      Default = 0,
      GPU = 1
    }

  }

}

}
