/*
 * Wraps native audio converter objects in managed classes nested in CodeBookProperty, each
 * deriving from AudioConverter. A wrapper is built from a native pointer and an ownership flag.
 * The base class receives the upcast pointer, while the subclass keeps the original pointer in its
 * own HandleRef. Dispose deletes the native object only when the wrapper owns it. Static
 * properties fetch PropertyName keys from native code on every read, and after each native call
 * ModulePINVOKE.SWIGPendingException is checked so that a native error is thrown as a managed
 * exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  /// <summary>
  /// Exposes three property keys, FadeIn, FadeOut and TotalDuration, and otherwise only
  /// construction and disposal of the native object.
  /// </summary>
  public class FadeConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// Holds the pointer exactly as it was passed in; the base class gets the result of the upcast
    /// call instead, so the two may differ. Dispose resets it to a zero handle, and a later Dispose
    /// call uses that to skip deletion.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object: pass true only when this
    /// wrapper should free it. The HandleRef names this wrapper as its owner, so the managed object
    /// stays reachable while a native call that uses the handle is running.
    /// </summary>
    public FadeConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FadeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Gives the raw handle for passing to native calls. A null argument yields a zero handle
    /// rather than a NullReferenceException, so native code receives a null pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.FadeConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The lock(this) block serializes Dispose calls on this object. The ownership flag is cleared
    /// before the native delete and the handle is zeroed afterward, so a repeat call finds a zero
    /// handle and deletes nothing. A non-owning wrapper only drops its handle. base.Dispose runs on
    /// every call, including when the handle was already zero.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FadeConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Calls the native getter again on each read and wraps the pointer in a new PropertyName with
    /// ownership false. A zero pointer yields null. The pending-exception check runs after the
    /// wrapper is built, so on a native error that wrapper is dropped and the exception is thrown
    /// instead.
    /// </summary>
    public static PropertyName FadeIn {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FadeConverter_FadeIn_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Follows the FadeIn pattern. It returns null only when its native getter gives back a zero
    /// pointer.
    /// </summary>
    public static PropertyName FadeOut {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FadeConverter_FadeOut_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A fresh PropertyName object is built on every read, so two reads give different wrapper
    /// instances over whatever pointer the native side returns.
    /// </summary>
    public static PropertyName TotalDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FadeConverter_TotalDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates a new native converter and passes true, so this wrapper owns it and Dispose will
    /// delete it. The exception check runs after the chained constructor has finished, so a native
    /// construction error is thrown from here.
    /// </summary>
    public FadeConverter() : this(ModulePINVOKE.new_CodeBookProperty_FadeConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has the same structure as FadeConverter, and adds a CrossFade key next to its own FadeIn and
  /// FadeOut keys.
  /// </summary>
  public class CrossFadeConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// The pointer is upcast for the base class and stored unchanged here. cMemoryOwn true hands
    /// deletion to this wrapper's Dispose.
    /// </summary>
    public CrossFadeConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CrossFadeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Returns a zero handle for null, so callers can pass an absent converter to native code
    /// without a separate null check.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.CrossFadeConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Clears ownership before deleting and zeroes the handle afterward, so a second call skips the
    /// delete and goes straight to base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CrossFadeConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Calls a native getter specific to CrossFadeConverter, not the one behind
    /// FadeConverter.FadeIn. This code does not show that the two keys are equal, so use the key of
    /// the converter being configured.
    /// </summary>
    public static PropertyName FadeIn {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CrossFadeConverter_FadeIn_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like FadeIn, it reads this class's own native getter on every access and returns null for a
    /// zero pointer.
    /// </summary>
    public static PropertyName FadeOut {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CrossFadeConverter_FadeOut_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A key that only CrossFadeConverter exposes in this file. It is wrapped with ownership false,
    /// like every key here.
    /// </summary>
    public static PropertyName CrossFade {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CrossFadeConverter_CrossFade_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Builds and owns a new native object; a pending native error is thrown after the wrapper
    /// already exists.
    /// </summary>
    public CrossFadeConverter() : this(ModulePINVOKE.new_CodeBookProperty_CrossFadeConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Exposes one key, RenderMode. That key comes from a different native getter than
  /// DolbyAtmosConverter.RenderMode.
  /// </summary>
  public class IabRenderer : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Ownership passed here decides whether Dispose frees the native renderer.
    /// </summary>
    public IabRenderer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_IabRenderer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// A null renderer maps to a zero handle rather than an exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.IabRenderer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The delete runs only when the handle is non-zero and the wrapper still owns it; either way
    /// the handle is zeroed and base.Dispose is called.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_IabRenderer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Each read goes to native code and wraps the result without ownership; null means the native
    /// getter returned a zero pointer.
    /// </summary>
    public static PropertyName RenderMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_IabRenderer_RenderMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates and owns a native renderer. If native construction left an exception pending, it is
    /// thrown here.
    /// </summary>
    public IabRenderer() : this(ModulePINVOKE.new_CodeBookProperty_IabRenderer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Exposes no property keys; its members only manage the native object's lifetime.
  /// </summary>
  public class InsertConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// The base class gets the upcast pointer, and this class keeps the pointer it was given for
    /// its own delete call.
    /// </summary>
    public InsertConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_InsertConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Null yields a zero handle; otherwise the stored handle is returned as it is.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.InsertConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Under lock(this), ownership is cleared before the native delete so it runs at most once.
    /// Then the handle is zeroed and base.Dispose always runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_InsertConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Passes true, so the new native object belongs to this wrapper.
    /// </summary>
    public InsertConverter() : this(ModulePINVOKE.new_CodeBookProperty_InsertConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class KantarWatermarkConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// Holds the pointer as passed to the constructor. Dispose zeroes it once the native object has
    /// been released or dropped.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// cMemoryOwn false leaves the native object alive after Dispose; true makes Dispose delete it.
    /// </summary>
    public KantarWatermarkConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Null maps to a zero handle so native calls receive a null pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.KantarWatermarkConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The same delete-once order as the other wrappers: flag cleared, delete, handle zeroed, then
    /// base.Dispose on every call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_KantarWatermarkConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Returns only the key that names a setting, not the setting's value; the path itself is never
    /// read here.
    /// </summary>
    public static PropertyName LicensePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_LicensePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like the other credential-named keys, this yields a PropertyName, not a password; no secret
    /// value passes through this getter.
    /// </summary>
    public static PropertyName LicensePassword {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_LicensePassword_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Reads the key from native code on every access and wraps it without ownership; a zero
    /// pointer gives null.
    /// </summary>
    public static PropertyName AudienceLicensePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_AudienceLicensePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Yields the key for a login setting only; the login value is stored and read elsewhere
    /// through this key.
    /// </summary>
    public static PropertyName OnlineLogin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_OnlineLogin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns a key, not a credential, following the same null and exception rules as the other
    /// getters.
    /// </summary>
    public static PropertyName OnlinePassword {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_OnlinePassword_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The key names a port setting; this code neither checks nor converts any port number.
    /// </summary>
    public static PropertyName Port {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_Port_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Null is returned only when the native getter gives a zero pointer.
    /// </summary>
    public static PropertyName Server {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_Server_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A pending native error is thrown after the wrapper is built, so the caller gets the
    /// exception, not the wrapper.
    /// </summary>
    public static PropertyName LicenseId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_LicenseId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The key names a file setting; no file is opened or checked here.
    /// </summary>
    public static PropertyName MetadataFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_MetadataFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The last key of this class; like the others it gives a new non-owning PropertyName on each
    /// read.
    /// </summary>
    public static PropertyName UniqueContentId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_UniqueContentId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

  public partial class AutoDuckConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// No member has an explicit value, so Linear is 0, Logarithmic 1, Exponential 2, Cosine 3 and
    /// Sine 4. Inserting or reordering members changes the numbers of those that follow, which
    /// matters wherever these numbers reach native code.
    /// </summary>
    public enum FadeShapeType {
      Linear,
      Logarithmic,
      Exponential,
      Cosine,
      Sine
    }

    /// <summary>
    /// Fetched from native code on every read and wrapped with ownership false; null for a zero
    /// pointer.
    /// </summary>
    public static PropertyName InnerFadeInDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_InnerFadeInDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same pattern as the other keys: native getter, non-owning wrapper, then the
    /// pending-exception check.
    /// </summary>
    public static PropertyName DuckAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_DuckAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns the key only; no threshold value or range is checked in this code.
    /// </summary>
    public static PropertyName Threshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_Threshold_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A native error raised while fetching the key is thrown here instead of returning.
    /// </summary>
    public static PropertyName MaximumPause {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_MaximumPause_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This getter returns only a key; nothing in this code ties a stored value to FadeShapeType or
    /// checks it against that enum.
    /// </summary>
    public static PropertyName FadeInShape {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_FadeInShape_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The counterpart key to FadeInShape, read through its own native getter.
    /// </summary>
    public static PropertyName FadeOutShape {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_FadeOutShape_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Chains to the two-argument constructor with a new native object and ownership true, so
    /// Dispose will delete that object.
    /// </summary>
    public AutoDuckConverter() : this(ModulePINVOKE.new_CodeBookProperty_AutoDuckConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Exposes the keys Variants, Channels and Language, plus lifetime management of the native
  /// object.
  /// </summary>
  public class DeinterleaveConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// The upcast pointer goes to the base class; the original pointer is kept here for the delete
    /// call.
    /// </summary>
    public DeinterleaveConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DeinterleaveConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Null yields a zero handle rather than a thrown exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.DeinterleaveConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Deletes at most once: ownership is cleared first, the handle is zeroed afterward, and
    /// base.Dispose runs on every call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DeinterleaveConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null when native code returns a zero
    /// pointer.
    /// </summary>
    public static PropertyName Variants {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterleaveConverter_Variants_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns a key only; no channel count or layout is checked here.
    /// </summary>
    public static PropertyName Channels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterleaveConverter_Channels_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A pending native error is thrown after the wrapper is built.
    /// </summary>
    public static PropertyName Language {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DeinterleaveConverter_Language_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates and owns a new native object; Dispose will delete it.
    /// </summary>
    public DeinterleaveConverter() : this(ModulePINVOKE.new_CodeBookProperty_DeinterleaveConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Holds five nested enums and the largest set of property keys in this file. Several keys carry
  /// Obsolete, so each use of them compiles with a warning, but they are still fetched from native
  /// code.
  /// </summary>
  public class DolbyAtmosConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// Values follow declaration order: Stereo is 0, C_L_R_Ls_Rs_LFE is 1 and C_Lc_Rc_L_R_Ls_Rs_LFE
    /// is 2.
    /// </summary>
    public enum RenderModeType {
      Stereo,
      C_L_R_Ls_Rs_LFE,
      C_Lc_Rc_L_R_Ls_Rs_LFE
    }

    /// <summary>
    /// Numbered by position, so BS_1770_4 is 0 and BS_1770_1 is 3. The suffix is therefore not the
    /// numeric value: BS_1770_2 is 2 only by coincidence, and LEQ_A is 4.
    /// </summary>
    public enum MeteringModeType {
      BS_1770_4,
      BS_1770_3,
      BS_1770_2,
      BS_1770_1,
      LEQ_A
    }

    /// <summary>
    /// The underlying number is the position, not a decibel figure. TRIM_LEVEL_AUTO is 0,
    /// TRIM_LEVEL_0DB is 1, and each later member goes down 3 dB by name, so TRIM_LEVEL_MINUS9DB
    /// has the value 4 and TRIM_LEVEL_MINUS12DB has 5.
    /// </summary>
    public enum TrimLevelType {
      TRIM_LEVEL_AUTO,
      TRIM_LEVEL_0DB,
      TRIM_LEVEL_MINUS3DB,
      TRIM_LEVEL_MINUS6DB,
      TRIM_LEVEL_MINUS9DB,
      TRIM_LEVEL_MINUS12DB
    }
    
    /// <summary>
    /// CBI_9_1_6 is 0, CBI_7_1_4 is 1 and CBI_5_1_4 is 2, so the largest layout by name has the
    /// lowest number.
    /// </summary>
    public enum ChannelConfigurationType {
      CBI_9_1_6,
      CBI_7_1_4,
      CBI_5_1_4
    }

    /// <summary>
    /// Ungated is 0, Speech 1 and Level 2. Adding a member anywhere but at the end shifts the later
    /// values.
    /// </summary>
    public enum GatingType {
      Ungated,
      Speech,
      Level
    }

    /// <summary>
    /// Holds the pointer as passed in, separate from the upcast pointer the base class received.
    /// Dispose resets it to zero.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// cMemoryOwn controls whether this wrapper's Dispose deletes the native converter.
    /// </summary>
    public DolbyAtmosConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Maps null to a zero handle for native calls.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.DolbyAtmosConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Serialized by lock(this). The native delete happens only while the handle is non-zero and
    /// owned, and base.Dispose runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyAtmosConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Calls a native getter separate from IabRenderer.RenderMode's, so the two keys are not shown
    /// here to be the same object.
    /// </summary>
    public static PropertyName RenderMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_RenderMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Yields the key only; nothing here limits the stored value to MeteringModeType.
    /// </summary>
    public static PropertyName MeteringMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_MeteringMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Read fresh from native code on every access, with null returned for a zero pointer.
    /// </summary>
    public static PropertyName SurroundTrim {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_SurroundTrim_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same getter pattern as SurroundTrim, through its own native call.
    /// </summary>
    public static PropertyName HeightTrim {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_HeightTrim_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A native error raised while fetching the key is thrown after the wrapper is built.
    /// </summary>
    public static PropertyName EnableDialogueIntelligence {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_EnableDialogueIntelligence_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns a non-owning key; no threshold value is checked here.
    /// </summary>
    public static PropertyName SpeechThreshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_SpeechThreshold_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Only the key is returned; this code does not check the value against
    /// ChannelConfigurationType.
    /// </summary>
    public static PropertyName ChannelConfiguration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_ChannelConfiguration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Each read builds a new PropertyName around the native pointer, without ownership.
    /// </summary>
    public static PropertyName IntegratedSpeechGatedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedSpeechGatedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The counterpart of IntegratedSpeechGatedLoudness, fetched through its own native getter.
    /// </summary>
    public static PropertyName IntegratedLevelGatedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedLevelGatedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Marked Obsolete as a warning, not an error, so existing callers still compile; the getter
    /// works exactly like the non-obsolete keys.
    /// </summary>
    [System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
    public static PropertyName ShortTerm10sUngatedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_ShortTerm10sUngatedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete like ShortTerm10sUngatedLoudness, so each use compiles with a warning; it still
    /// fetches and wraps a native key.
    /// </summary>
    [System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
    public static PropertyName ShortTerm10sSpeechGatedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_ShortTerm10sSpeechGatedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Also Obsolete; reading it still calls native code and can throw a pending native exception.
    /// </summary>
    [System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
    public static PropertyName ShortTerm3sUngatedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_ShortTerm3sUngatedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete, and its getter is the same as the rest: a native call, then a non-owning wrapper
    /// or null.
    /// </summary>
    [System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
    public static PropertyName IntegratedLoudnessGating {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedLoudnessGating_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns the key only; no percentage value is read or checked here.
    /// </summary>
    public static PropertyName IntegratedSpeechPercentage {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedSpeechPercentage_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same pattern: native getter, wrapper with ownership false, then the exception check.
    /// </summary>
    public static PropertyName IntegratedLoudness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedLoudness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Null is returned only when the native getter returns a zero pointer.
    /// </summary>
    public static PropertyName IntegratedLoudnessRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_IntegratedLoudnessRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Fetched again from native code on every read; callers that need one instance should keep the
    /// returned object.
    /// </summary>
    public static PropertyName SamplePeak {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_SamplePeak_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like SamplePeak, it yields a key from its own native getter.
    /// </summary>
    public static PropertyName TruePeak {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_TruePeak_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete, so each use warns at compile time, but the getter still returns a live native key.
    /// </summary>
    [System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
    public static PropertyName LoudnessMeasurements {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosConverter_LoudnessMeasurements_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates a new native converter owned by this wrapper; a pending native error is thrown after
    /// the chained constructor has run.
    /// </summary>
    public DolbyAtmosConverter() : this(ModulePINVOKE.new_CodeBookProperty_DolbyAtmosConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
