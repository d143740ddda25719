/*
 * Exposes a native connection-parameters object to COM through IConnectionParameters, holding only
 * a handle and an ownership flag. With no public constructor, instances come from the internal
 * pointer constructor, and Dispose or the finalizer deletes the native object once, and only when
 * owned.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[Guid("6464DD11-2C98-49AC-90E8-F743EF4DA31C")]
[ProgId("MACI.ConnectionParameters")]
[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IConnectionParameters))]
[ComVisible(true)]
public class ConnectionParameters : IConnectionParameters, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionParameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~ConnectionParameters() {
    Dispose();
  }

  /// <summary>
  /// Maps null to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(ConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
