/*
 * Wraps a native graphics context behind a managed class that holds a HandleRef to it and forwards
 * type checks and buffer or surface creation through ModulePINVOKE. After each native call it
 * rethrows any exception the native side left pending. Each create method hands the native call an
 * unmanaged slot to fill with a result pointer, then wraps any non-zero pointer in an owning
 * managed object. Dispose deletes the native object only when this instance owns it.
 */
namespace Obratia.Dib
{
	using System;
	using System.Runtime.InteropServices;

	public class CGraphicsContext_Win32 : CGraphicsContext
	{
		/// <summary>
		/// The base class gets the upcast pointer, while this class keeps the original pointer for
		/// its own native calls.
		/// </summary>
		public CGraphicsContext_Win32(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsContext_Win32_SWIGUpcast(cPtr), cMemoryOwn)
		{
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(CGraphicsContext_Win32 obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing)
		{
			lock(this)
			{
				if(swigCPtr.Handle != IntPtr.Zero)
				{
					if(swigCMemOwn)
					{
						// Ownership is cleared before the delete and the handle is zeroed after
						// it, so a second Dispose call deletes nothing.
						swigCMemOwn = false;
						ModulePINVOKE.delete_CGraphicsContext_Win32(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
			}
		}

		public static void AutoUpcast(ref CGraphicsContext_Win32 dibObject)
		{
		}

		public static CGraphicsContext_Win32 Upcast(CObject dibObject)
		{
			if (null == dibObject)
			{
				return null;
			}
			// Acquire is called on the source object before a new wrapper takes ownership
			// (cMemoryOwn true) of the same interface pointer.
			dibObject.Acquire();
			CGraphicsContext_Win32 obj = new CGraphicsContext_Win32(dibObject.GetInterfaceCPtr().Handle, true );
			AutoUpcast(ref obj);
			return obj;
		}

		public object DebugProperties
		{
			get
			{
				return Module.DebugProperties.Create(this);
			}
		}

		public CGraphicsContext_Win32() : this(ModulePINVOKE.new_CGraphicsContext_Win32__SWIG_1(), true)
		{
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		}

		public override bool IsType(uint type)
		{
			bool ret = ModulePINVOKE.CGraphicsContext_Win32_IsType(swigCPtr, type);
			if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Result CreateBuffer(int length, out CGraphicsBuffer buffer)
		{
			// Eight bytes hold one pointer on 32- or 64-bit processes. The slot is zeroed so that
			// if the native side writes nothing, the out parameter becomes null.
			IntPtr swig_out_ptr = Marshal.AllocHGlobal(8);
			HandleRef out_buffer = new HandleRef(swig_out_ptr, swig_out_ptr);
			Marshal.WriteIntPtr(swig_out_ptr, IntPtr.Zero);
			try
			{
				Result ret = new Result(ModulePINVOKE.CGraphicsContext_Win32_CreateBuffer(swigCPtr, length, out_buffer), true);
				if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
			finally
			{
				// This runs even when a pending exception is thrown, so the slot is always freed
				// and the out parameter is always assigned.
				IntPtr native_out_ptr = Marshal.ReadIntPtr(swig_out_ptr);
				Marshal.FreeHGlobal(swig_out_ptr);
				if (native_out_ptr == IntPtr.Zero)
					buffer = null;
				else
				{
					buffer = new CGraphicsBuffer(native_out_ptr, true);
					CGraphicsBuffer.AutoUpcast(ref buffer);
				}
			}
		}

		public override Result CreateSurface(CVideoProperties properties, out CGraphicsSurface surface)
		{
			IntPtr swig_out_ptr = Marshal.AllocHGlobal(8);
			HandleRef out_surface = new HandleRef(swig_out_ptr, swig_out_ptr);
			Marshal.WriteIntPtr(swig_out_ptr, IntPtr.Zero);
			try
			{
				Result ret = new Result(ModulePINVOKE.CGraphicsContext_Win32_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), out_surface), true);
				if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
			finally
			{
				IntPtr native_out_ptr = Marshal.ReadIntPtr(swig_out_ptr);
				Marshal.FreeHGlobal(swig_out_ptr);
				if (native_out_ptr == IntPtr.Zero)
					surface = null;
				else
				{
					surface = new CGraphicsSurface(native_out_ptr, true);
					CGraphicsSurface.AutoUpcast(ref surface);
				}
			}
		}

		/// <summary>
		/// Read once from the native side when the class is initialized.
		/// </summary>
		public readonly static uint Type = ModulePINVOKE.CGraphicsContext_Win32_Type_get();
		private HandleRef swigCPtr;
	}
}
