/*
 * Wraps native container writers as managed classes nested in ContainerProperty, all derived from
 * ContainerWriter: MPEG-2 program, transport and video stream writers, plus MPEG-4, AVC and MOV
 * writers. Each class keeps a HandleRef to its native object. It gets that object either from a
 * native constructor, in which case it owns it, or from a pointer the caller supplies, and it
 * deletes the object in Dispose only when it owns it. Static PropertyName getters ask the native
 * library for a name object on every read and wrap it without taking ownership. After every native
 * call the code checks ModulePINVOKE.SWIGPendingException and rethrows any recorded native error,
 * so a failure surfaces as a managed exception at the call site. Nested enums supply integer
 * values for some options.
 */
namespace Obratia.Dib {
	using System;
	using System.Runtime.InteropServices;
	
	public partial class ContainerProperty : IDisposable {
    public partial class Mpeg2ProgramContainerWriter : Obratia.Dib.ContainerProperty.ContainerWriter {
      /// <summary>
      /// Returns the native handle used when this wrapper is passed into ModulePINVOKE calls. A
      /// null wrapper yields a HandleRef with no owner and a zero pointer, so the native side
      /// receives a null pointer instead of the managed code throwing.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.Mpeg2ProgramContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    
      /// <summary>
      /// Releases the native object at most once. The lock on this serializes Dispose calls from
      /// different threads, so two threads cannot both see a live handle and delete it twice.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          // A zero handle means this level already gave up its pointer, so the delete block is
          // skipped and a repeated Dispose does nothing at this level.
          if(swigCPtr.Handle != IntPtr.Zero) {
            // Only an owning wrapper deletes. A wrapper built with cMemoryOwn false just drops its
            // handle and leaves the native object alone.
            if (swigCMemOwn) {
              // Ownership is cleared before the delete call. If that call throws, a later Dispose
              // will not try to delete the same pointer again.
              swigCMemOwn = false;
              ModulePINVOKE.delete_ContainerProperty_Mpeg2ProgramContainerWriter(swigCPtr);
            }
            // A zeroed handle marks this wrapper as released, and getCPtr then returns a zero
            // pointer for it.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          // The base Dispose runs on every path, even when this level's handle was already zero,
          // so the ContainerWriter level always gets the chance to drop its own handle.
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Each read asks the native library for the name object and builds a new PropertyName
      /// wrapper around it. Every static PropertyName getter in this document follows the same
      /// three steps: fetch, wrap, check for a pending error.
      /// </summary>
      public static PropertyName ScrOffset {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_ScrOffset_get();
          // A zero pointer becomes null rather than a wrapper around nothing. The false flag marks
          // the wrapper as non-owning, so disposing it leaves the native name in place.
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          // Errors raised inside the native getter are parked in SWIGPendingException. Checking
          // right after the call rethrows them here, before the result reaches the caller.
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Same fetch, wrap and check steps as ScrOffset. The obsolete InitialPts getter on
      /// Mpeg2TransportContainerWriter carries a message naming PtsOffset.
      /// </summary>
      public static PropertyName PtsOffset {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_PtsOffset_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Same steps as PtsOffset. The obsolete PtsDtsOffset getter on Mpeg2TransportContainerWriter
      /// carries a message naming DtsOffset.
      /// </summary>
      public static PropertyName DtsOffset {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_DtsOffset_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Returns null when the native getter yields a zero pointer, so callers should test the
      /// result before using it as a key.
      /// </summary>
      public static PropertyName LpcmTransport {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_LpcmTransport_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// The lowercase first letter is part of the member name and must be spelled exactly this way
      /// by callers.
      /// </summary>
      public static PropertyName iTunesCompatible {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_iTunesCompatible_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Creates a new native writer and chains to the two-argument constructor with ownership
      /// true, so this wrapper must delete the object in Dispose.
      /// </summary>
      public Mpeg2ProgramContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2ProgramContainerWriter(), true) {
        // A native construction error is thrown here, after the chained constructor has already
        // run and stored the pointer.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    
    }
	
    /// <summary>
    /// Transport stream writer with one option name of its own, two obsolete names and a pacing
    /// enum.
    /// </summary>
    public class Mpeg2TransportContainerWriter : Obratia.Dib.ContainerProperty.ContainerWriter {
      /// <summary>
      /// This object's pointer as the derived native type. Dispose uses it to delete through the
      /// transport-specific entry point, and getCPtr returns it.
      /// </summary>
      private HandleRef swigCPtr;
    
      /// <summary>
      /// The base receives the pointer converted by SWIGUpcast to its ContainerWriter view, while
      /// this class keeps the unconverted cPtr. The two values may differ, so each level must use
      /// its own handle. The swigCMemOwn flag that Dispose reads lives in the base and is set from
      /// cMemoryOwn here.
      /// </summary>
      public Mpeg2TransportContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// A null argument gives a zero pointer, as in the other getCPtr methods.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.Mpeg2TransportContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    
      /// <summary>
      /// Same once-only release under lock as Mpeg2ProgramContainerWriter, but the delete goes
      /// through the transport-stream entry point.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // Clearing the shared flag before the delete means that any later swigCMemOwn check
              // down the base chain sees false.
              swigCMemOwn = false;
              ModulePINVOKE.delete_ContainerProperty_Mpeg2TransportContainerWriter(swigCPtr);
            }
            // The handle is zeroed whether or not this wrapper owned the object.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          // The base class is reached even after the handle is gone, so its own handle is handled
          // there.
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Fetches the pacing option name. The PaceModeType enum below shares the name and lists the
      /// integer choices.
      /// </summary>
      public static PropertyName PaceMode {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerWriter_PaceMode_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Using this getter triggers an obsolete warning whose message names PtsOffset. The getter
      /// still calls its own native entry point, separate from the one PtsOffset uses.
      /// </summary>
      [System.Obsolete("Replaced by PtsOffset")]
      public static PropertyName InitialPts {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerWriter_InitialPts_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Obsolete, with a message naming DtsOffset. It still reads its own native name through the
      /// same fetch, wrap and check steps.
      /// </summary>
      [System.Obsolete("Replaced by DtsOffset")]
      public static PropertyName PtsDtsOffset {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerWriter_PtsDtsOffset_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Owning constructor: the native object it creates is deleted when this wrapper is disposed.
      /// </summary>
      public Mpeg2TransportContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2TransportContainerWriter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    
      /// <summary>
      /// Plain sequential values 0, 1 and 2, not bit flags. Because None is 0,
      /// default(PaceModeType) and an uninitialized field both read as None.
      /// </summary>
      public enum PaceModeType {
        None = 0,
        Accurate = 1,
        Efficient = 2
    }
    }
	
    /// <summary>
    /// MPEG-2 video writer that declares no option names of its own. It only adds construction,
    /// handle access and disposal on top of ContainerWriter.
    /// </summary>
    public class Mpeg2VideoContainerWriter : Obratia.Dib.ContainerProperty.ContainerWriter {
      /// <summary>
      /// Derived-type native pointer, kept separately from the upcast one held by ContainerWriter.
      /// </summary>
      private HandleRef swigCPtr;
    
      /// <summary>
      /// Hands ContainerWriter the upcast pointer and keeps the original. When cMemoryOwn is false,
      /// Dispose never deletes the native object.
      /// </summary>
      public Mpeg2VideoContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2VideoContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// A null argument gives a zero pointer.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.Mpeg2VideoContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    
      /// <summary>
      /// Deletes through the video-writer entry point only while the handle is live and owned, then
      /// always calls the base.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_ContainerProperty_Mpeg2VideoContainerWriter(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Owning constructor, followed by the pending-error check.
      /// </summary>
      public Mpeg2VideoContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2VideoContainerWriter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    
    }
	
    /// <summary>
    /// AVC writer with the same shape as the video writer: its own handle, an upcast pointer handed
    /// to the base, and disposal only.
    /// </summary>
    public class Mpeg4AvcContainerWriter : Obratia.Dib.ContainerProperty.ContainerWriter {
      /// <summary>
      /// Pointer as the AVC writer type, used for the delete in Dispose.
      /// </summary>
      private HandleRef swigCPtr;
    
      /// <summary>
      /// The upcast pointer goes to ContainerWriter, and the original is stored here.
      /// </summary>
      public Mpeg4AvcContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg4AvcContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// A null argument gives a zero pointer.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.Mpeg4AvcContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    
      /// <summary>
      /// Same guarded release as the other writers, through the AVC delete entry point.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_ContainerProperty_Mpeg4AvcContainerWriter(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Creates and owns a native AVC writer.
      /// </summary>
      public Mpeg4AvcContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg4AvcContainerWriter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    
    }
	
    /// <summary>
    /// MPEG-4 writer that also implements MovMetadataSwigInterface and serves as the base of
    /// MovContainerWriter. Through that chain a MovContainerWriter carries three handles: its own,
    /// this class's upcast one, and ContainerWriter's.
    /// </summary>
    public class Mpeg4ContainerWriter : Obratia.Dib.ContainerProperty.ContainerWriter, MovMetadataSwigInterface {
      /// <summary>
      /// For a plain Mpeg4ContainerWriter this is the native object itself. For a
      /// MovContainerWriter it holds the pointer after the MOV-to-MPEG-4 upcast.
      /// </summary>
      private HandleRef swigCPtr;
    
      /// <summary>
      /// A second SWIGUpcast converts the pointer to the ContainerWriter view for the base, while
      /// this level stores the pointer it was given.
      /// </summary>
      public Mpeg4ContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// Because getCPtr is static, its result depends on the declared class used to call it. On a
      /// MovContainerWriter it returns this level's upcast pointer, not the MOV-level one.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.Mpeg4ContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    
      /// <summary>
      /// Deletes through the MPEG-4 entry point if the handle is live and owned. Clearing
      /// swigCMemOwn first keeps every later check in the base chain from deleting again.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_ContainerProperty_Mpeg4ContainerWriter(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Hidden from editor completion. It is reached only through the MovMetadataSwigInterface
      /// interface, because it is an explicit implementation.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      HandleRef MovMetadataSwigInterface.GetInterfaceCPtr() {
        // A native call maps this object's derived pointer to its MovMetadataSwigInterface view.
        // Naming this as the HandleRef owner keeps the wrapper reachable while the handle is
        // passed to native code.
        return new HandleRef(this, ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_MovMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
      }

      /// <summary>
      /// UserData, Tag and Value are three separate native names fetched by the same fetch, wrap
      /// and check steps. Each returns null if the native getter gives a zero pointer.
      /// </summary>
      public static PropertyName UserData {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_UserData_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Tag {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Tag_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Value {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Value_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// FastStart, MoovRate, FreeSize, MdatAlignment and MdatExtendedSize each read their own
      /// native name. Every read allocates a new non-owning wrapper.
      /// </summary>
      public static PropertyName FastStart {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_FastStart_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName MoovRate {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_MoovRate_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName FreeSize {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_FreeSize_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName MdatAlignment {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_MdatAlignment_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName MdatExtendedSize {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_MdatExtendedSize_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// SuppressEditList and TrimAudio follow the same steps and throw any pending native error
      /// before returning.
      /// </summary>
      public static PropertyName SuppressEditList {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_SuppressEditList_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName TrimAudio {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_TrimAudio_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// AncillaryDataType, PrecisionWidth and PrecisionHeight are independent names, with one
      /// native entry point each.
      /// </summary>
      public static PropertyName AncillaryDataType {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_AncillaryDataType_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName PrecisionWidth {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_PrecisionWidth_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName PrecisionHeight {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_PrecisionHeight_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// AllowAnnexB, SuppressBitRate and CompressorName repeat the pattern, and a zero native
      /// pointer yields null.
      /// </summary>
      public static PropertyName AllowAnnexB {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_AllowAnnexB_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName SuppressBitRate {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_SuppressBitRate_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName CompressorName {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_CompressorName_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Fetches the reference-movie option name. The ReferenceMovieAliasType enum below shares the
      /// name and lists its integer choices.
      /// </summary>
      public static PropertyName ReferenceMovieAlias {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_ReferenceMovieAlias_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// TimeCodeDropFrame, TimeCodeMode and TimeCodeSource are three separate names.
      /// TimeCodeModeType, declared below, shares the mode name.
      /// </summary>
      public static PropertyName TimeCodeDropFrame {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_TimeCodeDropFrame_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName TimeCodeMode {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_TimeCodeMode_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName TimeCodeSource {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_TimeCodeSource_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Fetches the color option name. ColorParameterType below shares the name and supplies its
      /// two integer values.
      /// </summary>
      public static PropertyName ColorParameter {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_ColorParameter_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Album through UserRating are descriptive metadata names. Each getter calls its own native
      /// entry point and wraps the result without ownership.
      /// </summary>
      public static PropertyName Album {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Album_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Artist {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Artist_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Artwork {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Artwork_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Author {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Author_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Named Comment like the other metadata getters. It fetches its own native name.
      /// </summary>
      public static PropertyName Comment {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Comment_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Copyright {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Copyright_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// CreationDate follows the same steps as the other metadata names and returns null on a zero
      /// pointer.
      /// </summary>
      public static PropertyName CreationDate {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_CreationDate_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Description {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Description_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Director {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Director_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Title {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Title_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Genre {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Genre_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Information {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Information_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Keywords {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Keywords_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Location {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Location_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Make {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Make_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Model {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Model_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Producer {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Producer_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Publisher {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Publisher_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName Software {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Software_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Year, UserCollection and UserRating close the metadata list with the same fetch, wrap and
      /// check steps.
      /// </summary>
      public static PropertyName Year {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_Year_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName UserCollection {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_UserCollection_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      public static PropertyName UserRating {
        get {
          IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerWriter_UserRating_get();
          PropertyName ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
        } 
      }
    
      /// <summary>
      /// Creates and owns a native MPEG-4 writer, then throws any error recorded during
      /// construction.
      /// </summary>
      public Mpeg4ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg4ContainerWriter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    
      /// <summary>
      /// The two values are large, non-sequential constants that fit in the default int underlying
      /// type. Pass them exactly as declared rather than computing or iterating over them.
      /// </summary>
      public enum ColorParameterType {
        VideoParameterType = 1852009571,
        ExtendedVideoParameterType = 1852009592
    }
    
      /// <summary>
      /// Sequential values 0 to 3, so default(ReferenceMovieAliasType) is SelfContained.
      /// </summary>
      public enum ReferenceMovieAliasType {
        SelfContained = 0,
        Url = 1,
        Apple = 2,
        Omneon = 3
    }
    
      /// <summary>
      /// Each value is a distinct single bit (1, 2, 4, 8, 64, 128), so values can be ORed:
      /// TimeCodeTrackPresent | TimeCodeTrackEnabled gives 3. Without FlagsAttribute, ToString on
      /// that combination prints "3" rather than the member names.
      /// </summary>
      public enum TimeCodeModeType {
        TimeCodeTrackPresent = 1,
        TimeCodeTrackEnabled = 2,
        TimeCodeTrackVisible = 4,
        TimeCodeTrackLast = 8,
        VideoTrackRef = 64,
        StaticTimeCode = 128
    }
    }
	
    public partial class MovContainerWriter : Obratia.Dib.ContainerProperty.Mpeg4ContainerWriter {
      /// <summary>
      /// Pointer as the MOV writer type. It is the value this class's getCPtr returns.
      /// </summary>
      private HandleRef swigCPtr;
    
      /// <summary>
      /// The pointer is upcast twice: to the MPEG-4 view for Mpeg4ContainerWriter, which then
      /// upcasts it again to ContainerWriter. cMemoryOwn travels down to the shared ownership flag.
      /// </summary>
      public MovContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MovContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// Returns the MOV-level pointer. Use this overload, not Mpeg4ContainerWriter.getCPtr, when a
      /// native call expects the MOV writer type, since the base overload returns the upcast
      /// pointer.
      /// </summary>
      public static HandleRef getCPtr(Obratia.Dib.ContainerProperty.MovContainerWriter obj) {
        if (obj != null) return obj.swigCPtr;
        else return new HandleRef(null, IntPtr.Zero);
      }
    }
	
  }
}
