namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// String helper of the exception callbacks in ModulePINVOKE: native code hands them UTF-8 C strings.
/// </summary>
static class Swig {
  public static string PtrToStringUTF8(IntPtr ptr) {
    return Marshal.PtrToStringUTF8(ptr);
  }
}

/// <summary>
/// Names the delegate type through which native code calls a static callback (read by ahead-of-time compilers; the
/// runtime ignores it).
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute {
  public MonoPInvokeCallbackAttribute(Type type) {
    Type = type;
  }

  public Type Type { get; }
}

/// <summary>
/// Raised by the wrappers when the native side reports an error they cannot hand on as a pending exception.
/// </summary>
public class ObratiaException : Exception {
  public ObratiaException(string message, Exception innerException) : base(message, innerException) {
  }
}

}
