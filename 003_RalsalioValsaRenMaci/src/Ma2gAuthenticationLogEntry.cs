/*
 * Exposes a native authentication log record as a read-only, COM-visible LogEntry subclass with
 * one getter per recorded field. The wrapper holds two handles to the same record: the base
 * LogEntry gets the pointer returned by the upcast call, and this class keeps the original pointer
 * for its own getters. Each getter passes that pointer to maci_dotnet_nativePINVOKE, rethrows any
 * pending native exception, and casts int results to the matching enum where needed. Dispose
 * releases this class's handle first and then lets the base release its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS Ma2gAuthenticationLogEntry
//
/// <summary>
///   Describes details about an authentications performed by using a
///   MA-2G biometric device.
/// </summary>
/// <remarks>
///   All information about the configuration of the biometric device
///   that must be logged to obtain a detailed history are described
///   here.
///   <p>
///   It is to be noted that the set of events can vary according to the
///   kind, version and configuration of the MA-2G device.
/// </remarks>
//
//----------------------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IMa2gAuthenticationLogEntry))]
    [ProgId("MACI.Ma2gAuthenticationLogEntry")]
    [Guid("AAF1D307-59DE-4F9E-A5A2-ED0336BAF55C")]
    [ComVisible(true)]
    public class Ma2gAuthenticationLogEntry : LogEntry, IMa2gAuthenticationLogEntry, IDisposable {
  /// <summary>
  /// Hides the base field of the same name. The getters here use the derived pointer, while members
  /// inherited from LogEntry keep using the upcast one.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// Ownership of the derived handle. It is tracked apart from the base class's flag because the
  /// base is always constructed with true.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer with ownership true whatever cMemoryOwn is; only the
  /// derived handle follows the caller's choice. Because the constructor is internal, instances are
  /// created only from within this assembly.
  /// </summary>
  internal Ma2gAuthenticationLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // With cMemoryOwn false the derived handle is simply zeroed. base.Dispose still runs
        // afterwards under the base's own ownership flag.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gAuthenticationLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called last and inside the same lock, so the derived handle is gone before the base handle
      // is released. A repeated Dispose reaches the base each time and relies on the base's own
      // checks.
      base.Dispose();
    }
  }

  ~Ma2gAuthenticationLogEntry() {
    Dispose();
  }

  public AuthenticationLogEvent GetActionType() {
    // As with the other enum getters in this class, the native int is cast without a range check,
    // so an unlisted value becomes an undefined AuthenticationLogEvent.
    AuthenticationLogEvent ret = (AuthenticationLogEvent)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttendanceActionType GetActionTypeAttendance() {
    AttendanceActionType ret = (AttendanceActionType)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetActionTypeAttendance(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBiometricDataCount() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetBiometricDataCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Ma2gAuthenticationLogEntry obj) {
    // Returns the derived pointer, not the upcast base pointer. A null entry yields a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetDurationInSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMatchBiometricId() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetMatchBiometricId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMatchingThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetMatchingThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PressedKey GetPressedKey() {
    PressedKey ret = (PressedKey)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetPressedKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetQualityThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetQualityThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogResult GetResult() {
    LogResult ret = (LogResult)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetResult(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
