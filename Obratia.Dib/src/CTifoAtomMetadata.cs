/*
 * Wraps a native metadata element that holds an atom, and exposes it as a container: elements can
 * be inserted and extracted by type number, the atom can be replaced or serialised to and from a
 * byte array, and the content can be decoded into media or video properties. swigCPtr keeps this
 * type's pointer, and the base class gets the CTifoAtomMetadata_SWIGUpcast result. Dispose deletes
 * the native object only when the wrapper owns it. Every call rethrows any exception the native
 * side left pending.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CTifoAtomMetadata : CMetadataElement {
    private HandleRef swigCPtr;

    public CTifoAtomMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTifoAtomMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CTifoAtomMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks the instance, clears ownership before calling delete so a second Dispose skips it,
    /// zeroes the handle, and always calls the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CTifoAtomMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CTifoAtomMetadata dibObject) {
    }

    public static CTifoAtomMetadata Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      // Built with ownership true after Acquire on the source, so the returned wrapper deletes
      // through its own handle when disposed.
      CTifoAtomMetadata ret = new CTifoAtomMetadata(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }

    // Debug properties, used by the default Visual Studio debugger
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// Read once from native code when the class is initialised, then shared by every instance.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CTifoAtomMetadata_Type_get();
  /// <summary>
  /// Copy constructor. A null element is passed natively as a null pointer.
  /// </summary>
  public CTifoAtomMetadata(CTifoAtomMetadata element) : this(ModulePINVOKE.new_CTifoAtomMetadata__SWIG_0(CTifoAtomMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTifoAtomMetadata() : this(ModulePINVOKE.new_CTifoAtomMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CTifoAtomMetadata_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTifoAtomMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CAtomMetadata GetAtom() {
    IntPtr cPtr = ModulePINVOKE.CTifoAtomMetadata_GetAtom(swigCPtr);
    // Ownership false: disposing the returned wrapper leaves the native atom alone. A zero pointer
    // gives null.
    SWIGTYPE_p_Obratia__Dib__CAtomMetadata ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CAtomMetadata(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The atom passes by pointer through getCPtr, so null reaches the native side as a null pointer.
  /// Success or failure comes back in the owning Result.
  /// </summary>
  public Result SetAtom(SWIGTYPE_p_Obratia__Dib__CAtomMetadata atom) {
    Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_SetAtom(swigCPtr, SWIGTYPE_p_Obratia__Dib__CAtomMetadata.getCPtr(atom)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native bool as is. Unlike Extract, no element is handed back to the caller.
  /// </summary>
  public bool RemoveAtomElement(uint type) {
    bool ret = ModulePINVOKE.CTifoAtomMetadata_RemoveAtomElement(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public override Result Extract(uint type, out CMetadataElement element) {
      // Reserves one pointer-sized unmanaged cell (8 bytes in a 64-bit process) and zeroes it, so
      // that if no element is written back, element ends up null rather than holding garbage.
      int output_buffer_length = Marshal.SizeOf(typeof(IntPtr));
      IntPtr output_buffer = Marshal.AllocHGlobal(output_buffer_length);
      HandleRef output_buffer_handle = new HandleRef(output_buffer, output_buffer);
      Marshal.WriteIntPtr(output_buffer, IntPtr.Zero);

      Result ret;
      try {
        ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Extract(swigCPtr, type, output_buffer_handle), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        IntPtr object_pointer = Marshal.ReadIntPtr(output_buffer);
        Marshal.FreeHGlobal(output_buffer);

        if (object_pointer == IntPtr.Zero) {
          element = null;
        } else {
          // Wrapped as the base type with ownership true, so the caller disposes the extracted
          // element. AutoUpcast then receives the reference by ref.
          element = new CMetadataElement(object_pointer, true);
          CMetadataElement.AutoUpcast(ref element);
        }
      }
      return ret;
    }

  public override int GetLength() {
    int ret = ModulePINVOKE.CTifoAtomMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Same out-cell scheme as Extract: the native side writes the address of a new byte array into
    /// the zeroed cell, and the finally block frees the cell and wraps any result as an owning
    /// CByteArray.
    /// </summary>
    public Result ToAtom(out CByteArray buffer) {
      int output_buffer_length = Marshal.SizeOf(typeof(IntPtr));
      IntPtr output_buffer = Marshal.AllocHGlobal(output_buffer_length);
      HandleRef output_buffer_handle = new HandleRef(output_buffer, output_buffer);
      Marshal.WriteIntPtr(output_buffer, IntPtr.Zero);

      Result ret;
      try {
        ret = new Result(ModulePINVOKE.CTifoAtomMetadata_ToAtom(swigCPtr, output_buffer_handle), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        IntPtr object_pointer = Marshal.ReadIntPtr(output_buffer);
        Marshal.FreeHGlobal(output_buffer);

        if (object_pointer == IntPtr.Zero) {
          buffer = null;
        } else {
          buffer = new CByteArray(object_pointer, true);
          CByteArray.AutoUpcast(ref buffer);
        }
      }
      return ret;
    }

    /// <summary>
    /// Counterpart of ToAtom: loads the atom from an existing byte array, which the caller keeps
    /// and still owns.
    /// </summary>
    public Result FromAtom(CByteArray buffer) {
      Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_FromAtom(swigCPtr, CByteArray.getCPtr(buffer)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Result Decode(CMediaProperties properties) {
      // This override is what a call through a CMetadataElement reference reaches. The
      // CVideoProperties overload below is only chosen when the static type of the argument
      // selects it.
      Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Decode__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result Decode(CVideoProperties properties) {
      Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_Decode__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Fills the caller's CProperties natively. The Result reports success.
    /// </summary>
    public override Result GetProperties(CProperties properties) {
      Result ret = new Result(ModulePINVOKE.CTifoAtomMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
}
}
