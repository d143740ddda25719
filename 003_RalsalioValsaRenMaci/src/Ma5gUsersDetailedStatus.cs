/*
 * Reports user database sizes and capacities as a native object behind a COM-creatable class
 * derived from UsersDetailedStatus. Each getter forwards the stored handle to native code,
 * rethrows any recorded native error and returns a uint. The values come as size and capacity
 * pairs for three databases: enrolled, VIP and white list. Dispose deletes the derived native
 * pointer when this wrapper owns it, then chains to the base.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa5gUsersDetailedStatus)), Guid("C7196078-0CCA-4988-BAB6-B8C3721C2BBF"), ProgId("MACI.Ma5gUsersDetailedStatus")]
public class Ma5gUsersDetailedStatus : UsersDetailedStatus, Ralsalio.ValsaRen.Maci.IMa5gUsersDetailedStatus, global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always gets the upcast pointer with ownership true, whatever cMemoryOwn says.
  /// cMemoryOwn controls only the derived handle kept here.
  /// </summary>
  internal Ma5gUsersDetailedStatus(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates and owns a new native object. The base receives its upcast view through the internal
  /// constructor.
  /// </summary>
  public Ma5gUsersDetailedStatus() : this(maci_dotnet_nativePINVOKE.new_Ma5gUsersDetailedStatus(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gUsersDetailedStatus(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs after the derived pointer has been cleared, so the base releases its handle last.
      base.Dispose();
    }
  }

  ~Ma5gUsersDetailedStatus() {
    Dispose();
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Ma5gUsersDetailedStatus obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Capacity and size are both uint. A caller computing free slots, for example capacity 1000
  /// minus size 250 giving 750, gets a wrapped, very large number if size ever exceeds capacity.
  /// </summary>
  public  uint GetEnrolledDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetEnrolledDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetEnrolledUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetVipUsersDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetVipUsersDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetVipUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetVipUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetWhiteListUsersDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  uint GetWhiteListUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
