/*
 * Wraps a native metadata element that holds a list of captions, layered over
 * COrderedMetadataElement. The constructor hands the upcast pointer to the base and keeps the
 * derived pointer in its own swigCPtr, and a single inherited ownership flag governs Dispose for
 * both. Captions are added, indexed, counted and cleared through native calls. The element reads
 * from and writes to binary readers, streams and byte arrays, can merge with another element, and
 * can be built from CC608Metadata through Create. Methods that return new native objects through
 * out parameters share one scheme: a pointer-sized unmanaged slot receives the result, and a
 * finally block turns it into an owned wrapper.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;

    public class CC708Metadata : COrderedMetadataElement {
        /// <summary>
        /// Derived-type pointer; the base class keeps the upcast pointer separately.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// CC708Metadata_SWIGUpcast converts the pointer for the base. cMemoryOwn goes to the base
        /// constructor because swigCMemOwn is inherited, not declared here.
        /// </summary>
        public CC708Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CC708Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(CC708Metadata obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Deletes through the derived entry point and clears swigCMemOwn before calling
        /// base.Dispose, so the base sees the object as not owned. The zero-handle check makes a
        /// repeat call skip the delete.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CC708Metadata(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    static public void AutoUpcast(ref CC708Metadata dibObject) {
    }

  /// <summary>
  /// Calls Acquire on the source, then wraps its interface pointer with ownership through the
  /// upcast constructor above; a null source gives null.
  /// </summary>
  static public CC708Metadata Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CC708Metadata ret = new CC708Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Static; passes the deformatter, as a zero handle when null, to the native side and returns its
  /// status as an owned Result.
  /// </summary>
  public static Result AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter deformatter) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter.getCPtr(deformatter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static overload taking a double; the parameterless instance overload below reads the count
  /// from this element instead.
  /// </summary>
  public static int GetCaptionCount(double value) {
    int ret = ModulePINVOKE.CC708Metadata_GetCaptionCount__SWIG_0(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The slot is zeroed before the call, so c708 comes back null if the native side writes nothing
  /// into it. The finally block reads and frees the slot and assigns c708 even when a pending
  /// exception is thrown. Example: the native side writes pointer p and records an error, so c708
  /// becomes an owned wrapper around p and the exception still propagates.
  /// </summary>
  public static Result Create(CC608Metadata c608, out CC708Metadata c708) {
    IntPtr cOut = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptr_c708 = new HandleRef(null, cOut);
    Marshal.WriteIntPtr(cOut, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Create(CC608Metadata.getCPtr(c608), swig_ptr_c708), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr swig_ptr_c708_out = Marshal.ReadIntPtr(cOut);
      Marshal.FreeHGlobal(cOut);
      if(swig_ptr_c708_out == IntPtr.Zero) {
        c708 = null;
      }
      else {
        c708 = new CC708Metadata(swig_ptr_c708_out, true);
        AutoUpcast(ref c708);
      }
    }
  }

  /// <summary>
  /// Builds a new owned native element from an existing one, which is passed as a zero handle when
  /// null.
  /// </summary>
  public CC708Metadata(CC708Metadata element) : this(ModulePINVOKE.new_CC708Metadata__SWIG_0(CC708Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CC708Metadata() : this(ModulePINVOKE.new_CC708Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ShouldProcess() {
    bool ret = ModulePINVOKE.CC708Metadata_ShouldProcess(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCaptionCount() {
    int ret = ModulePINVOKE.CC708Metadata_GetCaptionCount__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each non-null result is a new owned CC708Caption around the returned pointer; a zero pointer
  /// gives null.
  /// </summary>
  public CC708Caption GetCaption(int index) {
    IntPtr cPtr = ModulePINVOKE.CC708Metadata_GetCaption(swigCPtr, index);
    CC708Caption ret = (cPtr == IntPtr.Zero) ? null : new CC708Caption(cPtr, true);
    CC708Caption.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearCaptions() {
    ModulePINVOKE.CC708Metadata_ClearCaptions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the caption's handle, or a zero handle for null, and returns the native status as an
  /// owned Result.
  /// </summary>
  public Result AddCaption(CC708Caption item) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_AddCaption(swigCPtr, CC708Caption.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the caption and byte-array results here, this list wrapper is created with its
  /// ownership argument set to false.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t GetC608MetdataElements() {
    IntPtr cPtr = ModulePINVOKE.CC708Metadata_GetC608MetdataElements(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CC608Metadata_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base Insert and routes the call to this type's native Insert.
  /// </summary>
  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CC708Metadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three Read overloads: this override takes a binary reader and a length, and the others take a
  /// CStream with a length or a whole CByteArray. Each returns its status as an owned Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer comes back from the native side through the zeroed out slot. It is null if nothing
  /// was written; otherwise it is an owned CByteArray that is passed through CByteArray.AutoUpcast.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr cOut = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptr_buffer = new HandleRef(null, cOut);
    Marshal.WriteIntPtr(cOut, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Write__SWIG_1_0(swigCPtr, swig_ptr_buffer), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr swig_ptr_buffer_out = Marshal.ReadIntPtr(cOut);
      Marshal.FreeHGlobal(cOut);
      if(swig_ptr_buffer_out == IntPtr.Zero) {
        buffer = null;
      }
      else {
        buffer = new CByteArray(swig_ptr_buffer_out, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override that keeps the base signature: merged is wrapped as a plain owned CMetadataElement
  /// and then passed by ref to CMetadataElement.AutoUpcast. The slot handling matches Create, so
  /// merged is null when the slot stays zero.
  /// </summary>
  public override Result Merge(CMetadataElement element, out CMetadataElement merged) {
    IntPtr cOut = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptr_merged = new HandleRef(null, cOut);
    Marshal.WriteIntPtr(cOut, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Merge__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element), swig_ptr_merged), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr swig_ptr_merged_out = Marshal.ReadIntPtr(cOut);
      Marshal.FreeHGlobal(cOut);
      if(swig_ptr_merged_out == IntPtr.Zero) {
        merged = null;
      }
      else {
        merged = new CMetadataElement(swig_ptr_merged_out, true);
        CMetadataElement.AutoUpcast(ref merged);
      }
    }
  }

  /// <summary>
  /// Typed overload for two CC708Metadata elements; merged is wrapped directly as an owned
  /// CC708Metadata, or is null when the slot stays zero.
  /// </summary>
  public Result Merge(CC708Metadata element, out CC708Metadata merged) {
    IntPtr cOut = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptr_merged = new HandleRef(null, cOut);
    Marshal.WriteIntPtr(cOut, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_Merge__SWIG_1(swigCPtr, CC708Metadata.getCPtr(element), swig_ptr_merged), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr swig_ptr_merged_out = Marshal.ReadIntPtr(cOut);
      Marshal.FreeHGlobal(cOut);
      if(swig_ptr_merged_out == IntPtr.Zero) {
        merged = null;
      }
      else {
        merged = new CC708Metadata(swig_ptr_merged_out, true);
        AutoUpcast(ref merged);
      }
    }
  }

  public bool HasValid608Captions() {
    bool ret = ModulePINVOKE.CC708Metadata_HasValid608Captions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasValid708Captions() {
    bool ret = ModulePINVOKE.CC708Metadata_HasValid708Captions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EraseDisplayedMemory(bool force) {
    ModulePINVOKE.CC708Metadata_EraseDisplayedMemory(swigCPtr, force);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the given CProperties on the native side and returns the status as a Result that the
  /// caller owns.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CC708Metadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type identifier read once from the native library when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CC708Metadata_Type_get();
}

}
