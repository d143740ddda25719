/*
 * Wraps a native event-configuration object in a COM-visible managed class that exposes one getter
 * and one setter for each setting. Each accessor passes the stored native handle to a matching
 * call on maci_dotnet_nativePINVOKE. It then checks SWIGPendingException and rethrows any
 * exception the native call queued, so failures surface on the calling thread. The public
 * constructors create and own a new native object, while the internal constructor wraps a pointer
 * obtained elsewhere with whatever ownership the caller passes. Dispose or the finalizer releases
 * an owned native object once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//----------------------------------------------------------------------
//    CLASS ConfigurationEvent
//
/// <summary>
///   Describes the configuration of an event of a biometric device.
/// </summary>
//
//----------------------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IConfigurationEvent))]
    [ProgId("MACI.ConfigurationEvent")]
    [Guid("DD1B2F42-531A-42D0-9080-3D31363A83B0")]
    [ComVisible(true)]
    public class ConfigurationEvent : IConfigurationEvent, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a P/Invoke call that receives it is still running, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. When it is false, Dispose only forgets
  /// the handle and leaves the object to whoever owns it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without checking it. The code in this assembly that calls
  /// this constructor decides ownership through cMemoryOwn.
  /// </summary>
  internal ConfigurationEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public  ConfigurationEvent() : this(maci_dotnet_nativePINVOKE.new_ConfigurationEvent__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// The LogAction value is passed as its underlying int, and the other arguments are handed over
  /// unchanged; the new native object is owned by this wrapper.
  /// </summary>
  public  ConfigurationEvent(LogAction value, bool enable, bool send_to_controller, string clock_n_data_id, bool trigger_TTL0, bool trigger_TTL1, bool trigger_TTL2) : this(maci_dotnet_nativePINVOKE.new_ConfigurationEvent__SWIG_1((int)value, enable, send_to_controller, clock_n_data_id, trigger_TTL0, trigger_TTL1, trigger_TTL2), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never held an object. For example,
      // a second Dispose finds IntPtr.Zero, deletes nothing and goes straight to SuppressFinalize.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so that no later pass through Dispose can delete the
          // same native object twice.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConfigurationEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was released, so after an explicit Dispose the finalizer will
      // not call Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  ~ConfigurationEvent() {
    Dispose();
  }

  public string GetClockNDataId() {
    string ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetClockNDataId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(ConfigurationEvent obj) {
    // A null wrapper maps to a zero handle, so a caller can pass null through to native code as a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public bool GetEnable() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetEnable(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogAction GetEventId() {
    // The cast from int does not check the value. A number with no matching LogAction member still
    // comes back as an undefined LogAction instead of failing.
    LogAction ret = (LogAction)maci_dotnet_nativePINVOKE.ConfigurationEvent_GetEventId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetSendToController() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetSendToController(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL0() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL0(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL1() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL1(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL2() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL2(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClockNDataId(string value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetClockNDataId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEnable(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetEnable(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEventId(LogAction value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetEventId(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSendToController(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetSendToController(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL0(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL0(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL1(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL1(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL2(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL2(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
