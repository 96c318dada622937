/*
 * Exposes two activation flag constants, each read once from native code when the class is
 * initialized, plus a struct mirroring the C tm time structure.
 */
#pragma warning disable 1591
namespace Obratia.Licensing {
using System;

public class LicensingSWIG {
  public readonly static int kFlagAllowOfflineActivation = LicensingSWIGPINVOKE.kFlagAllowOfflineActivation_get();
  public readonly static int kFlagForceOfflineActivation = LicensingSWIGPINVOKE.kFlagForceOfflineActivation_get();
  /// <summary>
  /// Fields mirror the C tm structure, including tm_gmtoff and tm_zone, which is a raw native
  /// pointer.
  /// </summary>
  public struct swig_tm {
    public int tm_sec;
    public int tm_min;
    public int tm_hour;
    public int tm_mday;
    public int tm_mon;
    public int tm_year;
    public int tm_wday;
    public int tm_yday;
    public int tm_isdst;
    public long tm_gmtoff;
    public System.IntPtr tm_zone;
  }
}
}
#pragma warning restore 1591
