/*
 * Wraps a native enrollment result for .NET and COM callers under ProgId MACI.EnrollmentResult
 * with IEnrollmentResult as its default interface. Both getters read through
 * maci_dotnet_nativePINVOKE and rethrow any SWIGPendingException after the call.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

[Guid("E4445EB1-056A-4453-9F7E-60F9F9742248")]
[ProgId("MACI.EnrollmentResult")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IEnrollmentResult))]
[ComVisible(true)]
public class EnrollmentResult : IEnrollmentResult, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnrollmentResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native result that this wrapper owns and deletes on Dispose or finalization.
  /// </summary>
  public EnrollmentResult() : this(maci_dotnet_nativePINVOKE.new_EnrollmentResult(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes the native result at most once, and only when owned; afterwards the handle is zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_EnrollmentResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~EnrollmentResult() {
    Dispose();
  }

  internal static HandleRef getCPtr(EnrollmentResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public BiometricStatus GetStatus() {
    int ret = maci_dotnet_nativePINVOKE.EnrollmentResult_GetStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // Casting the native int to the enum never fails: a number with no named BiometricStatus
    // member is returned as that raw value.
    return (BiometricStatus)ret;
  }

  public uint GetUserDbIndex() {
    uint ret = maci_dotnet_nativePINVOKE.EnrollmentResult_GetUserDbIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
