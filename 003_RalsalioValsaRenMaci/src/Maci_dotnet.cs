/*
 * Exposes native schedule, connection-parameter and status objects to .NET and COM callers through
 * managed wrapper classes, plus two exception types that carry their own HResult. Each wrapper
 * holds a HandleRef to its native object and a flag saying whether it must delete that object.
 * Every method forwards to maci_dotnet_nativePINVOKE and then checks for a pending native
 * exception, which it throws before returning anything. Derived wrappers give their base an upcast
 * pointer but keep their own pointer, and their Dispose frees the native object once before
 * chaining to the base. Status results are read by asking a StatusSet for a StatusSetIterator and
 * calling HasNext and Next in turn.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// A TerminalException whose HResult is replaced by COR_E_SECURITY, so COM callers receive that
/// code instead of the base one.
/// </summary>
[Guid("CC392BF7-A8D7-47AB-8979-F2003F2396AA")]
public class SecurityException : TerminalException {
  private const int COR_E_SECURITY = unchecked((int)0x8013150A);

  public SecurityException(string message, string ident, int value) : base(message, ident, value) {
    // The assignment runs after the base constructor has finished, so it overrides any HResult the
    // base set.
    HResult = COR_E_SECURITY;
  }
}

[Guid("53CF7108-24D0-461B-93C2-82CFAC793FC7")]
[ProgId("MACI.WeekSchedule")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IWeekSchedule))]
[ComVisible(true)]
public class WeekSchedule : IWeekSchedule, IDisposable {
  /// <summary>
  /// Native address of the wrapped object. HandleRef keeps this wrapper reachable until each
  /// P/Invoke call that receives it returns, so the finalizer cannot delete the native object
  /// during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created or was handed the native object and must delete it. False for
  /// borrowed pointers, which Dispose only forgets. It is protected so derived Dispose methods can
  /// clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used by other wrappers to adopt a pointer returned from native code; cMemoryOwn decides
  /// whether Dispose will delete it.
  /// </summary>
  internal WeekSchedule(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public WeekSchedule() : this(maci_dotnet_nativePINVOKE.new_WeekSchedule(), true) {
    // A native failure is left pending rather than thrown across the boundary. Retrieving and
    // throwing it here means a failed construction never yields a usable wrapper.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Can be called any number of times. After the first call the handle is zero, so later calls and
  /// the finalizer only suppress finalization. The ownership flag is cleared before the delete so
  /// the object is never deleted twice. The lock keeps two threads from both passing the zero
  /// check.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_WeekSchedule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees an
  /// owned native object that the caller forgot to release.
  /// </summary>
  ~WeekSchedule() {
    Dispose();
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native code receives a null pointer instead of the
  /// call throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(WeekSchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The returned vector owns its native storage (true), so the caller is responsible for disposing
  /// it.
  /// </summary>
  public TimeRangeVector GetDaySchedule(ScheduleDay day) {
    TimeRangeVector ret = new TimeRangeVector(maci_dotnet_nativePINVOKE.WeekSchedule_GetDaySchedule(swigCPtr, (int)day), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM callers cannot use TimeRangeVector, so this explicit interface member copies the day's
  /// entries into a plain array through VectorTools.
  /// </summary>
  TimeRange[] IWeekSchedule.GetDaySchedule(ScheduleDay day) {
    return VectorTools.ToArray(GetDaySchedule(day));
  }

  /// <summary>
  /// Wraps the COM array in a new TimeRangeVector and forwards it to the public overload.
  /// </summary>
  void IWeekSchedule.SetDaySchedule(ScheduleDay day, TimeRange[] entries) {
    SetDaySchedule(day, new TimeRangeVector(entries));
  }

  /// <summary>
  /// The day enum is passed as its int value. A null entries vector reaches native code as a zero
  /// handle.
  /// </summary>
  public void SetDaySchedule(ScheduleDay day, TimeRangeVector entries) {
    maci_dotnet_nativePINVOKE.WeekSchedule_SetDaySchedule(swigCPtr, (int)day, TimeRangeVector.getCPtr(entries));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// Same pattern as SecurityException, but the HResult it reports is E_TERMINAL_LOG.
/// </summary>
[Guid("0F425A87-5F32-4B11-ADED-83DC65826E5E")]
public class TerminalLogsException : TerminalException {
  private const int E_TERMINAL_LOG = unchecked((int)0x80040226);

  public TerminalLogsException(string message, string ident, int value) : base(message, ident, value) {
    HResult = E_TERMINAL_LOG;
  }
}

/// <summary>
/// Wraps a native holiday entry with an index, a name and one TimeRange. It uses the same ownership
/// and Dispose rules as WeekSchedule.
/// </summary>
[Guid("C7ADECC8-338D-4A52-BE7C-420ACB0D15D3")]
[ProgId("MACI.HolidaySchedule")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IHolidaySchedule))]
[ComVisible(true)]
public class HolidaySchedule : IHolidaySchedule, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HolidaySchedule(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public HolidaySchedule() : this(maci_dotnet_nativePINVOKE.new_HolidaySchedule(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_HolidaySchedule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~HolidaySchedule() {
    Dispose();
  }

  internal static HandleRef getCPtr(HolidaySchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetScheduleIndex() {
    uint ret = maci_dotnet_nativePINVOKE.HolidaySchedule_GetScheduleIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetScheduleName() {
    string ret = maci_dotnet_nativePINVOKE.HolidaySchedule_GetScheduleName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeRange GetTimeRange() {
    // The TimeRange wrapper takes ownership of the returned native object, so disposing it does
    // not touch this schedule.
    TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.HolidaySchedule_GetTimeRange(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScheduleIndex(uint schedule_index) {
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetScheduleIndex(swigCPtr, schedule_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetScheduleName(string schedule_name) {
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetScheduleName(swigCPtr, schedule_name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTimeRange(TimeRange time_range) {
    // TimeRange.getCPtr turns a null argument into a zero handle, and native code decides how to
    // handle that.
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetTimeRange(swigCPtr, TimeRange.getCPtr(time_range));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// Extends TcpConnectionParameters with client certificate, passphrase and terminal CA paths.
/// </summary>
[Guid("147E82DC-DC76-484B-9F62-9816F2C07B43")]
[ProgId("MACI.SslConnectionParameters")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ISslConnectionParameters))]
[ComVisible(true)]
public class SslConnectionParameters : TcpConnectionParameters, ISslConnectionParameters {
  /// <summary>
  /// Separate from the base class's own pointer. It holds the derived-typed address while the base
  /// holds the address returned by SslConnectionParameters_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer and stores the ownership flag. This class
  /// then records the original pointer for its own native calls.
  /// </summary>
  internal SslConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.SslConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SslConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_SslConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native object with every field set at once. port is a ushort, so values above 65535
  /// cannot be passed.
  /// </summary>
  public SslConnectionParameters(string ip_address, ushort port, string client_cert_path, string client_cert_passphrase, string terminal_ca_path) : this(maci_dotnet_nativePINVOKE.new_SslConnectionParameters__SWIG_1(ip_address, port, client_cert_path, client_cert_passphrase, terminal_ca_path), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes through the derived destructor first and clears the inherited ownership flag. The
  /// later base.Dispose call then only zeroes the base handle, so the same native object is not
  /// deleted a second time through the base type.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SslConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~SslConnectionParameters() {
    Dispose();
  }

  /// <summary>
  /// Returns the passphrase as stored on the native side. Nothing is masked or transformed on the
  /// way out.
  /// </summary>
  public string GetClientCertPassphrase() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetClientCertPassphrase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetClientCertPath() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetClientCertPath(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the derived-typed handle, which native functions expecting SslConnectionParameters
  /// need instead of the base's upcast handle.
  /// </summary>
  internal static HandleRef getCPtr(SslConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetTerminalCaPath() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetTerminalCaPath(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClientCertPassphrase(string client_cert_passphrase) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetClientCertPassphrase(swigCPtr, client_cert_passphrase);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetClientCertPath(string client_cert_path) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetClientCertPath(swigCPtr, client_cert_path);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTerminalCaPath(string terminal_ca_path) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetTerminalCaPath(swigCPtr, terminal_ca_path);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// A WeekSchedule that also carries a schedule index and a name. Day entries are reached through
/// the inherited methods via the upcast pointer.
/// </summary>
[Guid("353735EB-7773-452E-8A45-8911C57ECF99")]
[ProgId("MACI.AccessSchedule")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IAccessSchedule))]
[ComVisible(true)]
public class AccessSchedule : WeekSchedule, IAccessSchedule {
  private HandleRef swigCPtr;

  /// <summary>
  /// The WeekSchedule base receives the pointer converted by AccessSchedule_SWIGUpcast, so its
  /// day-schedule calls work on the same native object.
  /// </summary>
  internal AccessSchedule(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.AccessSchedule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public AccessSchedule() : this(maci_dotnet_nativePINVOKE.new_AccessSchedule(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same order as SslConnectionParameters. The delete_AccessSchedule call clears
  /// swigCMemOwn, so WeekSchedule.Dispose afterwards skips delete_WeekSchedule and only zeroes its
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_AccessSchedule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~AccessSchedule() {
    Dispose();
  }

  internal static HandleRef getCPtr(AccessSchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetScheduleIndex() {
    uint ret = maci_dotnet_nativePINVOKE.AccessSchedule_GetScheduleIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetScheduleName() {
    string ret = maci_dotnet_nativePINVOKE.AccessSchedule_GetScheduleName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScheduleIndex(uint schedule_index) {
    maci_dotnet_nativePINVOKE.AccessSchedule_SetScheduleIndex(swigCPtr, schedule_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetScheduleName(string schedule_name) {
    maci_dotnet_nativePINVOKE.AccessSchedule_SetScheduleName(swigCPtr, schedule_name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// Wraps one native status: a string identifier and a StatusValue. Native code decides whether that
/// status counts as an error or a warning.
/// </summary>
[Guid("C3668548-CDCE-4848-8052-959CEE6E53B7")]
[ProgId("MACI.Status")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IStatus))]
[ComVisible(true)]
public class Status : IStatus, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Status(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Status() : this(maci_dotnet_nativePINVOKE.new_Status__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is passed to native code as its int value.
  /// </summary>
  public Status(string i_identifier, StatusValue i_value) : this(maci_dotnet_nativePINVOKE.new_Status__SWIG_1(i_identifier, (int)i_value), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from other and owns it. Disposing either wrapper does not affect
  /// the other. A null other reaches native code as a zero handle.
  /// </summary>
  public Status(Status other) : this(maci_dotnet_nativePINVOKE.new_Status__SWIG_2(Status.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Status(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~Status() {
    Dispose();
  }

  internal static HandleRef getCPtr(Status obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetIdentifier() {
    string ret = maci_dotnet_nativePINVOKE.Status_GetIdentifier(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to StatusValue without a range check. An unknown code therefore comes
  /// back as an unnamed enum value instead of an exception.
  /// </summary>
  public StatusValue GetValue() {
    int ret = maci_dotnet_nativePINVOKE.Status_GetValue(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (StatusValue)ret;
  }

  public bool IsError() {
    bool ret = maci_dotnet_nativePINVOKE.Status_IsError(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsWarning() {
    bool ret = maci_dotnet_nativePINVOKE.Status_IsWarning(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// Wraps a native collection of statuses. It can report one overall StatusValue or hand out
/// iterators over all statuses, only errors, or only warnings.
/// </summary>
[Guid("4C57669B-FE1B-4EA1-A91A-414BB9047A5A")]
[ProgId("MACI.StatusSet")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IStatusSet))]
[ComVisible(true)]
public class StatusSet : IStatusSet, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StatusSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public StatusSet() : this(maci_dotnet_nativePINVOKE.new_StatusSet(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_StatusSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each call creates a new owned iterator that walks only statuses classed as errors. Iterators
  /// are independent, and each should be disposed.
  /// </summary>
  public StatusSetIterator ErrorsIterator() {
    StatusSetIterator ret = new StatusSetIterator(maci_dotnet_nativePINVOKE.StatusSet_ErrorsIterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ~StatusSet() {
    Dispose();
  }

  internal static HandleRef getCPtr(StatusSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The combined value is computed on the native side from the set's contents.
  /// </summary>
  public StatusValue GetGlobalStatus() {
    int ret = maci_dotnet_nativePINVOKE.StatusSet_GetGlobalStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (StatusValue)ret;
  }

  /// <summary>
  /// Returns a fresh owned iterator over every status in the set, starting from the beginning.
  /// </summary>
  public StatusSetIterator Iterator() {
    StatusSetIterator ret = new StatusSetIterator(maci_dotnet_nativePINVOKE.StatusSet_Iterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSetIterator WarningsIterator() {
    StatusSetIterator ret = new StatusSetIterator(maci_dotnet_nativePINVOKE.StatusSet_WarningsIterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// No public constructor: instances come only from StatusSet. Callers loop while HasNext is true
/// and call Next once per step.
/// </summary>
[Guid("A817A889-C9B8-4A64-AD5F-4F96517E8626")]
[ProgId("MACI.StatusSetIterator")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IStatusSetIterator))]
[ComVisible(true)]
public class StatusSetIterator : IStatusSetIterator, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StatusSetIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_StatusSetIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~StatusSetIterator() {
    Dispose();
  }

  internal static HandleRef getCPtr(StatusSetIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reports whether another status is available. It does not advance the iterator, so
  /// repeated calls return the same answer.
  /// </summary>
  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.StatusSetIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Advances the iterator and returns the current status as a new Status wrapper that owns its
  /// native object, separate from the set.
  /// </summary>
  public Status Next() {
    Status ret = new Status(maci_dotnet_nativePINVOKE.StatusSetIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
