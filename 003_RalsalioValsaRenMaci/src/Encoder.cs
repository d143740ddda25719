/*
 * Exposes a native card encoder to .NET and COM callers: the COM attributes publish it under
 * ProgId MACI.Encoder with IEncoder as its default interface and no class interface. Each card
 * operation forwards swigCPtr and its arguments to a maci_dotnet_nativePINVOKE entry point, then
 * rethrows any SWIGPendingException the native call left behind. Instances come only from the
 * internal pointer constructor, and the ownership flag given there decides whether Dispose deletes
 * the native encoder.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

[Guid("FD48B7E1-7473-4C9C-AC86-FF5CC0272885")]
[ProgId("MACI.Encoder")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IEncoder))]
[ComVisible(true)]
public class Encoder : IEncoder, IDisposable {
  /// <summary>
  /// Native encoder pointer; zeroed by Dispose so repeated calls and the finalizer skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Encoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The delete runs only once and only when this wrapper owns the encoder; the lock stops
  /// concurrent callers from running it twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Encoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void EraseCard(CardProfileSet card_to_erase) {
    maci_dotnet_nativePINVOKE.Encoder_EraseCard(swigCPtr, CardProfileSet.getCPtr(card_to_erase));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~Encoder() {
    Dispose();
  }

  internal static HandleRef getCPtr(Encoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Explicit IEncoder member that forwards to the public ReadCard, so COM and managed callers
  /// share one path.
  /// </summary>
  CardProfile IEncoder.ReadCard(CardProfileSet card_to_read) {
    return ReadCard(card_to_read);
  }

  public void ProcessSpecialCard(SpecialCardType card_type) {
    // The enum crosses to native code as its underlying int value.
    maci_dotnet_nativePINVOKE.Encoder_ProcessSpecialCard(swigCPtr, (int)card_type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public CardProfile ReadCard(CardProfileSet card_to_read) {
    // The raw native result goes to InstantiateConcreteCardProfileObject with a false ownership
    // flag, and the CardProfile it builds is returned.
    CardProfile ret = maci_dotnet_nativePINVOKE.InstantiateConcreteCardProfileObject(maci_dotnet_nativePINVOKE.Encoder_ReadCard(swigCPtr, CardProfileSet.getCPtr(card_to_read)), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CardInformation RetrieveCardInformation() {
    CardInformation ret = maci_dotnet_nativePINVOKE.InstantiateConcreteCardInformationObject(maci_dotnet_nativePINVOKE.Encoder_RetrieveCardInformation(swigCPtr), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void WriteCard(CardProfileSet card_to_write) {
    maci_dotnet_nativePINVOKE.Encoder_WriteCard(swigCPtr, CardProfileSet.getCPtr(card_to_write));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
