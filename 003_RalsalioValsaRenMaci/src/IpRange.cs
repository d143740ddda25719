/*
 * Holds a start and end address as strings on a native object, read and written through
 * maci_dotnet_nativePINVOKE with each call rethrowing any pending native exception. The public
 * constructor makes an owned native object; the internal one adopts a pointer, owning it only when
 * cMemoryOwn is true. Dispose deletes an owned object once and then zeroes the handle.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("ACD8C9C1-D781-42C7-BB5D-8C4C3BCED49A")]
[ProgId("MACI.IpRange")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IIpRange))]
[ComVisible(true)]
public class IpRange : IIpRange, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IpRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IpRange() : this(maci_dotnet_nativePINVOKE.new_IpRange(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IpRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IpRange() {
    Dispose();
  }

  internal static HandleRef getCPtr(IpRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The string is marshaled back from native code; this class does no parsing or checking of its
  /// format.
  /// </summary>
  public string GetEndIp() {
    string ret = maci_dotnet_nativePINVOKE.IpRange_GetEndIp(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStartIp() {
    string ret = maci_dotnet_nativePINVOKE.IpRange_GetStartIp(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes to native code as given, with no format check on this side; failures appear
  /// only as the rethrown pending exception.
  /// </summary>
  public void SetEndIp(string value) {
    maci_dotnet_nativePINVOKE.IpRange_SetEndIp(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartIp(string value) {
    maci_dotnet_nativePINVOKE.IpRange_SetStartIp(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
