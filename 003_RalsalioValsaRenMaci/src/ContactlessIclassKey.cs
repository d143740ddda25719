/*
 * Exposes a natively held key record to .NET and COM callers: a page index, two byte keys,
 * validity start and end strings, and a version. Every getter and setter passes swigCPtr to
 * maci_dotnet_nativePINVOKE and rethrows any exception the native side left pending. COM clients
 * use IContactlessIclassKey, whose key methods work in byte[]: they wrap incoming arrays in a
 * ByteVector and flatten returned ByteVectors with VectorTools.ToArray. The native record is freed
 * once, by Dispose or the finalizer, and only when this instance owns it.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// ClassInterfaceType.None together with ComDefaultInterface means COM clients see only
/// IContactlessIclassKey, registered under this ProgId and Guid.
/// </summary>
[ComVisibleAttribute(true)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
[ProgIdAttribute("MACI.ContactlessIclassKey")]
[GuidAttribute("1E9FB118-B597-4579-ADCA-08E0562CBCC6")]
[ComDefaultInterface(typeof(IContactlessIclassKey))]

public class ContactlessIclassKey : IContactlessIclassKey, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// COM form of GetKey1. If the copy fails, VectorTools.ToArray returns null instead of throwing,
  /// so COM callers receive null in that case. A native error from GetKey1 itself is still thrown.
  /// </summary>
  byte[] IContactlessIclassKey.GetKey1() {
    return VectorTools.ToArray(GetKey1());
  }

  byte[] IContactlessIclassKey.GetKey2() {
    return VectorTools.ToArray(GetKey2());
  }

  /// <summary>
  /// Wraps the byte[] from COM in a new ByteVector so it can reach the native setter.
  /// </summary>
  void IContactlessIclassKey.SetKey1(byte[] key) {
    SetKey1(new ByteVector(key));
  }

  void IContactlessIclassKey.SetKey2(byte[] key) {
    SetKey2(new ByteVector(key));
  }

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal ContactlessIclassKey(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ContactlessIclassKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The dates are handed over as strings with no parsing on this side. If the native constructor
  /// rejects them, the error surfaces as a rethrown pending exception.
  /// </summary>
  public ContactlessIclassKey(uint page_index, ByteVector key1, ByteVector key2, string validity_start_date, string validity_end_date, uint version) : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKey__SWIG_1(page_index, ByteVector.getCPtr(key1), ByteVector.getCPtr(key2), validity_start_date, validity_end_date, version), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKey1() {
    // Each call returns a new ByteVector wrapper with ownership true, which frees its native
    // storage when disposed or finalized.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetKey1(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetKey2() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetKey2(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPageIndex() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetPageIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessIclassKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKey1(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetKey1(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKey2(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetKey2(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPageIndex(uint index) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetPageIndex(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ContactlessIclassKey obj) {
    // null maps to a zero handle instead of throwing.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactlessIclassKey() {
    Dispose();
  }

  public virtual void Dispose() {
    // Same single-delete pattern as the vector wrapper: ownership is cleared before the native
    // delete, the handle is zeroed, and finalization is suppressed.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ContactlessIclassKey(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

}

}
