/*
 * Wraps a native verification result in a COM-visible class that exposes its matching score and
 * status. The public constructor creates and owns a new native object, while the internal one
 * wraps an existing pointer with ownership chosen by the caller. Each getter passes the handle to
 * maci_dotnet_nativePINVOKE and rethrows any native exception left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS VerificationResult
//
/// <summary>
///   Describes The result of an enrollment / identification /
///   authentication.
/// </summary>
///
//----------------------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVerificationResult))]
    [ProgId("MACI.VerificationResult")]
    [Guid("9C7A27FC-97BB-4181-A4CC-35AAF9A30765")]
    [ComVisible(true)]
    public class VerificationResult : IVerificationResult, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VerificationResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public  VerificationResult() : this(maci_dotnet_nativePINVOKE.new_VerificationResult(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The flag is cleared first, so a second
        // Dispose cannot delete it again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_VerificationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~VerificationResult() {
    Dispose();
  }

  internal static HandleRef getCPtr(VerificationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetMatchingScore() {
    uint ret = maci_dotnet_nativePINVOKE.VerificationResult_GetMatchingScore(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BiometricStatus GetStatus() {
    // The native int is cast without a range check, so an unknown value yields an undefined
    // BiometricStatus.
    BiometricStatus ret = (BiometricStatus)maci_dotnet_nativePINVOKE.VerificationResult_GetStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
