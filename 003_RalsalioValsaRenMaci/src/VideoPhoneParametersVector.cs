/*
 * Presents a native vector of VideoPhoneParameters as a .NET list: counting, indexing, adding,
 * inserting, removing, range operations, copying and enumeration all pass the held handle to
 * native entry points, and many of them check the pending-exception flag afterwards to rethrow
 * native errors. Capacity and CopyTo validate their arguments in managed code, while the other
 * members pass indexes on unchecked. Reads through the indexer wrap the element with ownership
 * off, whereas CopyTo fetches copies wrapped with ownership on. The nested enumerator records
 * Count when it is created and stops as soon as the size differs. Dispose and the finalizer delete
 * the native vector only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("69DD36C3-A55B-4D51-BC04-E353E10F828B")]
public class VideoPhoneParametersVector : IDisposable, IEnumerable<VideoPhoneParameters>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; the public constructors and the wrappers
  /// returned by GetRange and Repeat are created with it set.
  /// </summary>
  protected bool swigCMemOwn;

  internal VideoPhoneParametersVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The empty native vector is created by this() before the null check runs; foreach casts each
  /// element to VideoPhoneParameters, so an element of another type throws InvalidCastException.
  /// </summary>
  public VideoPhoneParametersVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (VideoPhoneParameters element in c) {
      this.Add(element);
    }
  }

  public VideoPhoneParametersVector() : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds the new vector natively from other's handle; the result is owned by this wrapper.
  /// </summary>
  public VideoPhoneParametersVector(VideoPhoneParametersVector other) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_1(VideoPhoneParametersVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The capacity is passed to the native constructor as an int with no managed check.
  /// </summary>
  public VideoPhoneParametersVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParametersVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // value < 0 is tested first so the uint cast cannot wrap a negative number; for example,
      // with 5 elements setting 3 throws, while setting 10 reserves room for 10.
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }


  public int Count {
    get {
      // Reads the native size on every access rather than caching it.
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

  public VideoPhoneParameters this[int index]  {
    set {
      // Neither accessor makes a managed range check; the index goes straight to the private
      // helpers.
      setitem(index, value);
    }
    get {
      // Returns a wrapper built with ownership false, unlike CopyTo, which hands out owning
      // copies.
      return getitem(index);
    }
  }


  public void Add(VideoPhoneParameters x) {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Add(swigCPtr, VideoPhoneParameters.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VideoPhoneParametersVector values) {
    // Appends all of values in one native call; a null values is passed as a zero handle by
    // getCPtr.
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_AddRange(swigCPtr, VideoPhoneParametersVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Clear(swigCPtr);
  }

  public void CopyTo(VideoPhoneParameters[] array)
  {
    // Copies every element to the start of the array; the array must hold at least Count slots or
    // the range check below throws.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(VideoPhoneParameters[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, VideoPhoneParameters[] array, int arrayIndex, int count)
  {
    // All arguments are checked before any element is copied, so a failed check leaves the array
    // untouched.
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

    // For Count 4 and index 1, count 3 passes (1+3 = 4) but count 4 fails (1+4 = 5 > 4);
    // arrayIndex+count is bounded by array.Length the same way.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Walks the vector by index through its indexer and treats any change in Count since creation as
  /// a modification.
  /// </summary>
  [Guid("8611542C-8AD2-40E0-B362-53A0D9056659")]
  public sealed class VideoPhoneParametersVectorEnumerator : System.Collections.Generic.IEnumerator<VideoPhoneParameters>, IDisposable, System.Collections.IEnumerator
  {
    private VideoPhoneParametersVector collectionRef;
    /// <summary>
    /// -1 means before the first element; MoveNext advances it only while the size matches the
    /// recorded size.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext; it is null after a failed move,
    /// Reset or Dispose.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction; it is never refreshed, not even by Reset.
    /// </summary>
    private int currentSize;

    public VideoPhoneParametersVectorEnumerator(VideoPhoneParametersVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public VideoPhoneParameters Current
    {
      get
      {
	// The checks run in this order, so before the first MoveNext the "not started" error wins over
	// the others.
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");

	if (currentIndex > currentSize - 1) 
	  throw new InvalidOperationException("Enumeration finished.");
        
	// currentObject is null after any MoveNext that returned false, including one that found a
	// changed size.
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");

	return (VideoPhoneParameters)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current
    {
      get
      {
	return Current;
      }
    }

    public bool MoveNext()
    {
      // The size is read fresh from the native vector on each call to compare with the recorded
      // one.
      int size = collectionRef.Count;

      // Example: recorded size 3 and index 1; if nothing changed, index 2 is reached, but if an
      // Add made the size 4 the move fails and no element is fetched.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);

      if (moveOkay)
      {
	currentIndex++;
	// Fetched through the indexer, so the current element is a non-owning wrapper.
	currentObject = collectionRef[currentIndex];
      }
      else
      {
	currentObject = null;
      }

      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before this check, so the enumerator is rewound even when it then
      // throws; since currentSize is kept, every later Reset on a changed vector throws too.
      if (collectionRef.Count != currentSize)
      {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose()
    {
      // Only the position is cleared; the vector and its native memory are left alone.
      currentIndex = -1;
      currentObject = null;
    }
  }


  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public VideoPhoneParametersVectorEnumerator GetEnumerator() {
    // Each new enumerator records the size now, so changes made before this call do not count as
    // modifications.
    return new VideoPhoneParametersVectorEnumerator(this);
  }

  IEnumerator<VideoPhoneParameters> IEnumerable<VideoPhoneParameters>.GetEnumerator() {
    // The generic and non-generic interface versions return the same enumerator type, so foreach
    // behaves the same through either.
    return new VideoPhoneParametersVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new VideoPhoneParametersVectorEnumerator(this);
  }


  private VideoPhoneParameters getitem(int index) {
    // The pointer is wrapped with ownership false, while getitemcopy below wraps its result with
    // ownership true.
    VideoPhoneParameters ret = new VideoPhoneParameters(maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private VideoPhoneParameters getitemcopy(int index) {
    VideoPhoneParameters ret = new VideoPhoneParameters(maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VideoPhoneParametersVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native side yields null; otherwise the range comes back as a new
    // vector owned by its wrapper.
    VideoPhoneParametersVector ret = (cPtr == IntPtr.Zero) ? null : new VideoPhoneParametersVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, VideoPhoneParameters x) {
    // Index and element go to the native side as given; errors come back through the
    // pending-exception check.
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Insert(swigCPtr, index, VideoPhoneParameters.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VideoPhoneParametersVector values) {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_InsertRange(swigCPtr, index, VideoPhoneParametersVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static VideoPhoneParametersVector Repeat(VideoPhoneParameters value, int count) {
    // Builds a new owned vector holding value repeated count times, or returns null if the native
    // side returns a zero pointer.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Repeat(VideoPhoneParameters.getCPtr(value), count);
    VideoPhoneParametersVector ret = (cPtr == IntPtr.Zero) ? null : new VideoPhoneParametersVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    // Reached through the Capacity setter, which has already rejected negative values and values
    // below the current size.
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, VideoPhoneParameters val) {
    // Backs the indexer setter; val is passed by handle, and a null val is passed as a zero
    // handle.
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_setitem(swigCPtr, index, VideoPhoneParameters.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VideoPhoneParametersVector values) {
    // Overwrites the elements from index onward with the contents of values in one native call.
    maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_SetRange(swigCPtr, index, VideoPhoneParametersVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    // Backs Count, the Capacity check and the enumerator's modification test.
    uint ret = maci_dotnet_nativePINVOKE.VideoPhoneParametersVector_size(swigCPtr);
    return ret;
  }

  public virtual void Dispose() {
    // The lock and the ownership flag together let the native vector be deleted at most once and
    // only when owned; the handle is then zeroed.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_VideoPhoneParametersVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~VideoPhoneParametersVector()
  {
    Dispose();
  }


  internal static HandleRef getCPtr(VideoPhoneParametersVector obj) {
    // Lets other wrappers pass this vector to native calls; null becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
