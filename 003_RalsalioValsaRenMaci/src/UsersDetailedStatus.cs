/*
 * Exposes a native users-status object to COM through IUsersDetailedStatus, reporting the user
 * database's capacity and size and a TerminalClass value. With no public constructor, instances
 * come from the internal pointer constructor, which also builds the base part of
 * Ma2gUsersDetailedStatus. Each getter makes one native call with the held handle and rethrows any
 * pending exception.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("ABE31BCC-92A9-4399-9164-4FF5F33ED544")]
[ProgId("MACI.UsersDetailedStatus")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IUsersDetailedStatus))]
[ComVisible(true)]
public class UsersDetailedStatus : IUsersDetailedStatus, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Named for the base role; subclasses keep their own separate flag.
  /// </summary>
  private bool swigCMemOwnBase;

  internal UsersDetailedStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Virtual so a subclass can release its own handle first and then call this, as
  /// Ma2gUsersDetailedStatus does.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_UsersDetailedStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~UsersDetailedStatus() {
    Dispose();
  }

  /// <summary>
  /// Capacity and size come from separate native calls, each checked for a pending exception.
  /// </summary>
  public uint GetAllUsersDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetAllUsersDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAllUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetAllUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(UsersDetailedStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native int is cast to TerminalClass with no range check, so an unnamed value passes
  /// through.
  /// </summary>
  public TerminalClass GetUsersDetailedStatusType() {
    TerminalClass ret = (TerminalClass)maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetUsersDetailedStatusType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
