/*
 * Exposes a native log entry to COM and .NET callers. It has no public constructor, so instances
 * come only from the internal pointer constructor. Dispose deletes the native entry only when
 * swigCMemOwnBase is set.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ILogEntry))]
[ComVisible(true)]
[GuidAttribute("74868E79-E6E5-46A3-9FCB-BC5C1E6E8F0F")]
[ProgId("MACI.LogEntry")]
public class LogEntry : ILogEntry, IDisposable {
  internal LogEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_LogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~LogEntry() {
    Dispose();
  }

  internal static HandleRef getCPtr(LogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public EntryType GetLogEntryType() {
    // The cast does not check the range, so a native value that matches no named EntryType member
    // still comes back as that bare number.
    EntryType ret = (EntryType)maci_dotnet_nativePINVOKE.LogEntry_GetLogEntryType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
}

}
