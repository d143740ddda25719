/*
 * Wraps a native transaction log entry in a COM-visible .NET class derived from LogEntry. The
 * object holds a handle to its native counterpart and a flag saying whether it owns that
 * counterpart. Every getter passes the handle to a matching maci_dotnet_nativePINVOKE function,
 * then checks SWIGPendingException and rethrows any error the native side recorded before
 * returning. Scalars come back directly and enums are cast from int. Vector and user-control
 * results are wrapped in new objects whose ownership flag is true. Dispose releases the derived
 * pointer first and then calls LogEntry.Dispose, and the finalizer goes through the same path.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa5gTransactionLogEntry)), Guid("F5E47F0D-B51B-45E2-A4FE-EDBBE362AD1E")]
public class Ma5gTransactionLogEntry : LogEntry, Ralsalio.ValsaRen.Maci.IMa5gTransactionLogEntry, global::System.IDisposable {
  /// <summary>
  /// Handle to the native object as this class sees it. HandleRef keeps this wrapper from being
  /// collected while a native call that uses it is still running. Dispose sets it to zero, and from
  /// then on later Dispose calls skip the native delete.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete its native object. It is kept apart from the base
  /// class's ownership because the base gets its own upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast form of cPtr with ownership true. cMemoryOwn governs only
  /// this derived handle, so passing false still leaves the base holding its pointer as owned.
  /// </summary>
  internal Ma5gTransactionLogEntry(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public override void Dispose() {
    // Locking on the instance serializes an explicit Dispose with a call from the finalizer, so
    // the native delete cannot run twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete, so a repeated call finds nothing left to free.
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gTransactionLogEntry(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Stops the finalizer from running after an explicit Dispose. base.Dispose comes last, so
      // the derived pointer is released before the base handle.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~Ma5gTransactionLogEntry() {
    Dispose();
  }



  public  LogAction GetAction() {
    // Native code returns the action as an int. The cast does no range check, so an unknown number
    // becomes a LogAction value with no named member.
    int ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetAction(swigCPtr);
    // The native call records errors instead of throwing across the boundary, and this check turns
    // a recorded error into a .NET exception. Every native call below follows the same pattern.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (LogAction)ret;
  }

  public  ByteVector GetActionData() {
    // The new ByteVector is constructed with its ownership flag set to true rather than sharing
    // this entry's handle.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetActionData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  OperationLogStatus GetActionStatus() {
    int ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetActionStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (OperationLogStatus)ret;
  }

  public  StringVector GetAvailableFields() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetAvailableFields(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetChannel() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetChannel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument yields a zero handle
  /// instead of throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Ma5gTransactionLogEntry obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public  string GetCsn() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetCsn(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  UserControlCheck GetDoneUserControl() {
    // Returns a fresh UserControlCheck on each call, each constructed with ownership true, so
    // repeated calls give distinct wrapper objects.
    UserControlCheck ret = new UserControlCheck(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDoneUserControl(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDurationInSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetErrorCode() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetErrorCode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  string GetFirstName() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetFirstName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetJobCode() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetJobCode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetMatchBiometricId() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetMatchBiometricId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matching score is the only numeric field here returned as a signed 64-bit value; the other
  /// numeric getters return uint.
  /// </summary>
  public  long GetMatchingScore() {
    long ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetMatchingScore(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  string GetName() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  ByteVector GetPicture() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetPicture(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetPressedKey() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetPressedKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  UserControlReference GetReferencedUserControl() {
    UserControlReference ret = new UserControlReference(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetReferencedUserControl(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  UserControlCheck GetToDoUserControl() {
    UserControlCheck ret = new UserControlCheck(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetToDoUserControl(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetUserRole() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetUserRole(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Explicit interface implementation: callers going through IMa5gTransactionLogEntry get a plain
  /// byte array produced by VectorTools.ToArray, while callers of the class method get the
  /// ByteVector itself.
  /// </summary>
  byte[] IMa5gTransactionLogEntry.GetActionData() {
    return VectorTools.ToArray(this.GetActionData());
  }
  
  /// <summary>
  /// Same conversion as the action data: the interface form returns byte[] built from the
  /// ByteVector that the class method returns.
  /// </summary>
  byte[] IMa5gTransactionLogEntry.GetPicture() {
    return VectorTools.ToArray(this.GetPicture());
  }
  
}

}
