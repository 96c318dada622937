/*
 * Exposes a native media-header object to .NET. The accessor methods pass swigCPtr to a
 * ModulePINVOKE entry point, then rethrow any exception the native call left in
 * SWIGPendingException before returning. The base constructor receives a pointer converted by
 * CMpeg4MediaHeader_SWIGUpcast, while this class keeps the pointer it was given. The ownership
 * flag decides whether Dispose deletes the native object. Upcast re-wraps an existing CObject as
 * this type, and the two value constructors create native objects that the wrapper owns.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;
    
    public class CMpeg4MediaHeader : CMpeg4FullBox {
        /// <summary>
        /// Pointer of this exact type, wrapped in a HandleRef so the wrapper cannot be collected
        /// while a native call that uses it is running. Dispose replaces it with a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object; pass false for pointers
        /// whose lifetime the native side keeps.
        /// </summary>
        public CMpeg4MediaHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4MediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle, so callers can pass null straight into a native
        /// call.
        /// </summary>
        public static HandleRef getCPtr(CMpeg4MediaHeader obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        protected override void Dispose(bool disposing) {
            // The lock stops two concurrent Dispose calls from both reaching the native delete.
            lock(this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    // The flag is cleared before the delete, so a later call cannot delete again
                    // even if the handle were still set.
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CMpeg4MediaHeader(swigCPtr);
                    }
                    // The handle is zeroed whether or not it was owned, so any member called after
                    // Dispose passes a zero pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This runs even when the handle was already zero; after an owned delete the base
                // sees the inherited swigCMemOwn already false.
                base.Dispose(disposing);
            }
        }
        
        public static void AutoUpcast(ref CMpeg4MediaHeader dibObject) {
            
        }
        
        public static CMpeg4MediaHeader Upcast(CObject dibObject) {
            if (dibObject == null) {
                return null;
            }
            // Acquire comes first because the new wrapper owns the pointer from GetInterfaceCPtr
            // and deletes it on its own Dispose, separately from dibObject.
            dibObject.Acquire();
            CMpeg4MediaHeader result = new CMpeg4MediaHeader(dibObject.GetInterfaceCPtr().Handle, true);
            AutoUpcast(ref result);
            return result;
        }
        
        public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            }
        }
        
        /// <summary>
        /// Builds a new native object owned by this wrapper; a native failure is raised as the
        /// pending exception once the chained constructor returns.
        /// </summary>
        public CMpeg4MediaHeader(uint scale) : this(ModulePINVOKE.new_CMpeg4MediaHeader__SWIG_0(scale), true) {
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public CMpeg4MediaHeader(long position, uint size) : this(ModulePINVOKE.new_CMpeg4MediaHeader__SWIG_1(position, size), true) {
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public uint GetTimeScale() {
            uint ret = ModulePINVOKE.CMpeg4MediaHeader_GetTimeScale(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public long GetDuration() {
            long ret = ModulePINVOKE.CMpeg4MediaHeader_GetDuration(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetDuration(long value) {
            // The Result wrapper is created owning its native value, so disposing it frees that
            // value.
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaHeader_SetDuration(swigCPtr, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// count and duration reach native unchanged, with no range check here, so a negative count
        /// is passed through as is.
        /// </summary>
        public Result AddSamples(int count, uint duration) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaHeader_AddSamples(swigCPtr, count, duration), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public ushort GetLanguage() {
            ushort ret = ModulePINVOKE.CMpeg4MediaHeader_GetLanguage(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Result SetLanguage(ushort value) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaHeader_SetLanguage(swigCPtr, value), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override uint GetSize() {
            uint ret = ModulePINVOKE.CMpeg4MediaHeader_GetSize(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
            Result ret = new Result(ModulePINVOKE.CMpeg4MediaHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Fetched from native once, when the class is initialized, and fixed afterwards.
        /// </summary>
        public readonly static uint Type = ModulePINVOKE.CMpeg4MediaHeader_Type_get();
    }
}
