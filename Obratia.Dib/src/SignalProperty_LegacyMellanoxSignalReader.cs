/*
 * Exposes, as a reader type nested in SignalProperty, two enumerations and a set of static
 * properties whose getters each ask the native module, through ModulePINVOKE, for a PropertyName
 * handle. Every getter follows the same path: fetch a raw pointer, return null when it is zero or
 * otherwise wrap it without taking ownership, then rethrow any exception the native side left
 * pending. The parameterless constructor creates a native instance and hands it to the class's
 * two-argument constructor with ownership set to true.
 */
namespace Obratia.Dib {
using System;

public partial class SignalProperty : IDisposable {
  public partial class LegacyMellanoxSignalReader : SignalReader {

    /// <summary>
    /// Members have no explicit values, so they count up from 0 in declaration order. InitUnknown
    /// is 0 and is also the default of an uninitialised field, and inserting or reordering a member
    /// shifts the number of every member after it.
    /// </summary>
    public enum InitialVideoFormatType {
      InitUnknown,
      Init525I5994,
      Init625I50,
      Init525Psf2997,
      Init625Psf25,
      Init720P2398,
      Init720P2500,
      Init720P50,
      Init720P5994,
      Init720P60,
      Init1080I50,
      Init1080I5994,
      Init1080I60,
      Init1080P2398,
      Init1080P24,
      Init1080P25,
      Init1080P2997,
      Init1080P30,
      Init1080P50,
      Init1080P5994,
      Init1080P60,
      Init1080Psf2398,
      Init1080Psf24,
      Init1080Psf25,
      Init1080Psf2997,
      Init1080Psf30,
      InitUhdP2398,
      InitUhdP24,
      InitUhdP25,
      InitUhdP2997,
      InitUhdP30,
      InitUhdP50,
      InitUhdP5994,
      InitUhdP60,
      InitUhdPsf2398,
      InitUhdPsf24,
      InitUhdPsf25,
      InitUhdPsf2997,
      InitUhdPsf30,
      Init4KP2398,
      Init4KP24,
      Init4KP25,
      Init4KP2997,
      Init4KP30,
      Init4KP4795,
      Init4KP48,
      Init4KP50,
      Init4KP5994,
      Init4KP60,
      Init4KPsf2398,
      Init4KPsf24,
      Init4KPsf25,
      Init4KPsf2997,
      Init4KPsf30
    }

    /// <summary>
    /// The values are implicit here too: CONNECTX2022 is 0 and CONNECTX2110 is 1, so anything that
    /// stores these as integers depends on this order.
    /// </summary>
    public enum ProtocolType {
      CONNECTX2022,
      CONNECTX2110
    }

    /// <summary>
    /// Each read calls into the native module again and allocates a fresh PropertyName, so two
    /// reads give separate managed objects even for the same native pointer.
    /// </summary>
    static public PropertyName IpStreamAncDstPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncDstPort_get();
        // A zero pointer becomes null rather than a wrapper, and the false argument marks the
        // wrapper as not owning the native object.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Native errors are recorded rather than thrown across the call boundary. This check
        // raises them as managed exceptions after the call, and the wrapper just built is then
        // dropped.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncSrcIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncSrcIpAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncSrcPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncSrcPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncDstIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncDstIpAddress2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncDstPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncDstPort2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncSrcIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncSrcIpAddress2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName IpStreamAncSrcPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncSrcPort2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This follows the same pattern as the address and port getters above, so a null result means
    /// the native getter gave a zero pointer.
    /// </summary>
    static public PropertyName FirmwareVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_FirmwareVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native object is created before the chained constructor runs, and true passes ownership
    /// of it to this wrapper.
    /// </summary>
    public LegacyMellanoxSignalReader() : this(ModulePINVOKE.new_SignalProperty_LegacyMellanoxSignalReader(), true) {
      // This check runs after the chained constructor has stored the pointer, so a native error
      // raised during creation still surfaces as an exception from new.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
}
