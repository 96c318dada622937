/*
 * Wraps a native analysis element that records a telecine cadence, its phase and a confidence
 * value, and that reads and writes them through the binary reader and writer of CAnalysisElement.
 * The three values can be reached either as properties or as Get/Set methods, and each form calls
 * its own native entry point. Cadence kinds are byte constants read from native code when the
 * class is initialized, so compare against those fields rather than literal numbers. Every native
 * call is followed by a SWIGPendingException check that rethrows native errors.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTelecineAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; this class keeps the original pointer for its own native
  /// calls.
  /// </summary>
  public CTelecineAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTelecineAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTelecineAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before deleting, then the base Dispose runs under the
  /// same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTelecineAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTelecineAnalysis dibObject) {
  }

  public static CTelecineAnalysis Upcast( CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTelecineAnalysis objectTyped = new CTelecineAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objectTyped);
    return objectTyped;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Each get and set goes straight to native code through separate entry points; nothing is cached
  /// in managed code.
  /// </summary>
  public byte cadence {
    set {
      ModulePINVOKE.CTelecineAnalysis_cadence_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.CTelecineAnalysis_cadence_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte phase {
    set {
      ModulePINVOKE.CTelecineAnalysis_phase_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.CTelecineAnalysis_phase_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A float, unlike cadence and phase, which are bytes.
  /// </summary>
  public float confidence {
    set {
      ModulePINVOKE.CTelecineAnalysis_confidence_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CTelecineAnalysis_confidence_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public readonly static uint Type = ModulePINVOKE.CTelecineAnalysis_Type_get();
  /// <summary>
  /// These values exist only after native code supplies them during type initialization. An
  /// exception thrown there surfaces as a TypeInitializationException on first use of the class.
  /// </summary>
  public readonly static byte Cadence_Unknown = ModulePINVOKE.CTelecineAnalysis_Cadence_Unknown_get();
  public readonly static byte Cadence_None = ModulePINVOKE.CTelecineAnalysis_Cadence_None_get();
  public readonly static byte Cadence_StillSequence = ModulePINVOKE.CTelecineAnalysis_Cadence_StillSequence_get();
  public readonly static byte Cadence_3232 = ModulePINVOKE.CTelecineAnalysis_Cadence_3232_get();
  public readonly static byte Cadence_3322 = ModulePINVOKE.CTelecineAnalysis_Cadence_3322_get();
  public readonly static byte Cadence_2224 = ModulePINVOKE.CTelecineAnalysis_Cadence_2224_get();
  public readonly static byte Cadence_64 = ModulePINVOKE.CTelecineAnalysis_Cadence_64_get();

  /// <summary>
  /// Allocates and owns a new native object; the pending check runs after the wrapper is built.
  /// </summary>
  public CTelecineAnalysis() : this(ModulePINVOKE.new_CTelecineAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetCadence() {
    byte ret = ModulePINVOKE.CTelecineAnalysis_GetCadence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte is passed through as given; this wrapper does not check it against the Cadence_
  /// constants.
  /// </summary>
  public void SetCadence(byte cadence) {
    ModulePINVOKE.CTelecineAnalysis_SetCadence(swigCPtr, cadence);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetPhase() {
    byte ret = ModulePINVOKE.CTelecineAnalysis_GetPhase(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPhase(byte phase) {
    ModulePINVOKE.CTelecineAnalysis_SetPhase(swigCPtr, phase);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetConfidence() {
    float ret = ModulePINVOKE.CTelecineAnalysis_GetConfidence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConfidence(float confidence) {
    ModulePINVOKE.CTelecineAnalysis_SetConfidence(swigCPtr, confidence);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base length, and the value comes from native code.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CTelecineAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the length. The native Result is wrapped as owned, and only a pending
  /// native exception makes this throw.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTelecineAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through the native writer and returns its Result as an owned wrapper.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTelecineAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the given properties object to native code and returns the Result as an owned wrapper.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTelecineAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
