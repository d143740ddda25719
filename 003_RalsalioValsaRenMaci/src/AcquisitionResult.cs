/*
 * Wraps a native acquisition result for .NET and COM callers. The public constructor allocates and
 * owns the native object. The getters read the record and the status through the native layer and
 * rethrow any error it left pending. Dispose or the finalizer frees the native object at most
 * once.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Outcome of an acquisition, exposed to COM through IAcquisitionResult.
/// </summary>
[Guid("ACB3C9DE-212C-4525-BD98-DD52FDB40A5D")]
[ProgId("MACI.AcquisitionResult")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IAcquisitionResult))]
[ComVisible(true)]
public class AcquisitionResult : IAcquisitionResult, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the internal constructor can wrap a
  /// pointer without taking ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal AcquisitionResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public AcquisitionResult() : this(maci_dotnet_nativePINVOKE.new_AcquisitionResult(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the delete and the handle is zeroed after it, so a second
          // call from user code or the finalizer does nothing.
          maci_dotnet_nativePINVOKE.delete_AcquisitionResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~AcquisitionResult() {
    Dispose();
  }

  internal static HandleRef getCPtr(AcquisitionResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public Record GetRecord() {
    // The record is wrapped as owned, so disposing or finalizing it deletes its own native object.
    Record ret = new Record(maci_dotnet_nativePINVOKE.AcquisitionResult_GetRecord(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BiometricStatus GetStatus() {
    int ret = maci_dotnet_nativePINVOKE.AcquisitionResult_GetStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BiometricStatus)ret;
  }

}

}
