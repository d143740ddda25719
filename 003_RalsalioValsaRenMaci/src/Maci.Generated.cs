/*
 * Wraps native objects (a DESFire file description, a file-details record and a vector of DESFire
 * files) in COM-visible .NET classes, and defines exception types that differ from their base only
 * in the HResult they set. Each wrapper holds a HandleRef to a native pointer and a flag saying
 * whether it owns that pointer. Each member passes the handle to a static entry point on
 * maci_dotnet_nativePINVOKE, and most members then rethrow any exception the native side left
 * pending. Dispose deletes the native object only when it is owned, then zeroes the handle; the
 * finalizer calls Dispose. Elements read through the vector's indexer are non-owning wrappers,
 * while CopyTo produces owning copies.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// COM-visible wrapper for one native DESFire file object; COM clients reach it through
    /// IDesfireFile, whose data members take and return byte arrays.
    /// </summary>
    [Guid("4CEE4E1A-5154-4EB8-9964-0861CC52DD50")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDesfireFile))]
    [ComVisible(true)]
    [ProgId("MACI.DesfireFile")]
    public class DesfireFile : IDesfireFile, IDisposable {
        /// <summary>
        /// Native pointer paired with this wrapper, so the wrapper stays reachable for the length
        /// of each native call that receives it; Dispose sets it to a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper must delete the native object. It is false for views handed out
        /// by DesfireFileVector's indexer, and it is cleared before the delete so a second Dispose
        /// cannot free the object again.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Adopts an existing native pointer as is; cMemoryOwn decides whether Dispose will delete
        /// it.
        /// </summary>
        internal DesfireFile(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        public DesfireFile() : 
            this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_0(), true) {
            // The native layer records an error rather than throwing across the boundary, so this
            // check after the call turns it into a .NET exception; the same pattern follows most
            // native calls below.
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Enum arguments cross the boundary as plain ints, so each enum's numbering has to match
        /// the native side.
        /// </summary>
        public DesfireFile(uint identifier, ContactlessDesfireFileSecurity communication_settings, ContactlessDesfireAppKeyNumber read_access, ContactlessDesfireAppKeyNumber write_access, ContactlessDesfireAppKeyNumber read_write_access, ContactlessDesfireAppKeyNumber chmod_access) : 
            this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_1(identifier, (int)communication_settings, (int)read_access, (int)write_access, (int)read_write_access, (int)chmod_access), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The data vector is passed by its native handle.
        /// </summary>
        public DesfireFile(uint identifier, ContactlessDesfireFileSecurity communication_settings, ContactlessDesfireAppKeyNumber read_access, ContactlessDesfireAppKeyNumber write_access, ContactlessDesfireAppKeyNumber read_write_access, ContactlessDesfireAppKeyNumber chmod_access, ByteVector data) : 
            this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_2(identifier, (int)communication_settings, (int)read_access, (int)write_access, (int)read_write_access, (int)chmod_access, ByteVector.getCPtr(data)), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The lock serialises Dispose with other callers, and the zero-handle test makes repeated
        /// calls do nothing. GC.SuppressFinalize runs on every call, including calls on non-owning
        /// wrappers.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DesfireFile(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Releases an owned native object if Dispose was never called; it runs on the finalizer
        /// thread.
        /// </summary>
        ~DesfireFile() {
            Dispose();
        }
        
        /// <summary>
        /// The native int is cast straight to the enum, and C# does not check such casts, so a
        /// value with no named member comes back unchanged.
        /// </summary>
        public ContactlessDesfireAppKeyNumber GetAccessRights(ContactlessDesfireFileAccessRightType access_type) {
            int ret = maci_dotnet_nativePINVOKE.DesfireFile_GetAccessRights(swigCPtr, (int)access_type);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (ContactlessDesfireAppKeyNumber)ret;
        }
        
        public ContactlessDesfireFileSecurity GetCommunicationSettings() {
            int ret = maci_dotnet_nativePINVOKE.DesfireFile_GetCommunicationSettings(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (ContactlessDesfireFileSecurity)ret;
        }
        
        /// <summary>
        /// Maps a null wrapper to a zero handle, so the native side receives a null pointer instead
        /// of the call failing in .NET.
        /// </summary>
        internal static HandleRef getCPtr(DesfireFile obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Returns a new ByteVector that owns its native storage, so the caller is responsible for
        /// disposing it.
        /// </summary>
        public ByteVector GetData() {
            ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DesfireFile_GetData(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint GetIdentifier() {
            uint ret = maci_dotnet_nativePINVOKE.DesfireFile_GetIdentifier(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        // Explicit interface implementation for GetData().
        byte[] ValsaRen.Maci.IDesfireFile.GetData() {
            // COM clients get a plain byte array, built by VectorTools from the owned vector that
            // the public GetData returns.
            return VectorTools.ToArray(this.GetData());
        }
        
        // Explicit interface implementation for SetData().
        void ValsaRen.Maci.IDesfireFile.SetData(byte[] data) {
            // Wraps the incoming array in a new ByteVector before handing it to the typed SetData.
            this.SetData(new ByteVector(data));
        }
        
        /// <summary>
        /// Stores the key number for one access-right type; both enums cross the boundary as ints.
        /// </summary>
        public void SetAccessRights(ContactlessDesfireFileAccessRightType access_type, ContactlessDesfireAppKeyNumber rights) {
            maci_dotnet_nativePINVOKE.DesfireFile_SetAccessRights(swigCPtr, (int)access_type, (int)rights);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SetCommunicationSettings(ContactlessDesfireFileSecurity communication_settings) {
            maci_dotnet_nativePINVOKE.DesfireFile_SetCommunicationSettings(swigCPtr, (int)communication_settings);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Replaces the file's data with the contents of the given vector, passed by handle.
        /// </summary>
        public void SetData(ByteVector data) {
            maci_dotnet_nativePINVOKE.DesfireFile_SetData(swigCPtr, ByteVector.getCPtr(data));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Sets the file's identifier as an unsigned value, passed to the native side unchanged.
        /// </summary>
        public void SetIdentifier(uint identifier) {
            maci_dotnet_nativePINVOKE.DesfireFile_SetIdentifier(swigCPtr, identifier);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
    }
    
    /// <summary>
    /// Carries only a message; COM callers tell it apart by its HResult.
    /// </summary>
    [Guid("1032885D-D764-4790-8D1B-4125AC01D076")]
    public class CommunicationTimeoutException : CommunicationException {
        /// <summary>
        /// unchecked is required because this constant is above int.MaxValue, so it is stored as a
        /// negative int; the same holds for every HResult constant below.
        /// </summary>
        private const int E_COMMUNICATION_TIMEOUT = unchecked((int)0x80040215);
        
        public CommunicationTimeoutException(string message) : 
                base(message) {
            base.HResult = E_COMMUNICATION_TIMEOUT;
        }
    }
    
    [Guid("C6CE7028-CD78-4E97-A6A9-FC3342820257")]
    public class ConnectionFailedException : CommunicationException {
        /// <summary>
        /// This HResult is what separates this exception from the timeout exception above, since
        /// both share the same base.
        /// </summary>
        private const int E_CONNECTION = unchecked((int)0x80040216);
        
        public ConnectionFailedException(string message) : 
                base(message) {
            base.HResult = E_CONNECTION;
        }
    }
    
    /// <summary>
    /// COM-visible wrapper for a native file-details record, with the same ownership and disposal
    /// rules as DesfireFile.
    /// </summary>
    [Guid("5DE40C93-B1C8-4CE1-B734-ED1AC98AB023")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IFileDetails))]
    [ComVisible(true)]
    [ProgId("MACI.FileDetails")]
    public class FileDetails : IFileDetails, IDisposable {
        private HandleRef swigCPtr;
        
        /// <summary>
        /// Ownership flag, here private rather than protected; it plays the same role as
        /// swigCMemOwn in DesfireFile.
        /// </summary>
        private bool swigCMemOwnBase;
        
        internal FileDetails(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwnBase = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        public FileDetails() : 
            this(maci_dotnet_nativePINVOKE.new_FileDetails__SWIG_0(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// name is marshalled to the native side as a string, and type crosses as an int.
        /// </summary>
        public FileDetails(string name, FileType type) : 
            this(maci_dotnet_nativePINVOKE.new_FileDetails__SWIG_1(name, (int)type), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual void Dispose() {
            lock(this) {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (this.swigCMemOwnBase) {
                        this.swigCMemOwnBase = false;
                        maci_dotnet_nativePINVOKE.delete_FileDetails(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        ~FileDetails() {
            Dispose();
        }
        
        internal static HandleRef getCPtr(FileDetails obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Returns a new owned ByteVector, which the caller disposes.
        /// </summary>
        public ByteVector GetData() {
            ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.FileDetails_GetData(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The native value is cast to TerminalClass without any range check.
        /// </summary>
        public TerminalClass GetFileDetailsType() {
            int ret = maci_dotnet_nativePINVOKE.FileDetails_GetFileDetailsType(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (TerminalClass)ret;
        }
        
        public FileType GetFileType() {
            int ret = maci_dotnet_nativePINVOKE.FileDetails_GetFileType(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (FileType)ret;
        }

        /// <summary>
        /// The string is marshalled back from native memory into a .NET string.
        /// </summary>
        public string GetName() {
            string ret = maci_dotnet_nativePINVOKE.FileDetails_GetName(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        // Explicit interface implementation for GetData().
        byte[] ValsaRen.Maci.IFileDetails.GetData() {
            // Converts the owned vector into a byte array for COM clients.
            return VectorTools.ToArray(this.GetData());
        }
        
        // Explicit interface implementation for SetData().
        void ValsaRen.Maci.IFileDetails.SetData(byte[] value) {
            // Wraps the array in a ByteVector before calling the typed SetData.
            this.SetData(new ByteVector(value));
        }
        
        public void SetData(ByteVector value) {
            maci_dotnet_nativePINVOKE.FileDetails_SetData(swigCPtr, ByteVector.getCPtr(value));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void SetFileType(FileType value) {
            maci_dotnet_nativePINVOKE.FileDetails_SetFileType(swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetName(string value) {
            maci_dotnet_nativePINVOKE.FileDetails_SetName(swigCPtr, value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
    }
    
    /// <summary>
    /// Forwards message, ident and value to TerminalException; the only thing it adds is its
    /// HResult.
    /// </summary>
    [Guid("0BA45874-13D1-48F5-82BE-A2A2B8D6B8D3")]
    public class DatabaseException : TerminalException {
        private const int E_DATABASE = unchecked((int)0x80040217);
        
        public DatabaseException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_DATABASE;
        }
    }
    
    /// <summary>
    /// Same shape as DatabaseException; only the HResult differs.
    /// </summary>
    [Guid("D22C988E-3F09-417C-BC5F-66A4DF8BE63E")]
    public class OtpException : TerminalException {
        private const int E_OTP_EXCEPTION = unchecked((int)0x80040225);
        
        public OtpException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_OTP_EXCEPTION;
        }
    }
    
    /// <summary>
    /// Same shape as the other TerminalException subclasses, with its own HResult.
    /// </summary>
    [Guid("BFAE4641-F366-4365-9837-153B5B32617C")]
    public class DistantSessionException : TerminalException {
        private const int E_DISTANT_SESSION = unchecked((int)0x80040218);
        
        public DistantSessionException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_DISTANT_SESSION;
        }
    }
    
    /// <summary>
    /// Same shape as the other TerminalException subclasses, with its own HResult.
    /// </summary>
    [Guid("74DBFBAB-B3DF-4908-8E05-3EFE071F894C")]
    public class EncoderException : TerminalException {
        private const int E_ENCODER = unchecked((int)0x80040219);
        
        public EncoderException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_ENCODER;
        }
    }
    
    /// <summary>
    /// Same shape as the other TerminalException subclasses, with its own HResult.
    /// </summary>
    [Guid("7A3B1BAA-1F28-4A42-9110-CE33B3CD1D17")]
    public class ExternalLinksException : TerminalException {
        private const int E_EXTERNAL_LINKS = unchecked((int)0x80040220);
        
        public ExternalLinksException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_EXTERNAL_LINKS;
        }
    }
    
    /// <summary>
    /// Same shape as the other TerminalException subclasses, with its own HResult.
    /// </summary>
    [Guid("2BC4E934-FC08-498C-9B96-78CDF334EDDD")]
    public class FileAlreadyExistsException : TerminalException {
        private const int E_FILE_ALREADY_EXISTS = unchecked((int)0x80040221);
        
        public FileAlreadyExistsException(string message, string ident, int value) : 
                base(message, ident, value) {
            base.HResult = E_FILE_ALREADY_EXISTS;
        }
    }
    
    /// <summary>
    /// List-like wrapper over a native vector of DesfireFile objects, with enumeration support and
    /// ownership rules that match the element wrappers.
    /// </summary>
    [Guid("DE00C3BC-CC39-48E3-BAF8-574C6D07A443")]
    public class DesfireFileVector : IDisposable, System.Collections.Generic.IEnumerable<DesfireFile>, System.Collections.IEnumerable {
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper must delete the native vector; vectors returned by GetRange and
        /// Repeat are created owning.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Exposes native capacity as an int; the setter only grows or keeps storage and never
        /// shrinks it below the element count.
        /// </summary>
        public int Capacity {
            get {
            return (int)capacity();
             }
            set {
            // The negative test must come first, because casting -1 to uint gives 4294967295,
            // which would pass the size check. Example: with 3 elements, setting 2 throws, while
            // setting 10 reserves room for 10.
            if (value < 0 || (uint)value < size())
               throw new System.ArgumentOutOfRangeException("Capacity");
            this.reserve((uint)value);
            }
        }
        
        /// <summary>
        /// The element count read from the native side, cast from uint.
        /// </summary>
        public int Count {
            get {
            return (int)size();
            }
        }
        
        /// <summary>
        /// Fixed answers for the collection flags: the vector can grow, can be written and is not
        /// synchronised.
        /// </summary>
        public bool IsFixedSize {
            get {
            return false;
            }
        }
        
        public bool IsReadOnly {
            get {
            return false;
            }
        }
        
        public bool IsSynchronized {
            get {
            return false;
            }
        }
        
        /// <summary>
        /// Reads return a wrapper that does not own the element, so disposing it leaves the
        /// vector's element alone; writes go through setitem.
        /// </summary>
        public DesfireFile this[int index]  {
            get {
            return getitem(index);
          }
            set {
            setitem(index, value);
          }
        }
        
        /// <summary>
        /// Adopts an existing native vector pointer, with the given ownership.
        /// </summary>
        internal DesfireFileVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Starts from an empty native vector and appends the elements one by one. foreach casts
        /// each element to DesfireFile, so an element of another type throws InvalidCastException
        /// part way through.
        /// </summary>
        public DesfireFileVector(System.Collections.ICollection c) : 
                this() {
            if (c == null)
                throw new System.ArgumentNullException("c");
            foreach (DesfireFile element in c) {
            this.Add(element);
          }
            
        }
        
        /// <summary>
        /// Unlike the other constructors, this one has no pending-exception check after the native
        /// call.
        /// </summary>
        public DesfireFileVector() : 
                this(maci_dotnet_nativePINVOKE.new_DesfireFileVector__SWIG_0(), true) {
        }
        
        /// <summary>
        /// Builds a new native vector from other's contents; a null other is passed as a zero
        /// handle.
        /// </summary>
        public DesfireFileVector(DesfireFileVector other) : 
                this(maci_dotnet_nativePINVOKE.new_DesfireFileVector__SWIG_1(DesfireFileVector.getCPtr(other)), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Creates a native vector using the given capacity value.
        /// </summary>
        public DesfireFileVector(int capacity) : 
                this(maci_dotnet_nativePINVOKE.new_DesfireFileVector__SWIG_2(capacity), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Passes x by its handle; a null x becomes a zero handle.
        /// </summary>
        public void Add(DesfireFile x) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_Add(swigCPtr, DesfireFile.getCPtr(x));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Appends every element of values by passing its native handle.
        /// </summary>
        public void AddRange(DesfireFileVector values) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_AddRange(swigCPtr, DesfireFileVector.getCPtr(values));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Used only by the Capacity property, and it has no pending-exception check.
        /// </summary>
        private uint capacity() {
            uint ret = maci_dotnet_nativePINVOKE.DesfireFileVector_capacity(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Empties the native vector without checking for a pending exception.
        /// </summary>
        public void Clear() {
            maci_dotnet_nativePINVOKE.DesfireFileVector_Clear(swigCPtr);
        }
        
        /// <summary>
        /// Both short overloads copy the whole vector, starting from element 0.
        /// </summary>
        public void CopyTo(DesfireFile[] array) {
            CopyTo(0, array, 0, this.Count);
        }
        
        public void CopyTo(DesfireFile[] array, int arrayIndex) {
            CopyTo(0, array, arrayIndex, this.Count);
        }
        
        /// <summary>
        /// Validates everything before copying anything, so a rejected call leaves the array
        /// untouched.
        /// </summary>
        public void CopyTo(int index, DesfireFile[] array, int arrayIndex, int count) {
            if (array == null)
               throw new System.ArgumentNullException("array");
            if (index < 0)
               throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0)
               throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0)
               throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1)
               throw new System.ArgumentException("Multi dimensional array.", "array");
            // Example: with Count 5, index 3 and count 3, the sum 6 exceeds 5, so the call throws.
            if (index+count > this.Count || arrayIndex+count > array.Length)
               throw new System.ArgumentException("Number of elements to copy is too large.");
            // getitemcopy returns owning copies, so the array's elements do not depend on the
            // vector and each must be disposed on its own.
            for (int i=0; i<count; i++)
              array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }
        
        /// <summary>
        /// Same disposal pattern as DesfireFile: the native vector is deleted only when owned, and
        /// the handle is then zeroed.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DesfireFileVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        ~DesfireFileVector() {
            Dispose();
        }
        
        /// <summary>
        /// Maps null to a zero handle for the native calls that take another vector.
        /// </summary>
        internal static HandleRef getCPtr(DesfireFileVector obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Public typed enumerator; the explicit interface versions below return the same kind.
        /// </summary>
        public DesfireFileVectorEnumerator GetEnumerator() {
            return new DesfireFileVectorEnumerator(this);
        }
        
        private DesfireFile getitem(int index) {
            // false marks the result as a view into the vector, so disposing it never deletes the
            // element.
            DesfireFile ret = new DesfireFile(maci_dotnet_nativePINVOKE.DesfireFileVector_getitem(swigCPtr, index), false);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        private DesfireFile getitemcopy(int index) {
            // true makes the result own a separate native copy, which its Dispose frees.
            DesfireFile ret = new DesfireFile(maci_dotnet_nativePINVOKE.DesfireFileVector_getitemcopy(swigCPtr, index), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public DesfireFileVector GetRange(int index, int count) {
            global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireFileVector_GetRange(swigCPtr, index, count);
            // A zero pointer from the native side becomes null; otherwise the new vector owns its
            // storage.
            DesfireFileVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new DesfireFileVector(cPtr, true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Inserts x at index; the index is checked on the native side, reported through the
        /// pending-exception mechanism.
        /// </summary>
        public void Insert(int index, DesfireFile x) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_Insert(swigCPtr, index, DesfireFile.getCPtr(x));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Inserts every element of values starting at index.
        /// </summary>
        public void InsertRange(int index, DesfireFileVector values) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_InsertRange(swigCPtr, index, DesfireFileVector.getCPtr(values));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void RemoveAt(int index) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_RemoveAt(swigCPtr, index);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Removes count elements starting at index; the range is checked on the native side.
        /// </summary>
        public void RemoveRange(int index, int count) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_RemoveRange(swigCPtr, index, count);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Static factory; as with GetRange, a zero pointer gives null and any other result is
        /// owned.
        /// </summary>
        public static DesfireFileVector Repeat(DesfireFile value, int count) {
            global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireFileVector_Repeat(DesfireFile.getCPtr(value), count);
            DesfireFileVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new DesfireFileVector(cPtr, true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Used only by the Capacity setter, after it has checked the value.
        /// </summary>
        private void reserve(uint n) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_reserve(swigCPtr, n);
        }
        
        /// <summary>
        /// Reverses the whole vector with no pending-exception check, unlike the ranged overload.
        /// </summary>
        public void Reverse() {
            maci_dotnet_nativePINVOKE.DesfireFileVector_Reverse__SWIG_0(swigCPtr);
        }
        
        public void Reverse(int index, int count) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        private void setitem(int index, DesfireFile val) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_setitem(swigCPtr, index, DesfireFile.getCPtr(val));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Overwrites the elements starting at index with those of values.
        /// </summary>
        public void SetRange(int index, DesfireFileVector values) {
            maci_dotnet_nativePINVOKE.DesfireFileVector_SetRange(swigCPtr, index, DesfireFileVector.getCPtr(values));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Source of Count and of the Capacity setter's lower bound.
        /// </summary>
        private uint size() {
            uint ret = maci_dotnet_nativePINVOKE.DesfireFileVector_size(swigCPtr);
            return ret;
        }

        System.Collections.Generic.IEnumerator<DesfireFile> System.Collections.Generic.IEnumerable<DesfireFile>.GetEnumerator() {
            return new DesfireFileVectorEnumerator(this);
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return new DesfireFileVectorEnumerator(this);
        }
        
        /// <summary>
        /// Enumerator that snapshots the count when created and stops once the count changes.
        /// Replacing elements without changing the count is not detected.
        /// </summary>
        [Guid("6DE0116A-CABC-4B80-AA62-0E89358C5E86")]
        public sealed class DesfireFileVectorEnumerator : System.Collections.Generic.IEnumerator<DesfireFile>, System.Collections.IEnumerator {
            private DesfireFileVector collectionRef;
            
            /// <summary>
            /// Set to -1 before the first MoveNext and again after Reset or Dispose.
            /// </summary>
            private int currentIndex;
            
            /// <summary>
            /// Holds the element from the last successful MoveNext; it is set to null when a move
            /// fails.
            /// </summary>
            private object currentObject;
            
            /// <summary>
            /// Count captured at creation, compared against the live Count to detect modification.
            /// </summary>
            private int currentSize;
            
            /// <summary>
            /// The checks run in order: not started, past the end, then no current element.
            /// </summary>
            public DesfireFile Current {
                get {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new System.InvalidOperationException("Collection modified.");
                    return (DesfireFile)currentObject;
                }
            }
            
            // Type-unsafe IEnumerator.Current
            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }
            
            /// <summary>
            /// Takes the size snapshot here, so changes made before the first MoveNext also count
            /// as modifications.
            /// </summary>
            public DesfireFileVectorEnumerator(DesfireFileVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }
            
            /// <summary>
            /// Only resets the enumerator's own state; the collection stays alive and undisposed.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
            
            /// <summary>
            /// Example: with 2 elements the index goes -1, 0, 1, and the third call fails because 2
            /// &lt; 2 is false. Each success fetches through the indexer, so every element is a
            /// fresh non-owning wrapper.
            /// </summary>
            public bool MoveNext() {
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                }
                else {
                    currentObject = null;
                }
                return moveOkay;
            }
            
            /// <summary>
            /// The state is reset before the count check, so even when Reset throws, the enumerator
            /// has already returned to the start.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new System.InvalidOperationException("Collection modified.");
                }
            }
        }
    }
}
