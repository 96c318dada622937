/*
 * Wraps a native VBI line metadata element, built on CMetadataElement, with getters and setters
 * for lines per frame, interlacing, line number, line width and pixel format. Static helpers size
 * a frame by height, convert line numbers between absolute and field-relative forms, create new
 * lines and normalize raw input into a byte array. Each call forwards to the native library and
 * then rethrows any exception left pending there. Methods that return a native object through an
 * out parameter pass an unmanaged pointer slot, read it back in a finally block and wrap a
 * non-zero result as an owning object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CVbiLine : CMetadataElement {
  /// <summary>
  /// Holds this class's own native pointer; the base class gets the upcast pointer in the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// for its native calls.
  /// </summary>
  public CVbiLine(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVbiLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVbiLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  //A Dispose method that frees the associated unmanaged memory.
  protected override void Dispose(bool disposing)  
  {
      //Implements the Dispose and Finalizable design pattern to cleanly close resources.
    lock(this) {
      // A zero handle means this wrapper was already disposed, so the native delete is skipped.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited from the base and is cleared here before base.Dispose
          // runs.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVbiLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base disposes its own handle after this class's handle has been cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// These constants are read from the native library once, when the class is first used.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVbiLine_Type_get();
  /// <summary>
  /// Byte values of the same type as the pixel_format arguments of Create and SetPixelFormat.
  /// </summary>
  public static readonly byte Luma1Bit = ModulePINVOKE.CVbiLine_Luma1Bit_get();
  public static readonly byte Chroma1Bit = ModulePINVOKE.CVbiLine_Chroma1Bit_get();
  public static readonly byte LumaChroma1Bit = ModulePINVOKE.CVbiLine_LumaChroma1Bit_get();
  public static readonly byte Luma8Bit = ModulePINVOKE.CVbiLine_Luma8Bit_get();
  public static readonly byte Chroma8Bit = ModulePINVOKE.CVbiLine_Chroma8Bit_get();
  public static readonly byte LumaChroma8Bit = ModulePINVOKE.CVbiLine_LumaChroma8Bit_get();
  public static readonly byte Luma10Bit = ModulePINVOKE.CVbiLine_Luma10Bit_get();
  public static readonly byte Chroma10Bit = ModulePINVOKE.CVbiLine_Chroma10Bit_get();
  public static readonly byte LumaChroma10Bit = ModulePINVOKE.CVbiLine_LumaChroma10Bit_get();
  public static void AutoUpcast(ref CVbiLine dibObject) {
        }
  public static CVbiLine Upcast(CObject dibObject) {
            // A null source gives null without calling into native code.
            if (dibObject == null) return null;
            // The source is acquired before its interface pointer is wrapped in a new owning
            // CVbiLine, pairing that wrapper's ownership with the extra acquisition.
            dibObject.Acquire();
            CVbiLine retObject = new CVbiLine(dibObject.GetInterfaceCPtr().Handle, true);
            AutoUpcast(ref retObject);
            return retObject;
        }

  /// <exclude />
  public object DebugProperties
  {
    get
    {
      // Builds a debugger-facing view of this object through the module's helper.
      return Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// This static overload takes a frame height; the instance overload further down reads the value
  /// stored on this line.
  /// </summary>
  public static ushort GetLinesPerFrame(int height) {
    ushort ret = ModulePINVOKE.CVbiLine_GetLinesPerFrame__SWIG_0(height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call fills absolute from lines_per_frame, field and relative; Result carries its
  /// status code.
  /// </summary>
  public static Result GetAbsoluteLineNumber(ushort lines_per_frame, byte field, ushort relative, out ushort absolute) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_GetAbsoluteLineNumber(lines_per_frame, field, relative, out absolute), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reverse of GetAbsoluteLineNumber: splits an absolute line into field and relative line for
  /// the given lines per frame.
  /// </summary>
  public static Result GetRelativeLineNumber(ushort lines_per_frame, ushort absolute, out byte field, out ushort relative) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_GetRelativeLineNumber(lines_per_frame, absolute, out field, out relative), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new line from the given settings and buffer; the created element comes back through
  /// an 8-byte unmanaged slot that starts at zero.
  /// </summary>
  public static Result Create(ushort lines_per_frame, bool interlaced, ushort line_number, ushort line_width, byte pixel_format, CByteArray buffer, out CVbiLine element) {
      IntPtr element_temp_ptr = Marshal.AllocHGlobal(8);
      HandleRef element_temp_handle = new HandleRef(element_temp_ptr, element_temp_ptr);
      Marshal.WriteIntPtr(element_temp_ptr, IntPtr.Zero);

      try {
          Result ret = new Result(ModulePINVOKE.CVbiLine_Create(lines_per_frame, interlaced, line_number, line_width, pixel_format, CByteArray.getCPtr(buffer), element_temp_handle), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

          return ret;
      } finally {
          // Runs even if an exception is thrown, so element is always assigned and the slot freed.
          IntPtr element_temp = Marshal.ReadIntPtr(element_temp_ptr);
          Marshal.FreeHGlobal(element_temp_ptr);

        // If the native call wrote nothing, the slot still holds zero and element is null.
        if (IntPtr.Zero == element_temp) {
          element = null;
        } else {
          element = new CVbiLine(element_temp, true);
          CVbiLine.AutoUpcast(ref element);
        }
      }
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVbiLine_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CVbiLine_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLinesPerFrame() {
    ushort ret = ModulePINVOKE.CVbiLine_GetLinesPerFrame__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike SetInterlaced, this setter returns a Result, so the native side can reject the value.
  /// </summary>
  public Result SetLinePerFrame(ushort value) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_SetLinePerFrame(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInterlaced() {
    bool ret = ModulePINVOKE.CVbiLine_IsInterlaced(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing; only a pending native exception can report a failure.
  /// </summary>
  public void SetInterlaced(bool value) {
    ModulePINVOKE.CVbiLine_SetInterlaced(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLineNumber() {
    ushort ret = ModulePINVOKE.CVbiLine_GetLineNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLineNumber(ushort value) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_SetLineNumber(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLineWidth() {
    ushort ret = ModulePINVOKE.CVbiLine_GetLineWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLineWidth(ushort value) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_SetLineWidth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPixelFormat() {
    byte ret = ModulePINVOKE.CVbiLine_GetPixelFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPixelFormat(byte value) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_SetPixelFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Produces the line's data as a byte array using the given video properties; the array is
  /// returned through the same zeroed pointer-slot scheme as Create.
  /// </summary>
  public virtual Result GetLineData(CVideoProperties properties, out CByteArray buffer) {
      IntPtr buffer_temp_ptr = Marshal.AllocHGlobal(8);
      HandleRef buffer_temp_handle = new HandleRef(buffer_temp_ptr, buffer_temp_ptr);
      Marshal.WriteIntPtr(buffer_temp_ptr, IntPtr.Zero);

      try {
          Result ret = new Result(ModulePINVOKE.CVbiLine_GetLineData(swigCPtr, CVideoProperties.getCPtr(properties), buffer_temp_handle), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

          return ret;
      } finally {
          IntPtr buffer_temp = Marshal.ReadIntPtr(buffer_temp_ptr);
          Marshal.FreeHGlobal(buffer_temp_ptr);

        if (IntPtr.Zero == buffer_temp) {
          buffer = null;
        } else {
          buffer = new CByteArray(buffer_temp, true);
          CByteArray.AutoUpcast(ref buffer);
        }
      }
  }

  /// <summary>
  /// Length, Read, Write and GetProperties override the base element's serialization members and
  /// forward to this class's native versions.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CVbiLine_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader maps to a zero handle through getCPtr.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVbiLine_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes raw input as a plain pointer, passed on unchanged, and returns both the resulting pixel
  /// format and a new owning byte array.
  /// </summary>
  public static Result Normalize(CVideoProperties properties, IntPtr input, out byte pixel_format, out CByteArray buffer) {
      IntPtr buffer_temp_ptr = Marshal.AllocHGlobal(8);
      HandleRef buffer_temp_handle = new HandleRef(buffer_temp_ptr, buffer_temp_ptr);
      Marshal.WriteIntPtr(buffer_temp_ptr, IntPtr.Zero);

      try {
          // pixel_format is written directly by the native call, while the buffer goes through the
          // unmanaged slot.
          Result ret = new Result(ModulePINVOKE.CVbiLine_Normalize(CVideoProperties.getCPtr(properties), input, out pixel_format, buffer_temp_handle), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

          return ret;
      } finally {
          IntPtr buffer_temp = Marshal.ReadIntPtr(buffer_temp_ptr);
          Marshal.FreeHGlobal(buffer_temp_ptr);

        // A zero slot leaves buffer null; otherwise the wrapper takes ownership of the returned
        // array.
        if (IntPtr.Zero == buffer_temp) {
          buffer = null;
        } else {
          buffer = new CByteArray(buffer_temp, true);
          CByteArray.AutoUpcast(ref buffer);
        }
      }
  }

}

}
