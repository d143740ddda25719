/*
 * Steps through a native set of CryptoObject entries. HasNext asks the native iterator whether
 * another entry remains, Next wraps the entry it returns, and both rethrow any recorded native
 * error. Instances come only from the internal constructor, and Dispose deletes the native
 * iterator only when swigCMemOwn is set.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("970C406D-BB23-47CD-AF5B-6DA1024EB66B")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ICryptoObjectSetIterator))]
[ComVisible(true)]
[ProgId("MACI.CryptoObjectSetIterator")]
public class CryptoObjectSetIterator : IDisposable, ICryptoObjectSetIterator {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper alive during native calls, and Dispose replaces it
  /// with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CryptoObjectSetIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_CryptoObjectSetIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~CryptoObjectSetIterator() {
    Dispose();
  }

  internal static HandleRef getCPtr(CryptoObjectSetIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObjectSetIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CryptoObject Next() {
    // Each result is a new owning CryptoObject wrapper, so every returned object has its own
    // Dispose.
    CryptoObject ret = new CryptoObject(maci_dotnet_nativePINVOKE.CryptoObjectSetIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
