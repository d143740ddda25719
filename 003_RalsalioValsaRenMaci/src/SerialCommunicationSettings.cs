/*
 * Wraps a native serial communication settings object for COM and .NET callers. Each Get and Set
 * of baud rate, data bits, parity, stop bits, communication system and net id is forwarded to a
 * native entry point. Enum values travel as int and come back through unchecked casts, and every
 * call rethrows any exception the native side leaves pending. The native object is deleted at most
 * once, under a lock, and only when this wrapper holds ownership.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
  using System.Runtime.InteropServices;


/// <summary>
/// COM clients reach this class only through ISerialCommunicationSettings and can create it with
/// the ProgId below.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ISerialCommunicationSettings))]
[ComVisible(true)]
[Guid("13F863AC-ADBA-451D-9E04-EE84793750A1")]
[ProgId("MACI.SerialCommunicationSettings")]
public class SerialCommunicationSettings : ISerialCommunicationSettings, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; the public constructor sets it, and the
  /// internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal SerialCommunicationSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SerialCommunicationSettings() : this(maci_dotnet_nativePINVOKE.new_SerialCommunicationSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletion runs only while the handle is nonzero and ownership is held. Ownership is cleared
  /// first and the handle zeroed after, so a second call from code or the finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SerialCommunicationSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  ~SerialCommunicationSettings() {
    Dispose();
  }

  
  public BaudRate GetBaudRate() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetBaudRate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // A native value with no BaudRate member is still returned as a BaudRate, because the cast
    // does no check.
    return (BaudRate)ret;
  }

  public CommunicationSystem GetCommunicationSystem() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetCommunicationSystem(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (CommunicationSystem)ret;
  }

  /// <summary>
  /// Null maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SerialCommunicationSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public DataBits GetDataBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetDataBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (DataBits)ret;
  }

  /// <summary>
  /// The net id crosses the boundary as a uint, with no conversion in either direction.
  /// </summary>
  public uint GetNetId() {
    uint ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetNetId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParityBit GetParityBit() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetParityBit(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ParityBit)ret;
  }

  public StopBits GetStopBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetStopBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (StopBits)ret;
  }

  public void SetBaudRate(BaudRate value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetBaudRate(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCommunicationSystem(CommunicationSystem value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetCommunicationSystem(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDataBits(DataBits value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetDataBits(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No range check is made here; any uint is forwarded unchanged.
  /// </summary>
  public void SetNetId(uint value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetNetId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetParityBit(ParityBit value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetParityBit(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stop bits are sent as the underlying int of the enum, like the other enum setters.
  /// </summary>
  public void SetStopBits(StopBits value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetStopBits(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
