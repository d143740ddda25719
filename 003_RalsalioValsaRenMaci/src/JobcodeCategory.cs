/*
 * Wraps a native job-code category holding an id, a title and a list of unsigned codes, as a
 * COM-visible object. Each getter and setter forwards to a native accessor and rethrows any
 * pending native exception. The COM interface sees the codes as a uint array, converted to and
 * from UnsignedIntVector. Disposal frees the native object once, and only when this wrapper owns
 * it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComDefaultInterface(typeof(IJobcodeCategory))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Guid("47012751-D4C0-4500-B242-E1AA6198BC3A")]
[ProgId("MACI.JobcodeCategory")]
public class JobcodeCategory : IJobcodeCategory, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal JobcodeCategory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates an empty native category. The overload below sets all three fields at once.
  /// </summary>
  public JobcodeCategory() : this(maci_dotnet_nativePINVOKE.new_JobcodeCategory__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null codes vector is passed to native code as a zero pointer.
  /// </summary>
  public JobcodeCategory(uint id, string title, UnsignedIntVector codes) : this(maci_dotnet_nativePINVOKE.new_JobcodeCategory__SWIG_1(id, title, UnsignedIntVector.getCPtr(codes)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_JobcodeCategory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~JobcodeCategory() {
    Dispose();
  }

  public UnsignedIntVector GetCodes() {
    // The returned vector is wrapped with ownership true, so each call yields a separate wrapper
    // that frees its own native memory.
    UnsignedIntVector ret = new UnsignedIntVector(maci_dotnet_nativePINVOKE.JobcodeCategory_GetCodes(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(JobcodeCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public uint GetId() {
    uint ret = maci_dotnet_nativePINVOKE.JobcodeCategory_GetId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetTitle() {
    string ret = maci_dotnet_nativePINVOKE.JobcodeCategory_GetTitle(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  uint[] IJobcodeCategory.GetCodes() {
    // Converts the owned vector into a plain uint array for COM callers.
    return VectorTools.ToArray(GetCodes());
  }

  void IJobcodeCategory.SetCodes(uint[] value) {
    // Builds an UnsignedIntVector from the array and passes it through the public SetCodes.
    SetCodes(new UnsignedIntVector(value));
  }

  public void SetCodes(UnsignedIntVector value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetCodes(swigCPtr, UnsignedIntVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetId(uint value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTitle(string value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetTitle(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
