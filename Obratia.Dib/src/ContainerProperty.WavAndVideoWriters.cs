/*
 * Wraps native container-writer objects in managed classes, each pairing a ContainerWriter base
 * with its own handle to the same native object seen as the derived type. The WAV writer also
 * exposes a set of static PropertyName keys read from native code. Every class follows one
 * lifecycle: the pointer constructor hands an upcast pointer to the base and keeps the original in
 * swigCPtr, and the parameterless constructor asks ModulePINVOKE for a new native object, claims
 * ownership and rethrows any exception the native call left pending. Dispose deletes the native
 * object through the class's own delete entry point and then hands off to the base. The swigCPtr
 * field and the ownership flag swigCMemOwn are the shared state, and Dispose changes both only
 * while holding a lock on the wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : global::System.IDisposable
{
  //! Base class for container writers with additional options specific to video containers
  public partial class VideoContainerWriter : ContainerWriter {
    /// <summary>
    /// Holds the pointer as the derived type. The base constructor receives only the upcast form,
    /// so for the same native object the two handles may differ in value.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native object: ModulePINVOKE converts cPtr to the ContainerWriter view for
    /// the base, and cMemoryOwn decides whether Dispose will delete the native object. Pass false
    /// when the pointer belongs to something else.
    /// </summary>
    public VideoContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_VideoContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while the
      // handle is being passed to native calls.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      // Locking on the wrapper stops two concurrent Dispose calls from both seeing the owned flag
      // and deleting the native object twice.
      lock(this) {
        // A zero handle means the native part was already released, so only the base cleanup runs.
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so a later Dispose will not delete again
            // even if this delete throws. By the time base.Dispose runs, the flag already reads
            // false.
            swigCMemOwn = false;
            // Deletes through the derived type's own entry point, not through the base view.
            ModulePINVOKE.delete_ContainerProperty_VideoContainerWriter(swigCPtr);
          }
          // Zeroing the handle makes later Dispose calls skip the native part. A non-owning
          // wrapper also reaches this step and simply forgets the pointer.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs on every call, inside the same lock, whether or not this level deleted anything.
        base.Dispose(disposing);
      }
    }
    /// <summary>
    /// Creates a fresh native object and passes true, so this wrapper owns it and Dispose will
    /// delete it.
    /// </summary>
    public VideoContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_VideoContainerWriter(), true) {
      // Native failures arrive as a pending exception rather than a return value. Checking right
      // after creation turns that into a managed throw before the object is used.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Besides the ContainerWriter view, this writer can present the same native object through the
  /// WavMetadata and CartMetadata interfaces, each resolved to its own native pointer on demand.
  /// </summary>
  public class WavContainerWriter : ContainerWriter, WavMetadataSwigInterface, CartMetadataSwigInterface {
    /// <summary>
    /// Pointer to the native object as a WavContainerWriter, read by the delete call and by both
    /// interface lookups below.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base gets the ContainerWriter upcast, while swigCPtr keeps cPtr unchanged. With
    /// cMemoryOwn false, deletion is left to whoever owns cPtr.
    /// </summary>
    public WavContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_WavContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static, so callers can hand a possibly null wrapper to native functions. Null yields a
    /// HandleRef with a zero handle; otherwise it returns the stored derived pointer. After Dispose
    /// the stored handle is also zero, so native code sees a disposed wrapper and null alike.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(WavContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      // Same guarded release as the video writer: lock, delete only when owned, zero the handle,
      // then always call the base.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Uses the WAV-specific delete, so the native object is destroyed as this type.
            ModulePINVOKE.delete_ContainerProperty_WavContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

	/// <exclude/>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef WavMetadataSwigInterface.GetInterfaceCPtr() {
      // Converts the derived handle into the pointer native code uses for the WavMetadata
      // interface. Because the result may differ from swigCPtr, pass this value wherever that
      // interface is expected.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_WavContainerWriter_WavMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

	/// <exclude/>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef CartMetadataSwigInterface.GetInterfaceCPtr() {
      // Same conversion for the CartMetadata interface. Each call asks native code again rather
      // than caching the result.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_WavContainerWriter_CartMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Reads a static native property name. A zero pointer becomes null; anything else is wrapped
    /// with ownership false, so the wrapper is not marked as owner of the native name. The
    /// pending-exception check comes after wrapping, so on a native failure the new wrapper is
    /// dropped and the exception is thrown instead.
    /// </summary>
    public static PropertyName ForceRf64 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_ForceRf64_get();
        // Callers must handle null, because any getter here yields null whenever native code
        // returns a zero pointer.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        // Reached only when no native exception is pending.
        return ret;
      } 
    }
    
    /// <summary>
    /// Each read crosses into native code and builds a new wrapper, so two non-null reads give two
    /// distinct objects. Keep the value in a local if it is used repeatedly.
    /// </summary>
    public static PropertyName ExtensibleFormat {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_ExtensibleFormat_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// None of these static properties has a setter; the names come from native code and are only
    /// read here.
    /// </summary>
    public static PropertyName IncludeBroadcastExtension {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_IncludeBroadcastExtension_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName IncludeCartExtension {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_IncludeCartExtension_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like every name getter in this class, this one is static and touches no instance state, so
    /// it can be read without constructing or disposing a WavContainerWriter.
    /// </summary>
    public static PropertyName Description {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Description_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Originator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Originator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OriginatorReference {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_OriginatorReference_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OriginationDate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_OriginationDate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OriginationTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_OriginationTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The only check on what native code returns is the zero-pointer test; the name's contents are
    /// not inspected here.
    /// </summary>
    public static PropertyName Umid {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Umid_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName CodingHistory {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_CodingHistory_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TimeReference {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_TimeReference_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same four steps as ForceRf64: native get, zero check, non-owning wrap, pending-exception
    /// check.
    /// </summary>
    public static PropertyName Title {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Title_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Artist {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Artist_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName CutId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_CutId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ClientId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_ClientId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Category {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Category_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Classification {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Classification_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OutCue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_OutCue_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// StartDate, StartTime, EndDate and EndTime are separate static names, each with its own
    /// native getter.
    /// </summary>
    public static PropertyName StartDate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_StartDate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName StartTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_StartTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EndDate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_EndDate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EndTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_EndTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ProducerAppId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_ProducerAppId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ProducerAppVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_ProducerAppVersion_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName UserText {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_UserText_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LevelReference {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_LevelReference_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName PostTimers {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_PostTimers_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Usage {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Usage_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Inside this class, an unqualified Value refers to this static PropertyName.
    /// </summary>
    public static PropertyName Value {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Value_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Url {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_Url_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last of the static names. A new one would repeat the same four steps with its own native
    /// getter.
    /// </summary>
    public static PropertyName TagText {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerWriter_TagText_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native WAV writer; the pointer overload is for wrapping one that
    /// already exists.
    /// </summary>
    public WavContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_WavContainerWriter(), true) {
      // Thrown before the caller receives the object, so a failed creation never reaches user
      // code.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Its only members are the wrapper plumbing; any other behaviour it has is inherited from
  /// ContainerWriter.
  /// </summary>
  public class WebVttContainerWriter : ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Base receives the WebVtt-to-ContainerWriter upcast, and swigCPtr keeps the original pointer
    /// for the delete call.
    /// </summary>
    public WebVttContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_WebVttContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle, so native functions that accept an optional writer can be passed
    /// null through this helper.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(WebVttContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      // Lock first, so the owned check and the flag reset happen as one step.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // The WebVtt delete is used only when this wrapper owns the object; otherwise the
            // pointer is just dropped.
            ModulePINVOKE.delete_ContainerProperty_WebVttContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passing true makes this wrapper responsible for deleting the new native object.
    /// </summary>
    public WebVttContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_WebVttContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  //! Container for user-defined properties written as xml
  public class XmlPropertyContainerWriter : ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Keeps both views of the pointer: the upcast one for the base and cPtr for calls specific to
    /// this type.
    /// </summary>
    public XmlPropertyContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_XmlPropertyContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the derived handle, or a zero handle for null.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(XmlPropertyContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      // Every Dispose call ends in base.Dispose, including repeat calls that find the handle
      // already zero.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Ownership is given up before the delete, so a retry after a failed delete does not
            // call it a second time.
            ModulePINVOKE.delete_ContainerProperty_XmlPropertyContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Native creation errors surface on the next line, not as a null or zero handle.
    /// </summary>
    public XmlPropertyContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_XmlPropertyContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Derives directly from ContainerWriter, so VideoContainerWriter members are not available on
  /// it.
  /// </summary>
  public class Y4mContainerWriter : ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast is taken once at construction; later changes to swigCPtr do not touch the base's
    /// copy.
    /// </summary>
    public Y4mContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Y4mContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Zero handle for null, stored handle otherwise; after disposal the stored handle is zero as
    /// well.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(Y4mContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Destroys the native object as a Y4mContainerWriter while the lock is held.
            ModulePINVOKE.delete_ContainerProperty_Y4mContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owns the native object it creates, so it must be disposed to release it.
    /// </summary>
    public Y4mContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Y4mContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Also derives directly from ContainerWriter rather than from VideoContainerWriter.
  /// </summary>
  public class YuvContainerWriter : ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// A wrapper built with cMemoryOwn false never calls the YUV delete, however often it is
    /// disposed.
    /// </summary>
    public YuvContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_YuvContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets native calls receive a null YUV writer as a zero handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(YuvContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <exclude/>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Runs at most once per wrapper, because the owned flag is cleared just before it.
            ModulePINVOKE.delete_ContainerProperty_YuvContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a native YUV writer and marks this wrapper as its owner.
    /// </summary>
    public YuvContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_YuvContainerWriter(), true) {
      // Turns a failure left pending by the native constructor into a managed exception.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}

}
