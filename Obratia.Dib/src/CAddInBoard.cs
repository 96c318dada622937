/*
 * Wraps a native add-in board object in a managed class. Each instance holds a HandleRef to the
 * native pointer and a flag saying whether it owns that memory. Every method forwards its
 * arguments to a matching ModulePINVOKE entry point, then rethrows any exception the native side
 * left pending. Instances come from Create, from Upcast over another CObject, or from the public
 * constructor with a raw pointer. Native results come back either as Result wrappers or through
 * out parameters filled by the call. Dispose, or the finalizer, deletes an owned native object
 * once and then zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// GetInterfaceCPtr is implemented as an explicit CObject member, so it is reachable only through a
/// CObject-typed reference, which is how Upcast reaches it on its source.
/// </summary>
public class CAddInBoard : CObject, IDisposable {
  /// <summary>
  /// Native pointer held as a HandleRef so this wrapper stays reachable until each P/Invoke call
  /// that uses it returns; it is reset to zero on disposal, which turns later Dispose calls into
  /// no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it before deleting so
  /// the delete runs at most once, and it is protected so subclasses can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the raw pointer as given, with no checks; cMemoryOwn decides whether Dispose later
  /// deletes it, and a zero pointer is accepted, in which case Dispose does nothing.
  /// </summary>
  public CAddInBoard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef(this, ...) ties the pointer to this wrapper, so the garbage collector keeps the
    // wrapper alive while a native call using the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls; a null wrapper maps to a zero handle instead of
  /// throwing a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CAddInBoard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; passing
  /// false marks the call as coming from the finalizer.
  /// </summary>
  ~CAddInBoard() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after the native object is released keeps the finalizer from
    // attempting the same release a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance serializes an explicit Dispose against a concurrent call, since the
    // finalizer path takes the same lock.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before delete_CAddInBoard, so a repeated or re-entrant
          // call cannot delete the same pointer twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAddInBoard(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to the native object after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion; it asks the native side for this object's CObject interface
  /// pointer and ties the returned handle to this wrapper.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAddInBoard_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has no body here, so the reference passed in is left unchanged; Create, Upcast and the
  /// CString-returning members still call the matching AutoUpcast after wrapping a pointer.
  /// </summary>
  public static void AutoUpcast(ref CAddInBoard dibObject) {
  }

  /// <summary>
  /// Returns null for a null source. Otherwise Acquire is called on the source first, and then a
  /// new wrapper is built over the pointer from the source's GetInterfaceCPtr, marked as owning it.
  /// Disposing the result therefore calls delete_CAddInBoard on that interface pointer.
  /// </summary>
  public static CAddInBoard Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    // The new wrapper owns the source's interface pointer, not the source's own handle, and no
    // type check is made on it before wrapping.
    CAddInBoard adibObject = new CAddInBoard(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref adibObject);
    return adibObject;
  }

  /// <summary>
  /// Builds a fresh object through Module.DebugProperties.Create on every read; nothing is cached
  /// between reads.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Asks the native side for a new object of the given type. A zero pointer yields null rather
  /// than an exception, and a non-null result owns its native object.
  /// </summary>
  public static CAddInBoard Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAddInBoard_Create(type);
    CAddInBoard ret = (cPtr == IntPtr.Zero) ? null : new CAddInBoard(cPtr, true);
    AutoUpcast(ref ret);
    // The pending-exception check comes after the owning wrapper is built, so if it throws, that
    // wrapper is dropped and its native object is released only when the finalizer runs.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each forwarding member from here on follows one pattern: call the native entry with swigCPtr,
  /// then rethrow any exception the native side recorded as pending, and only then return the
  /// value.
  /// </summary>
  public virtual uint GetNumberOfAddInBoards() {
    uint ret = ModulePINVOKE.CAddInBoard_GetNumberOfAddInBoards(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetNumberOfAdapters(uint boardIndex) {
    uint ret = ModulePINVOKE.CAddInBoard_GetNumberOfAdapters(swigCPtr, boardIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetAddInBoardType(uint boardIndex) {
    uint ret = ModulePINVOKE.CAddInBoard_GetAddInBoardType(swigCPtr, boardIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports one board's capabilities through six out values. Locals are seeded with zero or false
  /// and filled by the native call. They are then copied into the out parameters before the
  /// pending-exception check, so the caller's variables are written even when that check throws.
  /// </summary>
  public virtual Result EnumerateAddInBoard(uint boardIndex, out uint sourceType, out uint inputs, out uint outputs, out bool supports4k, out bool supports2k, out bool supportsMulti4k) {
    var sourceType_output = 0U;
var inputs_output = 0U;
var outputs_output = 0U;
var supports4k_output = false;
var supports2k_output = false;
var supportsMulti4k_output = false;
// The native status is wrapped in a Result marked as owning it, before any out value is copied.
Result ret = new Result(ModulePINVOKE.CAddInBoard_EnumerateAddInBoard(swigCPtr, boardIndex, out sourceType_output, out inputs_output, out outputs_output, out supports4k_output, out supports2k_output, out supportsMulti4k_output), true);
uint sourceType_out = sourceType_output;
uint inputs_out = inputs_output;
uint outputs_out = outputs_output;
bool supports4k_out = supports4k_output;
bool supports2k_out = supports2k_output;
bool supportsMulti4k_out = supportsMulti4k_output;
sourceType = sourceType_out;
inputs = inputs_out;
outputs = outputs_out;
supports4k = supports4k_out;
supports2k = supports2k_out;
supportsMulti4k = supportsMulti4k_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call gives no list; otherwise the returned CInt32List owns its
  /// native list.
  /// </summary>
  public virtual CInt32List GetPorts() {
    IntPtr cPtr = ModulePINVOKE.CAddInBoard_GetPorts(swigCPtr);
    CInt32List ret = (cPtr == IntPtr.Zero) ? null : new CInt32List(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int parameter has the same name as the method, and inside the body that name refers to the
  /// parameter, which is passed to the native call unchanged together with the other two arguments.
  /// </summary>
  public virtual bool AreSdiInputsSynchronous(uint boardIndex, int AreSdiInputsSynchronous, bool hasTwoCorvid88Boards) {
    bool ret = ModulePINVOKE.CAddInBoard_AreSdiInputsSynchronous(swigCPtr, boardIndex, AreSdiInputsSynchronous, hasTwoCorvid88Boards);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four native strings come back through four unmanaged cells, each holding one pointer. The
  /// cells are allocated and zeroed first, so a slot the native call leaves untouched reads back as
  /// zero and becomes a null out value.
  /// </summary>
  public virtual Result InitializeAddInBoard(uint boardIndex, out CString deviceIdentifier, out CString deviceDescription, out CString firmwareVersion, out CString deviceSerialNumber, int inputsPermitted) {
    // Eight bytes are enough for one pointer in both 32-bit and 64-bit processes; the cell's
    // address is wrapped in a HandleRef for the call.
    IntPtr deviceIdentifier_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceIdentifier_output = new HandleRef(deviceIdentifier_output, deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceIdentifier_output, IntPtr.Zero);
    IntPtr deviceDescription_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceDescription_output = new HandleRef(deviceDescription_output, deviceDescription_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceDescription_output, IntPtr.Zero);
    IntPtr firmwareVersion_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_firmwareVersion_output = new HandleRef(firmwareVersion_output, firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(firmwareVersion_output, IntPtr.Zero);
    IntPtr deviceSerialNumber_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceSerialNumber_output = new HandleRef(deviceSerialNumber_output, deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceSerialNumber_output, IntPtr.Zero);
// The try/finally frees all four cells and assigns every out parameter on every exit, including
// when the pending-exception check throws; on a normal return the finally runs after ret is
// computed, which satisfies C#'s rule that out parameters be assigned.
try {
    // The native status is wrapped in an owning Result before the pending-exception check, and the
    // finally block runs whether or not that check throws.
    Result ret = new Result(ModulePINVOKE.CAddInBoard_InitializeAddInBoard__SWIG_0(swigCPtr, boardIndex, ptrTo_deviceIdentifier_output, ptrTo_deviceDescription_output, ptrTo_firmwareVersion_output, ptrTo_deviceSerialNumber_output, inputsPermitted), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    // The stored pointer is read before the cell holding it is freed, since the cell must not be
    // read after FreeHGlobal.
    IntPtr deviceIdentifier_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceIdentifier_output);
    if (deviceIdentifier_output_cPtr == IntPtr.Zero) {
      deviceIdentifier = null;
    } else {
      // A non-zero pointer is wrapped as an owning CString, so disposing it, or its finalizer,
      // releases the native string.
      deviceIdentifier = new CString(deviceIdentifier_output_cPtr, true);
      CString.AutoUpcast(ref deviceIdentifier);
    }
    IntPtr deviceDescription_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceDescription_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceDescription_output);
    if (deviceDescription_output_cPtr == IntPtr.Zero) {
      deviceDescription = null;
    } else {
      deviceDescription = new CString(deviceDescription_output_cPtr, true);
      CString.AutoUpcast(ref deviceDescription);
    }
    IntPtr firmwareVersion_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(firmwareVersion_output);
    if (firmwareVersion_output_cPtr == IntPtr.Zero) {
      firmwareVersion = null;
    } else {
      firmwareVersion = new CString(firmwareVersion_output_cPtr, true);
      CString.AutoUpcast(ref firmwareVersion);
    }
    IntPtr deviceSerialNumber_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceSerialNumber_output);
    if (deviceSerialNumber_output_cPtr == IntPtr.Zero) {
      deviceSerialNumber = null;
    } else {
      deviceSerialNumber = new CString(deviceSerialNumber_output_cPtr, true);
      CString.AutoUpcast(ref deviceSerialNumber);
    }
  }
  }

  /// <summary>
  /// Same cell handling, cleanup and null rules as the overload above, but it calls the native
  /// variant that takes no inputsPermitted argument.
  /// </summary>
  public virtual Result InitializeAddInBoard(uint boardIndex, out CString deviceIdentifier, out CString deviceDescription, out CString firmwareVersion, out CString deviceSerialNumber) {
    IntPtr deviceIdentifier_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceIdentifier_output = new HandleRef(deviceIdentifier_output, deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceIdentifier_output, IntPtr.Zero);
    IntPtr deviceDescription_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceDescription_output = new HandleRef(deviceDescription_output, deviceDescription_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceDescription_output, IntPtr.Zero);
    IntPtr firmwareVersion_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_firmwareVersion_output = new HandleRef(firmwareVersion_output, firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(firmwareVersion_output, IntPtr.Zero);
    IntPtr deviceSerialNumber_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceSerialNumber_output = new HandleRef(deviceSerialNumber_output, deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceSerialNumber_output, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_InitializeAddInBoard__SWIG_1(swigCPtr, boardIndex, ptrTo_deviceIdentifier_output, ptrTo_deviceDescription_output, ptrTo_firmwareVersion_output, ptrTo_deviceSerialNumber_output), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    IntPtr deviceIdentifier_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceIdentifier_output);
    if (deviceIdentifier_output_cPtr == IntPtr.Zero) {
      deviceIdentifier = null;
    } else {
      deviceIdentifier = new CString(deviceIdentifier_output_cPtr, true);
      CString.AutoUpcast(ref deviceIdentifier);
    }
    IntPtr deviceDescription_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceDescription_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceDescription_output);
    if (deviceDescription_output_cPtr == IntPtr.Zero) {
      deviceDescription = null;
    } else {
      deviceDescription = new CString(deviceDescription_output_cPtr, true);
      CString.AutoUpcast(ref deviceDescription);
    }
    IntPtr firmwareVersion_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(firmwareVersion_output);
    if (firmwareVersion_output_cPtr == IntPtr.Zero) {
      firmwareVersion = null;
    } else {
      firmwareVersion = new CString(firmwareVersion_output_cPtr, true);
      CString.AutoUpcast(ref firmwareVersion);
    }
    IntPtr deviceSerialNumber_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceSerialNumber_output);
    if (deviceSerialNumber_output_cPtr == IntPtr.Zero) {
      deviceSerialNumber = null;
    } else {
      deviceSerialNumber = new CString(deviceSerialNumber_output_cPtr, true);
      CString.AutoUpcast(ref deviceSerialNumber);
    }
  }
  }

  /// <summary>
  /// Adds adapterIndex beside boardIndex and also passes inputsPermitted; output cells, cleanup and
  /// null handling match the board-only overloads.
  /// </summary>
  public virtual Result InitializeAddInBoard(uint boardIndex, uint adapterIndex, out CString deviceIdentifier, out CString deviceDescription, out CString firmwareVersion, out CString deviceSerialNumber, int inputsPermitted) {
    IntPtr deviceIdentifier_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceIdentifier_output = new HandleRef(deviceIdentifier_output, deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceIdentifier_output, IntPtr.Zero);
    IntPtr deviceDescription_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceDescription_output = new HandleRef(deviceDescription_output, deviceDescription_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceDescription_output, IntPtr.Zero);
    IntPtr firmwareVersion_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_firmwareVersion_output = new HandleRef(firmwareVersion_output, firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(firmwareVersion_output, IntPtr.Zero);
    IntPtr deviceSerialNumber_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceSerialNumber_output = new HandleRef(deviceSerialNumber_output, deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceSerialNumber_output, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_InitializeAddInBoard__SWIG_2(swigCPtr, boardIndex, adapterIndex, ptrTo_deviceIdentifier_output, ptrTo_deviceDescription_output, ptrTo_firmwareVersion_output, ptrTo_deviceSerialNumber_output, inputsPermitted), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    IntPtr deviceIdentifier_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceIdentifier_output);
    if (deviceIdentifier_output_cPtr == IntPtr.Zero) {
      deviceIdentifier = null;
    } else {
      deviceIdentifier = new CString(deviceIdentifier_output_cPtr, true);
      CString.AutoUpcast(ref deviceIdentifier);
    }
    IntPtr deviceDescription_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceDescription_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceDescription_output);
    if (deviceDescription_output_cPtr == IntPtr.Zero) {
      deviceDescription = null;
    } else {
      deviceDescription = new CString(deviceDescription_output_cPtr, true);
      CString.AutoUpcast(ref deviceDescription);
    }
    IntPtr firmwareVersion_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(firmwareVersion_output);
    if (firmwareVersion_output_cPtr == IntPtr.Zero) {
      firmwareVersion = null;
    } else {
      firmwareVersion = new CString(firmwareVersion_output_cPtr, true);
      CString.AutoUpcast(ref firmwareVersion);
    }
    IntPtr deviceSerialNumber_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceSerialNumber_output);
    if (deviceSerialNumber_output_cPtr == IntPtr.Zero) {
      deviceSerialNumber = null;
    } else {
      deviceSerialNumber = new CString(deviceSerialNumber_output_cPtr, true);
      CString.AutoUpcast(ref deviceSerialNumber);
    }
  }
  }

  /// <summary>
  /// Board-and-adapter form without inputsPermitted; the four output strings are produced exactly
  /// as in the other three overloads.
  /// </summary>
  public virtual Result InitializeAddInBoard(uint boardIndex, uint adapterIndex, out CString deviceIdentifier, out CString deviceDescription, out CString firmwareVersion, out CString deviceSerialNumber) {
    IntPtr deviceIdentifier_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceIdentifier_output = new HandleRef(deviceIdentifier_output, deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceIdentifier_output, IntPtr.Zero);
    IntPtr deviceDescription_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceDescription_output = new HandleRef(deviceDescription_output, deviceDescription_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceDescription_output, IntPtr.Zero);
    IntPtr firmwareVersion_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_firmwareVersion_output = new HandleRef(firmwareVersion_output, firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(firmwareVersion_output, IntPtr.Zero);
    IntPtr deviceSerialNumber_output = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ptrTo_deviceSerialNumber_output = new HandleRef(deviceSerialNumber_output, deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(deviceSerialNumber_output, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_InitializeAddInBoard__SWIG_3(swigCPtr, boardIndex, adapterIndex, ptrTo_deviceIdentifier_output, ptrTo_deviceDescription_output, ptrTo_firmwareVersion_output, ptrTo_deviceSerialNumber_output), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    IntPtr deviceIdentifier_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceIdentifier_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceIdentifier_output);
    if (deviceIdentifier_output_cPtr == IntPtr.Zero) {
      deviceIdentifier = null;
    } else {
      deviceIdentifier = new CString(deviceIdentifier_output_cPtr, true);
      CString.AutoUpcast(ref deviceIdentifier);
    }
    IntPtr deviceDescription_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceDescription_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceDescription_output);
    if (deviceDescription_output_cPtr == IntPtr.Zero) {
      deviceDescription = null;
    } else {
      deviceDescription = new CString(deviceDescription_output_cPtr, true);
      CString.AutoUpcast(ref deviceDescription);
    }
    IntPtr firmwareVersion_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(firmwareVersion_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(firmwareVersion_output);
    if (firmwareVersion_output_cPtr == IntPtr.Zero) {
      firmwareVersion = null;
    } else {
      firmwareVersion = new CString(firmwareVersion_output_cPtr, true);
      CString.AutoUpcast(ref firmwareVersion);
    }
    IntPtr deviceSerialNumber_output_cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(deviceSerialNumber_output);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(deviceSerialNumber_output);
    if (deviceSerialNumber_output_cPtr == IntPtr.Zero) {
      deviceSerialNumber = null;
    } else {
      deviceSerialNumber = new CString(deviceSerialNumber_output_cPtr, true);
      CString.AutoUpcast(ref deviceSerialNumber);
    }
  }
  }

  /// <summary>
  /// No argument checks happen here: boardIndex and referenceInputSource reach the native call
  /// unchanged.
  /// </summary>
  public virtual Result SetReferenceInputSource(uint boardIndex, int referenceInputSource) {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_SetReferenceInputSource(swigCPtr, boardIndex, referenceInputSource), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enable flag is forwarded as is; the returned Result carries the native status.
  /// </summary>
  public virtual Result SetMultiFormatMode(uint boardIndex, bool enable) {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_SetMultiFormatMode(swigCPtr, boardIndex, enable), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out value is whatever the native call wrote into the seeded local; it is copied to the out
  /// parameter after the call and before the pending-exception check.
  /// </summary>
  public virtual Result GetReferenceInputSource(uint boardIndex, out int referenceInputSource) {
    var referenceInputSource_output = 0;
Result ret = new Result(ModulePINVOKE.CAddInBoard_GetReferenceInputSource(swigCPtr, boardIndex, out referenceInputSource_output), true);
int referenceInputSource_out = referenceInputSource_output;
referenceInputSource = referenceInputSource_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as GetReferenceInputSource: one seeded local filled natively, then copied to
  /// outEnabled before the pending-exception check.
  /// </summary>
  public virtual Result GetMultiFormatMode(uint boardIndex, out bool outEnabled) {
    var outEnabled_output = false;
Result ret = new Result(ModulePINVOKE.CAddInBoard_GetMultiFormatMode(swigCPtr, boardIndex, out outEnabled_output), true);
bool outEnabled_out = outEnabled_output;
outEnabled = outEnabled_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of GetLtcToRefPortEnabled; the bool goes to the native call unchanged.
  /// </summary>
  public virtual Result SetLtcToRefPortEnabled(uint boardIndex, bool inEnabled) {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_SetLtcToRefPortEnabled(swigCPtr, boardIndex, inEnabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetLtcToRefPortEnabled(uint boardIndex, out bool outIsLtcInputEnabled) {
    var outIsLtcInputEnabled_output = false;
Result ret = new Result(ModulePINVOKE.CAddInBoard_GetLtcToRefPortEnabled(swigCPtr, boardIndex, out outIsLtcInputEnabled_output), true);
bool outIsLtcInputEnabled_out = outIsLtcInputEnabled_output;
outIsLtcInputEnabled = outIsLtcInputEnabled_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag and the reference input index are sent together in a single native call.
  /// </summary>
  public virtual Result SetUseExternalReferenceInput(uint boardIndex, bool useExternalReferenceInput, uint referenceInput) {
    Result ret = new Result(ModulePINVOKE.CAddInBoard_SetUseExternalReferenceInput(swigCPtr, boardIndex, useExternalReferenceInput, referenceInput), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads back both settings that SetUseExternalReferenceInput takes, from one native call,
  /// assigning both out parameters before the pending-exception check.
  /// </summary>
  public virtual Result GetUseExternalReferenceInput(uint boardIndex, out bool outUseExternalReferenceInput, out uint outReferenceInput) {
    var outUseExternalReferenceInput_output = false;
var outReferenceInput_output = 0U;
Result ret = new Result(ModulePINVOKE.CAddInBoard_GetUseExternalReferenceInput(swigCPtr, boardIndex, out outUseExternalReferenceInput_output, out outReferenceInput_output), true);
bool outUseExternalReferenceInput_out = outUseExternalReferenceInput_output;
uint outReferenceInput_out = outReferenceInput_output;
outUseExternalReferenceInput = outUseExternalReferenceInput_out;
outReferenceInput = outReferenceInput_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All four values are passed through from the native call without any conversion; width and
  /// height are 32-bit, while the time scale and frame duration are 64-bit.
  /// </summary>
  public virtual Result GetReferenceVideoFormat(uint boardIndex, out int width, out int height, out long timeScale, out long frameDuration) {
    var width_output = 0;
var height_output = 0;
var timeScale_output = 0L;
var frameDuration_output = 0L;
Result ret = new Result(ModulePINVOKE.CAddInBoard_GetReferenceVideoFormat(swigCPtr, boardIndex, out width_output, out height_output, out timeScale_output, out frameDuration_output), true);
int width_out = width_output;
int height_out = height_output;
long timeScale_out = timeScale_output;
long frameDuration_out = frameDuration_output;
width = width_out;
height = height_out;
timeScale = timeScale_out;
frameDuration = frameDuration_out;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike most members here, so a subclass cannot override it.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAddInBoard_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAddInBoard_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode: only calls through a
  /// CAddInBoard-typed reference reach the native hash, while collections using object.GetHashCode
  /// do not.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAddInBoard_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString rather than overriding it, and returns an owning CString, or null
  /// when the native call gives a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAddInBoard_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go straight to the native object and leave swigCMemOwn and
  /// the handle untouched, so pairing each Acquire with a Release is up to the caller.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAddInBoard_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAddInBoard_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns whatever count the native object reports, with no caching on the managed side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CAddInBoard_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
