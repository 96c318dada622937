/*
 * Wraps a native metadata element that carries a time code, built empty, copied, or from a
 * CTimeCode value. It acts as a container: the time code can be read or replaced, and elements can
 * be inserted and extracted by type number through an unmanaged out cell. swigCPtr keeps this
 * type's pointer, and the base class gets the CTifoTimeCodeMetadata_SWIGUpcast result. Dispose
 * deletes the native object only when the wrapper owns it. Each call rethrows any exception the
 * native side left pending.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CTifoTimeCodeMetadata : CMetadataElement {
    private HandleRef swigCPtr;

    public CTifoTimeCodeMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTifoTimeCodeMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CTifoTimeCodeMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks the instance, clears ownership before the delete so a second call skips it, zeroes the
    /// handle, and always disposes the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CTifoTimeCodeMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CTifoTimeCodeMetadata dibObject) {
    }

    public static CTifoTimeCodeMetadata Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      // Ownership true after Acquire on the source, so the returned wrapper deletes through its
      // own handle.
      CTifoTimeCodeMetadata ret = new CTifoTimeCodeMetadata(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }

    // Debug properties, used by the default Visual Studio debugger
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  public static readonly uint Type = ModulePINVOKE.CTifoTimeCodeMetadata_Type_get();
  /// <summary>
  /// Copy constructor; a null element reaches native code as a null pointer.
  /// </summary>
  public CTifoTimeCodeMetadata(CTifoTimeCodeMetadata element) : this(ModulePINVOKE.new_CTifoTimeCodeMetadata__SWIG_0(CTifoTimeCodeMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTifoTimeCodeMetadata() : this(ModulePINVOKE.new_CTifoTimeCodeMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The CTimeCode passes by pointer, so its value is read natively during construction.
  /// </summary>
  public CTifoTimeCodeMetadata(CTimeCode value) : this(ModulePINVOKE.new_CTifoTimeCodeMetadata__SWIG_2(CTimeCode.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CTifoTimeCodeMetadata_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTifoTimeCodeMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCodeMetadata GetTimeCode() {
    IntPtr cPtr = ModulePINVOKE.CTifoTimeCodeMetadata_GetTimeCode(swigCPtr);
    // Unlike GetAtom in the atom wrapper, this wrapper is built with ownership true, so the caller
    // must dispose it. A zero pointer gives null.
    CTimeCodeMetadata ret = (cPtr == IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The element passes by pointer; a null wrapper becomes a null pointer through getCPtr.
  /// </summary>
  public Result SetTimeCode(CTimeCodeMetadata element) {
    Result ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_SetTimeCode(swigCPtr, CTimeCodeMetadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public override Result Extract(uint type, out CMetadataElement element) {
      // One zeroed pointer-sized cell receives the extracted element's address. If nothing is
      // written, element stays null.
      int output_buffer_length = Marshal.SizeOf(typeof(IntPtr));
      IntPtr output_buffer = Marshal.AllocHGlobal(output_buffer_length);
      HandleRef output_buffer_handle = new HandleRef(output_buffer, output_buffer);
      Marshal.WriteIntPtr(output_buffer, IntPtr.Zero);

      Result ret;
      try {
        ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_Extract(swigCPtr, type, output_buffer_handle), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        IntPtr object_pointer = Marshal.ReadIntPtr(output_buffer);
        Marshal.FreeHGlobal(output_buffer);

        if (object_pointer == IntPtr.Zero) {
          element = null;
        } else {
          // Wrapped as the base type with ownership true; AutoUpcast then receives the reference
          // by ref.
          element = new CMetadataElement(object_pointer, true);
          CMetadataElement.AutoUpcast(ref element);
        }
      }
      return ret;
    }

  /// <summary>
  /// Overrides the base length with the native time-code element's own count.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CTifoTimeCodeMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public override Result GetProperties(CProperties properties) {
      Result ret = new Result(ModulePINVOKE.CTifoTimeCodeMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
}
}
