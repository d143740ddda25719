/*
 * Wraps a native USB script key holding a byte sequence, as a COM-visible object. The key is read
 * and written as a ByteVector, or as a byte array through the COM interface, and each call
 * rethrows any pending native exception. Disposal frees the native object once, and only when this
 * wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComDefaultInterface(typeof(IUsbScriptKey))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Guid("F469972F-6941-4E07-835E-13C2C781C418")]
[ProgId("MACI.UsbScriptKey")]
public class UsbScriptKey : IUsbScriptKey, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UsbScriptKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public UsbScriptKey() : this(maci_dotnet_nativePINVOKE.new_UsbScriptKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null key reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public UsbScriptKey(ByteVector key) : this(maci_dotnet_nativePINVOKE.new_UsbScriptKey__SWIG_1(ByteVector.getCPtr(key)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UsbScriptKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~UsbScriptKey() {
    Dispose();
  }

  internal static HandleRef getCPtr(UsbScriptKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ByteVector GetKey() {
    // Each call returns a new owning wrapper over the native result.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UsbScriptKey_GetKey(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  byte[] IUsbScriptKey.GetKey() {
    // COM callers receive a byte array copied from the vector by VectorTools.ToArray.
    return VectorTools.ToArray(GetKey());
  }

  void IUsbScriptKey.SetKey(byte[] key) {
    // Wraps the byte array in a ByteVector and passes it through the public SetKey.
    SetKey(new ByteVector(key));
  }

  public void SetKey(ByteVector key) {
    maci_dotnet_nativePINVOKE.UsbScriptKey_SetKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
