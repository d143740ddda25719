/*
 * Wraps a native user log file. CreateLogFile and DeleteLogFile take no entry data, AddLogEntries
 * sends entries as byte vectors and returns a StatusSet, and RetrieveLogEntries and
 * RetrieveNumberOfLogEntries each take a byte pattern. The explicit IUserLogProxy members copy COM
 * arrays into the vector wrappers first, and every native call rethrows any pending native
 * exception.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ProgId("MACI.UserLogProxy"), Guid("14DBC99C-6A43-4438-8FDE-9E00EE2F7C92"), ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IUserLogProxy))]
public class UserLogProxy : IUserLogProxy, IDisposable {
  internal UserLogProxy( IntPtr cPtr, bool cMemoryOwn ) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  public StatusSet AddLogEntries(ByteVectorVector log_entries) {
    StatusSet ret = new StatusSet( maci_dotnet_nativePINVOKE.UserLogProxy_AddLogEntries( swigCPtr, ByteVectorVector.getCPtr(log_entries) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is an unsigned byte count, so a negative size can't be passed; the value goes to
  /// native code unchanged.
  /// </summary>
  public void CreateLogFile( uint log_file_size_in_bytes ) {
    maci_dotnet_nativePINVOKE.UserLogProxy_CreateLogFile( swigCPtr, log_file_size_in_bytes );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteLogFile() {
    maci_dotnet_nativePINVOKE.UserLogProxy_DeleteLogFile( swigCPtr );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserLogProxy( swigCPtr );
        }
        swigCPtr = new HandleRef( null, IntPtr.Zero );
      }
      GC.SuppressFinalize( this );
    }
  }

  ~UserLogProxy() {
    Dispose();
  }

  internal static HandleRef getCPtr( UserLogProxy obj ) {
    return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
  }

  /// <summary>
  /// Each object in log_entries must be a byte[], or the cast throws InvalidCastException, and a
  /// null array throws NullReferenceException before anything is sent. Example: arrays of 3 and 5
  /// bytes yield one ByteVectorVector holding two ByteVectors of 3 and 5 bytes.
  /// </summary>
  StatusSet IUserLogProxy.AddLogEntries(object[] log_entries) { ByteVectorVector tmp2 = new ByteVectorVector(); foreach (object element in log_entries) tmp2.Add(new ByteVector((byte[])element)); return this.AddLogEntries(tmp2); }
  UserLogIterator IUserLogProxy.RetrieveLogEntries(uint offset, uint max_logs, byte[] pattern) { return this.RetrieveLogEntries(offset, max_logs, new ByteVector(pattern)); }
  uint IUserLogProxy.RetrieveNumberOfLogEntries(byte[] pattern) { return this.RetrieveNumberOfLogEntries(new ByteVector(pattern)); }

  /// <summary>
  /// offset and max_logs are passed unchanged as uints, and the resulting iterator is wrapped with
  /// ownership true.
  /// </summary>
  public UserLogIterator RetrieveLogEntries( uint offset, uint max_logs, ByteVector pattern ) {
    UserLogIterator ret = new UserLogIterator( maci_dotnet_nativePINVOKE.UserLogProxy_RetrieveLogEntries( swigCPtr, offset, max_logs, ByteVector.getCPtr(pattern) ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint RetrieveNumberOfLogEntries(ByteVector pattern) {
    // The count is returned directly as a uint, so no wrapper or ownership is involved.
    uint ret = maci_dotnet_nativePINVOKE.UserLogProxy_RetrieveNumberOfLogEntries( swigCPtr, ByteVector.getCPtr(pattern) );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
