/*
 * Wraps a native dynamic message object in a COM-visible .NET class. It forwards getters and
 * setters for record id, message type, filename, text and time range to native functions by
 * handle. After each native call, any pending native exception is retrieved and thrown in managed
 * code. Text can be set either as a string or as bytes through a ByteVector. A byte array is first
 * copied into a new ByteVector and then sent through the same byte overload. The wrapper deletes
 * the native object on Dispose or finalization only when it owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{

  [ComVisible(true)]
  [Guid("537589CD-790E-4CE4-9C12-14B164D7319D")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterfaceAttribute(typeof(IDynamicMessage))]
  [ProgId("MACI.DynamicMessage")]
	public class DynamicMessage : IDynamicMessage, IDisposable   {
    /// <summary>
    /// Native object handle. HandleRef keeps this wrapper alive during each P/Invoke call.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag, cleared before deletion so the native object is deleted at most once.
    /// </summary>
    protected bool swigCMemOwn;

    internal DynamicMessage(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public DynamicMessage() : this(maci_dotnet_nativePINVOKE.new_DynamicMessage__SWIG_0(), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates a native message already filled with a record id and type. The enum crosses to
    /// native code as an int.
    /// </summary>
    public DynamicMessage(string record_id, DynamicMessageType dynamic_message_type) : this(maci_dotnet_nativePINVOKE.new_DynamicMessage__SWIG_1(record_id, (int)dynamic_message_type), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Virtual so that subclasses can release their own native state and then chain here. Zeroing
    /// the handle makes later native calls receive IntPtr.Zero.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_DynamicMessage(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    ~DynamicMessage()
    {
      Dispose();
    }

    internal static HandleRef getCPtr(DynamicMessage obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public DynamicMessageType GetDynamicMessageType() {
      int ret = maci_dotnet_nativePINVOKE.DynamicMessage_GetDynamicMessageType(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return (DynamicMessageType)ret;
    }

    public string GetFilename() {
      string ret = maci_dotnet_nativePINVOKE.DynamicMessage_GetFilename(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetMessage() {
      string ret = maci_dotnet_nativePINVOKE.DynamicMessage_GetMessage(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetRecordId() {
      string ret = maci_dotnet_nativePINVOKE.DynamicMessage_GetRecordId(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TimeRange GetTimeRange() {
      // Wraps the returned native time range with ownership true, so the caller's TimeRange frees
      // it when disposed.
      TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.DynamicMessage_GetTimeRange(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDynamicMessageType(DynamicMessageType dynamic_message_type) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetDynamicMessageType(swigCPtr, (int)dynamic_message_type);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetFilename(string filename) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetFilename(swigCPtr, filename);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetMessage(string text_message) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetMessage__SWIG_0(swigCPtr, text_message);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Byte form of the message, passed by ByteVector handle. A null vector becomes a zero handle.
    /// </summary>
    public void SetMessage(ByteVector text_message) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetMessage__SWIG_1(swigCPtr, ByteVector.getCPtr(text_message));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
  
    /// <summary>
    /// Copies the byte array into a new ByteVector through its ICollection constructor, then calls
    /// the ByteVector overload above.
    /// </summary>
    public void SetMessageEx(byte[] text_message) {
      SetMessage(new ByteVector((ICollection)text_message));
    }

    public void SetRecordId(string record_id) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetRecordId(swigCPtr, record_id);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the time range by handle. The TimeRange wrapper keeps its own ownership of the object
    /// passed in.
    /// </summary>
    public void SetTimeRange(TimeRange time_range) {
      maci_dotnet_nativePINVOKE.DynamicMessage_SetTimeRange(swigCPtr, TimeRange.getCPtr(time_range));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
