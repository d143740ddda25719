/*
 * Wraps a native ISO 14443 card-information object as a COM-visible subclass of CardInformation.
 * It keeps its own handle and ownership flag beside the base wrapper's and releases both in
 * Dispose. It exposes the serial number as a ByteVector, or as a byte array through the COM
 * interface, along with the user id string.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComDefaultInterface(typeof(IIso14443CardInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Guid("3E7FACF1-72BD-45A2-A532-F74588797A4C")]
[ProgId("MACI.Iso14443CardInformation")]
public class Iso14443CardInformation : CardInformation, IIso14443CardInformation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer from Iso14443CardInformation_SWIGSmartPtrUpcast and always owns
  /// it. Only this class's handle follows cMemoryOwn.
  /// </summary>
  internal Iso14443CardInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Iso14443CardInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Iso14443CardInformation() : this(maci_dotnet_nativePINVOKE.new_Iso14443CardInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Iso14443CardInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The derived native object is released first, then base.Dispose releases the base's upcast
      // handle.
      base.Dispose();
    }
  }

  ~Iso14443CardInformation() {
    Dispose();
  }

  internal static HandleRef getCPtr(Iso14443CardInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ByteVector GetSerialNumber() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Iso14443CardInformation_GetSerialNumber(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Iso14443CardInformation_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  byte[] IIso14443CardInformation.GetSerialNumber() {
    // COM callers get a byte array copied out of the owned ByteVector by VectorTools.ToArray.
    return VectorTools.ToArray(GetSerialNumber());
  }
}

}
