/*
 * Exposes a native time-zone settings object to .NET and COM through ITimeZoneSettings, forwarding
 * each call with the handle in swigCPtr. swigCMemOwnBase decides whether Dispose or the finalizer
 * deletes the native object.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("FDE0360B-10CD-48C1-A493-805C1264B391")]
[ProgId("MACI.TimeZoneSettings")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ITimeZoneSettings))]
[ComVisible(true)]
public class TimeZoneSettings : ITimeZoneSettings, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared in Dispose before the delete, so the native object is freed at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal TimeZoneSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_TimeZoneSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~TimeZoneSettings() {
    Dispose();
  }

  internal static HandleRef getCPtr(TimeZoneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Converts the native int to TimeZoneType after rethrowing any pending native exception.
  /// </summary>
  public TimeZoneType GetTimeZoneType() {
    int ret = maci_dotnet_nativePINVOKE.TimeZoneSettings_GetTimeZoneType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (TimeZoneType)ret;
  }

}

}
