/*
 * Holds the P/Invoke bindings to the DibSwig_CSharp native library and the machinery that turns
 * native errors into .NET exceptions. When ModulePINVOKE's static fields are initialized, creating
 * swigExceptionHelper runs its static constructor, which hands native code one callback per
 * exception type. A native function that fails calls one of those callbacks, which records the
 * exception for the current thread in SWIGPendingException; after the P/Invoke returns, each
 * wrapper checks Pending and throws Retrieve(). The remaining members are extern declarations
 * whose first argument, when present, is the wrapper's own native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

partial class ModulePINVOKE {

  /// <summary>
  /// Holds the callbacks native code uses to report errors; its static constructor registers them
  /// with the native library.
  /// </summary>
  class SWIGExceptionHelper {
    /// <summary>
    /// Callback shape with only a UTF-8 message pointer.
    /// </summary>
    public delegate void SWIGExceptionDelegate(System.IntPtr message);
    /// <summary>
    /// Callback shape that adds a UTF-8 parameter-name pointer.
    /// </summary>
    public delegate void SWIGExceptionArgumentDelegate(System.IntPtr message, System.IntPtr paramName);

    /// <summary>
    /// MonoPInvokeCallback marks each of these static methods as one native code may call back
    /// into, which ahead-of-time runtimes need. Each converts the UTF-8 message and stores an
    /// exception of the matching type through SWIGPendingException.Set rather than throwing it
    /// inside the callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingApplicationException(System.IntPtr message) {
      // The exception is only recorded here; it is thrown later by the wrapper that made the
      // native call, on this same thread.
      SWIGPendingException.Set(new System.ApplicationException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingArithmeticException(System.IntPtr message) {
      SWIGPendingException.Set(new System.ArithmeticException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingDivideByZeroException(System.IntPtr message) {
      SWIGPendingException.Set(new System.DivideByZeroException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingIndexOutOfRangeException(System.IntPtr message) {
      SWIGPendingException.Set(new System.IndexOutOfRangeException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingInvalidCastException(System.IntPtr message) {
      SWIGPendingException.Set(new System.InvalidCastException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingInvalidOperationException(System.IntPtr message) {
      SWIGPendingException.Set(new System.InvalidOperationException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingIOException(System.IntPtr message) {
      SWIGPendingException.Set(new System.IO.IOException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingNullReferenceException(System.IntPtr message) {
      SWIGPendingException.Set(new System.NullReferenceException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingOutOfMemoryException(System.IntPtr message) {
      SWIGPendingException.Set(new System.OutOfMemoryException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingOverflowException(System.IntPtr message) {
      SWIGPendingException.Set(new System.OverflowException(Swig.PtrToStringUTF8(message)));
    }

    [MonoPInvokeCallback(typeof(SWIGExceptionDelegate))]
    public static void SetPendingSystemException(System.IntPtr message) {
      SWIGPendingException.Set(new System.SystemException(Swig.PtrToStringUTF8(message)));
    }

    /// <summary>
    /// An empty paramName becomes null, so the exception reports no parameter; e.g., a paramName
    /// pointing at an empty string gives new ArgumentException(message, null).
    /// </summary>
    [MonoPInvokeCallback(typeof(SWIGExceptionArgumentDelegate))]
    public static void SetPendingArgumentException(System.IntPtr message, System.IntPtr paramName) {
      string paramNameStr = Swig.PtrToStringUTF8(paramName);
      SWIGPendingException.Set(new System.ArgumentException(Swig.PtrToStringUTF8(message), paramNameStr.Length == 0 ? null : paramNameStr));
    }

    /// <summary>
    /// ArgumentNullException takes paramName first and message second, the reverse of
    /// ArgumentException above, so the two values appear in the opposite order here.
    /// </summary>
    [MonoPInvokeCallback(typeof(SWIGExceptionArgumentDelegate))]
    public static void SetPendingArgumentNullException(System.IntPtr message, System.IntPtr paramName) {
      string paramNameStr = Swig.PtrToStringUTF8(paramName);
      SWIGPendingException.Set(new System.ArgumentNullException(paramNameStr.Length == 0 ? null : paramNameStr, Swig.PtrToStringUTF8(message)));
    }
    
    /// <summary>
    /// ArgumentOutOfRangeException also takes paramName first.
    /// </summary>
    [MonoPInvokeCallback(typeof(SWIGExceptionArgumentDelegate))]
    public static void SetPendingArgumentOutOfRangeException(System.IntPtr message, System.IntPtr paramName) {
      string paramNameStr = Swig.PtrToStringUTF8(paramName);
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramNameStr.Length == 0 ? null : paramNameStr, Swig.PtrToStringUTF8(message)));
    }

    /// <summary>
    /// Same shape as SWIGExceptionDelegate; this is the type the first registration function
    /// accepts.
    /// </summary>
    public delegate void SWIGStringDelegate(System.IntPtr message);
    /// <summary>
    /// Each delegate is kept in a static field because native code holds only a function pointer;
    /// without a managed reference the delegate could be collected and a later native error would
    /// call into freed code.
    /// </summary>
    static SWIGStringDelegate applicationDelegate = new SWIGStringDelegate(SetPendingApplicationException);
    static SWIGStringDelegate arithmeticDelegate = new SWIGStringDelegate(SetPendingArithmeticException);
    static SWIGStringDelegate divideByZeroDelegate = new SWIGStringDelegate(SetPendingDivideByZeroException);
    static SWIGStringDelegate indexOutOfRangeDelegate = new SWIGStringDelegate(SetPendingIndexOutOfRangeException);
    static SWIGStringDelegate invalidCastDelegate = new SWIGStringDelegate(SetPendingInvalidCastException);
    static SWIGStringDelegate invalidOperationDelegate = new SWIGStringDelegate(SetPendingInvalidOperationException);
    static SWIGStringDelegate ioDelegate = new SWIGStringDelegate(SetPendingIOException);
    static SWIGStringDelegate nullReferenceDelegate = new SWIGStringDelegate(SetPendingNullReferenceException);
    static SWIGStringDelegate outOfMemoryDelegate = new SWIGStringDelegate(SetPendingOutOfMemoryException);
    static SWIGStringDelegate overflowDelegate = new SWIGStringDelegate(SetPendingOverflowException);
    static SWIGStringDelegate systemDelegate = new SWIGStringDelegate(SetPendingSystemException);

    /// <summary>
    /// The three argument-style callbacks are registered through a separate native function.
    /// </summary>
    static SWIGExceptionArgumentDelegate argumentDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentException);
    static SWIGExceptionArgumentDelegate argumentNullDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentNullException);
    static SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Takes the eleven message-only callbacks by position, so this order must match the native
    /// parameter list; swapping two would make native errors raise the wrong exception type.
    /// </summary>
    [DllImport("DibSwig_CSharp", EntryPoint="SWIGRegisterExceptionCallbacks_DibSwig_CSharp")]
    public static extern void SWIGRegisterExceptionCallbacks_DibSwig_CSharp(
      SWIGStringDelegate applicationDelegate,
      SWIGStringDelegate arithmeticDelegate, SWIGStringDelegate divideByZeroDelegate, 
      SWIGStringDelegate indexOutOfRangeDelegate, SWIGStringDelegate invalidCastDelegate,
      SWIGStringDelegate invalidOperationDelegate, SWIGStringDelegate ioDelegate,
      SWIGStringDelegate nullReferenceDelegate, SWIGStringDelegate outOfMemoryDelegate, 
      SWIGStringDelegate overflowDelegate, SWIGStringDelegate systemExceptionDelegate);

    /// <summary>
    /// The managed name differs from the EntryPoint, which reads ArgumentCallbacks rather than
    /// CallbacksArgument; callers use the managed name.
    /// </summary>
    [DllImport("DibSwig_CSharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_DibSwig_CSharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_DibSwig_CSharp(
      SWIGExceptionArgumentDelegate argumentDelegate,
      SWIGExceptionArgumentDelegate argumentNullDelegate,
      SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Runs once, the first time SWIGExceptionHelper is used, and registers both callback sets; the
    /// delegates passed are the static fields above, already initialized by then.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_DibSwig_CSharp(
        applicationDelegate,
        arithmeticDelegate, divideByZeroDelegate,
        indexOutOfRangeDelegate, invalidCastDelegate,
        invalidOperationDelegate, ioDelegate,
        nullReferenceDelegate, outOfMemoryDelegate,
        overflowDelegate, systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_DibSwig_CSharp(
        argumentDelegate,
        argumentNullDelegate,
        argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance while ModulePINVOKE's static fields are initialized runs the helper's
  /// static constructor and so registers the callbacks.
  /// </summary>
  static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Carries one native error per thread from the callback that recorded it to the wrapper that
  /// rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error is rethrown only on the thread
    /// whose native call raised it; other threads start with null as well.
    /// </summary>
    [ThreadStatic]
    private static System.Exception pendingException = null;
    /// <summary>
    /// Process-wide count of threads holding a pending exception, changed only under
    /// exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// Run after every native call, so it checks the shared count first and reads this thread's
    /// slot only when some thread has one pending. E.g., thread A has a pending exception and the
    /// count is 1; on thread B Pending sees 1, finds B's slot null and returns false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// If this thread still holds an unretrieved exception, Set throws ObratiaException with the
    /// new one as inner exception, leaving the earlier one in the slot instead of overwriting it.
    /// </summary>
    public static void Set(System.Exception e) {
      if (pendingException != null)
        throw new global::Obratia.Dib.ObratiaException("FATAL: An earlier pending exception from C/C++ code has been found.", e);

      // Only the shared count needs the lock; the slot is per thread.
      lock(exceptionsLock) {
        pendingException = e;
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's exception, or null when there is none; the wrappers call it
    /// only after Pending is true, so each rethrown exception lowers the count by exactly one.
    /// </summary>
    public static System.Exception Retrieve() {
      System.Exception e = null;

      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // The slot is cleared before the count drops, so a later Pending on this thread returns
          // false.
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    public enum ExceptionType {
      SystemException,
      ArgumentException,
      ArgumentNullException,
      ArgumentOutOfRangeException
    };
  }




  /// <summary>
  /// Returns a new native list pointer; the parameterless constructor wraps it with ownership.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_new_CScte104OperationList")]
  public static extern IntPtr new_CScte104OperationList();

  /// <summary>
  /// Deletes a native list; in this code it is called only from an owning wrapper's Dispose.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_delete_CScte104OperationList")]
  public static extern void delete_CScte104OperationList(HandleRef jarg1);

  /// <summary>
  /// Takes a raw IntPtr rather than a HandleRef, so the caller passes swigCPtr.Handle and the call
  /// alone does not keep the wrapper reachable.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_CObject_GetInterfaceCPtr")]
  public static extern IntPtr CScte104OperationList_CObject_GetInterfaceCPtr(IntPtr jarg1);

  /// <summary>
  /// In the list entry points jarg1 is the list's own HandleRef, which keeps the wrapper reachable
  /// until the native call returns.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetCount")]
  public static extern int CScte104OperationList_GetCount(HandleRef jarg1);

  /// <summary>
  /// Status-returning entry points give back an IntPtr that the wrapper turns into a Result with
  /// true as its ownership argument.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Add")]
  public static extern IntPtr CScte104OperationList_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_AddRange")]
  public static extern IntPtr CScte104OperationList_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Insert")]
  public static extern IntPtr CScte104OperationList_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// __SWIG_0 returns the item pointer directly; __SWIG_1 takes in jarg3 a slot that native code
  /// fills with the item pointer, and returns a status instead.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Get__SWIG_0")]
  public static extern IntPtr CScte104OperationList_Get__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Get__SWIG_1")]
  public static extern IntPtr CScte104OperationList_Get__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetFirst")]
  public static extern IntPtr CScte104OperationList_GetFirst(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetLast")]
  public static extern IntPtr CScte104OperationList_GetLast(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Set")]
  public static extern IntPtr CScte104OperationList_Set(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_IndexOf")]
  public static extern int CScte104OperationList_IndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// bool returns use default marshaling, a 4-byte integer where any nonzero value becomes true.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Contains")]
  public static extern bool CScte104OperationList_Contains(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is an index here, while RemoveItem below takes the item's pointer.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Remove")]
  public static extern IntPtr CScte104OperationList_Remove(HandleRef jarg1, int jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_RemoveItem")]
  public static extern IntPtr CScte104OperationList_RemoveItem(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_IsEmpty")]
  public static extern bool CScte104OperationList_IsEmpty(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Enqueue")]
  public static extern IntPtr CScte104OperationList_Enqueue(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Dequeue")]
  public static extern IntPtr CScte104OperationList_Dequeue(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Push")]
  public static extern IntPtr CScte104OperationList_Push(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Pop")]
  public static extern IntPtr CScte104OperationList_Pop(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Reverse")]
  public static extern void CScte104OperationList_Reverse(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Clear")]
  public static extern void CScte104OperationList_Clear(HandleRef jarg1);

  /// <summary>
  /// The returned pointer becomes an owning CScte104OperationEnumerator, separate from the cursor
  /// calls on the list itself.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetEnumerator")]
  public static extern IntPtr CScte104OperationList_GetEnumerator(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Reset")]
  public static extern void CScte104OperationList_Reset(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_MoveNext")]
  public static extern bool CScte104OperationList_MoveNext(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetCurrent__SWIG_0")]
  public static extern IntPtr CScte104OperationList_GetCurrent__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// __SWIG_2 fills the slot in jarg2 the way Get__SWIG_1 does.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetCurrent__SWIG_2")]
  public static extern IntPtr CScte104OperationList_GetCurrent__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is the native pointer held by the compare wrapper.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Sort")]
  public static extern void CScte104OperationList_Sort(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ToArray wraps the returned pointer with false as the ownership argument.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_ToArray")]
  public static extern IntPtr CScte104OperationList_ToArray(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetCObjectType")]
  public static extern uint CScte104OperationList_GetCObjectType(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_IsType")]
  public static extern bool CScte104OperationList_IsType(HandleRef jarg1, uint jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetHashCode")]
  public static extern int CScte104OperationList_GetHashCode(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_ToString")]
  public static extern IntPtr CScte104OperationList_ToString(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Acquire")]
  public static extern void CScte104OperationList_Acquire(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Release")]
  public static extern void CScte104OperationList_Release(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_GetReferences")]
  public static extern int CScte104OperationList_GetReferences(HandleRef jarg1);

  /// <summary>
  /// Takes no object; the static readonly Type field reads it once.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationList_Type_get")]
  public static extern uint CScte104OperationList_Type_get();

  /// <summary>
  /// Deletes a native message; called from an owning message wrapper's Dispose.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_delete_CScte104OperationMessage")]
  public static extern void delete_CScte104OperationMessage(HandleRef jarg1);

  /// <summary>
  /// Raw IntPtr again, so the message wrapper passes swigCPtr.Handle.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_CObject_GetInterfaceCPtr")]
  public static extern IntPtr CScte104OperationMessage_CObject_GetInterfaceCPtr(IntPtr jarg1);

  /// <summary>
  /// Static read: jarg1 is the byte buffer and jarg2 the slot that receives the new message
  /// pointer.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_Read__SWIG_0")]
  public static extern IntPtr CScte104OperationMessage_Read__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_GetMessageSize")]
  public static extern ushort CScte104OperationMessage_GetMessageSize(HandleRef jarg1);

  /// <summary>
  /// Instance read: jarg1 is the message, jarg2 the reader and jarg3 the op_id passed through
  /// unchanged.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_Read__SWIG_1")]
  public static extern IntPtr CScte104OperationMessage_Read__SWIG_1(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_Write")]
  public static extern IntPtr CScte104OperationMessage_Write(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_GetProperties")]
  public static extern IntPtr CScte104OperationMessage_GetProperties(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_GetCObjectType")]
  public static extern uint CScte104OperationMessage_GetCObjectType(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_IsType")]
  public static extern bool CScte104OperationMessage_IsType(HandleRef jarg1, uint jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_GetHashCode")]
  public static extern int CScte104OperationMessage_GetHashCode(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_ToString")]
  public static extern IntPtr CScte104OperationMessage_ToString(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_Acquire")]
  public static extern void CScte104OperationMessage_Acquire(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_Release")]
  public static extern void CScte104OperationMessage_Release(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104OperationMessage_GetReferences")]
  public static extern int CScte104OperationMessage_GetReferences(HandleRef jarg1);

  /// <summary>
  /// Converts a request pointer to the address of its CScte104Operation part; the request
  /// constructor passes the result to the base wrapper.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_SWIGUpcast")]
  public static extern IntPtr CScte104ProprietaryCommandRequest_SWIGUpcast(IntPtr jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_delete_CScte104ProprietaryCommandRequest")]
  public static extern void delete_CScte104ProprietaryCommandRequest(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_new_CScte104ProprietaryCommandRequest")]
  public static extern IntPtr new_CScte104ProprietaryCommandRequest();

  /// <summary>
  /// Per-object identifier, while Identifier_get below feeds the static Identifier field, read
  /// once.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetIdentifier")]
  public static extern ushort CScte104ProprietaryCommandRequest_GetIdentifier(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetProprietaryId")]
  public static extern uint CScte104ProprietaryCommandRequest_GetProprietaryId(HandleRef jarg1);

  /// <summary>
  /// One byte, returned as is by GetProprietaryCommand.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetProprietaryCommand")]
  public static extern byte CScte104ProprietaryCommandRequest_GetProprietaryCommand(HandleRef jarg1);

  /// <summary>
  /// Wrapped as an owning CByteArray, or null when zero.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetProprietaryData")]
  public static extern IntPtr CScte104ProprietaryCommandRequest_GetProprietaryData(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetDataLength")]
  public static extern ushort CScte104ProprietaryCommandRequest_GetDataLength(HandleRef jarg1);

  /// <summary>
  /// jarg3 carries data_length from Read unchanged.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_Read")]
  public static extern IntPtr CScte104ProprietaryCommandRequest_Read(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_Write")]
  public static extern IntPtr CScte104ProprietaryCommandRequest_Write(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_GetProperties")]
  public static extern IntPtr CScte104ProprietaryCommandRequest_GetProperties(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_Type_get")]
  public static extern uint CScte104ProprietaryCommandRequest_Type_get();

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_Identifier_get")]
  public static extern ushort CScte104ProprietaryCommandRequest_Identifier_get();

  /// <summary>
  /// Read once into CScte104ProprietaryCommandRequest.FOXA.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104ProprietaryCommandRequest_FOXA_get")]
  public static extern uint CScte104ProprietaryCommandRequest_FOXA_get();

  /// <summary>
  /// Same upcast conversion, for the splice null request.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_SWIGUpcast")]
  public static extern IntPtr CScte104SpliceNullRequest_SWIGUpcast(IntPtr jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_delete_CScte104SpliceNullRequest")]
  public static extern void delete_CScte104SpliceNullRequest(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_new_CScte104SpliceNullRequest")]
  public static extern IntPtr new_CScte104SpliceNullRequest();

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_GetIdentifier")]
  public static extern ushort CScte104SpliceNullRequest_GetIdentifier(HandleRef jarg1);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_GetDataLength")]
  public static extern ushort CScte104SpliceNullRequest_GetDataLength(HandleRef jarg1);

  /// <summary>
  /// jarg3 carries data_length from Read unchanged.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_Read")]
  public static extern IntPtr CScte104SpliceNullRequest_Read(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_Write")]
  public static extern IntPtr CScte104SpliceNullRequest_Write(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_GetProperties")]
  public static extern IntPtr CScte104SpliceNullRequest_GetProperties(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_Type_get")]
  public static extern uint CScte104SpliceNullRequest_Type_get();

  /// <summary>
  /// Read once into CScte104SpliceNullRequest.Identifier.
  /// </summary>
  [DllImport("DibSwig_CSharp", EntryPoint="CSharp_CScte104SpliceNullRequest_Identifier_get")]
  public static extern ushort CScte104SpliceNullRequest_Identifier_get();
}

}
