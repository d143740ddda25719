/*
 * Exposes a native Wi-Fi network record (SSID, BSSID, frequency, signal level, encryption type,
 * password and WEP key index) as a COM-visible .NET object. Each getter and setter passes the held
 * handle to its native entry point and rethrows any error the native side left pending, and no
 * field is validated in managed code. Dispose, which the finalizer also calls, deletes the native
 * record only when swigCMemOwn is set and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IWifiSettings))]
[ComVisible(true)]
[Guid("BE9C2780-E449-4CB0-A672-F42166E0623C")]
public class WifiSettings : IWifiSettings, IDisposable {
  /// <summary>
  /// Native pointer; HandleRef keeps this wrapper alive across each native call, and the handle is
  /// zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the public constructors; cleared inside Dispose before the delete, so the record is
  /// deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without allocating; cMemoryOwn decides whether Dispose later deletes
  /// it.
  /// </summary>
  internal WifiSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public WifiSettings() : this(maci_dotnet_nativePINVOKE.new_WifiSettings__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The encryption type goes over as its int value; frequency, signal level and WEP key index are
  /// passed as unsigned numbers with no range check here.
  /// </summary>
  public WifiSettings(string SSID, string BSSID, uint frequency, uint signal_level, WifiEncryptionType encryption_type, string password, uint wep_key_index) : this(maci_dotnet_nativePINVOKE.new_WifiSettings__SWIG_1(SSID, BSSID, frequency, signal_level, (int)encryption_type, password, wep_key_index), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    // The lock keeps concurrent Dispose calls from deleting the same native record twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_WifiSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer does not run for this
      // instance afterwards.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Has an effect only when Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~WifiSettings()
  {
    Dispose();
  }

  public string GetBSSID() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetBSSID(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(WifiSettings obj) {
    // null maps to a zero handle, so callers can pass an absent settings object to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public WifiEncryptionType GetEncryptionType() {
    // The native int is cast straight to WifiEncryptionType, so values with no named member pass
    // through unchanged.
    WifiEncryptionType ret = (WifiEncryptionType)maci_dotnet_nativePINVOKE.WifiSettings_GetEncryptionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFrequency() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetFrequency(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetPassword() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetPassword(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSignalLevel() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetSignalLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSSID() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetSSID(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetWepKeyIndex() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetWepKeyIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBSSID(string value) {
    // Each setter stores its value natively with no managed check; a native error surfaces through
    // the pending-exception test right after the call.
    maci_dotnet_nativePINVOKE.WifiSettings_SetBSSID(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEncryptionType(WifiEncryptionType value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetEncryptionType(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFrequency(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetFrequency(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPassword(string value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetPassword(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSignalLevel(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetSignalLevel(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSSID(string value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetSSID(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWepKeyIndex(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetWepKeyIndex(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
