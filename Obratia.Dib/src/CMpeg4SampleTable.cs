/*
 * Wraps a native sample-table box object so managed code can query and edit its per-sample data
 * through the `ModulePINVOKE` entry points. Each member passes the native handle `swigCPtr` plus
 * its arguments to one native function. After the call it checks
 * `ModulePINVOKE.SWIGPendingException` and rethrows any error the native side recorded. Pointer
 * results are wrapped in new managed objects that own their native memory, and a zero pointer
 * becomes `null`. The wrapper keeps its own pointer beside the base-class pointer, and `Dispose`
 * releases the native object once and clears both handles.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

    /// <summary>
    /// Holds two views of one native object: the derived pointer in `swigCPtr` for sample-table
    /// calls, and the upcast pointer passed to `CMpeg4Box` for the inherited box calls.
    /// </summary>
    public class CMpeg4SampleTable : CMpeg4Box {
        /// <summary>
        /// Native pointer of this object as a sample table; it is zero after `Dispose`, and every
        /// native call below passes it.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// `CMpeg4SampleTable_SWIGUpcast` converts `cPtr` to the base-class pointer for
        /// `CMpeg4Box`, while the unconverted `cPtr` is kept here; with `cMemoryOwn` true,
        /// `Dispose` later deletes the native object.
        /// </summary>
        public CMpeg4SampleTable(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SampleTable_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives a null wrapper as a zero pointer, so callers that pass `null` send a null pointer
        /// to native code and do not throw a managed exception.
        /// </summary>
        public static HandleRef getCPtr(CMpeg4SampleTable obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs under a lock on the instance, so two threads disposing together cannot both delete
        /// the native object.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                // Clearing ownership before the delete makes any later `Dispose` skip the native
                // delete, even if the handle reset below never ran.
                swigCMemOwn = false;
                ModulePINVOKE.delete_CMpeg4SampleTable(swigCPtr);
              }
              // The zeroed handle makes the outer check fail on repeat calls, so only the base
              // class's own cleanup runs again.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // Called inside the lock and after this class's cleanup, so the base releases its
            // upcast pointer only after the derived pointer is cleared.
            base.Dispose(disposing);
          }
        }

          /// <summary>
          /// Takes the wrapper by reference, so a caller's variable could be replaced with another
          /// wrapper; with this empty body the reference comes back unchanged.
          /// </summary>
          public static void AutoUpcast( ref CMpeg4SampleTable dibObject )
          {
          }

          /// <summary>
          /// Builds a sample-table wrapper over the native interface pointer of any `CObject`;
          /// `null` in gives `null` out.
          /// </summary>
          public static CMpeg4SampleTable Upcast( CObject dibObject )
          {
	          if( dibObject == null )
	          {
		          return null ;
	          }
	          // `Acquire` is called on the source before the new owning wrapper is created over
	          // the same native interface pointer. The new wrapper's `Dispose` will later call
	          // `delete_CMpeg4SampleTable` on that pointer.
	          dibObject.Acquire();
	          CMpeg4SampleTable derivedObject = new CMpeg4SampleTable( dibObject.GetInterfaceCPtr().Handle, true ) ;
	          AutoUpcast( ref derivedObject ) ;
	          return derivedObject ;
          }



          /// <summary>
          /// Builds a new object from `Module.DebugProperties.Create` on every read; nothing is
          /// cached.
          /// </summary>
          public object DebugProperties
	          { 
		          get 
		          {
			          return Module.DebugProperties.Create(this);
		          }
          }


        /// <summary>
        /// Chains to the pointer constructor with ownership set, so the managed object already
        /// exists when a pending native exception is thrown here.
        /// </summary>
        public CMpeg4SampleTable(CMpeg4Media media) : this(ModulePINVOKE.new_CMpeg4SampleTable__SWIG_0(CMpeg4Media.getCPtr(media)), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Same as the media-only constructor, but also passes `position` and `size` to the second
        /// native constructor overload.
        /// </summary>
        public CMpeg4SampleTable(CMpeg4Media media, long position, uint size) : this(ModulePINVOKE.new_CMpeg4SampleTable__SWIG_1(CMpeg4Media.getCPtr(media), position, size), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public uint GetMediaType() {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetMediaType(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetSampleCount() {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleCount(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// The native result is wrapped with ownership, so the returned `Result` is responsible for
        /// freeing it.
        /// </summary>
        public Result SetSampleCount(long sample) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_SetSampleCount(swigCPtr, sample), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public int GetSampleDescriptionCount() {
          int ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDescriptionCount(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// `index` is passed unchanged to native code, and a zero pointer from it gives `null`. A
        /// non-zero pointer is wrapped with ownership and then passed through
        /// `CMpeg4SampleDescription.AutoUpcast`.
        /// </summary>
        public CMpeg4SampleDescription GetSampleDescription(uint index) {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetSampleDescription(swigCPtr, index);
          CMpeg4SampleDescription ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleDescription(cPtr, true);
          CMpeg4SampleDescription.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// The no-argument overload and the per-sample overload below call two different native
        /// functions, `__SWIG_0` and `__SWIG_1`.
        /// </summary>
        public uint GetSampleDuration() {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDuration__SWIG_0(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetSampleDuration(long sample) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDuration__SWIG_1(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetSampleTime(long sample) {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleTime(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public int GetSampleDisplayOffset(long sample) {
          int ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDisplayOffset(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public bool GetSyncSample(long sample) {
          bool ret = ModulePINVOKE.CMpeg4SampleTable_GetSyncSample(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// `authoritative` is filled by the native call through the out parameter, together with
        /// the returned flag byte.
        /// </summary>
        public byte GetSampleDependencyFlags(long sample, out bool authoritative) {
          byte ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDependencyFlags(swigCPtr, sample, out authoritative);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// The no-argument overload returns a `long`, while the per-sample overload below returns a
        /// `uint`, because each has its own native entry point and return type.
        /// </summary>
        public long GetSampleSize() {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleSize__SWIG_0(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetSampleSize(long sample) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleSize__SWIG_1(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetSoundSampleSize(long sample) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSoundSampleSize(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetSampleOffset(long sample) {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleOffset(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetSampleDescriptionIndex(long sample) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleDescriptionIndex(swigCPtr, sample);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetNextDiscontiguousSample(long start) {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetNextDiscontiguousSample(swigCPtr, start);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetSampleForTime(long time) {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleForTime(swigCPtr, time);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetSampleForDisplayTime(long time) {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetSampleForDisplayTime(swigCPtr, time);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public long GetDuration() {
          long ret = ModulePINVOKE.CMpeg4SampleTable_GetDuration(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public Result SetDuration(long time) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_SetDuration(swigCPtr, time), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// `scale` is passed unchanged to native code; the bit rate is computed there.
        /// </summary>
        public uint GetAverageBitRate(uint scale) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetAverageBitRate(swigCPtr, scale);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public uint GetMaximumBitRate(uint scale) {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetMaximumBitRate(swigCPtr, scale);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// A `null` entry reaches native code as a zero pointer through `getCPtr`.
        /// </summary>
        public Result AddSampleDescription(CMpeg4SampleDescription entry) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_AddSampleDescription(swigCPtr, CMpeg4SampleDescription.getCPtr(entry)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public Result AddSampleDependencyTable() {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_AddSampleDependencyTable(swigCPtr), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// All seven arguments go to native code in the order given: count, offset, size, duration,
        /// display, flags, description.
        /// </summary>
        public Result AddSampleReferences(uint count, ulong offset, uint size, uint duration, int display, byte flags, int description) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_AddSampleReferences(swigCPtr, count, offset, size, duration, display, flags, description), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public Result AdjustChunkOffsets(long offset) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_AdjustChunkOffsets(swigCPtr, offset), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Returns the native `int` as is; unlike the editing methods above, no `Result` wrapper is
        /// made.
        /// </summary>
        public int AdjustToUnsignedCompositionOffsets() {
          int ret = ModulePINVOKE.CMpeg4SampleTable_AdjustToUnsignedCompositionOffsets(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public int AdjustToSignedCompositionOffsets() {
          int ret = ModulePINVOKE.CMpeg4SampleTable_AdjustToSignedCompositionOffsets(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Each child-box getter turns a zero pointer into `null`, otherwise wraps the pointer with
        /// ownership and runs the type's `AutoUpcast`. The pending-exception check comes after the
        /// wrapping.
        /// </summary>
        public CMpeg4TimeToSample GetTimeToSampleBox() {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetTimeToSampleBox(swigCPtr);
          CMpeg4TimeToSample ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4TimeToSample(cPtr, true);
          CMpeg4TimeToSample.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public CMpeg4SampleSize GetSampleSizeBox() {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetSampleSizeBox(swigCPtr);
          CMpeg4SampleSize ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleSize(cPtr, true);
          CMpeg4SampleSize.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public CMpeg4SyncSample GetSyncSampleBox() {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetSyncSampleBox(swigCPtr);
          CMpeg4SyncSample ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SyncSample(cPtr, true);
          CMpeg4SyncSample.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public CMpeg4ChunkOffset GetChunkOffsetBox() {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetChunkOffsetBox(swigCPtr);
          CMpeg4ChunkOffset ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4ChunkOffset(cPtr, true);
          CMpeg4ChunkOffset.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public CMpeg4SampleToChunk GetSampleToChunkBox() {
          IntPtr cPtr = ModulePINVOKE.CMpeg4SampleTable_GetSampleToChunkBox(swigCPtr);
          CMpeg4SampleToChunk ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleToChunk(cPtr, true);
          CMpeg4SampleToChunk.AutoUpcast( ref ret ) ;
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Overrides the base box members so that size, read and write go to the sample-table
        /// versions of these native functions.
        /// </summary>
        public override uint GetSize() {
          uint ret = ModulePINVOKE.CMpeg4SampleTable_GetSize(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// The reader's native pointer comes from its own `getCPtr`, so a `null` reader is sent as
        /// a zero pointer.
        /// </summary>
        public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SampleTable_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Read once from native code when the class is initialised; later reads return that stored
        /// value.
        /// </summary>
        public static readonly uint Type = ModulePINVOKE.CMpeg4SampleTable_Type_get();
    }
}
