/*
 * Wraps a native converter's property names and three nested native-backed types (Overlay,
 * MovieOverlay, Insert) for managed callers. Each static property asks native code for a pointer
 * to a PropertyName and wraps it with ownership false, giving null when the pointer is zero. Each
 * Get...(int index) method wraps the returned pointer with ownership true and has no zero check.
 * After every native call, a pending native exception is retrieved and thrown in place of the
 * result. Each nested type keeps a HandleRef and an ownership flag, and frees its native object
 * through Dispose or the finalizer, clearing the flag first so later calls do not free it again.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : IDisposable {
  public partial class VplConverter : OpenCLConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// The native getter runs on every read and nothing is cached, so each access builds a new
    /// PropertyName wrapper around the same kind of pointer. A zero pointer yields null rather than
    /// an empty wrapper. The false argument is the ownership flag, which in the nested classes
    /// below decides whether Dispose deletes the native object.
    /// </summary>
    public static PropertyName UserTimeCompressionEnableQualityAnalysis { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionEnableQualityAnalysis_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Same shape as the getter above. The pending-exception check comes after the wrapper is
    /// built, so a native failure shows up as the retrieved exception and the caller never receives
    /// the wrapper.
    /// </summary>
    public static PropertyName UserTimeCompressionBlendMaxDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlendMaxDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName UserTimeCompressionBlendSoftFrameSync { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlendSoftFrameSync_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName UserTimeCompressionUpperMcQualityThresholdPc { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionUpperMcQualityThresholdPc_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// This getter and the one before it differ only in the native entry point they call. Callers
    /// that need both must read each separately, since no value is shared between reads.
    /// </summary>
    public static PropertyName UserTimeCompressionLowerMcQualityThresholdPc { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionLowerMcQualityThresholdPc_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// CustomCadenceType, CustomCadenceStartPhase and CustomMinStageQueueSize follow the same
    /// null-on-zero, non-owning pattern, and each makes its own native call per read.
    /// </summary>
    public static PropertyName CustomCadenceType { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_CustomCadenceType_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName CustomCadenceStartPhase { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_CustomCadenceStartPhase_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName CustomMinStageQueueSize { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_CustomMinStageQueueSize_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Static, so it needs no VplConverter instance; the name is fetched from native code, not
    /// taken from any object's state.
    /// </summary>
    public static PropertyName ComputeMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_ComputeMode_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Follows the same pattern as the other static name getters: wrap without ownership, null on
    /// zero, then check for a pending native exception.
    /// </summary>
    public static PropertyName DeviceIndex { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_DeviceIndex_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

    /// <summary>
    /// Creates a new native converter and passes the pointer, together with true, to the
    /// two-argument constructor, so this managed instance owns the native object it just created.
    /// </summary>
    public VplConverter() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter(), true) {
      // Runs after the chained constructor has stored the pointer. If native construction recorded
      // an error, the exception escapes from new and the caller gets no reference to the object.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Managed handle to one native overlay object, plus static accessors for the property names
    /// that describe overlays. The names are read per class through static members, not from any
    /// instance, so they can be fetched without constructing an Overlay.
    /// </summary>
    public class Overlay : IDisposable {
      /// <summary>
      /// HandleRef keeps this wrapper reachable while the pointer is passed to a native call, so
      /// the finalizer cannot release it in the middle of that call. It is replaced with a zero
      /// handle once released.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// When true, Dispose or the finalizer deletes the native object. It is cleared before that
      /// delete so the object is freed once.
      /// </summary>
      protected bool swigCMemOwn;

      /// <summary>
      /// Wraps an existing pointer. With cMemoryOwn true, this instance becomes responsible for
      /// deleting the native object; with false, it only refers to an object that something else
      /// frees.
      /// </summary>
      public Overlay(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Lets callers pass a possibly null Overlay to native code: null maps to a zero handle with
      /// no managed target, otherwise the stored HandleRef is returned as is.
      /// </summary>
      public static HandleRef getCPtr(CodeBookProperty.VplConverter.Overlay obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Runs only if Dispose was never called, because Dispose suppresses finalization. It goes
      /// through the same release path with disposing false.
      /// </summary>
      ~Overlay() {
        Dispose(false);
      }

      /// <summary>
      /// Releases the native object now instead of waiting for garbage collection. Calling it again
      /// finds a zero handle and does nothing.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        // Suppressing finalization after the release keeps the finalizer from entering Dispose a
        // second time for this object.
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The disposing argument does not change what runs here; both the explicit and the finalizer
      /// path perform the same native release.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        // Serializes concurrent Dispose calls on the same instance, so only one of them can see
        // the nonzero handle and act on it.
        lock(this) {
          // A zero handle means the object was already released or was wrapped from a zero
          // pointer, so the whole release is skipped.
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // Clearing the flag before the native delete means a second entry into this block
              // cannot issue another delete for the same pointer.
              swigCMemOwn = false;
              ModulePINVOKE.delete_CodeBookProperty_VplConverter_Overlay(swigCPtr);
            }
            // Reset even for non-owning wrappers, so after Dispose this instance no longer refers
            // to the native object, whoever owns it.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Reads the Buffer property name for overlays. It returns null only when native code returns
      /// a zero pointer.
      /// </summary>
      public static PropertyName Buffer { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Buffer_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// The index goes to native code unchanged, with no range check on this side: GetBuffer(3)
      /// asks the native side for the name at 3. The result is wrapped even if the pointer is zero,
      /// unlike the static getter above.
      /// </summary>
      public static PropertyName GetBuffer(int index) {
        // Ownership is true here, unlike the static getters, so this PropertyName is taken as
        // responsible for the native name it receives.
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetBuffer(index), true);
        // A pending native exception replaces the return value; the wrapper already built is
        // dropped and left to collection.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same null-on-zero, non-owning pattern as Buffer, for the Width name.
      /// </summary>
      public static PropertyName Width { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Width_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Passes index straight through and returns an owning wrapper; no null result is possible
      /// from this method.
      /// </summary>
      public static PropertyName GetWidth(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetWidth(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Height name getter, with the same rules as Width.
      /// </summary>
      public static PropertyName Height { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Height_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// As with GetWidth, the index is not validated here, and the result wraps whatever pointer
      /// native code returns, taking ownership of it.
      /// </summary>
      public static PropertyName GetHeight(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetHeight(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Left name getter; each read makes a fresh native call.
      /// </summary>
      public static PropertyName Left { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Left_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Owning wrapper for the indexed Left name; a pending native exception is thrown instead of
      /// returning it.
      /// </summary>
      public static PropertyName GetLeft(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetLeft(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Top name getter, non-owning, null on a zero pointer.
      /// </summary>
      public static PropertyName Top { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Top_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// The index is forwarded unchanged; for example, GetTop(0) and GetTop(1) make two separate
      /// native calls and return two independent owning wrappers.
      /// </summary>
      public static PropertyName GetTop(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetTop(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Opacity name getter; same pattern as the other overlay names.
      /// </summary>
      public static PropertyName Opacity { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Opacity_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Opacity name, wrapped with ownership true and no zero check.
      /// </summary>
      public static PropertyName GetOpacity(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetOpacity(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// StartTime name getter for overlays.
      /// </summary>
      public static PropertyName StartTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_StartTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed StartTime name, with the same ownership and exception handling as the other Get
      /// methods.
      /// </summary>
      public static PropertyName GetStartTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetStartTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// EndTime name getter, non-owning, null on zero.
      /// </summary>
      public static PropertyName EndTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_EndTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed EndTime name; no relation between the start and end indexes is checked on this
      /// side.
      /// </summary>
      public static PropertyName GetEndTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetEndTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// FadeInTime name getter.
      /// </summary>
      public static PropertyName FadeInTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_FadeInTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed FadeInTime name, owning wrapper, pending exception rethrown.
      /// </summary>
      public static PropertyName GetFadeInTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetFadeInTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// FadeOutTime name getter, same pattern.
      /// </summary>
      public static PropertyName FadeOutTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_FadeOutTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed FadeOutTime name; the index is forwarded without checks.
      /// </summary>
      public static PropertyName GetFadeOutTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetFadeOutTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Format name getter for overlays. It is separate from the MovieOverlay and Insert Format
      /// getters, which call their own native entry points.
      /// </summary>
      public static PropertyName Format { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_Format_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Format name, returned as an owning wrapper.
      /// </summary>
      public static PropertyName GetFormat(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Overlay_GetFormat(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Allocates a new native overlay and takes ownership of it through the two-argument
      /// constructor. The exception check runs after the handle is stored.
      /// </summary>
      public Overlay() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter_Overlay(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    }
    /// <summary>
    /// Handle to a native movie overlay object, with the same ownership and release rules as
    /// Overlay. Its static name accessors cover Id, AssembledFormat and ScalingFactorX/Y in place
    /// of Buffer, with one static getter and one indexed Get method for each name.
    /// </summary>
    public class MovieOverlay : IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      /// <summary>
      /// Stores the pointer and ownership flag exactly as Overlay does; an owning wrapper deletes
      /// the native object on release.
      /// </summary>
      public MovieOverlay(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper becomes a zero handle, so native calls receive a null pointer instead of a
      /// managed exception being raised here.
      /// </summary>
      public static HandleRef getCPtr(CodeBookProperty.VplConverter.MovieOverlay obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Finalizer fallback when Dispose was not called; it shares the single release path below.
      /// </summary>
      ~MovieOverlay() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Locks the instance, deletes the native object only if owned, then zeroes the handle so
      /// repeated calls do nothing.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // The flag is cleared first so the delete below is issued once per owned pointer.
              swigCMemOwn = false;
              ModulePINVOKE.delete_CodeBookProperty_VplConverter_MovieOverlay(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Id name getter for movie overlays, non-owning, null on a zero pointer.
      /// </summary>
      public static PropertyName Id { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Id_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Forwards index to native code and wraps the result with ownership; for example, GetId(2)
      /// returns a new wrapper on every call.
      /// </summary>
      public static PropertyName GetId(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetId(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Format name getter for movie overlays, separate from the Overlay.Format getter.
      /// </summary>
      public static PropertyName Format { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Format_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      public static PropertyName GetFormat(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetFormat(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// AssembledFormat name getter, which the Overlay class does not expose.
      /// </summary>
      public static PropertyName AssembledFormat { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_AssembledFormat_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed AssembledFormat name, owning wrapper, no zero check.
      /// </summary>
      public static PropertyName GetAssembledFormat(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetAssembledFormat(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Width name getter for movie overlays.
      /// </summary>
      public static PropertyName Width { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Width_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Width name; the index is forwarded unchanged.
      /// </summary>
      public static PropertyName GetWidth(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetWidth(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Height name getter, same pattern.
      /// </summary>
      public static PropertyName Height { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Height_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Height name, owning wrapper, pending exception rethrown.
      /// </summary>
      public static PropertyName GetHeight(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetHeight(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Left name getter.
      /// </summary>
      public static PropertyName Left { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Left_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Left name.
      /// </summary>
      public static PropertyName GetLeft(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetLeft(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Top name getter.
      /// </summary>
      public static PropertyName Top { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Top_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Top name, returned even if native code gives a zero pointer.
      /// </summary>
      public static PropertyName GetTop(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetTop(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Opacity name getter.
      /// </summary>
      public static PropertyName Opacity { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_Opacity_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Opacity name.
      /// </summary>
      public static PropertyName GetOpacity(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetOpacity(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// ScalingFactorX name getter, paired with ScalingFactorY below; each is fetched by its own
      /// native call.
      /// </summary>
      public static PropertyName ScalingFactorX { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_ScalingFactorX_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed ScalingFactorX name, owning wrapper.
      /// </summary>
      public static PropertyName GetScalingFactorX(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetScalingFactorX(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// ScalingFactorY name getter.
      /// </summary>
      public static PropertyName ScalingFactorY { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_ScalingFactorY_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed ScalingFactorY name; the X and Y indexes are independent and not checked against
      /// each other.
      /// </summary>
      public static PropertyName GetScalingFactorY(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetScalingFactorY(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// StartTime name getter for movie overlays.
      /// </summary>
      public static PropertyName StartTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_StartTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed StartTime name.
      /// </summary>
      public static PropertyName GetStartTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetStartTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// EndTime name getter.
      /// </summary>
      public static PropertyName EndTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_EndTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed EndTime name.
      /// </summary>
      public static PropertyName GetEndTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetEndTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// FadeInTime name getter.
      /// </summary>
      public static PropertyName FadeInTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_FadeInTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed FadeInTime name.
      /// </summary>
      public static PropertyName GetFadeInTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetFadeInTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// FadeOutTime name getter.
      /// </summary>
      public static PropertyName FadeOutTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_FadeOutTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed FadeOutTime name, owning wrapper, pending exception rethrown.
      /// </summary>
      public static PropertyName GetFadeOutTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_MovieOverlay_GetFadeOutTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Creates a native movie overlay owned by this instance. If native construction failed, the
      /// retrieved exception is thrown from the constructor.
      /// </summary>
      public MovieOverlay() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter_MovieOverlay(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    }
    public partial class Insert : IDisposable {
      /// <summary>
      /// Insert follows the same handle, ownership and release rules as the two overlay classes,
      /// and exposes name accessors for Id, Format and AssembledFormat.
      /// </summary>
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      /// <summary>
      /// Wraps an existing pointer; ownership true makes release delete the native insert.
      /// </summary>
      public Insert(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Null maps to a zero handle, so native code sees a null pointer for a missing Insert.
      /// </summary>
      public static HandleRef getCPtr(CodeBookProperty.VplConverter.Insert obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~Insert() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Same release sequence as the overlay classes: lock, delete if owned, then zero the handle.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // Clearing ownership first means a second release attempt cannot delete the same
              // native insert again.
              swigCMemOwn = false;
              ModulePINVOKE.delete_CodeBookProperty_VplConverter_Insert(swigCPtr);
            }
            // The zeroed handle makes every later Dispose or finalizer call skip the release
            // entirely.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Id name getter for inserts, non-owning, null on zero.
      /// </summary>
      public static PropertyName Id { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Id_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Id name; the index is forwarded unchanged and the result is owned.
      /// </summary>
      public static PropertyName GetId(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetId(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Format name getter for inserts.
      /// </summary>
      public static PropertyName Format { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Format_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed Format name, owning wrapper.
      /// </summary>
      public static PropertyName GetFormat(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetFormat(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// AssembledFormat name getter for inserts.
      /// </summary>
      public static PropertyName AssembledFormat { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_AssembledFormat_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

      /// <summary>
      /// Indexed AssembledFormat name; a pending native exception is thrown instead of returning
      /// the wrapper.
      /// </summary>
      public static PropertyName GetAssembledFormat(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetAssembledFormat(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

    }
  }

}
}
