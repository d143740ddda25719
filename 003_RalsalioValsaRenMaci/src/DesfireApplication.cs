/*
 * Wraps a native DESFire application description for .NET and COM callers: its id, key settings,
 * cipher and diversification algorithms, access keys and files. Each setter and getter forwards to
 * the native object through swigCPtr and rethrows any error the native layer left pending, with
 * enum values crossing as ints. COM clients reach it through IDesfireApplication, whose GetFiles
 * returns an array built from the owned file vector. Dispose or the finalizer deletes the native
 * object once, and only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterfaceType.None together with ComDefaultInterface gives COM no class interface of its
/// own, so COM clients call through IDesfireApplication after creating the object by its ProgId.
/// </summary>
[Guid("515A6411-6407-4FED-9962-FCE074E9B716")]
[ProgId("MACI.DesfireApplication")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IDesfireApplication))]
[ComVisible(true)]
public class DesfireApplication : IDesfireApplication, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for objects this wrapper must delete, such as those made by the public constructor.
  /// </summary>
  protected bool swigCMemOwn;

  internal DesfireApplication(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DesfireApplication() : this(maci_dotnet_nativePINVOKE.new_DesfireApplication(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle after it make later calls,
  /// including the finalizer's, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DesfireApplication(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~DesfireApplication() {
    Dispose();
  }

  internal static HandleRef getCPtr(DesfireApplication obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// key_number crosses as its int value, and key_id is passed unchanged.
  /// </summary>
  public void AddAccessKey(ContactlessDesfireAppKeyNumber key_number, uint key_id) {
    maci_dotnet_nativePINVOKE.DesfireApplication_AddAccessKey(swigCPtr, (int)key_number, key_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// file is passed by handle, so a null file reaches the native call as a zero pointer.
  /// </summary>
  public void AddFile(DesfireFile file) {
    maci_dotnet_nativePINVOKE.DesfireApplication_AddFile(swigCPtr, DesfireFile.getCPtr(file));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetApplicationId() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetApplicationId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetApplicationKeySettings() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetApplicationKeySettings(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to the enum, so a value with no named member comes back as a
  /// bare number instead of throwing.
  /// </summary>
  public ContactlessCipherAlgo GetCipherAlgo() {
    int ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ContactlessCipherAlgo)ret;
  }

  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    int ret = maci_dotnet_nativePINVOKE.DesfireApplication_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ContactlessDiversifyAlgo)ret;
  }

  public DesfireFileVector GetFiles() {
    // The vector is wrapped as owned, so its Dispose or finalizer deletes the native vector it was
    // handed.
    DesfireFileVector ret = new DesfireFileVector(maci_dotnet_nativePINVOKE.DesfireApplication_GetFiles(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetApplicationId(uint application_id) {
    maci_dotnet_nativePINVOKE.DesfireApplication_SetApplicationId(swigCPtr, application_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetApplicationKeySettings(uint settings) {
    maci_dotnet_nativePINVOKE.DesfireApplication_SetApplicationKeySettings(swigCPtr, settings);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    maci_dotnet_nativePINVOKE.DesfireApplication_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    maci_dotnet_nativePINVOKE.DesfireApplication_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side hands the access keys over as two parallel vectors, key numbers and key ids.
  /// </summary>
  public System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] GetAccessKeys() {
    // The result length comes from numbers, and entry i pairs numbers[i], cast to the enum, with
    // ids[i]. For example, numbers 1 and 3 with ids 100 and 200 give the pairs (1, 100) and (3,
    // 200).
    UnsignedIntVector numbers = new UnsignedIntVector(maci_dotnet_nativePINVOKE.DesfireApplication_GetAccessKeyNumbers(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    UnsignedIntVector ids = new UnsignedIntVector(maci_dotnet_nativePINVOKE.DesfireApplication_GetAccessKeyIds(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] ret = new System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[numbers.Count];
    for (int i = 0; i < ret.Length; i++)
      ret[i] = new System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>((ContactlessDesfireAppKeyNumber)numbers[i], ids[i]);
    return ret;
  }

  /// <summary>
  /// COM callers get an array that VectorTools.ToArray builds from the owned vector GetFiles
  /// returns, instead of the vector wrapper.
  /// </summary>
  DesfireFile[] IDesfireApplication.GetFiles() {
    return VectorTools.ToArray(GetFiles());
  }

}

}
