/*
 * Wraps a native sound media header box so managed code can read its balance and use the size,
 * read and write operations of the base box. Each call passes `swigCPtr` to a `ModulePINVOKE`
 * function and rethrows any pending native exception afterwards. `Dispose` deletes an owned native
 * object once, zeroes the handle, then lets `CMpeg4FullBox` release its upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

    /// <summary>
    /// Keeps the derived native pointer in `swigCPtr`, while the base class holds the pointer
    /// produced by `CMpeg4SoundMediaHeader_SWIGUpcast`.
    /// </summary>
    public class CMpeg4SoundMediaHeader : CMpeg4FullBox {
        private HandleRef swigCPtr;

        /// <summary>
        /// With `cMemoryOwn` true, this wrapper's `Dispose` will call
        /// `delete_CMpeg4SoundMediaHeader` on `cPtr`.
        /// </summary>
        public CMpeg4SoundMediaHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SoundMediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(CMpeg4SoundMediaHeader obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Ownership is cleared before the delete and the handle zeroed after it, all under a lock,
        /// so the native object is deleted at most once.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_CMpeg4SoundMediaHeader(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }

          public static void AutoUpcast( ref CMpeg4SoundMediaHeader dibObject )
          {
          }

          /// <summary>
          /// Returns `null` for `null`. Otherwise it calls `Acquire` on the source and creates a
          /// new owning wrapper over that source's interface pointer.
          /// </summary>
          public static CMpeg4SoundMediaHeader Upcast( CObject dibObject )
          {
	          if( dibObject == null )
	          {
		          return null ;
	          }
	          dibObject.Acquire();
	          CMpeg4SoundMediaHeader derivedObject = new CMpeg4SoundMediaHeader( dibObject.GetInterfaceCPtr().Handle, true ) ;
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
        /// Both constructors chain to the owning pointer constructor; the second also passes
        /// `position` and `size` to native code.
        /// </summary>
        public CMpeg4SoundMediaHeader() : this(ModulePINVOKE.new_CMpeg4SoundMediaHeader__SWIG_0(), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public CMpeg4SoundMediaHeader(long position, uint size) : this(ModulePINVOKE.new_CMpeg4SoundMediaHeader__SWIG_1(position, size), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The balance comes from native code as a signed 16-bit value and is returned unchanged.
        /// </summary>
        public short GetBalance() {
          short ret = ModulePINVOKE.CMpeg4SoundMediaHeader_GetBalance(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Overrides the base box members so that size, read and write go to this box's own native
        /// functions.
        /// </summary>
        public override uint GetSize() {
          uint ret = ModulePINVOKE.CMpeg4SoundMediaHeader_GetSize(swigCPtr);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SoundMediaHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
          Result ret = new Result(ModulePINVOKE.CMpeg4SoundMediaHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }
        
        /// <summary>
        /// Fetched once from native code when the class is initialised.
        /// </summary>
        public static readonly uint Type = ModulePINVOKE.CMpeg4SoundMediaHeader_Type_get();
    }
}
