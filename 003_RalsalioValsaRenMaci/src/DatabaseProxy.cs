/*
 * COM-visible wrapper over a native database handle that can only be built from an existing
 * pointer through the internal constructor, since no public constructor exists. Each call passes
 * swigCPtr plus the raw handles of argument wrappers to maci_dotnet_nativePINVOKE, then rethrows
 * any pending native exception before returning. Results come back as new wrappers that own their
 * native objects, except the detailed user status, which is requested without ownership. Explicit
 * IDatabaseProxy members convert between byte arrays and ByteVector, so callers through the
 * interface exchange plain arrays.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDatabaseProxy))]
    [ComVisibleAttribute(true)]
    [GuidAttribute("E3405984-CCC8-45A2-9796-607A12CC0362")]
    [ProgIdAttribute("MACI.DatabaseProxy")]
    public class DatabaseProxy : IDatabaseProxy, IDisposable {
        /// <summary>
        /// Native pointer passed as the first argument to every call; Dispose replaces it with a
        /// zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Set by whoever created the wrapper; when false, Dispose leaves the native database
        /// alive.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Only way to build a proxy: the caller decides whether this wrapper deletes the native
        /// object on Dispose.
        /// </summary>
        internal DatabaseProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }        

        
        /// <summary>
        /// Takes the whole DynamicMessageVector by its handle; a null vector is passed as a zero
        /// handle through getCPtr.
        /// </summary>
        public void AddDynamicMessages(DynamicMessageVector set) {
            maci_dotnet_nativePINVOKE.DatabaseProxy_AddDynamicMessages(swigCPtr, DynamicMessageVector.getCPtr(set));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the results as a StatusSet that owns its native data, so the caller disposes it
        /// when done.
        /// </summary>
        public StatusSet AddUsers(RecordSet set) {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_AddUsers(swigCPtr, RecordSet.getCPtr(set)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// max_person is passed unchanged as an unsigned count; the format object is only
        /// referenced by handle, so its ownership stays with the caller.
        /// </summary>
        public void CreateDatabase(DatabaseFormat db_format, uint max_person) {
            maci_dotnet_nativePINVOKE.DatabaseProxy_CreateDatabase(swigCPtr, DatabaseFormat.getCPtr(db_format), max_person);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void DestroyDatabase() {
            maci_dotnet_nativePINVOKE.DatabaseProxy_DestroyDatabase(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Same release pattern as the other wrappers: under the lock, delete only if owned, zero
        /// the handle, and suppress finalization so the destructor does not repeat it.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DatabaseProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }  

        public void EraseDatabase() {
            maci_dotnet_nativePINVOKE.DatabaseProxy_EraseDatabase(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

      ~DatabaseProxy() {
        Dispose();
      }   

        /// <summary>
        /// Forwards the search key as a ByteVector handle; the returned Record wrapper owns
        /// whatever native record the search produced.
        /// </summary>
        public Record FindRecord(uint field_index, uint record_offset, ByteVector data) {
            Record ret = new Record(maci_dotnet_nativePINVOKE.DatabaseProxy_FindRecord(swigCPtr, field_index, record_offset, ByteVector.getCPtr(data)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Null proxies map to a zero handle, so callers of native functions need no null check of
        /// their own.
        /// </summary>
        internal static HandleRef getCPtr(DatabaseProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public uint GetDatabaseId() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetDatabaseId(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetFieldCount() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetFieldCount(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public DatabaseFormat GetFormat() {
            DatabaseFormat ret = new DatabaseFormat(maci_dotnet_nativePINVOKE.DatabaseProxy_GetFormat(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetFreeRecords() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetFreeRecords(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Capacity figures such as GetMaxRecords and GetMaxBioDataCount are read from native code
        /// on each call and not cached here.
        /// </summary>
        public uint GetMaxBioDataCount() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetMaxBioDataCount(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetMaxRecords() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetMaxRecords(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The timestamp arrives as a string in whatever format the native layer produces; it is
        /// not parsed here.
        /// </summary>
        public string GetTimestamp() {
            string ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetTimestamp(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetUsedRecords() {
            uint ret = maci_dotnet_nativePINVOKE.DatabaseProxy_GetUsedRecords(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public UsersDetailedStatus GetUsersDetailedStatus() {
            // Unlike the other object results, the status wrapper is requested with ownership set
            // to false through InstantiateConcreteUsersDetailedStatusObject.
            UsersDetailedStatus ret = maci_dotnet_nativePINVOKE.InstantiateConcreteUsersDetailedStatusObject(maci_dotnet_nativePINVOKE.DatabaseProxy_GetUsersDetailedStatus(swigCPtr), false);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// A false result is returned rather than thrown; exceptions come only from the
        /// pending-exception check.
        /// </summary>
        public bool IsValid() {
            bool ret = maci_dotnet_nativePINVOKE.DatabaseProxy_IsValid(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Explicit interface overload for array callers: wraps data in a new ByteVector and
        /// delegates to the public FindRecord.
        /// </summary>
        Record IDatabaseProxy.FindRecord(uint field_index, uint record_offset, Byte[] data) {
            return FindRecord(field_index, record_offset, new ByteVector(data));
        }

        /// <summary>
        /// Calls the ByteVector overload and converts its result to a managed array with
        /// VectorTools.ToArray for interface callers.
        /// </summary>
        Byte[] IDatabaseProxy.RetrievePublicFieldByUserId(string user_id, uint field_index) {
            return VectorTools.ToArray(RetrievePublicFieldByUserId(user_id, field_index));
        }

        /// <summary>
        /// Same conversion as the user-id variant, but the user is selected by index instead of by
        /// identifier.
        /// </summary>
        Byte[] IDatabaseProxy.RetrievePublicFieldByUserIndex(uint user_index, uint field_index) {
            return VectorTools.ToArray(RetrievePublicFieldByUserIndex(user_index, field_index));
        }

        /// <summary>
        /// Takes ids as a StringVector handle; nothing is returned, so failures surface only as the
        /// pending native exception.
        /// </summary>
        public void RemoveDynamicMessages(StringVector record_ids) {
            maci_dotnet_nativePINVOKE.DatabaseProxy_RemoveDynamicMessages(swigCPtr, StringVector.getCPtr(record_ids));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Record ids go over as one StringVector handle; the returned StatusSet owns its native
        /// data.
        /// </summary>
        public StatusSet RemoveUsers(StringVector record_ids) {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RemoveUsers(swigCPtr, StringVector.getCPtr(record_ids)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the values for field_index as a new RecordSet that owns its native data.
        /// </summary>
        public RecordSet RetrieveAllPublicFields(uint field_index) {
            RecordSet ret = new RecordSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveAllPublicFields(swigCPtr, field_index), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the messages for the given ids as a new owned DynamicMessageVector, the
        /// counterpart of AddDynamicMessages.
        /// </summary>
        public DynamicMessageVector RetrieveDynamicMessages(StringVector record_ids) {
            DynamicMessageVector ret = new DynamicMessageVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveDynamicMessages(swigCPtr, StringVector.getCPtr(record_ids)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// user_id is passed through unchecked; the returned ByteVector wrapper owns its native
        /// buffer and backs the array form of this call.
        /// </summary>
        public ByteVector RetrievePublicFieldByUserId(string user_id, uint field_index) {
            ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrievePublicFieldByUserId(swigCPtr, user_id, field_index), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public ByteVector RetrievePublicFieldByUserIndex(uint user_index, uint field_index) {
            ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrievePublicFieldByUserIndex(swigCPtr, user_index, field_index), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public StringVector RetrieveRecordIdsWithDynamicMessage() {
            StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveRecordIdsWithDynamicMessage(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The RecordSet is passed by handle, and the StatusSet result is a separate owned object.
        /// </summary>
        public StatusSet RetrieveUsers(RecordSet set) {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_RetrieveUsers(swigCPtr, RecordSet.getCPtr(set)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public StatusSet UpdatePublicFields(RecordSet set) {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_UpdatePublicFields(swigCPtr, RecordSet.getCPtr(set)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same shape as UpdatePublicFields: one RecordSet in, one owned StatusSet out, with native
        /// errors raised after the call.
        /// </summary>
        public StatusSet UpdateTerminal(RecordSet set) {
            StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.DatabaseProxy_UpdateTerminal(swigCPtr, RecordSet.getCPtr(set)), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
