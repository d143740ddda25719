/*
 * Wraps a native time range that holds a start and an end time as strings. A range is created
 * empty or from both values, then read and edited through paired getters and setters. Each call
 * forwards the stored handle to maci_dotnet_nativePINVOKE and rethrows any recorded
 * SWIGPendingException. Ownership and release follow swigCMemOwn through Dispose or the finalizer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None and ComDefaultInterface, COM clients see only the ITimeRange
/// members.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ITimeRange))]
[ComVisible(true)]
[Guid("42436BBA-1F13-328B-B04A-8C6BE9E841FB")]
[ProgId("MACI.TimeRange")]
public class TimeRange : ITimeRange, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TimeRange() : this(maci_dotnet_nativePINVOKE.new_TimeRange__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The strings go to the native constructor as given; this wrapper does no parsing and does not
  /// check start against end.
  /// </summary>
  public TimeRange(string start_time, string end_time) : this(maci_dotnet_nativePINVOKE.new_TimeRange__SWIG_1(start_time, end_time), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Frees the native object at most once and only when owned; zeroing the handle makes repeat
  /// calls, including the finalizer's, no-ops.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TimeRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~TimeRange() {
    Dispose();
  }

  /// <summary>
  /// A null TimeRange maps to a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef getCPtr(TimeRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetEndTime() {
    string ret = maci_dotnet_nativePINVOKE.TimeRange_GetEndTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStartTime() {
    string ret = maci_dotnet_nativePINVOKE.TimeRange_GetStartTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndTime(string end_time) {
    maci_dotnet_nativePINVOKE.TimeRange_SetEndTime(swigCPtr, end_time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartTime(string start_time) {
    maci_dotnet_nativePINVOKE.TimeRange_SetStartTime(swigCPtr, start_time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
