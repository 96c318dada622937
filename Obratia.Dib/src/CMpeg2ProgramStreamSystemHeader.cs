/*
 * Wraps a native MPEG-2 program stream system header so managed code can read and set its rate,
 * audio and video bounds, its flags and its per-stream entries, and serialize it. Nearly every
 * member forwards to a ModulePINVOKE function with the stored handle. After each call it checks
 * whether the native layer recorded an exception and rethrows it before returning anything. The
 * handle's lifetime follows an ownership flag: only an owning wrapper deletes the native object on
 * Dispose. Upcast builds an owning wrapper from another CObject's interface pointer after calling
 * Acquire on that object.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;
    
    public class CMpeg2ProgramStreamSystemHeader : CMpeg2CodingUnit {
        /// <summary>
        /// Pointer typed for this class; the base class gets the pointer returned by the upcast
        /// call in the constructor, so the two handles can differ and each level must use its own.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// cMemoryOwn decides whether Dispose will call the native delete; pass false when another
        /// owner frees the object.
        /// </summary>
        public CMpeg2ProgramStreamSystemHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper yields a zero handle rather than a NullReferenceException, so null can be
        /// forwarded into native calls as a zero pointer.
        /// </summary>
        public static HandleRef getCPtr(CMpeg2ProgramStreamSystemHeader obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Under the lock, the ownership flag is cleared before the native delete, so a second
        /// Dispose finds nothing to delete. The handle is zeroed even when not owned, and
        /// base.Dispose always runs to release the base-level handle.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CMpeg2ProgramStreamSystemHeader(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static void AutoUpcast(ref CMpeg2ProgramStreamSystemHeader dibObject)
        {
        }

        /// <summary>
        /// Returns null for null input. Acquire runs on the source before the new wrapper is built
        /// with ownership true, so this wrapper's Dispose calls the native delete on its own.
        /// </summary>
        public static CMpeg2ProgramStreamSystemHeader Upcast(CObject dibObject) {
            if (dibObject == null)
                return null;
            dibObject.Acquire();
            CMpeg2ProgramStreamSystemHeader localObj = new CMpeg2ProgramStreamSystemHeader(dibObject.GetInterfaceCPtr().Handle, true );
            AutoUpcast(ref localObj);
            return localObj;
        }
/// <summary>
/// Builds a new object on every read; nothing is cached.
/// </summary>
public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
        public override byte GetUnitType() {
            byte ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetUnitType(swigCPtr);
            // The native side records errors rather than throwing across the boundary; this check
            // turns a recorded error into a managed exception, and every forwarding method repeats
            // it.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public ushort GetHeaderLength() {
            ushort ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetHeaderLength(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The value is passed through from the native header unchanged; no managed-side range or
        /// unit conversion happens here.
        /// </summary>
        public uint GetRateBound() {
            uint ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetRateBound(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Unlike the flag setters, the bound setters return a Result built from the native return
        /// value. A rejected value produces no exception here, so callers must inspect the Result.
        /// </summary>
        public Result SetRateBound(uint value) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetRateBound(swigCPtr, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public byte GetAudioBound() {
            byte ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetAudioBound(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public Result SetAudioBound(byte value) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetAudioBound(swigCPtr, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool GetFixedFlag() {
            bool ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetFixedFlag(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Flag setters return nothing; only a pending native exception signals failure.
        /// </summary>
        public void SetFixedFlag(bool value) {
            ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetFixedFlag(swigCPtr, value);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool GetCspsFlag() {
            bool ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetCspsFlag(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetCspsFlag(bool value) {
            ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetCspsFlag(swigCPtr, value);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool GetSystemAudioLockFlag() {
            bool ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetSystemAudioLockFlag(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetSystemAudioLockFlag(bool value) {
            ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetSystemAudioLockFlag(swigCPtr, value);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool GetSystemVideoLockFlag() {
            bool ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetSystemVideoLockFlag(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetSystemVideoLockFlag(bool value) {
            ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetSystemVideoLockFlag(swigCPtr, value);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public byte GetVideoBound() {
            byte ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetVideoBound(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public Result SetVideoBound(byte value) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetVideoBound(swigCPtr, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool GetPacketRateRestrictionFlag() {
            bool ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetPacketRateRestrictionFlag(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetPacketRateRestrictionFlag(bool value) {
            ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_SetPacketRateRestrictionFlag(swigCPtr, value);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reports how many stream entries the native header holds; the index-taking getters below
        /// pass their index to native code without any managed-side bounds check.
        /// </summary>
        public int GetStreamCount() {
            int ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetStreamCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The identifier arrives through an out parameter filled by the native call; check the
        /// returned Result before using it.
        /// </summary>
        public Result GetStreamIdentifier(int index, out byte identifier) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetStreamIdentifier(swigCPtr, index, out identifier), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same pattern as GetStreamIdentifier: status in the Result, value through the out
        /// parameter.
        /// </summary>
        public Result GetStreamBufferBound(int index, out uint value) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetStreamBufferBound(swigCPtr, index, out value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The identifier, scale flag and bound value are forwarded unchanged; success or failure
        /// is reported only in the Result.
        /// </summary>
        public Result AddStream(byte identifier, bool scale, uint value) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_AddStream(swigCPtr, identifier, scale, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns an int computed natively, distinct from the ushort value that GetHeaderLength
        /// reads from the header.
        /// </summary>
        public override int GetLength() {
            int ret = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_GetLength(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The stream overload converts its argument with CStream.getCPtr, so a null stream reaches
        /// native code as a zero handle; type is forwarded untouched.
        /// </summary>
        public override Result Read(CStream stream, uint type) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Read__SWIG_0_0(swigCPtr, CStream.getCPtr(stream), type), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Reader-based overload using the same native read path pattern and the same exception
        /// check.
        /// </summary>
        public override Result Read(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Read__SWIG_0_1(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Two Write overloads mirror Read: one takes a CStream, the other a binary writer, each
        /// returning the native status in a Result.
        /// </summary>
        public override Result Write(CStream stream) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Write__SWIG_0_0(swigCPtr, CStream.getCPtr(stream)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Result Write(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
            Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Write__SWIG_0_1(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Type and Code are fetched from native code once, when the class is initialized, and
        /// never change afterwards.
        /// </summary>
        public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Type_get();
        public readonly static byte Code = ModulePINVOKE.CMpeg2ProgramStreamSystemHeader_Code_get();
    }
}
