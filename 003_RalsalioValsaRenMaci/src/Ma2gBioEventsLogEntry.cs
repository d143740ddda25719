/*
 * Read-only, COM-visible LogEntry subclass over a native record of biometric database operations.
 * The base class gets the upcast pointer with ownership set to true, while this class keeps the
 * original pointer and its own ownership flag for its getters. Each getter calls
 * maci_dotnet_nativePINVOKE and rethrows any pending native exception. Dispose releases the
 * derived handle before calling base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS Ma2gBioEventsLogEntry
//
/// <summary>
///   Describes operations perform onto the biometric database by using
///   a MA-2G biometric device.
/// </summary>
/// <remarks>
///   The set of operations and detailed information about it are described in
///   an instance of this class.
///   <p>
///   Note that the set of operations depends on kind, version and
///   configuration of the MA-2G device.
/// </remarks>
/// <seealso cref="BiometricDatabaseLogEvent">
///   BiometricDatabaseLogEvent
/// </seealso>
//
//----------------------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IMa2gBioEventsLogEntry))]
    [ProgId("MACI.Ma2gBioEventsLogEntry")]
    [Guid("2346403F-1D1E-42CE-8F5A-F8E4ABC12714")]
    [ComVisible(true)]
    public class Ma2gBioEventsLogEntry : LogEntry, IMa2gBioEventsLogEntry, IDisposable {
  /// <summary>
  /// Hides the base field, so the getters below reach the native record through the derived pointer
  /// rather than the upcast one.
  /// </summary>
  private new HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn affects only the derived handle; the base is always told it owns the upcast
  /// pointer.
  /// </summary>
  internal Ma2gBioEventsLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      // After a first Dispose the handle is zero, so later calls skip the delete but still reach
      // SuppressFinalize and base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gBioEventsLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~Ma2gBioEventsLogEntry() {
    Dispose();
  }

  public BiometricDatabaseLogEvent GetActionType() {
    // An int with no matching BiometricDatabaseLogEvent member is cast through unchanged rather
    // than rejected.
    BiometricDatabaseLogEvent ret = (BiometricDatabaseLogEvent)maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAdminDatabase() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetAdminDatabase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetAdminId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetAdminId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Ma2gBioEventsLogEntry obj) {
    // Gives code in this assembly the derived pointer for native calls. A null entry maps to a
    // zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUserDatabase() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetUserDatabase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
