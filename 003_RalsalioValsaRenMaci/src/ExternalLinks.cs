/*
 * Forwards GrantAccess and SendData to a native object behind swigCPtr, rethrowing any exception a
 * native call leaves pending. With no public constructor, instances come only from native pointers
 * through the internal constructor, and Dispose deletes the native object only when this wrapper
 * owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("0D590D2F-1E1B-4054-9836-42E4B40C7E0B")]
[ProgId("MACI.ExternalLinks")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IExternalLinks))]
[ComVisible(true)]
public class ExternalLinks : IExternalLinks, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExternalLinks(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ExternalLinks(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~ExternalLinks() {
    Dispose();
  }

  internal static HandleRef getCPtr(ExternalLinks obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void GrantAccess(AccessAuthorization access_authorization, uint relay_activation_duration) {
    // The enum crosses to native code as its int value; relay_activation_duration is passed
    // through unchanged.
    maci_dotnet_nativePINVOKE.ExternalLinks_GrantAccess(swigCPtr, (int)access_authorization, relay_activation_duration);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SendData(ByteVector data) {
    maci_dotnet_nativePINVOKE.ExternalLinks_SendData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// COM callers reach this byte[] overload through IExternalLinks; it wraps the array in a new
  /// ByteVector and forwards it to the public overload.
  /// </summary>
  void IExternalLinks.SendData(byte[] data) {
    SendData(new ByteVector(data));
  }

}

}
