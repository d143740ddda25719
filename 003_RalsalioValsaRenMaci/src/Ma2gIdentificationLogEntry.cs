/*
 * Exposes a native identification log record as a read-only, COM-visible LogEntry subclass.
 * Construction splits one native pointer into two handles: the upcast pointer goes to the base
 * with ownership true, and the original pointer stays here with the caller's ownership choice.
 * Every getter passes the derived handle to maci_dotnet_nativePINVOKE, checks
 * SWIGPendingException, and casts to an enum where the field has one. Dispose deletes the derived
 * object if owned, zeroes its handle, suppresses finalization and then disposes the base, all
 * under one lock.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS Ma2gIdentificationLogEntry
//
/// <summary>
///   Describes details about an identification performed by using an
///   MA-2G device.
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
    [ComDefaultInterface(typeof(IMa2gIdentificationLogEntry))]
    [ProgId("MACI.Ma2gIdentificationLogEntry")]
    [Guid("62B4DA71-4443-4FE3-8560-CFE67B15B56E")]
    [ComVisible(true)]
    public class Ma2gIdentificationLogEntry : LogEntry, IMa2gIdentificationLogEntry, IDisposable {
  /// <summary>
  /// Separate from the base field it hides; the getters in this class read only through this
  /// pointer.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the derived native object. The base's ownership is fixed to
  /// true by the constructor.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Wraps an existing native pointer; because the constructor is internal, only this assembly
  /// creates these entries. The upcast result goes to the base and the original pointer stays here.
  /// </summary>
  internal Ma2gIdentificationLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Reset before the native delete so the same record is not deleted twice if Dispose is
          // called again.
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gIdentificationLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock after the derived cleanup, so the base handle stays valid until this
      // point.
      base.Dispose();
    }
  }

  ~Ma2gIdentificationLogEntry() {
    Dispose();
  }

  public IdentificationLogEvent GetActionType() {
    // The native int is cast without validation, so values outside IdentificationLogEvent come
    // back as undefined members. The same holds for the other enum getters below.
    IdentificationLogEvent ret = (IdentificationLogEvent)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttendanceActionType GetActionTypeAttendance() {
    AttendanceActionType ret = (AttendanceActionType)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetActionTypeAttendance(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Ma2gIdentificationLogEntry obj) {
    // Null maps to a zero handle. Otherwise the derived pointer is returned, not the base's upcast
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetDatabaseName() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDatabaseName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDurationInSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFlashType() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetFlashType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPersonIndex() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetPersonIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PressedKey GetPressedKey() {
    PressedKey ret = (PressedKey)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetPressedKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogResult GetResult() {
    LogResult ret = (LogResult)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetResult(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
