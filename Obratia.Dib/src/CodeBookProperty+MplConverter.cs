/*
 * Reads a catalogue of configuration keys held in native code and exposes each one as a static
 * read-only property on the nested MplConverter class, with one ModulePINVOKE entry point per key.
 * Every getter takes the same path: it calls its native accessor, turns a zero pointer into null,
 * otherwise wraps the pointer in a new managed object, and then rethrows any exception the native
 * side left pending. Most keys come back as PropertyName, and a group in the middle comes back as
 * typed MetadataProperty wrappers instead. Nothing is cached on the managed side, so each read is
 * a fresh native call, and the getters need no particular call order.
 */
namespace Obratia.Dib {



public partial class CodeBookProperty : global::System.IDisposable {
  public partial class MplConverter : MetadataConverter {
    /// <summary>
    /// This is read from native code on every access, so two reads return two distinct PropertyName
    /// instances over the same native pointer. Compare keys by what PropertyName exposes rather
    /// than by reference equality.
    /// </summary>
    public static PropertyName  FormatMxfToAnc {
      get {
        // The accessor takes no arguments and returns a raw pointer. It signals a richer error by
        // setting SWIGPendingException, which the check two lines below inspects, rather than
        // through its return value.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatMxfToAnc_get();
        // A zero pointer yields null rather than an exception, so callers must null-check the key
        // before using it. In the SWIG wrapper pattern, false is passed as the memory-ownership
        // flag, which leaves the native object's lifetime with the native library.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This check runs after the wrapper is built. If the native call reported an error, that
        // wrapper is dropped and the retrieved exception propagates, even when the pointer was
        // non-zero. The check must come after the call, or it would miss errors the call raised.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Follows the same fetch, wrap and check sequence as FormatMxfToAnc; only the entry point
    /// differs. A change to the pattern has to be repeated in each getter of this class.
    /// </summary>
    public static PropertyName  FormatMxfToVbi {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatMxfToVbi_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A null result arises only from a zero pointer with no pending exception. When both
    /// conditions hold at once, the pending exception wins and the getter throws instead of
    /// returning.
    /// </summary>
    public static PropertyName  FormatGopTimecodeFromVitc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatGopTimecodeFromVitc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Needs no instance of MplConverter or CodeBookProperty, because it is static and reads only
    /// from ModulePINVOKE. It can therefore be read before any converter object exists.
    /// </summary>
    public static PropertyName  FormatAvcIntraVancUserDataFromAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatAvcIntraVancUserDataFromAnc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Nothing here disposes the returned wrapper or keeps a reference to it. Whether disposing it
    /// affects the native key is left to PropertyName and the flag passed to its constructor.
    /// </summary>
    public static PropertyName  FormatAvcIntraUmidUserDataFromLtc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatAvcIntraUmidUserDataFromLtc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The Field1 and Field2 keys are separate native values with separate entry points, and
    /// reading one never touches the other.
    /// </summary>
    public static PropertyName  FormatDifC608ToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatDifC608ToC608Field1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Pairs with FormatDifC608ToC608Field1 by name only; the two getters share no state. A caller
    /// that needs both keys must read each one and null-check each result.
    /// </summary>
    public static PropertyName  FormatDifC608ToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatDifC608ToC608Field2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Another independent key read on demand. As with the other Format getters, an exception from
    /// the native side surfaces here on the calling thread at the moment of the read.
    /// </summary>
    public static PropertyName  FormatDifTimecodeFromTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatDifTimecodeFromTimecode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last of the Format-prefixed keys. The keys from TimeCompressionRatio on keep the same
    /// mechanics, and the obsolete markings begin at InsertXds.
    /// </summary>
    public static PropertyName  FormatDifAncFromAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatDifAncFromAnc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A key of its own. TimeCompressionRatioNumerator and TimeCompressionRatioDenominator further
    /// down are fetched through their own entry points, and nothing in this class links their
    /// values to this one.
    /// </summary>
    public static PropertyName  TimeCompressionRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TimeCompressionRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Marked obsolete with a message that points to SourceInserters and TargetInserters. The
    /// attribute sets no error flag, so code that reads this property still compiles with a
    /// warning, and the getter still fetches the native key exactly as before.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceInserters/TargetInserters instead.")]
    public static PropertyName  InsertXds {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertXds_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The attribute steers callers to the translator lists. SourceTranslators appears at the end
    /// of this class as an ordinary PropertyName key and is read the same way.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceTranslators/TargetTranslators instead.")]
    public static PropertyName  Enable608To708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Enable608To708_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This key and the next two all carry the message pointing to Interpolators, but each reads
    /// its own native key through its own entry point.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use Interpolators instead.")]
    public static PropertyName  Enable708Interpolator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Enable708Interpolator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete with the same replacement message as Enable708Interpolator. Reading it still
    /// performs the native call and the pending-exception check, so the only effect of the marking
    /// is a compile-time warning.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use Interpolators instead.")]
    public static PropertyName  EnableTimeCodeInterpolator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_EnableTimeCodeInterpolator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Third of the keys whose replacement is Interpolators. The attribute changes compile-time
    /// diagnostics only and has no effect on the value returned at run time.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use Interpolators instead.")]
    public static PropertyName  EnableNearNeighborInterpolator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_EnableNearNeighborInterpolator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Shares its replacement message with Enable608To708 and uses an entry point distinct from it,
    /// so the two keys cannot be mixed up through this class.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceTranslators/TargetTranslators instead.")]
    public static PropertyName  Enable708To608 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Enable708To608_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// InsertReorderer, the replacement named in the attribute, is defined below next to
    /// InsertDisplayReorderer and InsertStorageReorderer. Each of those three keys has its own
    /// native accessor.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use InsertReorderer instead.")]
    public static PropertyName  ReorderEnabled {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_ReorderEnabled_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Points callers to SourceInserters, which appears near the end of this class as a
    /// non-obsolete key with the same fetch pattern.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceInserters instead.")]
    public static PropertyName  InsertAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertAfd_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Another key whose stated replacement is SourceInserters. The replacement is a separate
    /// native key, so switching to it changes which key a caller writes to, not just the property
    /// name.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceInserters instead.")]
    public static PropertyName  InsertCaptionHint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertCaptionHint_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Points only to SourceInserters, while InsertDestinationVitcTimecode below points only to
    /// TargetInserters. Keep that split in mind when moving callers off these two keys.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use SourceInserters instead.")]
    public static PropertyName  InsertSourceVitcTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertSourceVitcTimecode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Its replacement, TargetInserters, is referred to only in this attribute text, so the
    /// compiler does not check that the name exists.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use TargetInserters instead.")]
    public static PropertyName  InsertDestinationVitcTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDestinationVitcTimecode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete like the keys above it, with TargetInserters named as the replacement. It is the
    /// last obsolete key in the class, and everything after it carries no attribute.
    /// </summary>
    [global::System.Obsolete("Deprecated on 3/7/2017. Please use TargetInserters instead.")]
    public static PropertyName  DestinationInserters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DestinationInserters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// FrameDuration and TimeScale are read through separate native calls. A caller that needs both
    /// reads them independently, and the two reads are not coordinated with each other.
    /// </summary>
    public static PropertyName  FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returned as a bare PropertyName like FrameDuration. Any relation between the values stored
    /// under these two keys is not expressed in this class.
    /// </summary>
    public static PropertyName  TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter. A null result here means only that the native accessor returned a zero
    /// pointer without setting a pending exception.
    /// </summary>
    public static PropertyName  FieldOrder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FieldOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last of the plain PropertyName keys before the typed group. From the next getter on, the
    /// pointer is wrapped in a MetadataProperty nested type instead.
    /// </summary>
    public static PropertyName  PreserveOriginalAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_PreserveOriginalAnc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// First of the typed keys. The pointer is wrapped as
    /// MetadataProperty.AncillaryMetadataFormatter instead of PropertyName, so callers get that
    /// type's members directly, while the null and pending-exception handling stays the same.
    /// </summary>
    public static MetadataProperty.AncillaryMetadataFormatter  AncillaryMetadataFormatter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_AncillaryMetadataFormatter_get();
        // The typed wrapper receives the same pointer and false pair that the PropertyName getters
        // pass, so the same ownership flag applies to this group.
        MetadataProperty.AncillaryMetadataFormatter ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.AncillaryMetadataFormatter(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns a MetadataProperty.AfdMetadataInserter. This typed key and the obsolete InsertAfd
    /// above are read through different entry points, so they are separate native values.
    /// </summary>
    public static MetadataProperty.AfdMetadataInserter  AfdMetadataInserter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_AfdMetadataInserter_get();
        MetadataProperty.AfdMetadataInserter ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.AfdMetadataInserter(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Typed as MetadataProperty.XdsMetadataInserter. Each read builds a new wrapper around
    /// whatever pointer the native accessor returns at that moment.
    /// </summary>
    public static MetadataProperty.XdsMetadataInserter  XdsMetadataInserter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_XdsMetadataInserter_get();
        MetadataProperty.XdsMetadataInserter ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.XdsMetadataInserter(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Typed as MetadataProperty.VitcTimecodeMetadataInserter. Like the other typed getters, a zero
    /// pointer yields null of that type rather than an empty wrapper.
    /// </summary>
    public static MetadataProperty.VitcTimecodeMetadataInserter  VitcTimecodeMetadataInserter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_VitcTimecodeMetadataInserter_get();
        MetadataProperty.VitcTimecodeMetadataInserter ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.VitcTimecodeMetadataInserter(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Typed as MetadataProperty.MetadataTemporalInterpolator. Its native entry point is distinct
    /// from C708TemporalInterpolator below, even though both types are interpolators by name.
    /// </summary>
    public static MetadataProperty.MetadataTemporalInterpolator  MetadataTemporalInterpolator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_MetadataTemporalInterpolator_get();
        MetadataProperty.MetadataTemporalInterpolator ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.MetadataTemporalInterpolator(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Typed as MetadataProperty.C708TemporalInterpolator. The wrapper type is chosen at compile
    /// time here, so the native side cannot return a different wrapper type through this getter.
    /// </summary>
    public static MetadataProperty.C708TemporalInterpolator  C708TemporalInterpolator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_C708TemporalInterpolator_get();
        MetadataProperty.C708TemporalInterpolator ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.C708TemporalInterpolator(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last typed key. Getters after this one return PropertyName again, so code that iterates over
    /// these properties by type has to handle both kinds.
    /// </summary>
    public static MetadataProperty.C608ToC708MetadataTranslator  C608ToC708MetadataTranslator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_C608ToC708MetadataTranslator_get();
        MetadataProperty.C608ToC708MetadataTranslator ret = (cPtr == global::System.IntPtr.Zero) ? null : new MetadataProperty.C608ToC708MetadataTranslator(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns to the PropertyName pattern. As with every getter here, the native accessor is
    /// called once per read, and no value is stored in a managed field.
    /// </summary>
    public static PropertyName  SectionIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_SectionIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// InitialTimeCode and StartTimeCodeOverride are separate keys with separate accessors. This
    /// class does not define which one takes precedence when both are set.
    /// </summary>
    public static PropertyName  InitialTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InitialTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Read independently of InitialTimeCode. A failure in one of these getters leaves the other
    /// unaffected, because each performs its own pending-exception check.
    /// </summary>
    public static PropertyName  StartTimeCodeOverride {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_StartTimeCodeOverride_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The numerator key is fetched on its own. A caller building a ratio has to read this key and
    /// the denominator key separately, and each may come back null.
    /// </summary>
    public static PropertyName  TimeCompressionRatioNumerator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TimeCompressionRatioNumerator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Reading the denominator key fetches only the key. Any checks on the value stored under it,
    /// such as whether it is zero, are not made here.
    /// </summary>
    public static PropertyName  TimeCompressionRatioDenominator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TimeCompressionRatioDenominator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter with the usual null-on-zero and throw-on-pending behaviour.
    /// </summary>
    public static PropertyName  ExtrapolateMpeg2GopTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_ExtrapolateMpeg2GopTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// First of five InsertDefault...Deformatters keys. Each has its own entry point, and reading
    /// one does not read or change any of the others.
    /// </summary>
    public static PropertyName  InsertDefaultTimeCodeDeformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultTimeCodeDeformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Part of the InsertDefault deformatter group. Its result is independent of the timecode
    /// variant above it.
    /// </summary>
    public static PropertyName  InsertDefaultAncillaryDeformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultAncillaryDeformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The C708 and C608 variants are separate keys, so a caller must read both if it needs both.
    /// </summary>
    public static PropertyName  InsertDefaultC708Deformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultC708Deformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The C608 deformatter key. It follows the same pattern as its C708 neighbour, with no shared
    /// state between the two.
    /// </summary>
    public static PropertyName  InsertDefaultC608Deformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultC608Deformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last of the InsertDefault deformatter keys. DisableDeformatter and Deformatters further down
    /// are distinct keys reached through their own entry points.
    /// </summary>
    public static PropertyName  InsertDefaultTeletextDeformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultTeletextDeformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter. Each access is a separate native round trip, so a caller reading it in a
    /// loop should read it once and reuse the result.
    /// </summary>
    public static PropertyName  InterlacedMetadata {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InterlacedMetadata_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Fetches the key only. How the value stored under it affects error handling is decided
    /// outside this class.
    /// </summary>
    public static PropertyName  IgnoreClosedCaptionErrors {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_IgnoreClosedCaptionErrors_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter that follows the same null and exception rules as the rest of the class.
    /// </summary>
    public static PropertyName  InsertDefaultCaptionServiceDescriptor {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDefaultCaptionServiceDescriptor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns its own PropertyName on every read. Two reads are equal only by value, never by
    /// reference.
    /// </summary>
    public static PropertyName  Repack708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Repack708_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// VancAfdLineNumber and the Field1 and Field2 variants below are three separate keys. This
    /// class does not express how they relate or which one applies.
    /// </summary>
    public static PropertyName  VancAfdLineNumber {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_VancAfdLineNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Field1 line-number key, read independently of the plain and Field2 variants.
    /// </summary>
    public static PropertyName  VancAfdField1LineNumber {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_VancAfdField1LineNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Field2 line-number key. Like its siblings, it returns null only when the native pointer is
    /// zero and no exception is pending.
    /// </summary>
    public static PropertyName  VancAfdField2LineNumber {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_VancAfdField2LineNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// AfdValue and AfdAspectRatio are separate keys. This class adds nothing that ties their
    /// values together.
    /// </summary>
    public static PropertyName  AfdValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_AfdValue_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter. A pending native exception is thrown here rather than being deferred to
    /// a later read.
    /// </summary>
    public static PropertyName  AfdAspectRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_AfdAspectRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter following the shared fetch, wrap and check sequence.
    /// </summary>
    public static PropertyName  UseOriginalFramesMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_UseOriginalFramesMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Fetches the key only. Any units or limits for the value stored under it are not checked in
    /// this getter.
    /// </summary>
    public static PropertyName  CoordinatedSegmentDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_CoordinatedSegmentDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter. Its result is a fresh wrapper on every call, like every other getter
    /// here.
    /// </summary>
    public static PropertyName  IgnoreCaptionsFrameRates {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_IgnoreCaptionsFrameRates_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This key and DisableUnsupportedOutputCaptionsOptions are separate keys behind separate entry
    /// points, so setting one does nothing to the other through this class.
    /// </summary>
    public static PropertyName  DisableUnsupportedSourceCaptionsOptions {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DisableUnsupportedSourceCaptionsOptions_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The output-side counterpart by name to the source-side key above, fetched through a
    /// different native accessor.
    /// </summary>
    public static PropertyName  DisableUnsupportedOutputCaptionsOptions {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DisableUnsupportedOutputCaptionsOptions_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// DisableDeformatter and DisableFormatter are independent keys. A null from one says nothing
    /// about the other.
    /// </summary>
    public static PropertyName  DisableDeformatter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DisableDeformatter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter with no dependence on DisableDeformatter.
    /// </summary>
    public static PropertyName  DisableFormatter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DisableFormatter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The replacement named by the obsolete ReorderEnabled attribute. It is not obsolete itself,
    /// and it reads its own native key.
    /// </summary>
    public static PropertyName  InsertReorderer {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertReorderer_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A separate key from InsertReorderer and InsertStorageReorderer. This class does not show any
    /// ordering or exclusivity among the three.
    /// </summary>
    public static PropertyName  InsertDisplayReorderer {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertDisplayReorderer_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Last of the three reorderer keys, following the same fetch, wrap and check sequence.
    /// </summary>
    public static PropertyName  InsertStorageReorderer {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertStorageReorderer_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A plain key getter. A null here can come only from a zero native pointer.
    /// </summary>
    public static PropertyName  InsertAttacher {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_InsertAttacher_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The Deformatters list key is distinct from the InsertDefault...Deformatters keys above.
    /// Reading it returns only this key.
    /// </summary>
    public static PropertyName  Deformatters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Deformatters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The replacement named by several obsolete Insert... attributes above. Moving a caller here
    /// means reading a different native key, not an alias of the old one.
    /// </summary>
    public static PropertyName  SourceInserters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_SourceInserters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The replacement named by the obsolete Enable608To708 and Enable708To608 attributes. It is
    /// the last key in this class and follows the same fetch, wrap and check sequence.
    /// </summary>
    public static PropertyName  SourceTranslators {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_SourceTranslators_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
  }

}
}
