/*
 * Holds videophone settings in a native object behind a COM-visible wrapper, with a getter and
 * setter each for profile name, IP address and port. Both public constructors create a new native
 * object that this wrapper owns. The internal constructor wraps a pointer from elsewhere with
 * whatever ownership is passed. Every accessor passes the handle to maci_dotnet_nativePINVOKE and
 * rethrows any exception the native side queued, and Dispose deletes an owned object once before
 * zeroing the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS VideoPhoneParameters
//
/// <summary>
///   Describes videophone parameters of a biometric device.
/// </summary>
//
//----------------------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVideoPhoneParameters))]
    [ProgId("MACI.VideoPhoneParameters")]
    [Guid("585294D4-7ED9-4090-B5C6-CDCCDE3BCB79")]
    [ComVisible(true)]
    public class VideoPhoneParameters : IVideoPhoneParameters, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive for the whole of each P/Invoke call that uses the pointer.
  /// Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created or was handed ownership of the native object, and so must
  /// delete it in Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal VideoPhoneParameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public  VideoPhoneParameters() : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// The three values go straight to the native constructor without checks here. The port is a
  /// uint, so a negative number cannot be passed.
  /// </summary>
  public  VideoPhoneParameters(string profile_name, string ip_adress, uint port_number) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParameters__SWIG_1(profile_name, ip_adress, port_number), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zero means already disposed, so later calls only suppress finalization and delete nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_VideoPhoneParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~VideoPhoneParameters() {
    Dispose();
  }

  internal static HandleRef getCPtr(VideoPhoneParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetIpAddress() {
    string ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetIpAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPortNumber() {
    uint ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetPortNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetProfileName() {
    string ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetProfileName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIpAddress(string ip_address) {
    maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetIpAddress(swigCPtr, ip_address);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPortNumber(uint port_number) {
    // No range check is made here on port_number before it goes to native code. Any exception the
    // native side queues is rethrown right after the call.
    maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetPortNumber(swigCPtr, port_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetProfileName(string profile_name) {
    maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetProfileName(swigCPtr, profile_name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
