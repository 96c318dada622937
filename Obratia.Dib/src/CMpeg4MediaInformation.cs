/*
 * Exposes a native media-information object to .NET. Each accessor forwards swigCPtr and its
 * arguments to ModulePINVOKE, then rethrows any exception the native call left pending before
 * returning. Construction takes a CMpeg4Media wrapper whose native pointer is handed to the new
 * object. Getters differ in ownership: handler reference, sample description, sample table and
 * media header come back as owning wrappers, while data reference, generic media info and time
 * code come back non-owning. Per-sample queries take a long sample index or a long time. Add, Set
 * and Adjust methods report their outcome through owned Result wrappers, except the two
 * composition-offset adjusters, which return an int.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;
    
    public class CMpeg4MediaInformation : CMpeg4Box {
        /// <summary>
        /// Pointer of this exact type; the base class receives the pointer converted by
        /// CMpeg4MediaInformation_SWIGUpcast instead.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// With cMemoryOwn true, Dispose deletes the native object; with false, the wrapper only
        /// borrows it.
        /// </summary>
        public CMpeg4MediaInformation(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4MediaInformation_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Null yields a zero handle, which lets a null wrapper be passed as a native argument.
        /// </summary>
        public static HandleRef getCPtr(CMpeg4MediaInformation obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        protected override void Dispose(bool disposing) {
            // The lock serializes disposal, and clearing swigCMemOwn before the delete means the
            // native object is deleted at most once.
            lock(this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CMpeg4MediaInformation(swigCPtr);
                    }
                    // Zeroed even when the pointer was not owned, so later calls on this wrapper
                    // pass a zero pointer to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // The base class is disposed in every case and sees the inherited ownership flag
                // already cleared after an owned delete.
                base.Dispose(disposing);
            }
        }
        
        public static void AutoUpcast(ref CMpeg4MediaInformation dibObject) {
            
        }
        
        public static CMpeg4MediaInformation Upcast(CObject dibObject) {
            if (dibObject == null) {
                return null;
            }
            // Acquire runs before wrapping because the new wrapper owns the interface pointer and
            // releases it on its own Dispose, separately from dibObject.
            dibObject.Acquire();
            CMpeg4MediaInformation result = new CMpeg4MediaInformation(dibObject.GetInterfaceCPtr().Handle, true);
            AutoUpcast(ref result);
            return result;
        }
        
        public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            }
        }
        
        /// <summary>
        /// A null media turns into a zero handle through getCPtr and is passed to the native
        /// constructor as such.
        /// </summary>
        public CMpeg4MediaInformation(CMpeg4Media media) : this(ModulePINVOKE.new_CMpeg4MediaInformation__SWIG_0(CMpeg4Media.getCPtr(media)), true) {
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Same as the single-argument form, but also forwards a long position and a uint size for
        /// an object placed at a known spot.
        /// </summary>
        public CMpeg4MediaInformation(CMpeg4Media media, long position, uint size) : this(ModulePINVOKE.new_CMpeg4MediaInformation__SWIG_1(CMpeg4Media.getCPtr(media), position, size), true) {
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public CMpeg4HandlerReference GetHandlerReference() {
            // A zero pointer from native becomes null; anything else is wrapped with ownership, so
            // disposing the result deletes that native object.
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetHandlerReference(swigCPtr);
            CMpeg4HandlerReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4HandlerReference(cPtr, true);
            CMpeg4HandlerReference.AutoUpcast(ref ret);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetDataReferenceCount() {
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetDataReferenceCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Index is a uint, matching the uint from GetDataReferenceCount; the wrapper is
        /// non-owning, so disposing it leaves the native entry in place.
        /// </summary>
        public CMpeg4DataReference GetDataReference(uint index) {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetDataReference(swigCPtr, index);
            CMpeg4DataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4DataReference(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetSampleCount() {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetSampleCount(long sample) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_SetSampleCount(swigCPtr, sample), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Returns an int while GetSampleDescription takes a uint, so a loop bound must be
        /// converted between the two types.
        /// </summary>
        public int GetSampleDescriptionCount() {
            int ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDescriptionCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public CMpeg4SampleDescription GetSampleDescription(uint index) {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDescription(swigCPtr, index);
            // Owning wrapper, or null for a zero pointer; AutoUpcast receives it before the
            // pending-exception check.
            CMpeg4SampleDescription ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleDescription(cPtr, true);
            CMpeg4SampleDescription.AutoUpcast(ref ret);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetSampleDuration() {
            // The overload with no argument asks native for one duration for the whole object,
            // while the other overload takes a sample index.
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDuration__SWIG_0(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetSampleDuration(long sample) {
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDuration__SWIG_1(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public int GetSampleDisplayOffset(long sample) {
            int ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDisplayOffset(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool GetSyncSample(long sample) {
            bool ret = ModulePINVOKE.CMpeg4MediaInformation_GetSyncSample(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// authoritative is assigned by the native call alongside the returned flag byte; the
        /// caller must read both together.
        /// </summary>
        public byte GetSampleDependencyFlags(long sample, out bool authoritative) {
            byte ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDependencyFlags(swigCPtr, sample, out authoritative);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetSampleOffset(long sample) {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleOffset(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetSampleSize() {
            // With no argument the result is a long, but the per-sample overload below returns a
            // uint.
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleSize__SWIG_0(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetSampleSize(long sample) {
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleSize__SWIG_1(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetSampleDescriptionIndex(long sample) {
            // The return type is uint, whereas AddSampleReferences takes the description as an
            // int.
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleDescriptionIndex(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Takes and returns a long sample index; the meaning of the returned value is decided
        /// natively.
        /// </summary>
        public long GetNextDiscontiguousSample(long sample) {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetNextDiscontiguousSample(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetDuration() {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetDuration(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetDuration(long time) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_SetDuration(swigCPtr, time), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Maps a long time to a long sample index; GetSampleTime does the reverse, from index back
        /// to time.
        /// </summary>
        public long GetSampleForTime(long time) {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleForTime(swigCPtr, time);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetSampleTime(long sample) {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleTime(swigCPtr, sample);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Counterpart to GetSampleForTime that searches by display time instead; the time argument
        /// is passed through unchanged.
        /// </summary>
        public long GetSampleForDisplayTime(long time) {
            long ret = ModulePINVOKE.CMpeg4MediaInformation_GetSampleForDisplayTime(swigCPtr, time);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetAverageBitRate(uint scale) {
            // scale is forwarded unchanged and the native code determines the uint rate for it;
            // GetMaximumBitRate takes the same argument.
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetAverageBitRate(swigCPtr, scale);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetMaximumBitRate(uint scale) {
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetMaximumBitRate(swigCPtr, scale);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public CMpeg4SampleTable GetSampleTable() {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetSampleTable(swigCPtr);
            // Owning wrapper, or null when the native table pointer is zero.
            CMpeg4SampleTable ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleTable(cPtr, true);
            CMpeg4SampleTable.AutoUpcast(ref ret);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public CMpeg4Box GetMediaHeader(uint type) {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetMediaHeader(swigCPtr, type);
            // Always wrapped as the base CMpeg4Box type regardless of type; null when native finds
            // no matching header.
            CMpeg4Box ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4Box(cPtr, true);
            CMpeg4Box.AutoUpcast(ref ret);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo GetGenericMediaInfo() {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetGenericMediaInfo(swigCPtr);
            // Non-owning: disposing this wrapper does not free the native info, unlike the owning
            // wrappers from the other getters.
            SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetNullMediaHeader(CMpeg4NullMediaHeader header) {
            // A null header reaches native as a zero handle through getCPtr.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_SetNullMediaHeader(swigCPtr, CMpeg4NullMediaHeader.getCPtr(header)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result AddDataReference(CMpeg4DataReference entry) {
            // The entry's native pointer is passed directly; the wrapper keeps its own ownership
            // flag, and this call does not change it.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_AddDataReference(swigCPtr, CMpeg4DataReference.getCPtr(entry)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result AddSampleDescription(CMpeg4SampleDescription entry) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_AddSampleDescription(swigCPtr, CMpeg4SampleDescription.getCPtr(entry)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result AddSampleDependencyTable() {
            // Takes no arguments; success or failure comes back only through the owned Result.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_AddSampleDependencyTable(swigCPtr), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result AddSampleReferences(int count, long offset, uint size, uint duration, int display, byte flags, int description) {
            // The seven values are forwarded in declaration order with no checks here; description
            // is an int even though sample-description indices elsewhere are uint.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_AddSampleReferences(swigCPtr, count, offset, size, duration, display, flags, description), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result AdjustChunkOffsets(long offset) {
            // The long offset is forwarded as is; a negative value reaches native unchanged.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_AdjustChunkOffsets(swigCPtr, offset), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public int AdjustToUnsignedCompositionOffsets() {
            // Returns a plain int instead of a Result, but a native failure is still raised
            // through the pending-exception check.
            int ret = ModulePINVOKE.CMpeg4MediaInformation_AdjustToUnsignedCompositionOffsets(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public int AdjustToSignedCompositionOffsets() {
            // Mirror of AdjustToUnsignedCompositionOffsets with the same int return and the same
            // exception handling.
            int ret = ModulePINVOKE.CMpeg4MediaInformation_AdjustToSignedCompositionOffsets(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode GetTimeCode() {
            IntPtr cPtr = ModulePINVOKE.CMpeg4MediaInformation_GetTimeCode(swigCPtr);
            // Non-owning wrapper, or null for a zero pointer.
            SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetTimeCode(SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode info) {
            // A null info becomes a zero handle before the native call.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_SetTimeCode(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode.getCPtr(info)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override uint GetSize() {
            // Overrides the base box size with the native value for this type.
            uint ret = ModulePINVOKE.CMpeg4MediaInformation_GetSize(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
            // The reader wrapper is converted with getCPtr, so a null reader is passed as a zero
            // handle.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
            // The writer is converted the same way as the reader, so a null writer is passed as a
            // zero handle.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaInformation_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Read once from native when the class is initialized and kept for the life of the
        /// process.
        /// </summary>
        public readonly static uint Type = ModulePINVOKE.CMpeg4MediaInformation_Type_get();
    }
}
