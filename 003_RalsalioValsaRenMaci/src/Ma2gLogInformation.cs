/*
 * Wraps a native log-information object as a LogInformation subclass that COM sees through
 * IMa2gLogInformation. The constructor gives the base the result of an upcast call on the same
 * pointer, so the base and this class each hold a handle. Every getter passes this class's handle
 * to one native call and rethrows any pending exception before returning the unsigned count or
 * flag it read.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("3CE7C7B4-67CE-4E32-AC74-6CEA4C463C78")]
[ProgId("MACI.Ma2gLogInformation")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa2gLogInformation))]
[ComVisible(true)]
public class Ma2gLogInformation : LogInformation, IMa2gLogInformation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always told it owns the upcast pointer; cMemoryOwn only sets swigCMemOwnDerived.
  /// </summary>
  internal Ma2gLogInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gLogInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Ma2gLogInformation() : this(maci_dotnet_nativePINVOKE.new_Ma2gLogInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Releases this class's handle first, deleting it only when owned. It then calls base.Dispose
  /// while still holding the lock, so both handles are released in one call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gLogInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Goes through the overridden Dispose, so finalization also runs the base release.
  /// </summary>
  ~Ma2gLogInformation() {
    Dispose();
  }

  /// <summary>
  /// The value is read before the pending check, so a failed call throws instead of returning ret;
  /// the other getters follow the same order.
  /// </summary>
  public uint GeBioEventsNumberOfLines() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GeBioEventsNumberOfLines(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBaseState() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetBaseState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns this class's own handle, not the upcast handle the base holds.
  /// </summary>
  internal static HandleRef getCPtr(Ma2gLogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetCurrentLineIndex() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetCurrentLineIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsBioEventsLogExist() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetIsBioEventsLogExist(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsLogEnabled() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetIsLogEnabled(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetLineSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetLineSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMaxNumberOfLines() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetMaxNumberOfLines(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
