/*
 * Exposes native property-name objects for a converter's insert, transform and gamut settings, and
 * for two decompressor types, through managed wrappers around native pointers. Each static getter
 * asks native code for a fixed object on every read and wraps it without ownership, returning null
 * when the pointer is zero. Each indexed Get method wraps the returned pointer with ownership and
 * does no zero check. After every native call a pending-exception flag is checked, and any stored
 * error is rethrown in managed code before a result is returned. The wrapper classes hold a
 * HandleRef, delete native memory only when they own it, and pass disposal from derived classes to
 * base classes.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty : global::System.IDisposable {

  public partial class VplConverter : OpenCLConverter, SelectableComputeSwigInterface {
    public partial class Insert : global::System.IDisposable {
      /// <summary>
      /// Every read builds a new PropertyName, so two reads give two distinct managed objects even
      /// when the native pointer is the same; compare them by content rather than by reference.
      /// </summary>
      public static PropertyName Width {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Width_get();
          // The false ownership flag marks this wrapper as borrowing the native object; in the
          // wrapper classes shown below, only an owning wrapper deletes native memory on Dispose.
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          // The check comes after the wrapper is built, so a native error surfaces as a managed
          // exception and the half-made result is never returned.
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The index is passed to native code unchanged, with no range check on this side.
      /// </summary>
      public static PropertyName GetWidth(int index) {
        // Ownership is true here, unlike the Width property, so this wrapper is the one
        // responsible for the native object it holds. There is no zero test, so a zero pointer
        // still gives a non-null PropertyName.
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetWidth(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Reads the same way as Width: non-owning, new wrapper per read, null for a zero pointer.
      /// </summary>
      public static PropertyName Height {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Height_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Works the same way as GetWidth: an owning wrapper built even from a zero pointer, with any
      /// native error rethrown before returning.
      /// </summary>
      public static PropertyName GetHeight(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetHeight(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed result; disposing it is not meant to free the shared native object.
      /// </summary>
      public static PropertyName Left {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Left_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed, owning counterpart of Left; the index is not validated before the native call.
      /// </summary>
      public static PropertyName GetLeft(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetLeft(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same borrowed-wrapper read as the other static getters of this class.
      /// </summary>
      public static PropertyName Top {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_Top_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning result, so the caller should Dispose it when finished.
      /// </summary>
      public static PropertyName GetTop(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetTop(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// StartTime exists here and again on Transform. The two getters call different native entry
      /// points, so their results need not match.
      /// </summary>
      public static PropertyName StartTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_StartTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning wrapper for the indexed start-time name; the pending-exception check runs after
      /// construction.
      /// </summary>
      public static PropertyName GetStartTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetStartTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning; null if the native side returns a zero pointer.
      /// </summary>
      public static PropertyName EndTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_EndTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed end-time name, wrapped with ownership and without a zero check.
      /// </summary>
      public static PropertyName GetEndTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetEndTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed fade-in name, built fresh on each read.
      /// </summary>
      public static PropertyName FadeInTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_FadeInTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning wrapper; an out-of-range index is handled only by native code, which may raise a
      /// pending exception that is rethrown here.
      /// </summary>
      public static PropertyName GetFadeInTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetFadeInTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed fade-out name; same null rule as the other getters.
      /// </summary>
      public static PropertyName FadeOutTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Insert_FadeOutTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Last indexed getter of Insert; it returns an owning wrapper like the rest.
      /// </summary>
      public static PropertyName GetFadeOutTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Insert_GetFadeOutTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Creates a new native object and chains to the pointer constructor with ownership true. The
      /// pending check runs only after that constructor has stored the pointer.
      /// </summary>
      public Insert() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter_Insert(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Wraps one native transform object. The parameterless constructor allocates and owns it,
    /// while the pointer constructor can also borrow an existing one.
    /// </summary>
    public class Transform : global::System.IDisposable {
      /// <summary>
      /// Wrapping the pointer in a HandleRef tied to this instance keeps the wrapper from being
      /// collected while a native call that uses the handle is still running.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      /// <summary>
      /// When true, Dispose deletes the native object. It is protected so that derived code can
      /// read it or clear it.
      /// </summary>
      protected bool swigCMemOwn;
  
      /// <summary>
      /// No validation: a zero pointer is accepted, and Dispose then skips deletion because the
      /// handle is already zero.
      /// </summary>
      public Transform(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
  
      /// <summary>
      /// Passing null yields a zero handle instead of throwing, so native code receives a null
      /// pointer.
      /// </summary>
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(Transform obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
  
      /// <summary>
      /// Runs only if Dispose was never called, because Dispose suppresses finalization.
      /// </summary>
      ~Transform() {
        Dispose(false);
      }
  
      public void Dispose() {
        Dispose(true);
        // Suppression comes after cleanup, so if the native delete throws, the finalizer is still
        // scheduled.
        global::System.GC.SuppressFinalize(this);
      }
  
      /// <summary>
      /// The disposing argument is not consulted: explicit disposal and finalization take the same
      /// path. The lock serializes concurrent Dispose calls on the same instance.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // The flag is cleared before the native delete, so a second Dispose cannot delete
              // the same memory again.
              swigCMemOwn = false;
              ModulePINVOKE.delete_CodeBookProperty_VplConverter_Transform(swigCPtr);
            }
            // Zeroing the handle turns later calls into no-ops. A first Dispose on an owned object
            // deletes it and zeroes the handle; a second finds the zero handle and returns at
            // once.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Static and independent of any Transform instance; it needs no instance and survives
      /// disposing one.
      /// </summary>
      public static PropertyName StartTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_StartTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning indexed variant; the index is forwarded unchecked.
      /// </summary>
      public static PropertyName GetStartTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetStartTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning end-time name for transforms; null when the native pointer is zero.
      /// </summary>
      public static PropertyName EndTime {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_EndTime_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Returns an owning wrapper even when native code hands back a zero pointer.
      /// </summary>
      public static PropertyName GetEndTime(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetEndTime(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Begin and End names come in pairs from separate native getters; each read makes a new
      /// borrowed wrapper.
      /// </summary>
      public static PropertyName OpacityBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_OpacityBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning wrapper for the indexed opacity-begin name.
      /// </summary>
      public static PropertyName GetOpacityBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetOpacityBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed; the caller need not dispose it.
      /// </summary>
      public static PropertyName OpacityEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_OpacityEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed counterpart of OpacityEnd, owned by the caller.
      /// </summary>
      public static PropertyName GetOpacityEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetOpacityEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same null-on-zero, non-owning read as the other static names.
      /// </summary>
      public static PropertyName RotationAngleBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_RotationAngleBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning result; a native error is rethrown before the value escapes.
      /// </summary>
      public static PropertyName GetRotationAngleBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetRotationAngleBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed rotation-end name, new wrapper per read.
      /// </summary>
      public static PropertyName RotationAngleEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_RotationAngleEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed, owning; no managed range check.
      /// </summary>
      public static PropertyName GetRotationAngleEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetRotationAngleEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The X and Y translation names are fetched through four separate native getters.
      /// </summary>
      public static PropertyName TranslationOffsetXBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_TranslationOffsetXBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The caller owns this wrapper and should Dispose it.
      /// </summary>
      public static PropertyName GetTranslationOffsetXBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetTranslationOffsetXBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning; null when the native side returns zero.
      /// </summary>
      public static PropertyName TranslationOffsetXEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_TranslationOffsetXEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning indexed variant; a zero pointer still gives a wrapper.
      /// </summary>
      public static PropertyName GetTranslationOffsetXEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetTranslationOffsetXEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed Y-offset begin name.
      /// </summary>
      public static PropertyName TranslationOffsetYBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_TranslationOffsetYBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning; the index is passed straight through.
      /// </summary>
      public static PropertyName GetTranslationOffsetYBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetTranslationOffsetYBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning read; fresh object each time.
      /// </summary>
      public static PropertyName TranslationOffsetYEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_TranslationOffsetYEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed, owning end of the Y translation pair.
      /// </summary>
      public static PropertyName GetTranslationOffsetYEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetTranslationOffsetYEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Scaling factors follow the same X/Y begin/end layout as the translation offsets.
      /// </summary>
      public static PropertyName ScalingFactorXBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_ScalingFactorXBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning wrapper; native errors are rethrown after construction.
      /// </summary>
      public static PropertyName GetScalingFactorXBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetScalingFactorXBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed; null on a zero pointer.
      /// </summary>
      public static PropertyName ScalingFactorXEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_ScalingFactorXEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Caller-owned indexed result.
      /// </summary>
      public static PropertyName GetScalingFactorXEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetScalingFactorXEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning Y scaling begin name.
      /// </summary>
      public static PropertyName ScalingFactorYBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_ScalingFactorYBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning; unchecked index.
      /// </summary>
      public static PropertyName GetScalingFactorYBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetScalingFactorYBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed; each read allocates a new wrapper.
      /// </summary>
      public static PropertyName ScalingFactorYEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_ScalingFactorYEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed, owning; a zero pointer is wrapped instead of producing null.
      /// </summary>
      public static PropertyName GetScalingFactorYEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetScalingFactorYEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// A single name, not a begin/end pair, but read the same way as the others.
      /// </summary>
      public static PropertyName FadeShape {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_FadeShape_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning indexed fade-shape name.
      /// </summary>
      public static PropertyName GetFadeShape(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetFadeShape(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The origin names here are ordered X begin, Y begin, X end, Y end, unlike the paired layout
      /// above; the order has no effect on behaviour.
      /// </summary>
      public static PropertyName XOriginBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_XOriginBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning; forwarded index.
      /// </summary>
      public static PropertyName GetXOriginBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetXOriginBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed Y origin begin name.
      /// </summary>
      public static PropertyName YOriginBegin {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_YOriginBegin_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Caller-owned indexed result.
      /// </summary>
      public static PropertyName GetYOriginBegin(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetYOriginBegin(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Non-owning X origin end name.
      /// </summary>
      public static PropertyName XOriginEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_XOriginEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning; no zero test.
      /// </summary>
      public static PropertyName GetXOriginEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetXOriginEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Borrowed; null on a zero pointer.
      /// </summary>
      public static PropertyName YOriginEnd {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_YOriginEnd_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Indexed, owning Y origin end name.
      /// </summary>
      public static PropertyName GetYOriginEnd(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetYOriginEnd(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Last static name of Transform; same borrowed read.
      /// </summary>
      public static PropertyName MotionBlurSteps {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Transform_MotionBlurSteps_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owning wrapper for the indexed motion-blur-steps name.
      /// </summary>
      public static PropertyName GetMotionBlurSteps(int index) {
        PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VplConverter_Transform_GetMotionBlurSteps(index), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Allocates a native transform and owns it, so Dispose or the finalizer deletes it.
      /// </summary>
      public Transform() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter_Transform(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Same ownership and disposal scheme as Transform, but it exposes only static names and has no
    /// indexed getters.
    /// </summary>
    public class Gamut : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;
  
      /// <summary>
      /// Stores the flag before the handle. A zero pointer makes later disposal a no-op.
      /// </summary>
      public Gamut(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
  
      /// <summary>
      /// A null argument maps to a zero handle.
      /// </summary>
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(Gamut obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
  
      /// <summary>
      /// Finalizer path; it is skipped after an explicit Dispose.
      /// </summary>
      ~Gamut() {
        Dispose(false);
      }
  
      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }
  
      /// <summary>
      /// The lock and the zero-handle check together make repeated or concurrent Dispose calls
      /// delete at most once.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // Cleared before the delete call so no later pass can free the memory a second time.
              swigCMemOwn = false;
              ModulePINVOKE.delete_CodeBookProperty_VplConverter_Gamut(swigCPtr);
            }
            // After this, getCPtr returns a zero handle for this instance.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Non-owning; a fresh wrapper on each read, or null for a zero pointer.
      /// </summary>
      public static PropertyName UserGamutLimit {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Gamut_UserGamutLimit_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Borrowed lower-threshold name; same read pattern.
      /// </summary>
      public static PropertyName UserGamutLowerThreshold {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Gamut_UserGamutLowerThreshold_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Borrowed upper-threshold name, fetched from its own native getter.
      /// </summary>
      public static PropertyName UserGamutUpperThreshold {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Gamut_UserGamutUpperThreshold_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Borrowed colour-space name; the pending check follows construction.
      /// </summary>
      public static PropertyName UserGamutColorSpace {
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Gamut_UserGamutColorSpace_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Allocates and owns a native gamut object; a native error throws after the handle is
      /// stored.
      /// </summary>
      public Gamut() : this(ModulePINVOKE.new_CodeBookProperty_VplConverter_Gamut(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

  }

  /// <summary>
  /// Derives from VideoFilter and keeps its own pointer alongside the base's.
  /// </summary>
  public class VideoDecompressor : VideoFilter {
    /// <summary>
    /// Private, so it is separate from any handle the base class keeps; this class uses it for its
    /// own delete call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer returned by the native upcast call, while this class stores
    /// the original pointer for its own native calls.
    /// </summary>
    public VideoDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoDecompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through this class's pointer when owning, then always calls base.Dispose inside the
    /// same lock. The inherited ownership flag is cleared first, so a base that tests it sees the
    /// object as no longer owned.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is inherited, so clearing it here also affects what the base class sees.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoDecompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Called even when this handle was already zero, so base cleanup still runs on a repeated
        // Dispose.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static, non-owning name; null when native code returns zero.
    /// </summary>
    public static PropertyName DropExcludedOutputSamples {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoDecompressor_DropExcludedOutputSamples_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a native decompressor and owns it through the inherited flag.
    /// </summary>
    public VideoDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_VideoDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AppleProResDecompressor : VideoDecompressor {
    /// <summary>
    /// Separate from the VideoDecompressor handle; it holds the pointer before upcasting.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to VideoDecompressor, which stores it in its own handle and upcasts
    /// again for VideoFilter.
    /// </summary>
    public AppleProResDecompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AppleProResDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AppleProResDecompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Chains to VideoDecompressor. If this wrapper owns the object, it deletes through its own
    /// pointer and clears the shared flag. VideoDecompressor then finds its handle non-zero but the
    /// flag false, so it only zeroes its handle before calling the VideoFilter base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AppleProResDecompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static, borrowed name; each read makes a new wrapper, or returns null for a zero pointer.
    /// </summary>
    public static PropertyName PreserveAlpha {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AppleProResDecompressor_PreserveAlpha_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}
}
