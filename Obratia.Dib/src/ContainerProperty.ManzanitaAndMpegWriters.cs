/*
 * Exposes native container-writer objects to managed code: each nested writer class holds a handle
 * to a native object, and the static properties return PropertyName objects fetched from native
 * getters. Every property getter follows one path: it calls its native getter, wraps a non-zero
 * pointer in a new PropertyName or returns null for zero, then checks the pending-exception slot
 * and rethrows any native error before returning. The writer classes share one lifecycle. The
 * parameterless constructor asks native code for a new object and passes true as the ownership
 * argument. The pointer constructor hands an upcast pointer to ContainerWriter while keeping the
 * raw one. Dispose deletes the native object only while it is still owned, then lets the base
 * class finish.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : IDisposable {
  public partial class ManzanitaContainerWriter : ContainerWriter {
    /// <summary>
    /// Members take the implicit values 0 for PassThrough and 1 for ConvertToAdts, so reordering or
    /// inserting members shifts those numbers for any code that stores or passes them as integers.
    /// </summary>
    public enum AacProcessingType {
      PassThrough,
      ConvertToAdts 
    }

    /// <summary>
    /// Calls the native getter on every read; nothing is cached on the managed side. A zero native
    /// pointer yields null rather than a wrapper, so callers must check for null. A non-zero
    /// pointer is wrapped in a new PropertyName each time, so two reads give two distinct managed
    /// objects and reference equality between them fails.
    /// </summary>
    public static PropertyName ErrorBehavior {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_ErrorBehavior_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // A native failure is only detected by polling Pending after the call has returned, so
        // this check must follow the native call. When an error is pending, Retrieve turns it into
        // a managed exception, and the wrapper built on the line above is discarded instead of
        // returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same lookup, null and exception handling as ErrorBehavior, but through its own
    /// native getter, so each option's result is fetched independently of the others.
    /// </summary>
    public static PropertyName TreatUnderflowsAsErrors {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_TreatUnderflowsAsErrors_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Static, so it can be read without constructing any writer. Each read repeats the interop
    /// call, so reading it inside a tight loop repeats the native lookup every time.
    /// </summary>
    public static PropertyName TreatSubtitleUnderflowsAsErrors {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_TreatSubtitleUnderflowsAsErrors_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Can throw after the native call returns if an error is pending. A caller reading several of
    /// these properties in sequence stops at the first one that fails, and the earlier results are
    /// unaffected.
    /// </summary>
    public static PropertyName ErrorThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_ErrorThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns null when the native getter gives back a zero pointer, and that null must be handled
    /// before the result is used.
    /// </summary>
    public static PropertyName GenerateConfigFile {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_GenerateConfigFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The value is produced entirely by
    /// ContainerProperty_ManzanitaContainerWriter_Enable2Pass_get; the managed side only wraps the
    /// pointer and adds no validation.
    /// </summary>
    public static PropertyName Enable2Pass {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Enable2Pass_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertDvbAu {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_InsertDvbAu_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DvbAc3Descriptor {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_DvbAc3Descriptor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getters from here on repeat the identical three-step pattern: native call, null-or-wrap,
    /// pending-exception check. Changing how one of them reports errors means changing every one to
    /// keep them consistent.
    /// </summary>
    public static PropertyName PcrPer {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PcrPer_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PmtPatOnce {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PmtPatOnce_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The false argument passed to PropertyName here matches every other getter in this file,
    /// while the writer constructors below pass true only when the object comes from a native new
    /// call.
    /// </summary>
    public static PropertyName PmtPid {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PmtPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnablePrivateData {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_EnablePrivateData_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertPacketTimestamp {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_InsertPacketTimestamp_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PacketTimestampPrecedesPacket {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PacketTimestampPrecedesPacket_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// PacketTimestampSizeBits and PacketTimestampSizeBytes come from two separate native getters;
    /// nothing in the managed code relates one to the other or checks them against each other.
    /// </summary>
    public static PropertyName PacketTimestampSizeBits {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PacketTimestampSizeBits_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PacketTimestampSizeBytes {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PacketTimestampSizeBytes_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PacketTimestampLittleEndian {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PacketTimestampLittleEndian_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QuadByteAlignment {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_QuadByteAlignment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NoEmptyAdaptationFields {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_NoEmptyAdaptationFields_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// PatRepetitionRate and PmtRepetitionRate are fetched independently; neither getter reads or
    /// depends on the other.
    /// </summary>
    public static PropertyName PatRepetitionRate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PatRepetitionRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PmtRepetitionRate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PmtRepetitionRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PcrOnEveryPesHeader {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PcrOnEveryPesHeader_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AlignVideoPesPackets {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AlignVideoPesPackets_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AlignAudioPesPackets {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AlignAudioPesPackets_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter here, a read cannot alter native state from the managed side: the call
    /// takes no arguments and only its return pointer is used.
    /// </summary>
    public static PropertyName AudioAccessUnitsPerPesPacket {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioAccessUnitsPerPesPacket_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioPMTOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioPMTOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UseAtscBufferModel {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_UseAtscBufferModel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VariableBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VariableBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NotLowDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_NotLowDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VideoDescriptor1 through VideoDescriptor5 each call a distinct native getter and share no
    /// managed state, so each one has to be read on its own.
    /// </summary>
    public static PropertyName VideoDescriptor1 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoDescriptor1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoDescriptor2 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoDescriptor2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoDescriptor3 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoDescriptor3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoDescriptor4 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoDescriptor4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoDescriptor5 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoDescriptor5_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoPMTOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_VideoPMTOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CPBSizeFromHRD {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_CPBSizeFromHRD_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// AudioDescriptor1 through AudioDescriptor5 mirror the video descriptor getters above, each
    /// with its own native entry point.
    /// </summary>
    public static PropertyName AudioDescriptor1 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioDescriptor1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioDescriptor2 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioDescriptor2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioDescriptor3 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioDescriptor3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioDescriptor4 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioDescriptor4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioDescriptor5 {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AudioDescriptor5_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Any exception raised here propagates straight to the caller, because the getter has no try
    /// block or fallback value.
    /// </summary>
    public static PropertyName MaxDecodeDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_MaxDecodeDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Although it shares its name with AacProcessingType above, this getter returns a
    /// PropertyName, and nothing in its code refers to the enum.
    /// </summary>
    public static PropertyName AacProcessing {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_AacProcessing_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native new call is evaluated first and its result is passed, together with true, to the
    /// two-argument constructor of this class. The pending check runs only after that chained
    /// constructor has finished, so a native creation failure surfaces here as an exception thrown
    /// from a partly built instance.
    /// </summary>
    public ManzanitaContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_ManzanitaContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Managed handle for a native MccContainerWriter object. It keeps its own raw pointer alongside
  /// the upcast pointer handed to ContainerWriter, exposes a single static property, and frees the
  /// native object through its own delete call.
  /// </summary>
  public class MccContainerWriter : ContainerWriter {
    /// <summary>
    /// Raw native pointer to this exact type, wrapped with this object as the HandleRef owner so
    /// the managed object stays reachable during any interop call that receives it. It becomes a
    /// zero handle once Dispose has run.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer after ContainerProperty_MccContainerWriter_SWIGUpcast has
    /// converted it, while swigCPtr keeps the unconverted pointer; getCPtr and Dispose use
    /// swigCPtr. cMemoryOwn decides whether Dispose later deletes the native object.
    /// </summary>
    public MccContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MccContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero HandleRef for a null argument, so null can be passed on to native code
    /// without a separate check. Otherwise it returns the stored handle, which is already zero
    /// after Dispose.
    /// </summary>
    public static HandleRef getCPtr(MccContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance so two concurrent Dispose calls cannot both delete. For
    /// example, the first call on an owning instance deletes the native object, clears the flag and
    /// zeroes the handle. A second call then finds a zero handle, skips deletion and goes straight
    /// to base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The inherited ownership flag is cleared before the delete call, so a repeated
            // Dispose on the same thread cannot free the same native object twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MccContainerWriter(swigCPtr);
          }
          // Zeroed whether or not this object owned the memory, so a non-owning wrapper also stops
          // handing out the pointer through getCPtr.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called on every path, including when the handle was already zero, so the base class's
        // Dispose runs on each call and always inside the same lock.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This is the only static property declared in this class, and it follows the same
    /// null-or-wrap and pending-exception sequence as the ManzanitaContainerWriter getters.
    /// </summary>
    public static PropertyName DropFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MccContainerWriter_DropFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// If the native new call returns a zero pointer, the instance is built with a zero handle and
    /// true ownership. Dispose then skips deletion because the handle check fails first, and the
    /// pending check here throws any error the native side recorded.
    /// </summary>
    public MccContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MccContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same structure as MccContainerWriter, with its own upcast, delete and property getters, for
  /// the native MkvContainerWriter type.
  /// </summary>
  public class MkvContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base and the raw pointer is kept here. Swapping them would
    /// hand the base a pointer that has not been converted by
    /// ContainerProperty_MkvContainerWriter_SWIGUpcast.
    /// </summary>
    public MkvContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MkvContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MkvContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock, the order of clearing ownership before deleting, and the final base.Dispose call
    /// work exactly as in MccContainerWriter, but deletion goes through
    /// delete_ContainerProperty_MkvContainerWriter.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MkvContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// MaxClusterDuration and MinClusterDuration are separate native lookups; the managed code
    /// never checks that one is consistent with the other.
    /// </summary>
    public static PropertyName MaxClusterDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_MaxClusterDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MinClusterDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_MinClusterDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// WebMMode, DocTypeVersion, ReservedCueSpace and SimpleTags each wrap a different native
    /// getter, and any of them can return null or throw independently.
    /// </summary>
    public static PropertyName WebMMode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_WebMMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DocTypeVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_DocTypeVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReservedCueSpace {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_ReservedCueSpace_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SimpleTags {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerWriter_SimpleTags_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates an owned native object; the pending check after construction is the only place a
    /// creation error is reported.
    /// </summary>
    public MkvContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MkvContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Declares no static properties, only construction, handle access and disposal, so any
  /// properties it is used with come from outside this class.
  /// </summary>
  public class Mpeg1VideoContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// As in the other writers, the base receives the pointer converted by the upcast call, and
    /// this class keeps the raw one for getCPtr and deletion.
    /// </summary>
    public Mpeg1VideoContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg1VideoContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg1VideoContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_ContainerProperty_Mpeg1VideoContainerWriter only while ownership is
    /// still set, then zeroes the handle and always calls base.Dispose inside the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg1VideoContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passes true, so an instance made this way is responsible for deleting its native object on
    /// Dispose.
    /// </summary>
    public Mpeg1VideoContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg1VideoContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Managed handle for a native Mpeg1SystemContainerWriter, with the same lifecycle as the other
  /// writers here plus three static properties.
  /// </summary>
  public class Mpeg1SystemContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    public Mpeg1SystemContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg1SystemContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A non-owning instance, one built through the pointer constructor with false, only zeroes its
    /// handle here and never calls the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg1SystemContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// ScrOffset, PtsOffset and DtsOffset are independent native lookups; the code here neither
    /// orders them nor relates their results.
    /// </summary>
    public static PropertyName ScrOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerWriter_ScrOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerWriter_PtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerWriter_DtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The chained constructor runs before the pending check, so a native failure leaves a
    /// constructed object that the caller never receives because the exception is thrown.
    /// </summary>
    public Mpeg1SystemContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Mpeg1SystemContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class Mpeg2ProgramContainerWriter : ContainerWriter {
    /// <summary>
    /// Raw pointer for the native Mpeg2ProgramContainerWriter, kept separate from the upcast
    /// pointer handed to ContainerWriter.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Converts the pointer through ContainerProperty_Mpeg2ProgramContainerWriter_SWIGUpcast for
    /// the base class while storing the unconverted pointer, with this object as the HandleRef
    /// owner.
    /// </summary>
    public Mpeg2ProgramContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
  }
}
} 
