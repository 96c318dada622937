/*
 * Wraps native analyzer and converter objects as three nested classes of CodeBookProperty, and
 * exposes named property keys from the native module through static getters. TeletextAnalyzer
 * extends MetadataAnalyzer, MetadataConverter extends MediaFilter, and MplConverter extends
 * MetadataConverter. Each constructor hands its base an upcast pointer and keeps the pointer it
 * received, so each level of the hierarchy holds its own HandleRef. Disposal runs from the most
 * derived class to the base under one lock. The native object is deleted only while the wrapper
 * owns it. After every native call, the ModulePINVOKE.SWIGPendingException slot is checked, and
 * any exception stored there is rethrown in managed code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {

  public partial class TeletextAnalyzer : CodeBookProperty.MetadataAnalyzer {
    /// <summary>
    /// Hides the base class field of the same name. The base keeps the pointer produced by the
    /// upcast call, while this field keeps the pointer exactly as passed in, so calls typed to
    /// TeletextAnalyzer and calls typed to MetadataAnalyzer each get a pointer of their own kind.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first and receives the upcast pointer; only afterwards is this
    /// class's own HandleRef filled in. cMemoryOwn is passed on unchanged, so it decides whether
    /// any Dispose in the chain deletes the native object. The parameterless constructor passes
    /// true; wrappers around pointers the caller still owns pass false.
    /// </summary>
    public TeletextAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      // HandleRef keeps this wrapper reachable while a platform-invoke call that receives the
      // handle is still running, so the wrapper cannot be collected in the middle of a native
      // call.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so that a null argument can be handled: native calls then receive a zero pointer
    /// instead of a NullReferenceException being thrown in managed code. It returns the underived
    /// pointer held by this class, not the upcast one kept by the base.
    /// </summary>
    public static HandleRef getCPtr(TeletextAnalyzer obj) {
      // After Dispose the field has been reset, so a disposed wrapper also yields the zero handle
      // here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The disposing argument is only passed on to the base. The native release below happens
    /// whether the call comes from Dispose or from elsewhere, as long as a nonzero handle remains.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The lock is taken on the wrapper itself, so two threads disposing the same object run one
      // after the other. Only the first of them sees a nonzero handle.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is not declared in this class, so it is the one inherited flag shared
          // across the whole chain.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call. A repeated Dispose then cannot delete
            // twice, and when base.Dispose below checks the same flag it finds false and leaves
            // the already deleted object alone.
            swigCMemOwn = false;
            // Deletes through the derived pointer, so the whole native object is destroyed from
            // the most derived level.
            ModulePINVOKE.delete_CodeBookProperty_TeletextAnalyzer(swigCPtr);
          }
          // The handle is reset even for non-owning wrappers, so later getCPtr calls and repeated
          // Dispose calls see zero and skip the native work.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called inside the lock and also when the handle was already zero, so every level of the
        // chain gets its cleanup exactly on the same path.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a new native analyzer and passes true, so this wrapper owns it and Dispose will
    /// delete it.
    /// </summary>
    public TeletextAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_TeletextAnalyzer(), true) {
      // The check runs only after the chained constructor has finished wrapping the new pointer
      // with ownership set; a pending native error surfaces here as a managed exception.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  

    /// <summary>
    /// Static key getter: it needs no TeletextAnalyzer instance. Nothing is cached, so every read
    /// calls into native code again and builds a fresh wrapper.
    /// </summary>
    public static PropertyName VancLine1 {
      get {
        // The native getter returns a raw pointer to the key object.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VancLine1_get();
        // A zero pointer becomes null rather than a wrapper. Otherwise false is passed as the
        // ownership flag, so this wrapper is not marked as owner of the native key.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The wrapper is built before this check; if an exception is pending it is thrown and the
        // new wrapper is simply dropped.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Same read path as VancLine1 but through its own native getter. Two reads of one key give two
    /// distinct PropertyName objects, so reference comparison between reads does not match.
    /// </summary>
    public static PropertyName VancLine2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VancLine2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Can return null when the native side yields a zero pointer, so a caller that passes the key
    /// on must test for null first.
    /// </summary>
    public static PropertyName Page {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_Page_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// First of the VbiLine keys. Each has its own native getter, so they are separate keys, not
    /// positions in one indexed list.
    /// </summary>
    public static PropertyName VbiLine1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VbiLine1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Same pattern as VbiLine1, with its own native getter.
    /// </summary>
    public static PropertyName VbiLine2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VbiLine2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// A pending native error is rethrown here before the key is returned, so a caller never
    /// receives a key from a failed call.
    /// </summary>
    public static PropertyName VbiLine3 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VbiLine3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Not owned by the returned wrapper, same as every key getter in this file.
    /// </summary>
    public static PropertyName VbiLine4 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VbiLine4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Last of the VbiLine keys in this class.
    /// </summary>
    public static PropertyName VbiLine5 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_VbiLine5_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Read the same way as the line keys above, through its own native getter.
    /// </summary>
    public static PropertyName FillType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_FillType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Last key exposed by TeletextAnalyzer.
    /// </summary>
    public static PropertyName NationalOption {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextAnalyzer_NationalOption_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  
  }

  /// <summary>
  /// Base for MplConverter. It layers its own handle over MediaFilter in the same two-pointer
  /// scheme used by TeletextAnalyzer.
  /// </summary>
  public class MetadataConverter : CodeBookProperty.MediaFilter {
  /// <summary>
  /// Holds the pointer as received by the constructor; MediaFilter keeps the upcast copy of it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Null maps to a zero handle. Otherwise it returns this class's own pointer, which is the one
  /// the MetadataConverter-typed native calls expect.
  /// </summary>
  public static HandleRef getCPtr(MetadataConverter obj) {
    if (obj == null) return new HandleRef(null, IntPtr.Zero);
    return obj.swigCPtr;
  }

  /// <summary>
  /// Same release order as TeletextAnalyzer: clear ownership, delete, zero the handle, then let
  /// MediaFilter run its own Dispose under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only by the first owning Dispose, because the flag was cleared just above.
          ModulePINVOKE.delete_CodeBookProperty_MetadataConverter(swigCPtr);
        }
        // Zeroed even when not owned, so a disposed converter hands out only zero handles.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Public so that code holding a raw native pointer can wrap it. Pass true only if this wrapper
  /// should delete the native object on Dispose.
  /// </summary>
  public MetadataConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MetadataConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

    /// <summary>
    /// Allocates a new native converter and takes ownership of it. A pending native error is
    /// rethrown after the wrapper is set up.
    /// </summary>
    public MetadataConverter() : this(ModulePINVOKE.new_CodeBookProperty_MetadataConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  

    /// <summary>
    /// Static key getter with the same null and ownership handling as the TeletextAnalyzer keys.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Each read calls the native getter again; nothing is kept in managed fields.
    /// </summary>
    public static PropertyName TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Returns null if the native getter yields a zero pointer.
    /// </summary>
    public static PropertyName FieldOrder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataConverter_FieldOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Last key defined on MetadataConverter. MplConverter inherits these keys as statics reachable
    /// through the base class.
    /// </summary>
    public static PropertyName PreserveOriginalAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataConverter_PreserveOriginalAnc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  
  }

  public partial class MplConverter : CodeBookProperty.MetadataConverter {
  /// <summary>
  /// Kept alongside the MetadataConverter and MediaFilter pointers, so an MplConverter holds three
  /// handles, one per level.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// A null converter yields the zero handle, which native calls receive as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(MplConverter obj) {
    if (obj == null) return new HandleRef(null, IntPtr.Zero);
    return obj.swigCPtr;
  }

  /// <summary>
  /// Runs first in a three-level chain. Clearing the shared ownership flag here keeps
  /// MetadataConverter and MediaFilter from deleting the same object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes from the most derived type, before any base Dispose runs.
          ModulePINVOKE.delete_CodeBookProperty_MplConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Continues into MetadataConverter.Dispose, which then finds the flag already cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The upcast pointer goes to MetadataConverter, which upcasts once more for MediaFilter.
  /// cMemoryOwn travels unchanged down to the base.
  /// </summary>
  public MplConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MplConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  

    /// <summary>
    /// Key getters of MplConverter follow one pattern: call the native getter, wrap a nonzero
    /// pointer without ownership, rethrow any pending error, and return.
    /// </summary>
    public static PropertyName DeformatLxfAncToAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatLxfAncToAnc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Distinct from DeformatLxfAncToAnc: each name maps to its own native getter and so to its own
    /// key.
    /// </summary>
    public static PropertyName DeformatAvcIntraVancUserDataToAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAvcIntraVancUserDataToAnc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAvcIntraUmidUserDataToLtc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAvcIntraUmidUserDataToLtc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Returns a new wrapper on every read, so storing the result once avoids repeated native
    /// calls.
    /// </summary>
    public static PropertyName DeformatLxfVbiToVbi {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatLxfVbiToVbi_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatMxfAncToAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatMxfAncToAnc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatGxfAncToAnc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfAncToAnc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Paired with DeformatVbiToField2; each of the two has its own native getter.
    /// </summary>
    public static PropertyName DeformatVbiToField1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatVbiToField1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatVbiToField2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatVbiToField2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatGxfVbiToField1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfVbiToField1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatGxfVbiToField2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfVbiToField2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Null is possible if the native side returns a zero pointer; callers should test before use.
    /// </summary>
    public static PropertyName DeformatCdpToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatCdpToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatC608ToField1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatC608ToField1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatC608ToField2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatC608ToField2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// A pending native exception is thrown before the key reaches the caller.
    /// </summary>
    public static PropertyName DeformatMxfAncToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatMxfAncToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatTimeCodeSampleToVitc1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatTimeCodeSampleToVitc1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToField1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToField1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToField2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToField2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Wrapper built with ownership false, as for every key in this class.
    /// </summary>
    public static PropertyName DeformatGa94ToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGa94ToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatSeiToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatSeiToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatSeiToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatSeiToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatGa94ToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGa94ToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Read the same way as the other Deformat keys.
    /// </summary>
    public static PropertyName DeformatAncToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatSeiToBar {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatSeiToBar_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToBar {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToBar_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatScteToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatScteToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Second of a Field1/Field2 pair; the two keys are fetched separately.
    /// </summary>
    public static PropertyName DeformatScteToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatScteToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatAncToScte104 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatAncToScte104_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatDivicomToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatDivicomToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatDivicomToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatDivicomToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Same pattern, with its own native getter.
    /// </summary>
    public static PropertyName DeformatGxfC608ToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfC608ToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatGxfC608ToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfC608ToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatDifC608ToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatDifC608ToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatDifC608ToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatDifC608ToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Each access crosses into native code; nothing is cached on the managed side.
    /// </summary>
    public static PropertyName DeformatGxfTimecodeToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatGxfTimecodeToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatSeiToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatSeiToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName DeformatVbiToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatVbiToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Last of the Deformat keys; the Format keys below use the same read path.
    /// </summary>
    public static PropertyName DeformatMpeg2GopTimecodeToTimecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_DeformatMpeg2GopTimecodeToTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// First of the Format keys, read exactly like the Deformat keys above.
    /// </summary>
    public static PropertyName FormatA53ToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatA53ToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatSeiToTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatSeiToTimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatSeiToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatSeiToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatSeiToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatSeiToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatScteToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatScteToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatScteToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatScteToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Paired with FormatScte21ToC608Field2, each fetched through its own native getter.
    /// </summary>
    public static PropertyName FormatScte21ToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatScte21ToC608Field1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatScte21ToC608Field2 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatScte21ToC608Field2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatA53ToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatA53ToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    public static PropertyName FormatAncToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatAncToC708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  

    /// <summary>
    /// Last key of MplConverter. Like the others it may return null and is not owned by the
    /// returned wrapper.
    /// </summary>
    public static PropertyName FormatAncToAfd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_FormatAncToAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  
  }

  
}

}
