/*
 * Exposes a native key record (cipher algorithm, key id, key bytes, validity start and end
 * strings, and a version number) as a COM-visible .NET object that reads and writes each field
 * through the native layer. Every getter and setter passes the held handle to its native entry
 * point and then checks the pending-exception flag, so an error raised natively surfaces as a
 * managed exception right after the call. The swigCMemOwn flag decides whether Dispose deletes the
 * native object, and the finalizer also calls Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IContactlessDesfireKey))]
[ComVisible(true)]
[Guid("CF92A9AC-6340-4167-A926-65D164B681F2")]
[ProgId("MACI.ContactlessDesfireKey")]
public class ContactlessDesfireKey : IContactlessDesfireKey, IDisposable {
  /// <summary>
  /// Pointer to the native object; HandleRef keeps this wrapper reachable while a native call uses
  /// it, and the handle is reset to zero once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so a repeated call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without allocating; with cMemoryOwn false this wrapper never
  /// deletes the native object.
  /// </summary>
  internal ContactlessDesfireKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ContactlessDesfireKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum goes over as its int value and the key vector by its native handle; the date strings
  /// are passed on with no check in managed code.
  /// </summary>
  public ContactlessDesfireKey(ContactlessCipherAlgo algo, uint key_id, ByteVector key_value, string validity_start_date, string validity_end_date, uint version) : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKey__SWIG_1((int)algo, key_id, ByteVector.getCPtr(key_value), validity_start_date, validity_end_date, version), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    // Locking the instance keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessDesfireKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~ContactlessDesfireKey()
  {
    Dispose();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    // The native int is cast straight to the enum, so a value with no named member passes through
    // unchanged.
    ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here with a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ContactlessDesfireKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetKeyId() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetKeyId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetKeyValue() {
    // The returned vector is wrapped with ownership set, so disposing the ByteVector deletes the
    // native vector this call handed back.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetKeyValue(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  byte[] IContactlessDesfireKey.GetKeyValue() {
    // COM callers get a plain byte array: the native key vector is fetched and converted with
    // VectorTools.ToArray.
    return VectorTools.ToArray(GetKeyValue());
  }
  void IContactlessDesfireKey.SetKeyValue(byte[] key_value) {
    // The cast to ICollection selects the ByteVector constructor that takes a collection, which
    // builds a native vector from the array before it is stored.
    SetKeyValue( new ByteVector((System.Collections.ICollection)key_value) );
  }
  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyId(uint key_id) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetKeyId(swigCPtr, key_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyValue(ByteVector key_value) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetKeyValue(swigCPtr, ByteVector.getCPtr(key_value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
