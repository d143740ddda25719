/*
 * Wraps a native card profile for COM and .NET callers. Each query passes the held handle to a
 * native entry point, rethrows any exception the native layer recorded during that call, and then
 * converts the result. GetReadData wraps the returned pointer as an owning ByteVectorVector. The
 * COM interface version passes that vector through VectorTools.ToArray and returns an object
 * array.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("F6127746-A8D4-4E5C-9334-BEC86F8A9D40")]
[ProgId("MACI.CardProfile"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(ICardProfile)), ComVisible(true)]
public class CardProfile : ICardProfile, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal CardProfile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public CardProfileType GetProfileType() {
    int ret = maci_dotnet_nativePINVOKE.CardProfile_GetProfileType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (CardProfileType)ret;
  }

  public ByteVectorVector GetReadData() {
    ByteVectorVector ret = new ByteVectorVector(maci_dotnet_nativePINVOKE.CardProfile_GetReadData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(CardProfile card_profile) {
    // getCPtr turns a null card_profile into a zero handle, so no managed exception is raised
    // before the native comparison runs.
    bool ret = maci_dotnet_nativePINVOKE.CardProfile_IsEqual(swigCPtr, CardProfile.getCPtr(card_profile));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  object [] ICardProfile.GetReadData() {
   // The COM path calls the public GetReadData first, so a pending native exception is thrown
   // before any array conversion.
   return VectorTools.ToArray(GetReadData());
  }

  ~CardProfile() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle  != System.IntPtr.Zero) {
        // Only an owned native object is deleted. A non-owning wrapper just drops its handle and
        // leaves the object to its owner.
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_CardProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
}
