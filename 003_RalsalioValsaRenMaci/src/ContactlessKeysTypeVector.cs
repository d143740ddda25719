/*
 * Wraps a native resizable list of ContactlessKeysType values, reached through the handle in
 * swigCPtr, and gives it list-style members that each forward to a maci_dotnet_nativePINVOKE call.
 * Enum values cross the boundary as int and are cast back on the way out. Most calls check
 * SWIGPendingException right after the native call and rethrow whatever error the native side
 * recorded. Whether Dispose frees the native list depends on swigCMemOwn. The nested enumerator
 * reads elements through the indexer and compares Count against the size it saw when it was
 * created.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("3BDB591E-0A3F-4890-ABB4-FFD93A847E48")]
public class ContactlessKeysTypeVector : IDisposable, System.Collections.Generic.IEnumerable<ContactlessKeysType>
{
	 /// <summary>
	 /// Native handle to the list. HandleRef keeps this wrapper reachable for the length of each
	 /// native call, so the finalizer cannot free the list while a call is using it; Dispose
	 /// replaces it with a zero handle.
	 /// </summary>
	 private HandleRef swigCPtr;
	 /// <summary>
	 /// True when this wrapper must delete the native list. It is cleared before the delete, so a
	 /// repeated Dispose cannot delete twice.
	 /// </summary>
	 protected bool swigCMemOwn;

	 public int Capacity {
		 get {
		 return (int)capacity();
	 }
		 set {
		 // The negative test comes first because casting a negative value to uint gives a huge
		 // number that would pass the size test. With size 5, setting 3 throws and setting 10
		 // calls reserve(10).
		 if (value < 0 || (uint)value < size()) {
			 throw new ArgumentOutOfRangeException("Capacity");
		 }
		 reserve((uint)value);
	}}
	 public int Count {
		 get {
		 return (int)size();
	 }}
	 public bool IsFixedSize {
		 get {
		 return false;
	 }}
	 public bool IsReadOnly {
		 get {
		 return false;
	 }}
	 public bool IsSynchronized {
		 get {
		 return false;
	}}
	 /// <summary>
	 /// Both accessors go through getitem and setitem, so an index the native side rejects surfaces
	 /// as the rethrown pending exception.
	 /// </summary>
	 public ContactlessKeysType this[int index] {
     get {
		 return getitem(index);
	 }
     set {
		 setitem(index, value);
	}}
		
	 /// <summary>
	 /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose or the finalizer will
	 /// delete it.
	 /// </summary>
	 internal ContactlessKeysTypeVector(System.IntPtr cPtr, bool cMemoryOwn) {
		    swigCMemOwn = cMemoryOwn;
		    swigCPtr = new HandleRef(this, cPtr);
		}
	 /// <summary>
	 /// Starts from an empty owned list and appends each element in collection order. The foreach
	 /// cast throws InvalidCastException for any element that is not a ContactlessKeysType.
	 /// </summary>
	 public ContactlessKeysTypeVector(System.Collections.ICollection c) : this() {
		   if (c == null)
		     throw new System.ArgumentNullException("c");
		   foreach (ContactlessKeysType e in c) {
		     this.Add(e);
		   }
	 }

	 public ContactlessKeysTypeVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessKeysTypeVector__SWIG_0(), true) {
	 }

	 /// <summary>
	 /// A null other reaches the native call as a zero handle via getCPtr, and any error the native
	 /// call records is rethrown once construction finishes.
	 /// </summary>
	 public ContactlessKeysTypeVector(ContactlessKeysTypeVector other) : this(maci_dotnet_nativePINVOKE.new_ContactlessKeysTypeVector__SWIG_1(ContactlessKeysTypeVector.getCPtr(other)), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public ContactlessKeysTypeVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ContactlessKeysTypeVector__SWIG_2(capacity), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 /// <summary>
	 /// The value is sent as its int representation, and no pending-exception check follows this
	 /// call.
	 /// </summary>
	 public void Add(ContactlessKeysType x) {
	             		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Add(swigCPtr, (int)x);
	 }

	 /// <summary>
	 /// Passes both handles to the native call, with a null values becoming a zero handle, then
	 /// rethrows any recorded error.
	 /// </summary>
	 public void AddRange(ContactlessKeysTypeVector values) {
				 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_AddRange(swigCPtr, ContactlessKeysTypeVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint capacity() {
		 uint ret = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_capacity(swigCPtr);
		 return ret;
	 }

	 public void Clear() {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Clear(swigCPtr);
	 }

	 /// <summary>
	 /// Copies every element into array starting at array[0]; the four-argument overload does all
	 /// of the validation.
	 /// </summary>
	 public void CopyTo(ContactlessKeysType[] array) {
	     CopyTo(0, array, 0, this.Count);
	 }

	 public void CopyTo(ContactlessKeysType[] array, int arrayIndex) {
	     CopyTo(0, array, arrayIndex, this.Count);
	 }

	 /// <summary>
	 /// Checks run in order: null array, each negative argument, multi-dimensional array, then
	 /// bounds. With Count 4, index 2 and count 3, index+count is 5, which exceeds 4, so it throws
	 /// before anything is copied. Elements are read one at a time through getitemcopy and stored
	 /// with Array.SetValue.
	 /// </summary>
	 public void CopyTo(int index, ContactlessKeysType[] array, int arrayIndex, int count) {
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
	     if (index+count > this.Count || arrayIndex+count > array.Length)
	       throw new System.ArgumentException("Number of elements to copy is too large.");
	     for (int i=0; i<count; i++)
	       array.SetValue(getitemcopy(index+i), arrayIndex+i);
	 }
	
	 /// <summary>
	 /// The lock serialises Dispose against another Dispose or the finalizer. Zeroing the handle
	 /// makes later calls skip the delete, and SuppressFinalize runs even for a non-owning or
	 /// already disposed wrapper.
	 /// </summary>
	 public virtual void Dispose() {
			lock(this) {
		 		if(swigCPtr.Handle != IntPtr.Zero) {
					 if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ContactlessKeysTypeVector(swigCPtr);
					 }
					swigCPtr = new HandleRef(null, IntPtr.Zero);
					}
					GC.SuppressFinalize(this);
			}
		}
	 ~ContactlessKeysTypeVector() {
		 Dispose();
	 }

	 /// <summary>
	 /// Maps null to a zero handle, so callers can pass a null wrapper into native calls without a
	 /// null check.
	 /// </summary>
	 internal static HandleRef getCPtr(ContactlessKeysTypeVector obj) {
		 return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	 }

	/// <summary>
	/// Returns the concrete enumerator type, so foreach binds to this method ahead of the explicit
	/// interface versions below, which build the same enumerator.
	/// </summary>
	public ContactlessKeysTypeVectorEnumerator GetEnumerator() {
	    return new ContactlessKeysTypeVectorEnumerator(this);
	  }

	 /// <summary>
	 /// Reads the element from the native list and casts the int back to the enum; any recorded
	 /// native error is rethrown before the cast.
	 /// </summary>
	 private ContactlessKeysType getitem(int index) {
		 int ret = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_getitem(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return (ContactlessKeysType)ret;
	 }

	 private ContactlessKeysType getitemcopy(int index) {
		 int ret = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_getitemcopy(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return (ContactlessKeysType)ret;
	 }

	 /// <summary>
	 /// Wraps the pointer the native call returns as a new owned list, or returns null for a zero
	 /// pointer. Any recorded native error is rethrown after the wrapper is built.
	 /// </summary>
	 public ContactlessKeysTypeVector GetRange(int index, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_GetRange(swigCPtr, index, count);
				global::Ralsalio.ValsaRen.Maci.ContactlessKeysTypeVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.ContactlessKeysTypeVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 public void Insert(int index, ContactlessKeysType x) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Insert(swigCPtr, index, (int)x);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void InsertRange(int index, ContactlessKeysTypeVector values) {
				 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_InsertRange(swigCPtr, index, ContactlessKeysTypeVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveAt(int index) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_RemoveAt(swigCPtr, index);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveRange(int index, int count) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_RemoveRange(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 /// <summary>
	 /// Static. It builds a new owned list from the native result in the same way as GetRange, with
	 /// value passed as int.
	 /// </summary>
	 public static ContactlessKeysTypeVector Repeat(ContactlessKeysType value, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Repeat((int)value, count);
				global::Ralsalio.ValsaRen.Maci.ContactlessKeysTypeVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.ContactlessKeysTypeVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 private void reserve(uint n) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_reserve(swigCPtr, n);
	 }

	 /// <summary>
	 /// This whole-list overload has no pending check, whereas the ranged overload below rethrows
	 /// any recorded native error.
	 /// </summary>
	 public void Reverse() {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Reverse__SWIG_0(swigCPtr);
	 }

	 public void Reverse(int index, int count) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_Reverse__SWIG_1(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }
		
	 private void setitem(int index, ContactlessKeysType val) {
		 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_setitem(swigCPtr, index, (int)val);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void SetRange(int index, ContactlessKeysTypeVector values) {
				 maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_SetRange(swigCPtr, index, ContactlessKeysTypeVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint size() {
		 uint ret = maci_dotnet_nativePINVOKE.ContactlessKeysTypeVector_size(swigCPtr);
		 return ret;
	 }
		
	System.Collections.Generic.IEnumerator<ContactlessKeysType> System.Collections.Generic.IEnumerable<ContactlessKeysType>.GetEnumerator() {
	    return new ContactlessKeysTypeVectorEnumerator(this);
	  }

	  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	    return new ContactlessKeysTypeVectorEnumerator(this);
	  }
		
	 [Guid("D9C42A97-E83E-4375-AFB7-17A0B30FDF37")]
	   public sealed class ContactlessKeysTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ContactlessKeysType>,
	          System.Collections.IEnumerator
	    {
	      /// <summary>
	      /// The list being enumerated; MoveNext reads each element through its indexer.
	      /// </summary>
	      private ContactlessKeysTypeVector collectionRef;
	      private int currentIndex;
	      /// <summary>
	      /// The boxed element at currentIndex. It is null whenever no element is current,
	      /// including after MoveNext returns false.
	      /// </summary>
	      private object currentObject;
	      /// <summary>
	      /// Count captured at construction. MoveNext and Reset compare the live Count against it
	      /// to detect a change.
	      /// </summary>
	      private int currentSize;
	
	      public ContactlessKeysTypeVectorEnumerator(ContactlessKeysTypeVector collection) {
	        collectionRef = collection;
	        currentIndex = -1;
	        currentObject = null;
	        currentSize = collectionRef.Count;
	      }
	
	      // Type-safe iterator Current
	      public ContactlessKeysType Current {
	        // Checks run in order: enumeration not started, index past the end, then no current
	        // element.
	        get {
	          if (currentIndex == -1)
	            throw new System.InvalidOperationException("Enumeration not started.");
	          if (currentIndex > currentSize - 1)
	            throw new System.InvalidOperationException("Enumeration finished.");
	          if (currentObject == null)
	            throw new System.InvalidOperationException("Collection modified.");
	          return (ContactlessKeysType)currentObject;
	        }
	      }
	
	      // Type-unsafe IEnumerator.Current
	      object System.Collections.IEnumerator.Current {
	        get {
	          return Current;
	        }
	      }
	
	      /// <summary>
	      /// Advances only while the next index is below the live Count and that Count still equals
	      /// the snapshot. With a snapshot of 3 and currentIndex 2, the test 3 &lt; 3 fails, so it
	      /// returns false and clears currentObject. Only the size is compared, so replacing an
	      /// element through the indexer does not stop enumeration.
	      /// </summary>
	      public bool MoveNext() {
	        int size = collectionRef.Count;
	        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
	        if (moveOkay) {
	          currentIndex++;
	          currentObject = collectionRef[currentIndex];
	        } else {
	          currentObject = null;
	        }
	        return moveOkay;
	      }
	
	      /// <summary>
	      /// The position is cleared before the size check, so it is reset even when the method
	      /// throws.
	      /// </summary>
	      public void Reset() {
	        currentIndex = -1;
	        currentObject = null;
	        if (collectionRef.Count != currentSize) {
	          throw new System.InvalidOperationException("Collection modified.");
	        }
	      }
	
	      public void Dispose() {
	        currentIndex = -1;
	        currentObject = null;
	      }
	    }

}

}
