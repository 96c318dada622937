/*
 * Wraps a native packet object for .NET code. Every member forwards to a ModulePINVOKE function
 * with swigCPtr, then rethrows any exception the native side left pending. Factories and getters
 * that return objects hand the native call an 8-byte unmanaged slot to fill with a pointer. Their
 * finally block reads the slot, frees it and, when the pointer is non-zero, wraps it as an owned
 * managed object. Returned Result objects and wrapped outputs own their native memory, which
 * Dispose releases.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAncillaryPacket : CMetadataElement {
  /// <summary>
  /// Pointer to the native object at this class's type. The base class keeps its own upcast
  /// pointer, so the two handles refer to one native object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CAncillaryPacket_SWIGUpcast, while this class
  /// stores the unconverted one. cMemoryOwn decides whether Dispose deletes the native object, so
  /// pass false for pointers owned elsewhere.
  /// </summary>
  public CAncillaryPacket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAncillaryPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls receive a null pointer rather than this
  /// method dereferencing null.
  /// </summary>
  public static HandleRef getCPtr(CAncillaryPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls run one at a time on this wrapper.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level was already disposed, so only base.Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited swigCMemOwn flag is cleared before the delete. A repeated Dispose then
          // skips the delete, and base.Dispose sees the flag already cleared.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAncillaryPacket(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAncillaryPacket dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source, then wraps the source's
  /// interface pointer as a new owning CAncillaryPacket, while the source keeps its own wrapper.
  /// </summary>
  public static CAncillaryPacket Upcast(CObject dibObject)
  {
    if(dibObject == null)
      return null;

    dibObject.Acquire();
    CAncillaryPacket ret = new CAncillaryPacket(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref ret);

    return ret;
  }

  /// <summary>
  /// Type tag read once from native code when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAncillaryPacket_Type_get();
  /// <summary>
  /// Constants read from native code during type initialization; managed code never assigns them.
  /// </summary>
  public static readonly byte VerticalChroma = ModulePINVOKE.CAncillaryPacket_VerticalChroma_get();
  public static readonly byte VerticalLuma = ModulePINVOKE.CAncillaryPacket_VerticalLuma_get();
  public static readonly byte HorizontalChroma = ModulePINVOKE.CAncillaryPacket_HorizontalChroma_get();
  public static readonly byte HorizontalLuma = ModulePINVOKE.CAncillaryPacket_HorizontalLuma_get();
  public static readonly byte Vertical = ModulePINVOKE.CAncillaryPacket_Vertical_get();
  public static readonly byte Horizontal = ModulePINVOKE.CAncillaryPacket_Horizontal_get();
  public static readonly byte Chroma = ModulePINVOKE.CAncillaryPacket_Chroma_get();
  public static readonly byte Luma = ModulePINVOKE.CAncillaryPacket_Luma_get();
  /// <summary>
  /// Builds a new object on every get through Module.DebugProperties.Create.
  /// </summary>
  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The five fields go to native code by value and udw by handle, and a null udw arrives as a zero
  /// pointer through getCPtr. The returned Result owns its native memory.
  /// </summary>
  public static Result Create(byte did, byte dbn, byte dc, CByteArray udw, ushort cs, out CAncillaryPacket element) {
    // Eight bytes holds one pointer in 32- or 64-bit processes. Zeroing the slot means a native
    // call that writes nothing leaves element null.
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_Create(did, dbn, dc, CByteArray.getCPtr(udw), cs, keepme), true);
      // Native errors are recorded as pending and rethrown here. The finally block still runs, so
      // element is assigned even when this throws.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      // The slot is freed right after its pointer is copied out, on every path, including the
      // exception path.
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        element = null;
      else
      {
        // The caller owns the new packet, and disposing it deletes the native object.
        element = new CAncillaryPacket(localPtr, true);

        AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Uses the same slot handling as Create, but the native side builds the packet from a single
  /// buffer instead of separate fields.
  /// </summary>
  public static Result CreateFromDid(CByteArray buffer, out CAncillaryPacket element) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_CreateFromDid(CByteArray.getCPtr(buffer), keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        element = null;
      else
      {
        element = new CAncillaryPacket(localPtr, true);

        AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Same as CreateFromDid except that the buffer is parsed by CAncillaryPacket_CreateFromAdf.
  /// </summary>
  public static Result CreateFromAdf(CByteArray buffer, out CAncillaryPacket element) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_CreateFromAdf(CByteArray.getCPtr(buffer), keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        element = null;
      else
      {
        element = new CAncillaryPacket(localPtr, true);

        AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Static helpers that take no packet instance, only the value passed in.
  /// </summary>
  public static bool IsLuma(byte value) {
    bool ret = ModulePINVOKE.CAncillaryPacket_IsLuma(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsVertical(byte value) {
    bool ret = ModulePINVOKE.CAncillaryPacket_IsVertical(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Widens an 8-bit input to a 16-bit result, so the result can carry bits beyond the original
  /// byte; native code sets the layout.
  /// </summary>
  public static ushort AddParity(byte value) {
    ushort ret = ModulePINVOKE.CAncillaryPacket_AddParity(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes and returns 16 bits, so the result of AddParity can be passed straight in.
  /// </summary>
  public static ushort AddNotParity(ushort value) {
    ushort ret = ModulePINVOKE.CAncillaryPacket_AddNotParity(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAncillaryPacket_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter returns the native value directly. Each setter returns a Result from native code
  /// instead of throwing, and only a pending native error raises an exception.
  /// </summary>
  public ushort GetLinesPerFrame() {
    ushort ret = ModulePINVOKE.CAncillaryPacket_GetLinesPerFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLinesPerFrame(ushort value) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetLinesPerFrame(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInterlaced() {
    bool ret = ModulePINVOKE.CAncillaryPacket_IsInterlaced(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInterlaced(bool value) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetInterlaced(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsField1() {
    bool ret = ModulePINVOKE.CAncillaryPacket_IsField1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetField1(bool value) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetField1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSpaceType() {
    byte ret = ModulePINVOKE.CAncillaryPacket_GetSpaceType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSpaceType(byte value) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetSpaceType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLineNumber() {
    ushort ret = ModulePINVOKE.CAncillaryPacket_GetLineNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLineNumber(ushort line) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetLineNumber(swigCPtr, line), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte and ushort fields come back through plain out parameters. Only udw travels through
  /// the unmanaged slot, and it is null when the native side writes no pointer.
  /// </summary>
  public Result GetPacket(out byte did, out byte dbn, out byte dc, out CByteArray udw, out ushort cs) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetPacket(swigCPtr, out did, out dbn, out dc, keepme, out cs), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        udw = null;
      else
      {
        // The caller owns the returned CByteArray and should dispose it.
        udw = new CByteArray(localPtr, true);

        CByteArray.AutoUpcast(ref udw);
      }
    }
  }

  /// <summary>
  /// Returns the whole packet as one buffer, using the same slot handling as GetPacket.
  /// </summary>
  public Result GetPacketFromDid(out CByteArray buffer) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetPacketFromDid(swigCPtr, keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(localPtr, true);

        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Same as GetPacketFromDid except that the buffer comes from CAncillaryPacket_GetPacketFromAdf.
  /// </summary>
  public Result GetPacketFromAdf(out CByteArray buffer) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetPacketFromAdf(swigCPtr, keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(localPtr, true);

        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// The caller supplies an opaque pointer-to-pointer wrapper. Unlike the other getters, the output
  /// is not wrapped in a managed object here, so reading it is left to the caller.
  /// </summary>
  public Result GetPacketFromAdfWithParityBits(SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetPacketFromAdfWithParityBits(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that CAncillaryUserPacket can route these calls to its own native functions.
  /// </summary>
  public virtual byte GetDataIdentifier() {
    byte ret = ModulePINVOKE.CAncillaryPacket_GetDataIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetDataBlockNumber() {
    byte ret = ModulePINVOKE.CAncillaryPacket_GetDataBlockNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetDataCount() {
    byte ret = ModulePINVOKE.CAncillaryPacket_GetDataCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual with the same slot handling as GetPacket; the caller owns the returned buffer.
  /// </summary>
  public virtual Result GetUserDataWords(out CByteArray buffer) {
    IntPtr swig_keepme = System.Runtime.InteropServices.Marshal.AllocHGlobal(8); HandleRef keepme = new HandleRef(swig_keepme, swig_keepme);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_keepme, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetUserDataWords(swigCPtr, keepme), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr localPtr;
      localPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_keepme);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_keepme);

      if(localPtr == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(localPtr, true);

        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// The buffer is passed by handle, and a null buffer becomes a zero pointer.
  /// </summary>
  public virtual Result SetUserDataWords(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_SetUserDataWords(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These override the base element's serialization members. Read passes reader and length through
  /// unchanged, and GetLength reports the size computed in native code.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CAncillaryPacket_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's CProperties and returns the native Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAncillaryPacket_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
