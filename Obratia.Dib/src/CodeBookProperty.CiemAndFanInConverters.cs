/*
 * Exposes native converter objects, and the keys for their settings, to managed code through
 * ModulePINVOKE. Each static key property calls a native getter and wraps a non-zero pointer in a
 * new PropertyName that it does not own. It then rethrows any exception the native call left
 * pending. CiemAnalyzer, SubtitleFanInConverter and CaptionFanInConverter each keep their own
 * HandleRef to the native object and pass an upcast pointer to their base constructor. Each of
 * their Dispose methods deletes through its own native deleter before chaining to the base. All
 * three Dispose overrides read and clear the inherited swigCMemOwn flag, so every level of one
 * object shares that state.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
public partial class CodeBookProperty : global::System.IDisposable {
public partial class CiemConverter : SubtitleConverter {
  /// <summary>
  /// Every key below has this shape. The property is static and reads no instance state, so it can
  /// be used before any converter exists. Each read builds a new PropertyName, so two reads of the
  /// same key return two different wrapper objects.
  /// </summary>
  public static PropertyName SubtitleTeletextVbiLine1 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVbiLine1_get();
      // A zero pointer becomes null rather than a wrapper over a null handle. The false is passed
      // where the constructors in this file take cMemoryOwn, so the wrapper is not marked as
      // owning the native key.
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // This check runs after the wrapper is built. On failure the new PropertyName is dropped and
      // the caller gets the retrieved exception instead, so any value that is returned, even null,
      // means no exception was pending.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each of the five VBI line keys has its own native getter, and none is computed from another or
  /// from an index. Code that loops over lines has to list these properties by name.
  /// </summary>
  public static PropertyName SubtitleTeletextVbiLine2 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVbiLine2_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitleTeletextVbiLine3 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVbiLine3_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitleTeletextVbiLine4 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVbiLine4_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitleTeletextVbiLine5 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVbiLine5_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A zero pointer with no pending exception yields null rather than an exception, so callers must
  /// check for null before using this key.
  /// </summary>
  public static PropertyName SubtitleTeletextFillType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextFillType_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This is not the same key as NationalOption further down. Each name calls its own native
  /// getter, and nothing in this code links the two.
  /// </summary>
  public static PropertyName SubtitleTeletextNationalOption {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextNationalOption_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// No lock is taken around the native call and the pending check, so any rule about calling these
  /// getters from several threads rests with ModulePINVOKE.
  /// </summary>
  public static PropertyName SubtitleTrimRanges {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTrimRanges_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SubtitleWebVttTimestampMap {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleWebVttTimestampMap_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The Ttml keys are spread through the list rather than grouped. Each one stands alone, and
  /// their order here has no effect on behavior.
  /// </summary>
  public static PropertyName TtmlTimeExpressionMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlTimeExpressionMode_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlOverflowVisibility {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlOverflowVisibility_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlForceIncludeFrameRate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlForceIncludeFrameRate_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlIncludeAspectRatio {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlIncludeAspectRatio_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VttUseLineNumbers {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_VttUseLineNumbers_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VttUseLineAlignment {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_VttUseLineAlignment_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// VttOmitSize and VttOmitCueSettings, further down, are separate keys with separate getters.
  /// Neither is derived from the other here.
  /// </summary>
  public static PropertyName VttOmitSize {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_VttOmitSize_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RemoveSlate, SlateKeyword and SlateMinLines are three independent getters. This code does not
  /// require reading them together or in any order.
  /// </summary>
  public static PropertyName RemoveSlate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_RemoveSlate_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SlateKeyword {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SlateKeyword_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SlateMinLines {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SlateMinLines_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AccurateDecoding {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_AccurateDecoding_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName NationalOption {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_NationalOption_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VttOmitCueSettings {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_VttOmitCueSettings_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VttMergeCues {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_VttMergeCues_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OmitStyleTags {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_OmitStyleTags_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName NormalizeRegions {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_NormalizeRegions_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlIncludeOffsetMetadata {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlIncludeOffsetMetadata_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like every property here, it yields a PropertyName key and never the setting's value, even
  /// though the name reads like a number.
  /// </summary>
  public static PropertyName CaptionDataStartFrame {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionDataStartFrame_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// EbuMetadata and the Ebu keys after it each wrap a separate native getter. The shared prefix
  /// brings no shared behavior in this code.
  /// </summary>
  public static PropertyName EbuMetadata {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuMetadata_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuTimeCodeStatus {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuTimeCodeStatus_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuTimeCodeStartOfProgram {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuTimeCodeStartOfProgram_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TextTimecodeOption, TextTimecodeFormat and TextLineDelimiter are keys. The enums
  /// TimecodeOptions, TimecodeFormats and LineDelimiters are declared in the same class, but
  /// nothing here ties a key to an enum or checks a value against one.
  /// </summary>
  public static PropertyName TextTimecodeOption {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TextTimecodeOption_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TextTimecodeFormat {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TextTimecodeFormat_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TextLineDelimiter {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TextLineDelimiter_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TreatChevronsAsItalics {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TreatChevronsAsItalics_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuForceDoubleHeight {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuForceDoubleHeight_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuUseJustification {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuUseJustification_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SourceTimecodeType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SourceTimecodeType_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuForceCenter {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuForceCenter_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlVerticalSplitPosition {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlVerticalSplitPosition_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EbuDiskFormatCode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EbuDiskFormatCode_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ClearXds {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_ClearXds_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This ChannelMap is the CiemConverter key. CaptionFanInConverter declares its own ChannelMap
  /// that calls a different native getter.
  /// </summary>
  public static PropertyName ChannelMap {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_ChannelMap_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OutputChannel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_OutputChannel_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OutputService {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_OutputService_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Language, OutputChannel and OutputService also have namesakes on CaptionFanInConverter. A read
  /// through CiemConverter, or through a derived name such as CiemAnalyzer.Language, reaches these
  /// ones.
  /// </summary>
  public static PropertyName Language {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_Language_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TtmlAllowAsynchronousOverlaps {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_TtmlAllowAsynchronousOverlaps_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ContentTitle {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_ContentTitle_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ReelNumber {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_ReelNumber_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName DcpFontUri {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_DcpFontUri_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AllowEmptyOutput {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_AllowEmptyOutput_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Swap608Fields {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_Swap608Fields_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// There is no lookup by string in this class, so each key needs its own property of this shape.
  /// </summary>
  public static PropertyName FailOnError {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_FailOnError_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The members have explicit values, so reordering them keeps Newline at 0 and Tab at 1. Any code
  /// that casts them to integers depends on those numbers staying fixed.
  /// </summary>
  public enum LineDelimiters {
    Newline = 0,
    Tab = 1
  }

  /// <summary>
  /// HHMMSSFF is 0, so a default-initialized TimecodeFormats field holds HHMMSSFF rather than
  /// HHMMSSsss.
  /// </summary>
  public enum TimecodeFormats {
    HHMMSSFF = 0,
    HHMMSSsss = 1
  }

  /// <summary>
  /// None is 2, not 0, so a default-initialized TimecodeOptions value is InOut rather than None.
  /// </summary>
  public enum TimecodeOptions {
    InOut = 0,
    In = 1,
    None = 2
  }

  /// <summary>
  /// Creates a new native converter and passes true in the ownership position of the two-argument
  /// constructor. The pending check runs only after that constructor has finished, so a failed
  /// creation still builds a wrapper, which the throw then abandons.
  /// </summary>
  public CiemConverter() : this(ModulePINVOKE.new_CodeBookProperty_CiemConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wraps a native analyzer that the base CiemConverter sees only through an upcast pointer. It
/// declares no keys of its own. The inherited static keys can also be named through CiemAnalyzer,
/// because C# resolves static members through derived type names.
/// </summary>
public class CiemAnalyzer : CiemConverter {
  /// <summary>
  /// Holds the pointer as the derived native type, separate from the upcast pointer given to the
  /// base. getCPtr and Dispose use this one, so the two must not be swapped when calling native
  /// functions that expect the analyzer type.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast runs on the raw pointer before the base constructor, because base-constructor
  /// arguments are evaluated first. swigCPtr is set only afterwards, so while the base is being
  /// constructed this field is still the default zero handle.
  /// </summary>
  public CiemAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CiemAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    // Passing this into the HandleRef keeps the managed object from being collected while a native
    // call that received the handle is still running.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CiemAnalyzer obj) {
    // A null wrapper becomes a zero handle with no owner, so native functions receive a null
    // pointer instead of a NullReferenceException being raised here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls on the same object, so only one
    // of them can see a non-zero handle and delete it. Monitor locks are reentrant, so the base
    // Dispose can lock the same object again.
    lock(this) {
      // After the first dispose the handle is zero, so a second call skips the delete and goes
      // straight to the base.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited flag is cleared before the delete. If the delete throws, a later Dispose
          // finds the flag false and only resets the handle, so it never deletes twice.
          swigCMemOwn = false;
          // Deletes through the analyzer-specific entry point using the derived pointer, not the
          // upcast pointer held by the base.
          ModulePINVOKE.delete_CodeBookProperty_CiemAnalyzer(swigCPtr);
        }
        // The handle is reset even when this object never owned the memory, so afterwards getCPtr
        // returns a zero handle for owning and non-owning wrappers alike.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs inside the lock and after this level is cleaned up, so the base handles its own
      // pointer last, with the shared ownership flag already cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds a new native analyzer and passes true as the ownership flag. The pending exception is
  /// checked only after the wrapper exists, as in the CiemConverter default constructor.
  /// </summary>
  public CiemAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_CiemAnalyzer(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Derives from SubtitleConverter, next to CiemConverter rather than under it. A
/// SubtitleFanInConverter is therefore not a CiemConverter and does not carry its keys.
/// </summary>
public class SubtitleFanInConverter : SubtitleConverter {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast to SubtitleConverter before the base sees it, while the unconverted
  /// pointer is kept below for this class's own native calls.
  /// </summary>
  public SubtitleFanInConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle, so native calls given a null SubtitleFanInConverter
  /// receive a null pointer.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(SubtitleFanInConverter obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level was already disposed or never set, so the delete is skipped
      // and only the base chain runs.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag first means any base Dispose that runs later sees false, and
          // a retry after a failed delete will not delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_SubtitleFanInConverter(swigCPtr);
        }
        // Resetting the handle stops getCPtr from returning the old pointer after disposal,
        // whether or not this wrapper owned it.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native fan-in converter that this wrapper owns, then throws any exception left
  /// pending by the creation.
  /// </summary>
  public SubtitleFanInConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleFanInConverter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

public partial class CaptionFanInConverter : SubtitleFanInConverter {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast here goes to SubtitleFanInConverter, whose constructor then upcasts again to
  /// SubtitleConverter. Each level of the chain therefore stores the pointer converted for its own
  /// type.
  /// </summary>
  public CaptionFanInConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CaptionFanInConverter obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// With three levels, this override deletes the native object if owned and clears the shared
  /// flag. SubtitleFanInConverter.Dispose then finds the flag false and only resets its own handle,
  /// and SubtitleConverter's Dispose runs last.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through the caption-specific entry point using this level's pointer, so the
          // most derived native destructor entry is the one used.
          ModulePINVOKE.delete_CodeBookProperty_CaptionFanInConverter(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// DropFrame and SccOutputField are declared only on this class among the types here, and each
  /// reads its own native getter.
  /// </summary>
  public static PropertyName DropFrame {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_DropFrame_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SccOutputField {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_SccOutputField_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ChannelMap, OutputChannel, OutputService and Language share names with CiemConverter keys but
  /// call different native entry points. Neither class derives from the other, so the type name
  /// used at the call site decides which key is read.
  /// </summary>
  public static PropertyName ChannelMap {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_ChannelMap_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SourceTrack, SourceField and SourceChannel are three separate keys with their own getters, and
  /// none is derived from another in this code.
  /// </summary>
  public static PropertyName SourceTrack {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_SourceTrack_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SourceField {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_SourceField_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SourceChannel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_SourceChannel_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OutputChannel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_OutputChannel_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName OutputService {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_OutputService_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Language {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionFanInConverter_Language_get();
      PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

}
