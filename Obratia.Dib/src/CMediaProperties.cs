/*
 * Exposes a native media-properties object to .NET through ModulePINVOKE calls, keeping its
 * pointer in a HandleRef and deleting the native object on disposal only when this wrapper owns
 * it. Wrappers come from the public constructor, from Upcast of any CObject, or from Clone. Upcast
 * and Clone then run AutoUpcast, which swaps the wrapper for a video, audio, subtitle or
 * reader-properties subclass when the native type tag matches one. Most calls check the
 * pending-exception slot afterwards, so native errors surface as managed exceptions. Static
 * members hold language and region codes, the ISO 639 and ISO 3166 tables, and code conversion
 * helpers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// Managed proxy for a native properties object. IProperties is the base class that receives the
/// pointer and ownership flag. CObject is an interface implemented explicitly, so its pointer is
/// reached only through a CObject-typed reference.
/// </summary>
public class CMediaProperties: IProperties, CObject {
  /// <summary>
  /// Raw pointer to the native object as this class sees it. Every instance call passes it to
  /// native, and Dispose sets it to zero, after which instance calls send a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the pointer converted by CMediaProperties_SWIGUpcast, so base and
  /// derived wrappers can hold different views of one native object. cMemoryOwn decides whether
  /// disposal deletes it: true for pointers this wrapper must free, false for borrowed ones.
  /// </summary>
  public CMediaProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a
    // native call that uses the pointer is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper straight to native calls. A null argument becomes a
  /// zero pointer rather than a NullReferenceException, as in Clone(null) or AddExtension(null).
  /// </summary>
  public static HandleRef getCPtr(CMediaProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing at once cannot both delete the
  /// native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this layer was already released. A second call then skips straight to
      // base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Borrowed wrappers, those built with cMemoryOwn false, only drop their pointer and never
        // delete the native object.
        if (swigCMemOwn) {
          // The flag is cleared before the native delete. If delete throws or Dispose is entered
          // again, the object is never deleted twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaProperties(swigCPtr);
        }
        // Zeroing the handle makes later instance calls on this wrapper pass a null pointer to
        // native code instead of a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called last and still inside the lock, so the base releases its own view only after the
      // derived pointer is gone.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editor completion. It asks native code for the CObject
  /// interface pointer of this object. Upcast then uses that pointer's Handle directly as a
  /// CMediaProperties pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMediaProperties_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Converts any CObject into a properties wrapper; null gives null. The new keyword hides an
  /// inherited static Upcast, so which method runs depends on the class name written at the call
  /// site.
  /// </summary>
  new public static CMediaProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
        return null;
    }
    // Acquire comes before building an owning wrapper on the same native object. The new wrapper
    // issues a native delete when disposed, and this call pairs that with its own claim, leaving
    // the caller's dibObject unaffected.
    dibObject.Acquire();
    // The wrapper is created as owner (true), so disposing the result releases the claim taken by
    // Acquire.
    CMediaProperties Result = new CMediaProperties(dibObject.GetInterfaceCPtr().Handle, true);
    // May replace Result with a subclass wrapper, so the returned object can be, for example, a
    // CVideoProperties typed as CMediaProperties.
    AutoUpcast(ref Result);
    return Result;
  }

  /// <summary>
  /// Typed as object and built fresh on each read by Module.DebugProperties.Create from this
  /// wrapper.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Replaces the caller's variable with a wrapper of the concrete subclass whose static Type
  /// equals the native type tag. On null, or when no tag matches, the variable is left unchanged.
  /// Because the old wrapper is disposed on a match, any other reference to that old object is left
  /// with a zero handle.
  /// </summary>
  public static void AutoUpcast(ref CMediaProperties dibObject) {
    if (dibObject == null) {
        return;
    }
    // Tmp keeps hold of the original wrapper, because dibObject is overwritten before the old
    // wrapper is disposed.
    CMediaProperties Tmp = dibObject;
    // The pointer is read before any replacement, so the new subclass wrapper wraps exactly the
    // native object the old wrapper held.
    IntPtr ptr = CMediaProperties.getCPtr(Tmp).Handle;
    // Checks use exact equality and stop at the first match, in the order video, audio, subtitle,
    // video reader, audio reader, subtitle reader. Each check repeats the native GetCObjectType
    // call. For example, a tag equal to CAudioProperties.Type fails the first test, matches the
    // second, and returns a CAudioProperties.
    if (dibObject.GetCObjectType() == CVideoProperties.Type) {
        // Acquire must come before Tmp.Dispose. Otherwise disposing the owning old wrapper could
        // release the last claim and free the object the new wrapper is about to use.
        Tmp.Acquire();
        // The new wrapper owns its claim, the one just taken by Acquire.
        dibObject = new CVideoProperties(ptr, true);
        // Disposing the old wrapper gives back the claim it held. If it was a borrowed wrapper,
        // only its handle is cleared.
        Tmp.Dispose();
        return;
    }
    // Audio case, built the same way as the video case: acquire, wrap as owner, dispose the old
    // wrapper.
    if (dibObject.GetCObjectType() == CAudioProperties.Type) {
        Tmp.Acquire();
        dibObject = new CAudioProperties(ptr, true);
        Tmp.Dispose();
        return;
    }
    // Subtitle case, handled with the same acquire, wrap and dispose steps.
    if (dibObject.GetCObjectType() == CSubtitleProperties.Type) {
        Tmp.Acquire();
        dibObject = new CSubtitleProperties(ptr, true);
        Tmp.Dispose();
        return;
    }
    // Reader-properties tags get their own classes. A tag equal to CVideoReaderProperties.Type is
    // not matched by the video check above, since the comparison is exact.
    if (dibObject.GetCObjectType() == CVideoReaderProperties.Type) {
        Tmp.Acquire();
        dibObject = new CVideoReaderProperties(ptr, true);
        Tmp.Dispose();
        return;
    }
    // Audio-reader case, built with the same acquire, wrap and dispose sequence.
    if (dibObject.GetCObjectType() == CAudioReaderProperties.Type) {
        Tmp.Acquire();
        dibObject = new CAudioReaderProperties(ptr, true);
        Tmp.Dispose();
        return;
    }
    // Last candidate. If it fails too, control falls out of the method and the caller keeps the
    // plain CMediaProperties wrapper.
    if (dibObject.GetCObjectType() == CSubtitleReaderProperties.Type) {
        Tmp.Acquire();
        dibObject = new CSubtitleReaderProperties(ptr, true);
        Tmp.Dispose();
        return;
    }
  }

  /// <summary>
  /// Proxy for the native ISO 639 language table, holding its own pointer and ownership flag with
  /// no base class. Each property read makes a fresh native call, so nothing is cached here.
  /// </summary>
  public class Iso639Language: IDisposable {
    /// <summary>
    /// Native pointer for the table. It becomes zero after Dispose, after which property reads pass
    /// a null pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native table. The static Languages getter always
    /// builds wrappers with false.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Stores ownership first, then the pointer, tied to this wrapper by HandleRef.
    /// </summary>
    public Iso639Language(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper yields a zero pointer, so native calls can accept a missing table.
    /// </summary>
    public static HandleRef getCPtr(Iso639Language obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer takes the same release path as Dispose. An owning wrapper that was never
    /// disposed still deletes its native table when collected.
    /// </summary>
    ~Iso639Language() {
      Dispose(false);
    }

    /// <summary>
    /// SuppressFinalize runs after a successful release, so the finalizer never repeats the work.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposing argument does not change behaviour. Owned native memory is deleted whether
    /// called from Dispose or from the finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means already released, which makes repeated calls harmless.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared before the delete so a re-entrant call cannot delete twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CMediaProperties_Iso639Language(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Bibliographic three-letter code, read from native on every access. In ISO 639-2, languages
    /// with two forms have separate B and T codes.
    /// </summary>
    public string alpha3_B {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso639Language_alpha3_B_get(swigCPtr);
        // If native code recorded an error during the read, it is thrown here and the string is
        // discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Terminology three-letter code, the counterpart of alpha3_B in ISO 639-2.
    /// </summary>
    public string alpha3_T {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso639Language_alpha3_T_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Two-letter code from ISO 639-1, read from native on every access.
    /// </summary>
    public string alpha2 {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso639Language_alpha2_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Region text that native code associates with the language. No conversion is done here.
    /// </summary>
    public string default_region {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso639Language_default_region_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Language name as returned by native code.
    /// </summary>
    public string name {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso639Language_name_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Proxy for the native ISO 3166 country table, built the same way as Iso639Language: its own
  /// pointer and ownership flag, released on Dispose or finalization.
  /// </summary>
  public class Iso3166Country: IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag; false for wrappers returned by the static Countries getter, so disposing
    /// them leaves the native table alone.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Ownership is stored before the pointer, as in the language table wrapper.
    /// </summary>
    public Iso3166Country(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Iso3166Country obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer deletes the native table if this wrapper owns it and was never disposed.
    /// </summary>
    ~Iso3166Country() {
      Dispose(false);
    }

    /// <summary>
    /// SuppressFinalize follows the release so the finalizer does not run the same path again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same guarded release as the language table: lock, check for a zero handle, clear ownership
    /// before delete, then zero the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CMediaProperties_Iso3166Country(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Country name, read from native on every access. A pending native error is thrown instead of
    /// returned.
    /// </summary>
    public string name {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso3166Country_name_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Two-letter ISO 3166-1 code, read from native each time.
    /// </summary>
    public string alpha2 {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso3166Country_alpha2_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Three-letter ISO 3166-1 code, read from native each time.
    /// </summary>
    public string alpha3 {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso3166Country_alpha3_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Numeric ISO 3166-1 code, returned as a string rather than an integer, which keeps any
    /// leading zeros native code includes.
    /// </summary>
    public string numeric {
      get {
        string ret = ModulePINVOKE.CMediaProperties_Iso3166Country_numeric_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Type tag of this class, compared with GetCObjectType in the AutoUpcast methods. Like every
  /// static readonly field here, it is fetched from native code once, during type initialization. A
  /// failed native load therefore surfaces as a TypeInitializationException on first use of the
  /// class.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMediaProperties_Type_get();
  /// <summary>
  /// Packed 16-bit language codes, in the same form GetLanguage returns and SetLanguage accepts.
  /// LanguageNone and LanguageUndefined are separate values for no language and an unspecified one.
  /// </summary>
  public static readonly ushort LanguageNone = ModulePINVOKE.CMediaProperties_LanguageNone_get();
  public static readonly ushort LanguageUndefined = ModulePINVOKE.CMediaProperties_LanguageUndefined_get();
  /// <summary>
  /// Languages with distinct ISO 639-2 bibliographic and terminology codes get a _B and a _T
  /// constant. The Convert...IfBibliographicCode and Convert...IfTerminologyCode helpers map
  /// between the two forms.
  /// </summary>
  public static readonly ushort LanguageAlbanian_B = ModulePINVOKE.CMediaProperties_LanguageAlbanian_B_get();
  public static readonly ushort LanguageAlbanian_T = ModulePINVOKE.CMediaProperties_LanguageAlbanian_T_get();
  public static readonly ushort LanguageAmharic = ModulePINVOKE.CMediaProperties_LanguageAmharic_get();
  public static readonly ushort LanguageArabic = ModulePINVOKE.CMediaProperties_LanguageArabic_get();
  public static readonly ushort LanguageArmenian_B = ModulePINVOKE.CMediaProperties_LanguageArmenian_B_get();
  public static readonly ushort LanguageArmenian_T = ModulePINVOKE.CMediaProperties_LanguageArmenian_T_get();
  public static readonly ushort LanguageAssamese = ModulePINVOKE.CMediaProperties_LanguageAssamese_get();
  public static readonly ushort LanguageAzerbaijani = ModulePINVOKE.CMediaProperties_LanguageAzerbaijani_get();
  public static readonly ushort LanguageBambara = ModulePINVOKE.CMediaProperties_LanguageBambara_get();
  public static readonly ushort LanguageBasque_B = ModulePINVOKE.CMediaProperties_LanguageBasque_B_get();
  public static readonly ushort LanguageBasque_T = ModulePINVOKE.CMediaProperties_LanguageBasque_T_get();
  public static readonly ushort LanguageBelarusian = ModulePINVOKE.CMediaProperties_LanguageBelarusian_get();
  public static readonly ushort LanguageBengali = ModulePINVOKE.CMediaProperties_LanguageBengali_get();
  public static readonly ushort LanguageBreton = ModulePINVOKE.CMediaProperties_LanguageBreton_get();
  public static readonly ushort LanguageBulgarian = ModulePINVOKE.CMediaProperties_LanguageBulgarian_get();
  public static readonly ushort LanguageBurmese_B = ModulePINVOKE.CMediaProperties_LanguageBurmese_B_get();
  public static readonly ushort LanguageBurmese_T = ModulePINVOKE.CMediaProperties_LanguageBurmese_T_get();
  public static readonly ushort LanguageCatalan = ModulePINVOKE.CMediaProperties_LanguageCatalan_get();
  public static readonly ushort LanguageChinese_B = ModulePINVOKE.CMediaProperties_LanguageChinese_B_get();
  public static readonly ushort LanguageChinese_T = ModulePINVOKE.CMediaProperties_LanguageChinese_T_get();
  public static readonly ushort LanguageChuvash = ModulePINVOKE.CMediaProperties_LanguageChuvash_get();
  public static readonly ushort LanguageCroatian = ModulePINVOKE.CMediaProperties_LanguageCroatian_get();
  public static readonly ushort LanguageCzech_B = ModulePINVOKE.CMediaProperties_LanguageCzech_B_get();
  public static readonly ushort LanguageCzech_T = ModulePINVOKE.CMediaProperties_LanguageCzech_T_get();
  public static readonly ushort LanguageDanish = ModulePINVOKE.CMediaProperties_LanguageDanish_get();
  public static readonly ushort LanguageDutch_B = ModulePINVOKE.CMediaProperties_LanguageDutch_B_get();
  public static readonly ushort LanguageDutch_T = ModulePINVOKE.CMediaProperties_LanguageDutch_T_get();
  public static readonly ushort LanguageEnglish = ModulePINVOKE.CMediaProperties_LanguageEnglish_get();
  public static readonly ushort LanguageEsperanto = ModulePINVOKE.CMediaProperties_LanguageEsperanto_get();
  public static readonly ushort LanguageEstonian = ModulePINVOKE.CMediaProperties_LanguageEstonian_get();
  public static readonly ushort LanguageFaroese = ModulePINVOKE.CMediaProperties_LanguageFaroese_get();
  public static readonly ushort LanguageFinnish = ModulePINVOKE.CMediaProperties_LanguageFinnish_get();
  public static readonly ushort LanguageFrench_B = ModulePINVOKE.CMediaProperties_LanguageFrench_B_get();
  public static readonly ushort LanguageFrench_T = ModulePINVOKE.CMediaProperties_LanguageFrench_T_get();
  public static readonly ushort LanguageFrisian = ModulePINVOKE.CMediaProperties_LanguageFrisian_get();
  public static readonly ushort LanguageFulah = ModulePINVOKE.CMediaProperties_LanguageFulah_get();
  public static readonly ushort LanguageGaelic = ModulePINVOKE.CMediaProperties_LanguageGaelic_get();
  public static readonly ushort LanguageGalician = ModulePINVOKE.CMediaProperties_LanguageGalician_get();
  public static readonly ushort LanguageGeorgian_B = ModulePINVOKE.CMediaProperties_LanguageGeorgian_B_get();
  public static readonly ushort LanguageGeorgian_T = ModulePINVOKE.CMediaProperties_LanguageGeorgian_T_get();
  public static readonly ushort LanguageGerman_B = ModulePINVOKE.CMediaProperties_LanguageGerman_B_get();
  public static readonly ushort LanguageGerman_T = ModulePINVOKE.CMediaProperties_LanguageGerman_T_get();
  public static readonly ushort LanguageGreek_B = ModulePINVOKE.CMediaProperties_LanguageGreek_B_get();
  public static readonly ushort LanguageGreek_T = ModulePINVOKE.CMediaProperties_LanguageGreek_T_get();
  public static readonly ushort LanguageGuarani = ModulePINVOKE.CMediaProperties_LanguageGuarani_get();
  public static readonly ushort LanguageGujarati = ModulePINVOKE.CMediaProperties_LanguageGujarati_get();
  public static readonly ushort LanguageHausa = ModulePINVOKE.CMediaProperties_LanguageHausa_get();
  public static readonly ushort LanguageHebrew = ModulePINVOKE.CMediaProperties_LanguageHebrew_get();
  public static readonly ushort LanguageHindi = ModulePINVOKE.CMediaProperties_LanguageHindi_get();
  public static readonly ushort LanguageHungarian = ModulePINVOKE.CMediaProperties_LanguageHungarian_get();
  public static readonly ushort LanguageIcelandic_B = ModulePINVOKE.CMediaProperties_LanguageIcelandic_B_get();
  public static readonly ushort LanguageIcelandic_T = ModulePINVOKE.CMediaProperties_LanguageIcelandic_T_get();
  public static readonly ushort LanguageIndonesian = ModulePINVOKE.CMediaProperties_LanguageIndonesian_get();
  public static readonly ushort LanguageIrish = ModulePINVOKE.CMediaProperties_LanguageIrish_get();
  public static readonly ushort LanguageItalian = ModulePINVOKE.CMediaProperties_LanguageItalian_get();
  public static readonly ushort LanguageJapanese = ModulePINVOKE.CMediaProperties_LanguageJapanese_get();
  public static readonly ushort LanguageKannada = ModulePINVOKE.CMediaProperties_LanguageKannada_get();
  public static readonly ushort LanguageKazakh = ModulePINVOKE.CMediaProperties_LanguageKazakh_get();
  public static readonly ushort LanguageKhmer = ModulePINVOKE.CMediaProperties_LanguageKhmer_get();
  public static readonly ushort LanguageKorean = ModulePINVOKE.CMediaProperties_LanguageKorean_get();
  public static readonly ushort LanguageLao = ModulePINVOKE.CMediaProperties_LanguageLao_get();
  public static readonly ushort LanguageLatin = ModulePINVOKE.CMediaProperties_LanguageLatin_get();
  public static readonly ushort LanguageLatvian = ModulePINVOKE.CMediaProperties_LanguageLatvian_get();
  public static readonly ushort LanguageLithuanian = ModulePINVOKE.CMediaProperties_LanguageLithuanian_get();
  public static readonly ushort LanguageLuxembourgian = ModulePINVOKE.CMediaProperties_LanguageLuxembourgian_get();
  public static readonly ushort LanguageMacedonian_B = ModulePINVOKE.CMediaProperties_LanguageMacedonian_B_get();
  public static readonly ushort LanguageMacedonian_T = ModulePINVOKE.CMediaProperties_LanguageMacedonian_T_get();
  public static readonly ushort LanguageMalagasy = ModulePINVOKE.CMediaProperties_LanguageMalagasy_get();
  public static readonly ushort LanguageMalay_B = ModulePINVOKE.CMediaProperties_LanguageMalay_B_get();
  public static readonly ushort LanguageMalay_T = ModulePINVOKE.CMediaProperties_LanguageMalay_T_get();
  public static readonly ushort LanguageMaori_B = ModulePINVOKE.CMediaProperties_LanguageMaori_B_get();
  public static readonly ushort LanguageMaori_T = ModulePINVOKE.CMediaProperties_LanguageMaori_T_get();
  public static readonly ushort LanguageMarathi = ModulePINVOKE.CMediaProperties_LanguageMarathi_get();
  public static readonly ushort LanguageMaltese = ModulePINVOKE.CMediaProperties_LanguageMaltese_get();
  public static readonly ushort LanguageMonKhmer = ModulePINVOKE.CMediaProperties_LanguageMonKhmer_get();
  public static readonly ushort LanguageNdebele = ModulePINVOKE.CMediaProperties_LanguageNdebele_get();
  public static readonly ushort LanguageNepali = ModulePINVOKE.CMediaProperties_LanguageNepali_get();
  public static readonly ushort LanguageNorwegian = ModulePINVOKE.CMediaProperties_LanguageNorwegian_get();
  public static readonly ushort LanguageOccitan = ModulePINVOKE.CMediaProperties_LanguageOccitan_get();
  public static readonly ushort LanguageOriya = ModulePINVOKE.CMediaProperties_LanguageOriya_get();
  public static readonly ushort LanguagePapamiento = ModulePINVOKE.CMediaProperties_LanguagePapamiento_get();
  public static readonly ushort LanguagePersian_B = ModulePINVOKE.CMediaProperties_LanguagePersian_B_get();
  public static readonly ushort LanguagePersian_T = ModulePINVOKE.CMediaProperties_LanguagePersian_T_get();
  public static readonly ushort LanguagePolish = ModulePINVOKE.CMediaProperties_LanguagePolish_get();
  public static readonly ushort LanguagePortuguese = ModulePINVOKE.CMediaProperties_LanguagePortuguese_get();
  public static readonly ushort LanguagePunjabi = ModulePINVOKE.CMediaProperties_LanguagePunjabi_get();
  public static readonly ushort LanguagePushtu = ModulePINVOKE.CMediaProperties_LanguagePushtu_get();
  public static readonly ushort LanguageQuechua = ModulePINVOKE.CMediaProperties_LanguageQuechua_get();
  public static readonly ushort LanguageRomanian_B = ModulePINVOKE.CMediaProperties_LanguageRomanian_B_get();
  public static readonly ushort LanguageRomanian_T = ModulePINVOKE.CMediaProperties_LanguageRomanian_T_get();
  public static readonly ushort LanguageRomansh = ModulePINVOKE.CMediaProperties_LanguageRomansh_get();
  public static readonly ushort LanguageRussian = ModulePINVOKE.CMediaProperties_LanguageRussian_get();
  public static readonly ushort LanguageSami = ModulePINVOKE.CMediaProperties_LanguageSami_get();
  public static readonly ushort LanguageSerbian = ModulePINVOKE.CMediaProperties_LanguageSerbian_get();
  public static readonly ushort LanguageShona = ModulePINVOKE.CMediaProperties_LanguageShona_get();
  public static readonly ushort LanguageSinhalese = ModulePINVOKE.CMediaProperties_LanguageSinhalese_get();
  public static readonly ushort LanguageSlovak_B = ModulePINVOKE.CMediaProperties_LanguageSlovak_B_get();
  public static readonly ushort LanguageSlovak_T = ModulePINVOKE.CMediaProperties_LanguageSlovak_T_get();
  public static readonly ushort LanguageSlovenian = ModulePINVOKE.CMediaProperties_LanguageSlovenian_get();
  public static readonly ushort LanguageSomali = ModulePINVOKE.CMediaProperties_LanguageSomali_get();
  public static readonly ushort LanguageSpanish = ModulePINVOKE.CMediaProperties_LanguageSpanish_get();
  public static readonly ushort LanguageSrananTongo = ModulePINVOKE.CMediaProperties_LanguageSrananTongo_get();
  public static readonly ushort LanguageSwahili = ModulePINVOKE.CMediaProperties_LanguageSwahili_get();
  public static readonly ushort LanguageSwedish = ModulePINVOKE.CMediaProperties_LanguageSwedish_get();
  public static readonly ushort LanguageTajik = ModulePINVOKE.CMediaProperties_LanguageTajik_get();
  public static readonly ushort LanguageTamil = ModulePINVOKE.CMediaProperties_LanguageTamil_get();
  public static readonly ushort LanguageTatar = ModulePINVOKE.CMediaProperties_LanguageTatar_get();
  public static readonly ushort LanguageTelugu = ModulePINVOKE.CMediaProperties_LanguageTelugu_get();
  public static readonly ushort LanguageThai = ModulePINVOKE.CMediaProperties_LanguageThai_get();
  public static readonly ushort LanguageTibetan_B = ModulePINVOKE.CMediaProperties_LanguageTibetan_B_get();
  public static readonly ushort LanguageTibetan_T = ModulePINVOKE.CMediaProperties_LanguageTibetan_T_get();
  public static readonly ushort LanguageTurkish = ModulePINVOKE.CMediaProperties_LanguageTurkish_get();
  public static readonly ushort LanguageUkrainian = ModulePINVOKE.CMediaProperties_LanguageUkrainian_get();
  public static readonly ushort LanguageUrdu = ModulePINVOKE.CMediaProperties_LanguageUrdu_get();
  public static readonly ushort LanguageUzbek = ModulePINVOKE.CMediaProperties_LanguageUzbek_get();
  public static readonly ushort LanguageVietnamese = ModulePINVOKE.CMediaProperties_LanguageVietnamese_get();
  public static readonly ushort LanguageWalloon = ModulePINVOKE.CMediaProperties_LanguageWalloon_get();
  public static readonly ushort LanguageWelsh_B = ModulePINVOKE.CMediaProperties_LanguageWelsh_B_get();
  public static readonly ushort LanguageWelsh_T = ModulePINVOKE.CMediaProperties_LanguageWelsh_T_get();
  public static readonly ushort LanguageZulu = ModulePINVOKE.CMediaProperties_LanguageZulu_get();
  /// <summary>
  /// Packed 16-bit region codes for ISO 3166 countries and territories, in the form GetRegion
  /// returns and SetRegion(ushort) accepts. Their values come from native code.
  /// </summary>
  public static readonly ushort RegionAfghanistan = ModulePINVOKE.CMediaProperties_RegionAfghanistan_get();
  public static readonly ushort RegionAlandIslands = ModulePINVOKE.CMediaProperties_RegionAlandIslands_get();
  public static readonly ushort RegionAlbania = ModulePINVOKE.CMediaProperties_RegionAlbania_get();
  public static readonly ushort RegionAlgeria = ModulePINVOKE.CMediaProperties_RegionAlgeria_get();
  public static readonly ushort RegionAmericanSamoa = ModulePINVOKE.CMediaProperties_RegionAmericanSamoa_get();
  public static readonly ushort RegionAndorra = ModulePINVOKE.CMediaProperties_RegionAndorra_get();
  public static readonly ushort RegionAngola = ModulePINVOKE.CMediaProperties_RegionAngola_get();
  public static readonly ushort RegionAnguilla = ModulePINVOKE.CMediaProperties_RegionAnguilla_get();
  public static readonly ushort RegionAntarctica = ModulePINVOKE.CMediaProperties_RegionAntarctica_get();
  public static readonly ushort RegionAntiguaAndBarbuda = ModulePINVOKE.CMediaProperties_RegionAntiguaAndBarbuda_get();
  public static readonly ushort RegionArgentina = ModulePINVOKE.CMediaProperties_RegionArgentina_get();
  public static readonly ushort RegionArmenia = ModulePINVOKE.CMediaProperties_RegionArmenia_get();
  public static readonly ushort RegionAruba = ModulePINVOKE.CMediaProperties_RegionAruba_get();
  public static readonly ushort RegionAustralia = ModulePINVOKE.CMediaProperties_RegionAustralia_get();
  public static readonly ushort RegionAustria = ModulePINVOKE.CMediaProperties_RegionAustria_get();
  public static readonly ushort RegionAzerbaijan = ModulePINVOKE.CMediaProperties_RegionAzerbaijan_get();
  public static readonly ushort RegionBahamas = ModulePINVOKE.CMediaProperties_RegionBahamas_get();
  public static readonly ushort RegionBahrain = ModulePINVOKE.CMediaProperties_RegionBahrain_get();
  public static readonly ushort RegionBangladesh = ModulePINVOKE.CMediaProperties_RegionBangladesh_get();
  public static readonly ushort RegionBarbados = ModulePINVOKE.CMediaProperties_RegionBarbados_get();
  public static readonly ushort RegionBelarus = ModulePINVOKE.CMediaProperties_RegionBelarus_get();
  public static readonly ushort RegionBelgium = ModulePINVOKE.CMediaProperties_RegionBelgium_get();
  public static readonly ushort RegionBelize = ModulePINVOKE.CMediaProperties_RegionBelize_get();
  public static readonly ushort RegionBenin = ModulePINVOKE.CMediaProperties_RegionBenin_get();
  public static readonly ushort RegionBermuda = ModulePINVOKE.CMediaProperties_RegionBermuda_get();
  public static readonly ushort RegionBhutan = ModulePINVOKE.CMediaProperties_RegionBhutan_get();
  public static readonly ushort RegionBolivia = ModulePINVOKE.CMediaProperties_RegionBolivia_get();
  public static readonly ushort RegionBonaire = ModulePINVOKE.CMediaProperties_RegionBonaire_get();
  public static readonly ushort RegionBosniaAndHerzegovina = ModulePINVOKE.CMediaProperties_RegionBosniaAndHerzegovina_get();
  public static readonly ushort RegionBotswana = ModulePINVOKE.CMediaProperties_RegionBotswana_get();
  public static readonly ushort RegionBouvetIsland = ModulePINVOKE.CMediaProperties_RegionBouvetIsland_get();
  public static readonly ushort RegionBrazil = ModulePINVOKE.CMediaProperties_RegionBrazil_get();
  public static readonly ushort RegionBritishIndianOceanTerritory = ModulePINVOKE.CMediaProperties_RegionBritishIndianOceanTerritory_get();
  public static readonly ushort RegionBruneiDarussalam = ModulePINVOKE.CMediaProperties_RegionBruneiDarussalam_get();
  public static readonly ushort RegionBulgaria = ModulePINVOKE.CMediaProperties_RegionBulgaria_get();
  public static readonly ushort RegionBurkinaFaso = ModulePINVOKE.CMediaProperties_RegionBurkinaFaso_get();
  public static readonly ushort RegionBurundi = ModulePINVOKE.CMediaProperties_RegionBurundi_get();
  public static readonly ushort RegionCambodia = ModulePINVOKE.CMediaProperties_RegionCambodia_get();
  public static readonly ushort RegionCameroon = ModulePINVOKE.CMediaProperties_RegionCameroon_get();
  public static readonly ushort RegionCanada = ModulePINVOKE.CMediaProperties_RegionCanada_get();
  public static readonly ushort RegionCaboVerde = ModulePINVOKE.CMediaProperties_RegionCaboVerde_get();
  public static readonly ushort RegionCaymanIslands = ModulePINVOKE.CMediaProperties_RegionCaymanIslands_get();
  public static readonly ushort RegionCentralAfricanRepublic = ModulePINVOKE.CMediaProperties_RegionCentralAfricanRepublic_get();
  public static readonly ushort RegionChad = ModulePINVOKE.CMediaProperties_RegionChad_get();
  public static readonly ushort RegionChile = ModulePINVOKE.CMediaProperties_RegionChile_get();
  public static readonly ushort RegionChina = ModulePINVOKE.CMediaProperties_RegionChina_get();
  public static readonly ushort RegionChristmasIsland = ModulePINVOKE.CMediaProperties_RegionChristmasIsland_get();
  public static readonly ushort RegionCocosKeelingIslands = ModulePINVOKE.CMediaProperties_RegionCocosKeelingIslands_get();
  public static readonly ushort RegionColombia = ModulePINVOKE.CMediaProperties_RegionColombia_get();
  public static readonly ushort RegionComoros = ModulePINVOKE.CMediaProperties_RegionComoros_get();
  public static readonly ushort RegionCongo = ModulePINVOKE.CMediaProperties_RegionCongo_get();
  public static readonly ushort RegionDemocraticRepublicOfTheCongo = ModulePINVOKE.CMediaProperties_RegionDemocraticRepublicOfTheCongo_get();
  public static readonly ushort RegionCookIslands = ModulePINVOKE.CMediaProperties_RegionCookIslands_get();
  public static readonly ushort RegionCostaRica = ModulePINVOKE.CMediaProperties_RegionCostaRica_get();
  public static readonly ushort RegionCoteDIvoire = ModulePINVOKE.CMediaProperties_RegionCoteDIvoire_get();
  public static readonly ushort RegionCroatia = ModulePINVOKE.CMediaProperties_RegionCroatia_get();
  public static readonly ushort RegionCuba = ModulePINVOKE.CMediaProperties_RegionCuba_get();
  public static readonly ushort RegionCuracao = ModulePINVOKE.CMediaProperties_RegionCuracao_get();
  public static readonly ushort RegionCyprus = ModulePINVOKE.CMediaProperties_RegionCyprus_get();
  public static readonly ushort RegionCzechRepublic = ModulePINVOKE.CMediaProperties_RegionCzechRepublic_get();
  public static readonly ushort RegionDenmark = ModulePINVOKE.CMediaProperties_RegionDenmark_get();
  public static readonly ushort RegionDjibouti = ModulePINVOKE.CMediaProperties_RegionDjibouti_get();
  public static readonly ushort RegionDominica = ModulePINVOKE.CMediaProperties_RegionDominica_get();
  public static readonly ushort RegionDominicanRepublic = ModulePINVOKE.CMediaProperties_RegionDominicanRepublic_get();
  public static readonly ushort RegionEcuador = ModulePINVOKE.CMediaProperties_RegionEcuador_get();
  public static readonly ushort RegionEgypt = ModulePINVOKE.CMediaProperties_RegionEgypt_get();
  public static readonly ushort RegionElSalvador = ModulePINVOKE.CMediaProperties_RegionElSalvador_get();
  public static readonly ushort RegionEquatorialGuinea = ModulePINVOKE.CMediaProperties_RegionEquatorialGuinea_get();
  public static readonly ushort RegionEritrea = ModulePINVOKE.CMediaProperties_RegionEritrea_get();
  public static readonly ushort RegionEstonia = ModulePINVOKE.CMediaProperties_RegionEstonia_get();
  public static readonly ushort RegionEthiopia = ModulePINVOKE.CMediaProperties_RegionEthiopia_get();
  public static readonly ushort RegionFalklandIslandsMalvinas = ModulePINVOKE.CMediaProperties_RegionFalklandIslandsMalvinas_get();
  public static readonly ushort RegionFaroeIslands = ModulePINVOKE.CMediaProperties_RegionFaroeIslands_get();
  public static readonly ushort RegionFiji = ModulePINVOKE.CMediaProperties_RegionFiji_get();
  public static readonly ushort RegionFinland = ModulePINVOKE.CMediaProperties_RegionFinland_get();
  public static readonly ushort RegionFrance = ModulePINVOKE.CMediaProperties_RegionFrance_get();
  public static readonly ushort RegionFrenchGuiana = ModulePINVOKE.CMediaProperties_RegionFrenchGuiana_get();
  public static readonly ushort RegionFrenchPolynesia = ModulePINVOKE.CMediaProperties_RegionFrenchPolynesia_get();
  public static readonly ushort RegionFrenchSouthernTerritories = ModulePINVOKE.CMediaProperties_RegionFrenchSouthernTerritories_get();
  public static readonly ushort RegionGabon = ModulePINVOKE.CMediaProperties_RegionGabon_get();
  public static readonly ushort RegionGambia = ModulePINVOKE.CMediaProperties_RegionGambia_get();
  public static readonly ushort RegionGeorgia = ModulePINVOKE.CMediaProperties_RegionGeorgia_get();
  public static readonly ushort RegionGermany = ModulePINVOKE.CMediaProperties_RegionGermany_get();
  public static readonly ushort RegionGhana = ModulePINVOKE.CMediaProperties_RegionGhana_get();
  public static readonly ushort RegionGibraltar = ModulePINVOKE.CMediaProperties_RegionGibraltar_get();
  public static readonly ushort RegionGreece = ModulePINVOKE.CMediaProperties_RegionGreece_get();
  public static readonly ushort RegionGreenland = ModulePINVOKE.CMediaProperties_RegionGreenland_get();
  public static readonly ushort RegionGrenada = ModulePINVOKE.CMediaProperties_RegionGrenada_get();
  public static readonly ushort RegionGuadeloupe = ModulePINVOKE.CMediaProperties_RegionGuadeloupe_get();
  public static readonly ushort RegionGuam = ModulePINVOKE.CMediaProperties_RegionGuam_get();
  public static readonly ushort RegionGuatemala = ModulePINVOKE.CMediaProperties_RegionGuatemala_get();
  public static readonly ushort RegionGuernsey = ModulePINVOKE.CMediaProperties_RegionGuernsey_get();
  public static readonly ushort RegionGuinea = ModulePINVOKE.CMediaProperties_RegionGuinea_get();
  public static readonly ushort RegionGuineaBissau = ModulePINVOKE.CMediaProperties_RegionGuineaBissau_get();
  public static readonly ushort RegionGuyana = ModulePINVOKE.CMediaProperties_RegionGuyana_get();
  public static readonly ushort RegionHaiti = ModulePINVOKE.CMediaProperties_RegionHaiti_get();
  public static readonly ushort RegionHeardIslandAndMcDonaldIslands = ModulePINVOKE.CMediaProperties_RegionHeardIslandAndMcDonaldIslands_get();
  public static readonly ushort RegionHolySee = ModulePINVOKE.CMediaProperties_RegionHolySee_get();
  public static readonly ushort RegionHonduras = ModulePINVOKE.CMediaProperties_RegionHonduras_get();
  public static readonly ushort RegionHongKong = ModulePINVOKE.CMediaProperties_RegionHongKong_get();
  public static readonly ushort RegionHungary = ModulePINVOKE.CMediaProperties_RegionHungary_get();
  public static readonly ushort RegionIceland = ModulePINVOKE.CMediaProperties_RegionIceland_get();
  public static readonly ushort RegionIndia = ModulePINVOKE.CMediaProperties_RegionIndia_get();
  public static readonly ushort RegionIndonesia = ModulePINVOKE.CMediaProperties_RegionIndonesia_get();
  public static readonly ushort RegionIran = ModulePINVOKE.CMediaProperties_RegionIran_get();
  public static readonly ushort RegionIraq = ModulePINVOKE.CMediaProperties_RegionIraq_get();
  public static readonly ushort RegionIreland = ModulePINVOKE.CMediaProperties_RegionIreland_get();
  public static readonly ushort RegionIsleOfMan = ModulePINVOKE.CMediaProperties_RegionIsleOfMan_get();
  public static readonly ushort RegionIsrael = ModulePINVOKE.CMediaProperties_RegionIsrael_get();
  public static readonly ushort RegionItaly = ModulePINVOKE.CMediaProperties_RegionItaly_get();
  public static readonly ushort RegionJamaica = ModulePINVOKE.CMediaProperties_RegionJamaica_get();
  public static readonly ushort RegionJapan = ModulePINVOKE.CMediaProperties_RegionJapan_get();
  public static readonly ushort RegionJersey = ModulePINVOKE.CMediaProperties_RegionJersey_get();
  public static readonly ushort RegionJordan = ModulePINVOKE.CMediaProperties_RegionJordan_get();
  public static readonly ushort RegionKazakhstan = ModulePINVOKE.CMediaProperties_RegionKazakhstan_get();
  public static readonly ushort RegionKenya = ModulePINVOKE.CMediaProperties_RegionKenya_get();
  public static readonly ushort RegionKiribati = ModulePINVOKE.CMediaProperties_RegionKiribati_get();
  public static readonly ushort RegionDemocraticPeoplesRepublicOfKorea = ModulePINVOKE.CMediaProperties_RegionDemocraticPeoplesRepublicOfKorea_get();
  public static readonly ushort RegionRepublicOfKorea = ModulePINVOKE.CMediaProperties_RegionRepublicOfKorea_get();
  public static readonly ushort RegionKuwait = ModulePINVOKE.CMediaProperties_RegionKuwait_get();
  public static readonly ushort RegionKyrgyzstan = ModulePINVOKE.CMediaProperties_RegionKyrgyzstan_get();
  public static readonly ushort RegionPeoplesDemocraticRepublicLao = ModulePINVOKE.CMediaProperties_RegionPeoplesDemocraticRepublicLao_get();
  public static readonly ushort RegionLatvia = ModulePINVOKE.CMediaProperties_RegionLatvia_get();
  public static readonly ushort RegionLebanon = ModulePINVOKE.CMediaProperties_RegionLebanon_get();
  public static readonly ushort RegionLesotho = ModulePINVOKE.CMediaProperties_RegionLesotho_get();
  public static readonly ushort RegionLiberia = ModulePINVOKE.CMediaProperties_RegionLiberia_get();
  public static readonly ushort RegionLibya = ModulePINVOKE.CMediaProperties_RegionLibya_get();
  public static readonly ushort RegionLiechtenstein = ModulePINVOKE.CMediaProperties_RegionLiechtenstein_get();
  public static readonly ushort RegionLithuania = ModulePINVOKE.CMediaProperties_RegionLithuania_get();
  public static readonly ushort RegionLuxembourg = ModulePINVOKE.CMediaProperties_RegionLuxembourg_get();
  public static readonly ushort RegionMacao = ModulePINVOKE.CMediaProperties_RegionMacao_get();
  public static readonly ushort RegionMacedonia = ModulePINVOKE.CMediaProperties_RegionMacedonia_get();
  public static readonly ushort RegionMadagascar = ModulePINVOKE.CMediaProperties_RegionMadagascar_get();
  public static readonly ushort RegionMalawi = ModulePINVOKE.CMediaProperties_RegionMalawi_get();
  public static readonly ushort RegionMalaysia = ModulePINVOKE.CMediaProperties_RegionMalaysia_get();
  public static readonly ushort RegionMaldives = ModulePINVOKE.CMediaProperties_RegionMaldives_get();
  public static readonly ushort RegionMali = ModulePINVOKE.CMediaProperties_RegionMali_get();
  public static readonly ushort RegionMalta = ModulePINVOKE.CMediaProperties_RegionMalta_get();
  public static readonly ushort RegionMarshallIslands = ModulePINVOKE.CMediaProperties_RegionMarshallIslands_get();
  public static readonly ushort RegionMartinique = ModulePINVOKE.CMediaProperties_RegionMartinique_get();
  public static readonly ushort RegionMauritania = ModulePINVOKE.CMediaProperties_RegionMauritania_get();
  public static readonly ushort RegionMauritius = ModulePINVOKE.CMediaProperties_RegionMauritius_get();
  public static readonly ushort RegionMayotte = ModulePINVOKE.CMediaProperties_RegionMayotte_get();
  public static readonly ushort RegionMexico = ModulePINVOKE.CMediaProperties_RegionMexico_get();
  public static readonly ushort RegionFederatedStatesOfMicronesia = ModulePINVOKE.CMediaProperties_RegionFederatedStatesOfMicronesia_get();
  public static readonly ushort RegionMoldova = ModulePINVOKE.CMediaProperties_RegionMoldova_get();
  public static readonly ushort RegionMonaco = ModulePINVOKE.CMediaProperties_RegionMonaco_get();
  public static readonly ushort RegionMongolia = ModulePINVOKE.CMediaProperties_RegionMongolia_get();
  public static readonly ushort RegionMontenegro = ModulePINVOKE.CMediaProperties_RegionMontenegro_get();
  public static readonly ushort RegionMontserrat = ModulePINVOKE.CMediaProperties_RegionMontserrat_get();
  public static readonly ushort RegionMorocco = ModulePINVOKE.CMediaProperties_RegionMorocco_get();
  public static readonly ushort RegionMozambique = ModulePINVOKE.CMediaProperties_RegionMozambique_get();
  public static readonly ushort RegionMyanmar = ModulePINVOKE.CMediaProperties_RegionMyanmar_get();
  public static readonly ushort RegionNamibia = ModulePINVOKE.CMediaProperties_RegionNamibia_get();
  public static readonly ushort RegionNauru = ModulePINVOKE.CMediaProperties_RegionNauru_get();
  public static readonly ushort RegionNepal = ModulePINVOKE.CMediaProperties_RegionNepal_get();
  public static readonly ushort RegionNetherlands = ModulePINVOKE.CMediaProperties_RegionNetherlands_get();
  public static readonly ushort RegionNewCaledonia = ModulePINVOKE.CMediaProperties_RegionNewCaledonia_get();
  public static readonly ushort RegionNewZealand = ModulePINVOKE.CMediaProperties_RegionNewZealand_get();
  public static readonly ushort RegionNicaragua = ModulePINVOKE.CMediaProperties_RegionNicaragua_get();
  public static readonly ushort RegionNiger = ModulePINVOKE.CMediaProperties_RegionNiger_get();
  public static readonly ushort RegionNigeria = ModulePINVOKE.CMediaProperties_RegionNigeria_get();
  public static readonly ushort RegionNiue = ModulePINVOKE.CMediaProperties_RegionNiue_get();
  public static readonly ushort RegionNorfolkIsland = ModulePINVOKE.CMediaProperties_RegionNorfolkIsland_get();
  public static readonly ushort RegionNorthernMarianaIslands = ModulePINVOKE.CMediaProperties_RegionNorthernMarianaIslands_get();
  public static readonly ushort RegionNorway = ModulePINVOKE.CMediaProperties_RegionNorway_get();
  public static readonly ushort RegionOman = ModulePINVOKE.CMediaProperties_RegionOman_get();
  public static readonly ushort RegionPakistan = ModulePINVOKE.CMediaProperties_RegionPakistan_get();
  public static readonly ushort RegionPalau = ModulePINVOKE.CMediaProperties_RegionPalau_get();
  public static readonly ushort RegionPalestine = ModulePINVOKE.CMediaProperties_RegionPalestine_get();
  public static readonly ushort RegionPanama = ModulePINVOKE.CMediaProperties_RegionPanama_get();
  public static readonly ushort RegionPapuaNewGuinea = ModulePINVOKE.CMediaProperties_RegionPapuaNewGuinea_get();
  public static readonly ushort RegionParaguay = ModulePINVOKE.CMediaProperties_RegionParaguay_get();
  public static readonly ushort RegionPeru = ModulePINVOKE.CMediaProperties_RegionPeru_get();
  public static readonly ushort RegionPhilippines = ModulePINVOKE.CMediaProperties_RegionPhilippines_get();
  public static readonly ushort RegionPitcairn = ModulePINVOKE.CMediaProperties_RegionPitcairn_get();
  public static readonly ushort RegionPoland = ModulePINVOKE.CMediaProperties_RegionPoland_get();
  public static readonly ushort RegionPortugal = ModulePINVOKE.CMediaProperties_RegionPortugal_get();
  public static readonly ushort RegionPuertoRico = ModulePINVOKE.CMediaProperties_RegionPuertoRico_get();
  public static readonly ushort RegionQatar = ModulePINVOKE.CMediaProperties_RegionQatar_get();
  public static readonly ushort RegionReunion = ModulePINVOKE.CMediaProperties_RegionReunion_get();
  public static readonly ushort RegionRomania = ModulePINVOKE.CMediaProperties_RegionRomania_get();
  public static readonly ushort RegionRussianFederation = ModulePINVOKE.CMediaProperties_RegionRussianFederation_get();
  public static readonly ushort RegionRwanda = ModulePINVOKE.CMediaProperties_RegionRwanda_get();
  public static readonly ushort RegionSaintBarthelemy = ModulePINVOKE.CMediaProperties_RegionSaintBarthelemy_get();
  public static readonly ushort RegionSaintHelenaAscensionAndTristanDaCunha = ModulePINVOKE.CMediaProperties_RegionSaintHelenaAscensionAndTristanDaCunha_get();
  public static readonly ushort RegionSaintKittsAndNevis = ModulePINVOKE.CMediaProperties_RegionSaintKittsAndNevis_get();
  public static readonly ushort RegionSaintLucia = ModulePINVOKE.CMediaProperties_RegionSaintLucia_get();
  public static readonly ushort RegionSaintMartin = ModulePINVOKE.CMediaProperties_RegionSaintMartin_get();
  public static readonly ushort RegionSaintPierreAndMiquelon = ModulePINVOKE.CMediaProperties_RegionSaintPierreAndMiquelon_get();
  public static readonly ushort RegionSaintVincentAndTheGrenadines = ModulePINVOKE.CMediaProperties_RegionSaintVincentAndTheGrenadines_get();
  public static readonly ushort RegionSamoa = ModulePINVOKE.CMediaProperties_RegionSamoa_get();
  public static readonly ushort RegionSanMarino = ModulePINVOKE.CMediaProperties_RegionSanMarino_get();
  public static readonly ushort RegionSaoTomeAndPrincipe = ModulePINVOKE.CMediaProperties_RegionSaoTomeAndPrincipe_get();
  public static readonly ushort RegionSaudiArabia = ModulePINVOKE.CMediaProperties_RegionSaudiArabia_get();
  public static readonly ushort RegionSenegal = ModulePINVOKE.CMediaProperties_RegionSenegal_get();
  public static readonly ushort RegionSerbia = ModulePINVOKE.CMediaProperties_RegionSerbia_get();
  public static readonly ushort RegionSeychelles = ModulePINVOKE.CMediaProperties_RegionSeychelles_get();
  public static readonly ushort RegionSierraLeone = ModulePINVOKE.CMediaProperties_RegionSierraLeone_get();
  public static readonly ushort RegionSingapore = ModulePINVOKE.CMediaProperties_RegionSingapore_get();
  public static readonly ushort RegionSintMaarten = ModulePINVOKE.CMediaProperties_RegionSintMaarten_get();
  public static readonly ushort RegionSlovakia = ModulePINVOKE.CMediaProperties_RegionSlovakia_get();
  public static readonly ushort RegionSlovenia = ModulePINVOKE.CMediaProperties_RegionSlovenia_get();
  public static readonly ushort RegionSolomonIslands = ModulePINVOKE.CMediaProperties_RegionSolomonIslands_get();
  public static readonly ushort RegionSomalia = ModulePINVOKE.CMediaProperties_RegionSomalia_get();
  public static readonly ushort RegionSouthAfrica = ModulePINVOKE.CMediaProperties_RegionSouthAfrica_get();
  public static readonly ushort RegionSouthGeorgiaAndTheSouthSandwichIslands = ModulePINVOKE.CMediaProperties_RegionSouthGeorgiaAndTheSouthSandwichIslands_get();
  public static readonly ushort RegionSouthSudan = ModulePINVOKE.CMediaProperties_RegionSouthSudan_get();
  public static readonly ushort RegionSpain = ModulePINVOKE.CMediaProperties_RegionSpain_get();
  public static readonly ushort RegionSriLanka = ModulePINVOKE.CMediaProperties_RegionSriLanka_get();
  public static readonly ushort RegionSudan = ModulePINVOKE.CMediaProperties_RegionSudan_get();
  public static readonly ushort RegionSuriname = ModulePINVOKE.CMediaProperties_RegionSuriname_get();
  public static readonly ushort RegionSvalbardAndJanMayen = ModulePINVOKE.CMediaProperties_RegionSvalbardAndJanMayen_get();
  public static readonly ushort RegionSwaziland = ModulePINVOKE.CMediaProperties_RegionSwaziland_get();
  public static readonly ushort RegionSweden = ModulePINVOKE.CMediaProperties_RegionSweden_get();
  public static readonly ushort RegionSwitzerland = ModulePINVOKE.CMediaProperties_RegionSwitzerland_get();
  public static readonly ushort RegionSyrianArabRepublic = ModulePINVOKE.CMediaProperties_RegionSyrianArabRepublic_get();
  public static readonly ushort RegionTaiwan = ModulePINVOKE.CMediaProperties_RegionTaiwan_get();
  public static readonly ushort RegionTajikistan = ModulePINVOKE.CMediaProperties_RegionTajikistan_get();
  public static readonly ushort RegionTanzania = ModulePINVOKE.CMediaProperties_RegionTanzania_get();
  public static readonly ushort RegionThailand = ModulePINVOKE.CMediaProperties_RegionThailand_get();
  public static readonly ushort RegionTimorLeste = ModulePINVOKE.CMediaProperties_RegionTimorLeste_get();
  public static readonly ushort RegionTogo = ModulePINVOKE.CMediaProperties_RegionTogo_get();
  public static readonly ushort RegionTokelau = ModulePINVOKE.CMediaProperties_RegionTokelau_get();
  public static readonly ushort RegionTonga = ModulePINVOKE.CMediaProperties_RegionTonga_get();
  public static readonly ushort RegionTrinidadAndTobago = ModulePINVOKE.CMediaProperties_RegionTrinidadAndTobago_get();
  public static readonly ushort RegionTunisia = ModulePINVOKE.CMediaProperties_RegionTunisia_get();
  public static readonly ushort RegionTurkey = ModulePINVOKE.CMediaProperties_RegionTurkey_get();
  public static readonly ushort RegionTurkmenistan = ModulePINVOKE.CMediaProperties_RegionTurkmenistan_get();
  public static readonly ushort RegionTurksAndCaicosIslands = ModulePINVOKE.CMediaProperties_RegionTurksAndCaicosIslands_get();
  public static readonly ushort RegionTuvalu = ModulePINVOKE.CMediaProperties_RegionTuvalu_get();
  public static readonly ushort RegionUganda = ModulePINVOKE.CMediaProperties_RegionUganda_get();
  public static readonly ushort RegionUkraine = ModulePINVOKE.CMediaProperties_RegionUkraine_get();
  public static readonly ushort RegionUnitedArabEmirates = ModulePINVOKE.CMediaProperties_RegionUnitedArabEmirates_get();
  public static readonly ushort RegionUnitedKingdom = ModulePINVOKE.CMediaProperties_RegionUnitedKingdom_get();
  public static readonly ushort RegionUnitedStatesOfAmerica = ModulePINVOKE.CMediaProperties_RegionUnitedStatesOfAmerica_get();
  public static readonly ushort RegionUnitedStatesMinorOutlyingIslands = ModulePINVOKE.CMediaProperties_RegionUnitedStatesMinorOutlyingIslands_get();
  public static readonly ushort RegionUruguay = ModulePINVOKE.CMediaProperties_RegionUruguay_get();
  public static readonly ushort RegionUzbekistan = ModulePINVOKE.CMediaProperties_RegionUzbekistan_get();
  public static readonly ushort RegionVanuatu = ModulePINVOKE.CMediaProperties_RegionVanuatu_get();
  public static readonly ushort RegionVenezuela = ModulePINVOKE.CMediaProperties_RegionVenezuela_get();
  public static readonly ushort RegionVietNam = ModulePINVOKE.CMediaProperties_RegionVietNam_get();
  public static readonly ushort RegionBritishVirginIslands = ModulePINVOKE.CMediaProperties_RegionBritishVirginIslands_get();
  public static readonly ushort RegionUSVirginIslands = ModulePINVOKE.CMediaProperties_RegionUSVirginIslands_get();
  public static readonly ushort RegionWallisAndFutuna = ModulePINVOKE.CMediaProperties_RegionWallisAndFutuna_get();
  public static readonly ushort RegionWesternSahara = ModulePINVOKE.CMediaProperties_RegionWesternSahara_get();
  public static readonly ushort RegionYemen = ModulePINVOKE.CMediaProperties_RegionYemen_get();
  public static readonly ushort RegionZambia = ModulePINVOKE.CMediaProperties_RegionZambia_get();
  public static readonly ushort RegionZimbabwe = ModulePINVOKE.CMediaProperties_RegionZimbabwe_get();

  /// <summary>
  /// Each read builds a new non-owning wrapper around the native language table, or returns null if
  /// native code reports no table.
  /// </summary>
  public static CMediaProperties.Iso639Language Languages {
    get {
      IntPtr cPtr = ModulePINVOKE.CMediaProperties_Languages_get();
      // Ownership is false because the table belongs to native code. Disposing or collecting the
      // returned wrapper never deletes it.
      CMediaProperties.Iso639Language ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties.Iso639Language(cPtr, false);
      // The wrapper is built before the pending-exception check, so a native error is thrown after
      // construction and the wrapper is then dropped.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Country-table counterpart of Languages: a new non-owning wrapper on every read, or null when
  /// native code returns a zero pointer.
  /// </summary>
  public static CMediaProperties.Iso3166Country Countries {
    get {
      IntPtr cPtr = ModulePINVOKE.CMediaProperties_Countries_get();
      // Non-owning, so the shared native country table survives any disposal of this wrapper.
      CMediaProperties.Iso3166Country ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties.Iso3166Country(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Static copy of any properties object. A null argument becomes a zero pointer through getCPtr,
  /// and a zero result becomes null.
  /// </summary>
  public static CMediaProperties Clone(CMediaProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_Clone(CMediaProperties.getCPtr(properties));
    // The copy is owned by the new wrapper and deleted when it is disposed.
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    // The copy can come back as a subclass wrapper matching the source's native type tag. For
    // example, cloning a CSubtitleProperties yields a CSubtitleProperties when the native tags
    // match.
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Packs three characters into the 16-bit language code used by the Language constants and
  /// SetLanguage(ushort). The packing itself is done in native code.
  /// </summary>
  public static ushort PackLanguageCode(char a, char b, char c) {
    ushort ret = ModulePINVOKE.CMediaProperties_PackLanguageCode(a, b, c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverse of PackLanguageCode. The characters come back as signed bytes, so a caller needs a
  /// cast to char; values in the ASCII range are non-negative.
  /// </summary>
  public static void UnpackLanguageCode(ushort code, out sbyte a, out sbyte b, out sbyte c) {
    ModulePINVOKE.CMediaProperties_UnpackLanguageCode(code, out a, out b, out c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the terminology form of a packed ISO 639-2 code when the input is a bibliographic code
  /// that has one. Otherwise the value passes through as native code decides.
  /// </summary>
  public static ushort ConvertToTerminologyCodeIfBibliographicCode(ushort value) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertToTerminologyCodeIfBibliographicCode__SWIG_0(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Character-triple overload of the same conversion, returning three signed bytes through out
  /// parameters.
  /// </summary>
  public static void ConvertToTerminologyCodeIfBibliographicCode(out sbyte a, out sbyte b, out sbyte c) {
    ModulePINVOKE.CMediaProperties_ConvertToTerminologyCodeIfBibliographicCode__SWIG_1(out a, out b, out c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the bibliographic form of a packed code when the input is a terminology code. This is
  /// the inverse direction of ConvertToTerminologyCodeIfBibliographicCode.
  /// </summary>
  public static ushort ConvertToBibliographicCodeIfTerminologyCode(ushort value) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertToBibliographicCodeIfTerminologyCode__SWIG_0(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Character-triple overload of the bibliographic conversion, returning its result through three
  /// out parameters.
  /// </summary>
  public static void ConvertToBibliographicCodeIfTerminologyCode(out sbyte a, out sbyte b, out sbyte c) {
    ModulePINVOKE.CMediaProperties_ConvertToBibliographicCodeIfTerminologyCode__SWIG_1(out a, out b, out c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a textual language code and returns a packed three-letter code. Names suggest a
  /// two-letter input is first mapped to its three-letter form, but the conversion is done
  /// natively.
  /// </summary>
  public static ushort ConvertToAlpha3IfAlpha2(string code) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertToAlpha3IfAlpha2(code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ConvertToAlpha3IfAlpha2, but named for producing the terminology (T) three-letter form.
  /// </summary>
  public static ushort ConvertToAlpha3_TIfAlpha2(string code) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertToAlpha3_TIfAlpha2(code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a language name to a packed code. The return type is ushort even though the name mentions
  /// alpha-2; the result comes from native code as is.
  /// </summary>
  public static ushort ConvertNameToAlpha2(string name) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertNameToAlpha2(name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns a packed three-letter language code into its two-letter text form. The string is
  /// produced by native code.
  /// </summary>
  public static string ConvertAlpha3ToAlpha2(ushort code) {
    string ret = ModulePINVOKE.CMediaProperties_ConvertAlpha3ToAlpha2(code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Packs three characters into a 16-bit region code, the region counterpart of PackLanguageCode.
  /// </summary>
  public static ushort PackRegionCode(char a, char b, char c) {
    ushort ret = ModulePINVOKE.CMediaProperties_PackRegionCode(a, b, c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unpacks a region code into three signed bytes, mirroring UnpackLanguageCode.
  /// </summary>
  public static void UnpackRegionCode(ushort code, out sbyte a, out sbyte b, out sbyte c) {
    ModulePINVOKE.CMediaProperties_UnpackRegionCode(code, out a, out b, out c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps a textual region code to a packed region code, like ConvertToAlpha3IfAlpha2 for
  /// languages.
  /// </summary>
  public static ushort ConvertRegionToAlpha3IfAlpha2(string code) {
    ushort ret = ModulePINVOKE.CMediaProperties_ConvertRegionToAlpha3IfAlpha2(code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns a packed region code into text as produced by native code.
  /// </summary>
  public static string ConvertRegionAlpha3ToAlpha2(ushort code) {
    string ret = ModulePINVOKE.CMediaProperties_ConvertRegionAlpha3ToAlpha2(code);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an RFC 5646 language tag from a packed language and a packed region. The result is an
  /// owned CString wrapper, or null when native code returns a zero pointer.
  /// </summary>
  public static CString ConvertToRfc5646(ushort language, ushort region) {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_ConvertToRfc5646(language, region);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // Lets the string wrapper become a CString subclass if its native type calls for it.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Formats a millisecond count as time text in native code. The text format is decided there, and
  /// the result is an owned CString wrapper or null.
  /// </summary>
  public static CString MillisecondsToTime(long milliseconds) {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_MillisecondsToTime(milliseconds);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether this object is of the given type tag, such as a class's static Type.
  /// Unlike AutoUpcast's exact comparison with GetCObjectType, the result here depends on native
  /// code.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Format value held by the native object, as a bare uint with no managed enum attached.
  /// </summary>
  public virtual uint GetFormat() {
    uint ret = ModulePINVOKE.CMediaProperties_GetFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters report the outcome as an owned Result wrapper instead of throwing. Only an error
  /// recorded in the pending-exception slot throws.
  /// </summary>
  public virtual Result SetFormat(uint value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sample rate as an owned Rational64 wrapper, so a fractional rate keeps its numerator and
  /// denominator.
  /// </summary>
  public Rational64 GetMediaSampleRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CMediaProperties_GetMediaSampleRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the rational by pointer. A null argument becomes a zero pointer through
  /// Rational64.getCPtr.
  /// </summary>
  public Result SetMediaSampleRate(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetMediaSampleRate(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Time scale as a 64-bit value. Units of the duration values relative to it are defined
  /// natively.
  /// </summary>
  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CMediaProperties_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the time scale; the native outcome comes back as an owned Result.
  /// </summary>
  public virtual Result SetTimeScale(long value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetTimeScale(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-sample duration as stored natively. It is non-virtual, unlike GetDuration, so subclasses
  /// cannot override it here.
  /// </summary>
  public long GetSampleDuration() {
    long ret = ModulePINVOKE.CMediaProperties_GetSampleDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the per-sample duration; the outcome comes back as a Result wrapper.
  /// </summary>
  public Result SetSampleDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetSampleDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Total duration as a 64-bit value read from native code. Virtual, so a subclass wrapper may
  /// override it.
  /// </summary>
  public virtual long GetDuration() {
    long ret = ModulePINVOKE.CMediaProperties_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the total duration and returns the native outcome as a Result.
  /// </summary>
  public virtual Result SetDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bit rate as a 64-bit value read from native code.
  /// </summary>
  public virtual long GetBitRate() {
    long ret = ModulePINVOKE.CMediaProperties_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the bit rate and returns the native outcome as a Result.
  /// </summary>
  public virtual Result SetBitRate(long value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetBitRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Language as a packed 16-bit code, comparable with the Language constants and PackLanguageCode
  /// results.
  /// </summary>
  public virtual ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CMediaProperties_GetLanguage__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a packed language code. The Result wrapper reports whether native code accepted it.
  /// </summary>
  public virtual Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetLanguage__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Character form of GetLanguage: three signed bytes through out parameters, plus a Result for
  /// the outcome.
  /// </summary>
  public virtual Result GetLanguage(out sbyte a, out sbyte b, out sbyte c) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_GetLanguage__SWIG_1(swigCPtr, out a, out b, out c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Character form of SetLanguage; native code does the packing, as PackLanguageCode would.
  /// </summary>
  public virtual Result SetLanguage(char a, char b, char c) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetLanguage__SWIG_1(swigCPtr, a, b, c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Region as a packed 16-bit code, comparable with the Region constants.
  /// </summary>
  public virtual ushort GetRegion() {
    ushort ret = ModulePINVOKE.CMediaProperties_GetRegion__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Character form of GetRegion, returning two signed bytes, unlike the three-character region
  /// pack and unpack helpers.
  /// </summary>
  public virtual Result GetRegion(out sbyte a, out sbyte b) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_GetRegion__SWIG_1(swigCPtr, out a, out b), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a packed region code; the outcome comes back as a Result.
  /// </summary>
  public virtual Result SetRegion(ushort arg0) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetRegion__SWIG_0(swigCPtr, arg0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two-character form of SetRegion; the native side converts the pair to its stored region.
  /// </summary>
  public virtual Result SetRegion(char a, char b) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_SetRegion__SWIG_1(swigCPtr, a, b), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Number of extensions currently attached to the native object.
  /// </summary>
  public int GetExtensionCount() {
    int ret = ModulePINVOKE.CMediaProperties_GetExtensionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an extension by type tag. It returns null when native code returns a zero pointer, so
  /// a caller can test with ContainsExtension first or check for null after.
  /// </summary>
  public CMediaPropertiesExtension GetExtension(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_GetExtension(swigCPtr, type);
    // The returned extension is wrapped as owner, so disposing it releases only this wrapper's
    // claim, as native code hands it out.
    CMediaPropertiesExtension ret = (cPtr == IntPtr.Zero) ? null : new CMediaPropertiesExtension(cPtr, true);
    // Turns the wrapper into the extension subclass matching its native type, if one matches.
    CMediaPropertiesExtension.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owned enumerator over the attached extensions, or null if native code returns no enumerator.
  /// </summary>
  public CMediaPropertiesExtensionEnumerator GetExtensions() {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_GetExtensions(swigCPtr);
    CMediaPropertiesExtensionEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMediaPropertiesExtensionEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes every extension; the outcome is reported through Result.
  /// </summary>
  public Result ClearExtensions() {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_ClearExtensions(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the extension with the given type tag; the Result reports how native code handled it.
  /// </summary>
  public Result RemoveExtension(uint type) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_RemoveExtension(swigCPtr, type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// True when an extension with this type tag is attached.
  /// </summary>
  public bool ContainsExtension(uint type) {
    bool ret = ModulePINVOKE.CMediaProperties_ContainsExtension(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches an extension by pointer. A null argument reaches native code as a zero pointer, and
  /// the outcome comes back in the Result.
  /// </summary>
  public Result AddExtension(CMediaPropertiesExtension extension) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_AddExtension(swigCPtr, CMediaPropertiesExtension.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Size reported by the native object for its serialized form, read through a virtual call so
  /// subclasses can supply their own.
  /// </summary>
  public virtual int GetSize() {
    int ret = ModulePINVOKE.CMediaProperties_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this object from a native binary reader passed as an opaque pointer wrapper. The outcome
  /// is returned as a Result rather than thrown.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this object to a native binary writer, the counterpart of Read.
  /// </summary>
  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMediaProperties_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owned CProperties view describing this object, upcast to its concrete properties subclass. It
  /// is null when native code returns a zero pointer.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type tag that the AutoUpcast methods compare against each class's static Type.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaProperties_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hash computed by native code from the native object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaProperties_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native text representation as an owned CString wrapper, or null when native code returns a
  /// zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaProperties_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a claim on the native object. Upcast and AutoUpcast call it before handing the same
  /// pointer to a new owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaProperties_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gives back a claim taken by Acquire. It does not change this wrapper's handle or ownership
  /// flag.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMediaProperties_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Current claim count reported by native code, useful for checking that Acquire and Release
  /// calls stay balanced.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaProperties_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
