/*
 * Wraps a native set of Record objects keyed by record identifier, exposed to .NET and to COM
 * through IRecordSet. Records go in through Add and are looked up, tested and removed by their
 * identifier string; Iterator hands out a RecordSetIterator for walking the whole set. Each call
 * forwards the handle to maci_dotnet_nativePINVOKE and rethrows any pending native exception.
 * Returned Record, StatusSet and iterator wrappers are created as owners and should be disposed by
 * the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("9E1CEF64-95B8-4483-A6D8-182E9108DF07")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IRecordSet))]
[ComVisible(true)]
[ProgId("MACI.RecordSet")]
public class RecordSet : IRecordSet, global::System.IDisposable {
  /// <summary>
  /// Native pointer to the set; zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native set; cleared before the delete call.
  /// </summary>
  protected bool swigCMemOwn;

  internal RecordSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public RecordSet() : this(maci_dotnet_nativePINVOKE.new_RecordSet__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owning native set from another one; a null argument is sent as a zero handle.
  /// </summary>
  public RecordSet(RecordSet other_record_set) : this(maci_dotnet_nativePINVOKE.new_RecordSet__SWIG_1(RecordSet.getCPtr(other_record_set)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Record rec) {
    maci_dotnet_nativePINVOKE.RecordSet_Add(swigCPtr, Record.getCPtr(rec));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// max_num_records is passed to the native check together with the format; results come back as
  /// an owning StatusSet.
  /// </summary>
  public StatusSet Check(DatabaseFormat format, uint max_num_records) {
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.RecordSet_Check(swigCPtr, DatabaseFormat.getCPtr(format), max_num_records), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.RecordSet_Clear(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(string recordId) {
    bool ret = maci_dotnet_nativePINVOKE.RecordSet_Contains(swigCPtr, recordId);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A method, not a property, returning the count as uint.
  /// </summary>
  public uint Count() {
    uint ret = maci_dotnet_nativePINVOKE.RecordSet_Count(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_RecordSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  ~RecordSet() {
    Dispose();
  }

  internal static HandleRef getCPtr(RecordSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The returned Record wrapper owns its native object, so disposing it does not touch the entry
  /// held in the set.
  /// </summary>
  public Record GetRecord(string recordId) {
    Record ret = new Record(maci_dotnet_nativePINVOKE.RecordSet_GetRecord(swigCPtr, recordId), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The iterator is the only way to list all records; it owns its native state and should be
  /// disposed after use.
  /// </summary>
  public RecordSetIterator Iterator() {
    RecordSetIterator ret = new RecordSetIterator(maci_dotnet_nativePINVOKE.RecordSet_Iterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool result reports the native outcome, presumably false when no record has that
  /// identifier.
  /// </summary>
  public bool Remove(string recordId) {
    bool ret = maci_dotnet_nativePINVOKE.RecordSet_Remove(swigCPtr, recordId);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
