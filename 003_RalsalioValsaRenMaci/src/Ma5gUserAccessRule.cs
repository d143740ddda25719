/*
 * Holds one set of user access rule settings as a native object behind a COM-creatable .NET class.
 * The public constructor asks native code to create the object and owns it. The internal
 * constructor wraps a pointer supplied elsewhere, with ownership chosen by the caller. Each getter
 * and setter forwards the stored handle to a matching maci_dotnet_nativePINVOKE function and
 * rethrows any error the native side recorded. The settings are boolean trigger, reference and
 * control checks, a bio substitution flag and a face authentication rule, and Serialize and
 * Deserialize move the whole rule to and from a ByteVector.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMa5gUserAccessRule)), Guid("FB4FA9E5-B3A1-4651-AD6E-8BDDE89F1FEB"), ProgId("MACI.Ma5gUserAccessRule")]
public class Ma5gUserAccessRule : Ralsalio.ValsaRen.Maci.IMa5gUserAccessRule, global::System.IDisposable {
  /// <summary>
  /// Native handle. Dispose sets it to zero, and the wrapper counts as released from then on.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can read or clear it. When true, Dispose deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer obtained from native code. With cMemoryOwn false, Dispose only forgets the
  /// pointer and never deletes the object.
  /// </summary>
  internal Ma5gUserAccessRule(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a fresh native rule and takes ownership of it. The pending-exception check runs after
  /// the chained constructor, so the handle is already stored when a native creation error is
  /// thrown.
  /// </summary>
  public Ma5gUserAccessRule() : this(maci_dotnet_nativePINVOKE.new_Ma5gUserAccessRule(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void Deserialize(ByteVector buffer) {
    // ByteVector.getCPtr turns the buffer into a handle for the native call. Any error the native
    // side records while reading it surfaces only through the pending-exception check that
    // follows.
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_Deserialize(swigCPtr, ByteVector.getCPtr(buffer));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual so a subclass can release its own pointer before this one. The lock serializes
  /// explicit and finalizer calls, and the flag is cleared before the delete. Because the handle is
  /// then set to zero, repeat calls do nothing. There is no base Dispose to chain to.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gUserAccessRule(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once disposal has happened explicitly, the finalizer is skipped.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs Dispose when the wrapper was never disposed explicitly, so an owned native object is
  /// still deleted.
  /// </summary>
  ~Ma5gUserAccessRule() {
    Dispose();
  }

  public  bool GetAllowBioSubstitution() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetAllowBioSubstitution(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetControlCheckFingerBioControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckFingerBioControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetControlCheckPinControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckPinControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  UserAccessFaceAuthRuleType GetControlCheckUserAccessFaceAuthRule() {
    // The face authentication rule crosses the native boundary as an int and is cast back without
    // a range check.
    int ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (UserAccessFaceAuthRuleType)ret;
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Ma5gUserAccessRule obj) {
    // A null rule yields a zero handle instead of throwing, so native calls receive a null
    // pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public  bool GetReferenceCheckSmartCard() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetReferenceCheckSmartCard(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetReferenceCheckTerminal() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetReferenceCheckTerminal(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetTriggerCheckContactless() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckContactless(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetTriggerCheckExternalPort() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckExternalPort(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetTriggerCheckFingerBio() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckFingerBio(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  bool GetTriggerCheckKeyboard() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckKeyboard(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  ByteVector Serialize() {
    // The serialized rule comes back as a new ByteVector whose ownership flag is set to true.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_Serialize(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetAllowBioSubstitution(bool value) {
    // Each setter writes straight to the native object. No managed copy of the settings exists, so
    // getters always read back what native code currently holds.
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetAllowBioSubstitution(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetControlCheckFingerBioControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckFingerBioControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetControlCheckPinControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckPinControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetControlCheckUserAccessFaceAuthRule(UserAccessFaceAuthRuleType value) {
    // The enum is passed as its int value. An out-of-range value is not rejected here and reaches
    // native code unchanged.
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetReferenceCheckSmartCard(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetReferenceCheckSmartCard(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetReferenceCheckTerminal(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetReferenceCheckTerminal(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetTriggerCheckContactless(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckContactless(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetTriggerCheckExternalPort(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckExternalPort(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetTriggerCheckFingerBio(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckFingerBio(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public  void SetTriggerCheckKeyboard(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckKeyboard(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
