/*
 * Wraps a native record that groups an identifier, a duplicate-template-detection setting, an
 * indexed list of BioData entries and named byte fields of user data, and exposes it to .NET and
 * to COM through IRecord. Every public call forwards the wrapped handle to
 * maci_dotnet_nativePINVOKE and rethrows any exception left pending by the native layer. Objects
 * returned from getters (BioData, ByteVector, StringVector, StatusSet) are created as owners of
 * their native objects, so callers should dispose them. RecordSet.GetRecord and
 * RecordSetIterator.Next produce owning Record wrappers through the internal constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("E18E199F-E009-4EE2-A5EF-65A7C77F2CB1")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IRecord))]
[ComVisible(true)]
[ProgId("MACI.Record")]
public class Record : IRecord, global::System.IDisposable {
  /// <summary>
  /// Native pointer to the record; zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Controls whether Dispose deletes the native record; cleared before the delete call.
  /// </summary>
  protected bool swigCMemOwn;

  internal Record(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Record() : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Record(string recordId) : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_1(recordId), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is passed as its int value; GetNoCheckOnTemplate turns the stored int back into the
  /// enum.
  /// </summary>
  public Record(string recordId, DuplicateTemplateDetection noCheckOnTemplate) : this(maci_dotnet_nativePINVOKE.new_Record__SWIG_2(recordId, (int)noCheckOnTemplate), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null bioData is sent as a zero handle, because BioData.getCPtr follows the same null rule as
  /// getCPtr here.
  /// </summary>
  public void AddBioData(BioData bioData) {
    maci_dotnet_nativePINVOKE.Record_AddBioData(swigCPtr, BioData.getCPtr(bioData));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Validates the record against the given DatabaseFormat and returns the results as an owning
  /// StatusSet rather than throwing for each problem found.
  /// </summary>
  public StatusSet Check(DatabaseFormat format) {
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Record_Check(swigCPtr, DatabaseFormat.getCPtr(format)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DeleteUserDataField(string name) {
    maci_dotnet_nativePINVOKE.Record_DeleteUserDataField(swigCPtr, name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Record(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  ~Record() {
    Dispose();
  }

  /// <summary>
  /// Indexes follow GetBioDataListSize, presumably 0 to size - 1; the returned BioData wrapper owns
  /// its native object.
  /// </summary>
  public BioData GetBioData(uint index) {
    BioData ret = new BioData(maci_dotnet_nativePINVOKE.Record_GetBioData(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioDataListSize() {
    uint ret = maci_dotnet_nativePINVOKE.Record_GetBioDataListSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HandleRef getCPtr(Record obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The cast does not check the value, so an int outside the defined DuplicateTemplateDetection
  /// members is returned as is.
  /// </summary>
  public DuplicateTemplateDetection GetNoCheckOnTemplate() {
    int ret = maci_dotnet_nativePINVOKE.Record_GetNoCheckOnTemplate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (DuplicateTemplateDetection)ret;
  }

  public string GetRecordId() {
    string ret = maci_dotnet_nativePINVOKE.Record_GetRecordId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native lookup result is wrapped as an owning ByteVector; the IRecord form below converts
  /// it to a byte array.
  /// </summary>
  public ByteVector GetUserDataField(string name) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Record_GetUserDataField(swigCPtr, name), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the field names as an owning StringVector; IRecord.GetUserDataNamesList turns it into
  /// a string array.
  /// </summary>
  public StringVector GetUserDataNamesList() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Record_GetUserDataNamesList(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM-facing forms: each converts between plain arrays and the native vector wrappers and
  /// delegates to the public method of the same name.
  /// </summary>
  byte[] IRecord.GetUserDataField(string name) {
    return VectorTools.ToArray(this.GetUserDataField(name));
  }

  string[] IRecord.GetUserDataNamesList() {
    return VectorTools.ToArray(this.GetUserDataNamesList());
  }

  void IRecord.SetUserDataField(string name, byte[] value) {
    this.SetUserDataField(name, new ByteVector(value));
  }

  /// <summary>
  /// Removing an entry likely shifts later indexes for GetBioData, so callers looping over indexes
  /// should account for that.
  /// </summary>
  public void RemoveBioData(uint index) {
    maci_dotnet_nativePINVOKE.Record_RemoveBioData(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetNoCheckOnTemplate(DuplicateTemplateDetection noCheck) {
    maci_dotnet_nativePINVOKE.Record_SetNoCheckOnTemplate(swigCPtr, (int)noCheck);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRecordId(string recordId) {
    maci_dotnet_nativePINVOKE.Record_SetRecordId(swigCPtr, recordId);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null value becomes a zero handle through ByteVector.getCPtr; how the native side treats that
  /// is decided there.
  /// </summary>
  public void SetUserDataField(string name, ByteVector value) {
    maci_dotnet_nativePINVOKE.Record_SetUserDataField(swigCPtr, name, ByteVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
