/*
 * Wraps a native crypto object in a managed class that COM clients can create by its ProgId. Each
 * public getter and setter forwards to a native entry point through one shared handle, then checks
 * the native pending-exception slot and rethrows anything recorded there before returning. The
 * byte-array members of ICryptoObject are built on the ByteVector overloads and convert in both
 * directions. The native object lives until Dispose or the finalizer deletes it, and only when
 * this wrapper was created as its owner.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None no class interface is generated, so COM callers reach the object
/// only through ICryptoObject, which is its default interface.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ICryptoObject))]
[ComVisibleAttribute(true)]
[GuidAttribute("607432C8-1CBF-4742-8BFA-A58894774D50")]
[ProgId("MACI.CryptoObject")]
public class CryptoObject : ICryptoObject, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, so this wrapper stays reachable for as long as each
  /// platform-invoke call that receives it is running; it is reset to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; false for wrappers that only
  /// borrow a pointer owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without allocating; cMemoryOwn decides whether Dispose will
  /// later delete it.
  /// </summary>
  internal CryptoObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Allocates a new native object and takes ownership; an error recorded during native
  /// construction is rethrown here, after the wrapper already holds the returned pointer.
  /// </summary>
  public CryptoObject() : this(maci_dotnet_nativePINVOKE.new_CryptoObject(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~CryptoObject() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the handle is non-zero and this wrapper owns it. Clearing
  /// the flag first and zeroing the handle afterwards means a second call, or the finalizer after
  /// an explicit call, deletes nothing. The lock serialises concurrent calls on the same instance.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_CryptoObject(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once the native side is released the finalizer has nothing left to do, so it is
      // suppressed.
      GC.SuppressFinalize(this);
    }
  }

  public uint GetActivationDate() {
    // Every native call is followed by this check: an error raised on the native side is recorded
    // rather than thrown across the boundary, and Retrieve turns it into a managed exception, so
    // ret is returned only when nothing is pending.
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetActivationDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Ralsalio.ValsaRen.Maci.ByteVector GetAdditionalData() {
    // The returned ByteVector is created as owner of the native vector it wraps, so disposing it
    // is the caller's job.
    Ralsalio.ValsaRen.Maci.ByteVector ret = new Ralsalio.ValsaRen.Maci.ByteVector(maci_dotnet_nativePINVOKE.CryptoObject_GetAdditionalData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(CryptoObject obj) {
    // A null wrapper maps to a zero handle, so native functions taking a CryptoObject receive a
    // null pointer instead of this code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public Ralsalio.ValsaRen.Maci.ByteVector GetData() {
    Ralsalio.ValsaRen.Maci.ByteVector ret = new Ralsalio.ValsaRen.Maci.ByteVector(maci_dotnet_nativePINVOKE.CryptoObject_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetIdentifier() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetIdentifier(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = maci_dotnet_nativePINVOKE.CryptoObject_GetName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Ralsalio.ValsaRen.Maci.CryptoObjectType GetObjectType() {
    // The native int is cast straight to the enum; a value with no named member still comes
    // through as that number.
    Ralsalio.ValsaRen.Maci.CryptoObjectType ret = (Ralsalio.ValsaRen.Maci.CryptoObjectType)maci_dotnet_nativePINVOKE.CryptoObject_GetObjectType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetValidityDuration() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetValidityDuration(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasExecuteAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasExecuteAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasReadAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasReadAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasWriteAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasWriteAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM-facing overload: converts the owned ByteVector from GetAdditionalData into a byte array
  /// via VectorTools.ToArray.
  /// </summary>
  byte[] ICryptoObject.GetAdditionalData() {
    return VectorTools.ToArray(GetAdditionalData());
  }

  /// <summary>
  /// Same conversion as the additional-data overload, applied to GetData.
  /// </summary>
  byte[] ICryptoObject.GetData() {
    return VectorTools.ToArray(GetData());
  }

  public void reset() {
    maci_dotnet_nativePINVOKE.CryptoObject_reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetActivationDate(uint activation_date) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetActivationDate(swigCPtr, activation_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAdditionalData(Ralsalio.ValsaRen.Maci.ByteVector additional_data) {
    // getCPtr turns a null vector into a zero pointer, so null is passed on to the native setter
    // rather than rejected here.
    maci_dotnet_nativePINVOKE.CryptoObject_SetAdditionalData(swigCPtr, Ralsalio.ValsaRen.Maci.ByteVector.getCPtr(additional_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  void ICryptoObject.SetAdditionalData(byte[] value) {
    // Builds a new ByteVector from the array through its ICollection constructor and hands it to
    // the public setter.
    SetAdditionalData(new Ralsalio.ValsaRen.Maci.ByteVector((System.Collections.ICollection)value));
  }

  public void SetData(Ralsalio.ValsaRen.Maci.ByteVector data) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetData(swigCPtr, Ralsalio.ValsaRen.Maci.ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  void ICryptoObject.SetData(byte[] value) {
    // Same array-to-ByteVector path as the additional-data setter.
    SetData(new Ralsalio.ValsaRen.Maci.ByteVector((System.Collections.ICollection)value));
  }

  public void SetExecuteAccessRight(bool execute_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetExecuteAccessRight(swigCPtr, execute_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIdentifier(uint identifier) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetIdentifier(swigCPtr, identifier);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetName(string name) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetName(swigCPtr, name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetObjectType(Ralsalio.ValsaRen.Maci.CryptoObjectType type) {
    // The enum travels as its underlying int, the inverse of the cast in GetObjectType.
    maci_dotnet_nativePINVOKE.CryptoObject_SetObjectType(swigCPtr, (int)type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetReadAccessRight(bool read_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetReadAccessRight(swigCPtr, read_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityDuration(uint validity_duration) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetValidityDuration(swigCPtr, validity_duration);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWriteAccessRight(bool write_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetWriteAccessRight(swigCPtr, write_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
