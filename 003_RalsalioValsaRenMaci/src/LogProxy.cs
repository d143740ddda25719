/*
 * Wraps a native log source. RetrieveLogs passes a Criteria and a list of field names to native
 * code and wraps the result in an owning LogInterpreter. RetrieveLogInformation takes the same
 * Criteria type and returns a LogInformation, and GetAvailableLogFields returns a list of strings.
 * EraseLog and EraseLogLegacy call separate native routines, and every native call rethrows any
 * pending native exception.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ProgId("MACI.LogProxy"), Guid("0442AA1C-32B0-3F3C-9F9B-6AAB58B09DA1"), ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ILogProxy))]
public class LogProxy : ILogProxy, IDisposable {
  internal LogProxy( IntPtr cPtr, bool cMemoryOwn ) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  public virtual void Dispose() {
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogProxy( swigCPtr );
        }
        swigCPtr = new HandleRef( null, IntPtr.Zero );
      }
      GC.SuppressFinalize( this );
    }
  }

  /// <summary>
  /// EraseLog and EraseLogLegacy take no arguments and return no status, so a failure shows only as
  /// a thrown exception.
  /// </summary>
  public void EraseLog() {
    maci_dotnet_nativePINVOKE.LogProxy_EraseLog( swigCPtr );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void EraseLogLegacy() {
    maci_dotnet_nativePINVOKE.LogProxy_EraseLogLegacy( swigCPtr );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~LogProxy() {
    Dispose();
  }

  public StringVector GetAvailableLogFields() {
    StringVector ret = new StringVector( maci_dotnet_nativePINVOKE.LogProxy_GetAvailableLogFields( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr( LogProxy obj ) {
    return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
  }

  string[] ILogProxy.GetAvailableLogFields() { return VectorTools.ToArray(this.GetAvailableLogFields()); }
  /// <summary>
  /// COM callers pass field names as a string array, which is copied into a new StringVector before
  /// the public RetrieveLogs runs.
  /// </summary>
  LogInterpreter ILogProxy.RetrieveLogs(Criteria value, string[] fields_to_return) { return this.RetrieveLogs(value, new StringVector(fields_to_return)); }

  public LogInformation RetrieveLogInformation( Criteria value ) {
    // Ownership is false here, unlike the LogInterpreter from RetrieveLogs, which is built with
    // true.
    LogInformation ret = maci_dotnet_nativePINVOKE.InstantiateConcreteLogInformationObject( maci_dotnet_nativePINVOKE.LogProxy_RetrieveLogInformation( swigCPtr, Criteria.getCPtr(value) ), false );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogInterpreter RetrieveLogs(Criteria value, StringVector fields_to_return) {
    // A null Criteria or field vector becomes a zero handle through getCPtr.
    LogInterpreter ret = new LogInterpreter( maci_dotnet_nativePINVOKE.LogProxy_RetrieveLogs( swigCPtr, Criteria.getCPtr(value), StringVector.getCPtr(fields_to_return) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
