/*
 * Wraps a native biometric manager object in a COM-visible class. Each public method passes the
 * handle in swigCPtr and its arguments to a matching maci_dotnet_nativePINVOKE entry point, with
 * enums sent as int. It then rethrows any exception the native call left pending before returning.
 * Results from Acquire, Enroll, Identify and Verify are wrapped so that they own their native
 * memory. Finger, quality, enrollment and image handlers are stored in fields while they are
 * registered with the native object. Dispose, called by the caller or by the finalizer, releases
 * the native object at most once and then clears the handle.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterfaceType.None together with ComDefaultInterface means COM clients see IBioManager as
/// the default interface instead of a class interface, and the ProgId lets them create the object
/// by name.
/// </summary>
[ComDefaultInterface(typeof(IBioManager))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Guid("3F72910E-ED81-409E-9724-3DEDDE1A123D")]
[ProgId("MACI.BioManager")]
public class BioManager : IBioManager, IDisposable {
  /// <summary>
  /// Holds the handler last set through SetFingerCallback or SetFingerEventHandler. The native side
  /// receives only a pointer from getCPtr, so this reference is what keeps the managed handler
  /// reachable, and its finalizer from running, while this BioManager is alive.
  /// </summary>
  private IFingerEventHandler finger_listener;
  /// <summary>
  /// Same role as finger_listener for quality events.
  /// </summary>
  private IQualityEventHandler quality_listener;
  /// <summary>
  /// Same role as finger_listener for enrollment events.
  /// </summary>
  private IEnrollmentEventHandler enrollment_listener;
  /// <summary>
  /// Same role as finger_listener for image events.
  /// </summary>
  private IImageEventHandler image_listener;
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each platform-invoke call that
  /// receives the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. A wrapper built over a pointer owned
  /// elsewhere passes false here.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// This class shows no public constructor, so instances are built around an existing native
  /// pointer.
  /// </summary>
  internal BioManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Runs one acquisition on the native manager. Enums cross as int, and the uint counts and
  /// timeout pass unchanged. The returned pointer is wrapped with ownership true, so disposing the
  /// AcquisitionResult frees it.
  /// </summary>
  public AcquisitionResult Acquire(BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, EnrollmentType enrollment_type, uint timeout_in_seconds) {
    AcquisitionResult ret = new AcquisitionResult(maci_dotnet_nativePINVOKE.BioManager_Acquire(swigCPtr, (int)biometric_format, export_minutiae_size, biometric_data_count, (int)enrollment_type, timeout_in_seconds), true);
    // Native errors are recorded as a pending exception rather than unwound through native frames,
    // and this check turns them into a managed throw. If it throws, the result wrapper already
    // built is left to its own finalizer.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The lock and the handle check make repeated calls harmless. The first call deletes the native
  /// object only if it is owned, then replaces the handle with IntPtr.Zero so later calls skip all
  /// native work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          // Ownership is cleared before the delete, so this object never deletes the same pointer
          // twice.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After release the finalizer has nothing left to do, so it is switched off.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The record and db_format are passed as native pointers through getCPtr, so a null Record or
  /// DatabaseFormat reaches native code as a zero pointer.
  /// </summary>
  public EnrollmentResult Enroll(Record record, DatabaseFormat db_format, BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, uint database_id, uint timeout_in_seconds) {
    EnrollmentResult ret = new EnrollmentResult(maci_dotnet_nativePINVOKE.BioManager_Enroll(swigCPtr, Record.getCPtr(record), DatabaseFormat.getCPtr(db_format), (int)biometric_format, export_minutiae_size, biometric_data_count, database_id, timeout_in_seconds), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs only if Dispose was not called first, because Dispose suppresses finalization.
  /// </summary>
  ~BioManager() {
    Dispose();
  }

  public bool GetAcquireDuressFinger() {
    bool ret = maci_dotnet_nativePINVOKE.BioManager_GetAcquireDuressFinger(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAcquisitionQualityThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.BioManager_GetAcquisitionQualityThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BiometricCoder GetBiometricCoder() {
    // The int returned by native code is cast straight to the enum, so a value outside its defined
    // members passes through unchecked.
    BiometricCoder ret = (BiometricCoder)maci_dotnet_nativePINVOKE.BioManager_GetBiometricCoder(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioPresenceDetectionMode() {
    uint ret = maci_dotnet_nativePINVOKE.BioManager_GetBioPresenceDetectionMode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(BioManager obj) {
    // A null wrapper maps to a zero handle, which lets callers pass null where a native pointer is
    // expected.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ExportFingerprintQuality GetExportFingerprintQuality() {
    ExportFingerprintQuality ret = (ExportFingerprintQuality)maci_dotnet_nativePINVOKE.BioManager_GetExportFingerprintQuality(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FFDSecurityLevel GetFFDSecurityLevel() {
    FFDSecurityLevel ret = (FFDSecurityLevel)maci_dotnet_nativePINVOKE.BioManager_GetFFDSecurityLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FingerprintLatentDetection GetFingerprintLatentDetection() {
    FingerprintLatentDetection ret = (FingerprintLatentDetection)maci_dotnet_nativePINVOKE.BioManager_GetFingerprintLatentDetection(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FVPSecurityLevel GetFVPSecurityLevel() {
    FVPSecurityLevel ret = (FVPSecurityLevel)maci_dotnet_nativePINVOKE.BioManager_GetFVPSecurityLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AdvancedSecurityLevelsCompatibility GetSecurityLevelCompatibility() {
    AdvancedSecurityLevelsCompatibility ret = (AdvancedSecurityLevelsCompatibility)maci_dotnet_nativePINVOKE.BioManager_GetSecurityLevelCompatibility(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The database and threshold go through unchanged, and return_matching_score crosses as int. The
  /// result is owned by the returned IdentificationResult.
  /// </summary>
  public IdentificationResult Identify(uint database_id, DatabaseFormat db_format, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout) {
    IdentificationResult ret = new IdentificationResult(maci_dotnet_nativePINVOKE.BioManager_Identify(swigCPtr, database_id, DatabaseFormat.getCPtr(db_format), matching_threshold, (int)return_matching_score, timeout), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAcquireDuressFinger(bool acquire_duress_finger) {
    maci_dotnet_nativePINVOKE.BioManager_SetAcquireDuressFinger(swigCPtr, acquire_duress_finger);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAcquisitionQualityThreshold(uint acquisition_quality_threshold) {
    maci_dotnet_nativePINVOKE.BioManager_SetAcquisitionQualityThreshold(swigCPtr, acquisition_quality_threshold);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBiometricCoder(BiometricCoder biometric_coder) {
    maci_dotnet_nativePINVOKE.BioManager_SetBiometricCoder(swigCPtr, (int)biometric_coder);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioPresenceDetectionMode(uint bio_presence_detection_mode) {
    maci_dotnet_nativePINVOKE.BioManager_SetBioPresenceDetectionMode(swigCPtr, bio_presence_detection_mode);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEnrollmentCallback(EnrollmentEvent action) {
    // Wraps the delegate in an EnrollmentEventHandler and stores it before registering it.
    // Replacing the field drops the reference to any earlier handler.
    enrollment_listener = new EnrollmentEventHandler(action);
    SetEnrollmentListener(enrollment_listener);
  }

  public void SetEnrollmentEventHandler(IEnrollmentEventHandler callback) {
    enrollment_listener = callback;
    SetEnrollmentListener(enrollment_listener);
  }

  /// <summary>
  /// Registers cb_ptr without storing it, so the caller has to keep it referenced for as long as it
  /// stays registered. A null cb_ptr registers a zero pointer.
  /// </summary>
  public void SetEnrollmentListener(IEnrollmentEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetEnrollmentListener(swigCPtr, IEnrollmentEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetExportFingerprintQuality(ExportFingerprintQuality export_fingerprint_quality) {
    maci_dotnet_nativePINVOKE.BioManager_SetExportFingerprintQuality(swigCPtr, (int)export_fingerprint_quality);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFFDSecurityLevel(FFDSecurityLevel security_level) {
    maci_dotnet_nativePINVOKE.BioManager_SetFFDSecurityLevel(swigCPtr, (int)security_level);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFingerCallback(FingerEvent action) {
    // Same store-then-register order as SetEnrollmentCallback, for finger events.
    finger_listener = new FingerEventHandler(action);
    SetFingerListener(finger_listener);
  }

  public void SetFingerEventHandler(IFingerEventHandler callback) {
    finger_listener = callback;
    SetFingerListener(finger_listener);
  }

  /// <summary>
  /// Like SetEnrollmentListener, this neither stores nor keeps alive the handler.
  /// </summary>
  public void SetFingerListener(IFingerEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetFingerListener(swigCPtr, IFingerEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFingerprintLatentDetection(FingerprintLatentDetection fingerprint_latent_detection) {
    maci_dotnet_nativePINVOKE.BioManager_SetFingerprintLatentDetection(swigCPtr, (int)fingerprint_latent_detection);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFVPSecurityLevel(FVPSecurityLevel security_level) {
    maci_dotnet_nativePINVOKE.BioManager_SetFVPSecurityLevel(swigCPtr, (int)security_level);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetImageCallback(ImageEvent action) {
    // Stores the wrapped image delegate before registering it, so it stays reachable.
    image_listener = new ImageEventHandler(action);
    SetImageListener(image_listener);
  }

  public void SetImageEventHandler(IImageEventHandler callback) {
    image_listener = callback;
    SetImageListener(image_listener);
  }

  public void SetImageListener(IImageEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetImageListener(swigCPtr, IImageEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQualityCallback(QualityEvent action) {
    // Stores the wrapped quality delegate before registering it, so it stays reachable.
    quality_listener = new QualityEventHandler(action);
    SetQualityListener(quality_listener);
  }

  public void SetQualityEventHandler(IQualityEventHandler callback) {
    quality_listener = callback;
    SetQualityListener(quality_listener);
  }

  public void SetQualityListener(IQualityEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetQualityListener(swigCPtr, IQualityEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSecurityLevelCompatibility(AdvancedSecurityLevelsCompatibility advanced_security_level_compatibility) {
    maci_dotnet_nativePINVOKE.BioManager_SetSecurityLevelCompatibility(swigCPtr, (int)advanced_security_level_compatibility);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public VerificationResult Verify(Record record, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout) {
    // Checks the live capture against the given record using the threshold. A null record reaches
    // native code as a zero pointer, and the VerificationResult owns the native result.
    VerificationResult ret = new VerificationResult(maci_dotnet_nativePINVOKE.BioManager_Verify(swigCPtr, Record.getCPtr(record), matching_threshold, (int)return_matching_score, timeout), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
