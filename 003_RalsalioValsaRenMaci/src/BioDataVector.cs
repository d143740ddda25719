/*
 * Wraps a native vector of BioData in a .NET list-like API, keeping the native pointer in a
 * HandleRef and forwarding its operations to maci_dotnet_nativePINVOKE. After most native calls it
 * checks SWIGPendingException and rethrows whatever exception the native side recorded, so
 * failures surface right after the call that caused them. The swigCMemOwn flag decides whether
 * Dispose or the finalizer deletes the native vector. The indexer hands out non-owning BioData
 * wrappers, while CopyTo hands out owning ones. The nested enumerator walks the vector by index
 * and watches Count for changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {

[Guid("4516A104-B353-4483-9546-7FB68957C41E")]
public class BioDataVector : IDisposable, IEnumerable<BioData>, global::System.Collections.IEnumerable {
  /// <summary>
  /// After Dispose this holds IntPtr.Zero, and any later call passes that zero handle on to the
  /// native functions.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, this wrapper deletes the native vector on Dispose. When it is false,
  /// Dispose only drops the handle.
  /// </summary>
  internal BioDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Set to false before the native delete in Dispose, so a second Dispose, or the finalizer, never
  /// deletes the same vector twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Null maps to a zero handle, so callers such as AddRange or the copy constructor pass a null
  /// pointer to the native side instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(BioDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers that were never disposed, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~BioDataVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking the instance keeps two threads calling Dispose from both passing the non-zero handle
    // check.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes native memory. A non-owning one just forgets its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the number of automation bio data.
  /// </summary>
  public int Count {
    get {
      // size() returns uint. The cast assumes the element count fits in an int.
      return (int)size();
    }
  }

  /// <summary>
  /// Returns whether the automation bio data have a fixed size.
  /// </summary>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns whether the automation bio data are read only.
  /// </summary>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns whether the automation bio data are synchronized.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the automation bio data capacity.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Rejects negative values and any value below the current size. For example, with 5
      // elements, 3 throws, while 10 calls reserve(10). The uint cast only runs on non-negative
      // values, because || short-circuits.
      if (value < 0 || (uint)value < size())
	throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Access to a automation bio data.
  /// <para>Parameter 'index' is the index of the automation bio data.</para>
  /// </summary>
  public BioData this[int index]  {
    // getitem builds its wrapper with ownership false, so disposing the returned BioData never
    // frees native memory.
    get {
      return getitem(index);
    }
    set {
      // A null value reaches the native side as a zero pointer through getCPtr, and any native
      // failure is rethrown from setitem.
      setitem(index, value);
    }
  }

  /// <summary>
  /// Adds items in enumeration order. foreach casts each item to BioData, so an item of another
  /// type throws InvalidCastException partway through, leaving the earlier items added.
  /// </summary>
  public BioDataVector(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (BioData element in c) {
      Add(element);
    }
  }

  /// <summary>
  /// Creates an empty, owning native vector. The ICollection constructor chains here, and the other
  /// public constructors pass in their own owning pointer.
  /// </summary>
  public BioDataVector() : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The new vector is built natively from other's pointer. A null other sends a zero pointer, and
  /// any native error is rethrown after the wrapper exists.
  /// </summary>
  public BioDataVector(BioDataVector other) : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_1(BioDataVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioDataVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_BioDataVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(BioData[] array) {
    // Copies the whole vector to the start of array. The four-argument overload does all the
    // validation.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(BioData[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks run in this order: null array, negative arguments, rank, then bounds. Example: with
  /// Count 4, index 2 and count 3, the sum 5 exceeds 4, so it throws before anything is written.
  /// Elements come from getitemcopy, so the array receives owning wrappers, unlike the indexer.
  /// </summary>
  public void CopyTo(int index, BioData[] array, int arrayIndex, int count) {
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
  /// Returns an automation bio data enumerator.
  /// </summary>
  public BioDataVectorEnumerator GetEnumerator() {
    // Returns the concrete enumerator type so foreach binds to it directly. The two interface
    // versions construct the same type.
    return new BioDataVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an automation bio data enumerator.
  /// </summary>
  IEnumerator<BioData> IEnumerable<BioData>.GetEnumerator() {
    return new BioDataVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an automation bio data enumerator.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new BioDataVectorEnumerator(this);
  }

  /// <summary>
  /// Automation bio data enumerator.
  /// </summary>
  [Guid("27B589E7-D4E5-4344-8FD0-6F8F6637B5EF")]
  public sealed class BioDataVectorEnumerator : global::System.Collections.Generic.IEnumerator<BioData>, global::System.Collections.IEnumerator {
    /// <summary>
    /// Automation bio data vector
    /// </summary>
    private BioDataVector collectionRef;
    /// <summary>
    /// Starts at -1, before the first element, and advances only when MoveNext succeeds.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext. It is set to null when a move is
    /// refused.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction and compared in MoveNext and Reset, so added or removed
    /// elements are detected.
    /// </summary>
    private int currentSize;

    public BioDataVectorEnumerator(BioDataVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Returns the current automation bio data.
    /// </summary>
    public BioData Current {
      // The checks run in order: not started, past the captured size, then no cached element. When
      // MoveNext is refused because Count changed, currentIndex stays put but currentObject is
      // null, so the third check throws.
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (BioData)currentObject;
      }
    }

    /// <summary>
    /// Returns the current automation bio data.
    /// </summary>
    object global::System.Collections.IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Advances to the next automation bio data.
    /// </summary>
    public bool MoveNext() {
      // Count is re-read on each step. Example: the captured size is 3, an Add raises Count to 4,
      // size == currentSize fails, and MoveNext returns false although elements remain.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	// Reads through the indexer, so the cached element is a non-owning wrapper.
	currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Sets the enumerator to its initial position, which is before the first automation bio data.
    /// </summary>
    public void Reset() {
      // The position is cleared before the size check, so even when Reset throws, the enumerator
      // sits before the first element again.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      // Only clears the position. It frees neither the vector nor any element.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    // Unlike most mutators here, Clear does not check for a pending native exception.
    maci_dotnet_nativePINVOKE.BioDataVector_Clear(swigCPtr);
  }

  public void Add(BioData x) {
    // Passes x's native pointer, or zero for null, and rethrows any exception the native side
    // recorded.
    maci_dotnet_nativePINVOKE.BioDataVector_Add(swigCPtr, BioData.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve skip the pending-exception check. Count and Capacity are built on
  /// them.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.BioDataVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.BioDataVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.BioDataVector_reserve(swigCPtr, n);
  }

  private BioData getitemcopy(int index) {
    // The wrapper owns its pointer, so disposing or finalizing it deletes that native object apart
    // from the vector.
    BioData ret = new BioData(maci_dotnet_nativePINVOKE.BioDataVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private BioData getitem(int index) {
    // The wrapper does not own its pointer, so neither its Dispose nor its finalizer frees
    // anything.
    BioData ret = new BioData(maci_dotnet_nativePINVOKE.BioDataVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, BioData val) {
    maci_dotnet_nativePINVOKE.BioDataVector_setitem(swigCPtr, index, BioData.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(BioDataVector values) {
    // A null values argument is passed as a zero pointer, and the native result decides whether
    // that fails.
    maci_dotnet_nativePINVOKE.BioDataVector_AddRange(swigCPtr, BioDataVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioDataVector GetRange(int index, int count) {
    // A zero pointer yields null. Otherwise the new vector owns its native memory and frees it on
    // Dispose or finalization.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.BioDataVector_GetRange(swigCPtr, index, count);
    BioDataVector ret = (cPtr == IntPtr.Zero) ? null : new BioDataVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, BioData x) {
    maci_dotnet_nativePINVOKE.BioDataVector_Insert(swigCPtr, index, BioData.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, BioDataVector values) {
    maci_dotnet_nativePINVOKE.BioDataVector_InsertRange(swigCPtr, index, BioDataVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No index check happens in .NET. Any native failure comes back through the pending-exception
  /// check.
  /// </summary>
  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.BioDataVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.BioDataVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory whose result owns its native memory. It returns null only when the native side
  /// returns a zero pointer.
  /// </summary>
  public static BioDataVector Repeat(BioData value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.BioDataVector_Repeat(BioData.getCPtr(value), count);
    BioDataVector ret = (cPtr == IntPtr.Zero) ? null : new BioDataVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.BioDataVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.BioDataVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Index and length checks happen natively, and failures are rethrown here.
  /// </summary>
  public void SetRange(int index, BioDataVector values) {
    maci_dotnet_nativePINVOKE.BioDataVector_SetRange(swigCPtr, index, BioDataVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
