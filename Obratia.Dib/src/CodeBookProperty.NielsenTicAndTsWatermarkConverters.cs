/*
 * Wraps native watermark converter objects as managed AudioConverter subclasses and exposes the
 * native property keys each converter reads. A wrapper holds a HandleRef to its own native object
 * and passes an upcast pointer to its base. Dispose deletes the native object only when the
 * wrapper owns it, then hands over to the base. Each static property calls a native getter, wraps
 * a non-zero result as a non-owning PropertyName, and rethrows any exception the native side left
 * pending. The nested enums under NielsenTsWatermarkConverter number their members implicitly from
 * 0 in declaration order.
 */
namespace Obratia.Dib {
    using System;
    
    public partial class CodeBookProperty : IDisposable {
        public partial class NielsenTicWatermarkConverter : AudioConverter {
            /// <summary>
            /// Handle to this class's own native object, kept apart from the upcast pointer the
            /// base class holds. Its wrapper is this instance, so the instance stays reachable for
            /// the length of any P/Invoke call that receives the handle. Dispose resets it to a
            /// zero handle.
            /// </summary>
            private System.Runtime.InteropServices.HandleRef swigCPtr;
            
            /// <summary>
            /// The base receives the pointer converted by the native upcast function, while this
            /// class keeps the original cPtr, so each level holds the address that suits its own
            /// native type. With cMemoryOwn true, Dispose deletes the native object. With false,
            /// the object's lifetime stays with whoever created it.
            /// </summary>
            public NielsenTicWatermarkConverter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
                // Assigned after the base constructor has already run, because C# runs the base
                // initializer first.
                swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
            }
            
            /// <summary>
            /// Static so it accepts a null reference. A null converter maps to a zero handle, which
            /// the native side receives as a null pointer, instead of throwing
            /// NullReferenceException in managed code.
            /// </summary>
            public static System.Runtime.InteropServices.HandleRef getCPtr(NielsenTicWatermarkConverter obj) {
                return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
            }
            
            /// <summary>
            /// Releases this level's native object at most once, then lets the base release its own
            /// state. The body runs under a lock on this instance, so two concurrent Dispose calls
            /// on one object cannot both reach the native delete.
            /// </summary>
            protected override void Dispose(bool disposing) {
                lock(this) {
                    // A zero handle means this level was already disposed. In that case the method
                    // goes straight to the base call.
                    if (swigCPtr.Handle != System.IntPtr.Zero) {
                        if (swigCMemOwn) {
                            // The ownership flag is cleared before the delete, so a repeated
                            // Dispose sees false and cannot free the same native object twice.
                            swigCMemOwn = false;
                          // Deletes the derived native object. This runs only for owned objects,
                          // such as those built with cMemoryOwn true.
                          ModulePINVOKE.delete_CodeBookProperty_NielsenTicWatermarkConverter(swigCPtr);
                        }
                        // Zeroed whether or not the object was owned, so a later getCPtr returns a
                        // zero handle rather than a stale address.
                        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                    }
                    // Runs inside the lock on every path, including when the handle was already
                    // zero, so the base can release its upcast handle as well.
                    base.Dispose(disposing);
                }
            }
            
