namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("FF82D73B-C422-49C6-8BA0-09ACD297C978")]
public class UnsignedIntVector : IDisposable, System.Collections.Generic.IEnumerable<uint>
{
	 private HandleRef swigCPtr;
	 protected bool swigCMemOwn;

	 public int Capacity {
		 get {
		 return (int)capacity();
	 }
		 set {
		 // A capacity below the current Count is refused. For example, with Count 4, setting
		 // Capacity to 3 throws.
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
	 public uint this[int index] {
     get {
		 return getitem(index);
	 }
     set {
		 setitem(index, value);
	}}
		
	 internal UnsignedIntVector(System.IntPtr cPtr, bool cMemoryOwn) {
		    swigCMemOwn = cMemoryOwn;
		    swigCPtr = new HandleRef(this, cPtr);
		}
	 /// <summary>
	 /// Elements are cast as they are read. A bad element throws after the earlier ones have
	 /// already been added.
	 /// </summary>
	 public UnsignedIntVector(System.Collections.ICollection c) : this() {
		   if (c == null)
		     throw new System.ArgumentNullException("c");
		   foreach (uint e in c) {
		     this.Add(e);
		   }
	 }

	 public UnsignedIntVector() : this(maci_dotnet_nativePINVOKE.new_UnsignedIntVector__SWIG_0(), true) {
	 }

	 /// <summary>
	 /// Builds a separate native vector from other's contents. Later changes to one do not show in
	 /// the other.
	 /// </summary>
	 public UnsignedIntVector(UnsignedIntVector other) : this(maci_dotnet_nativePINVOKE.new_UnsignedIntVector__SWIG_1(UnsignedIntVector.getCPtr(other)), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public UnsignedIntVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_UnsignedIntVector__SWIG_2(capacity), true) {
				  if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void Add(uint x) {
	             		 maci_dotnet_nativePINVOKE.UnsignedIntVector_Add(swigCPtr, x);
	 }

	 public void AddRange(UnsignedIntVector values) {
				 maci_dotnet_nativePINVOKE.UnsignedIntVector_AddRange(swigCPtr, UnsignedIntVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint capacity() {
		 uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_capacity(swigCPtr);
		 return ret;
	 }

	 public void Clear() {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_Clear(swigCPtr);
	 }

	 public void CopyTo(uint[] array) {
	     CopyTo(0, array, 0, this.Count);
	 }

	 public void CopyTo(uint[] array, int arrayIndex) {
	     CopyTo(0, array, arrayIndex, this.Count);
	 }

	 /// <summary>
	 /// All bounds are checked before any element is copied, so a refused call leaves array
	 /// untouched. For example, Count 5 with index 3 and count 3 gives 6 &gt; 5 and throws.
	 /// </summary>
	 public void CopyTo(int index, uint[] array, int arrayIndex, int count) {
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
	
	 public virtual void Dispose() {
			lock(this) {
		 		// Ownership is cleared before the native delete and the handle is zeroed. A second
		 		// Dispose or the finalizer then never frees the vector twice.
		 		if(swigCPtr.Handle != IntPtr.Zero) {
					 if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_UnsignedIntVector(swigCPtr);
					 }
					swigCPtr = new HandleRef(null, IntPtr.Zero);
					}
					GC.SuppressFinalize(this);
			}
		}
	 ~UnsignedIntVector() {
		 Dispose();
	 }

	 /// <summary>
	 /// A null wrapper becomes a zero handle for the native call.
	 /// </summary>
	 internal static HandleRef getCPtr(UnsignedIntVector obj) {
		 return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	 }

	public UnsignedIntVectorEnumerator GetEnumerator() {
	    return new UnsignedIntVectorEnumerator(this);
	  }

	 private uint getitem(int index) {
		 uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_getitem(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return ret;
	 }

	 private uint getitemcopy(int index) {
		 uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_getitemcopy(swigCPtr, index);
		      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		      return ret;
	 }

	 /// <summary>
	 /// A zero pointer from native comes back as null rather than as a wrapper over nothing. A
	 /// non-null result owns its own native vector, so dispose it separately.
	 /// </summary>
	 public UnsignedIntVector GetRange(int index, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.UnsignedIntVector_GetRange(swigCPtr, index, count);
				global::Ralsalio.ValsaRen.Maci.UnsignedIntVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.UnsignedIntVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 public void Insert(int index, uint x) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_Insert(swigCPtr, index, x);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void InsertRange(int index, UnsignedIntVector values) {
				 maci_dotnet_nativePINVOKE.UnsignedIntVector_InsertRange(swigCPtr, index, UnsignedIntVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveAt(int index) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_RemoveAt(swigCPtr, index);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void RemoveRange(int index, int count) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_RemoveRange(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 /// <summary>
	 /// Same null and ownership rule as GetRange.
	 /// </summary>
	 public static UnsignedIntVector Repeat(uint value, int count) {
		 global::System.IntPtr intPtr = maci_dotnet_nativePINVOKE.UnsignedIntVector_Repeat(value, count);
				global::Ralsalio.ValsaRen.Maci.UnsignedIntVector ret;
		    	if (intPtr == global::System.IntPtr.Zero)
		    		ret = null;
		    	else
		    		ret = new global::Ralsalio.ValsaRen.Maci.UnsignedIntVector(intPtr, true);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		 return ret;
	 }

	 private void reserve(uint n) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_reserve(swigCPtr, n);
	 }

	 public void Reverse() {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_Reverse__SWIG_0(swigCPtr);
	 }

	 public void Reverse(int index, int count) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_Reverse__SWIG_1(swigCPtr, index, count);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }
		
	 private void setitem(int index, uint val) {
		 maci_dotnet_nativePINVOKE.UnsignedIntVector_setitem(swigCPtr, index, val);
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 public void SetRange(int index, UnsignedIntVector values) {
				 maci_dotnet_nativePINVOKE.UnsignedIntVector_SetRange(swigCPtr, index, UnsignedIntVector.getCPtr(values));
		 if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
	 }

	 private uint size() {
		 uint ret = maci_dotnet_nativePINVOKE.UnsignedIntVector_size(swigCPtr);
		 return ret;
	 }
		
	System.Collections.Generic.IEnumerator<uint> System.Collections.Generic.IEnumerable<uint>.GetEnumerator() {
	    return new UnsignedIntVectorEnumerator(this);
	  }

	  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	    return new UnsignedIntVectorEnumerator(this);
	  }
		
	 /// <summary>
	 /// Tracks the Count seen at creation. Only a change in Count is noticed; values replaced
	 /// through the indexer are not.
	 /// </summary>
	 [Guid("BF485A3B-E5F1-4B3E-AAA2-595DE5EDA180")]
	   public sealed class UnsignedIntVectorEnumerator : System.Collections.Generic.IEnumerator<uint>,
	          System.Collections.IEnumerator
	    {
	      private UnsignedIntVector collectionRef;
	      private int currentIndex;
	      private object currentObject;
	      private int currentSize;
	
	      public UnsignedIntVectorEnumerator(UnsignedIntVector collection) {
	        collectionRef = collection;
	        currentIndex = -1;
	        currentObject = null;
	        // This snapshot is what MoveNext and Reset compare against to detect modification.
	        currentSize = collectionRef.Count;
	      }
	
	      // Type-safe iterator Current
	      public uint Current {
	        get {
	          if (currentIndex == -1)
	            throw new System.InvalidOperationException("Enumeration not started.");
	          if (currentIndex > currentSize - 1)
	            throw new System.InvalidOperationException("Enumeration finished.");
	          if (currentObject == null)
	            throw new System.InvalidOperationException("Collection modified.");
	          return (uint)currentObject;
	        }
	      }
	
	      // Type-unsafe IEnumerator.Current
	      object System.Collections.IEnumerator.Current {
	        get {
	          return Current;
	        }
	      }
	
	      /// <summary>
	      /// Advances only while the next index is in range and Count still equals the snapshot.
	      /// With 3 items, MoveNext succeeds for indexes 0, 1 and 2 and returns false on the fourth
	      /// call.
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
	      /// The position is cleared before the check, so even when Reset throws, the enumerator is
	      /// back before the first element.
	      /// </summary>
	      public void Reset() {
	        currentIndex = -1;
	        currentObject = null;
	        if (collectionRef.Count != currentSize) {
	          throw new System.InvalidOperationException("Collection modified.");
	        }
	      }
	
	      /// <summary>
	      /// Resets only this enumerator. The vector it walks is not disposed.
	      /// </summary>
	      public void Dispose() {
	        currentIndex = -1;
	        currentObject = null;
	      }
	    }

}

}
