/*
 * Wraps a family of native container readers for managed callers, each class sitting on a native
 * object reached through ModulePINVOKE entry points. Static PropertyName getters fetch a name from
 * the native side on every read. A wrapper is made in one of two ways: the parameterless
 * constructor asks the native side for a fresh instance and takes ownership, and the (IntPtr,
 * bool) constructor adopts an existing pointer and passes an upcast copy to its base class. The
 * getters and parameterless constructors check SWIGPendingException after their native call, so an
 * error recorded natively is thrown as a managed exception. Dispose runs from the most derived
 * class down, each level clearing its own handle under a lock before calling its parent.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : IDisposable {
  public partial class Mpeg4ContainerReader : ContainerReader, MovMetadataSwigInterface {
    /// <summary>
    /// Each read calls the native getter again and wraps the result in a new PropertyName, so two
    /// reads give two distinct wrapper objects and reference equality between them cannot be relied
    /// on. A zero pointer yields null. The wrapper is built with false as its cMemoryOwn argument,
    /// the same ownership flag that the classes below use to decide whether Dispose deletes the
    /// native object.
    /// </summary>
    public static PropertyName Description {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Description_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            // The check comes after the wrapper is built. If the native call recorded an error,
            // the pending exception is thrown and the PropertyName just created is dropped unused.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Same read pattern as Description, against the Director entry point. Callers must handle
    /// null, since a zero native pointer is not turned into an error here.
    /// </summary>
    public static PropertyName Director {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Director_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Title {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Title_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Genre {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Genre_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Same pattern as Description. The lookup is static, so it needs no reader instance and
    /// touches no per-object handle.
    /// </summary>
    public static PropertyName Information {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Information_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Keywords {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Keywords_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Location {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Location_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Make {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Make_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Model {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Model_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Producer {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Producer_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Publisher {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Publisher_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Software {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Software_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Same pattern as Description; the result is the property name object, not a year value.
    /// </summary>
    public static PropertyName Year {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Year_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName UserCollection {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_UserCollection_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Same pattern as Description. As with all these getters, the native call happens on every
    /// access, so hot loops may want to read it once and keep the result.
    /// </summary>
    public static PropertyName UserRating {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_UserRating_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// The values are distinct single bits (1, 2, 4), so they can be ORed together. For example,
    /// TimeCodeTrackPresent | TimeCodeTrackEnabled gives 3. The enum has no Flags attribute, so a
    /// combination like 3 matches no named member and its ToString prints the number rather than
    /// the names.
    /// </summary>
    public enum TimeCodeModeType {
      TimeCodeTrackPresent = 0x0001,
      TimeCodeTrackEnabled = 0x0002,
      TimeCodeTrackVisible = 0x0004
    }

    /// <summary>
    /// Asks the native side for a new instance and passes true, so this wrapper owns it. The
    /// delegated constructor runs before the pending check, so if native creation failed, the
    /// exception is thrown only after the wrapper has been set up around whatever pointer came
    /// back.
    /// </summary>
    public Mpeg4ContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_Mpeg4ContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Sits below Mpeg4ContainerReader, so its native object is held at two levels: the pointer as
  /// given here, and the upcast pointer handed to the parent chain. The Mpeg4 static property
  /// getters are also reachable through this type's name.
  /// </summary>
  public class Mpeg4FragmentedContainerReader : Mpeg4ContainerReader {
    /// <summary>
    /// Pointer to the native object as this class's type. Each ancestor keeps its own copy, and
    /// each level clears only its own copy in its Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor receives the pointer after SWIGUpcast converts it to the parent type,
    /// while swigCPtr keeps the pointer as given, so the two need not be equal. The HandleRef names
    /// this wrapper as its owner, which keeps the wrapper from being collected while a native call
    /// that receives the handle is running.
    /// </summary>
    public Mpeg4FragmentedContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg4FragmentedContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a handle with a zero pointer instead of throwing, so a native call
    /// that takes it receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(Mpeg4FragmentedContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock keeps two threads from both passing the ownership test and deleting twice. The
    /// handle is zeroed whether or not this wrapper owned the object. The chain then continues
    /// upward, with each ancestor handling its own copy.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // swigCMemOwn is inherited, so it is the same field the ancestors see. Clearing it
          // before the delete call means that by the time base.Dispose runs, ownership is already
          // marked as released.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg4FragmentedContainerReader(swigCPtr);
          }
          // With the handle zeroed, a second Dispose skips straight to base.Dispose and makes no
          // native delete call.
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        // This runs on every call, including repeat calls and non-owning wrappers, so the parent
        // chain always gets its turn.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a fresh native fragmented reader; the ownership flag true is what lets
    /// Dispose reach the delete call.
    /// </summary>
    public Mpeg4FragmentedContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_Mpeg4FragmentedContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives directly from ContainerReader, so Dispose here clears this handle and then hands over
  /// to ContainerReader alone. It adds no property names of its own.
  /// </summary>
  public class MpegAudioContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast for ContainerReader and kept unchanged in swigCPtr, following the same
    /// two-copy layout as the fragmented reader.
    /// </summary>
    public MpegAudioContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MpegAudioContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MpegAudioContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same lifecycle as the fragmented reader: the lock, the ownership test, the flag cleared
    /// before delete, the handle zeroed, then the parent called.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MpegAudioContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owns the native instance it creates; any creation error is thrown after construction has
    /// delegated.
    /// </summary>
    public MpegAudioContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MpegAudioContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Another direct child of ContainerReader with no property names of its own; only the native
  /// entry points it calls differ from the audio reader.
  /// </summary>
  public class MpegHevcContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    public MpegHevcContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MpegHevcContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MpegHevcContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete entry point is specific to this type and is given swigCPtr, the pointer as
    /// adopted, not the parent's upcast copy.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MpegHevcContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MpegHevcContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MpegHevcContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Parent of every Mxf reader below. Each of them upcasts its pointer into this constructor, so
  /// an Mxf subclass object carries a handle here as well as its own.
  /// </summary>
  public class MxfContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    public MxfContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When reached from a subclass, the shared swigCMemOwn flag has already been cleared there. In
    /// that case this level only zeroes its handle and makes no delete call of its own.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same read pattern as the Mpeg4 getters. Like every static getter here, it is shared by all
    /// MxfContainerReader subclasses when read through their type names.
    /// </summary>
    public static PropertyName IndexedEditUnits {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_IndexedEditUnits_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Origin {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_Origin_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName CompanyName {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_CompanyName_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName ProductName {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_ProductName_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Static, so this hides nothing on instances. It returns the native name object and has no
    /// link to the library's own version.
    /// </summary>
    public static PropertyName Version {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_Version_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName Platform {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_Platform_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName DataContainer {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_DataContainer_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName IndexingStartPosition {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_IndexingStartPosition_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Same pattern; a null return means the native getter gave no pointer.
    /// </summary>
    public static PropertyName FixEditUnitByteCount {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_FixEditUnitByteCount_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName IgnoreRollOut {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfContainerReader_IgnoreRollOut_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Always is 1 and WhenNoDuration is 2, so they occupy separate bits. ORing them gives 3, which
    /// matches no named member.
    /// </summary>
    public enum IndexedEditUnitsType {
      Always = 0x0001,
      WhenNoDuration = 0x0002
    }

    /// <summary>
    /// Creates and owns a base Mxf reader; subclasses do not come through this constructor but
    /// adopt their own native object instead.
    /// </summary>
    public MxfContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Three levels deep: Dispose clears this handle, then MxfContainerReader's, then
  /// ContainerReader's. Only the first level that still sees swigCMemOwn set makes a native delete
  /// call.
  /// </summary>
  public class MxfDcpContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts only one step, to the Mxf reader; MxfContainerReader's constructor then upcasts
    /// again for ContainerReader.
    /// </summary>
    public MxfDcpContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfDcpContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfDcpContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfDcpContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This is a separate static property from MxfImfContainerReader.FallbackFolder. The two
    /// sibling classes read different native entry points, so the names they return are not
    /// interchangeable.
    /// </summary>
    public static PropertyName FallbackFolder {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerReader_FallbackFolder_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Owns the native instance it creates; the pending check after delegation reports a failed
    /// creation.
    /// </summary>
    public MxfDcpContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfDcpContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds no property names of its own and follows the same three-level handle layout as the Dcp
  /// reader.
  /// </summary>
  public class MxfEvsContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfEvsContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfEvsContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfEvsContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Because the flag is cleared here first, the Mxf and ContainerReader levels below only zero
    /// their handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfEvsContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MxfEvsContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfEvsContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds three property names read from their own native entry points, on top of those inherited
  /// from the Mxf reader.
  /// </summary>
  public class MxfImfContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfImfContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfImfContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfImfContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfImfContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same read pattern as the other getters; a fresh PropertyName is made per access.
    /// </summary>
    public static PropertyName SubtitleSegmentation {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerReader_SubtitleSegmentation_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public static PropertyName ComplexCompositionPlaylist {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerReader_ComplexCompositionPlaylist_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    /// <summary>
    /// Shares its name with the Dcp reader's property but calls a different native entry point; see
    /// MxfDcpContainerReader.FallbackFolder.
    /// </summary>
    public static PropertyName FallbackFolder {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerReader_FallbackFolder_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public MxfImfContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfImfContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from MxfContainerReader rather than MxfImfContainerReader, so it does not inherit the
  /// Imf property names such as SubtitleSegmentation.
  /// </summary>
  public class MxfImfTimedTextContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfImfTimedTextContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfImfTimedTextContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfImfTimedTextContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same ordered release: the flag is cleared before delete, this handle is zeroed, and then the
    /// parent chain runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfImfTimedTextContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MxfImfTimedTextContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfImfTimedTextContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds one property name of its own; otherwise it has the same lifecycle as its Mxf siblings.
  /// </summary>
  public class MxfOp1aContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfOp1aContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1aContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOp1aContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1aContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns the property name object, not a count. Reading it makes a native call each time.
    /// </summary>
    public static PropertyName MaxInvalidKeyCount {
        get {
            global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerReader_MaxInvalidKeyCount_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

    public MxfOp1aContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfOp1aContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// No properties of its own; it differs from MxfOp1aContainerReader only in its native entry
  /// points, and the two are siblings rather than parent and child.
  /// </summary>
  public class MxfOp1aProgramContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfOp1aProgramContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1aProgramContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOp1aProgramContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1aProgramContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MxfOp1aProgramContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfOp1aProgramContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same shape as the other Mxf siblings: two-copy pointer layout, lock-guarded Dispose, and an
  /// owning parameterless constructor.
  /// </summary>
  public class MxfOp1bExternalContainerReader : MxfContainerReader {
    private HandleRef swigCPtr;

    public MxfOp1bExternalContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1bExternalContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOp1bExternalContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A repeat call finds the handle zeroed and goes straight to the parent, so Dispose can be
    /// called more than once without a second native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1bExternalContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MxfOp1bExternalContainerReader()
      : this(ModulePINVOKE.new_ContainerProperty_MxfOp1bExternalContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MxfOp1bInternalContainerReader : MxfContainerReader {
    /// <summary>
    /// Pointer kept as adopted; the Mxf and ContainerReader levels hold their own upcast copies.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing native pointer, and with it ownership when cMemoryOwn is true. Passing
    /// false leaves deletion to whoever created the object, and Dispose then only zeroes the
    /// handles.
    /// </summary>
    public MxfOp1bInternalContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1bInternalContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOp1bInternalContainerReader obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same ordered release as its siblings, ending in MxfContainerReader.Dispose,
    /// which in turn hands over to ContainerReader.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1bInternalContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  }

}

}