            /// <summary>
            /// Static, so it needs no converter instance. It asks the native module for a property
            /// key and builds a new PropertyName wrapper on every read. Callers that want one
            /// stable object should keep the first result.
            /// </summary>
            public static PropertyName WatermarkParamType { get {
                    // Returns the address of a key that lives on the native side. This managed
                    // code does not allocate it.
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_WatermarkParamType_get();
                    // A zero pointer becomes null rather than a wrapper around nothing. The false
                    // argument is the ownership flag, the same kind of flag that decides in this
                    // file's Dispose methods whether the native delete runs.
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    // Native errors are stored as a pending exception instead of crossing the
                    // native boundary. Checking here, after the call and before returning, turns
                    // them into a managed throw, and the wrapper built above is dropped.
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Same pattern as WatermarkParamType, but it calls this class's DistributionType
            /// getter. A null result means the native side returned a zero pointer.
            /// </summary>
            public static PropertyName DistributionType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_DistributionType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Reads this class's TimecodeType key. It shares its name with
            /// NielsenTsWatermarkConverter.TimecodeType, but it calls a different native getter.
            /// </summary>
            public static PropertyName TimecodeType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_TimecodeType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Key lookup for SourceType. It may throw if the native getter left an exception
            /// pending.
            /// </summary>
            public static PropertyName SourceType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_SourceType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// ProcessType key for this converter. Each read wraps the returned address afresh,
            /// without taking ownership.
            /// </summary>
            public static PropertyName ProcessType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_ProcessType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// InsertionType key. It is resolved through this class's own native getter, not
            /// through the Ts converter's getter of the same name.
            /// </summary>
            public static PropertyName InsertionType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_InsertionType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// LicenseFilePath key. Returns null when the native getter yields a zero pointer.
            /// </summary>
            public static PropertyName LicenseFilePath { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_LicenseFilePath_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CheckEas key. Any pending native exception is checked only after the wrapper has
            /// been built.
            /// </summary>
            public static PropertyName CheckEas { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_CheckEas_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SidTicParamType key. It follows the same null, ownership and pending-exception
            /// handling as the other static properties of this class.
            /// </summary>
            public static PropertyName SidTicParamType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_SidTicParamType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SourceId key for this converter. It is a separate native lookup from
            /// NielsenTsWatermarkConverter.SourceId.
            /// </summary>
            public static PropertyName SourceId { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_SourceId_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
        }
        
        public partial class LegacyNielsenWatermarkConverter : AudioConverter {
            /// <summary>
            /// Static key lookup for MetadataLanguageTypePrimary. It needs no instance of this
            /// converter and returns a new non-owning wrapper on each read.
            /// </summary>
            public static PropertyName MetadataLanguageTypePrimary { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataLanguageTypePrimary_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// MetadataLanguageTypeSecondary key. Null is returned when the native getter returns a
            /// zero pointer.
            /// </summary>
            public static PropertyName MetadataLanguageTypeSecondary { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataLanguageTypeSecondary_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// RtVodWatermarkType key, read through this class's native getter.
            /// </summary>
            public static PropertyName RtVodWatermarkType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_RtVodWatermarkType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// MetadataClientName key. A pending native exception is rethrown here before the
            /// result is returned.
            /// </summary>
            public static PropertyName MetadataClientName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataClientName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// MetadataADIFileName key. The name is used as it stands.
            /// </summary>
            public static PropertyName MetadataADIFileName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataADIFileName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// OutputZipFileName key. It is wrapped without ownership, like every key in this
            /// class.
            /// </summary>
            public static PropertyName OutputZipFileName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_OutputZipFileName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SelectedN2HF key. The name is used as it stands, and its meaning is set on the
            /// native side.
            /// </summary>
            public static PropertyName SelectedN2HF { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SelectedN2HF_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// WorkflowType key. Each access makes one native call and allocates one wrapper when
            /// the pointer is non-zero.
            /// </summary>
            public static PropertyName WorkflowType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_WorkflowType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SinatureProcessMask key. The spelling matches the native getter it calls, so
            /// renaming the property would not change that call.
            /// </summary>
            public static PropertyName SinatureProcessMask { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SinatureProcessMask_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Samples key. A null result means the native side returned a zero pointer.
            /// </summary>
            public static PropertyName Samples { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_Samples_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// LicensePath key. This class names it differently from the LicenseFilePath keys of
            /// the other two converters.
            /// </summary>
            public static PropertyName LicensePath { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_LicensePath_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CSid key. The name is used as it stands.
            /// </summary>
            public static PropertyName CSid { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_CSid_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// EasFlag key. A pending native exception is checked after the wrapper is created and
            /// before it is returned.
            /// </summary>
            public static PropertyName EasFlag { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_EasFlag_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CbetVodMode key. It is read through this class's native getter.
            /// </summary>
            public static PropertyName CbetVodMode { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_CbetVodMode_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// FirstTic key. It is a separate native lookup from
            /// NielsenTsWatermarkConverter.StartingTic.
            /// </summary>
            public static PropertyName FirstTic { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_FirstTic_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Creates a new native converter and chains to the (IntPtr, bool) constructor with
            /// ownership true, so disposing the wrapper deletes that native object.
            /// </summary>
            public LegacyNielsenWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_LegacyNielsenWatermarkConverter(), true) {
                // The check runs after the chained constructor, so an error raised by the native
                // constructor surfaces here as a managed exception.
                if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// Not declared partial. The ownership flag used in Dispose therefore comes from the base
        /// class, and this class holds its own handle, its constructors, its static keys and its
        /// option enums.
        /// </summary>
        public class NielsenTsWatermarkConverter : AudioConverter {
            /// <summary>
            /// Address of this class's own native object. It stays separate from the upcast address
            /// that the base constructor stores.
            /// </summary>
            private System.Runtime.InteropServices.HandleRef swigCPtr;
            
            /// <summary>
            /// Passes the native upcast result to the base and keeps the raw cPtr for this level.
            /// cMemoryOwn decides whether Dispose later deletes the native object.
            /// </summary>
            public NielsenTsWatermarkConverter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
                swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
            }
            
            /// <summary>
            /// Maps a null converter to a zero handle, so native calls receive a null pointer
            /// rather than the managed code throwing.
            /// </summary>
            public static System.Runtime.InteropServices.HandleRef getCPtr(NielsenTsWatermarkConverter obj) {
                return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
            }
            
            /// <summary>
            /// Frees the native object only when this wrapper owns it, then disposes the base. The
            /// lock on this instance keeps concurrent calls from deleting the same object twice.
            /// </summary>
            protected override void Dispose(bool disposing) {
                lock(this) {
                    // A handle that is already zero skips the delete, so a second Dispose only
                    // repeats the base call.
                    if (swigCPtr.Handle != System.IntPtr.Zero) {
                        if (swigCMemOwn) {
                            // Ownership is cleared before the delete, so no later pass can reach
                            // the delete again.
                            swigCMemOwn = false;
                            // Deletes the derived native object through its own native destructor
                            // entry.
                            ModulePINVOKE.delete_CodeBookProperty_NielsenTsWatermarkConverter(swigCPtr);
                        }
                        // The handle is zeroed even for non-owning wrappers, so getCPtr never
                        // hands out the old address after disposal.
                        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                    }
                    // Runs on every path and inside the lock, so the base releases its upcast
                    // handle as well.
                    base.Dispose(disposing);
                }
            }
            
            /// <summary>
            /// Allocates a fresh native converter with ownership true. The resulting wrapper must
            /// be disposed for the native object to be deleted.
            /// </summary>
            public NielsenTsWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_NielsenTsWatermarkConverter(), true) {
                // Turns an error recorded by the native constructor into a managed exception once
                // the wrapper exists.
                if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            }
            
            /// <summary>
            /// Static key lookup: calls the native getter, wraps a non-zero pointer without
            /// ownership, and rethrows any pending native exception. A new wrapper is built on
            /// every read.
            /// </summary>
            public static PropertyName WatermarkParamType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_WatermarkParamType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// DistributionType key for this converter. It is separate from the Tic converter's
            /// property of the same name.
            /// </summary>
            public static PropertyName DistributionType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_DistributionType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// BreakoutType key. The nested BreakoutType_t enum below has a parallel name.
            /// </summary>
            public static PropertyName BreakoutType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_BreakoutType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// TimecodeType key. It returns null when the native getter yields a zero pointer.
            /// </summary>
            public static PropertyName TimecodeType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_TimecodeType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// TimeOffsetHours key. Only the key comes back here, not a number of hours.
            /// </summary>
            public static PropertyName TimeOffsetHours { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_TimeOffsetHours_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// DestinationDstState key. It is read through this class's native getter.
            /// </summary>
            public static PropertyName DestinationDstState { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_DestinationDstState_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// BroadcastDelayTime key. A pending native exception is rethrown before the result is
            /// returned.
            /// </summary>
            public static PropertyName BroadcastDelayTime { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_BroadcastDelayTime_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SourceType key. It is looked up separately from the Tic converter's SourceType.
            /// </summary>
            public static PropertyName SourceType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SourceType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// ProcessType key. It is wrapped without ownership, like every static key shown here.
            /// </summary>
            public static PropertyName ProcessType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_ProcessType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// InsertionType key. The nested InsertionMode_t enum has two members.
            /// </summary>
            public static PropertyName InsertionType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_InsertionType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// EncoderType key. Each read makes one native call.
            /// </summary>
            public static PropertyName EncoderType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_EncoderType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// OemSoftwareVersion key. The returned wrapper is non-owning.
            /// </summary>
            public static PropertyName OemSoftwareVersion { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_OemSoftwareVersion_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// OemHardwareVersion key. Null stands for a zero native pointer.
            /// </summary>
            public static PropertyName OemHardwareVersion { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_OemHardwareVersion_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// TimeSource key. The nested TimeSource_t enum has a parallel name.
            /// </summary>
            public static PropertyName TimeSource { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_TimeSource_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SerialNumber key. It is read through this class's own getter.
            /// </summary>
            public static PropertyName SerialNumber { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SerialNumber_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SeedForRandomNoGen key. The name is used as it stands.
            /// </summary>
            public static PropertyName SeedForRandomNoGen { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SeedForRandomNoGen_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// InfoSidEnable key. A pending native exception is checked after wrapping.
            /// </summary>
            public static PropertyName InfoSidEnable { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_InfoSidEnable_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CbetEasOff key. It is a separate native lookup from the Tic converter's CheckEas.
            /// </summary>
            public static PropertyName CbetEasOff { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CbetEasOff_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CbetStepAside key. A new wrapper is built on every read.
            /// </summary>
            public static PropertyName CbetStepAside { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CbetStepAside_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// LicenseFilePath key for this converter, distinct from the Tic converter's
            /// LicenseFilePath.
            /// </summary>
            public static PropertyName LicenseFilePath { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_LicenseFilePath_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CheckDigitsParamType key. AuthenticatorParam_t below includes a
            /// CheckDigitAuthenticator member.
            /// </summary>
            public static PropertyName CheckDigitsParamType { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CheckDigitsParamType_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SourceId key. Returns null when the native getter returns a zero pointer.
            /// </summary>
            public static PropertyName SourceId { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SourceId_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CbetSourceId key. It is kept apart from SourceId by its own native getter.
            /// </summary>
            public static PropertyName CbetSourceId { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CbetSourceId_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CheckDigits key. It rethrows any pending native exception.
            /// </summary>
            public static PropertyName CheckDigits { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CheckDigits_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// CbetCheckDigits key. It is looked up separately from CheckDigits.
            /// </summary>
            public static PropertyName CbetCheckDigits { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_CbetCheckDigits_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// StartingTic key. It is read through this class's getter.
            /// </summary>
            public static PropertyName StartingTic { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_StartingTic_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// MetadataFilePath key. The wrapper does not own the native key.
            /// </summary>
            public static PropertyName MetadataFilePath { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_MetadataFilePath_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// ClientName key. It is a separate lookup from the Legacy converter's
            /// MetadataClientName.
            /// </summary>
            public static PropertyName ClientName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_ClientName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// AssetName key. Each read makes one native call and builds one wrapper.
            /// </summary>
            public static PropertyName AssetName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_AssetName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// OemAppName key. Null stands for a zero native pointer.
            /// </summary>
            public static PropertyName OemAppName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_OemAppName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// OemAppVersion key. A pending native exception is rethrown before return.
            /// </summary>
            public static PropertyName OemAppVersion { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_OemAppVersion_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// FirstTimeStamp key. Only the key is returned, not a time value.
            /// </summary>
            public static PropertyName FirstTimeStamp { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_FirstTimeStamp_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// LastTimeStamp key. It is paired by name with FirstTimeStamp.
            /// </summary>
            public static PropertyName LastTimeStamp { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_LastTimeStamp_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// SourceMediaBaseName key. It is read last in this class, with the same null and
            /// exception handling as the others.
            /// </summary>
            public static PropertyName SourceMediaBaseName { get {
                    global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTsWatermarkConverter_SourceMediaBaseName_get();
                    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
                    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
                    return ret;
            } }
            
            /// <summary>
            /// Values are implicit: CheckDigitAuthenticator is 0, SidTicAuthenticator is 1 and
            /// AuthenticatorParamsUndefined is 2. The default value of the type is therefore
            /// CheckDigitAuthenticator, not the undefined member.
            /// </summary>
            public enum AuthenticatorParam_t {
                CheckDigitAuthenticator,
                SidTicAuthenticator,
                /// <summary>
                /// Placed last, so inserting a member above it renumbers this value.
                /// </summary>
                AuthenticatorParamsUndefined
            }
            
            /// <summary>
            /// Sequential values from 0 to 6, with no Flags attribute. Members must be used as
            /// single values, not OR-ed together. For example, ENABLE_NAES_VI (2) | ENABLE_CBET (4)
            /// gives 6, which is ENABLE_NAES_II_VI_CBET, not ENABLE_NAES_VI_CBET.
            /// </summary>
            public enum ActiveWatermarkProcess_t {
                DISABLE_WATERMARKING,
                ENABLE_NAES_II,
                ENABLE_NAES_VI,
                /// <summary>
                /// Value 3.
                /// </summary>
                ENABLE_BOTH_PROCESSES,
                ENABLE_CBET,
                /// <summary>
                /// Value 5, the same number as ENABLE_NAES_II | ENABLE_CBET (1 | 4).
                /// </summary>
                ENABLE_NAES_VI_CBET,
                ENABLE_NAES_II_VI_CBET
            }
            
            /// <summary>
            /// Numbered from 0 to 5. The default value is NAES2_WATERMARK rather than
            /// WATERMARK_TYPE_UNDEFINED, so an unset field reads as the first process type.
            /// </summary>
            public enum WatermarkProcessType_t {
                NAES2_WATERMARK,
                NAES2_HF_WATERMARK,
                NAES6_WATERMARK,
                CBET_WATERMARK,
                NIELSEN_WATERMARK_ENGINE,
                /// <summary>
                /// Value 5. Adding a member before it shifts this number.
                /// </summary>
                WATERMARK_TYPE_UNDEFINED
            }
            
            /// <summary>
            /// Numbered from 0 to 2. The default value is WATERMARK_TAM.
            /// </summary>
            public enum WatermarkSourceType_t {
                WATERMARK_TAM,
                WATERMARK_COMMERCIAL,
                WATERMARK_SERVICE_BREAKOUT
            }
            
            /// <summary>
            /// BREAKOUT_RESERVED is 0 and BREAKOUT_UNDEFINED is 4. The type's default value is the
            /// reserved member, not the undefined one.
            /// </summary>
            public enum BreakoutType_t {
                BREAKOUT_RESERVED,
                VOD_BREAKOUT,
                INTERNET_BREAKOUT,
                MOBILE_BREAKOUT,
                BREAKOUT_UNDEFINED
            }
            
            /// <summary>
            /// WATERMARK_REFRAIN is 0 and WATERMARK_INSERT is 1, so a default-initialized value
            /// means refrain.
            /// </summary>
            public enum InsertionMode_t {
                WATERMARK_REFRAIN,
                WATERMARK_INSERT
            }
            
            /// <summary>
            /// Numbered from 0 to 4 in declaration order. The default value is INSERTER_TIC.
            /// </summary>
            public enum TimecodeType_t {
                INSERTER_TIC,
                INSERTER_CLOCK_ALWAYS,
                INSERTER_SERVICE_BREAKOUT,
                INSERTER_CLOCK_STARTING_TIME,
                INSERTER_USER_CLOCK_TIME
            }
            
            /// <summary>
            /// PROGRAM_CONTENT is 0, which is also the default, and FINAL_DISTRIBUTOR is 1.
            /// </summary>
            public enum DistributionType_t {
                PROGRAM_CONTENT,
                FINAL_DISTRIBUTOR
            }
            
            /// <summary>
            /// TIMESOURCE_MANUAL is 0, TIMESOURCE_LTC is 1 and TIMESOURCE_NTP is 2. Reordering
            /// these members changes every stored number.
            /// </summary>
            public enum TimeSource_t {
                TIMESOURCE_MANUAL,
                TIMESOURCE_LTC,
                TIMESOURCE_NTP
            }
        }
    }
}
