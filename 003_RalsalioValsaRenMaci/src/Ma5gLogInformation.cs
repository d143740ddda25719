/*
 * Wraps a native log-information object as a LogInformation subclass that COM sees through
 * IMa5gLogInformation, exposing its capacity and size as unsigned values. The constructor gives
 * the base its own owned handle from an upcast call, and Dispose releases this class's handle
 * before calling the base.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("CAF19A3B-36D3-4E1E-B5CA-54EA6783FA76")]
[ProgId("MACI.Ma5gLogInformation")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa5gLogInformation))]
[ComVisible(true)]
public class Ma5gLogInformation : LogInformation, IMa5gLogInformation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn affects only swigCMemOwnDerived; the base is always given true.
  /// </summary>
  internal Ma5gLogInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gLogInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Ma5gLogInformation() : this(maci_dotnet_nativePINVOKE.new_Ma5gLogInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The flag is cleared before the delete, so repeated calls neither delete twice nor skip
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gLogInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~Ma5gLogInformation() {
    Dispose();
  }

  /// <summary>
  /// Returns the native value as uint unchanged, or throws any exception pending after the call;
  /// GetSize does the same.
  /// </summary>
  public uint GetCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gLogInformation_GetCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Ma5gLogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gLogInformation_GetSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
