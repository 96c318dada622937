using System;
using System.Runtime.InteropServices;

namespace Obratia.Licensing {

/// <summary>
/// Holds every entry point into the LicensingSWIG native library (the externs are in
/// LicensingSWIGPINVOKE.Generated.cs), plus the plumbing that turns native errors into .NET
/// exceptions.
/// </summary>
partial class LicensingSWIGPINVOKE {

  /// <summary>
  /// Native code cannot throw across the P/Invoke boundary, so it calls one of these callbacks
  /// instead. Each records an exception of the matching .NET type, and the wrapper that made the
  /// native call throws it once the call returns.
  /// </summary>
  class SWIGExceptionHelper {
    public delegate void SWIGExceptionDelegate(IntPtr message);
    public delegate void SWIGExceptionArgumentDelegate(IntPtr message, IntPtr paramName);

    static void SetPendingApplicationException(IntPtr message) {
      SWIGPendingException.Set(new ApplicationException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingArithmeticException(IntPtr message) {
      SWIGPendingException.Set(new ArithmeticException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingDivideByZeroException(IntPtr message) {
      SWIGPendingException.Set(new DivideByZeroException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingIndexOutOfRangeException(IntPtr message) {
      SWIGPendingException.Set(new IndexOutOfRangeException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingInvalidCastException(IntPtr message) {
      SWIGPendingException.Set(new InvalidCastException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingInvalidOperationException(IntPtr message) {
      SWIGPendingException.Set(new InvalidOperationException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingIOException(IntPtr message) {
      SWIGPendingException.Set(new System.IO.IOException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingNullReferenceException(IntPtr message) {
      SWIGPendingException.Set(new NullReferenceException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingOutOfMemoryException(IntPtr message) {
      SWIGPendingException.Set(new OutOfMemoryException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingOverflowException(IntPtr message) {
      SWIGPendingException.Set(new OverflowException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingSystemException(IntPtr message) {
      SWIGPendingException.Set(new SystemException(Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingArgumentException(IntPtr message, IntPtr paramName) {
      string paramNameStr = Marshal.PtrToStringUTF8(paramName);
      SWIGPendingException.Set(new ArgumentException(Marshal.PtrToStringUTF8(message), paramNameStr.Length == 0 ? null : paramNameStr));
    }

    static void SetPendingArgumentNullException(IntPtr message, IntPtr paramName) {
      string paramNameStr = Marshal.PtrToStringUTF8(paramName);
      // ArgumentNullException takes (paramName, message), the reverse of ArgumentException.
      SWIGPendingException.Set(new ArgumentNullException(paramNameStr.Length == 0 ? null : paramNameStr, Marshal.PtrToStringUTF8(message)));
    }

    static void SetPendingArgumentOutOfRangeException(IntPtr message, IntPtr paramName) {
      string paramNameStr = Marshal.PtrToStringUTF8(paramName);
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramNameStr.Length == 0 ? null : paramNameStr, Marshal.PtrToStringUTF8(message)));
    }

    /// <summary>
    /// Kept in static fields so they stay reachable for as long as native code may call them.
    /// </summary>
    static SWIGExceptionDelegate applicationDelegate = new SWIGExceptionDelegate(SetPendingApplicationException);
    static SWIGExceptionDelegate arithmeticDelegate = new SWIGExceptionDelegate(SetPendingArithmeticException);
    static SWIGExceptionDelegate divideByZeroDelegate = new SWIGExceptionDelegate(SetPendingDivideByZeroException);
    static SWIGExceptionDelegate indexOutOfRangeDelegate = new SWIGExceptionDelegate(SetPendingIndexOutOfRangeException);
    static SWIGExceptionDelegate invalidCastDelegate = new SWIGExceptionDelegate(SetPendingInvalidCastException);
    static SWIGExceptionDelegate invalidOperationDelegate = new SWIGExceptionDelegate(SetPendingInvalidOperationException);
    static SWIGExceptionDelegate ioDelegate = new SWIGExceptionDelegate(SetPendingIOException);
    static SWIGExceptionDelegate nullReferenceDelegate = new SWIGExceptionDelegate(SetPendingNullReferenceException);
    static SWIGExceptionDelegate outOfMemoryDelegate = new SWIGExceptionDelegate(SetPendingOutOfMemoryException);
    static SWIGExceptionDelegate overflowDelegate = new SWIGExceptionDelegate(SetPendingOverflowException);
    static SWIGExceptionDelegate systemDelegate = new SWIGExceptionDelegate(SetPendingSystemException);

    static SWIGExceptionArgumentDelegate argumentDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentException);
    static SWIGExceptionArgumentDelegate argumentNullDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentNullException);
    static SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Marshalling is positional: the delegates go in exactly the order the native export expects.
    /// </summary>
    [DllImport("LicensingSWIG", EntryPoint="SWIGRegisterExceptionCallbacks_LicensingSWIG")]
    public static extern void SWIGRegisterExceptionCallbacks_LicensingSWIG(
      SWIGExceptionDelegate applicationDelegate,
      SWIGExceptionDelegate arithmeticDelegate, SWIGExceptionDelegate divideByZeroDelegate,
      SWIGExceptionDelegate indexOutOfRangeDelegate, SWIGExceptionDelegate invalidCastDelegate,
      SWIGExceptionDelegate invalidOperationDelegate, SWIGExceptionDelegate ioDelegate,
      SWIGExceptionDelegate nullReferenceDelegate, SWIGExceptionDelegate outOfMemoryDelegate,
      SWIGExceptionDelegate overflowDelegate, SWIGExceptionDelegate systemExceptionDelegate);

    [DllImport("LicensingSWIG", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_LicensingSWIG")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_LicensingSWIG(
      SWIGExceptionArgumentDelegate argumentDelegate,
      SWIGExceptionArgumentDelegate argumentNullDelegate,
      SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Runs once per process, so each callback set is registered a single time.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_LicensingSWIG(
        applicationDelegate,
        arithmeticDelegate, divideByZeroDelegate,
        indexOutOfRangeDelegate, invalidCastDelegate,
        invalidOperationDelegate, ioDelegate,
        nullReferenceDelegate, outOfMemoryDelegate,
        overflowDelegate, systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_LicensingSWIG(
        argumentDelegate,
        argumentNullDelegate,
        argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Never used; initialising LicensingSWIGPINVOKE runs the helper's static constructor, which
  /// registers the callbacks.
  /// </summary>
  static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// An explicit static constructor makes the field above initialise before the first extern call,
  /// not only before the first field access.
  /// </summary>
  static LicensingSWIGPINVOKE() {
  }

  /// <summary>
  /// Carries at most one exception per thread from a native callback to the wrapper method that
  /// rethrows it.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from C/C++ code has been found.", e);

      lock(exceptionsLock) {
        pendingException = e;
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;

      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }
}

}
