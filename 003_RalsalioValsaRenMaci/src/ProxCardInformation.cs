namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// ProxCardInformation wrapper class
/// <para>Prox information find on the card</para></summary>
[System.Runtime.InteropServices.Guid("D0B74C94-4D21-48C9-A95D-D90CEECFEE57")]
[ProgId("MACI.ProxCardInformation")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IProxCardInformation))]
[ComVisible(true)]
public class ProxCardInformation : CardInformation, IProxCardInformation {
  /// <summary>
  /// Handle to the derived native object. The base class keeps its own handle, obtained through the
  /// upcast, and releases it separately.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives ownership of the upcast pointer, while cMemoryOwn only decides
  /// whether this class deletes the derived pointer.
  /// </summary>
  internal ProxCardInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.ProxCardInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ProxCardInformation"/> class.
  /// </summary>
  public ProxCardInformation() : this(maci_dotnet_nativePINVOKE.new_ProxCardInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Releases the native resources used by the <see cref="ProxCardInformation"/>.
  /// </summary>
  public override void Dispose() {
    // The derived handle is released before base.Dispose, both under one lock. Zeroing it makes
    // repeat calls, including the finalizer's, skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            maci_dotnet_nativePINVOKE.delete_ProxCardInformation(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~ProxCardInformation() {
    Dispose();
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ProxCardInformation obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gets the port id.
  /// <para>Get the port id for this instance.</para></summary>
  /// <returns></returns>
  public uint GetPortId() {
    uint ret = maci_dotnet_nativePINVOKE.ProxCardInformation_GetPortId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the serial number.
  /// <para>Get the serial number for this instance.</para></summary>
  /// <returns></returns>
  public ByteVector GetSerialNumber() {
    // The returned ByteVector is marked as owning its native buffer, separate from this record.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ProxCardInformation_GetSerialNumber(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the user id.
  /// <para>Get the user id string for this instance.</para></summary>
  /// <returns></returns>
  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.ProxCardInformation_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the wiegand protocol type.
  /// <para>Get the protocol used this instance.</para></summary>
  /// <returns></returns>
  public WiegandInterfaceProtocolType GetWiegandProtocolYype() {
    // The native value is cast straight to the enum, so a number with no matching member is kept
    // as that number.
    WiegandInterfaceProtocolType ret = (WiegandInterfaceProtocolType)maci_dotnet_nativePINVOKE.ProxCardInformation_GetWiegandProtocolYype(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the wiegand string.
  /// <para>Get the wiegand string for this instance.</para></summary>
  /// <returns></returns>
  public ByteVector GetWiegandString() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ProxCardInformation_GetWiegandString(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ClassInterfaceType.None exposes only IProxCardInformation to COM clients, so they receive
  /// these byte arrays instead of ByteVector.
  /// </summary>
  byte[] IProxCardInformation.GetSerialNumber() 
  {
    return VectorTools.ToArray(this.GetSerialNumber());
  }
  byte[] IProxCardInformation.GetWiegandString() 
  {
    return VectorTools.ToArray(this.GetWiegandString());
  }

}
}
