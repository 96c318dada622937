/*
 * Exposes native logging controls as static methods: a callback that receives messages, a global
 * level, a level test and a log call. Each is followed by a check that rethrows any pending native
 * exception. LogLevel values travel to and from native code as ints.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class Console : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Console(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Console obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Console() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Console(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Native code calls this with the message as a raw pointer, which the handler must convert
  /// itself. The delegate must stay referenced while installed, because the marshaled function
  /// pointer does not keep it alive.
  /// </summary>
  public delegate void LogCallback(Console.LogLevel logLevel, IntPtr message);

  public static void SetLogCallback(Console.LogCallback callback) {
    ModulePINVOKE.Console_SetLogCallback(callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static Console.LogLevel GetLogLevel() {
    int ret = ModulePINVOKE.Console_GetLogLevel();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast directly, so values outside 0 to 5 come back as unnamed LogLevel
    // values.
    return (Console.LogLevel)ret;
  }

  public static void SetLogLevel(Console.LogLevel level) {
    ModulePINVOKE.Console_SetLogLevel((int)level);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool IsAtLevel(Console.LogLevel level) {
    bool ret = ModulePINVOKE.Console_IsAtLevel((int)level);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void Log(Console.LogLevel level, string format) {
    // The string goes to native code as the whole message, with no formatting arguments sent
    // alongside it.
    ModulePINVOKE.Console_Log((int)level, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Console() : this(ModulePINVOKE.new_Console(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public enum LogLevel {
    /// <summary>
    /// Order fixes the ints, which run from Off as 0 to Debug as 5, and these are what native code
    /// receives.
    /// </summary>
    Off,
    Error,
    Warning,
    Info,
    Verbose,
    Debug
  }

}

}
}
