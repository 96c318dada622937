/*
 * Wraps a native teletext metadata element so managed code can build it from a packet or raw
 * fields, read and write it, and list its properties. Each instance holds two views of one native
 * pointer: this class keeps the original in swigCPtr, and the base class gets the pointer
 * converted by CTeletextMetadata_SWIGUpcast. Every member forwards to a ModulePINVOKE entry point
 * and then rethrows any exception the native side left pending. Dispose deletes the native object
 * only when this wrapper owns it, then always hands on to the base class.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CTeletextMetadata : CMetadataElement {
    /// <summary>
    /// Native pointer as this type. HandleRef keeps the wrapper reachable for the length of each
    /// native call, so the garbage collector cannot finalize it while native code still uses the
    /// pointer. Dispose resets it to zero.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object. The base class receives the
    /// pointer converted to its own type, which under C++ inheritance need not equal cPtr, so
    /// neither view can stand in for the other.
    /// </summary>
    public CTeletextMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTeletextMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CTeletextMetadata obj) {
      // A null wrapper maps to a zero handle, so callers can pass null and the native side
      // receives a null pointer instead of the managed code throwing NullReferenceException.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking on the instance keeps two concurrent Dispose calls from both reaching the delete.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete, so a second Dispose on the same object skips
            // the delete even if the handle were still set.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CTeletextMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs whether or not this class deleted anything, so the base class can release its own
        // view of the pointer.
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CTeletextMetadata dibObject) {
    }

    public static CTeletextMetadata Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      // Acquire runs on the source before the new wrapper is built with ownership set to true, so
      // disposing the returned wrapper later calls delete_CTeletextMetadata on its own handle. A
      // null source returns null without calling native code.
      dibObject.Acquire();
      CTeletextMetadata ret = new CTeletextMetadata(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }

    // Debug properties, used by the default Visual Studio debugger
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  public static readonly uint Type = ModulePINVOKE.CTeletextMetadata_Type_get();
  public static Result AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter deformatter) {
    // Static: works on the given deformatter, not on an instance. The returned Result owns its
    // native value.
    Result ret = new Result(ModulePINVOKE.CTeletextMetadata_AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter.getCPtr(deformatter)), true);
    // The native side records an exception instead of throwing across the boundary; it is rethrown
    // here, after the Result wrapper has been built.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor. A null element reaches the native constructor as a null pointer through
  /// getCPtr.
  /// </summary>
  public CTeletextMetadata(CTeletextMetadata element) : this(ModulePINVOKE.new_CTeletextMetadata__SWIG_0(CTeletextMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTeletextMetadata() : this(ModulePINVOKE.new_CTeletextMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTeletextMetadata(SWIGTYPE_p_Obratia__Dib__CTeletextPacket packet) : this(ModulePINVOKE.new_CTeletextMetadata__SWIG_2(SWIGTYPE_p_Obratia__Dib__CTeletextPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three bytes pass by value; the two data blocks pass as pointers, so a null block arrives
  /// natively as a null pointer.
  /// </summary>
  public CTeletextMetadata(byte field_parity, byte line_offset, byte framing_code, SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t magazine_and_packet_address, SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t data_block) : this(ModulePINVOKE.new_CTeletextMetadata__SWIG_3(field_parity, line_offset, framing_code, SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t.getCPtr(magazine_and_packet_address), SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t.getCPtr(data_block)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CTeletextPacket GetPacket() {
    IntPtr cPtr = ModulePINVOKE.CTeletextMetadata_GetPacket(swigCPtr);
    // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
    // disposing it never deletes the native packet.
    SWIGTYPE_p_Obratia__Dib__CTeletextPacket ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CTeletextPacket(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CTeletextMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTeletextMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same reading as the reader overload, but the native side reads from a CStream and the length
  /// limits how much is taken.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CTeletextMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Reads from a whole byte array; there is no length argument, so the native side decides how
    /// much to use.
    /// </summary>
    public Result Read(CByteArray buffer) {
      Result ret = new Result(ModulePINVOKE.CTeletextMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTeletextMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public Result Write(out CByteArray buffer) {
      // One pointer-sized cell of unmanaged memory: 8 bytes in a 64-bit process, 4 in a 32-bit
      // one. The native call writes the address of the new byte array into it.
      int output_buffer_length = Marshal.SizeOf(typeof(IntPtr));
      IntPtr output_buffer = Marshal.AllocHGlobal(output_buffer_length);
      HandleRef output_buffer_handle = new HandleRef(output_buffer, output_buffer);
      // Zeroing the cell first means that if the native side never writes to it, the read in the
      // finally block sees zero and buffer becomes null.
      Marshal.WriteIntPtr(output_buffer, IntPtr.Zero);

      Result ret;
      try {
        ret = new Result(ModulePINVOKE.CTeletextMetadata_Write__SWIG_1_0(swigCPtr, output_buffer_handle), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        IntPtr object_pointer = Marshal.ReadIntPtr(output_buffer);
        Marshal.FreeHGlobal(output_buffer);

        if (object_pointer == IntPtr.Zero) {
          buffer = null;
        } else {
          // Ownership true: the caller's CByteArray deletes the native buffer when disposed.
          buffer = new CByteArray(object_pointer, true);
          CByteArray.AutoUpcast(ref buffer);
        }
      }
      return ret;
    }

    public Result Write(CStream stream) {
      Result ret = new Result(ModulePINVOKE.CTeletextMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTeletextMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
