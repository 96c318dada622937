/*
 * Wraps native objects as disposable managed classes and hands out PropertyName keys for packaging
 * settings, grouped in classes nested inside PackageProperty. Each wrapper holds a native address
 * in a HandleRef plus an ownership flag; Dispose or the finalizer deletes the native object at
 * most once, and only when the flag is set. Each static property calls its own native getter,
 * wraps a non-zero result as a PropertyName (or returns null for zero), and then throws any
 * exception the native layer left pending. Derived classes pass an upcast address to their base
 * and keep their own address, and the shared ownership flag makes only the most-derived deleter
 * run. Enums and read-only ints supply the numeric codes some settings use.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native object and also groups every other class in this file. Its own parameterless
/// constructor allocates that object through ModulePINVOKE.new_PackageProperty.
/// </summary>
public class PackageProperty : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper. After disposal it is replaced by a zero handle, and
  /// that zero is how a later Dispose call knows there is nothing left to release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. It is protected so
  /// that subclasses, which share it, can clear it before the base Dispose runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native address with no check. A zero pointer is accepted and makes Dispose
  /// do nothing. cMemoryOwn true hands deletion to this wrapper, and false leaves the native object
  /// to whoever created it.
  /// </summary>
  public PackageProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The wrapper is stored as the HandleRef owner, so the garbage collector keeps it alive while
    // the handle is being passed to a native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This is static so that it can take null. A null object maps to a zero handle, which lets
  /// callers pass "no object" to native code without checking first.
  /// </summary>
  public static HandleRef getCPtr(PackageProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Backstop for wrappers that are never disposed. Because Dispose(bool) is virtual, a subclass
  /// override runs here too, and that override frees the native object through the most-derived
  /// deleter.
  /// </summary>
  ~PackageProperty() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object immediately, then removes the wrapper from the finalization queue.
  /// A finalizer run afterward would do nothing anyway, because the pointer is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the wrapper so that two threads calling Dispose at once cannot both reach the delete
  /// call. The release then happens in three ordered steps: check the pointer, drop ownership and
  /// delete, then clear the pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never had an object. For example,
      // a second Dispose() finds IntPtr.Zero here and returns without touching native memory.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even if delete throws or the method
          // is entered again, no later pass can free the same address twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_PackageProperty(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the object. A borrowed wrapper
        // therefore stops pointing at native memory after Dispose, but leaves that memory alone.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native allocation happens first, inside the chained this(...) call, with ownership set to
  /// true. If the check below then throws, the caller never receives the object, but its finalizer
  /// can still delete whatever address native new returned.
  /// </summary>
  public PackageProperty() : this(ModulePINVOKE.new_PackageProperty(), true) {
    // If the native layer flagged an error, Retrieve supplies the exception and it is thrown here,
    // after the object has already been constructed.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Base wrapper for HssPackage, DashPackage, HlsPackage and CmafPackage. Its static keys can also
  /// be reached through those derived class names, for example DashPackage.Name resolves to
  /// Package.Name.
  /// </summary>
  public class Package : IDisposable {
    /// <summary>
    /// For a derived instance, this holds the upcast address that the subclass constructor
    /// produced, not the subclass's own address.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Shared with the subclasses. A subclass Dispose clears it before calling this class's
    /// Dispose, so the delete below is skipped and only the most-derived delete runs.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Derived constructors reach this with an already upcast address. Direct callers pass whatever
    /// address they hold, and ownership follows cMemoryOwn.
    /// </summary>
    public Package(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// Returns this level's address. A subclass instance seen through this method yields the upcast
    /// address, not the subclass's own.
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.Package obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Dispatches to the most-derived Dispose(bool) override, so an undisposed DashPackage is freed
    /// through the DashPackage deleter.
    /// </summary>
    ~Package() {
      Dispose(false);
    }

    /// <summary>
    /// Runs the override chain once, then suppresses finalization so that the finalizer adds no
    /// second pass.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When a subclass disposes, the flag is already false by the time this runs, so it only zeroes
    /// its own handle. Only a plain Package that owns its object reaches the delete below.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Reached only by a Package created with ownership and never wrapped by a subclass
            // that already cleared the flag.
            ModulePINVOKE.delete_PackageProperty_Package(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each read makes a fresh native call and, for a non-zero result, a new PropertyName. Two
    /// reads are therefore never the same reference.
    /// </summary>
    public static PropertyName Name {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_Name_get();
        // A zero address becomes null instead of a wrapper around nothing. The false argument
        // differs from the true that the parameterless constructors here pass.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This check comes after the wrapper is built. If an exception is pending, that wrapper is
        // dropped and the exception propagates in its place.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Uses its own native entry point, separate from PackageContainer.SegmentDuration, so the two
    /// keys come from different native getters.
    /// </summary>
    public static PropertyName SegmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_SegmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Follows the same call, wrap, check and return order as Name, but through the
    /// fragment-duration getter.
    /// </summary>
    public static PropertyName FragmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_FragmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null whenever the native getter yields a zero address, so callers should test for
    /// null before using the key.
    /// </summary>
    public static PropertyName SessionId {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_SessionId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from TiqMetadata below. Each has its own native getter, and reading one says
    /// nothing about the other.
    /// </summary>
    public static PropertyName Metadata {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_Metadata_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each access crosses into native code again, so code that reads this key many times can store
    /// the result in a local variable.
    /// </summary>
    public static PropertyName TiqMetadata {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_TiqMetadata_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Follows the same pattern as the other Package keys: native getter, then null-or-wrapper,
    /// then the pending-exception check.
    /// </summary>
    public static PropertyName CoordinatedSegments {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_CoordinatedSegments_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Different from PackageContainer.MediaPath and DashContainer.MediaPath, which call their own
    /// native getters despite having the same name.
    /// </summary>
    public static PropertyName MediaPath {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_MediaPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// If the native layer reports an error during this read, the exception replaces the return
    /// value.
    /// </summary>
    public static PropertyName Template {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_Template_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Reads its key through the native peak-bit-rate getter. A zero address gives null.
    /// </summary>
    public static PropertyName UseSegmentPeakBitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_UseSegmentPeakBitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns a new non-owning wrapper on every read. A null result means the native getter
    /// returned zero.
    /// </summary>
    public static PropertyName IsRenamable {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_IsRenamable_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last Package key. Subclasses add their own keys but cannot change these, because
    /// static properties are not inherited by override.
    /// </summary>
    public static PropertyName WriteManifest {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Package_WriteManifest_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates a fresh native Package through new_PackageProperty_Package and takes ownership of
    /// it. If the pending check throws, the finalizer still owns cleanup.
    /// </summary>
    public Package() : this(ModulePINVOKE.new_PackageProperty_Package(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Base wrapper for HlsPackageMedia. It follows the same ownership and dispose pattern as
  /// Package, with a single key of its own.
  /// </summary>
  public class PackageMedia : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Shared with HlsPackageMedia, which clears it before calling this class's Dispose, so that
    /// the native object is deleted only once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an address as given. HlsPackageMedia passes an upcast address here while keeping its
    /// own address in its private field.
    /// </summary>
    public PackageMedia(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null argument yields a zero handle, so native callers can receive "no media".
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.PackageMedia obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Dispatches through the virtual Dispose(bool), so an undisposed HlsPackageMedia is freed by
    /// its own deleter.
    /// </summary>
    ~PackageMedia() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes only when the flag is still set. When called from HlsPackageMedia the flag is
    /// already false, so it just zeroes the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_PackageMedia(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Separate from Package.Name and PackageContainer.Name. The same property name maps to three
    /// different native getters.
    /// </summary>
    public static PropertyName Name {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageMedia_Name_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates a native PackageMedia through new_PackageProperty_PackageMedia with ownership set
    /// to true, then checks for a pending native error.
    /// </summary>
    public PackageMedia() : this(ModulePINVOKE.new_PackageProperty_PackageMedia(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Base wrapper for DashContainer, CmafContainer, HlsContainer and AtsContainer. Its five keys
  /// can be reached through any of those names unless a subclass declares a key with the same name.
  /// </summary>
  public class PackageContainer : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Subclass Dispose overrides clear this flag before chaining here, which stops this level from
    /// calling the PackageContainer deleter on an object a subclass already freed.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Used both directly and by the subclass constructors, which pass the address returned by
    /// their upcast call.
    /// </summary>
    public PackageContainer(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// For a DashContainer viewed as PackageContainer, this returns the upcast address and not the
    /// DashContainer address.
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.PackageContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// The finalizer path also goes through the virtual Dispose(bool), so the deleter used matches
    /// the runtime type.
    /// </summary>
    ~PackageContainer() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only a plain PackageContainer that owns its object reaches the delete. Every subclass
    /// arrives here with the flag already false.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_PackageContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Every read builds a new PropertyName from whatever address the native container-name getter
    /// returns, or returns null for zero.
    /// </summary>
    public static PropertyName Name {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageContainer_Name_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Reads the key from the native Initial getter, with the same null-on-zero and
    /// throw-on-pending rules as the other keys.
    /// </summary>
    public static PropertyName Initial {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageContainer_Initial_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// DashContainer declares its own MediaPath with a different native getter.
    /// DashContainer.MediaPath therefore resolves to that one, while HlsContainer.MediaPath
    /// resolves to this one.
    /// </summary>
    public static PropertyName MediaPath {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageContainer_MediaPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Independent of Package.SegmentDuration. The two properties call different native getters
    /// even though the names match.
    /// </summary>
    public static PropertyName SegmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageContainer_SegmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last base container key. Subclasses inherit access to it through their own class
    /// names.
    /// </summary>
    public static PropertyName WriteIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageContainer_WriteIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native PackageContainer through new_PackageProperty_PackageContainer. A
    /// pending native error is thrown after construction.
    /// </summary>
    public PackageContainer() : this(ModulePINVOKE.new_PackageProperty_PackageContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Base wrapper for HlsEncryption. It exposes five encryption-related keys and uses the same
  /// ownership and dispose pattern.
  /// </summary>
  public class PackageEncryption : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// HlsEncryption clears this before calling the base Dispose, so the PackageEncryption deleter
    /// is skipped for HLS instances.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Takes the address unchanged. HlsEncryption passes the result of its upcast call here.
    /// </summary>
    public PackageEncryption(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null argument gives a zero handle. A live object gives this level's address.
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.PackageEncryption obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Finalization runs the virtual chain, so the most-derived deleter frees the object.
    /// </summary>
    ~PackageEncryption() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The delete is reached only by a directly created owning PackageEncryption. Subclass
    /// instances only have their handle zeroed here.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_PackageEncryption(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each read calls the native preroll getter and wraps its address, or returns null for zero.
    /// </summary>
    public static PropertyName Preroll {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryption_Preroll_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This key is fetched through its own native getter. Repeated reads create separate wrappers.
    /// </summary>
    public static PropertyName ContentProviderName {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryption_ContentProviderName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read the same way: native call, then wrap or null, then the pending-exception check.
    /// </summary>
    public static PropertyName ContentIdentifier {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryption_ContentIdentifier_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A null result means the native domain-server getter returned zero. An exception means the
    /// native side reported an error.
    /// </summary>
    public static PropertyName DomainServerIdentifier {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryption_DomainServerIdentifier_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last PackageEncryption key. HlsEncryption adds five more of its own.
    /// </summary>
    public static PropertyName CustomAttributes {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryption_CustomAttributes_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native PackageEncryption through new_PackageProperty_PackageEncryption,
    /// then checks for a pending error.
    /// </summary>
    public PackageEncryption() : this(ModulePINVOKE.new_PackageProperty_PackageEncryption(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Stand-alone wrapper with no subclasses shown. Its keys name parts of a key entry, and one of
  /// them is marked obsolete in favour of InitializationVectorSize.
  /// </summary>
  public class PackageEncryptionKey : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// No subclass is shown, so only this class's Dispose reads or clears this flag.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts the address as given. With cMemoryOwn false the native object outlives the wrapper.
    /// </summary>
    public PackageEncryptionKey(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null argument maps to a zero handle, the same as in every other getCPtr in this file.
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.PackageEncryptionKey obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Finalizer backstop that calls Dispose(false). Because the handle is already zero after an
    /// explicit Dispose, a later finalizer run would do nothing.
    /// </summary>
    ~PackageEncryptionKey() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock plus the zero check make repeated or concurrent Dispose calls release the native
    /// object at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_PackageEncryptionKey(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Wraps the address from the native identifier getter. Zero gives null.
    /// </summary>
    public static PropertyName Identifier {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_Identifier_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Follows the same call-wrap-check order as the other keys. A pending native error replaces
    /// the return value.
    /// </summary>
    public static PropertyName Seed {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_Seed_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Calls its own native getter, so it is unrelated to any other Uri in the program.
    /// </summary>
    public static PropertyName Uri {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_Uri_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from PackageMetadata.Value. The two classes read different native getters.
    /// </summary>
    public static PropertyName Value {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_Value_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns a new non-owning PropertyName on each read, or null when the native side returns
    /// zero.
    /// </summary>
    public static PropertyName InitializationVector {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_InitializationVector_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the replacement named by the obsolete attribute on IVsize below. It calls its own
    /// native getter, InitializationVectorSize_get.
    /// </summary>
    public static PropertyName InitializationVectorSize {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_InitializationVectorSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Code that references IVsize gets an obsolete warning. The property still works, through the
    /// separate native IVsize_get entry point, so both keys remain readable.
    /// </summary>
    [Obsolete("Deprecated on 7/28/2020. Please use InitializationVectorSize instead.")]
    public static PropertyName IVsize {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageEncryptionKey_IVsize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native key object through new_PackageProperty_PackageEncryptionKey,
    /// then checks for a pending error.
    /// </summary>
    public PackageEncryptionKey() : this(ModulePINVOKE.new_PackageProperty_PackageEncryptionKey(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Stand-alone wrapper with three keys. The class holds no metadata itself; it only hands out the
  /// keys and manages its own native object.
  /// </summary>
  public class PackageMetadata : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Read and cleared only by this class's Dispose, because no subclass is shown.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts the address unchecked. A zero address makes Dispose a no-op.
    /// </summary>
    public PackageMetadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// Static null-tolerant accessor. A null argument yields a zero handle.
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.PackageMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Calls Dispose(false) if the wrapper was never disposed, deleting the native object when it
    /// is still owned.
    /// </summary>
    ~PackageMetadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The zero check, flag clearing and handle reset follow the same order as in the other
    /// classes, so that the native delete happens at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_PackageMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The third distinct Name in this file, with its own native getter. The class name used
    /// decides which key is returned.
    /// </summary>
    public static PropertyName Name {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageMetadata_Name_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null if the native value getter yields zero.
    /// </summary>
    public static PropertyName Value {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageMetadata_Value_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the native language key. Each read allocates a new managed wrapper.
    /// </summary>
    public static PropertyName Language {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_PackageMetadata_Language_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native PackageMetadata through new_PackageProperty_PackageMetadata,
    /// then checks for a pending error.
    /// </summary>
    public PackageMetadata() : this(ModulePINVOKE.new_PackageProperty_PackageMetadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Stand-alone wrapper with timing and table keys. Two of them are kept only for compatibility
  /// and point callers to PtsOffset and DtsOffset.
  /// </summary>
  public class Mpeg2Container : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// No subclass is shown, so this flag is only ever cleared by this class's own Dispose.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Accepts any address, including zero. Ownership decides whether Dispose deletes the object.
    /// </summary>
    public Mpeg2Container(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// Returns a zero handle for null, so native callers can be passed "no container".
    /// </summary>
    public static HandleRef getCPtr(PackageProperty.Mpeg2Container obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Finalizer path calls Dispose(false). An explicit Dispose earlier turns this into a no-op.
    /// </summary>
    ~Mpeg2Container() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes through delete_PackageProperty_Mpeg2Container only while the flag is set, and clears
    /// the flag first.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_Mpeg2Container(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Reads the audio fragmentation key through its own native getter. Zero gives null.
    /// </summary>
    public static PropertyName AudioFragmentationDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_AudioFragmentationDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access pattern as the other keys. A pending native error is thrown instead of returning
    /// the wrapper.
    /// </summary>
    public static PropertyName InsertDvbAu {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_InsertDvbAu_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read crosses into native code again and builds a fresh wrapper.
    /// </summary>
    public static PropertyName PsiPeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_PsiPeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Independent of PtsOffset and DtsOffset. Each offset key has its own native getter.
    /// </summary>
    public static PropertyName PcrOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_PcrOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Replacement for InitialPts. The two are separate native getters, so switching callers from
    /// InitialPts to this may yield a different key.
    /// </summary>
    public static PropertyName PtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_PtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Replacement for PtsDtsOffset, read through its own native getter.
    /// </summary>
    public static PropertyName DtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_DtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// References produce an obsolete warning pointing to PtsOffset. The getter still calls its own
    /// native InitialPts_get.
    /// </summary>
    [Obsolete("Replaced by PtsOffset")]
    public static PropertyName InitialPts {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_InitialPts_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// References produce an obsolete warning pointing to DtsOffset. The getter still reaches the
    /// separate native PtsDtsOffset_get.
    /// </summary>
    [Obsolete("Replaced by DtsOffset")]
    public static PropertyName PtsDtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_Mpeg2Container_PtsDtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native Mpeg2Container through new_PackageProperty_Mpeg2Container, then
    /// checks for a pending error.
    /// </summary>
    public Mpeg2Container() : this(ModulePINVOKE.new_PackageProperty_Mpeg2Container(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from Package and adds one key. The instance carries two addresses: its own, and the
  /// upcast one held by Package.
  /// </summary>
  public class HssPackage : Package {
    /// <summary>
    /// Holds the HssPackage address itself. It is private, so it does not overwrite the Package
    /// field, which keeps the upcast address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The native upcast turns the HssPackage address into a Package address for the base, and both
    /// levels receive the same ownership flag.
    /// </summary>
    public HssPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HssPackage_SWIGUpcast(cPtr), cMemoryOwn) {
      // Assigned after the base constructor has run, so the base has already stored its own
      // HandleRef by this point.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// The new modifier hides Package.getCPtr. A variable typed HssPackage gets the derived
    /// address, while calling Package.getCPtr on the same object gets the upcast address.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HssPackage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the HssPackage deleter, then calls the base with the flag already false, so
    /// Package only zeroes its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HssPackage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs inside the same lock. Monitor locks can be re-entered on the same thread, so the
        // nested lock(this) in Package does not block.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Adds an encoding key. The inherited Package keys remain reachable as HssPackage.Name and so
    /// on.
    /// </summary>
    public static PropertyName Encoding {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HssPackage_Encoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HssPackage. The chained constructor calls the upcast before
    /// storing the derived address.
    /// </summary>
    public HssPackage() : this(ModulePINVOKE.new_PackageProperty_HssPackage(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Derives from Package, adds many keys, and nests SegmentAddressingMode and ManifestTypes.
  /// </summary>
  public class DashPackage : Package {
    /// <summary>
    /// Private derived address, kept apart from Package's upcast address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and the ownership flag to Package, then records the DashPackage
    /// address below.
    /// </summary>
    public DashPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_DashPackage_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides Package.getCPtr for DashPackage-typed variables, so native calls expecting a
    /// DashPackage get the right address.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.DashPackage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Order matters: the derived delete and the flag clearing must come before base.Dispose, or
    /// Package would delete the upcast address a second time.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_DashPackage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// DashContainer and CmafPackage also have a SegmentAddressing, each through a different native
    /// getter. The class name chosen decides which key is returned.
    /// </summary>
    public static PropertyName SegmentAddressing {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressing_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Shared in name with CmafPackage.MinimumBufferTime but read through the DashPackage-specific
    /// native getter.
    /// </summary>
    public static PropertyName MinimumBufferTime {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_MinimumBufferTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null when the native update-period getter returns zero.
    /// </summary>
    public static PropertyName MinimumUpdatePeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_MinimumUpdatePeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read makes a native call and creates a new wrapper.
    /// </summary>
    public static PropertyName UseFixedSegmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_UseFixedSegmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the key from the native moof-relative getter, following the same null and exception
    /// rules.
    /// </summary>
    public static PropertyName UseMoofRelativeAddressing {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_UseMoofRelativeAddressing_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Independent native getter, with a fresh PropertyName on every read.
    /// </summary>
    public static PropertyName AddInitializationSegment {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_AddInitializationSegment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same call-wrap-check sequence. A pending native error is thrown after wrapping.
    /// </summary>
    public static PropertyName SegmentStartIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_SegmentStartIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The property name matches the System.DateTimeOffset type. Inside this class the name refers
    /// to the property, so code here must write System.DateTimeOffset to mean the type.
    /// </summary>
    public static PropertyName DateTimeOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_DateTimeOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Reads through its own native getter. Zero gives null.
    /// </summary>
    public static PropertyName AbsFragmentBaseDecodeTime {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_AbsFragmentBaseDecodeTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each access goes back to native code, with no caching on the managed side.
    /// </summary>
    public static PropertyName UpdateRunOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_UpdateRunOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from DashContainer.DvbProfile and CmafContainer.DvbProfile, which use different
    /// native getters.
    /// </summary>
    public static PropertyName DvbProfile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_DvbProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns a new non-owning wrapper for the native presentation-type key, or null.
    /// </summary>
    public static PropertyName PresentationType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_PresentationType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access rules as the other DashPackage keys.
    /// </summary>
    public static PropertyName ProfileOverwrite {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_ProfileOverwrite_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Shares its name with CmafPackage.MaxSegmentDurationBasedOnVideo but uses the DashPackage
    /// native getter.
    /// </summary>
    public static PropertyName MaxSegmentDurationBasedOnVideo {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_MaxSegmentDurationBasedOnVideo_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Distinct from HlsPackage.ManifestType. The nested ManifestTypes enum below gives the
    /// DashPackage codes.
    /// </summary>
    public static PropertyName ManifestType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashPackage_ManifestType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native DashPackage. A pending native error is thrown after the wrapper
    /// exists.
    /// </summary>
    public DashPackage() : this(ModulePINVOKE.new_PackageProperty_DashPackage(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps its own native object and also publishes the addressing codes as static read-only ints
    /// instead of an enum.
    /// </summary>
    public class SegmentAddressingMode : IDisposable {
      private HandleRef swigCPtr;
      /// <summary>
      /// Only this class's Dispose touches this flag, because no subclass is shown.
      /// </summary>
      protected bool swigCMemOwn;

      /// <summary>
      /// Adopts the given address. Zero makes Dispose a no-op.
      /// </summary>
      public SegmentAddressingMode(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
      /// <summary>
      /// Static null-tolerant accessor. A null argument yields a zero handle.
      /// </summary>
      public static HandleRef getCPtr(PackageProperty.DashPackage.SegmentAddressingMode obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      /// <summary>
      /// Finalizer that frees an owned native object if Dispose was never called.
      /// </summary>
      ~SegmentAddressingMode() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Uses the same zero-check, flag-clear, delete and handle-reset order as the other classes.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_PackageProperty_DashPackage_SegmentAddressingMode(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Allocates and owns a native SegmentAddressingMode, then throws any pending native error.
      /// </summary>
      public SegmentAddressingMode() : this(ModulePINVOKE.new_PackageProperty_DashPackage_SegmentAddressingMode(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// These five values are read from native code once, when the class's static fields are
      /// initialized, and then stay fixed. Because they are not const they cannot be used as switch
      /// case labels, so callers must compare with == or if chains.
      /// </summary>
      public readonly static int Unknown = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressingMode_Unknown_get();
      public readonly static int List = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressingMode_List_get();
      public readonly static int Index = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressingMode_Index_get();
      public readonly static int Time = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressingMode_Time_get();
      public readonly static int Base = ModulePINVOKE.PackageProperty_DashPackage_SegmentAddressingMode_Base_get();
    }

    /// <summary>
    /// Four-character codes packed into an int, with the first letter in the top byte. Because
    /// &lt;&lt; binds tighter than |, each letter is shifted before combining.
    /// </summary>
    public enum ManifestTypes {
      /// <summary>
      /// 's' is 0x73, 't' is 0x74 and 'a' is 0x61, so this is 0x73000000 | 0x740000 | 0x6100 | 0x74
      /// = 0x73746174.
      /// </summary>
      Static = 's' << 24 | 't' << 16 | 'a' << 8 | 't',
      /// <summary>
      /// 'd' is 0x64, 'y' is 0x79, 'n' is 0x6E and 'a' is 0x61, giving 0x64796E61. Both codes stay
      /// below 0x80000000, so they fit the int enum as positive values.
      /// </summary>
      Dynamic = 'd' << 24 | 'y' << 16 | 'n' << 8 | 'a',
    }
  }

  /// <summary>
  /// Derives from Package and is itself the base of HlsOptimizedPackage, which makes this the
  /// middle of a three-level chain.
  /// </summary>
  public class HlsPackage : Package {
    /// <summary>
    /// Holds the HlsPackage-level address. For an HlsOptimizedPackage instance this is the first
    /// upcast address, and Package holds the second.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts to a Package address for the base. When reached from HlsOptimizedPackage, cPtr is
    /// already the upcast HlsPackage address.
    /// </summary>
    public HlsPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsPackage_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides Package.getCPtr for variables typed HlsPackage.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsPackage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For a plain HlsPackage this deletes through delete_PackageProperty_HlsPackage. For an
    /// HlsOptimizedPackage the flag is already false when this runs, so it only zeroes the handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsPackage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Separate from HlsContainer.BaseUrl, with each class reading its own native getter.
    /// </summary>
    public static PropertyName BaseUrl {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_BaseUrl_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Distinct from CmafPackage.HlsMinimumVersion, which uses a different native getter.
    /// </summary>
    public static PropertyName MinimumVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_MinimumVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in the nested ManifestTypes enum below, and they differ from
    /// DashPackage.ManifestTypes.
    /// </summary>
    public static PropertyName ManifestType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_ManifestType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Also declared on CmafPackage with a different native getter.
    /// </summary>
    public static PropertyName AddNonStandardCodecToMedia {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_AddNonStandardCodecToMedia_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the native key for video-based segment length. Zero gives null.
    /// </summary>
    public static PropertyName SegmentLengthBasedOnVideo {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_SegmentLengthBasedOnVideo_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same name appears on CmafPackage and DashContainer, each backed by its own native getter.
    /// </summary>
    public static PropertyName LanguageCodeSet {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackage_LanguageCodeSet_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsPackage. The upcast to Package happens in the chained
    /// constructor.
    /// </summary>
    public HlsPackage() : this(ModulePINVOKE.new_PackageProperty_HlsPackage(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values 0, 1 and 2 for VOD, Event and Live. HlsContainer.PlaylistTypes uses 2 for Vod and 0
    /// for Unknown, so casting between the two enums changes the meaning.
    /// </summary>
    public enum ManifestTypes {
      VOD = 0,
      Event = 1,
      Live = 2,
    }
  }

  /// <summary>
  /// Third level below Package: HlsOptimizedPackage, then HlsPackage, then Package. Each level
  /// holds its own address.
  /// </summary>
  public class HlsOptimizedPackage : HlsPackage {
    /// <summary>
    /// Holds the most-derived address. The two base levels each keep their own upcast.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts once to an HlsPackage address for the base, whose constructor upcasts again to a
    /// Package address.
    /// </summary>
    public HlsOptimizedPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsOptimizedPackage_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides HlsPackage.getCPtr for variables typed HlsOptimizedPackage.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsOptimizedPackage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Disposing an owned instance runs three times: this level deletes and clears the flag, then
    /// HlsPackage and Package each just zero their handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsOptimizedPackage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read makes a native call and returns a new wrapper or null.
    /// </summary>
    public static PropertyName SourceSize {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsOptimizedPackage_SourceSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Paired in name with SourceSize, but read through its own native getter.
    /// </summary>
    public static PropertyName OutputSize {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsOptimizedPackage_OutputSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access rules. A pending native error is thrown after the wrapper is built.
    /// </summary>
    public static PropertyName Optimize {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsOptimizedPackage_Optimize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsOptimizedPackage. Both upcasts run in the chained
    /// constructors before the derived address is stored.
    /// </summary>
    public HlsOptimizedPackage() : this(ModulePINVOKE.new_PackageProperty_HlsOptimizedPackage(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Derives from Package and combines keys whose names also appear on DashPackage and HlsPackage,
  /// each backed by a CmafPackage-specific native getter.
  /// </summary>
  public class CmafPackage : Package {
    /// <summary>
    /// Private CmafPackage address, separate from Package's upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and the shared ownership flag to Package.
    /// </summary>
    public CmafPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_CmafPackage_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides Package.getCPtr for variables typed CmafPackage.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.CmafPackage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_PackageProperty_CmafPackage, then lets Package zero its handle
    /// without a second delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_CmafPackage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Not the same key as DashPackage.SegmentAddressing, which uses a different native getter.
    /// </summary>
    public static PropertyName SegmentAddressing {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_SegmentAddressing_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read through the CmafPackage native getter. Zero gives null.
    /// </summary>
    public static PropertyName MinimumBufferTime {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_MinimumBufferTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each access makes a new native call and builds a new wrapper.
    /// </summary>
    public static PropertyName MinimumUpdatePeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_MinimumUpdatePeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the playlist-name key. It is separate from CmafContainer.PlaylistName and
    /// HlsContainer.PlaylistName.
    /// </summary>
    public static PropertyName HlsPlaylistName {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_HlsPlaylistName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Counterpart by name of HlsPackage.MinimumVersion, but with an independent native getter.
    /// </summary>
    public static PropertyName HlsMinimumVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_HlsMinimumVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same name as HlsPackage.AddNonStandardCodecToMedia, with a different native getter.
    /// </summary>
    public static PropertyName AddNonStandardCodecToMedia {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_AddNonStandardCodecToMedia_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null when the native language-code-set getter gives zero.
    /// </summary>
    public static PropertyName LanguageCodeSet {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_LanguageCodeSet_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same call-wrap-check order as the other CmafPackage keys.
    /// </summary>
    public static PropertyName MaxSegmentDurationBasedOnVideo {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafPackage_MaxSegmentDurationBasedOnVideo_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native CmafPackage, then throws any pending native error.
    /// </summary>
    public CmafPackage() : this(ModulePINVOKE.new_PackageProperty_CmafPackage(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Derives from PackageContainer and declares two keys, MediaPath and SegmentAddressing, that
  /// reuse names already used elsewhere.
  /// </summary>
  public class DashContainer : PackageContainer {
    /// <summary>
    /// Private DashContainer address. PackageContainer keeps the upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts to a PackageContainer address for the base, and both levels receive the same
    /// ownership flag.
    /// </summary>
    public DashContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_DashContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageContainer.getCPtr for variables typed DashContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.DashContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the DashContainer deleter, then chains to PackageContainer with the flag
    /// already cleared.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_DashContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Also declared on CmafContainer and HlsContainer, each with its own native getter.
    /// </summary>
    public static PropertyName PlaylistWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_PlaylistWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read makes a native call and builds a fresh wrapper or returns null.
    /// </summary>
    public static PropertyName OutputSingleFile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_OutputSingleFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the adaptation-set role key through its own native getter.
    /// </summary>
    public static PropertyName AdaptationSetRole {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_AdaptationSetRole_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access pattern. A pending native error is thrown instead of the result.
    /// </summary>
    public static PropertyName AdaptationSetAudioAccessibility {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_AdaptationSetAudioAccessibility_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same name on CmafContainer, backed by a separate native getter.
    /// </summary>
    public static PropertyName AdaptationSetGroup {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_AdaptationSetGroup_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read independently of AdaptationSetGroup, through its own entry point.
    /// </summary>
    public static PropertyName UseAdaptationSetGroupForMerging {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_UseAdaptationSetGroupForMerging_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The C608 and C708 keys are two separate native getters.
    /// </summary>
    public static PropertyName AdaptationSetC608Accessibility {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_AdaptationSetC608Accessibility_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null when the native getter gives a zero address.
    /// </summary>
    public static PropertyName AdaptationSetC708Accessibility {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_AdaptationSetC708Accessibility_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Also declared on CmafContainer and HlsContainer with their own getters.
    /// </summary>
    public static PropertyName SegmentDirRolloverThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_SegmentDirRolloverThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName.
    /// </summary>
    public static PropertyName OutputAudioToLanguageSubfolder {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_OutputAudioToLanguageSubfolder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in the nested DashProfile enum below.
    /// </summary>
    public static PropertyName Profile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_Profile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from DashPackage.DvbProfile, which uses its own native getter.
    /// </summary>
    public static PropertyName DvbProfile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_DvbProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its serialization codes are listed in the nested Scte35Serialization enum.
    /// </summary>
    public static PropertyName Scte35EventStream {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_Scte35EventStream_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This hides PackageContainer.MediaPath, so DashContainer.MediaPath calls the DashContainer
    /// native getter while PackageContainer.MediaPath calls the base one.
    /// </summary>
    public static PropertyName MediaPath {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_MediaPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns a fresh wrapper from the DashContainer language-code-set getter.
    /// </summary>
    public static PropertyName LanguageCodeSet {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_LanguageCodeSet_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from DashPackage.SegmentAddressing and CmafPackage.SegmentAddressing.
    /// </summary>
    public static PropertyName SegmentAddressing {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_DashContainer_SegmentAddressing_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native DashContainer, then throws any pending native error.
    /// </summary>
    public DashContainer() : this(ModulePINVOKE.new_PackageProperty_DashContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// NO_PROFILE is -1, and the rest count up from 0: MPEG2_SIMPLE_PROFILE 0 through
    /// MPEG_DASH_DVB_ON_DEMAND_PROFILE 7. MAX_PROFILE is therefore 8, the number of real profiles,
    /// so a valid profile p satisfies 0 &lt;= p &lt; MAX_PROFILE.
    /// </summary>
    public enum DashProfile {
      NO_PROFILE = -1,
      MPEG2_SIMPLE_PROFILE,
      MPEG2_MAIN_PROFILE,
      /// <summary>
      /// Value 2 here, but CmafContainer.CmafProfile gives the same name the value 0, so numbers
      /// must not be copied between the two enums.
      /// </summary>
      MPEG4_ON_DEMAND_PROFILE,
      MPEG4_MAIN_PROFILE,
      MPEG4_LIVE_PROFILE,
      WEBM_ON_DEMAND_PROFILE,
      MPEG_DASH_DVB_LIVE_PROFILE,
      MPEG_DASH_DVB_ON_DEMAND_PROFILE,
      MAX_PROFILE
    }

    /// <summary>
    /// None is 0, Binary is 1 and Xml is 2. CmafContainer declares a separate enum with the same
    /// values, and the two are distinct types that need an explicit cast to convert.
    /// </summary>
    public enum Scte35Serialization {
      None,
      Binary,
      Xml,
    }
  }

  /// <summary>
  /// Derives from PackageContainer. Many of its key names match DashContainer's, but each reads a
  /// CmafContainer-specific native getter.
  /// </summary>
  public class CmafContainer : PackageContainer {
    /// <summary>
    /// Private CmafContainer address. PackageContainer keeps the upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and ownership flag to PackageContainer.
    /// </summary>
    public CmafContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_CmafContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageContainer.getCPtr for variables typed CmafContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.CmafContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the CmafContainer deleter, then chains to PackageContainer, which only
    /// zeroes its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_CmafContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Distinct from the DashContainer and HlsContainer keys of the same name.
    /// </summary>
    public static PropertyName PlaylistWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_PlaylistWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read makes a native call and returns a new wrapper or null.
    /// </summary>
    public static PropertyName OutputSingleFile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_OutputSingleFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read through the CmafContainer native getter.
    /// </summary>
    public static PropertyName AdaptationSetGroup {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_AdaptationSetGroup_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same call-wrap-check order as the other keys.
    /// </summary>
    public static PropertyName UseAdaptationSetGroupForMerging {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_UseAdaptationSetGroupForMerging_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// C608 and C708 are separate keys with separate getters.
    /// </summary>
    public static PropertyName AdaptationSetC608Accessibility {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_AdaptationSetC608Accessibility_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null for a zero native address.
    /// </summary>
    public static PropertyName AdaptationSetC708Accessibility {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_AdaptationSetC708Accessibility_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same name as on DashContainer and HlsContainer, with an independent getter.
    /// </summary>
    public static PropertyName SegmentDirRolloverThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_SegmentDirRolloverThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each access allocates a new managed wrapper.
    /// </summary>
    public static PropertyName OutputAudioToLanguageSubfolder {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_OutputAudioToLanguageSubfolder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in the nested CmafProfile enum, not in DashContainer.DashProfile.
    /// </summary>
    public static PropertyName Profile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_Profile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from DashContainer.DvbProfile.
    /// </summary>
    public static PropertyName DvbProfile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_DvbProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in this class's own Scte35Serialization enum.
    /// </summary>
    public static PropertyName Scte35EventStream {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_Scte35EventStream_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Also declared on HlsContainer, each with its own native getter.
    /// </summary>
    public static PropertyName Scte35DateRange {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_Scte35DateRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the native WebVTT fragmentation key. Zero gives null.
    /// </summary>
    public static PropertyName DisableWebVTTFragmentation {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_DisableWebVTTFragmentation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same name as HlsContainer.FloatingPointDuration, with a different getter.
    /// </summary>
    public static PropertyName FloatingPointDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_FloatingPointDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last CmafContainer key. It is read independently of HlsContainer.PlaylistName.
    /// </summary>
    public static PropertyName PlaylistName {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_CmafContainer_PlaylistName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native CmafContainer, then throws any pending native error.
    /// </summary>
    public CmafContainer() : this(ModulePINVOKE.new_PackageProperty_CmafContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values 0, 1 and 2. The names overlap with DashContainer.DashProfile, whose values for the
    /// same names are 2, 3 and 4.
    /// </summary>
    public enum CmafProfile {
      MPEG4_ON_DEMAND_PROFILE = 0,
      MPEG4_MAIN_PROFILE,
      MPEG4_LIVE_PROFILE
    }

    /// <summary>
    /// Same values as DashContainer.Scte35Serialization (0, 1, 2), but a separate type.
    /// </summary>
    public enum Scte35Serialization {
      None,
      Binary,
      Xml,
    }
  }

  /// <summary>
  /// Derives from PackageContainer and is the base of HlsMediaContainer and HlsAudioContainer, so
  /// its keys can be reached through both.
  /// </summary>
  public class HlsContainer : PackageContainer {
    /// <summary>
    /// Holds the HlsContainer-level address. For subclass instances this is itself an upcast
    /// address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts to a PackageContainer address for the base. When a subclass calls this, cPtr has
    /// already been upcast once.
    /// </summary>
    public HlsContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageContainer.getCPtr for variables typed HlsContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For subclass instances the flag is already false when this runs, so it only zeroes the
    /// handle before chaining to PackageContainer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Distinct from HlsPackage.BaseUrl, with each class reading its own native getter.
    /// </summary>
    public static PropertyName BaseUrl {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_BaseUrl_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps the HlsContainer floating-point-duration key. Zero gives null.
    /// </summary>
    public static PropertyName FloatingPointDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_FloatingPointDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from CmafContainer.PlaylistName.
    /// </summary>
    public static PropertyName PlaylistName {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_PlaylistName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Marked obsolete, so references produce a warning. The getter still calls the native
    /// PlaylistType_get entry point.
    /// </summary>
    [Obsolete("Deprecated on 9/13/16. Should always be VOD.")]
    public static PropertyName PlaylistType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_PlaylistType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read makes a native call and builds a new wrapper.
    /// </summary>
    public static PropertyName OutputSingleFile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_OutputSingleFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access rules. A pending native error replaces the result.
    /// </summary>
    public static PropertyName SuppressCryptKeyFile {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_SuppressCryptKeyFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Shares its name with the DashContainer and CmafContainer keys, but reads its own native
    /// getter.
    /// </summary>
    public static PropertyName PlaylistWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_PlaylistWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Separate from CmafContainer.Scte35DateRange.
    /// </summary>
    public static PropertyName Scte35DateRange {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_Scte35DateRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null when the native getter returns zero.
    /// </summary>
    public static PropertyName ProgramDateTime {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_ProgramDateTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Marked obsolete, so references produce a warning. The getter still reaches the native
    /// StartOnKeyFrame_get entry point.
    /// </summary>
    [Obsolete("Deprecated on 9/13/16. Should always start on key frame.")]
    public static PropertyName StartOnKeyFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_StartOnKeyFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each access allocates a fresh wrapper for the rounding-mode key.
    /// </summary>
    public static PropertyName SegmentRoundingMode {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_SegmentRoundingMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last HlsContainer key, and HlsMediaContainer and HlsAudioContainer can read it
    /// through their own names.
    /// </summary>
    public static PropertyName SegmentDirRolloverThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsContainer_SegmentDirRolloverThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsContainer, then throws any pending native error.
    /// </summary>
    public HlsContainer() : this(ModulePINVOKE.new_PackageProperty_HlsContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unknown is 0, Event is 1 and Vod is 2. HlsPackage.ManifestTypes uses 0 for VOD, so the
    /// numbers for the same idea differ between the two enums.
    /// </summary>
    public enum PlaylistTypes {
      PlaylistTypeUnknown = 0,
      PlaylistTypeEvent = 1,
      PlaylistTypeVod = 2,
    }
  }

  /// <summary>
  /// Derives from PackageMedia and adds the HLS media keys and the InStreamIds codes.
  /// </summary>
  public class HlsPackageMedia : PackageMedia {
    /// <summary>
    /// Private HlsPackageMedia address. PackageMedia keeps the upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and ownership flag to PackageMedia.
    /// </summary>
    public HlsPackageMedia(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsPackageMedia_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageMedia.getCPtr for variables typed HlsPackageMedia.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsPackageMedia obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the HlsPackageMedia deleter and clears the flag, so that PackageMedia only
    /// zeroes its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsPackageMedia(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read makes a native call and returns a wrapper or null.
    /// </summary>
    public static PropertyName Forced {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_Forced_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read through its own native getter, independent of Forced and Default.
    /// </summary>
    public static PropertyName AutoSelect {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_AutoSelect_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The property is named Default, which is a C# keyword only in switch statements and default
    /// expressions, so it is a legal identifier here.
    /// </summary>
    public static PropertyName Default {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_Default_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same call-wrap-check order as the other keys.
    /// </summary>
    public static PropertyName Group {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_Group_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in the nested InStreamIds enum.
    /// </summary>
    public static PropertyName InStreamId {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_InStreamId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Returns null for a zero native address.
    /// </summary>
    public static PropertyName AssociatedGroup {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_AssociatedGroup_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last HlsPackageMedia key, read through its own native getter.
    /// </summary>
    public static PropertyName AssociatedAudioMedia {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsPackageMedia_AssociatedAudioMedia_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsPackageMedia, then throws any pending native error.
    /// </summary>
    public HlsPackageMedia() : this(ModulePINVOKE.new_PackageProperty_HlsPackageMedia(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The high byte picks the caption family and the low byte the channel. For example, CC3 is
    /// 0x100 + 3 = 259, and Service63 is 0x200 + 63 = 575 = 0x23F, so id &amp; 0xFF00 gives the
    /// family base and id &amp; 0xFF gives the number.
    /// </summary>
    public enum InStreamIds {
      NoStreamId = 0,
      /// <summary>
      /// The base value 0x100 (256) itself marks the 608 family, and its channels run from 257 to
      /// 260.
      /// </summary>
      CEA608 = 0x100,
      CC1 = CEA608 + 1,
      CC2 = CEA608 + 2,
      CC3 = CEA608 + 3,
      CC4 = CEA608 + 4,
      /// <summary>
      /// The base 0x200 (512) marks the 708 family, and its services run from 513 to 575. Because
      /// the 608 values stop at 260, the two ranges never overlap.
      /// </summary>
      CEA708 = 0x200,
      Service1 = CEA708 + 1,
      Service2 = CEA708 + 2,
      Service3 = CEA708 + 3,
      Service4 = CEA708 + 4,
      Service5 = CEA708 + 5,
      Service6 = CEA708 + 6,
      Service7 = CEA708 + 7,
      Service8 = CEA708 + 8,
      Service9 = CEA708 + 9,
      Service10 = CEA708 + 10,
      Service11 = CEA708 + 11,
      Service12 = CEA708 + 12,
      Service13 = CEA708 + 13,
      Service14 = CEA708 + 14,
      Service15 = CEA708 + 15,
      Service16 = CEA708 + 16,
      Service17 = CEA708 + 17,
      Service18 = CEA708 + 18,
      Service19 = CEA708 + 19,
      Service20 = CEA708 + 20,
      Service21 = CEA708 + 21,
      Service22 = CEA708 + 22,
      Service23 = CEA708 + 23,
      Service24 = CEA708 + 24,
      Service25 = CEA708 + 25,
      Service26 = CEA708 + 26,
      Service27 = CEA708 + 27,
      Service28 = CEA708 + 28,
      Service29 = CEA708 + 29,
      Service30 = CEA708 + 30,
      Service31 = CEA708 + 31,
      Service32 = CEA708 + 32,
      Service33 = CEA708 + 33,
      Service34 = CEA708 + 34,
      Service35 = CEA708 + 35,
      Service36 = CEA708 + 36,
      Service37 = CEA708 + 37,
      Service38 = CEA708 + 38,
      Service39 = CEA708 + 39,
      Service40 = CEA708 + 40,
      Service41 = CEA708 + 41,
      Service42 = CEA708 + 42,
      Service43 = CEA708 + 43,
      Service44 = CEA708 + 44,
      Service45 = CEA708 + 45,
      Service46 = CEA708 + 46,
      Service47 = CEA708 + 47,
      Service48 = CEA708 + 48,
      Service49 = CEA708 + 49,
      Service50 = CEA708 + 50,
      Service51 = CEA708 + 51,
      Service52 = CEA708 + 52,
      Service53 = CEA708 + 53,
      Service54 = CEA708 + 54,
      Service55 = CEA708 + 55,
      Service56 = CEA708 + 56,
      Service57 = CEA708 + 57,
      Service58 = CEA708 + 58,
      Service59 = CEA708 + 59,
      Service60 = CEA708 + 60,
      Service61 = CEA708 + 61,
      Service62 = CEA708 + 62,
      /// <summary>
      /// Service63 is the highest member at 575. Adding more services beyond 0xFF would carry into
      /// the family byte and break the high-byte/low-byte split.
      /// </summary>
      Service63 = CEA708 + 63,
    }
  }

  /// <summary>
  /// Derives from PackageEncryption and adds the HLS-specific keys plus two enums for their values.
  /// </summary>
  public class HlsEncryption : PackageEncryption {
    /// <summary>
    /// Private HlsEncryption address. PackageEncryption keeps the upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and ownership flag to PackageEncryption.
    /// </summary>
    public HlsEncryption(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsEncryption_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageEncryption.getCPtr for variables typed HlsEncryption.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsEncryption obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the HlsEncryption deleter, then chains to PackageEncryption with the flag
    /// cleared.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsEncryption(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Its codes are listed in the UriModeType enum below.
    /// </summary>
    public static PropertyName UriMode {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsEncryption_UriMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each read makes a native call and builds a fresh wrapper.
    /// </summary>
    public static PropertyName KeyRotation {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsEncryption_KeyRotation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Its codes are listed in the EncryptionMethodType enum below.
    /// </summary>
    public static PropertyName EncryptionMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsEncryption_EncryptionMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same access rules. Zero gives null.
    /// </summary>
    public static PropertyName KeyFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsEncryption_KeyFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last HlsEncryption key, read through its own native getter.
    /// </summary>
    public static PropertyName KeyFormatVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsEncryption_KeyFormatVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsEncryption, then throws any pending native error.
    /// </summary>
    public HlsEncryption() : this(ModulePINVOKE.new_PackageProperty_HlsEncryption(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// NoEncryption is 0, Aes128Encryption is 1 and SampleAesEncryption is 2, because unlisted
    /// values count up from the explicit 0.
    /// </summary>
    public enum EncryptionMethodType {
      NoEncryption = 0,
      Aes128Encryption,
      SampleAesEncryption,
    }

    /// <summary>
    /// DefaultUri is 0, RelativeUri is 1 and DataUri is 2, counted the same way.
    /// </summary>
    public enum UriModeType {
      DefaultUri = 0,
      RelativeUri,
      DataUri,
    }
  }

  /// <summary>
  /// Derives from HlsContainer, giving the chain HlsMediaContainer, HlsContainer, PackageContainer.
  /// It is also the base of HlsLiveMediaContainer.
  /// </summary>
  public class HlsMediaContainer : HlsContainer {
    /// <summary>
    /// Holds the HlsMediaContainer-level address. For an HlsLiveMediaContainer this is an upcast
    /// address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts once for HlsContainer, whose constructor upcasts again for PackageContainer.
    /// </summary>
    public HlsMediaContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsMediaContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides HlsContainer.getCPtr for variables typed HlsMediaContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsMediaContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For a plain owning instance this deletes here. For HlsLiveMediaContainer the flag is already
    /// false, so this level only zeroes its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsMediaContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read makes a native call and returns a wrapper or null.
    /// </summary>
    public static PropertyName AuInformation {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsMediaContainer_AuInformation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This is the last key of this class, and HlsLiveMediaContainer can read it through its own
    /// name.
    /// </summary>
    public static PropertyName MetadataType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsMediaContainer_MetadataType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsMediaContainer. Both upcasts run in the chained constructors.
    /// </summary>
    public HlsMediaContainer() : this(ModulePINVOKE.new_PackageProperty_HlsMediaContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Deepest chain in the file: HlsLiveMediaContainer, then HlsMediaContainer, HlsContainer and
  /// PackageContainer. It declares no keys, so HlsLiveMediaContainer.AuInformation resolves to the
  /// HlsMediaContainer key.
  /// </summary>
  public class HlsLiveMediaContainer : HlsMediaContainer {
    /// <summary>
    /// Holds the most-derived address. Each of the three base levels holds its own successive
    /// upcast.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Starts the chain of three upcasts, one per constructor level, so every base receives the
    /// address it expects.
    /// </summary>
    public HlsLiveMediaContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsLiveMediaContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides HlsMediaContainer.getCPtr for variables typed HlsLiveMediaContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsLiveMediaContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// An owning instance deletes once here and clears the shared flag. HlsMediaContainer,
    /// HlsContainer and PackageContainer then each zero their own handle without deleting, so four
    /// handles are reset but only one delete happens.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsLiveMediaContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsLiveMediaContainer, then throws any pending native error.
    /// </summary>
    public HlsLiveMediaContainer() : this(ModulePINVOKE.new_PackageProperty_HlsLiveMediaContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from HlsContainer, next to HlsMediaContainer, and adds two picture keys.
  /// </summary>
  public class HlsAudioContainer : HlsContainer {
    /// <summary>
    /// Private HlsAudioContainer address. HlsContainer and PackageContainer keep their upcast
    /// copies.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address to HlsContainer, which upcasts once more for PackageContainer.
    /// </summary>
    public HlsAudioContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_HlsAudioContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides HlsContainer.getCPtr for variables typed HlsAudioContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.HlsAudioContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the HlsAudioContainer deleter, then lets both base levels zero their
    /// handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_HlsAudioContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read makes a native call and returns a wrapper or null.
    /// </summary>
    public static PropertyName Picture {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsAudioContainer_Picture_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read through its own native getter, separate from Picture.
    /// </summary>
    public static PropertyName PictureMimeType {
      get {
        IntPtr cPtr = ModulePINVOKE.PackageProperty_HlsAudioContainer_PictureMimeType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates and owns a native HlsAudioContainer, then throws any pending native error.
    /// </summary>
    public HlsAudioContainer() : this(ModulePINVOKE.new_PackageProperty_HlsAudioContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from PackageContainer and declares no keys, so AtsContainer.Name and the other keys
  /// resolve to the PackageContainer properties.
  /// </summary>
  public class AtsContainer : PackageContainer {
    /// <summary>
    /// Private AtsContainer address. PackageContainer keeps the upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast address and ownership flag to PackageContainer.
    /// </summary>
    public AtsContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.PackageProperty_AtsContainer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides PackageContainer.getCPtr for variables typed AtsContainer.
    /// </summary>
    public static new HandleRef getCPtr(PackageProperty.AtsContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the AtsContainer deleter, then chains to PackageContainer with the flag
    /// cleared.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_PackageProperty_AtsContainer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates and owns a native AtsContainer, then throws any pending native error.
    /// </summary>
    public AtsContainer() : this(ModulePINVOKE.new_PackageProperty_AtsContainer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
}
