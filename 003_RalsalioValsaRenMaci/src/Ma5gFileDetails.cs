/*
 * Wraps a native file-details object as a FileDetails subclass that COM sees through
 * IMa5gFileDetails, adding an action and a subtype. Enum values cross to the native side as int
 * and are cast back on the way out. Every accessor rethrows any exception pending after its call.
 * Disposal releases this class's handle and then runs the base disposal.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("C2AD4C1D-95BD-42A8-9A9E-B3C5663C108D")]
[ProgId("MACI.Ma5gFileDetails")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa5gFileDetails))]
[ComVisible(true)]
public class Ma5gFileDetails : FileDetails, IMa5gFileDetails {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets an owned handle from the upcast call, whatever cMemoryOwn says.
  /// </summary>
  internal Ma5gFileDetails(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gFileDetails_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Ma5gFileDetails() : this(maci_dotnet_nativePINVOKE.new_Ma5gFileDetails__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three enum arguments are cast to int for the native call. The pending check runs after the
  /// wrapper is built, so a rejected argument throws from the constructor.
  /// </summary>
  public Ma5gFileDetails(string name, FileType type, FileSubType subtype, FileAction action) : this(maci_dotnet_nativePINVOKE.new_Ma5gFileDetails__SWIG_1(name, (int)type, (int)subtype, (int)action), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clears the ownership flag before deleting, so a second call skips the delete before reaching
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gFileDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~Ma5gFileDetails() {
    Dispose();
  }

  /// <summary>
  /// Casting the returned int to FileAction succeeds for any value, including one that names no
  /// member; GetSubType behaves the same way.
  /// </summary>
  public FileAction GetAction() {
    FileAction ret = (FileAction)maci_dotnet_nativePINVOKE.Ma5gFileDetails_GetAction(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Ma5gFileDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public FileSubType GetSubType() {
    FileSubType ret = (FileSubType)maci_dotnet_nativePINVOKE.Ma5gFileDetails_GetSubType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the enum's int value, which GetAction later reads back.
  /// </summary>
  public void SetAction(FileAction value) {
    maci_dotnet_nativePINVOKE.Ma5gFileDetails_SetAction(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubType(FileSubType value) {
    maci_dotnet_nativePINVOKE.Ma5gFileDetails_SetSubType(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
