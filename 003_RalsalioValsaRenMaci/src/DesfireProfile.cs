/*
 * Wraps a native Desfire profile object in a COM-visible .NET class. Each getter and setter passes
 * the stored handle through P/Invoke to a matching native function. After each call the
 * pending-exception flag is checked, and any exception the native side stored is thrown here, so
 * callers see native errors as .NET exceptions. The wrapper holds two views of one object: the
 * CardProfile base gets the pointer returned by DesfireProfile_SWIGSmartPtrUpcast, while this
 * class keeps the original pointer and its own ownership flag. Dispose releases the derived
 * pointer first and then calls base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [ComVisible(true)]
  [Guid("614F4A1E-0C22-4544-82CF-47AFA6C96050")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterfaceAttribute(typeof(IDesfireProfile))]
  [ProgId("MACI.DesfireProfile")]
  public class DesfireProfile : CardProfile, IDesfireProfile {
    /// <summary>
    /// Handle to the native profile. HandleRef keeps this wrapper reachable for the length of each
    /// P/Invoke call, so the finalizer cannot run while native code still uses the pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. It is cleared before
    /// delete_DesfireProfile runs, so a second Dispose or the finalizer never deletes the object
    /// twice.
    /// </summary>
    private bool swigCMemOwnDerived;

    /// <summary>
    /// The base class receives the upcast pointer and always passes true for its own ownership
    /// flag. This class records the caller's cMemoryOwn separately for the pointer it keeps.
    /// </summary>
    internal DesfireProfile(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.DesfireProfile_SWIGSmartPtrUpcast(cPtr), true) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Creates a new native profile and takes ownership of it, so Dispose or the finalizer will
    /// delete it.
    /// </summary>
    public DesfireProfile() : this(maci_dotnet_nativePINVOKE.new_DesfireProfile(), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The application is passed by handle through DesfireApplication.getCPtr. A null application
    /// turns into a zero handle rather than a managed exception at this point.
    /// </summary>
    public void AddApplication(DesfireApplication desfire_app) {
      maci_dotnet_nativePINVOKE.DesfireProfile_AddApplication(swigCPtr, DesfireApplication.getCPtr(desfire_app));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Order matters here: delete the native object if owned, zero the handle so later calls see
    /// IntPtr.Zero, suppress finalization, then let CardProfile release its own pointer. The lock
    /// keeps concurrent Dispose calls from racing on the flag.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            maci_dotnet_nativePINVOKE.delete_DesfireProfile(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

		/// <summary>
		/// Runs the same Dispose path if the object was never disposed explicitly. An explicit
		/// Dispose suppresses this finalizer.
		/// </summary>
		~DesfireProfile()
    {
      Dispose();
    }

    public DesfireApplicationVector GetApplications() {
      // The returned vector is built with ownership true, so disposing it frees the native vector
      // it wraps.
      DesfireApplicationVector ret = new DesfireApplicationVector(maci_dotnet_nativePINVOKE.DesfireProfile_GetApplications(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCardKeySettings() {
      uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetCardKeySettings(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCardMasterKeyId() {
      uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetCardMasterKeyId(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native side returns a plain int, which is cast straight to the enum. Values the enum
    /// does not name pass through unchanged.
    /// </summary>
    public ContactlessCipherAlgo GetCipherAlgo() {
      int ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetCipherAlgo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (ContactlessCipherAlgo)ret;
    }

    /// <summary>
    /// Gives native calls a zero handle for a null wrapper instead of throwing.
    /// </summary>
    internal static HandleRef getCPtr(DesfireProfile obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public ContactlessDiversifyAlgo GetDiversifyAlgo() {
      int ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetDiversifyAlgo(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (ContactlessDiversifyAlgo)ret;
    }

    public uint GetSpecialParameters() {
      uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetSpecialParameters(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  
    /// <summary>
    /// Explicit interface version for IDesfireProfile that returns a plain array. It is built from
    /// the owning vector through VectorTools.ToArray.
    /// </summary>
    DesfireApplication[] IDesfireProfile.GetApplications() {
      return VectorTools.ToArray(GetApplications());
    }


    public void SetCardKeySettings(uint settings) {
      maci_dotnet_nativePINVOKE.DesfireProfile_SetCardKeySettings(swigCPtr, settings);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetCardMasterKeyId(uint master_key_id) {
      maci_dotnet_nativePINVOKE.DesfireProfile_SetCardMasterKeyId(swigCPtr, master_key_id);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The enum goes to the native side as its int value, the inverse of the cast in GetCipherAlgo.
    /// </summary>
    public void SetCipherAlgo(ContactlessCipherAlgo algo) {
      maci_dotnet_nativePINVOKE.DesfireProfile_SetCipherAlgo(swigCPtr, (int)algo);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
      maci_dotnet_nativePINVOKE.DesfireProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetSpecialParameters(uint special_parameters) {
      maci_dotnet_nativePINVOKE.DesfireProfile_SetSpecialParameters(swigCPtr, special_parameters);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
