/*
 * Wraps a native card-information object in a COM-visible class that holds a native handle and an
 * ownership flag. GetCardType passes the handle to a native call and casts the integer result to
 * CardType, and Dispose or the finalizer deletes the native object, only once and only when this
 * wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("C09F5FB2-918D-483B-9927-A1BDE10998F6")]
[ProgId("MACI.CardInformation"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(ICardInformation)), ComVisible(true)]
public class CardInformation : ICardInformation, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting.
  /// </summary>
  private bool swigCMemOwnBase;

  internal CardInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardInformation obj) {
    // A null wrapper maps to a zero handle, so callers can pass null without a managed
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public CardType GetCardType() {
    int ret = maci_dotnet_nativePINVOKE.CardInformation_GetCardType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (CardType)ret;
  }

  ~CardInformation() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle  != System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_CardInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
}
