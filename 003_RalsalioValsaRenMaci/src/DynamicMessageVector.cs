/*
 * Wraps a native vector of DynamicMessage objects behind a list-like managed API, holding the
 * native pointer in swigCPtr and forwarding each operation to a maci_dotnet_nativePINVOKE entry
 * point. After most native calls the wrapper checks SWIGPendingException and rethrows any
 * exception the native side recorded, so the error surfaces at the call that caused it.
 * swigCMemOwn decides whether Dispose or the finalizer deletes the native vector; vectors built by
 * the public constructors or returned by GetRange and Repeat own theirs. The indexer hands out
 * element wrappers created with a false ownership flag, while CopyTo fills arrays with wrappers
 * from getitemcopy created with true. The nested enumerator walks the vector by index and stops
 * advancing once Count changes.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
/// Swig interface to wrap a vector of
/// swig classes or enums
///
[Guid("9851A4C9-2848-46E5-8298-0CC8567F4EF4")]
public class DynamicMessageVector : IDisposable, IEnumerable<DynamicMessage>, IEnumerable {
  /// <summary>
  /// Native vector pointer; HandleRef ties it to this wrapper so the wrapper is not collected while
  /// a native call using it is still running. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative check must come first because casting a negative int to uint wraps to a huge
      // value that would pass the size test. Example: with 5 elements, setting 3 throws, while
      // setting 10 calls reserve(10).
      if (value < 0 || (uint)value < size())
	throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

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
  /// The getter goes through getitem, so the returned wrapper carries a false ownership flag; the
  /// setter passes the element's native pointer to setitem.
  /// </summary>
  public DynamicMessage this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Adopts an existing native pointer; the public constructors, GetRange and Repeat all reach it
  /// with ownership set to true.
  /// </summary>
  internal DynamicMessageVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds an empty owned vector first, then adds the items one at a time; foreach casts each item
  /// to DynamicMessage, so an item of another type raises InvalidCastException partway through.
  /// </summary>
  public DynamicMessageVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DynamicMessage element in c) {
      this.Add(element);
    }
  }

  public DynamicMessageVector() : this(maci_dotnet_nativePINVOKE.new_DynamicMessageVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds the new vector from other's pointer; a null other arrives there as a
  /// zero handle.
  /// </summary>
  public DynamicMessageVector(DynamicMessageVector other) : this(maci_dotnet_nativePINVOKE.new_DynamicMessageVector__SWIG_1(DynamicMessageVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicMessageVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_DynamicMessageVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the element's native pointer crosses to native code, not the managed wrapper.
  /// </summary>
  public void Add(DynamicMessage x) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_Add(swigCPtr, DynamicMessage.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(DynamicMessageVector values) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_AddRange(swigCPtr, DynamicMessageVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.DynamicMessageVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_Clear(swigCPtr);
  }

  public void CopyTo(DynamicMessage[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(DynamicMessage[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are validated before any element is read, so a rejected call leaves the array
  /// untouched. Example: Count 4, index 1, count 3, arrayIndex 0 and array length 3 pass both
  /// bounds (1+3 &lt;= 4, 0+3 &lt;= 3) and fill slots 0 to 2 with items 1 to 3.
  /// </summary>
  public void CopyTo(int index, DynamicMessage[] array, int arrayIndex, int count)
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
    // Elements come from getitemcopy, which passes true as the ownership flag, unlike the indexer.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The lock stops concurrent callers from deleting the native vector twice; after the first call
  /// the handle is zero and the body is skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DynamicMessageVector(swigCPtr);
        }
        // With a zero handle, the finalizer's later call to Dispose does nothing, and getCPtr on
        // this wrapper yields a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs only for wrappers that were never disposed, since Dispose suppresses finalization; it
  /// deletes the native vector only while swigCMemOwn is still set.
  /// </summary>
  ~DynamicMessageVector() {
    Dispose();
  }

  /// <summary>
  /// Lets a null wrapper be passed to native calls as a zero pointer instead of raising
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(DynamicMessageVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public DynamicMessageVectorEnumerator GetEnumerator() {
    return new DynamicMessageVectorEnumerator(this);
  }

  private DynamicMessage getitem(int index) {
    // Passes false as the ownership flag, in contrast to getitemcopy, which passes true for the
    // elements that CopyTo hands out.
    DynamicMessage ret = new DynamicMessage(maci_dotnet_nativePINVOKE.DynamicMessageVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private DynamicMessage getitemcopy(int index) {
    DynamicMessage ret = new DynamicMessage(maci_dotnet_nativePINVOKE.DynamicMessageVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DynamicMessageVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DynamicMessageVector_GetRange(swigCPtr, index, count);
    // A zero pointer from native code becomes null; otherwise the new wrapper owns the returned
    // vector.
    DynamicMessageVector ret = (cPtr == IntPtr.Zero) ? null : new DynamicMessageVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, DynamicMessage x) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_Insert(swigCPtr, index, DynamicMessage.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, DynamicMessageVector values) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_InsertRange(swigCPtr, index, DynamicMessageVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static DynamicMessageVector Repeat(DynamicMessage value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DynamicMessageVector_Repeat(DynamicMessage.getCPtr(value), count);
    DynamicMessageVector ret = (cPtr == IntPtr.Zero) ? null : new DynamicMessageVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached only from the Capacity setter, which has already rejected negative values and values
  /// below the current size.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, DynamicMessage val) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_setitem(swigCPtr, index, DynamicMessage.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, DynamicMessageVector values) {
    maci_dotnet_nativePINVOKE.DynamicMessageVector_SetRange(swigCPtr, index, DynamicMessageVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.DynamicMessageVector_size(swigCPtr);
    return ret;
  }

  IEnumerator<DynamicMessage> IEnumerable<DynamicMessage>.GetEnumerator() {
    return new DynamicMessageVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new DynamicMessageVectorEnumerator(this);
  }

  /// <summary>
  /// Index-based enumerator that records Count when created and refuses to advance once Count
  /// differs.
  /// </summary>
  [Guid("F6071742-22BA-4ED0-AD2C-E7790726DE43")]
  public sealed class DynamicMessageVectorEnumerator : IEnumerator<DynamicMessage>, IDisposable, IEnumerator {
    private DynamicMessageVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count snapshot taken in the constructor and compared against the live Count on each MoveNext
    /// and Reset.
    /// </summary>
    private int currentSize;

    public DynamicMessage Current {
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (DynamicMessage)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Starts before the first element at index -1, so Current throws until MoveNext succeeds.
    /// </summary>
    public DynamicMessageVectorEnumerator(DynamicMessageVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Returns the enumerator to its not-started state; it holds no native resource of its own.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: created over 3 elements, then an Add makes Count 4; the next MoveNext sees 4 != 3
      // and returns false without advancing.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	// Each step reads through the collection's indexer, so the current element is a wrapper with a
	// false ownership flag.
	currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position is cleared before the size check, so even when Reset throws the enumerator is
    /// back at its starting state.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

  }

}

}
