/*
 * Wraps a native vector of TimeRange in a .NET list-like API, holding the native pointer in a
 * HandleRef and forwarding its operations to maci_dotnet_nativePINVOKE. Most calls check
 * SWIGPendingException after the native call and rethrow the exception the native side recorded.
 * swigCMemOwn decides whether disposal deletes the native vector. The indexer yields non-owning
 * TimeRange wrappers, while CopyTo yields owning ones. The nested enumerator reads elements by
 * index and stops once Count differs from the value it captured at creation.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {

[Guid("4A4F44F9-3F28-4E94-91C8-C15A98701B4E")]
public class TimeRangeVector : IDisposable, IEnumerable<TimeRange>, global::System.Collections.IEnumerable {
  /// <summary>
  /// Holds IntPtr.Zero once disposed, and later calls still hand that zero handle to the native
  /// functions.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native vector. When it is false, Dispose only
  /// forgets the handle.
  /// </summary>
  internal TimeRangeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Cleared before delete_TimeRangeVector runs, which keeps repeated Dispose calls from deleting
  /// twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Turns null into a zero handle, so AddRange, InsertRange and the copy constructor pass a null
  /// pointer to the native side rather than failing in .NET.
  /// </summary>
  internal static HandleRef getCPtr(TimeRangeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Does nothing after an explicit Dispose, because Dispose suppresses finalization.
  /// </summary>
  ~TimeRangeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the handle check and the reset one step for threads disposing the same
    // instance.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Non-owning wrappers skip the native delete and only clear the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TimeRangeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the number of automation time range.
  /// </summary>
  public int Count {
    get {
      // The native size is a uint. Casting to int assumes fewer than int.MaxValue elements.
      return (int)size();
    }
  }

  /// <summary>
  /// Returns whether the automation time range have a fixed size.
  /// </summary>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns whether the automation time range are read only.
  /// </summary>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns whether the automation time range are synchronized.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the automation time range capacity.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Negative values fail first, and because of short-circuiting they are never cast to uint. A
      // value under the current size also fails. For example, with 8 elements, setting 6 throws
      // and setting 20 reserves 20.
      if (value < 0 || (uint)value < size())
	throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Access to a automation time range.
  /// <para>Parameter 'index' is the index of the automation time range.</para>
  /// </summary>
  public TimeRange this[int index]  {
    // getitem wraps the element without ownership, so disposing the returned TimeRange frees no
    // native memory.
    get {
      return getitem(index);
    }
    set {
      // The value's native pointer is sent, or zero for null, and native failures are rethrown by
      // setitem.
      setitem(index, value);
    }
  }

  /// <summary>
  /// Items are added one at a time. Each is cast to TimeRange by foreach, so a foreign item throws
  /// InvalidCastException with the earlier items already added.
  /// </summary>
  public TimeRangeVector(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (TimeRange element in c) {
      Add(element);
    }
  }

  /// <summary>
  /// Empty owning vector. The ICollection constructor builds on this one.
  /// </summary>
  public TimeRangeVector() : this(maci_dotnet_nativePINVOKE.new_TimeRangeVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies natively from other's pointer. A null other is sent as zero, and native errors are
  /// rethrown once the wrapper is constructed.
  /// </summary>
  public TimeRangeVector(TimeRangeVector other) : this(maci_dotnet_nativePINVOKE.new_TimeRangeVector__SWIG_1(TimeRangeVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The capacity goes to the native constructor unchanged, and any native error is rethrown.
  /// </summary>
  public TimeRangeVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_TimeRangeVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(TimeRange[] array) {
    // Shorthand for copying every element to index 0 of array, with validation done by the
    // four-argument overload.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(TimeRange[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// No element is written until every check passes. Example: with Count 5, index 3 and count 2,
  /// the sum 5 is not above 5, so the copy goes ahead. Each element comes from getitemcopy, so the
  /// array holds owning wrappers.
  /// </summary>
  public void CopyTo(int index, TimeRange[] array, int arrayIndex, int count) {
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
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Returns an automation time range enumerator.
  /// </summary>
  public TimeRangeVectorEnumerator GetEnumerator() {
    // Typed overload used by foreach. Both interface implementations create the same enumerator.
    return new TimeRangeVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an automation time range enumerator.
  /// </summary>
  IEnumerator<TimeRange> IEnumerable<TimeRange>.GetEnumerator() {
    return new TimeRangeVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an automation time range enumerator.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TimeRangeVectorEnumerator(this);
  }

  /// <summary>
  /// Automation time range enumerator.
  /// </summary>
  [Guid("4647F7B2-8126-4AED-8E0E-A72E5325641C")]
  public sealed class TimeRangeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TimeRange>, global::System.Collections.IEnumerator {
    /// <summary>
    /// Automation time range vector
    /// </summary>
    private TimeRangeVector collectionRef;
    /// <summary>
    /// -1 means MoveNext has not yet succeeded.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Null after a refused move, which Current treats as a modified collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count snapshot taken at construction, used to detect size changes.
    /// </summary>
    private int currentSize;

    public TimeRangeVectorEnumerator(TimeRangeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Returns the current automation time range.
    /// </summary>
    public TimeRange Current {
      // Throws before the first MoveNext, past the snapshot size, or when no element is cached.
      // After a move is refused because Count changed, the cached element is null while the index
      // is unchanged, so the last check fires.
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (TimeRange)currentObject;
      }
    }

    /// <summary>
    /// Returns the current automation time range.
    /// </summary>
    object global::System.Collections.IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Advances to the next automation time range.
    /// </summary>
    public bool MoveNext() {
      // Example: the snapshot is 2, RemoveAt lowers Count to 1, and MoveNext returns false because
      // size differs from currentSize. Replacing an element through the indexer keeps Count, so it
      // is not seen here.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	// Fetched through the indexer, so the cached TimeRange does not own its native pointer.
	currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Sets the enumerator to its initial position, which is before the first automation time range.
    /// </summary>
    public void Reset() {
      // The position is reset first, so a throwing Reset still leaves the enumerator before the
      // first element, with the old snapshot kept.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      // Releases nothing native. It only forgets the position and the cached element.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    // Clear, Reverse() and the private size helpers skip the pending-exception check.
    maci_dotnet_nativePINVOKE.TimeRangeVector_Clear(swigCPtr);
  }

  public void Add(TimeRange x) {
    // x is passed by native pointer, zero when null, and any recorded native exception is
    // rethrown.
    maci_dotnet_nativePINVOKE.TimeRangeVector_Add(swigCPtr, TimeRange.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.TimeRangeVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.TimeRangeVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_reserve(swigCPtr, n);
  }

  private TimeRange getitemcopy(int index) {
    // Created with ownership true, so this wrapper deletes its own native object when disposed or
    // finalized.
    TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.TimeRangeVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private TimeRange getitem(int index) {
    // Created with ownership false, so the returned TimeRange never deletes native memory.
    TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.TimeRangeVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, TimeRange val) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_setitem(swigCPtr, index, TimeRange.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(TimeRangeVector values) {
    // The values vector is read through its pointer. Null becomes a zero pointer.
    maci_dotnet_nativePINVOKE.TimeRangeVector_AddRange(swigCPtr, TimeRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TimeRangeVector GetRange(int index, int count) {
    // Returns null for a zero pointer. Otherwise it returns a new owning vector that the caller
    // should dispose.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.TimeRangeVector_GetRange(swigCPtr, index, count);
    TimeRangeVector ret = (cPtr == IntPtr.Zero) ? null : new TimeRangeVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, TimeRange x) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_Insert(swigCPtr, index, TimeRange.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, TimeRangeVector values) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_InsertRange(swigCPtr, index, TimeRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    // Bounds are checked natively, and failures come back as exceptions from the pending check.
    maci_dotnet_nativePINVOKE.TimeRangeVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static TimeRangeVector Repeat(TimeRange value, int count) {
    // The result owns its native vector. A zero pointer from the native side gives null.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.TimeRangeVector_Repeat(TimeRange.getCPtr(value), count);
    TimeRangeVector ret = (cPtr == IntPtr.Zero) ? null : new TimeRangeVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.TimeRangeVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.TimeRangeVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, TimeRangeVector values) {
    // Validation of index against values is native, and any failure is rethrown here.
    maci_dotnet_nativePINVOKE.TimeRangeVector_SetRange(swigCPtr, index, TimeRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
