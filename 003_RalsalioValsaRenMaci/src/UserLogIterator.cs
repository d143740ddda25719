/*
 * Walks a native user log one record at a time using the HasNext-then-Next pattern. Each Next
 * returns the record as a new ByteVector that the caller owns. COM clients get a byte array
 * instead, through IUserLogIterator. Instances are created only by the internal constructor.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface( ClassInterfaceType.None )]
[ComDefaultInterface( typeof( IUserLogIterator ) )]
[ComVisible( true )]
[GuidAttribute( "F11C0218-F9CD-4C45-8685-EA0165AF1C2C" )]
[ProgId ("MACI.UserLogIterator")]
public class UserLogIterator : IUserLogIterator, IDisposable {
	internal UserLogIterator( IntPtr cPtr, bool cMemoryOwn ) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef( this, cPtr );
	}

	public virtual void Dispose() {
		lock ( this ) {
			if ( swigCPtr.Handle != IntPtr.Zero ) {
				if ( swigCMemOwn ) {
					swigCMemOwn = false;
					maci_dotnet_nativePINVOKE.delete_UserLogIterator( swigCPtr );
				}
				swigCPtr = new HandleRef( null, IntPtr.Zero );
			}
			GC.SuppressFinalize( this );
		}
	}

	~UserLogIterator() {
		Dispose();
	}

	internal static HandleRef getCPtr( UserLogIterator obj ) {
		return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
	}

	public bool HasNext() {
		bool ret = maci_dotnet_nativePINVOKE.UserLogIterator_HasNext( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	byte[] IUserLogIterator.Next() {
		// Converts the owned ByteVector into a managed array, so COM callers receive plain bytes.
		return VectorTools.ToArray(Next());
	}

	public ByteVector Next() {
		// Ownership true hands the native record buffer to the returned vector, which the caller
		// disposes.
		ByteVector ret = new ByteVector( maci_dotnet_nativePINVOKE.UserLogIterator_Next( swigCPtr ), true );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	private HandleRef swigCPtr;
	protected bool swigCMemOwn;
}
}
