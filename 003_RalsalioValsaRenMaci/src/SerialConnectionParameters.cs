/*
 * Wraps native serial-port connection settings (port identifier, baud rate, parity, stop bits and
 * character size) and exposes them to COM as ISerialConnectionParameters. The constructors create
 * and own a native object in one of three ways: with defaults, with only a port, or with every
 * setting. Each getter and setter passes the stored pointer to one native call and rethrows any
 * error the native side recorded. The ConnectionParameters base holds the upcast pointer and the
 * ownership flag that Dispose checks.
 */
using System.Runtime.InteropServices;namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComDefaultInterface(typeof(ISerialConnectionParameters))]
[global::System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7AAFC7B7-378F-4E77-AA72-E3E3CF15C924")]
    [System.Runtime.InteropServices.ProgId("MACI.SerialConnectionParameters")]
public class SerialConnectionParameters : ConnectionParameters, ISerialConnectionParameters {
  /// <summary>
  /// Pointer to the serial view of the native object. The base keeps the upcast form of this
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Unlike CustomTimeZoneSettings, this class passes cMemoryOwn on to the base and keeps no flag
  /// of its own. Dispose reads the inherited swigCMemOwn instead.
  /// </summary>
  internal SerialConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.SerialConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SerialConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialConnectionParameters(string port) : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_1(port), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum arguments are passed as their underlying ints and character_size is passed as given.
  /// Nothing here checks their range.
  /// </summary>
  public SerialConnectionParameters(string port, SerialPortBaudRate baud_rate, SerialPortParity parity, SerialPortStopBits stop_bits, uint character_size) : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_2(port, (int)baud_rate, (int)parity, (int)stop_bits, character_size), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes the native object only if the inherited ownership flag is set, and clears the flag
  /// first so repeated calls delete only once. It then zeroes this pointer, suppresses finalization
  /// and calls base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_SerialConnectionParameters(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    ~SerialConnectionParameters() {
    Dispose();
  }

  public SerialPortBaudRate GetBaudRate() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetBaudRate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // The cast does not validate, so an int that matches no SerialPortBaudRate member is returned
    // as it is.
    return (SerialPortBaudRate)ret;
  }

  public uint GetCharacterSize() {
    uint ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetCharacterSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a zero handle for null. The new modifier hides the inherited static of the same name.
  /// </summary>
  internal new static HandleRef getCPtr(SerialConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public SerialPortParity GetParity() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetParity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SerialPortParity)ret;
  }

  public string GetPort() {
    string ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetPort(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SerialPortStopBits GetStopBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetStopBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SerialPortStopBits)ret;
  }

  public void SetBaudRate(SerialPortBaudRate baud_rate) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetBaudRate(swigCPtr, (int)baud_rate);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The character size is an unsigned count passed unchanged, and nothing here checks its range.
  /// </summary>
  public void SetCharacterSize(uint character_size) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetCharacterSize(swigCPtr, character_size);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parity is sent as its underlying int, with no check that it names a defined SerialPortParity
  /// member.
  /// </summary>
  public void SetParity(SerialPortParity parity) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetParity(swigCPtr, (int)parity);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPortIdentifier(string port) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetPortIdentifier(swigCPtr, port);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStopBits(SerialPortStopBits stop_bits) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetStopBits(swigCPtr, (int)stop_bits);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
