/*
 * Exposes a native result object to COM and .NET through four getters, each calling
 * maci_dotnet_nativePINVOKE with swigCPtr and rethrowing any exception left pending. Wrappers made
 * by the public constructor own a fresh native object. Wrappers made from a pointer own it only if
 * cMemoryOwn was true, and Dispose or the finalizer deletes an owned object once.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Outcome of an identification, exposed to COM through IIdentificationResult.
/// </summary>
[Guid("7A45EABF-EE56-4874-B951-7382BB576305")]
[ProgId("MACI.IdentificationResult")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IIdentificationResult))]
[ComVisible(true)]
public class IdentificationResult : IIdentificationResult, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IdentificationResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper.
  /// </summary>
  public IdentificationResult() : this(maci_dotnet_nativePINVOKE.new_IdentificationResult(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Later calls see the zero handle and do nothing but suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IdentificationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IdentificationResult() {
    Dispose();
  }

  internal static HandleRef getCPtr(IdentificationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetMatchingScore() {
    uint ret = maci_dotnet_nativePINVOKE.IdentificationResult_GetMatchingScore(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Record GetRecord() {
    // The Record is built with ownership, so it deletes its own native object when disposed or
    // finalized, separately from this result.
    Record ret = new Record(maci_dotnet_nativePINVOKE.IdentificationResult_GetRecord(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BiometricStatus GetStatus() {
    // The native int is cast to BiometricStatus without validation; a value matching no named
    // member still casts.
    int ret = maci_dotnet_nativePINVOKE.IdentificationResult_GetStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BiometricStatus)ret;
  }

  public uint GetUserDbIndex() {
    uint ret = maci_dotnet_nativePINVOKE.IdentificationResult_GetUserDbIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
