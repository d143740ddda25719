/*
 * Steps through the records of a RecordSet; instances come only from RecordSet.Iterator, since the
 * constructor is internal. Callers loop while HasNext returns true and call Next once per step,
 * each step going to maci_dotnet_nativePINVOKE with pending native exceptions rethrown. Each
 * Record from Next is an owning wrapper the caller should dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("018EB6E9-1A64-4455-B73D-89E20888752F")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IRecordSetIterator))]
[ComVisible(true)]
[ProgId("MACI.RecordSetIterator")]
public class RecordSetIterator : IRecordSetIterator, global::System.IDisposable {
  /// <summary>
  /// Native pointer to the iterator state; zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RecordSetIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Deletes the native iterator only when owned, which is the case for those made by
  /// RecordSet.Iterator.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_RecordSetIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  ~RecordSetIterator() {
    Dispose();
  }

  internal static HandleRef getCPtr(RecordSetIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.RecordSetIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning Record wrapper; check HasNext first.
  /// </summary>
  public Record Next() {
    Record ret = new Record(maci_dotnet_nativePINVOKE.RecordSetIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
