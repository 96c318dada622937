/*
 * Wraps a native descriptor object so managed code can read and set its format identifier and
 * additional-info bytes, and can read or write it through binary reader and writer handles. Each
 * method passes the held native pointer to a ModulePINVOKE entry point. It then rethrows any
 * exception the native side left pending, so native failures surface as managed exceptions. When
 * the wrapper is built with cMemoryOwn true, it owns the native memory; Dispose releases that
 * memory once and clears the pointer. Upcast converts a general CObject into this type, acquiring
 * a reference first so that the new wrapper's ownership balances that acquire.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
  public class CMpeg2RegistrationDescriptor : global::Obratia.Dib.CMpeg2ProgramDescriptor {
    /// <summary>
    /// This keeps the pointer as passed in, while the base constructor receives the pointer
    /// returned by the upcast call, so the two handles need not be equal.
    /// </summary>
    private HandleRef swigCPtr;

    public CMpeg2RegistrationDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2RegistrationDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CMpeg2RegistrationDescriptor obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // the call throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking on this serializes disposal, and clearing swigCMemOwn before the delete means a
      // repeated Dispose never deletes twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CMpeg2RegistrationDescriptor(swigCPtr);
          }
          // The handle is zeroed even when the memory was not owned, so getCPtr afterwards returns
          // zero rather than a stale pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Upcast and GetAdditionalInfo call this hook, which leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(
      ref CMpeg2RegistrationDescriptor dibObject) {
      { }
    }

    public static
      CMpeg2RegistrationDescriptor Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }
      // Acquire runs before wrapping with cMemoryOwn true, so the delete done later in Dispose
      // pairs with this acquire, and dibObject keeps its own reference.
      dibObject.Acquire();
      CMpeg2RegistrationDescriptor returnValue = new CMpeg2RegistrationDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref returnValue);
      return returnValue;
    }
    public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

    public CMpeg2RegistrationDescriptor() : this(ModulePINVOKE.new_CMpeg2RegistrationDescriptor__SWIG_0(), true) {
      // If the native constructor reported a failure, it is thrown here as a managed exception.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CMpeg2RegistrationDescriptor(uint format_identifier) : this(ModulePINVOKE.new_CMpeg2RegistrationDescriptor__SWIG_1(format_identifier), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public override byte GetDescriptorTag() {
      byte ret = ModulePINVOKE.CMpeg2RegistrationDescriptor_GetDescriptorTag(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public override byte GetDescriptorLength() {
      byte ret = ModulePINVOKE.CMpeg2RegistrationDescriptor_GetDescriptorLength(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetFormatIdentifier() {
      uint ret = ModulePINVOKE.CMpeg2RegistrationDescriptor_GetFormatIdentifier(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFormatIdentifier(uint value) {
      ModulePINVOKE.CMpeg2RegistrationDescriptor_SetFormatIdentifier(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public Result GetAdditionalInfo(out CByteArray buffer) {
      // This allocates a slot for the native call to write the output pointer into, and zeroes it
      // first so that a call which writes nothing yields a null buffer.
      IntPtr buffer_ptr = Marshal.AllocHGlobal(8);
      HandleRef buffer_cptr = new HandleRef(buffer_ptr, buffer_ptr);
      Marshal.WriteIntPtr(buffer_ptr, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CMpeg2RegistrationDescriptor_GetAdditionalInfo(swigCPtr, buffer_cptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr buffer_native = Marshal.ReadIntPtr(buffer_ptr);
        Marshal.FreeHGlobal(buffer_ptr);
        if (buffer_native == IntPtr.Zero) {
          buffer = null;
        } else {
        // The new wrapper takes ownership of the native array, so disposing it frees that array.
        buffer = (CByteArray) new CByteArray(buffer_native, true);
        CByteArray.AutoUpcast(ref buffer);
        }
      }
    }

    public Result SetAdditionalInfo(CByteArray buffer) {
      // A null buffer reaches the native call as a zero pointer through getCPtr.
      Result ret = new Result(ModulePINVOKE.CMpeg2RegistrationDescriptor_SetAdditionalInfo(swigCPtr, CByteArray.getCPtr(buffer)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
      Result ret = new Result(ModulePINVOKE.CMpeg2RegistrationDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
      Result ret = new Result(ModulePINVOKE.CMpeg2RegistrationDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each static field is read from the native library once, when the class is first initialized,
    /// and cannot change afterwards.
    /// </summary>
    public readonly static byte Tag = ModulePINVOKE.CMpeg2RegistrationDescriptor_Tag_get();
    public readonly static uint AC3 = ModulePINVOKE.CMpeg2RegistrationDescriptor_AC3_get();
    public readonly static uint EC3 = ModulePINVOKE.CMpeg2RegistrationDescriptor_EC3_get();
    public readonly static uint BSSD = ModulePINVOKE.CMpeg2RegistrationDescriptor_BSSD_get();
    public readonly static uint CUEI = ModulePINVOKE.CMpeg2RegistrationDescriptor_CUEI_get();
    public readonly static uint SCTE = ModulePINVOKE.CMpeg2RegistrationDescriptor_SCTE_get();
    public readonly static uint DOVI = ModulePINVOKE.CMpeg2RegistrationDescriptor_DOVI_get();
    public readonly static uint DVDF = ModulePINVOKE.CMpeg2RegistrationDescriptor_DVDF_get();
    public readonly static uint HEVC = ModulePINVOKE.CMpeg2RegistrationDescriptor_HEVC_get();
    public readonly static uint HDMV = ModulePINVOKE.CMpeg2RegistrationDescriptor_HDMV_get();
    public readonly static uint LU_A = ModulePINVOKE.CMpeg2RegistrationDescriptor_LU_A_get();
    public readonly static uint ETV1 = ModulePINVOKE.CMpeg2RegistrationDescriptor_ETV1_get();
    public readonly static uint APAD = ModulePINVOKE.CMpeg2RegistrationDescriptor_APAD_get();
    public readonly static uint VANC = ModulePINVOKE.CMpeg2RegistrationDescriptor_VANC_get();
  }

}
