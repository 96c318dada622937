/*
 * Wraps four native objects (a program descriptor, a program information section, a program
 * information stream and a program information table) in managed classes. Each class keeps the
 * native pointer in a HandleRef and forwards its calls through ModulePINVOKE. Each instance either
 * owns its native object and deletes it once, on Dispose or finalization, or only borrows it.
 * After most native calls the wrapper checks for an exception left pending during that call and
 * rethrows it in managed code, so a value is returned only when none is pending. Upcast builds a
 * typed wrapper from any CObject by taking a reference and rewrapping the object's interface
 * pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native program descriptor. Besides the per-instance accessors it has two
/// static Read entry points, which build descriptors from a byte buffer or from a binary reader.
/// </summary>
public class CMpeg2ProgramDescriptor : CObject, IDisposable {
  /// <summary>
  /// Native object address. The HandleRef also keeps this wrapper reachable while a native call
  /// that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Both tag constants are read from the native library once, when the type is first initialized,
  /// and narrowed to byte.
  /// </summary>
  public static readonly byte ExtensionTag = (byte)ModulePINVOKE.CMpeg2ProgramDescriptor_ExtensionTag_get();
  public static readonly byte ExtensionTagDvb = (byte)ModulePINVOKE.CMpeg2ProgramDescriptor_ExtensionTagDvb_get();

  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn true only when this wrapper should delete
  /// the object on Dispose.
  /// </summary>
  public CMpeg2ProgramDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramDescriptor obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer and the
    // managed code does not throw.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed by running the same cleanup from the finalizer.
  /// </summary>
  ~CMpeg2ProgramDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Cleanup has already run, so the finalizer has nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose, the finalizer and other threads from interleaving the
    // handle checks and the delete.
    lock(this) {
      // A zero handle means cleanup already ran or there was never an object, so repeated Dispose
      // calls do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramDescriptor(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a borrowed pointer is
        // dropped without being deleted.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns the address of the object's CObject interface, computed by the native side from
  /// swigCPtr. Upcast on the other wrapper types wraps this address.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
 {
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passed in stays as it is. Upcast and Read still call it
  /// after wrapping.
  /// </summary>
  public static void AutoUpcast(ref Obratia.Dib.CMpeg2ProgramDescriptor dibObject) {
  }

  /// <summary>
  /// Rewraps any CObject as a descriptor. A null input gives null.
  /// </summary>
  public static Obratia.Dib.CMpeg2ProgramDescriptor Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The reference is taken before wrapping to pair with the ownership flag given to the new
    // wrapper, so the new wrapper and dibObject each hold their own claim.
    dibObject.Acquire();

    // No type check is made here. Callers can test the object with IsType before upcasting.
    Obratia.Dib.CMpeg2ProgramDescriptor objCasted = new Obratia.Dib.CMpeg2ProgramDescriptor(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref objCasted);

    return objCasted;
  }

  /// <summary>
  /// Builds a new debug view each time the property is read.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Parses descriptors from the bytes in buffer into the given native list. The outcome comes back
  /// as a Result, unless a pending native exception is thrown instead.
  /// </summary>
  public static Result Read(CByteArray buffer, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t descriptors) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramDescriptor_Read__SWIG_0(CByteArray.getCPtr(buffer), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramDescriptor_t.getCPtr(descriptors)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads one descriptor from the reader. The new object comes back through descriptor and its
  /// byte count through length.
  /// </summary>
  public static Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, out CMpeg2ProgramDescriptor descriptor, out int length) {
	  // The native call writes an object pointer into this 8-byte unmanaged slot, which is large
	  // enough for a pointer in both 32- and 64-bit processes.
	  IntPtr output_descriptor = Marshal.AllocHGlobal(8);
	  HandleRef href_descriptor = new HandleRef(output_descriptor, output_descriptor);
	  // The slot is zeroed first, so a native call that writes nothing reads back as null rather
	  // than as leftover memory.
	  Marshal.WriteIntPtr(output_descriptor, IntPtr.Zero);
	  try
	  {
		  Result ret = new Result(ModulePINVOKE.CMpeg2ProgramDescriptor_Read__SWIG_1(SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), href_descriptor, out length), true);
		  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
	  }
	  finally
	  {
		// The finally block runs even when the pending exception is thrown, so the slot is freed
		// and descriptor is assigned, as an out parameter must be.
		var  tmp_descriptor = Marshal.ReadIntPtr(output_descriptor);
		Marshal.FreeHGlobal(output_descriptor);
		// Example: if the native read leaves the slot at zero, descriptor is null. Any non-zero
		// pointer becomes an owned wrapper that deletes the object on Dispose.
		if (tmp_descriptor == IntPtr.Zero)	descriptor = null;
		else
		{
			descriptor = new CMpeg2ProgramDescriptor(tmp_descriptor, true);
			AutoUpcast(ref descriptor);
		}
	}
  }

  /// <summary>
  /// Tag value held by the native descriptor.
  /// </summary>
  public virtual byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Second tag value held by the native descriptor, separate from the one GetDescriptorTag
  /// returns.
  /// </summary>
  public virtual byte GetExtensionDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetExtensionDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength returns an int while GetDescriptorLength returns a byte. Both values come straight
  /// from the native object, which defines how they relate.
  /// </summary>
  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this existing descriptor from the reader, instead of creating a new one as the static
  /// overload does.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramDescriptor_Read__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like Read(reader), but the caller supplies the descriptor length as a byte, so it can only
  /// range from 0 to 255.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramDescriptor_Read__SWIG_3(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes this descriptor to the writer. Failures come back in the Result.
  /// </summary>
  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type test against the given type id, the same kind of id that GetCObjectType returns.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hash computed by the native object, not from the managed wrapper.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null native string gives null. Otherwise the CString is created as owner of the returned
  /// string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count that GetReferences reports, so each
  /// Acquire needs a matching Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Managed handle to a native program information section, which is read from and written to a
/// CStream.
/// </summary>
public class CMpeg2ProgramInformationSection : CObject, IDisposable {
  /// <summary>
  /// Native section address, held in a HandleRef so the wrapper stays alive during native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag. It is cleared in Dispose before the native delete so the section is deleted at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The five byte constants are fetched from native code once, at type initialization.
  /// </summary>
  public static readonly byte ProgramAssociation = (byte)ModulePINVOKE.CMpeg2ProgramInformationSection_ProgramAssociation_get();
  public static readonly byte ConditionalAccess = (byte)ModulePINVOKE.CMpeg2ProgramInformationSection_ConditionalAccess_get();
  public static readonly byte ProgramMap = (byte)ModulePINVOKE.CMpeg2ProgramInformationSection_ProgramMap_get();
  public static readonly byte StreamDescription = (byte)ModulePINVOKE.CMpeg2ProgramInformationSection_StreamDescription_get();
  public static readonly byte Dc2DataCarousel = (byte)ModulePINVOKE.CMpeg2ProgramInformationSection_Dc2DataCarousel_get();

  /// <summary>
  /// Takes an existing pointer. cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  public CMpeg2ProgramInformationSection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramInformationSection obj) {
    // A null section wrapper becomes a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for sections that were never disposed.
  /// </summary>
  ~CMpeg2ProgramInformationSection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Same locked cleanup as the descriptor wrapper: it deletes only when owned and zeroes the
    // handle every time.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramInformationSection(swigCPtr);
        }
        // Zeroing here makes any later Dispose call a no-op.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
 {
    // Interface address that Upcast on other wrappers uses.
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramInformationSection_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref Obratia.Dib.CMpeg2ProgramInformationSection dibObject) {
  }

  public static Obratia.Dib.CMpeg2ProgramInformationSection Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Takes the reference that the owning wrapper created below holds for itself.
    dibObject.Acquire();

    // Wraps without checking the native type.
    Obratia.Dib.CMpeg2ProgramInformationSection objCasted = new Obratia.Dib.CMpeg2ProgramInformationSection(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref objCasted);

    return objCasted;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Position value as reported by the native section.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2ProgramInformationSection_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationSection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads this section from the stream. Errors are reported in the Result, or thrown if a native
  /// exception is pending.
  /// </summary>
  public virtual Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationSection_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this section to the stream, with the outcome in the Result.
  /// </summary>
  public virtual Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationSection_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramInformationSection_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramInformationSection_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationSection_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null pointer gives null. Otherwise the CString owns the string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramInformationSection_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pair every Acquire with a Release. GetReferences shows the current native count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramInformationSection_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramInformationSection_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationSection_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Native stream layered over another CStream. Besides the usual stream operations it exposes a CRC
/// through GetCrc and ComputeCrc.
/// </summary>
public class CMpeg2ProgramInformationStream : CStream {
  /// <summary>
  /// Pointer typed as this class. The base keeps a separately upcast pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after native code converts it to the CStream base, while this
  /// class keeps the original for its own calls. Both share the ownership flag passed in.
  /// </summary>
  public CMpeg2ProgramInformationStream(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramInformationStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2ProgramInformationStream obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs this class's cleanup before the base's, so an owned object is deleted through this
  /// class's delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is shared with the base, so it is already false when base.Dispose
          // runs below.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramInformationStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Called inside the lock even when this class's handle was already zero, so the base always
      // gets to clear its own pointer.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref Obratia.Dib.CMpeg2ProgramInformationStream dibObject) {
  }

  public static Obratia.Dib.CMpeg2ProgramInformationStream Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The reference is taken for the owning wrapper built next.
    dibObject.Acquire();

    Obratia.Dib.CMpeg2ProgramInformationStream objCasted = new Obratia.Dib.CMpeg2ProgramInformationStream(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref objCasted);

    return objCasted;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native stream over the given stream and owns it. The pending-exception check runs
  /// only after the chained constructor has stored the pointer.
  /// </summary>
  public CMpeg2ProgramInformationStream(CStream stream) : this(ModulePINVOKE.new_CMpeg2ProgramInformationStream(CStream.getCPtr(stream)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool CanRead() {
    bool ret = ModulePINVOKE.CMpeg2ProgramInformationStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CMpeg2ProgramInformationStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CMpeg2ProgramInformationStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CRC value currently held by the native stream.
  /// </summary>
  public uint GetCrc() {
    uint ret = ModulePINVOKE.CMpeg2ProgramInformationStream_GetCrc(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes count bytes at buffer to the native CRC computation. buffer must point to at least
  /// count readable bytes for the whole call.
  /// </summary>
  public void ComputeCrc(IntPtr buffer, int count) {
    ModulePINVOKE.CMpeg2ProgramInformationStream_ComputeCrc(swigCPtr, buffer, count);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Length as reported by the native stream, as a 64-bit value.
  /// </summary>
  public override long GetLength() {
    long ret = ModulePINVOKE.CMpeg2ProgramInformationStream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native stream to change its length. The outcome is in the Result.
  /// </summary>
  public override Result SetLength(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_SetLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Available length as the native stream reports it, which may differ from GetLength.
  /// </summary>
  public override long GetAvailableLength() {
    long ret = ModulePINVOKE.CMpeg2ProgramInformationStream_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2ProgramInformationStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads up to count bytes into unmanaged memory at buffer. bytesRead is filled by the native
  /// call.
  /// </summary>
  public override Result Read(IntPtr buffer, int count, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Read__SWIG_0(swigCPtr, buffer, count, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into a native byte array. bytesRead reports how many bytes the native call stored.
  /// </summary>
  public override Result Read(CByteArray array, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(array), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns int rather than byte. The native stream defines what values outside 0 to 255 mean.
  /// </summary>
  public override int ReadByte() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationStream_ReadByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The origin enum is passed as its int value. position receives the position the native seek
  /// reports.
  /// </summary>
  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes count bytes from unmanaged memory at buffer. bytesWritten is filled natively.
  /// </summary>
  public override Result Write(IntPtr buffer, int count, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Write__SWIG_0(swigCPtr, buffer, count, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the contents of a native byte array, reporting the count through bytesWritten.
  /// </summary>
  public override Result Write(CByteArray buffer, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Write__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-byte write. bytesWritten tells how many bytes the native call wrote.
  /// </summary>
  public override Result WriteByte(byte value, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_WriteByte(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flush outcome comes back as a Result, not as an exception.
  /// </summary>
  public override Result Flush() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationStream_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls only the native close. The wrapper and its handle stay in place until Dispose.
  /// </summary>
  public override void Close() {
    ModulePINVOKE.CMpeg2ProgramInformationStream_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Managed handle to a native table object that holds a packet identifier, an array of transport
/// packets and sections, with native Assemble and Fragment steps.
/// </summary>
public class CMpeg2ProgramInformationTable : CObject, IDisposable {
  /// <summary>
  /// Native table address in a HandleRef.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag, cleared before the delete in Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing table pointer. Dispose deletes it only when cMemoryOwn is true.
  /// </summary>
  public CMpeg2ProgramInformationTable(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramInformationTable obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback for tables that were never disposed.
  /// </summary>
  ~CMpeg2ProgramInformationTable() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locked, run-once cleanup that deletes only owned tables.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramInformationTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
 {
    // Interface address used when other wrappers upcast from this table.
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramInformationTable_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref Obratia.Dib.CMpeg2ProgramInformationTable dibObject) {
  }

  public static Obratia.Dib.CMpeg2ProgramInformationTable Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Reference taken to pair with the ownership given to the wrapper below.
    dibObject.Acquire();

    Obratia.Dib.CMpeg2ProgramInformationTable objCasted = new Obratia.Dib.CMpeg2ProgramInformationTable(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref objCasted);

    return objCasted;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Packet identifier kept by the native table, as a 16-bit unsigned value.
  /// </summary>
  public ushort GetPacketIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramInformationTable_GetPacketIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The array is wrapped without ownership, so disposing the returned wrapper leaves the table's
  /// packets in place. The result is null when the native call returns no array.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t GetPackets() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramInformationTable_GetPackets(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ClearPackets is non-virtual while ClearSections is virtual, so only ClearSections can be
  /// overridden in a derived wrapper.
  /// </summary>
  public void ClearPackets() {
    ModulePINVOKE.CMpeg2ProgramInformationTable_ClearPackets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ClearSections() {
    ModulePINVOKE.CMpeg2ProgramInformationTable_ClearSections(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands one transport packet to the native Assemble step. The outcome is in the Result.
  /// </summary>
  public Result Assemble(SWIGTYPE_p_Mpeg2TransportPacket packet) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationTable_Assemble(swigCPtr, SWIGTYPE_p_Mpeg2TransportPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs the native Fragment step on the table's current contents and returns its outcome.
  /// </summary>
  public virtual Result Fragment() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramInformationTable_Fragment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramInformationTable_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type test with the given type id.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramInformationTable_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationTable_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null native string gives null. Otherwise the CString owns the result.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramInformationTable_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramInformationTable_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Release undoes one Acquire on the native count.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpeg2ProgramInformationTable_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Current native reference count, which Acquire and Release change.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramInformationTable_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
