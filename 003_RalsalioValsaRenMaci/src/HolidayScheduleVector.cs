/*
 * Exposes a native vector of HolidaySchedule objects, held through swigCPtr, with members modeled
 * on List. Data operations call maci_dotnet_nativePINVOKE functions, and most then rethrow an
 * exception the native code left pending. Reads through the indexer produce wrappers built with
 * ownership false, while CopyTo fills arrays with wrappers built with ownership true. The nested
 * enumerator reads by index and halts when Count no longer matches its starting snapshot. Dispose
 * deletes the native vector only if this wrapper owns it, and the finalizer falls back to Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

//
// This class has similar methods as System.Collections.Generic.List but is implemented in C++
//

[Guid("A09067A3-971A-47F2-93FC-2273138DD497")]
public class HolidayScheduleVector : IDisposable, IEnumerable<HolidaySchedule>, IEnumerable {
  /// <summary>
  /// Native vector handle used by every call. HandleRef keeps this object alive during each
  /// P/Invoke that receives it, and Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector. True for vectors this wrapper created or
  /// adopted as owner.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Setting rejects a negative value or one below Count. With Count 2, for instance, setting 1
  /// throws while 8 reserves room for 8. Thanks to short-circuiting, the uint cast sees only
  /// non-negative values.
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
  /// Narrows the native unsigned size to int.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

   /// <summary>
   /// These three flags are fixed: the vector is growable, writable and not internally
   /// synchronized.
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
   /// Neither accessor checks index itself; an out-of-range error can only surface from the native
   /// call as a rethrown pending exception.
   /// </summary>
   public HolidaySchedule this[int index]  {
     get {
       return getitem(index);
     }
     set {
       setitem(index, value);
     }
   }

  /// <summary>
  /// Adopts a native pointer. cMemoryOwn controls whether Dispose deletes it, and GetRange and
  /// Repeat pass true.
  /// </summary>
  internal HolidayScheduleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Begins empty and Adds the elements in iteration order. A null collection throws
  /// ArgumentNullException, and an element of another type fails the foreach cast with
  /// InvalidCastException.
  /// </summary>
  public HolidayScheduleVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (HolidaySchedule element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper.
  /// </summary>
  public HolidayScheduleVector() : this(maci_dotnet_nativePINVOKE.new_HolidayScheduleVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes a new owned native vector from other's handle, where null becomes a zero handle. Errors
  /// raised by the native constructor are rethrown here.
  /// </summary>
  public HolidayScheduleVector(HolidayScheduleVector other) : this(maci_dotnet_nativePINVOKE.new_HolidayScheduleVector__SWIG_1(HolidayScheduleVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands capacity to the native constructor and owns the result. A pending native exception is
  /// rethrown after the handle is stored.
  /// </summary>
  public HolidayScheduleVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_HolidayScheduleVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null x is sent as a zero handle. Any exception the native call records as pending is
  /// rethrown immediately afterward.
  /// </summary>
  public void Add(HolidaySchedule x) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_Add(swigCPtr, HolidaySchedule.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends all elements of values through one native call. A null values becomes a zero handle.
  /// </summary>
  public void AddRange(HolidayScheduleVector values) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_AddRange(swigCPtr, HolidayScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unsigned capacity straight from native code, used by the Capacity getter.
  /// </summary>
  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.HolidayScheduleVector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Count drops to zero, so a live enumerator stops at its next MoveNext.
  /// </summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Copies every element into array beginning at slot 0.
  /// </summary>
  public void CopyTo(HolidaySchedule[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Needs room in array for Count elements after arrayIndex, or the full overload throws.
  /// </summary>
  public void CopyTo(HolidaySchedule[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks the arguments, then copies count elements from index onward. With Count 4, for
  /// instance, index 2 and count 2 copy elements 2 and 3, since 2+2=4 is not above 4. Index 2 with
  /// count 3 throws, since 5 &gt; 4. A count of 0 copies nothing after validation.
  /// </summary>
  public void CopyTo(int index, HolidaySchedule[] array, int arrayIndex, int count)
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

    // Each slot receives a fresh wrapper from getitemcopy, created with the ownership flag set.
    for (int i=0; i<count; ++i)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The lock serializes concurrent callers. The ownership flag is cleared before the delete and
  /// the handle is zeroed, so a second call skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_HolidayScheduleVector(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Calls Dispose for wrappers that were never disposed, so an owned native vector is still
  /// released.
  /// </summary>
  ~HolidayScheduleVector() {
    Dispose();
  }

  /// <summary>
  /// Supplies the handle for native calls, turning a null wrapper into a zero handle.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(HolidayScheduleVector obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

    /// <summary>
    /// Enumerator that walks by index against a Count recorded at creation. currentObject caches
    /// the element read by the last successful MoveNext.
    /// </summary>
    [Guid("A143673D-0A6B-47CF-A1EE-47DAEBE0AC4C")]
    public sealed class HolidayScheduleVectorEnumerator : System.Collections.Generic.IEnumerator<HolidaySchedule>, System.IDisposable
    {
      private HolidayScheduleVector collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Snapshot of Count used to spot changes. An element replaced through the indexer leaves
      /// Count equal, so enumeration carries on.
      /// </summary>
      private int currentSize;

      public HolidayScheduleVectorEnumerator(HolidayScheduleVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public HolidaySchedule Current {
        // Index -1 means MoveNext has not yet succeeded. Past that, a null currentObject, set by a
        // failed MoveNext or by Reset, causes the throw.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (HolidaySchedule)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves on only if another element exists and Count still equals the snapshot. For example,
      /// with a snapshot of 2 after reading index 1, 1+1&lt;2 is false, so it returns false and
      /// nulls currentObject. A RemoveAt dropping Count to 1 also ends it at once.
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
      /// The position is reset before the Count check, so a changed size throws after rewinding.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears position only; the underlying vector is not affected.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// The concrete enumerator type lets foreach bind without going through an interface. Each
  /// overload returns a new instance.
  /// </summary>
  public HolidayScheduleVector.HolidayScheduleVectorEnumerator GetEnumerator() {
    return new HolidayScheduleVectorEnumerator(this);
  }

  // Type-safe IEnumerable
  IEnumerator<HolidaySchedule> IEnumerable<HolidaySchedule>.GetEnumerator() {
    return new HolidayScheduleVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new HolidayScheduleVectorEnumerator(this);
  }

  /// <summary>
  /// Indexer read path, wrapping the element pointer with the ownership flag false.
  /// </summary>
  private HolidaySchedule getitem(int index) {
    HolidaySchedule ret = new HolidaySchedule(maci_dotnet_nativePINVOKE.HolidayScheduleVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only CopyTo uses this. It calls the copy entry point and marks the wrapper as owning.
  /// </summary>
  private HolidaySchedule getitemcopy(int index) {
    HolidaySchedule ret = new HolidaySchedule(maci_dotnet_nativePINVOKE.HolidayScheduleVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null. Otherwise the result is a new vector owning its own native
  /// storage.
  /// </summary>
  public HolidayScheduleVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.HolidayScheduleVector_GetRange(swigCPtr, index, count);
    HolidayScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new HolidayScheduleVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null x is sent as a zero handle. Index validity is left to the native side.
  /// </summary>
  public void Insert(int index, HolidaySchedule x) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_Insert(swigCPtr, index, HolidaySchedule.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, HolidayScheduleVector values) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_InsertRange(swigCPtr, index, HolidayScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shrinking Count makes any live enumerator end at its next MoveNext.
  /// </summary>
  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory building an owned vector from value's handle and count. A zero pointer yields
  /// null.
  /// </summary>
  public static HolidayScheduleVector Repeat(HolidaySchedule value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.HolidayScheduleVector_Repeat(HolidaySchedule.getCPtr(value), count);
    HolidayScheduleVector ret = (cPtr == IntPtr.Zero) ? null : new HolidayScheduleVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only by the Capacity setter once its bounds checks pass.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Indexer write path. Count is unchanged, so enumerators don't notice.
  /// </summary>
  private void setitem(int index, HolidaySchedule val) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_setitem(swigCPtr, index, HolidaySchedule.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements from index with the contents of values in a single native call.
  /// </summary>
  public void SetRange(int index, HolidayScheduleVector values) {
    maci_dotnet_nativePINVOKE.HolidayScheduleVector_SetRange(swigCPtr, index, HolidayScheduleVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unsigned native size feeding Count and the Capacity setter's lower bound.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.HolidayScheduleVector_size(swigCPtr);
    return ret;
  }
}
}
