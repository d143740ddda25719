/*
 * Exposes a native vector of bytes as a growable .NET list. Each member forwards to a native
 * function through the handle in swigCPtr, and most of them rethrow any error the native layer
 * left pending. Capacity, Count and the indexer go through the private size, capacity, reserve,
 * getitem and setitem helpers. The nested enumerator walks the vector through the indexer and
 * stops once the count changes under it. Dispose or the finalizer deletes the native vector, but
 * only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("CA61726F-351F-4DEF-87B9-AF30F00E546F")]
public class ByteVector : IDisposable, System.Collections.Generic.IEnumerable<byte>
{
	 /// <summary>
	 /// Held as a HandleRef pointing back at this wrapper, so the wrapper stays reachable while a
	 /// native call runs and the finalizer cannot delete the vector during that call.
	 /// </summary>
	 private HandleRef swigCPtr;
	 /// <summary>
	 /// True when this wrapper must delete the native vector on Dispose; a wrapper built with false
	 /// leaves the native vector alone.
	 /// </summary>
	 protected bool swigCMemOwn;

	 public int Capacity {
		 get {
		 return (int)capacity();
	 }
		 set {
		 // The negative test runs first so the uint cast never sees a negative value, which would
		 // wrap, for example -1 to 4294967295. With Count 5, setting 3 throws and setting 10 calls
		 // reserve(10).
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
	 public byte this[int index] {
     get {
		 return getitem(index);
	 }
     set {
		 setitem(index, value);
	}}
		
	 internal ByteVector(System.IntPtr cPtr, bool cMemoryOwn) {
		    swigCMemOwn = cMemoryOwn;
		    swigCPtr = new HandleRef(this, cPtr);
		}
	 public ByteVector(System.Collections.ICollection c) : this() {
		   if (c == null)
		     throw new System.ArgumentNullException("c");
		   // The foreach unboxes each element to byte, so an element of any other type, such as a
		   // boxed int 5 in an ArrayList, throws InvalidCastException partway through the loop.
		   foreach (byte e in c) {
		     this.Add(e);
		   }
	 }

	 public ByteVector() : this(maci_dotnet_nativePINVOKE.new_ByteVector__SWIG_0(), true) {
	 }

	 /// <summary>
	 /// Builds a new owned native vector from other; a null other reaches the native call as a zero
	 /// pointer through getCPtr.
	 /// </summary>
	 public ByteVector(ByteVector other) : this(maci_dotnet_nativePINVOKE.new_ByteVector__SWIG_1(ByteVector.getCPtr(other)), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public ByteVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ByteVector__SWIG_2(capacity), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void Add(byte x) {
	             		 maci_dotnet_nativePINVOKE.ByteVector_Add(swigCPtr, x);
	 }

	 public void AddRange(ByteVector values) {
				 maci_dotnet_nativePINVOKE.ByteVector_AddRange(swigCPtr, ByteVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint capacity() {
		 uint ret = maci_dotnet_nativePINVOKE.ByteVector_capacity(swigCPtr);
		 return ret;
	 }

	 public void Clear() {
		 maci_dotnet_nativePINVOKE.ByteVector_Clear(swigCPtr);
	 }

	 public void CopyTo(byte[] array) {
	     CopyTo(0, array, 0, this.Count);
	 }

	 public void CopyTo(byte[] array, int arrayIndex) {
	     CopyTo(0, array, arrayIndex, this.Count);
	 }

	 /// <summary>
	 /// Every argument is checked before anything is copied, so a failing call leaves array
	 /// untouched. With Count 4, index 2 and count 3, the sum 2+3 exceeds 4 and the call throws.
	 /// Each element is read through getitemcopy.
	 /// </summary>
	 public void CopyTo(int index, byte[] array, int arrayIndex, int count) {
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
	 /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make any later
	 /// call, from user code or from the finalizer, do nothing.
	 /// </summary>
	 public virtual void Dispose() {
			lock(this) {
		 		if(swigCPtr.Handle != IntPtr.Zero) {
					 if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_ByteVector(swigCPtr);
					 }
					swigCPtr = new HandleRef(null, IntPtr.Zero);
					}
					GC.SuppressFinalize(this);
			}
		}
	 ~ByteVector() {
		 Dispose();
	 }

	 /// <summary>
	 /// A null wrapper yields a zero HandleRef, so native functions receive a null pointer instead
	 /// of a NullReferenceException being thrown here.
	 /// </summary>
	 internal static HandleRef getCPtr(ByteVector obj) {
		 return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	 }

	/// <summary>
	/// This version is public and typed, so foreach over a ByteVector binds to ByteVectorEnumerator
	/// directly; the explicit interface versions below return the same enumerator to IEnumerable
	/// callers.
	/// </summary>
	public ByteVectorEnumerator GetEnumerator() {
	    return new ByteVectorEnumerator(this);
	  }

	 private byte getitem(int index) {
		 byte ret = maci_dotnet_nativePINVOKE.ByteVector_getitem(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return ret;
	 }

	 private byte getitemcopy(int index) {
		 byte ret = maci_dotnet_nativePINVOKE.ByteVector_getitemcopy(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return ret;
	 }

	 /// <summary>
	 /// Returns null when the native call gives back a zero pointer. Otherwise the new vector is
	 /// owned, so its Dispose deletes it.
	 /// </summary>
	 public ByteVector GetRange(int index, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.ByteVector_GetRange(swigCPtr, index, count);
				global::Ralsalio.ValsaRen.Maci.ByteVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.ByteVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 public void Insert(int index, byte x) {
		 maci_dotnet_nativePINVOKE.ByteVector_Insert(swigCPtr, index, x);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void InsertRange(int index, ByteVector values) {
				 maci_dotnet_nativePINVOKE.ByteVector_InsertRange(swigCPtr, index, ByteVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveAt(int index) {
		 maci_dotnet_nativePINVOKE.ByteVector_RemoveAt(swigCPtr, index);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveRange(int index, int count) {
		 maci_dotnet_nativePINVOKE.ByteVector_RemoveRange(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 /// <summary>
	 /// Uses the same null-or-owned wrapping as GetRange, here for a new vector built from value
	 /// and count.
	 /// </summary>
	 public static ByteVector Repeat(byte value, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.ByteVector_Repeat(value, count);
				global::Ralsalio.ValsaRen.Maci.ByteVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.ByteVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 private void reserve(uint n) {
		 maci_dotnet_nativePINVOKE.ByteVector_reserve(swigCPtr, n);
	 }

	 public void Reverse() {
		 maci_dotnet_nativePINVOKE.ByteVector_Reverse__SWIG_0(swigCPtr);
	 }

	 public void Reverse(int index, int count) {
		 maci_dotnet_nativePINVOKE.ByteVector_Reverse__SWIG_1(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }
		
	 private void setitem(int index, byte val) {
		 maci_dotnet_nativePINVOKE.ByteVector_setitem(swigCPtr, index, val);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void SetRange(int index, ByteVector values) {
				 maci_dotnet_nativePINVOKE.ByteVector_SetRange(swigCPtr, index, ByteVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint size() {
		 uint ret = maci_dotnet_nativePINVOKE.ByteVector_size(swigCPtr);
		 return ret;
	 }
		
	System.Collections.Generic.IEnumerator<byte> System.Collections.Generic.IEnumerable<byte>.GetEnumerator() {
	    return new ByteVectorEnumerator(this);
	  }

	  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	    return new ByteVectorEnumerator(this);
	  }
		
	 [Guid("BB3FB27B-23BF-4B62-ACBF-A8310255D077")]
	   public sealed class ByteVectorEnumerator : System.Collections.Generic.IEnumerator<byte>,
	          System.Collections.IEnumerator
	    {
	      private ByteVector collectionRef;
	      private int currentIndex;
	      /// <summary>
	      /// Holds the current byte boxed, or null when no element is loaded. A plain byte could
	      /// not mark "no element", because 0 is a valid value.
	      /// </summary>
	      private object currentObject;
	      /// <summary>
	      /// The count is captured at construction, and MoveNext and Reset compare the live count
	      /// against it to detect modification.
	      /// </summary>
	      private int currentSize;
	
	      public ByteVectorEnumerator(ByteVector collection) {
	        collectionRef = collection;
	        currentIndex = -1;
	        currentObject = null;
	        currentSize = collectionRef.Count;
	      }
	
	      // Type-safe iterator Current
	      public byte Current {
	        // The checks run in this order: before the first MoveNext, then past the captured
	        // size, then the null marker that MoveNext leaves when it refuses to advance.
	        get {
	          if (currentIndex == -1)
	            throw new System.InvalidOperationException("Enumeration not started.");
	          if (currentIndex > currentSize - 1)
	            throw new System.InvalidOperationException("Enumeration finished.");
	          if (currentObject == null)
	            throw new System.InvalidOperationException("Collection modified.");
	          return (byte)currentObject;
	        }
	      }
	
	      // Type-unsafe IEnumerator.Current
	      object System.Collections.IEnumerator.Current {
	        get {
	          return Current;
	        }
	      }
	
	      public bool MoveNext() {
	        int size = collectionRef.Count;
	        // Advances only while another element exists and the count still matches the snapshot.
	        // For example, with 3 elements, adding one after the enumerator was built makes size 4
	        // and MoveNext returns false. Only the count is compared, so an element replaced
	        // through the indexer is not noticed.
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
	      /// The position is cleared before the count check, so even when this throws, the
	      /// enumerator is back before the first element.
	      /// </summary>
	      public void Reset() {
	        currentIndex = -1;
	        currentObject = null;
	        if (collectionRef.Count != currentSize) {
	          throw new System.InvalidOperationException("Collection modified.");
	        }
	      }
	
	      /// <summary>
	      /// Only resets the position; the vector itself stays alive and undisposed.
	      /// </summary>
	      public void Dispose() {
	        currentIndex = -1;
	        currentObject = null;
	      }
	    }

}

}
