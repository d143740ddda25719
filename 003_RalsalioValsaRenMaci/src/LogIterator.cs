/*
 * Wraps a native iterator over log entries: callers test HasNext and then call Next to get each
 * LogEntry. Native exceptions from either call are rethrown here, and Dispose deletes the native
 * iterator when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ProgId("MACI.LogIterator"), Guid("0AB72971-8E77-4484-B6A3-50C7A345BB39"), ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ILogIterator))]
public class LogIterator : ILogIterator, IDisposable {
  internal LogIterator( IntPtr cPtr, bool cMemoryOwn ) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  public virtual void Dispose() {
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogIterator( swigCPtr );
        }
        swigCPtr = new HandleRef( null, IntPtr.Zero );
      }
      GC.SuppressFinalize( this );
    }
  }

  ~LogIterator() {
    Dispose();
  }

  internal static HandleRef getCPtr( LogIterator obj ) {
    return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
  }

  /// <summary>
  /// Call before each Next; the answer comes entirely from the native iterator.
  /// </summary>
  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.LogIterator_HasNext( swigCPtr );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogEntry Next() {
    // The entry is wrapped through InstantiateConcreteLogEntryObject with ownership false, unlike
    // the true used for most returned objects, so the returned entry is not flagged as owning its
    // native memory.
    LogEntry ret = maci_dotnet_nativePINVOKE.InstantiateConcreteLogEntryObject( maci_dotnet_nativePINVOKE.LogIterator_Next( swigCPtr ), false );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
