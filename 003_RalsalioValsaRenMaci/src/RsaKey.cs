/*
 * Wraps a native RSA key record holding an index, private exponent, public exponent and modulo
 * bytes, validity start and end strings and a version, and exposes it to COM through IRsaKey.
 * Every public getter and setter forwards to a maci_dotnet_nativePINVOKE call on swigCPtr, then
 * rethrows any error the native side recorded. The explicit byte[] members convert between arrays
 * and ByteVector for COM clients and delegate to the public methods. swigCMemOwn decides whether
 * Dispose frees the native record.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// COM-visible under the ProgId MACI.RsaKey. ClassInterfaceType.None leaves IRsaKey as the only
/// interface COM clients see.
/// </summary>
[Guid("CE8A0E4A-5E06-4A95-B2B9-E9A018351D3B")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IRsaKey))]
[ComVisible(true)]
[ProgId("MACI.RsaKey")]
public class RsaKey : IDisposable, IRsaKey {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper alive during each native call, and Dispose
  /// replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native record. It is cleared before the delete, so the
  /// record is deleted once.
  /// </summary>
  protected bool swigCMemOwn;

  internal RsaKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public RsaKey() : this(maci_dotnet_nativePINVOKE.new_RsaKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Byte values go across as ByteVector handles, with a null argument becoming a zero handle. The
  /// dates are passed as given, and any native error is rethrown after construction.
  /// </summary>
  public RsaKey(uint index, ByteVector private_exponent, ByteVector public_exponent, ByteVector modulo, string validity_start_date, string validity_end_date, uint version) : this(maci_dotnet_nativePINVOKE.new_RsaKey__SWIG_1(index, ByteVector.getCPtr(private_exponent), ByteVector.getCPtr(public_exponent), ByteVector.getCPtr(modulo), validity_start_date, validity_end_date, version), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lock serialises Dispose with the finalizer, and SuppressFinalize runs even when there was
  /// nothing to delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_RsaKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~RsaKey() {
    Dispose();
  }

  internal static HandleRef getCPtr(RsaKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetIndex() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKey_GetIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native result in a new owning ByteVector; the private exponent and public exponent
  /// getters below work the same way.
  /// </summary>
  public ByteVector GetModulo() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetModulo(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetPrivateExponent() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetPrivateExponent(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetPublicExponent() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetPublicExponent(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.RsaKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.RsaKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM path: fetches the value through the public getter and converts it with
  /// VectorTools.ToArray; the two methods below follow the same pattern.
  /// </summary>
  byte[] IRsaKey.GetModulo() {
    return VectorTools.ToArray(this.GetModulo());
  }

  byte[] IRsaKey.GetPrivateExponent() {
    return VectorTools.ToArray(this.GetPrivateExponent());
  }

  byte[] IRsaKey.GetPublicExponent() {
    return VectorTools.ToArray(this.GetPublicExponent());
  }

  /// <summary>
  /// COM path: wraps the array in a new ByteVector before calling the public setter, which rethrows
  /// native errors; the exponent setters below match it.
  /// </summary>
  void IRsaKey.SetModulo(byte[] modulo) {
    this.SetModulo(new ByteVector(modulo));
  }

  void IRsaKey.SetPrivateExponent(byte[] private_exponent) {
    this.SetPrivateExponent(new ByteVector(private_exponent));
  }

  void IRsaKey.SetPublicExponent(byte[] public_exponent) {
    this.SetPublicExponent(new ByteVector(public_exponent));
  }

  public void SetIndex(uint index) {
    maci_dotnet_nativePINVOKE.RsaKey_SetIndex(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetModulo(ByteVector modulo) {
    maci_dotnet_nativePINVOKE.RsaKey_SetModulo(swigCPtr, ByteVector.getCPtr(modulo));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPrivateExponent(ByteVector private_exponent) {
    maci_dotnet_nativePINVOKE.RsaKey_SetPrivateExponent(swigCPtr, ByteVector.getCPtr(private_exponent));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPublicExponent(ByteVector public_exponent) {
    maci_dotnet_nativePINVOKE.RsaKey_SetPublicExponent(swigCPtr, ByteVector.getCPtr(public_exponent));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string is passed through unchanged, with no format check in this layer.
  /// </summary>
  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.RsaKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.RsaKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.RsaKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
