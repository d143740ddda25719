/*
 * Wraps a native time-zone settings object so .NET and COM clients can read and write a UTC
 * offset, whether daylight saving time is observed, and the daylight start and end rules, each
 * given as month, week in month, day in week and hour of day. Each getter and setter passes the
 * stored native pointer to one P/Invoke entry point and then rethrows any error the native side
 * recorded. The base class is built from an upcast form of the same pointer. Dispose releases this
 * class's pointer first and then calls base.Dispose; the finalizer also runs Dispose.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None, COM clients see only ICustomTimeZoneSettings as the default
/// interface. The fixed Guid and ProgId identify the class to COM registration, so changing them
/// breaks clients registered against the old values.
/// </summary>
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComDefaultInterface(typeof(ICustomTimeZoneSettings))]
[global::System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("966C36E6-74BE-45C5-8EAF-E9CC0DBF0734")]
    [System.Runtime.InteropServices.ProgId("MACI.CustomTimeZoneSettings")]
public class CustomTimeZoneSettings : TimeZoneSettings, ICustomTimeZoneSettings {
  /// <summary>
  /// Native pointer for this class's view of the object. HandleRef keeps the wrapper reachable for
  /// the length of each P/Invoke call, so the finalizer cannot free it during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether this wrapper must delete its own native pointer. It is kept apart from
  /// the base class's ownership, which the internal constructor always sets to true.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always takes ownership of the pointer returned by the upcast call. Deleting cPtr
  /// itself depends on cMemoryOwn, so a wrapper built with false never deletes cPtr.
  /// </summary>
  internal CustomTimeZoneSettings(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The chained constructor stores the new native pointer first. Only then is an error recorded by
  /// the native constructor thrown, and the new wrapper owns the pointer.
  /// </summary>
  public CustomTimeZoneSettings() : this(maci_dotnet_nativePINVOKE.new_CustomTimeZoneSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repeated calls delete at most once, because the flag is cleared before the delete call and the
  /// handle is zeroed afterwards. A later call, including the one from the finalizer, therefore
  /// skips the delete. The lock keeps two threads from deleting together, and base.Dispose then
  /// releases the base-class pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        maci_dotnet_nativePINVOKE.delete_CustomTimeZoneSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    /// <summary>
    /// Runs Dispose when the wrapper is collected without an explicit Dispose call.
    /// </summary>
    ~CustomTimeZoneSettings() {
    Dispose();
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer. The new modifier hides
  /// the inherited static of the same name.
  /// </summary>
  internal new static HandleRef getCPtr(CustomTimeZoneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native int is cast to DayInWeek without any check, so a number with no named member comes
  /// through unchanged.
  /// </summary>
  public DayInWeek GetDaylightEndDayInWeek() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndDayInWeek(swigCPtr);
    // Any error the native call recorded is rethrown before the result is returned. The same check
    // follows every native call in this class.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (DayInWeek)ret;
  }

  public uint GetDaylightEndHourOfDay() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndHourOfDay(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MonthInYear GetDaylightEndMonth() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (MonthInYear)ret;
  }

  public uint GetDaylightEndWeekInMonth() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndWeekInMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DayInWeek GetDaylightStartDayInWeek() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartDayInWeek(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (DayInWeek)ret;
  }

  public uint GetDaylightStartHourOfDay() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartHourOfDay(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MonthInYear GetDaylightStartMonth() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (MonthInYear)ret;
  }

  public uint GetDaylightStartWeekInMonth() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartWeekInMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetObserveDaylightSavingTime() {
    bool ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetObserveDaylightSavingTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetUtcOffsetInQuarter() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetUtcOffsetInQuarter(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum values are passed as their underlying int, so the native side receives whatever number
  /// the enum holds, including numbers with no named member.
  /// </summary>
  public void SetDaylightEndDayInWeek(DayInWeek value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndDayInWeek(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightEndHourOfDay(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndHourOfDay(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightEndMonth(MonthInYear value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndMonth(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightEndWeekInMonth(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndWeekInMonth(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightStartDayInWeek(DayInWeek value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartDayInWeek(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightStartHourOfDay(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartHourOfDay(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightStartMonth(MonthInYear value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartMonth(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDaylightStartWeekInMonth(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartWeekInMonth(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetObserveDaylightSavingTime(bool value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetObserveDaylightSavingTime(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameter is a signed int and is passed unchanged, so negative values reach the native
  /// object as they are.
  /// </summary>
  public void SetUtcOffsetInQuarter(int value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetUtcOffsetInQuarter(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
