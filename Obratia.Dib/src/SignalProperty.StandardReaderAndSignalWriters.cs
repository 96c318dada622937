/*
 * Wraps native signal reader and writer objects in C# classes that each hold a HandleRef to their
 * native counterpart and release it in Dispose. A standard reader, a base writer and two writer
 * subclasses each pair a pointer-taking constructor with a parameterless one that asks the native
 * side to create the object and marks the wrapper as its owner. Static getters return PropertyName
 * values fetched from the native side on every read. After each native call the code checks
 * ModulePINVOKE.SWIGPendingException and rethrows whatever the native side left pending, so errors
 * surface in managed code right after the call that raised them. Disposal runs from the most
 * derived class down to the base, each level under a lock on the instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {
  public partial class StandardSignalReader : SignalReader {

    /// <summary>
    /// Releases the native reader at most once per wrapper and then always hands on to the base
    /// Dispose, whether or not this wrapper owned the memory, so base-level cleanup is never
    /// skipped.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking the instance keeps two threads that dispose at once from both passing the handle
      // check and deleting the same native object twice.
      lock(this) {
        // A zero handle means this level was already released, so a repeated Dispose goes straight
        // to the base call.
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes; one built around a borrowed pointer with ownership
          // false just forgets its handle.
          if (swigCMemOwn) {
            // The flag is cleared before the delete so that a base Dispose reading the same
            // inherited flag sees false and does not delete the object again through its own
            // pointer.
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_StandardSignalReader(swigCPtr);
          }
          // Zeroing the handle marks this level as disposed; the HandleRef's null wrapper also
          // stops it from keeping this object reachable.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs inside the lock, so the whole chain down to the root class completes before another
        // thread can enter Dispose on this instance.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Every static getter in these classes follows one pattern: ask the native side for the key,
    /// wrap a non-zero pointer in a new PropertyName with false in the ownership position the
    /// constructors here use for cMemoryOwn, and return null for a zero pointer. Because each read
    /// builds a new wrapper, two reads of the same getter give distinct objects.
    /// </summary>
    public static PropertyName SignalReaderType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_SignalReaderType_get();
        // A zero pointer becomes null rather than a wrapper around address zero, so callers must
        // allow for a null key.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check comes after the wrap, so when the native getter left an exception pending the
        // caller gets that exception and ret is discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SignalReaderProperties {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_SignalReaderProperties_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// ConnectionTimeout, ConnectionLimit and ConnectionDelay each call their own native getter;
    /// none is derived from another on the managed side.
    /// </summary>
    public static PropertyName ConnectionTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_ConnectionTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConnectionLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_ConnectionLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConnectionDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_ConnectionDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SynchronizationTolerance {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_SynchronizationTolerance_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LosVideoPattern {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_LosVideoPattern_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LosAudioSignal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_LosAudioSignal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CreateConversionChainCallback {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_CreateConversionChainCallback_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The format and geometry keys from here to SampleRate are fetched one native call per read,
    /// so code that reads a key in a loop pays that call each time.
    /// </summary>
    public static PropertyName VideoFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_VideoFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FieldOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_FieldOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Width {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_Width_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_Height_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoRange {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_VideoRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoBitDepth {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_VideoBitDepth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Subsampling {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_Subsampling_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_AudioFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_StandardSignalReader_SampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Asks the native side for a new reader and passes true as the ownership flag, so Dispose on
    /// this wrapper is what deletes it.
    /// </summary>
    public StandardSignalReader() : this(ModulePINVOKE.new_SignalProperty_StandardSignalReader(), true) {
      // Checked only after the chained constructor has stored the pointer, so a native creation
      // error surfaces as an exception from new instead of a returned wrapper.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
/// Values with deliberate gaps: None 0, ColorBars75 1, ColorBars100 2, then WhiteMatte is set to
/// 3+1 = 4, so 3 has no name; the mattes count up to BlackMatte 11, and FreezeFrame = BlackMatte+2
/// = 13 leaves 12 unnamed. Adding a member between two mattes would shift each later matte and,
/// because FreezeFrame is defined relative to BlackMatte, FreezeFrame too.
/// </summary>
public enum VideoPatternType {
	   VideoPattern_None
	  ,VideoPattern_ColorBars75
	  ,VideoPattern_ColorBars100
	  ,VideoPattern_WhiteMatte = 3+1
	  ,VideoPattern_YellowMatte
	  ,VideoPattern_CyanMatte
	  ,VideoPattern_GreenMatte
	  ,VideoPattern_MagentaMatte
	  ,VideoPattern_RedMatte
	  ,VideoPattern_BlueMatte
	  ,VideoPattern_BlackMatte
	  ,VideoPattern_FreezeFrame = VideoPattern_BlackMatte+2  
}



/// <summary>
/// Numbered implicitly 0, 1 and 2 in declaration order, so reordering the members changes the
/// integer each one carries.
/// </summary>
public enum AudioSignalType {
	  AudioSignal_None,
	  AudioSignal_Silent,
	  AudioSignal_Tone1000Hz
}



/// <summary>
/// Takes three raw pointers and returns int, so no marshalling into managed types happens and an
/// implementation works with native addresses directly. An instance handed to native code must stay
/// referenced from managed code for as long as native code may call it, or the garbage collector
/// can reclaim the delegate.
/// </summary>
public delegate int CreateConversionChain( System.IntPtr source,  System.IntPtr target,  System.IntPtr conversionChain);
  }

  /// <summary>
  /// Base wrapper for native writers; it keeps the writer address itself while giving Signal an
  /// upcast address, so each level of the hierarchy holds the address for its own native type.
  /// </summary>
  public class SignalWriter : Signal {
  	  /// <summary>
  	  /// Private, so every subclass below declares its own field and each getCPtr returns the
  	  /// address of the level it was called for.
  	  /// </summary>
  	  private HandleRef swigCPtr;

	  /// <summary>
	  /// The base is built first from the upcast address, then this level records the original
	  /// cPtr; cMemoryOwn goes only to the base, and Dispose here reads the inherited swigCMemOwn.
	  /// </summary>
	  public SignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_SignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
	    // Passing this as the HandleRef wrapper keeps the managed object from being collected
	    // while a native call that receives the handle is still running.
	    swigCPtr = new HandleRef(this, cPtr);
	  }

	  /// <summary>
	  /// Static so it can accept null: a null writer becomes a zero handle, letting callers pass a
	  /// missing object to native code as a null pointer instead of throwing.
	  /// </summary>
	  public static HandleRef getCPtr(SignalWriter obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  /// <summary>
	  /// Same once-only release as the reader's, for the writer-level pointer. A subclass deletes
	  /// through its own pointer first and clears the flag, so when its base.Dispose reaches here
	  /// the native delete is skipped and only this handle is zeroed.
	  /// </summary>
	  protected override void Dispose(bool disposing) {
	    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Only reached when SignalWriter itself is the most derived owning level; from a
            // subclass the flag is already false.
            ModulePINVOKE.delete_SignalProperty_SignalWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called even when nothing was deleted here, so Signal still gets to zero its own handle.
        base.Dispose(disposing);
       }
   }

  /// <summary>
  /// Asks the native side for a fresh writer and claims ownership by passing true.
  /// </summary>
  public SignalWriter() : this(ModulePINVOKE.new_SignalProperty_SignalWriter(), true) {
    // A native creation failure throws here, after the handles have already been stored.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
  /// <summary>
  /// Writer subclass that adds its own static keys on top of SignalWriter; its pointer handling and
  /// Dispose repeat the layering, deleting with its own native function before handing on to
  /// SignalWriter.
  /// </summary>
  public class Matrox2110SignalWriter : SignalWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the address the native upcast returns for a writer while this level keeps
    /// cPtr, so each level stores the address of its own type.
    /// </summary>
    public Matrox2110SignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns this class's own address, not the writer-level one that SignalWriter.getCPtr would
    /// give for the same object.
    /// </summary>
    public static HandleRef getCPtr(Matrox2110SignalWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// As the most derived level, this is where an owning wrapper deletes the native object;
    /// base.Dispose then sees the flag cleared and only zeroes the remaining handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_Matrox2110SignalWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// These keys come from this class's own native getters, so a name shared with another writer,
    /// such as DroppedFrames or SdpPath, is a separate native call and need not be the same object.
    /// </summary>
    public static PropertyName DroppedFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_DroppedFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceInformation {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_DeviceInformation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InstanceId {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_InstanceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PtpDomainNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_PtpDomainNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceTime {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_ReferenceTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CurrentTime {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_CurrentTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MediaTimeOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_MediaTimeOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocalAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_LocalAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocalPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_LocalPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RemoteAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_RemoteAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RemotePort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_RemotePort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PayloadType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_PayloadType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeToLive {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_TimeToLive_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PacketTime {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_PacketTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SdpPath {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_SdpPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Ancillary {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_Ancillary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Streams {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_Streams_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Video {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_Video_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Audio {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalWriter_Audio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object at this derived type and owns it, so its Dispose deletes through
    /// this class's delete function.
    /// </summary>
    public Matrox2110SignalWriter() : this(ModulePINVOKE.new_SignalProperty_Matrox2110SignalWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MellanoxSignalWriter : SignalWriter {
    /// <summary>
    /// Derived-level native address, separate from the writer-level one SignalWriter keeps; getCPtr
    /// for this class returns this one.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Same construction order as the other writers: base from the upcast address first, then the
    /// derived address stored here.
    /// </summary>
    public MellanoxSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MellanoxSignalWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through this class's own native function while still owning, then clears the flag so
    /// neither SignalWriter nor Signal deletes the object again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_MellanoxSignalWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same fetch-and-wrap pattern; keys shared by name with the other writer (PayloadType,
    /// LocalPort, TimeToLive and others) are read through getters on this class.
    /// </summary>
    public static PropertyName DroppedFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_DroppedFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Username {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_Username_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SessionName {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SessionName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SessionInformation {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SessionInformation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SdpPath {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SdpPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PayloadType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_PayloadType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PacketTime {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_PacketTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeToLive {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_TimeToLive_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocalAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_LocalAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocalPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_LocalPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RemoteAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_RemoteAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RemotePort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_RemotePort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RedundantStreams {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_RedundantStreams_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Ancillary {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_Ancillary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SenderType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SenderType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdaptiveSchedulingFactor {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_AdaptiveSchedulingFactor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InternalThreadCore {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_InternalThreadCore_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SenderThreadCore {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_SenderThreadCore_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PtpClockIdentity {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_PtpClockIdentity_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PtpDomainNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_PtpDomainNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last key in the class; like the rest it returns null rather than throwing when the native
    /// side gives a zero pointer, so a caller must check for null before use.
    /// </summary>
    public static PropertyName ClockType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_ClockType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }


}

}
