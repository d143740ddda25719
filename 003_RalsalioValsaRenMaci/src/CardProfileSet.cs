/*
 * Wraps a native set of card profiles for .NET and COM callers. Every method forwards the wrapped
 * pointer to a maci_dotnet_nativePINVOKE entry point, then rethrows any error the native side left
 * pending. Add, Contains and Remove take CardProfile wrappers and pass their raw pointers.
 * Dispose, or the finalizer, frees the native set only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface( ClassInterfaceType.None )]
[ComDefaultInterface( typeof( ICardProfileSet ) )]
[ComVisible( true )]
[GuidAttribute( "60B2C9A4-40A3-451E-AADB-61C90541F8E2" )]
[ProgId( "MACI.CardProfileSet" )]
public class CardProfileSet : ICardProfileSet, IDisposable {
	/// <summary>
	/// Wrappers built with cMemoryOwn false do not own their set, so disposing them never deletes a
	/// native set that something else still holds.
	/// </summary>
	internal CardProfileSet( IntPtr cPtr, bool cMemoryOwn ) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef( this, cPtr );
	}

	public CardProfileSet() : this( maci_dotnet_nativePINVOKE.new_CardProfileSet(), true ) {
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	}

	public void Add( CardProfile profile ) {
		// A null profile reaches native code as a zero pointer, because CardProfile.getCPtr maps
		// null that way.
		maci_dotnet_nativePINVOKE.CardProfileSet_Add( swigCPtr, CardProfile.getCPtr( profile ) );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	}

	public void Clear() {
		maci_dotnet_nativePINVOKE.CardProfileSet_Clear( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool Contains( CardProfile profile ) {
		bool ret = maci_dotnet_nativePINVOKE.CardProfileSet_Contains( swigCPtr, CardProfile.getCPtr( profile ) );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public uint Count() {
		uint ret = maci_dotnet_nativePINVOKE.CardProfileSet_Count( swigCPtr );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public virtual void Dispose() {
		lock ( this ) {
			// Clearing the handle below makes a second Dispose skip the native delete, for example
			// when the finalizer runs after an explicit call.
			if ( swigCPtr.Handle != IntPtr.Zero ) {
				if ( swigCMemOwn ) {
					swigCMemOwn = false;
					maci_dotnet_nativePINVOKE.delete_CardProfileSet( swigCPtr );
				}
				swigCPtr = new HandleRef( null, IntPtr.Zero );
			}
			GC.SuppressFinalize( this );
		}
	}

	~CardProfileSet() {
		Dispose();
	}

	internal static HandleRef getCPtr( CardProfileSet obj ) {
		return ( obj == null ) ? new HandleRef( null, IntPtr.Zero ) : obj.swigCPtr;
	}

	public bool Remove( CardProfile profile ) {
		bool ret = maci_dotnet_nativePINVOKE.CardProfileSet_Remove( swigCPtr, CardProfile.getCPtr( profile ) );
		if ( maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	private HandleRef swigCPtr;
	protected bool swigCMemOwn;
}

}
