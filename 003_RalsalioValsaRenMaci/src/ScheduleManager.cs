/*
 * Lets .NET and COM clients manage access, holiday and door-open schedules held by a native object
 * whose handle is in swigCPtr. The public methods take and return native-backed vector and
 * WeekSchedule wrappers, forward to maci_dotnet_nativePINVOKE, and throw any pending native
 * exception afterwards. The explicit IScheduleManager methods accept plain arrays, wrap them in
 * new UnsignedIntVector, AccessScheduleVector or HolidayScheduleVector objects, and call the
 * matching public method. Returned vectors are turned into arrays with VectorTools.ToArray.
 * Dispose and the finalizer delete the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// ClassInterfaceType.None suppresses an automatic class interface, so COM clients see
/// IScheduleManager as the default interface and can create the object through the ProgId.
/// </summary>
[
ComVisible(true),
ClassInterface(ClassInterfaceType.None),
ComDefaultInterface(typeof(IScheduleManager)),
Guid("0261E846-C286-4F6E-AB75-AEE8664560BD"),
ProgId("MACI.ScheduleManager"),
]
public class ScheduleManager : IScheduleManager, global::System.IDisposable {
  /// <summary>
  /// Native object handle, passed first to every native schedule call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a native pointer; cMemoryOwn decides whether this wrapper later deletes it.
  /// </summary>
  internal ScheduleManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Indexes are handed over as a native unsigned-int vector; a null vector is sent as a zero
  /// handle.
  /// </summary>
  public void DeleteAccessSchedule(UnsignedIntVector schedule_indexes) {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteAccessSchedule(swigCPtr, UnsignedIntVector.getCPtr(schedule_indexes));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteDoorOpenSchedule() {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteDoorOpenSchedule(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteHolidaySchedule(UnsignedIntVector schedule_indexes) {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteHolidaySchedule(swigCPtr, UnsignedIntVector.getCPtr(schedule_indexes));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clears ownership before the native delete and zeroes the handle under a lock, so repeated
  /// calls do nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ScheduleManager(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Calls Dispose when it was never called explicitly.
  /// </summary>
  ~ScheduleManager() { Dispose(); }
  /// <summary>
  /// Null yields a zero handle for native calls.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ScheduleManager obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  /// <summary>
  /// COM-facing form: copies the uint array into a new UnsignedIntVector, then uses the public
  /// overload.
  /// </summary>
  void IScheduleManager.DeleteAccessSchedule(uint[] schedule_indexes) {
    DeleteAccessSchedule(new UnsignedIntVector(schedule_indexes));
  }



  void IScheduleManager.DeleteHolidaySchedule(uint[] schedule_indexes) {
    DeleteHolidaySchedule(new UnsignedIntVector(schedule_indexes));
  }


  /// <summary>
  /// The public overload returns an owned AccessScheduleVector; VectorTools.ToArray converts it
  /// into the array COM clients receive.
  /// </summary>
  AccessSchedule[] IScheduleManager.RetrieveAccessScheduleByIndex(uint[] schedule_indexes) {
    return Ralsalio.ValsaRen.Maci.VectorTools.ToArray(RetrieveAccessScheduleByIndex(new UnsignedIntVector(schedule_indexes)));
  }


  Ralsalio.ValsaRen.Maci.HolidaySchedule[] IScheduleManager.RetrieveHolidayScheduleByIndex(uint[] schedule_indexes) {
    return Ralsalio.ValsaRen.Maci.VectorTools.ToArray(RetrieveHolidayScheduleByIndex(new UnsignedIntVector(schedule_indexes)));
  }


  /// <summary>
  /// Wraps the managed schedule array in a new native-backed vector before storing.
  /// </summary>
  void IScheduleManager.StoreAccessSchedule(AccessSchedule[] schedule_data) {
    StoreAccessSchedule(new AccessScheduleVector(schedule_data));
  }

  void IScheduleManager.StoreHolidaySchedule(HolidaySchedule[] schedule_data) {
    StoreHolidaySchedule(new HolidayScheduleVector(schedule_data));
  }


  /// <summary>
  /// The result is wrapped with ownership true, so disposing it deletes the native vector; the
  /// wrapper exists before the pending check can throw.
  /// </summary>
  public AccessScheduleVector RetrieveAccessScheduleByIndex(UnsignedIntVector schedule_indexes) {
    AccessScheduleVector ret = new AccessScheduleVector(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveAccessScheduleByIndex(swigCPtr, UnsignedIntVector.getCPtr(schedule_indexes)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned WeekSchedule built from the native result.
  /// </summary>
  public WeekSchedule RetrieveDoorOpenSchedule() {
    WeekSchedule ret = new WeekSchedule(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveDoorOpenSchedule(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HolidayScheduleVector RetrieveHolidayScheduleByIndex(UnsignedIntVector schedule_indexes) {
    HolidayScheduleVector ret = new HolidayScheduleVector(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveHolidayScheduleByIndex(swigCPtr, UnsignedIntVector.getCPtr(schedule_indexes)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void StoreAccessSchedule(AccessScheduleVector schedule_data) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreAccessSchedule(swigCPtr, AccessScheduleVector.getCPtr(schedule_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends the schedule's handle; a null schedule becomes a zero handle through getCPtr.
  /// </summary>
  public void StoreDoorOpenSchedule(WeekSchedule schedule_data) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreDoorOpenSchedule(swigCPtr, WeekSchedule.getCPtr(schedule_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the holiday vector's contents through the native call and throws any error it reports.
  /// </summary>
  public void StoreHolidaySchedule(HolidayScheduleVector schedule_data) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreHolidaySchedule(swigCPtr, HolidayScheduleVector.getCPtr(schedule_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
