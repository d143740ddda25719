/*
 * Wraps a native contactless key object that holds a key byte sequence and a sector index, for
 * both .NET callers and COM clients through IContactlessL1Key. Each public call passes the wrapped
 * handle to maci_dotnet_nativePINVOKE and then rethrows any exception the native layer left in
 * SWIGPendingException, so native failures reach the caller as managed exceptions. The swigCMemOwn
 * flag decides whether Dispose or the finalizer deletes the native object; ContactlessL1KeyVector
 * creates non-owning instances for its indexer and owning ones when copying.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("2CC262B8-E2E6-45F9-96F0-3AD213DCC8A7")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IContactlessL1Key))]
[ComVisible(true)]
[ProgId("MACI.ContactlessL1Key")]
public class ContactlessL1Key : IContactlessL1Key, global::System.IDisposable {
  /// <summary>
  /// Native pointer, paired with this wrapper so the wrapper stays reachable while a native call
  /// runs; it is set to zero on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before the delete
  /// call.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Entry point for native pointers handed over by other wrappers; with cMemoryOwn false, Dispose
  /// only forgets the pointer and calls no delete.
  /// </summary>
  internal ContactlessL1Key(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ContactlessL1Key() : this(maci_dotnet_nativePINVOKE.new_ContactlessL1Key__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessL1Key(ByteVector key, uint sector_index) : this(maci_dotnet_nativePINVOKE.new_ContactlessL1Key__SWIG_1(ByteVector.getCPtr(key), sector_index), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calling this more than once is harmless: after the first call the handle is zero and the whole
  /// block is skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessL1Key(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  ~ContactlessL1Key() {
    Dispose();
  }

  internal static HandleRef getCPtr(ContactlessL1Key obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The returned ByteVector is marked as owner of the native object it wraps, so the caller should
  /// dispose it.
  /// </summary>
  public ByteVector GetKey() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessL1Key_GetKey(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSectorIndex() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessL1Key_GetSectorIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM-facing form: turns the owned ByteVector into a plain byte array with VectorTools.
  /// </summary>
  byte[] IContactlessL1Key.GetKey() {
    return VectorTools.ToArray(this.GetKey());
  }

  /// <summary>
  /// Wraps the array in a new ByteVector and passes it on to the public SetKey.
  /// </summary>
  void IContactlessL1Key.SetKey(byte[] key) {
    this.SetKey(new ByteVector(key));
  }

  public void SetKey(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessL1Key_SetKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSectorIndex(uint sector_index) {
    maci_dotnet_nativePINVOKE.ContactlessL1Key_SetSectorIndex(swigCPtr, sector_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
