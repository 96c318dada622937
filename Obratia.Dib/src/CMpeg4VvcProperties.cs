/*
 * Wraps a native properties object in a managed handle and records whether this wrapper owns the
 * native memory. The constructor passes the upcast pointer to the base class and keeps the
 * original pointer for calls made through this type. Dispose clears ownership and the handle under
 * a lock. Upcast turns any CObject into this type by acquiring it and then taking ownership of its
 * interface pointer.
 */
namespace Obratia.Dib
{
    /// <summary>
    /// The public classes that are exported to C# from the "native" C++ export DLL.
    /// </summary>
    public partial class CMpeg4VvcProperties : CDecoderSpecificProperties
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// When cMemoryOwn is true, Dispose deletes the native object; when it is false, Dispose
        /// only drops the handle.
        /// </summary>
        public CMpeg4VvcProperties(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4VvcProperties_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4VvcProperties obj)
        {
            // A null wrapper becomes a zero handle, so native calls receive a null pointer instead
            // of a managed null-reference failure.
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing)
        {
            lock(this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Ownership is cleared before the delete, so a second Dispose call cannot
                        // delete the same native object again.
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CMpeg4VvcProperties(swigCPtr);
                    }
                    // The handle is zeroed even when this wrapper did not own the object, so the
                    // check above skips all of this block on later calls.
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static void AutoUpcast(ref CMpeg4VvcProperties dibObject)
        {
        }

        public static CMpeg4VvcProperties Upcast(CObject dibObject)
        {
            if (dibObject == null) return null;
            // Acquire runs before the new wrapper is created with ownership set, and the source
            // object keeps its own wrapper.
            dibObject.Acquire();
            CMpeg4VvcProperties result = new CMpeg4VvcProperties(dibObject.GetInterfaceCPtr().Handle, true);
            // AutoUpcast has an empty body for this type, so result comes back unchanged.
            AutoUpcast(ref result);
            return result;
        }

		/// <summary>
		/// This property returns the debug-only properties of this class in an anonymous object.
		/// </summary>
		public object DebugProperties
		{
			get
			{
				return Obratia.Dib.Module.DebugProperties.Create (this);
			}
		}
  }
}
