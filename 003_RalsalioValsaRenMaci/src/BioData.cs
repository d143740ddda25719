/*
 * Wraps a native biometric record, reached through swigCPtr, so .NET and COM callers can build it
 * from a byte payload plus type, format, identifier, quality and security-compatibility values,
 * then read those back or replace them. Each public member forwards the stored handle to a
 * maci_dotnet_nativePINVOKE entry point. Afterwards most members check SWIGPendingException, so an
 * error recorded during the call is thrown as a managed exception. Enums cross the boundary as
 * int. COM clients go through the explicit IBioData members, which convert between byte[] and
 * ByteVector before calling the public overloads. Dispose or the finalizer frees the native object
 * once, and only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// ClassInterfaceType.None with ComDefaultInterface means COM clients see only the IBioData
/// members, not the public ByteVector overloads.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IBioData))]
[ComVisible(true)]
[Guid("3AB85750-2CB6-438A-8AFC-2C05CF2D008A")]
[ProgId("MACI.BioData")]
public class BioData : IBioData, IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable while a
  /// native call that uses it runs; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object; when false, the memory belongs elsewhere and
  /// is left alone.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose later frees it.
  /// </summary>
  internal BioData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Each public constructor creates a new native object and marks it owned. The overloads add
  /// identifier, quality and security compatibility, one at a time.
  /// </summary>
  public BioData() : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// data is passed by its native handle through ByteVector.getCPtr, so a null ByteVector reaches
  /// the native constructor as a zero pointer.
  /// </summary>
  public BioData(ByteVector data, BioDataType type, BioDataFormat format) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_1(ByteVector.getCPtr(data), (int)type, (int)format), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_2(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_3(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_4(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality, (int)securityLevelsCompatibility), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lock stops two concurrent calls, such as Dispose and the finalizer, from both deleting.
  /// Clearing swigCMemOwn before the delete, and zeroing the handle after it, turn any later call
  /// into a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so a disposed wrapper is never queued for
      // finalization again.
      GC.SuppressFinalize(this);
    }
  }

  ~BioData() {
    Dispose();
  }

  public BioDataType GetBioDataType() {
    int ret = maci_dotnet_nativePINVOKE.BioData_GetBioDataType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // The int is cast without a range check, so an unknown native value becomes an unnamed
    // BioDataType value rather than an error.
    return (BioDataType)ret;
  }

  internal static HandleRef getCPtr(BioData obj) {
    // A null wrapper maps to a zero handle instead of throwing, so callers can pass null straight
    // to native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ByteVector GetData() {
    // The returned ByteVector is constructed as the owner of its native buffer, so the caller is
    // responsible for disposing it.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.BioData_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BioDataDuress GetDuress() {
    int ret = maci_dotnet_nativePINVOKE.BioData_GetDuress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BioDataDuress)ret;
  }

  public BioDataFormat GetFormat() {
    int ret = maci_dotnet_nativePINVOKE.BioData_GetFormat(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BioDataFormat)ret;
  }

  public BioDataIdentifier GetIdentifier() {
    int ret = maci_dotnet_nativePINVOKE.BioData_GetIdentifier(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BioDataIdentifier)ret;
  }

  public uint GetQuality() {
    uint ret = maci_dotnet_nativePINVOKE.BioData_GetQuality(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AdvancedSecurityLevelsCompatibility GetSecurityLevelsCompatibility() {
    int ret = maci_dotnet_nativePINVOKE.BioData_GetSecurityLevelsCompatibility(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AdvancedSecurityLevelsCompatibility)ret;
  }

  /// <summary>
  /// COM view of the payload: it copies the native vector into a managed byte[] through
  /// VectorTools.ToArray.
  /// </summary>
  byte[] Ralsalio.ValsaRen.Maci.IBioData.GetData() { byte[] ret = VectorTools.ToArray(GetData());; return ret; }
  /// <summary>
  /// The explicit COM setters wrap the managed array in a new ByteVector, then call the public
  /// SetBioData overload that takes the same extra arguments.
  /// </summary>
  void Ralsalio.ValsaRen.Maci.IBioData.SetBioData(byte[] data, BioDataType type, BioDataFormat format) { ByteVector swig_data = new ByteVector(data);;  this.SetBioData(swig_data, type, format); }
  void Ralsalio.ValsaRen.Maci.IBioData.SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier) { ByteVector swig_data = new ByteVector(data);;  this.SetBioData(swig_data, type, format, identifier); }
  void Ralsalio.ValsaRen.Maci.IBioData.SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality) { ByteVector swig_data = new ByteVector(data);;  this.SetBioData(swig_data, type, format, identifier, quality); }
  void Ralsalio.ValsaRen.Maci.IBioData.SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility security_levels_compatibility) { ByteVector swig_data = new ByteVector(data);;  this.SetBioData(swig_data, type, format, identifier, quality, security_levels_compatibility); }

  /// <summary>
  /// Overwrites payload, type and format on the existing native object instead of creating a new
  /// one; the longer overloads also set identifier, quality and security compatibility.
  /// </summary>
  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_0(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_1(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_2(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_3(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality, (int)securityLevelsCompatibility);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Duress can be set only here: no constructor or SetBioData overload takes it.
  /// </summary>
  public void SetDuress(BioDataDuress value) {
    maci_dotnet_nativePINVOKE.BioData_SetDuress(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
