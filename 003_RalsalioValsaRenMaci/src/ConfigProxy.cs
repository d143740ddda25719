/*
 * Wraps a native configuration object as a COM-visible .NET class. Each public method passes the
 * held native handle and the converted arguments to a matching maci_dotnet_nativePINVOKE entry
 * point, then rethrows any exception the native side left pending. Results come back as new
 * wrapper objects built with the ownership flag true. The explicit IConfigProxy members convert
 * between plain arrays and the vector wrapper types, so COM clients can work with ordinary arrays.
 * The native pointer is held in swigCPtr, and swigCMemOwn says whether this object must free it;
 * Dispose or the finalizer deletes it at most once and zeroes the handle, and any later call
 * passes that zero handle.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None, COM sees no class interface, only IConfigProxy as named by
/// ComDefaultInterface. The ProgId and Guid are the registered COM identity of this class.
/// </summary>
[ProgId("MACI.ConfigProxy"), Guid("8513E3F7-8583-4155-8BE3-63BCBA3204C2"), ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IConfigProxy))]
public class ConfigProxy : IConfigProxy, IDisposable {
  /// <summary>
  /// Only code in this assembly can build a wrapper from a native pointer. cMemoryOwn true makes
  /// this object's Dispose delete that pointer; false leaves the pointer alone. HandleRef ties the
  /// pointer to this wrapper, so the wrapper stays reachable for the length of each native call.
  /// </summary>
  internal ConfigProxy( IntPtr cPtr, bool cMemoryOwn ) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  public void AddAuthorizedIp( string value ) {
    // The address text is not checked here; whatever the native call rejects arrives through the
    // pending-exception check below.
    maci_dotnet_nativePINVOKE.ConfigProxy_AddAuthorizedIp( swigCPtr, value );
    // If the native call left an exception pending, Retrieve hands it back and it is thrown here.
    // Every native call in this class is followed by this same check, so native failures surface
    // as .NET exceptions at the call site.
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddAuthorizedIpRanges(IpRange value) {
    // getCPtr turns a null IpRange into a zero handle, so a null argument reaches native code as a
    // null pointer instead of failing on this side.
    maci_dotnet_nativePINVOKE.ConfigProxy_AddAuthorizedIpRanges( swigCPtr, IpRange.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteAuthorizedIp( string value ) {
    maci_dotnet_nativePINVOKE.ConfigProxy_DeleteAuthorizedIp( swigCPtr, value );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteAuthorizedIpRanges(IpRange value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_DeleteAuthorizedIpRanges( swigCPtr, IpRange.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Locking on this stops two Dispose calls on different threads from both deleting the native
  /// object. The zero-handle test makes repeat calls skip straight to SuppressFinalize. Example: on
  /// an owned wrapper, the first call deletes and zeroes the handle, and a second call finds
  /// IntPtr.Zero and does nothing else.
  /// </summary>
  public virtual void Dispose() {
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          // The flag is cleared before the delete call, so no later path can try to delete the
          // same pointer again.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConfigProxy( swigCPtr );
        }
        // The handle is zeroed even when this wrapper never owned the memory, so a borrowed
        // pointer is simply dropped.
        swigCPtr = new HandleRef( null, IntPtr.Zero );
      }
      GC.SuppressFinalize( this );
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, and goes through the same path so an owned native
  /// object is still deleted.
  /// </summary>
  ~ConfigProxy() {
    Dispose();
  }

  /// <summary>
  /// Used when another wrapper must be passed as a native argument; null maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr( ConfigProxy obj ) {
    return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
  }

  public void LoadVideoPhoneConfiguration(VideoPhoneParametersVector video_phone_conf) {
    maci_dotnet_nativePINVOKE.ConfigProxy_LoadVideoPhoneConfiguration( swigCPtr, VideoPhoneParametersVector.getCPtr(video_phone_conf) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The explicit IConfigProxy members are what COM clients reach. Each one copies an incoming
  /// array into a new vector wrapper, or turns a returned vector into an array with
  /// VectorTools.ToArray, and then defers to the public method of the same name.
  /// </summary>
  void IConfigProxy.LoadVideoPhoneConfiguration(VideoPhoneParameters[] videoParams) { this.LoadVideoPhoneConfiguration(new VideoPhoneParametersVector(videoParams)); }
  IpRange[] IConfigProxy.RetrieveAuthorizedIpRanges(IpVersion value) { return VectorTools.ToArray(this.RetrieveAuthorizedIpRanges(value)); }
  string[] IConfigProxy.RetrieveAuthorizedIps(IpVersion value) { return VectorTools.ToArray(this.RetrieveAuthorizedIps(value)); }
  /// <summary>
  /// Converts in both directions: the LogAction array becomes a LogActionVector going in, and the
  /// ConfigurationEventVector coming back becomes an array.
  /// </summary>
  ConfigurationEvent[] IConfigProxy.RetrieveConfigurationEvents(LogAction[] value) { return VectorTools.ToArray(this.RetrieveConfigurationEvents(new LogActionVector(value))); }
  string[] IConfigProxy.RetrievePredefinedTimeZoneList() { return VectorTools.ToArray(this.RetrievePredefinedTimeZoneList()); }
  byte[] IConfigProxy.RetrieveRegistryFile(string filename) { return VectorTools.ToArray(this.RetrieveRegistryFile(filename)); }
  byte[] IConfigProxy.RetrieveRegistryFileDescription(string filename) { return VectorTools.ToArray(this.RetrieveRegistryFileDescription(filename)); }
  VideoPhoneParameters[] IConfigProxy.RetrieveVideoPhoneConfiguration() { return VectorTools.ToArray(this.RetrieveVideoPhoneConfiguration()); }
  WifiSettings[] IConfigProxy.ScanWifiNetworks() { return VectorTools.ToArray(this.ScanWifiNetworks()); }
  void IConfigProxy.UpdateConfigurationEvents(ConfigurationEvent[] value) { this.UpdateConfigurationEvents(new ConfigurationEventVector(value)); }

  public StatusSet RetrieveAllRegistryKeys(ParameterSet parameter_set) {
    // The native result is wrapped with ownership true, the same flag that makes this class's own
    // Dispose delete its native object.
    StatusSet ret = new StatusSet( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAllRegistryKeys( swigCPtr, ParameterSet.getCPtr(parameter_set) ), true );
    // If an exception is pending, ret has already been built but is never returned to the caller.
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IpRangeVector RetrieveAuthorizedIpRanges(IpVersion value) {
    // The enum is cast to int, so the native side receives the IpVersion member's numeric value.
    IpRangeVector ret = new IpRangeVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAuthorizedIpRanges( swigCPtr, (int)value ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector RetrieveAuthorizedIps(IpVersion value) {
    StringVector ret = new StringVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAuthorizedIps( swigCPtr, (int)value ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConfigurationEventVector RetrieveConfigurationEvents(LogActionVector value) {
    ConfigurationEventVector ret = new ConfigurationEventVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveConfigurationEvents( swigCPtr, LogActionVector.getCPtr(value) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IpSettings RetrieveIpSettings( IpChannel channel, IpVersion version ) {
    IpSettings ret = new IpSettings( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveIpSettings( swigCPtr, (int)channel, (int)version ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTimeSettings RetrieveLocalDateTimeSettings() {
    DateTimeSettings ret = new DateTimeSettings( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveLocalDateTimeSettings( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetrieveParameterSet and SendParameterSet have the same shape, a ParameterSet in and a
  /// StatusSet out; only the native entry point differs.
  /// </summary>
  public StatusSet RetrieveParameterSet(ParameterSet set) {
    StatusSet ret = new StatusSet( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveParameterSet( swigCPtr, ParameterSet.getCPtr(set) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector RetrievePredefinedTimeZoneList() {
    StringVector ret = new StringVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrievePredefinedTimeZoneList( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector RetrieveRegistryFile( string filename ) {
    ByteVector ret = new ByteVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveRegistryFile( swigCPtr, filename ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector RetrieveRegistryFileDescription( string filename ) {
    ByteVector ret = new ByteVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveRegistryFileDescription( swigCPtr, filename ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SerialCommunicationSettings RetrieveSerialCommunicationSettings() {
    SerialCommunicationSettings ret = new SerialCommunicationSettings( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveSerialCommunicationSettings( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VideoPhoneParametersVector RetrieveVideoPhoneConfiguration() {
    VideoPhoneParametersVector ret = new VideoPhoneParametersVector( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveVideoPhoneConfiguration( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WifiSettings RetrieveWifiSettings() {
    WifiSettings ret = new WifiSettings( maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveWifiSettings( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WifiSettingsVector ScanWifiNetworks() {
    WifiSettingsVector ret = new WifiSettingsVector( maci_dotnet_nativePINVOKE.ConfigProxy_ScanWifiNetworks( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet SendParameterSet(ParameterSet set) {
    StatusSet ret = new StatusSet( maci_dotnet_nativePINVOKE.ConfigProxy_SendParameterSet( swigCPtr, ParameterSet.getCPtr(set) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of RetrieveConfigurationEvents: the whole event vector goes back to native code,
  /// and no status is returned.
  /// </summary>
  public void UpdateConfigurationEvents(ConfigurationEventVector value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateConfigurationEvents( swigCPtr, ConfigurationEventVector.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateIpSettings(IpSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateIpSettings( swigCPtr, IpSettings.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateLocalDateTimeSettings(DateTimeSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateLocalDateTimeSettings( swigCPtr, DateTimeSettings.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateSerialCommunicationSettings(SerialCommunicationSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateSerialCommunicationSettings( swigCPtr, SerialCommunicationSettings.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateWifiSettings(WifiSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateWifiSettings( swigCPtr, WifiSettings.getCPtr(value) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it before the delete.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Native pointer paired with this wrapper; it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
}

}
