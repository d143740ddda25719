/*
 * Wraps a native database format description: a list of DatabaseField entries plus numeric
 * settings for record-id size and for bio-data type and count bounds. Every call forwards through
 * one native handle and rethrows any error the native side recorded for that call. Fields are
 * added as wrappers and read back by position or by name, each read yielding a new DatabaseField
 * wrapper that owns the native object it points to. Lifetime follows an ownership flag: Dispose or
 * the finalizer deletes the native object only if this instance owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Only IDatabaseFormat is exposed to COM clients; no class interface is generated.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IDatabaseFormat))]
[ComVisibleAttribute(true)]
[GuidAttribute("42501686-9211-4E6B-B029-79564DE3EA57")]
[ProgId("MACI.DatabaseFormat")]
public class DatabaseFormat : IDatabaseFormat, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set for instances built by the public constructor; decides whether Dispose deletes the native
  /// object.
  /// </summary>
  protected bool swigCMemOwn;

  internal DatabaseFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Allocates and owns a new native format; a construction error recorded natively surfaces as an
  /// exception here.
  /// </summary>
  public DatabaseFormat() : this(maci_dotnet_nativePINVOKE.new_DatabaseFormat(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddField(Ralsalio.ValsaRen.Maci.DatabaseField field) {
    // A null field becomes a zero pointer through getCPtr and is passed to native code as such.
    maci_dotnet_nativePINVOKE.DatabaseFormat_AddField(swigCPtr, Ralsalio.ValsaRen.Maci.DatabaseField.getCPtr(field));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~DatabaseFormat() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls are harmless: ownership is cleared before the delete and the handle zeroed after,
  /// so a later call or the finalizer skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_DatabaseFormat(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Ralsalio.ValsaRen.Maci.DatabaseField get_field_by_name(string field_name) {
    // The result is wrapped as owner, so disposing the returned field deletes the native object it
    // refers to; a zero pointer is wrapped as is rather than turned into null.
    Ralsalio.ValsaRen.Maci.DatabaseField ret = new Ralsalio.ValsaRen.Maci.DatabaseField(maci_dotnet_nativePINVOKE.DatabaseFormat_get_field_by_name(swigCPtr, field_name), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioDataMaxCount() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseFormat_GetBioDataMaxCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioDataMinCount() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseFormat_GetBioDataMinCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioDataType() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseFormat_GetBioDataType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(DatabaseFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public Ralsalio.ValsaRen.Maci.DatabaseField GetField(uint index) {
    // Same ownership as get_field_by_name. The index is unsigned, so a negative value cannot be
    // passed, and this wrapper does no range check.
    Ralsalio.ValsaRen.Maci.DatabaseField ret = new Ralsalio.ValsaRen.Maci.DatabaseField(maci_dotnet_nativePINVOKE.DatabaseFormat_GetField(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFieldsCount() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseFormat_GetFieldsCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetRecordIdMaxSize() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseFormat_GetRecordIdMaxSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveField(uint index) {
    // Like GetField, takes an unsigned position with no range check in this wrapper.
    maci_dotnet_nativePINVOKE.DatabaseFormat_RemoveField(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioDataMaxCount(uint max) {
    // Minimum and maximum are set independently; nothing here checks that the minimum stays at or
    // below the maximum.
    maci_dotnet_nativePINVOKE.DatabaseFormat_SetBioDataMaxCount(swigCPtr, max);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioDataMinCount(uint min) {
    maci_dotnet_nativePINVOKE.DatabaseFormat_SetBioDataMinCount(swigCPtr, min);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioDataType(uint type) {
    maci_dotnet_nativePINVOKE.DatabaseFormat_SetBioDataType(swigCPtr, type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRecordIdMaxSize(uint max) {
    maci_dotnet_nativePINVOKE.DatabaseFormat_SetRecordIdMaxSize(swigCPtr, max);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
