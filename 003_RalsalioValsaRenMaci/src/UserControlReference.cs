/*
 * Reports, for each kind of user reference data (PIN, finger, schedules, expiry date, user record,
 * control mode), whether the native side holds it in the database, plus GetIdCheckRefOnSC for the
 * ID check. All getters follow the same pattern: read through the wrapped pointer, rethrow any
 * pending native error, and return the value. GetAvailableFields hands back a native string vector
 * that the caller then owns.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface( ClassInterfaceType.None )]
[ComDefaultInterface( typeof( IUserControlReference ) )]
[ComVisible( true )]
[GuidAttribute( "BD4EB3C2-435D-47FF-B2DE-0DFD7F2AAAE3" )]
[ProgId( "MACI.UserControlReference" )]
public class UserControlReference : IUserControlReference, IDisposable {
	/// <summary>
	/// The ownership set here is the only thing Dispose consults before deleting the native object.
	/// </summary>
	internal UserControlReference( IntPtr cPtr, bool cMemoryOwn ) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef( this, cPtr );
	}

	/// <summary>
	/// Creates and owns a native object, which is freed by Dispose or, if Dispose is never called,
	/// by the finalizer.
	/// </summary>
	public UserControlReference() : this( maci_dotnet_nativePINVOKE.new_UserControlReference(), true ) {
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	}

	public virtual void Dispose() {
		lock ( this ) {
			// A zero handle means the object is already disposed or was never bound, so nothing is
			// deleted twice.
			if ( swigCPtr.Handle != IntPtr.Zero ) {
				if ( swigCMemOwn ) {
					swigCMemOwn = false;
					maci_dotnet_nativePINVOKE.delete_UserControlReference( swigCPtr );
				}
				swigCPtr = new HandleRef( null, IntPtr.Zero );
			}
			GC.SuppressFinalize( this );
		}
	}

	~UserControlReference() {
		Dispose();
	}

	public bool GetAccessScheduleRefInDB() {
		// Any native error is thrown only after the call returns, and it replaces the fetched
		// value.
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetAccessScheduleRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public StringVector GetAvailableFields() {
		// The vector is wrapped with ownership true, so the caller must dispose the StringVector
		// to free its native memory.
		StringVector ret = new StringVector( maci_dotnet_nativePINVOKE.UserControlReference_GetAvailableFields( swigCPtr ), true );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetControlModeRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetControlModeRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	internal static HandleRef getCPtr( UserControlReference obj ) {
		// Lets other wrappers pass this object into native calls; null becomes a zero pointer.
		return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
	}

	public bool GetExpiryDateRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetExpiryDateRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetFingerRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetFingerRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetHolidayScheduleRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetHolidayScheduleRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetIdCheckRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetIdCheckRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetIdCheckRefOnSC() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetIdCheckRefOnSC( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetPinRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetPinRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GetUserRecordRefInDB() {
		bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetUserRecordRefInDB( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	/// <summary>
	/// Every getter reads this handle. After Dispose it holds a zero pointer, which native calls
	/// then receive.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// Dispose clears this before the native delete, so a repeated call cannot free the object
	/// again.
	/// </summary>
	protected bool swigCMemOwn;
}

}
