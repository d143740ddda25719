/*
 * Exposes a native key management system to COM and .NET callers. Every public method hands the
 * stored handle and its arguments to a matching native function, then rethrows any exception the
 * native layer recorded. The explicit interface methods take plain arrays from COM clients, copy
 * them into native vector types, and call the public overloads, so both entry paths reach the same
 * native call. Results that come back as native pointers are wrapped with their ownership flag set
 * to true.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("EF2833FE-9E3F-4D68-B632-193A6B6BF992")]
[ProgId("MACI.KeyManagementSystem"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IKeyManagementSystem)), ComVisible(true)]
public class KeyManagementSystem : IKeyManagementSystem, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived classes can see whether this instance owns the native object; Dispose
  /// sets it to false before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal KeyManagementSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyManagementSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void ChangePassphrase(PassphraseId id, string value) {
    // The enum is cast to int because the native entry point takes the passphrase identifier as an
    // integer.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ChangePassphrase(swigCPtr, (int)id, value);
    // The native call does not throw across the boundary. It records a pending exception, and this
    // check rethrows that exception on the managed side straight after the call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ChangePassword(uint id, string old_value, string new_value) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ChangePassword(swigCPtr, id, old_value, new_value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool CheckPassword(uint id, string value) {
    // The boolean comes straight from the native check. A failure of the call itself is reported
    // through the pending exception, not through a false return.
    bool ret = maci_dotnet_nativePINVOKE.KeyManagementSystem_CheckPassword(swigCPtr, id, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void LoadDesfireKeys(ContactlessDesfireKeyVector keys) {
    // getCPtr maps a null vector to a zero handle, so a null keys argument reaches the native
    // loader as a null pointer.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadDesfireKeys(swigCPtr, ContactlessDesfireKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadIclassKeys(ContactlessIclassKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadIclassKeys(swigCPtr, ContactlessIclassKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadL1Keys(ContactlessL1KeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadL1Keys(swigCPtr, ContactlessL1KeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadMifareKeys(ContactlessMifareKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadMifareKeys(swigCPtr, ContactlessMifareKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadRsaKeys(RsaKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadRsaKeys(swigCPtr, RsaKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadUsbScriptKeys(UsbScriptKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadUsbScriptKeys(swigCPtr, UsbScriptKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  void IKeyManagementSystem.LoadDesfireKeys( ContactlessDesfireKey [] keys) {
    // Each array-taking interface method copies its array into a new native vector and forwards to
    // the public overload, so COM callers never handle vector types.
    this.LoadDesfireKeys(new ContactlessDesfireKeyVector( keys ));
  }

  void IKeyManagementSystem.LoadIclassKeys( ContactlessIclassKey [] keys) {
    this.LoadIclassKeys(new ContactlessIclassKeyVector( keys ));
  }

  void IKeyManagementSystem.LoadL1Keys( ContactlessL1Key [] keys) {
    this.LoadL1Keys(new ContactlessL1KeyVector( keys ));
  }

  void IKeyManagementSystem.LoadMifareKeys( ContactlessMifareKey [] keys) {
    this.LoadMifareKeys(new ContactlessMifareKeyVector( keys ));
  }

  void IKeyManagementSystem.LoadRsaKeys( RsaKey [] keys) {
    this.LoadRsaKeys(new RsaKeyVector( keys ));
  }

  void IKeyManagementSystem.LoadUsbScriptKeys( UsbScriptKey [] keys) {
    // The UsbScriptKeyVector(ICollection) constructor throws ArgumentNullException for a null
    // array and adds each key in order. The temporary vector is not disposed here, so its
    // finalizer frees it later.
    this.LoadUsbScriptKeys(new UsbScriptKeyVector( keys ));
  }

  byte [] IKeyManagementSystem.PerformCryptoOperation( CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, byte [] data) {
    // The input array is copied into a ByteVector before the native call. The returned ByteVector
    // goes through VectorTools.ToArray, so the COM caller only ever sees byte arrays.
    ByteVector _data = new ByteVector( data );
    return VectorTools.ToArray(this.PerformCryptoOperation(op_type, algo, terminal_key_id, _data));
  }

  void IKeyManagementSystem.ResetContactlessKeys( ContactlessKeysType [] keys_types) {
    this.ResetContactlessKeys(new ContactlessKeysTypeVector( keys_types ));
  }

  void IKeyManagementSystem.SetTerminalKey( byte [] key) {
    this.SetTerminalKey(new ByteVector( key ));
  }

  public ByteVector PerformCryptoOperation(CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, ByteVector data) {
    // The returned pointer is wrapped with ownership set to true, so the new ByteVector is
    // responsible for its native buffer.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.KeyManagementSystem_PerformCryptoOperation(swigCPtr, (int)op_type, (int)algo, terminal_key_id, ByteVector.getCPtr(data)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetContactlessKeys(ContactlessKeysTypeVector keys_types) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetContactlessKeys(swigCPtr, ContactlessKeysTypeVector.getCPtr(keys_types));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetPassphrase(PassphraseId id) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetPassphrase(swigCPtr, (int)id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetPassword(uint id) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetPassword(swigCPtr, id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public CryptoObject RetrieveCryptoObject(uint identifier) {
    // The new CryptoObject is created as owning its native object, so the caller should dispose it
    // when finished.
    CryptoObject ret = new CryptoObject(maci_dotnet_nativePINVOKE.KeyManagementSystem_RetrieveCryptoObject(swigCPtr, identifier), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet SendCryptoObjects(CryptoObjectSet set) {
    // The returned StatusSet is wrapped as owning in the same way, and the set argument is passed
    // by handle only.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.KeyManagementSystem_SendCryptoObjects(swigCPtr, CryptoObjectSet.getCPtr(set)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTerminalKey(ByteVector key) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_SetTerminalKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~KeyManagementSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means Dispose has already run, so repeated calls skip the native delete.
      if(swigCPtr.Handle  != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so a later or re-entrant Dispose on the same
          // thread cannot delete the native object twice.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_KeyManagementSystem(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so any method called after this passes
        // a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, suppressing finalization stops the finalizer from calling Dispose again.
      GC.SuppressFinalize(this);
    }
  }
}
}
