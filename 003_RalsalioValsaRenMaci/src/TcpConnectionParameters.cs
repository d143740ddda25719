/*
 * Wraps native TCP connection settings, an IP address string and a 16-bit port, and exposes them
 * to COM as ITcpConnectionParameters. Each accessor passes the stored pointer to one native call
 * and rethrows any error the native side recorded. As in the serial class, ownership and the
 * upcast pointer live in the ConnectionParameters base.
 */
using System.Runtime.InteropServices;namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComDefaultInterface(typeof(ITcpConnectionParameters))]
[global::System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("70D8D480-390E-4CDA-B32A-F63ACC4FB0A2")]
    [System.Runtime.InteropServices.ProgId("MACI.TcpConnectionParameters")]
public class TcpConnectionParameters : ConnectionParameters, ITcpConnectionParameters {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer together with cMemoryOwn, so Dispose below checks the
  /// inherited ownership flag.
  /// </summary>
  internal TcpConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.TcpConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TcpConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_TcpConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The address is passed as a string and is not parsed here. The port is a ushort, so it ranges
  /// from 0 to 65535.
  /// </summary>
  public TcpConnectionParameters(string ip_address, ushort port) : this(maci_dotnet_nativePINVOKE.new_TcpConnectionParameters__SWIG_1(ip_address, port), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clears the ownership flag before the delete, so a repeated call, for example from the
  /// finalizer, skips it. It then releases the base part through base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_TcpConnectionParameters(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    ~TcpConnectionParameters() {
    Dispose();
  }

  internal new static HandleRef getCPtr(TcpConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Any error recorded while the address string is fetched is rethrown before the value is
  /// returned.
  /// </summary>
  public string GetIpAddress() {
    string ret = maci_dotnet_nativePINVOKE.TcpConnectionParameters_GetIpAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetPort() {
    ushort ret = maci_dotnet_nativePINVOKE.TcpConnectionParameters_GetPort(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIpAddress(string ip_address) {
    maci_dotnet_nativePINVOKE.TcpConnectionParameters_SetIpAddress(swigCPtr, ip_address);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values above 65535 cannot be passed, because the parameter is a ushort.
  /// </summary>
  public void SetPortNumber(ushort port) {
    maci_dotnet_nativePINVOKE.TcpConnectionParameters_SetPortNumber(swigCPtr, port);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
