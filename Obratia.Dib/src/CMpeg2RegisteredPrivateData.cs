/*
 * Wraps a native registered-private-data entry that sits inside an MPEG-2 adaptation field,
 * following the same handle, ownership and exception-check pattern as the other wrappers. Its
 * length getters return bytes, and reading requires the caller to supply the data field length,
 * which is passed straight to native code.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;
    
    public class CMpeg2RegisteredPrivateData : CMpeg2AdaptationFieldData {
        private HandleRef swigCPtr;
        
        /// <summary>
        /// The base class receives the upcast pointer while this field keeps the derived one;
        /// cMemoryOwn decides whether Dispose deletes the native object.
        /// </summary>
        public CMpeg2RegisteredPrivateData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2RegisteredPrivateData_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(CMpeg2RegisteredPrivateData obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// The ownership flag is cleared before delete so repeated calls do not free twice;
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CMpeg2RegisteredPrivateData(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static void AutoUpcast(ref CMpeg2RegisteredPrivateData dibObject)
        {
        }

        /// <summary>
        /// Null in gives null out; otherwise Acquire is called and an owning wrapper is built over
        /// the source's interface pointer.
        /// </summary>
        public static CMpeg2RegisteredPrivateData Upcast(CObject dibObject) {
            if (dibObject == null)
                return null;
            dibObject.Acquire();
            CMpeg2RegisteredPrivateData localObj = new CMpeg2RegisteredPrivateData(dibObject.GetInterfaceCPtr().Handle, true );
            AutoUpcast(ref localObj);
            return localObj;
        }
public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
        /// <summary>
        /// Both length getters are byte-sized, so values above 255 cannot be represented through
        /// this wrapper.
        /// </summary>
        public override byte GetLength() {
            byte ret = ModulePINVOKE.CMpeg2RegisteredPrivateData_GetLength(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override byte GetDataFieldLength() {
            byte ret = ModulePINVOKE.CMpeg2RegisteredPrivateData_GetDataFieldLength(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// data_field_length comes from the caller, not from the reader, and tells the native read
        /// how many bytes belong to this entry.
        /// </summary>
        public override Result Read(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte data_field_length) {
            Result ret = new Result(ModulePINVOKE.CMpeg2RegisteredPrivateData_Read(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_field_length), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Result Write(Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
            Result ret = new Result(ModulePINVOKE.CMpeg2RegisteredPrivateData_Write(swigCPtr, Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Read from native code once at class initialization.
        /// </summary>
        public readonly static byte Tag = ModulePINVOKE.CMpeg2RegisteredPrivateData_Tag_get();
    }
}
