/*
 * Wraps native MPEG-2 program descriptor objects in managed classes. Each object keeps a HandleRef
 * to its native instance and forwards every getter, setter, Read and Write call through
 * ModulePINVOKE. After each native call it checks SWIGPendingException, so a native-side error is
 * rethrown as a managed exception instead of being returned. Ownership is tracked by the inherited
 * swigCMemOwn flag: only an owning wrapper deletes the native object in Dispose, and it then
 * passes control up the Dispose chain of its base classes.
 */
namespace Obratia.Dib 
{

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for the data stream alignment descriptor; the alignment type is the only field
/// read or written here beyond tag and length.
/// </summary>
public class CMpeg2DataStreamAlignmentDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer to the native object typed as this class; the base class keeps its own pointer,
  /// produced by the upcast in the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the native upcast helper, while this class
  /// stores the unconverted cPtr, so each level of the hierarchy calls native code with the pointer
  /// type it expects. cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  public CMpeg2DataStreamAlignmentDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so passing null to a native call yields a null
  /// pointer on the native side rather than a NullReferenceException here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2DataStreamAlignmentDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that two concurrent Dispose calls cannot both delete the same native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level has already been released; a second Dispose skips the
      // delete and only runs the base Dispose again.
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, and swigCMemOwn is inherited rather than
          // declared here, so base classes that read the same flag during their own Dispose see
          // false and do not delete the object a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DataStreamAlignmentDescriptor(swigCPtr);
        }
        // Zeroing the handle makes any later call through this wrapper pass a null pointer instead
        // of a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs after this level has released and cleared its own pointer, so
      // release happens from the most derived class upward.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so Upcast returns its new wrapper unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2DataStreamAlignmentDescriptor dibObject) {
  }

  /// <summary>
  /// Reinterprets a generic CObject as this descriptor type. Null input returns null. Otherwise a
  /// new wrapper is built over the object's interface pointer. The new wrapper is given ownership
  /// (true), so disposing it calls the native delete.
  /// </summary>
  public static CMpeg2DataStreamAlignmentDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire is called on the source object before the second, owning wrapper over the same
    // native pointer is created; the two steps belong together, and the order is kept.
    dibObject.Acquire();
    CMpeg2DataStreamAlignmentDescriptor retVal = new CMpeg2DataStreamAlignmentDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  /// <summary>
  /// Builds a new debug view through Module.DebugProperties.Create on every read; nothing is cached
  /// on the instance.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Allocates a new native descriptor, which the wrapper owns. If the native constructor left a
  /// pending exception, that exception is thrown from here.
  /// </summary>
  public CMpeg2DataStreamAlignmentDescriptor() : this(ModulePINVOKE.new_CMpeg2DataStreamAlignmentDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The tag comes from the native object rather than from the static Tag field, so the base
  /// class's virtual call reaches this native implementation.
  /// </summary>
  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getter and setter pass the alignment type byte straight through to the native object. Any
  /// range check happens on the native side and would surface only as a pending exception.
  /// </summary>
  public byte GetAlignmentType() {
    byte ret = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_GetAlignmentType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignmentType(byte value) {
    ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_SetAlignmentType(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native Read call returns a result object that the new Result wrapper takes ownership of.
  /// The reader argument is passed as a raw pointer via getCPtr, so a null reader becomes a zero
  /// pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes through the native writer; the returned Result is owned by the caller, as with
  /// Read.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The static Tag and alignment-type constants are each fetched once from native code when the
  /// class is first initialized. They are compared against GetAlignmentType or GetDescriptorTag
  /// values rather than defined in managed code.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_Tag_get();
  public static readonly byte AlignmentTypeReserved = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeReserved_get();
  public static readonly byte AlignmentTypeSliceOrVideoAccessUnit = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeSliceOrVideoAccessUnit_get();
  public static readonly byte AlignmentTypeVideoAccessUnit = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeVideoAccessUnit_get();
  public static readonly byte AlignmentTypeGopOrSeq = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeGopOrSeq_get();
  public static readonly byte AlignmentTypeSeq = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeSeq_get();
  public static readonly byte AlignmentTypeSyncWord = ModulePINVOKE.CMpeg2DataStreamAlignmentDescriptor_AlignmentTypeSyncWord_get();
}

/// <summary>
/// Wrapper for a descriptor that carries both a descriptor tag and an extension tag; it derives
/// from CMpeg2DefaultProgramDescriptor, whose constructor upcasts again, so the native pointer is
/// converted twice on the way to the root.
/// </summary>
public class CMpeg2DefaultExtensionProgramDescriptor : CMpeg2DefaultProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to the CMpeg2DefaultProgramDescriptor type for the base class, while
  /// the unconverted pointer is kept here for the extension-specific calls.
  /// </summary>
  public CMpeg2DefaultExtensionProgramDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DefaultExtensionProgramDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DefaultExtensionProgramDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs before CMpeg2DefaultProgramDescriptor.Dispose. Because this level clears the shared
  /// swigCMemOwn flag first, the base level finds it false and only zeros its own pointer instead
  /// of deleting again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DefaultExtensionProgramDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DefaultExtensionProgramDescriptor dibObject) {
  }

  /// <summary>
  /// Same conversion as the other Upcast methods: null gives null, and otherwise the result is an
  /// owning wrapper over the interface pointer, created after Acquire on the source.
  /// </summary>
  public static CMpeg2DefaultExtensionProgramDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DefaultExtensionProgramDescriptor retVal = new CMpeg2DefaultExtensionProgramDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Both tags are supplied by the caller, so one class can represent any extension descriptor; the
  /// native constructor receives them in the order descriptor_tag, extension_tag.
  /// </summary>
  public CMpeg2DefaultExtensionProgramDescriptor(byte descriptor_tag, byte extension_tag) : this(ModulePINVOKE.new_CMpeg2DefaultExtensionProgramDescriptor(descriptor_tag, extension_tag), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base's extension-tag accessor with the value held by the native object,
  /// typically the extension_tag passed to the constructor.
  /// </summary>
  public override byte GetExtensionDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DefaultExtensionProgramDescriptor_GetExtensionDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other Read overrides here, this one also takes descriptor_length and passes it to
  /// native code, so the caller must already have read the length from the stream.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DefaultExtensionProgramDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DefaultExtensionProgramDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// General descriptor wrapper whose tag is chosen by the caller instead of being a fixed static
/// Tag. It serves as the base class for the extension descriptor above.
/// </summary>
public class CMpeg2DefaultProgramDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to CMpeg2ProgramDescriptor for the base class; the extension subclass
  /// passes in a pointer that has already been converted once to this type.
  /// </summary>
  public CMpeg2DefaultProgramDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DefaultProgramDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DefaultProgramDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When called from the extension subclass's Dispose, the ownership flag is already false, so
  /// this level skips the delete and only clears its handle before continuing upward.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DefaultProgramDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DefaultProgramDescriptor dibObject) {
  }

  public static CMpeg2DefaultProgramDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DefaultProgramDescriptor retVal = new CMpeg2DefaultProgramDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Takes the descriptor tag as an argument, whereas classes that expose a static Tag field have
  /// parameterless constructors.
  /// </summary>
  public CMpeg2DefaultProgramDescriptor(byte descriptor_tag) : this(ModulePINVOKE.new_CMpeg2DefaultProgramDescriptor(descriptor_tag), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DefaultProgramDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DefaultProgramDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads with the single-argument signature, unlike the extension subclass, which needs the
  /// length as well.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DefaultProgramDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DefaultProgramDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wrapper for the DVB AC-3 audio descriptor. Beyond tag, length, Read and Write, it adds only a
/// way to load its fields from a CAc3Properties object.
/// </summary>
public class CMpeg2DvbAc3AudioDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  public CMpeg2DvbAc3AudioDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbAc3AudioDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbAc3AudioDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbAc3AudioDescriptor dibObject) {
  }

  public static CMpeg2DvbAc3AudioDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvbAc3AudioDescriptor retVal = new CMpeg2DvbAc3AudioDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates an owning native instance with no arguments; the descriptor tag is then the one
  /// exposed by the static Tag field.
  /// </summary>
  public CMpeg2DvbAc3AudioDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbAc3AudioDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the native descriptor a pointer to the given config and returns the native Result. A
  /// null config reaches native code as a zero pointer because getCPtr maps null to IntPtr.Zero.
  /// </summary>
  public Result SetDecoderSpecificConfig(CAc3Properties config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_SetDecoderSpecificConfig(swigCPtr, CAc3Properties.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code at type initialization; it can be compared with GetDescriptorTag on
  /// parsed descriptors.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2DvbAc3AudioDescriptor_Tag_get();
}

/// <summary>
/// Wrapper for the DVB adaptation field data descriptor, which holds an identifier byte. Besides
/// reading and writing it, the descriptor can be tested for individual identifier values and copied
/// into a CProperties collection.
/// </summary>
public class CMpeg2DvbAdaptationFieldDataDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  public CMpeg2DvbAdaptationFieldDataDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbAdaptationFieldDataDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbAdaptationFieldDataDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbAdaptationFieldDataDescriptor dibObject) {
  }

  public static CMpeg2DvbAdaptationFieldDataDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvbAdaptationFieldDataDescriptor retVal = new CMpeg2DvbAdaptationFieldDataDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2DvbAdaptationFieldDataDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbAdaptationFieldDataDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole identifier byte as stored natively; use Contains to test a single value such
  /// as the static constants below.
  /// </summary>
  public byte GetIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the stored identifier byte in one call; the native side receives it unchanged.
  /// </summary>
  public void SetIdentifier(byte value) {
    ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_SetIdentifier(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The membership test is done entirely in native code against the stored identifier. The
  /// argument is intended to be one of the static identifier constants of this class.
  /// </summary>
  public bool Contains(byte value) {
    bool ret = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_Contains(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller-provided CProperties object through native code and returns the Result. The
  /// caller keeps ownership of the properties object.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly byte Tag = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_Tag_get();
  /// <summary>
  /// The identifier constants are fetched from native code at class initialization, in the same way
  /// as Tag, and are not literal values in managed code.
  /// </summary>
  public static readonly byte AnnouncementSwitching = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_AnnouncementSwitching_get();
  public static readonly byte AuInformation = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_AuInformation_get();
  public static readonly byte PvrAssistInformation = ModulePINVOKE.CMpeg2DvbAdaptationFieldDataDescriptor_PvrAssistInformation_get();
}

/// <summary>
/// Wrapper for the DVB E-AC-3 audio descriptor; it follows the same pattern as the AC-3 class, but
/// its decoder configuration type is CEc3Properties.
/// </summary>
public class CMpeg2DvbEc3AudioDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  public CMpeg2DvbEc3AudioDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbEc3AudioDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbEc3AudioDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbEc3AudioDescriptor dibObject) {
  }

  public static CMpeg2DvbEc3AudioDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvbEc3AudioDescriptor retVal = new CMpeg2DvbEc3AudioDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Allocates and owns a native E-AC-3 descriptor; a pending native exception from construction is
  /// thrown before the object is returned to the caller.
  /// </summary>
  public CMpeg2DvbEc3AudioDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbEc3AudioDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the E-AC-3 properties pointer to native code. A null config becomes a zero pointer, and
  /// how it is handled is decided on the native side.
  /// </summary>
  public Result SetDecoderSpecificConfig(CEc3Properties config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_SetDecoderSpecificConfig(swigCPtr, CEc3Properties.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses the descriptor through the native reader and returns an owned Result; a pending native
  /// exception takes precedence over the returned Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fixed descriptor tag for this class, loaded from native code once when the type is
  /// initialized.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2DvbEc3AudioDescriptor_Tag_get();
}

}
