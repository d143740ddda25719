/*
 * Wraps a native vector of AccessSchedule objects, reached through the swigCPtr handle, behind a
 * List-like API. Data operations forward to maci_dotnet_nativePINVOKE entry points, and most of
 * them then rethrow any exception the native side left pending. Elements read through the indexer
 * come back with the ownership flag false, while CopyTo fills arrays through getitemcopy, which
 * passes true. The nested enumerator walks the vector by index and stops once Count differs from
 * the value it saw at the start. Dispose frees the native vector only when this wrapper owns it,
 * and the finalizer calls Dispose as a fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//
// This class has similar methods as System.Collections.Generic.List but is implemented in C++
//

[Guid("015A2AE2-9AF0-4B72-B1F2-8388DB1EF210")]
public class AccessScheduleVector : IDisposable, IEnumerable<AccessSchedule>, IEnumerable {
  /// <summary>
  /// Handle of the native vector that every call passes on. HandleRef keeps this wrapper reachable
  /// for the length of each P/Invoke call, and Dispose resets it to a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector. False for a vector this wrapper only refers
  /// to.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The setter rejects negative values and values below the current Count. For example, with Count
  /// 4, setting 3 throws, while setting 10 reserves room for 10. The || short-circuits, so the uint
  /// cast only runs on a non-negative value.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)(value));
    }
  }

  /// <summary>
  /// Narrows the native unsigned size to int. The Capacity getter narrows in the same way.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

   /// <summary>
   /// These three flags report fixed answers: the vector can grow, it is writable, and it has no
   /// locking of its own.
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
   /// No index check is made here, so an out-of-range error can only come from the native call,
   /// rethrown as a pending exception. The getter goes through getitem and the setter through
   /// setitem.
   /// </summary>
   public AccessSchedule this[int index]  {
     get {
       return getitem(index);
     }
     set {
       setitem(index, value);
     }
   }

  /// <summary>
  /// Adopts an existing native pointer. cMemoryOwn decides whether Dispose deletes it, and GetRange
  /// and Repeat pass true.
  /// </summary>
  internal AccessScheduleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty owned vector and Adds each element in order. A null collection throws
  /// ArgumentNullException, and the foreach cast throws InvalidCastException for an element that
  /// isn't an AccessSchedule.
  /// </summary>
  public AccessScheduleVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (AccessSchedule element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns.
  /// </summary>
  public AccessScheduleVector() : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle, where a null other becomes a zero
  /// handle. Errors from the native constructor are rethrown once the wrapper is set up.
  /// </summary>
  public AccessScheduleVector(AccessScheduleVector other) : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_1(AccessScheduleVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes capacity to the native constructor and owns the result. A pending native exception is
  /// rethrown after the base constructor has stored the handle.
  /// </summary>
  public AccessScheduleVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_AccessScheduleVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// x is passed by its handle, so a null x arrives natively as a zero handle. A native exception
  /// is stored as pending and rethrown right after the call.
  /// </summary>
  public void Add(AccessSchedule x) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_Add(swigCPtr, AccessSchedule.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends every element of values in a single native call. A null values is sent as a zero
  /// handle.
  /// </summary>
  public void AddRange(AccessScheduleVector values) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_AddRange(swigCPtr, AccessScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw unsigned capacity, read only by the Capacity getter.
  /// </summary>
  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.AccessScheduleVector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Changing Count this way makes any live enumerator stop at its next MoveNext.
  /// </summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Copies the whole vector into array starting at slot 0.
  /// </summary>
  public void CopyTo(AccessSchedule[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// array must have room for Count elements from arrayIndex on, or the full overload throws.
  /// </summary>
  public void CopyTo(AccessSchedule[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates the arguments, then copies count elements starting at index. For example, with Count
  /// 5, index 1 and count 3 copy elements 1 to 3, since 1+3=4 is not above 5. Index 3 with count 3
  /// throws, because 6 &gt; 5. A count of 0 copies nothing once the checks pass.
  /// </summary>
  public void CopyTo(int index, AccessSchedule[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");

    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");

    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");

    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");

    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");

    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Each slot gets a wrapper built by getitemcopy, created with the ownership flag set, unlike
    // the indexer's wrappers.
    for (int i=0; i<count; ++i)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The lock serializes concurrent calls. Clearing swigCMemOwn before the delete and zeroing the
  /// handle make a repeated call skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_AccessScheduleVector(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs Dispose when the wrapper was never disposed, so an owned native vector is still released.
  /// </summary>
  ~AccessScheduleVector() {
    Dispose();
  }

  /// <summary>
  /// Produces the handle handed to native calls. A null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(AccessScheduleVector obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

    /// <summary>
    /// Index-based enumerator that records Count at creation. currentObject holds the element
    /// fetched by the last successful MoveNext.
    /// </summary>
    [Guid("E597202E-A736-4B1F-B1BC-4BE3102BDE3F")]
    public sealed class AccessScheduleVectorEnumerator : System.Collections.Generic.IEnumerator<AccessSchedule>, System.IDisposable
    {
      private AccessScheduleVector collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count at construction, compared with the live Count to detect change. Only size changes
      /// are seen, so replacing an element through the indexer lets enumeration continue.
      /// </summary>
      private int currentSize;

      public AccessScheduleVectorEnumerator(AccessScheduleVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public AccessSchedule Current {
        // Checks run in order. Index -1 means MoveNext has not succeeded yet. Otherwise a null
        // currentObject, left by a failed MoveNext or a Reset, throws.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (AccessSchedule)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while another element exists and the live Count equals the snapshot. For
      /// example, with a snapshot of 3 and the last read at index 2, 2+1&lt;3 is false, so it
      /// returns false and clears currentObject. If an Add raised Count to 4, it returns false at
      /// once.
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
      /// Rewinds before checking Count, so when the size has changed it throws with the position
      /// already reset.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the vector itself is left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Returns the concrete enumerator type, which foreach binds to directly. Each of the three
  /// overloads creates a fresh enumerator.
  /// </summary>
  public AccessScheduleVector.AccessScheduleVectorEnumerator GetEnumerator() {
    return new AccessScheduleVectorEnumerator(this);
  }

  // Type-safe IEnumerable
  IEnumerator<AccessSchedule> IEnumerable<AccessSchedule>.GetEnumerator() {
    return new AccessScheduleVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new AccessScheduleVectorEnumerator(this);
  }

  /// <summary>
  /// Wraps the element pointer with the ownership flag false; this is the indexer's read path.
  /// </summary>
  private AccessSchedule getitem(int index) {
    AccessSchedule ret = new AccessSchedule(maci_dotnet_nativePINVOKE.AccessScheduleVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used only by CopyTo. It differs from getitem by calling the copy entry point and passing true
  /// for ownership.
  /// </summary>
  private AccessSchedule getitemcopy(int index) {
    AccessSchedule ret = new AccessSchedule(maci_dotnet_nativePINVOKE.AccessScheduleVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer. Otherwise it returns a new vector
  /// that owns its native storage.
  /// </summary>
  public AccessScheduleVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.AccessScheduleVector_GetRange(swigCPtr, index, count);
    AccessScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new AccessScheduleVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// x travels by handle, so a null x becomes a zero handle; index is checked only natively, if at
  /// all.
  /// </summary>
  public void Insert(int index, AccessSchedule x) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_Insert(swigCPtr, index, AccessSchedule.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AccessScheduleVector values) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_InsertRange(swigCPtr, index, AccessScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removing changes Count, so any live enumerator stops at its next MoveNext.
  /// </summary>
  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that builds an owned vector from value's handle and count. A zero native
  /// pointer gives null, as in GetRange.
  /// </summary>
  public static AccessScheduleVector Repeat(AccessSchedule value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.AccessScheduleVector_Repeat(AccessSchedule.getCPtr(value), count);
    AccessScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new AccessScheduleVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached only from the Capacity setter, after its range checks.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs the indexer setter. Count stays the same, so enumerators keep running.
  /// </summary>
  private void setitem(int index, AccessSchedule val) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_setitem(swigCPtr, index, AccessSchedule.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements from index with those of values in one native call.
  /// </summary>
  public void SetRange(int index, AccessScheduleVector values) {
    maci_dotnet_nativePINVOKE.AccessScheduleVector_SetRange(swigCPtr, index, AccessScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw unsigned size behind Count and the Capacity setter's lower bound.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.AccessScheduleVector_size(swigCPtr);
    return ret;
  }
}
}
