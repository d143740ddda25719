/*
 * Wraps a native IclassProfile object as a CardProfile subclass that COM clients reach through
 * IIclassProfile. Each getter and setter forwards through swigCPtr to a maci_dotnet_nativePINVOKE
 * function and rethrows any exception the native side left pending. Data moves as a ByteVector for
 * .NET callers, and as byte[] through the explicit IIclassProfile members, which convert on each
 * call. Dispose releases this class's handle first and then calls the base class's Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// With ClassInterfaceType.None, COM clients see no class interface, only IIclassProfile as the
/// default.
/// </summary>
[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IIclassProfile))]
[ComVisible(true)]
[Guid("021F28D6-8F20-4FE8-97D0-2BFDB319F0E7")]
[ProgId("MACI.IclassProfile")]
public class IclassProfile : CardProfile, IIclassProfile {
  /// <summary>
  /// This class's own native handle, kept apart from the one stored by CardProfile.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for this level only. The base is always given true.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer returned by IclassProfile_SWIGSmartPtrUpcast with ownership true
  /// whatever cMemoryOwn is. cMemoryOwn governs only the delete_IclassProfile call in Dispose.
  /// </summary>
  internal IclassProfile(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.IclassProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public IclassProfile() : this(maci_dotnet_nativePINVOKE.new_IclassProfile(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes this level's object if owned, zeroes the handle, then lets base.Dispose release the
  /// base handle inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        maci_dotnet_nativePINVOKE.delete_IclassProfile(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  ~IclassProfile() {
    Dispose();
  }

  public uint GetBookLayout() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetBookLayout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBookNumber() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetBookNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(IclassProfile obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ByteVector GetData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.IclassProfile_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to the enum without checking whether it names a defined member.
  /// </summary>
  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    int ret = maci_dotnet_nativePINVOKE.IclassProfile_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ContactlessDiversifyAlgo)ret;
  }

  public uint GetPageOffset() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetPageOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the ByteVector GetData, which wraps the native result with ownership true, and converts
  /// it with VectorTools.ToArray.
  /// </summary>
  byte[] IIclassProfile.GetData() {
    return VectorTools.ToArray(GetData());
  }

  /// <summary>
  /// Wraps the array in a new ByteVector and hands it to the ByteVector overload.
  /// </summary>
  void IIclassProfile.SetData(byte[] data) {
    SetData(new ByteVector(data));
  }

  public void SetBookLayout(uint book_layout) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetBookLayout(swigCPtr, book_layout);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBookNumber(uint book_number) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetBookNumber(swigCPtr, book_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum crosses the boundary as its int value.
  /// </summary>
  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPageOffset(uint page_offset) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetPageOffset(swigCPtr, page_offset);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
