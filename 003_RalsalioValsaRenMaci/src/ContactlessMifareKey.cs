/*
 * Wraps a native key record for one sector, holding a sector number, a ContactlessCipherAlgo, two
 * byte keys, validity start and end strings and a version, and exposes it to COM through
 * IContactlessMifareKey. Each public getter and setter forwards to a maci_dotnet_nativePINVOKE
 * call on swigCPtr, then rethrows any error the native side recorded. The explicit byte[] members
 * let COM clients work with plain arrays: they convert to or from ByteVector and delegate to the
 * public methods. Ownership and Dispose follow swigCMemOwn.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterfaceType.None suppresses the automatic class interface, so COM clients reach this
/// class only through IContactlessMifareKey, created by its ProgId.
/// </summary>
[Guid("5B650A5F-5C58-49F5-BD04-1E11B6894BBA")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IContactlessMifareKey))]
[ComVisible(true)]
[ProgId("MACI.ContactlessMifareKey")]
public class ContactlessMifareKey : IDisposable, IContactlessMifareKey {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper alive during each native call, and Dispose
  /// replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native record. It is cleared first, so the record is deleted
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactlessMifareKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ContactlessMifareKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessMifareKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum goes across as int and the ByteVector keys go by handle, with a null key becoming a
  /// zero handle. The date strings are passed as given, with no format check in this layer.
  /// </summary>
  public ContactlessMifareKey(uint sector_number, ContactlessCipherAlgo algo, ByteVector key_a, ByteVector key_b, string validity_start_date, string validity_end_date, uint version) : this(maci_dotnet_nativePINVOKE.new_ContactlessMifareKey__SWIG_1(sector_number, (int)algo, ByteVector.getCPtr(key_a), ByteVector.getCPtr(key_b), validity_start_date, validity_end_date, version), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lock serialises Dispose with the finalizer. Zeroing the handle turns a second call into
  /// nothing more than SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessMifareKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~ContactlessMifareKey() {
    Dispose();
  }

  /// <summary>
  /// The native int is cast back to ContactlessCipherAlgo without checking that it names a defined
  /// member.
  /// </summary>
  public ContactlessCipherAlgo GetCipherAlgo() {
    int ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ContactlessCipherAlgo)ret;
  }

  internal static HandleRef getCPtr(ContactlessMifareKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Wraps the native result in a new ByteVector marked as owner, so that vector's own Dispose or
  /// finalizer releases it. GetKeyB works the same way.
  /// </summary>
  public ByteVector GetKeyA() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetKeyA(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetKeyB() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetKeyB(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSectorNumber() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetSectorNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM path: reads the key through the public GetKeyA and converts it to byte[] with
  /// VectorTools.ToArray.
  /// </summary>
  byte[] IContactlessMifareKey.GetKeyA() {
    return VectorTools.ToArray(this.GetKeyA());
  }

  byte[] IContactlessMifareKey.GetKeyB() {
    return VectorTools.ToArray(this.GetKeyB());
  }

  /// <summary>
  /// COM path: wraps the array in a new ByteVector and hands it to the public SetKeyA, which
  /// rethrows native errors.
  /// </summary>
  void IContactlessMifareKey.SetKeyA(byte[] key) {
    this.SetKeyA(new ByteVector(key));
  }

  void IContactlessMifareKey.SetKeyB(byte[] key) {
    this.SetKeyB(new ByteVector(key));
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyA(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetKeyA(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyB(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetKeyB(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSectorNumber(uint sector_number) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetSectorNumber(swigCPtr, sector_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string is passed through unchanged, with no format check in this layer.
  /// </summary>
  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
