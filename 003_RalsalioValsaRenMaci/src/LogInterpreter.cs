/*
 * Wraps a native log interpreter for .NET and COM callers. The iterator methods return new
 * LogIterator wrappers, and the raw-binary, text and XML methods return byte vectors, which the
 * explicit ILogInterpreter members turn into arrays. Each native call is followed by a check that
 * rethrows any exception the native side left pending. Dispose or the finalizer deletes the native
 * object once, when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ProgId("MACI.LogInterpreter"), Guid("B9FDCBF1-515D-4B3A-AE5B-16B4CFAB1455"), ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ILogInterpreter))]
public class LogInterpreter : ILogInterpreter, IDisposable {
  internal LogInterpreter( IntPtr cPtr, bool cMemoryOwn ) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef( this, cPtr );
  }

  /// <summary>
  /// Builds the LogIterator with ownership true. AuthenticationIterator, IdentificationIterator and
  /// Iterator differ only in the native entry point they call.
  /// </summary>
  public LogIterator AuthenticationIterator() {
    LogIterator ret = new LogIterator( maci_dotnet_nativePINVOKE.LogInterpreter_AuthenticationIterator( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same guarded release as the other wrappers: take the lock, delete only if owned and the handle
  /// is not yet zero, then zero the handle.
  /// </summary>
  public virtual void Dispose() {
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogInterpreter( swigCPtr );
        }
        swigCPtr = new HandleRef( null, IntPtr.Zero );
      }
      GC.SuppressFinalize( this );
    }
  }

  ~LogInterpreter() {
    Dispose();
  }

  internal static HandleRef getCPtr( LogInterpreter obj ) {
    return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
  }

  public ByteVectorVector GetLogAsRawBinary() {
    ByteVectorVector ret = new ByteVectorVector( maci_dotnet_nativePINVOKE.LogInterpreter_GetLogAsRawBinary( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogIterator IdentificationIterator() {
    LogIterator ret = new LogIterator( maci_dotnet_nativePINVOKE.LogInterpreter_IdentificationIterator( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogIterator Iterator() {
    LogIterator ret = new LogIterator( maci_dotnet_nativePINVOKE.LogInterpreter_Iterator( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw binary comes back as a vector of byte vectors, and COM callers receive it as object[]
  /// through VectorTools.ToArray.
  /// </summary>
  object[] ILogInterpreter.GetLogAsRawBinary() { return VectorTools.ToArray(this.GetLogAsRawBinary()); }
  byte[] ILogInterpreter.SerializeAsText( TextLogFormat format_version ) { return VectorTools.ToArray(this.SerializeAsText(format_version)); }
  byte[] ILogInterpreter.SerializeAsXml() { return VectorTools.ToArray(this.SerializeAsXml()); }

  /// <summary>
  /// format_version is cast to int for the native call. The output is bytes, not a string, so the
  /// caller chooses how to decode it.
  /// </summary>
  public ByteVector SerializeAsText(TextLogFormat format_version) {
    ByteVector ret = new ByteVector( maci_dotnet_nativePINVOKE.LogInterpreter_SerializeAsText( swigCPtr, (int)format_version ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector SerializeAsXml() {
    ByteVector ret = new ByteVector( maci_dotnet_nativePINVOKE.LogInterpreter_SerializeAsXml( swigCPtr ), true );
    if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
