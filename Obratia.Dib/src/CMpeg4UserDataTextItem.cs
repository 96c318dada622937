/*
 * Wraps a native text user-data item that holds one text entry per language code. Entries are
 * added either from a managed string or from a byte array, and counted with GetLanguageCount.
 * GetLanguage fetches an entry by index, passing native code an unmanaged slot to fill with the
 * text pointer. IsTextItem, GetSize, Read and Write override the item base class and call entry
 * points specific to this type.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4UserDataTextItem : CMpeg4UserDataItem {
  /// <summary>
  /// Separate from the base item's private field of the same name. This one holds the pointer
  /// before it is upcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg4UserDataTextItem(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4UserDataTextItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4UserDataTextItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4UserDataTextItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4UserDataTextItem dibObject) {
  }

  public static CMpeg4UserDataTextItem Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4UserDataTextItem objectToUpcast = new CMpeg4UserDataTextItem(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg4UserDataTextItem.AutoUpcast(ref objectToUpcast);
    return objectToUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public CMpeg4UserDataTextItem(uint type) : this(ModulePINVOKE.new_CMpeg4UserDataTextItem__SWIG_0(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4UserDataTextItem(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4UserDataTextItem__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base answer by asking native code through this type's own entry point.
  /// </summary>
  public override bool IsTextItem() {
    bool ret = ModulePINVOKE.CMpeg4UserDataTextItem_IsTextItem(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLanguageCount() {
    int ret = ModulePINVOKE.CMpeg4UserDataTextItem_GetLanguageCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetLanguage(int index, out ushort code, out CByteArray text) {
    // Eight bytes hold one native pointer in both 32- and 64-bit processes. Native code writes the
    // text pointer into this slot.
    IntPtr ptrToText = Marshal.AllocHGlobal(8);
    HandleRef ptrToTextRef = new HandleRef(ptrToText, ptrToText);
    // The slot is zeroed first so that, if native code leaves it untouched, the finally block
    // reads zero and returns null text.
    Marshal.WriteIntPtr(ptrToText, IntPtr.Zero);
    try {
      // The language code is filled directly through the out parameter, while the text comes back
      // only through the slot.
      Result ret = new Result(ModulePINVOKE.CMpeg4UserDataTextItem_GetLanguage(swigCPtr, index, out code, ptrToTextRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Runs both on success and when a pending native exception is rethrown, so the slot is
      // always freed and text is always assigned before leaving.
      IntPtr cPtr = Marshal.ReadIntPtr(ptrToText);
      Marshal.FreeHGlobal(ptrToText);
      if (cPtr == IntPtr.Zero)
        text = null;
      else {
        // The array takes ownership of the pointer native code returned, so disposing it deletes
        // that native buffer.
        text = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref text);
      }
    }
  }

  public Result AddLanguage(ushort code, string text) {
    // String overload. The text goes to its own native entry point, separate from the byte-array
    // overload below.
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataTextItem_AddLanguage__SWIG_0(swigCPtr, code, text), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddLanguage(ushort code, CByteArray text) {
    // A null array is passed to native code as a zero handle.
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataTextItem_AddLanguage__SWIG_1(swigCPtr, code, CByteArray.getCPtr(text)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4UserDataTextItem_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataTextItem_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4UserDataTextItem_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
