/*
 * Forwards factories, a constructor and instance accessors to native entry points. After each
 * native call, any exception the native side recorded is rethrown as a managed exception. The
 * out-parameter forms allocate an 8-byte unmanaged slot set to zero and pass its address to native
 * code. In finally they read the slot, free it and wrap a non-zero pointer with ownership. The out
 * value is null when native code wrote nothing.
 */
namespace Obratia.Dib
{
    /// <summary>
    /// The public classes that are exported to C# from the "native" C++ export DLL.
    /// </summary>
    public partial class CMpeg4VvcProperties : CDecoderSpecificProperties
    {
        public static CMpeg4VvcProperties Create(CByteArray buffer)
        {
  global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4VvcProperties_Create__SWIG_0(CByteArray.getCPtr(buffer));
  // A zero pointer yields null rather than a wrapper around a null handle.
  CMpeg4VvcProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4VvcProperties(cPtr, true);
  AutoUpcast(ref ret);
  // A native error is rethrown here, after wrapping. A zero pointer with no pending error simply
  // returns null.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  return ret;
        }

        public static CMpeg4VvcProperties Create(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit)
        {
  global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4VvcProperties_Create__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit));
  CMpeg4VvcProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4VvcProperties(cPtr, true);
  AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  return ret;
        }

        public static Result Create(CByteArray buffer, out CMpeg4VvcProperties properties)
        {
  // Eight bytes is enough for a pointer on both 32-bit and 64-bit processes.
  global::System.IntPtr unmanagedPtrForOutput0 = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
  // The slot address itself is passed as the handle, so native code writes the new object's
  // pointer into the slot.
  global::System.Runtime.InteropServices.HandleRef properties_handleRef = new global::System.Runtime.InteropServices.HandleRef(unmanagedPtrForOutput0, unmanagedPtrForOutput0);
  // The slot is zeroed before the call, so if native code never writes to it, the read in finally
  // sees zero and properties becomes null.
  global::System.Runtime.InteropServices.Marshal.WriteIntPtr(unmanagedPtrForOutput0, global::System.IntPtr.Zero);
  try
    
{
    Result ret = new Result(ModulePINVOKE.CMpeg4VvcProperties_Create__SWIG_2(CByteArray.getCPtr(buffer), properties_handleRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}
  finally
    
{
    // This runs even when the pending-exception check throws. The slot is therefore always freed,
    // and properties is always assigned, which the out parameter requires.
    global::System.IntPtr pointerToManagedType0 = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(unmanagedPtrForOutput0);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrForOutput0);
        if (pointerToManagedType0 == global::System.IntPtr.Zero)
        {
            properties = null;
        }
        else
        {
            // Ownership is true, so the caller's wrapper deletes the native object when it is
            // disposed.
            properties = new CMpeg4VvcProperties(pointerToManagedType0, true);
            AutoUpcast(ref properties);
        }
}
        }

        public static Result Create(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit, out CMpeg4VvcProperties properties)
        {
  // Same slot pattern as the buffer overload; only the native entry point and its input differ.
  global::System.IntPtr unmanagedPtrForOutput0 = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
  global::System.Runtime.InteropServices.HandleRef properties_handleRef = new global::System.Runtime.InteropServices.HandleRef(unmanagedPtrForOutput0, unmanagedPtrForOutput0);
  global::System.Runtime.InteropServices.Marshal.WriteIntPtr(unmanagedPtrForOutput0, global::System.IntPtr.Zero);
  try
    
{
    Result ret = new Result(ModulePINVOKE.CMpeg4VvcProperties_Create__SWIG_3(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit), properties_handleRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}
  finally
    
{
    global::System.IntPtr pointerToManagedType0 = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(unmanagedPtrForOutput0);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrForOutput0);
        if (pointerToManagedType0 == global::System.IntPtr.Zero)
        {
            properties = null;
        }
        else
        {
            properties = new CMpeg4VvcProperties(pointerToManagedType0, true);
            AutoUpcast(ref properties);
        }
}
        }

        /// <summary>
        /// The native object is created first and wrapped with ownership through the main
        /// constructor. The pending-exception check runs only after that chain completes.
        /// </summary>
        public CMpeg4VvcProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config) : this(ModulePINVOKE.new_CMpeg4VvcProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config)), true)
        {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration GetDecoderConfiguration()
        {
  global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4VvcProperties_GetDecoderConfiguration(swigCPtr);
  // Wrapped without ownership, so disposing the returned object never deletes the native
  // configuration.
  SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration(cPtr, false);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  return ret;
        }

        public Result AddDecoderConfiguration(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit)
        {
  // The native result is wrapped with ownership, and a recorded native error is rethrown before it
  // is returned.
  Result ret = new Result(ModulePINVOKE.CMpeg4VvcProperties_AddDecoderConfiguration(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit)), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  return ret;
        }

        public int GetPictureOrder()
        {
  int ret = ModulePINVOKE.CMpeg4VvcProperties_GetPictureOrder(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  return ret;
        }

        public void SetPictureOrder(int value)
        {
  // The value is passed straight through; no range check is made on the managed side.
  ModulePINVOKE.CMpeg4VvcProperties_SetPictureOrder(swigCPtr, value);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public override Result GetDecoderSpecificInfo(out CByteArray buffer)
        {
  // Same zeroed 8-byte slot as the Create overloads, here receiving a byte-array pointer.
  global::System.IntPtr unmanagedPtrForOutput0 = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
  global::System.Runtime.InteropServices.HandleRef buffer_handleRef = new global::System.Runtime.InteropServices.HandleRef(unmanagedPtrForOutput0, unmanagedPtrForOutput0);
  global::System.Runtime.InteropServices.Marshal.WriteIntPtr(unmanagedPtrForOutput0, global::System.IntPtr.Zero);
  try
    
{
    Result ret = new Result(ModulePINVOKE.CMpeg4VvcProperties_GetDecoderSpecificInfo(swigCPtr, buffer_handleRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}
  finally
    
{
    global::System.IntPtr pointerToManagedType0 = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(unmanagedPtrForOutput0);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPtrForOutput0);
        if (pointerToManagedType0 == global::System.IntPtr.Zero)
        {
            buffer = null;
        }
        else
        {
            // The caller owns the returned byte array and should dispose it.
            buffer = new CByteArray(pointerToManagedType0, true);
            CByteArray.AutoUpcast(ref buffer);
        }
}
        }

        public override void GetProperties(CProperties properties)
        {
  // Native code writes into the supplied CProperties object; nothing is returned.
  ModulePINVOKE.CMpeg4VvcProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Read once from native code when the class is initialized, then shared by all instances.
        /// </summary>
        public static readonly uint Type = ModulePINVOKE.CMpeg4VvcProperties_Type_get();
    }
}
