using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// COM-visible network settings. ClassInterfaceType.None exposes only IIpSettings to COM clients,
/// and the ProgId lets them create the object by name.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IIpSettings))]
[Guid("2AD2CD16-5540-4B3B-851B-4179986E5475")]
[ProgId("MACI.IpSettings")]
public class IpSettings : IIpSettings, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot delete
  /// the settings mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native settings object.
  /// </summary>
  internal IpSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected bool swigCMemOwn;

  /// <summary>
  /// Creates and owns a new native settings object; a native failure during creation is rethrown
  /// here.
  /// </summary>
  public IpSettings() : this(maci_dotnet_nativePINVOKE.new_IpSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the ip channel.
  /// </summary>
  public IpChannel GetIpChannel() {
    int ret = maci_dotnet_nativePINVOKE.IpSettings_GetIpChannel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without a range check, so an unknown value yields an IpChannel that
    // matches no named member.
    return (IpChannel)ret;
  }

  /// <summary>
  /// Sets the ip channel.
  /// <para>Parameter 'value' is the ip channel value to set.</para>
  /// </summary>
  public void SetIpChannel(IpChannel value) {
    // The enum crosses as its underlying int, so the managed and native numbering must stay the
    // same.
    maci_dotnet_nativePINVOKE.IpSettings_SetIpChannel(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the Ip version.
  /// </summary>
  public IpVersion GetIpVersion() {
    int ret = maci_dotnet_nativePINVOKE.IpSettings_GetIpVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // Cast without a range check; an unknown native value gives an IpVersion outside the named
    // members.
    return (IpVersion)ret;
  }

  /// <summary>
  /// Sets the Ip version.
  /// <para>Parameter 'value' is the Ip version value to set.</para>
  /// </summary>
  public void SetIpVersion(IpVersion value) {
    // Passed as its underlying int, so the enum numbering must match the native side.
    maci_dotnet_nativePINVOKE.IpSettings_SetIpVersion(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the dhcp mode.
  /// </summary>
  public bool GetIsDhcpMode() {
    bool ret = maci_dotnet_nativePINVOKE.IpSettings_GetIsDhcpMode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the dhcp mode.
  /// <para>Parameter 'value' is the dhcp mode value to set.</para>
  /// </summary>
  public void SetIsDhcpMode(bool value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetIsDhcpMode(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the host name.
  /// </summary>
  public string GetHostName() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetHostName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the host name.
  /// <para>Parameter 'value' is the host name to set.</para>
  /// </summary>
  public void SetHostName(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetHostName(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the Ip address.
  /// </summary>
  public string GetIpAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetIpAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the Ip address.
  /// <para>Parameter 'value' is the Ip address value to set.</para>
  /// </summary>
  public void SetIpAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetIpAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the Gateway address.
  /// </summary>
  public string GetGatewayAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetGatewayAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the Gateway address.
  /// <para>Parameter 'value' is the Gateway address value to set.</para>
  /// </summary>
  public void SetGatewayAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetGatewayAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the NetMask / PrefixLength address.
  /// </summary>
  public string GetNetMaskOrPrefixLength() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetNetMaskOrPrefixLength(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the NetMask / PrefixLength value.
  /// <para>Parameter 'value' is the NetMask / PrefixLength value to set.</para>
  /// </summary>
  public void SetNetMaskOrPrefixLength(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetNetMaskOrPrefixLength(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the dns address.
  /// </summary>
  public string GetPreferredDnsAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetPreferredDnsAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the dns address.
  /// <para>Parameter 'value' is the dns address value to set.</para>
  /// </summary>
  public void SetPreferredDnsAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetPreferredDnsAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the dns address.
  /// </summary>
  public string GetAlternateDnsAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetAlternateDnsAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the dns address.
  /// <para>Parameter 'value' is the dns address value to set.</para>
  /// </summary>
  public void SetAlternateDnsAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetAlternateDnsAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(IpSettings obj) {
    // A null wrapper is passed as a zero handle, a null pointer natively.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // The lock keeps Dispose and the finalizer from both deleting the native object; clearing the
    // flag first limits the delete to once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IpSettings(swigCPtr);
        }
        // The handle is zeroed even when not owned, so any later Dispose does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Deletes the native object only if this wrapper owns it and Dispose has not already run.
  /// </summary>
  ~IpSettings() {
    Dispose();
  }

}

}
