/*
 * Wraps a native vector of DesfireApplication objects in a list-like .NET class. Each operation
 * passes swigCPtr to a maci_dotnet_nativePINVOKE entry point and then rethrows any exception the
 * native call left pending in SWIGPendingException. A wrapper either owns its native vector,
 * deleting it once in Dispose or the finalizer, or only borrows it when built through the internal
 * constructor with cMemoryOwn false. The indexer hands out non-owning element wrappers, while
 * CopyTo fills arrays with owning ones. The nested enumerator reads through the indexer and stops
 * once Count differs from the count it saw at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// Native list of DesfireApplication elements with List-like members. Indexes and counts are ints on
/// this side.
/// </summary>
[Guid("897D82BF-E5C1-4325-BB19-652449CE4EBF")]
public class DesfireApplicationVector : global::System.IDisposable, global::System.Collections.Generic.IEnumerable<DesfireApplication> {
  /// <summary>
  /// Native vector pointer held in a HandleRef, which keeps this wrapper reachable during each
  /// P/Invoke call so the finalizer cannot delete the vector mid-call; replaced by a zero handle
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native vector; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative test has to come first, because casting -1 to uint gives 4294967295, which
      // would pass the size comparison. Values below the current size are also refused: with 5
      // elements, Capacity = 3 throws while Capacity = 10 calls reserve(10).
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)(value));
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

  /// <summary>
  /// Only Dispose takes a lock; every other member calls native code unguarded, so threads sharing
  /// one vector must synchronize among themselves.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// The getter returns a wrapper that does not own the element, so disposing it deletes nothing;
  /// the setter hands the value's native pointer to setitem.
  /// </summary>
  public DesfireApplication this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn false the vector belongs elsewhere and
  /// Dispose only drops the pointer.
  /// </summary>
  internal DesfireApplicationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Every element of c must be a DesfireApplication, or the foreach cast throws
  /// InvalidCastException. A null c throws after the empty native vector has already been created.
  /// </summary>
  public DesfireApplicationVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DesfireApplication element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; the ICollection constructor builds on
  /// it.
  /// </summary>
  public DesfireApplicationVector() : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other reaches the native constructor as a zero pointer through getCPtr; the new vector
  /// is owned by this wrapper.
  /// </summary>
  public DesfireApplicationVector(DesfireApplicationVector other) : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_1(DesfireApplicationVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DesfireApplicationVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_DesfireApplicationVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(DesfireApplication x) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Add(swigCPtr, DesfireApplication.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the elements of values in a single native call rather than one Add per element.
  /// </summary>
  public void AddRange(DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_AddRange(swigCPtr, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplicationVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Clear(swigCPtr);
  }

  public void CopyTo(DesfireApplication[] array)
  {
    // Copies the whole vector to the start of array; the four-argument overload does all
    // validation.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(DesfireApplication[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are checked before anything is copied, so a rejected call leaves array
  /// untouched. Example: with Count 4, CopyTo(1, array, 0, 3) copies elements 1 to 3 because 1 + 3
  /// = 4 fits, while a count of 4 would need index 5 and throws.
  /// </summary>
  public void CopyTo(int index, DesfireApplication[] array, int arrayIndex, int count)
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
    // Each slot gets an owning wrapper from getitemcopy, whose native object is deleted when that
    // wrapper is disposed or finalized, unlike the borrowed wrappers the indexer returns.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Safe to call more than once: the first call deletes an owned vector and zeroes the handle, and
  /// later calls see the zero handle and only suppress finalization. The lock serializes concurrent
  /// calls.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DesfireApplicationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs only for wrappers never disposed, since Dispose suppresses finalization.
  /// </summary>
  ~DesfireApplicationVector() {
    Dispose();
  }

  /// <summary>
  /// Used when other wrappers pass this vector to native calls; null maps to a zero pointer instead
  /// of throwing.
  /// </summary>
  internal static HandleRef getCPtr(DesfireApplicationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach bind to it directly instead of going
  /// through the interface.
  /// </summary>
  public DesfireApplicationVectorEnumerator GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }

  private DesfireApplication getitem(int index) {
    DesfireApplication ret = new DesfireApplication(maci_dotnet_nativePINVOKE.DesfireApplicationVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private DesfireApplication getitemcopy(int index) {
    DesfireApplication ret = new DesfireApplication(maci_dotnet_nativePINVOKE.DesfireApplicationVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null; otherwise the caller gets an owning vector whose
  /// Dispose deletes it.
  /// </summary>
  public DesfireApplicationVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireApplicationVector_GetRange(swigCPtr, index, count);
    DesfireApplicationVector ret = (cPtr == IntPtr.Zero) ? null : new DesfireApplicationVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No index check is made here; whatever error the native call records is rethrown after it.
  /// </summary>
  public void Insert(int index, DesfireApplication x) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Insert(swigCPtr, index, DesfireApplication.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_InsertRange(swigCPtr, index, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory whose result owns its native vector, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public static DesfireApplicationVector Repeat(DesfireApplication value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.DesfireApplicationVector_Repeat(DesfireApplication.getCPtr(value), count);
    DesfireApplicationVector ret = (cPtr == IntPtr.Zero) ? null : new DesfireApplicationVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, DesfireApplication val) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_setitem(swigCPtr, index, DesfireApplication.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, DesfireApplicationVector values) {
    maci_dotnet_nativePINVOKE.DesfireApplicationVector_SetRange(swigCPtr, index, DesfireApplicationVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireApplicationVector_size(swigCPtr);
    return ret;
  }

  global::System.Collections.Generic.IEnumerator<DesfireApplication> global::System.Collections.Generic.IEnumerable<DesfireApplication>.GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new DesfireApplicationVectorEnumerator(this);
  }


  /// <summary>
  /// Walks the vector by index through its indexer and treats any change of Count since
  /// construction as a modification. Only the count is compared, so replacing an element through
  /// the indexer goes unnoticed.
  /// </summary>
  [Guid("74BDE7CC-4666-4B07-BB61-1A6D2C728889")]
  public sealed class DesfireApplicationVectorEnumerator : global::System.Collections.Generic.IEnumerator<DesfireApplication>, global::System.Collections.IEnumerator {
    private DesfireApplicationVector collectionRef;
    /// <summary>
    /// -1 before the first MoveNext and after Reset or Dispose.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Element loaded by the last successful MoveNext; null before the start, after a failed move
    /// and after Reset.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction, which MoveNext and Reset compare against.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// The checks run in order, so before the first MoveNext the not-started message wins; a null
    /// currentObject after a failed move is reported as a modification.
    /// </summary>
    public DesfireApplication Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (DesfireApplication)currentObject;
      }
    }

    // Explicit non-generic interface implementation for IEnumerator extended by IEnumerator<(Of <(T>)>)
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public DesfireApplicationVectorEnumerator(DesfireApplicationVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Count is read once here; over an empty vector this is 0 and the first MoveNext returns
      // false.
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Only clears the position; the vector and its native memory are left to their own wrapper.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Example: over 3 elements, three calls succeed with indexes 0, 1 and 2. If an Add makes Count
    /// 4 after the second call, the third sees 4 != 3, returns false and clears currentObject, so
    /// Current then throws.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Stores the indexer's non-owning wrapper, so disposing it frees nothing.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position is cleared before the count is checked, so even when Reset throws the
    /// enumerator is back before the first element.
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
