/*
 * Wraps a native sample-to-chunk box and its nested entry records for managed callers. Box queries
 * and edits pass `swigCPtr` to one `ModulePINVOKE` function each and rethrow a pending native
 * exception after the call. `GetEntry` returns an `Entry` wrapper that owns its native pointer.
 * Through the properties `chunk`, `count` and `description`, that wrapper reads and writes fields
 * of that native entry. Both classes free native memory at most once, by clearing ownership before
 * the delete call and zeroing the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

    /// <summary>
    /// Keeps the derived native pointer here and hands the upcast pointer to `CMpeg4FullBox`.
    /// </summary>
    public class CMpeg4SampleToChunk : CMpeg4FullBox {
        private HandleRef swigCPtr;

        /// <summary>
        /// The unconverted `cPtr` is kept for the calls in this class, while
        /// `CMpeg4SampleToChunk_SWIGUpcast` supplies the base-class pointer.
        /// </summary>
        public CMpeg4SampleToChunk(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SampleToChunk_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(CMpeg4SampleToChunk obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Locked so that concurrent disposal deletes the native box once; base cleanup runs inside
        /// the same lock after the local handle is zeroed.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_CMpeg4SampleToChunk(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }

          /// <summary>
          /// Receives the reference by `ref`, but its empty body leaves the caller's variable
          /// unchanged.
          /// </summary>
          public static void AutoUpcast( ref CMpeg4SampleToChunk dibObject )
          {
          }

          /// <summary>
          /// `null` gives `null`. Otherwise `Acquire` runs on the source, and a new owning wrapper
          /// is built over its interface pointer.
          /// </summary>
          public static CMpeg4SampleToChunk Upcast( CObject dibObject )
          {
	          if( dibObject == null )
	          {
		          return null ;
	          }
	          dibObject.Acquire();
	          CMpeg4SampleToChunk derivedObject = new CMpeg4SampleToChunk( dibObject.GetInterfaceCPtr().Handle, true ) ;
	          AutoUpcast( ref derivedObject ) ;
	          return derivedObject ;
          }



          public object DebugProperties
	          { 
		          get 
		          {
			          return Module.DebugProperties.Create(this);
		          }
          }


        /// <summary>
        /// Both constructors chain to the owning pointer constructor, then check for a native
        /// exception raised during construction.
        /// </summary>
        public CMpeg4SampleToChunk() : this(ModulePINVOKE.new_CMpeg4SampleToChunk__SWIG_0(), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public CMpeg4SampleToChunk(long position, uint size) : this(ModulePINVOKE.new_CMpeg4SampleToChunk__SWIG_1(position, size), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// `first` is set by the native call through the out parameter alongside the returned chunk
        /// index.
        /// </summary>
        public uint GetChunkIndex(long sample, out long first) {
          uint ret = ModulePINVOKE.CMpeg4SampleToChunk_GetChunkIndex__SWIG_0(swigCPtr, sample, out first);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Adds a third out value, `count`, which the native overload `__SWIG_1` fills in along
        /// with `first`.
        /// </summary>
        public uint GetChunkIndex(long sample, out long first, out long count) {
          uint ret = ModulePINVOKE.CMpeg4SampleToChunk_GetChunkIndex__SWIG_1(swigCPtr, sample, out first, out count);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetSampleDescriptionIndex(long sample) {
          uint ret = ModulePINVOKE.CMpeg4SampleToChunk_GetSampleDescriptionIndex(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetNextDiscontiguousSample(long sample) {
          long ret = ModulePINVOKE.CMpeg4SampleToChunk_GetNextDiscontiguousSample(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// The three values are passed unchanged to native code, and the resulting native `Result`
        /// is owned by the returned wrapper.
        /// </summary>
        public Result AddSamples(uint count, uint chunk, uint description) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleToChunk_AddSamples(swigCPtr, count, chunk, description), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Returns an owned `Result` from the native removal call that starts at `sample`.
        /// </summary>
        public Result RemoveSamples(long sample) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleToChunk_RemoveSamples(swigCPtr, sample), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetEntryCount() {
          uint ret = ModulePINVOKE.CMpeg4SampleToChunk_GetEntryCount(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// No zero-pointer check is made here, unlike the box getters in the sample table, so a
        /// wrapper is always returned. It owns the pointer, and its `Dispose` calls
        /// `delete_CMpeg4SampleToChunk_Entry` on that pointer.
        /// </summary>
        public CMpeg4SampleToChunk.Entry GetEntry(uint index) {
          CMpeg4SampleToChunk.Entry ret = new CMpeg4SampleToChunk.Entry(ModulePINVOKE.CMpeg4SampleToChunk_GetEntry(swigCPtr, index), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Overrides the base box versions so that size, read and write go to the sample-to-chunk
        /// native functions.
        /// </summary>
        public override uint GetSize() {
          uint ret = ModulePINVOKE.CMpeg4SampleToChunk_GetSize(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleToChunk_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleToChunk_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Read once from native code at class initialisation.
        /// </summary>
        public static readonly uint Type = ModulePINVOKE.CMpeg4SampleToChunk_Type_get();
        /// <summary>
        /// Unlike the box classes, this type has no base wrapper, so it carries its own ownership
        /// flag, finalizer and `IDisposable` logic.
        /// </summary>
        public class Entry : global::System.IDisposable {
          private HandleRef swigCPtr;
          /// <summary>
          /// True when this wrapper must delete the native entry; set from the constructor and
          /// cleared on first disposal.
          /// </summary>
          protected bool swigCMemOwn;

          public Entry(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
          }

          public static HandleRef getCPtr(CMpeg4SampleToChunk.Entry obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
          }

          /// <summary>
          /// The finalizer runs with `disposing` false, so an entry that was never disposed still
          /// has its native memory freed when collected.
          /// </summary>
          ~Entry() {
            Dispose(false);
          }

          /// <summary>
          /// After an explicit dispose the finalizer is suppressed, because the native entry is
          /// already released.
          /// </summary>
          public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
          }

          /// <summary>
          /// Locks the instance, then deletes only when the handle is non-zero and owned. The
          /// handle is always zeroed afterwards, so repeat calls do nothing.
          /// </summary>
          protected virtual void Dispose(bool disposing) {
            lock(this) {
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CMpeg4SampleToChunk_Entry(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            }
          }

          /// <summary>
          /// Every get and set goes straight to the native field, so the values are never cached on
          /// the managed side.
          /// </summary>
          public uint chunk {
            set {
              ModulePINVOKE.CMpeg4SampleToChunk_Entry_chunk_set(swigCPtr, value);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
              uint ret = ModulePINVOKE.CMpeg4SampleToChunk_Entry_chunk_get(swigCPtr);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
              return ret;
            } 
          }

          public uint count {
            set {
              ModulePINVOKE.CMpeg4SampleToChunk_Entry_count_set(swigCPtr, value);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
              uint ret = ModulePINVOKE.CMpeg4SampleToChunk_Entry_count_get(swigCPtr);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
              return ret;
            } 
          }

          public uint description {
            set {
              ModulePINVOKE.CMpeg4SampleToChunk_Entry_description_set(swigCPtr, value);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
              uint ret = ModulePINVOKE.CMpeg4SampleToChunk_Entry_description_get(swigCPtr);
              if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
              return ret;
            } 
          }

          /// <summary>
          /// Creates a new native entry owned by this wrapper and throws any exception raised
          /// during native construction.
          /// </summary>
          public Entry() : this(ModulePINVOKE.new_CMpeg4SampleToChunk_Entry(), true) {
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          }

        }

    }
}
