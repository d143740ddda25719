/*
 * Holds a native key/value string pair for .NET and COM callers through IParameter. Every accessor
 * passes swigCPtr to maci_dotnet_nativePINVOKE and rethrows any pending native exception. The
 * static DateTimeId string is read from the native side on each access and never cached. Only an
 * instance with swigCMemOwn set deletes the native pair, once, in Dispose or the finalizer.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// The automatic class interface is switched off, so COM clients see only IParameter.
/// </summary>
[ComVisibleAttribute(true)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
[ProgIdAttribute("MACI.Parameter")]
[GuidAttribute("5E01747A-8196-4F86-A371-C05F6D78980C")]
[ComDefaultInterface(typeof(IParameter))]
public class Parameter : IParameter, System.IDisposable {
  internal Parameter(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public Parameter() : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Key-only form; the value is whatever the native constructor leaves in place.
  /// </summary>
  public Parameter(string key) : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_1(key), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Parameter(string key, string value) : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_2(key, value), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetKey() {
    string ret = maci_dotnet_nativePINVOKE.Parameter_GetKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValue() {
    string ret = maci_dotnet_nativePINVOKE.Parameter_GetValue(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKey(string key) {
    maci_dotnet_nativePINVOKE.Parameter_SetKey(swigCPtr, key);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetParameter(string key, string value) {
    maci_dotnet_nativePINVOKE.Parameter_SetParameter(swigCPtr, key, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValue(string value) {
    maci_dotnet_nativePINVOKE.Parameter_SetValue(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and not tied to any instance, so it can be read without creating a Parameter. Each read
  /// makes a native call and checks for a pending exception.
  /// </summary>
  public static string DateTimeId {
    get {
      string ret = maci_dotnet_nativePINVOKE.Parameter_DateTimeId_get();
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Parameter obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Parameter() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locked so a native delete can happen only once. Ownership is cleared first, the handle is
    // then zeroed whether or not it was owned, and the finalizer is suppressed.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_Parameter(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Dispose clears swigCMemOwn before the native delete and sets swigCPtr to a zero handle
  /// afterwards.
  /// </summary>
  protected bool swigCMemOwn;
  private System.Runtime.InteropServices.HandleRef swigCPtr;
}

}
