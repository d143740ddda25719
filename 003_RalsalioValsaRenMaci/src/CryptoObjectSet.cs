/*
 * Managed wrapper over a native set of CryptoObject handles: each method forwards swigCPtr to a
 * maci_dotnet_nativePINVOKE call and then rethrows any exception the native side left pending.
 * Objects built by the public constructors own their native set and delete it in Dispose, while
 * the internal constructor lets other wrappers choose ownership. Elements travel as raw handles
 * obtained through CryptoObject.getCPtr, and Iterator hands back a separately owned iterator
 * wrapper.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ICryptoObjectSet))]
    [ComVisibleAttribute(true)]
    [GuidAttribute("4CE61948-DCD4-4B08-80DD-6C98D05FC75C")]
    [ProgIdAttribute("MACI.CryptoObjectSet")]
    public class CryptoObjectSet : ICryptoObjectSet, IDisposable {
        /// <summary>
        /// Handle to the native set; HandleRef keeps this wrapper reachable during each native
        /// call, and Dispose resets it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object; Dispose clears it before
        /// deleting so deletion happens once.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal CryptoObjectSet(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }        

        public CryptoObjectSet() : this(maci_dotnet_nativePINVOKE.new_CryptoObjectSet__SWIG_0(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The new native set comes from the native copy routine and is owned by this wrapper; a
        /// null argument is passed as a zero handle.
        /// </summary>
        public CryptoObjectSet(CryptoObjectSet other_crypto_object_set) : this(maci_dotnet_nativePINVOKE.new_CryptoObjectSet__SWIG_1(CryptoObjectSet.getCPtr(other_crypto_object_set)), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Add(CryptoObject crypto_object) {
            maci_dotnet_nativePINVOKE.CryptoObjectSet_Add(swigCPtr, CryptoObject.getCPtr(crypto_object));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Clear() {
            maci_dotnet_nativePINVOKE.CryptoObjectSet_Clear(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool Contains(CryptoObject crypto_object) {
            bool ret = maci_dotnet_nativePINVOKE.CryptoObjectSet_Contains(swigCPtr, CryptoObject.getCPtr(crypto_object));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint Count() {
            uint ret = maci_dotnet_nativePINVOKE.CryptoObjectSet_Count(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Repeat calls are harmless under the lock: once the handle is zero, a second call,
        /// including the finalizer's, deletes nothing, and unowned wrappers only drop the handle.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_CryptoObjectSet(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }  

      ~CryptoObjectSet() {
        Dispose();
      }   

        /// <summary>
        /// Lets other wrappers pass this object to native calls; null maps to a zero handle instead
        /// of throwing.
        /// </summary>
        internal static HandleRef getCPtr(CryptoObjectSet obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public CryptoObjectSetIterator Iterator() {
            CryptoObjectSetIterator ret = new CryptoObjectSetIterator(maci_dotnet_nativePINVOKE.CryptoObjectSet_Iterator(swigCPtr), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool Remove(CryptoObject crypto_object) {
            bool ret = maci_dotnet_nativePINVOKE.CryptoObjectSet_Remove(swigCPtr, CryptoObject.getCPtr(crypto_object));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
  }
}
