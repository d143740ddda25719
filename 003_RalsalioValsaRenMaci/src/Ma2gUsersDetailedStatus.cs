/*
 * Wraps a native users-status object as a UsersDetailedStatus subclass and adds nothing beyond
 * construction and disposal. The status getters come from the base, which works on the handle
 * produced by the upcast call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("BBD1EB8A-4154-49A3-BD71-99BC3C03F90B")]
[ProgId("MACI.Ma2gUsersDetailedStatus")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IUsersDetailedStatus))]
[ComVisible(true)]
public class Ma2gUsersDetailedStatus : UsersDetailedStatus {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives true, so UsersDetailedStatus.Dispose deletes the upcast handle itself. This
  /// class deletes its own handle only when cMemoryOwn was true.
  /// </summary>
  internal Ma2gUsersDetailedStatus(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Ma2gUsersDetailedStatus() : this(maci_dotnet_nativePINVOKE.new_Ma2gUsersDetailedStatus(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs the base Dispose last, inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gUsersDetailedStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~Ma2gUsersDetailedStatus() {
    Dispose();
  }

  internal static HandleRef getCPtr(Ma2gUsersDetailedStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
