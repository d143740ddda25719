/*
 * Holds a native log-information object. It is either allocated by the public constructor, which
 * owns it and later deletes it, or adopted from a pointer through the internal constructor, where
 * the caller chooses the ownership.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ILogInformation))]
[ComVisible(true)]
[GuidAttribute("44619B20-DDDA-474D-925D-2B0760972046")]
[ProgId("MACI.LogInformation")]
public class LogInformation : ILogInformation, IDisposable {
  internal LogInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public LogInformation() : this(maci_dotnet_nativePINVOKE.new_LogInformation(), true) {
    // If the native allocation raised an error, it surfaces here as a .NET exception, after the
    // wrapper already holds the returned pointer.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_LogInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~LogInformation() {
    Dispose();
  }

  internal static HandleRef getCPtr(LogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public TerminalClass GetLogInformationType() {
    // A native value that matches no TerminalClass member is kept as a bare number, not rejected.
    TerminalClass ret = (TerminalClass)maci_dotnet_nativePINVOKE.LogInformation_GetLogInformationType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
}

}
