/*
 * Reports which user control checks the native configuration has switched on, with one boolean
 * getter per check. GetAvailableFields returns the list of field names. Each getter reads through
 * the wrapped pointer and then checks SWIGPendingException. If the native call left an error, the
 * value is discarded and the exception is thrown instead. The public constructor creates and owns
 * a fresh native object, while the internal constructor can wrap one owned elsewhere, in which
 * case Dispose only forgets the pointer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// There is no ProgId attribute, so COM registration falls back to a ProgId built from the full
/// type name. ClassInterfaceType.None leaves IUserControlCheck as the only interface COM clients
/// see.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IUserControlCheck))]
[ComVisible(true)]
[GuidAttribute("7FD003CD-DA0C-471A-BFB9-85DC588DFEAA")]
public class UserControlCheck : IUserControlCheck, IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose later calls delete_UserControlCheck. When wrapping a
  /// pointer that is owned elsewhere, pass false so the object is not freed twice.
  /// </summary>
  internal UserControlCheck(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new native object starts in whatever state new_UserControlCheck gives it. This class
  /// offers only getters, so no check can be switched from here.
  /// </summary>
  public UserControlCheck() : this(maci_dotnet_nativePINVOKE.new_UserControlCheck(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    // The lock serialises an explicit Dispose against the finalizer or another thread, so the
    // native delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserControlCheck(swigCPtr);
        }
        // Zeroing the handle makes later getters pass a null pointer to the native side instead of
        // a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs on every path, including when the handle was already zero, so the finalizer is
      // not left queued after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  ~UserControlCheck() {
    Dispose();
  }

  public bool GetAccessScheduleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetAccessScheduleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector GetAvailableFields() {
    // The vector is wrapped with ownership true, so the caller owns the returned native vector and
    // should dispose it to free that memory.
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.UserControlCheck_GetAvailableFields(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBioCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetBioCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBiopinCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetBiopinCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(UserControlCheck obj) {
    // Null maps to a zero HandleRef, so native callers receive a null pointer rather than the call
    // failing with a .NET exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public bool GetDuressCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetDuressCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetExpiryDateCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetExpiryDateCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFaceDetectionCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFaceDetectionMandatory() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionMandatory(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFaceDetectionPhotoCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionPhotoCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetHolidayScheduleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetHolidayScheduleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIdCheckDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetIdCheckDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIdCheckSC() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetIdCheckSC(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetJobCodeListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetJobCodeListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMultiUsrCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetMultiUsrCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPinCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetPinCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStolenSCListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetStolenSCListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTnaExtModeCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetTnaExtModeCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetUsrRuleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetUsrRuleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVIPListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetVIPListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetWhiteListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetWhiteListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so a derived wrapper can take over or give up ownership. It is true only while this
  /// instance must delete the native object.
  /// </summary>
  protected bool swigCMemOwn;
}

}
