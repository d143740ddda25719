/*
 * Wraps a native unknown-card profile as a COM-visible subclass of CardProfile, with no members
 * beyond lifetime handling. It keeps its own handle and ownership flag next to the base's and
 * releases both in Dispose.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComDefaultInterface(typeof(IUnknownCardProfile))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Guid("DF848A92-8835-4263-AFBF-0EF404F6D90F")]
[ProgId("MACI.UnknownCardProfile")]
public class UnknownCardProfile : CardProfile, IUnknownCardProfile {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer and always owns it. cMemoryOwn governs only the derived
  /// handle.
  /// </summary>
  internal UnknownCardProfile(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.UnknownCardProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public UnknownCardProfile() : this(maci_dotnet_nativePINVOKE.new_UnknownCardProfile(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_UnknownCardProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The derived object is deleted before the base releases its own handle.
      base.Dispose();
    }
  }

  ~UnknownCardProfile() {
    Dispose();
  }

  internal static HandleRef getCPtr(UnknownCardProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}
