/*
 * Presents a native vector of UsbScriptKey objects as a list-like .NET collection. Size, capacity,
 * indexing, range edits and copying all go through native calls on the stored handle, and most of
 * those calls check for a pending native exception afterwards. The nested enumerator records the
 * element count when it is created and stops, or throws, once that count changes. Owning instances
 * free the native vector in Dispose or in the finalizer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

[GuidAttribute("0DF2FD44-5040-43E7-A4A0-C22CE9EF3394")]
public class UsbScriptKeyVector : IDisposable, IEnumerable<UsbScriptKey>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UsbScriptKeyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UsbScriptKeyVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Starts from an empty, owning native vector through this(), then adds the elements one at a
  /// time in enumeration order. Every item in c must be a UsbScriptKey, or the foreach cast throws
  /// InvalidCastException.
  /// </summary>
  public UsbScriptKeyVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (UsbScriptKey element in c) {
      this.Add(element);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
    // Capacity cannot be set below the current count. With 3 elements, setting 2 throws, while
    // setting 10 passes 10 to reserve. The negative test runs first, so -1 is rejected before the
    // uint cast could turn it into a huge value.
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

  public UsbScriptKey this[int index]  {
    get {
      // The getter returns a non-owning wrapper from getitem. CopyTo instead uses owning copies
      // from getitemcopy.
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(UsbScriptKey[] array)
  {
    // Copies the whole vector into the array, starting at array position 0.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(UsbScriptKey[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Example: with Count 5, index 2 and count 3 copy elements 2, 3 and 4 to array[arrayIndex]
  /// onwards. Index 3 with count 3 throws, because 3+3 = 6 is greater than 5.
  /// </summary>
  public void CopyTo(int index, UsbScriptKey[] array, int arrayIndex, int count)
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
    // The source range and the room in the destination are both checked before anything is
    // written, so a call that fails leaves the array untouched.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  public UsbScriptKeyVectorEnumerator GetEnumerator() {
    return new UsbScriptKeyVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  [GuidAttribute("4B747387-045D-4FC2-87FF-1D0E53E15FCC")]
  public sealed class UsbScriptKeyVectorEnumerator : IEnumerator<UsbScriptKey>, System.Collections.IEnumerator
  {
    private UsbScriptKeyVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext; null marks the state before the
    /// first move or after a failed one.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// The count recorded at creation. MoveNext and Reset compare the live Count against it.
    /// </summary>
    private int currentSize;

    public UsbScriptKeyVectorEnumerator(UsbScriptKeyVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public UsbScriptKey Current
    {
      get
      {
        // Current throws before the first MoveNext, after moving past the end, and after a
        // MoveNext that failed because the count changed.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (UsbScriptKey)currentObject;
      }
    }

    // Type-unsafe iEnumerator.Current
    object System.Collections.IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Example: with currentSize 2, the first two moves reach indexes 0 and 1 and the third
      // returns false. If one element is added after creation, the live size 3 differs from 2, so
      // the next move fails.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // The element is fetched through the indexer, so the enumerator yields non-owning
        // wrappers.
        currentObject = collectionRef[currentIndex];
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // Reset rewinds before checking the count, so the enumerator is back at the start even when
      // it throws.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Dispose only clears the position. It does not touch the collection or any native memory.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; the ICollection constructor builds on
  /// this one.
  /// </summary>
  public UsbScriptKeyVector() : this(maci_dotnet_nativePINVOKE.new_UsbScriptKeyVector__SWIG_0(), true) {
  }

  public UsbScriptKeyVector(UsbScriptKeyVector other) : this(maci_dotnet_nativePINVOKE.new_UsbScriptKeyVector__SWIG_1(UsbScriptKeyVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UsbScriptKeyVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_UsbScriptKeyVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(UsbScriptKey x) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Add(swigCPtr, UsbScriptKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(UsbScriptKeyVector values) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_AddRange(swigCPtr, UsbScriptKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.UsbScriptKeyVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Clear(swigCPtr);
  }

  public UsbScriptKeyVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.UsbScriptKeyVector_GetRange(swigCPtr, index, count);
    // A zero pointer from native code gives null rather than a wrapper. A non-null result is a new
    // vector owned by the caller.
    UsbScriptKeyVector ret = (cPtr == IntPtr.Zero) ? null : new UsbScriptKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, UsbScriptKey x) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Insert(swigCPtr, index, UsbScriptKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, UsbScriptKeyVector values) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_InsertRange(swigCPtr, index, UsbScriptKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that builds a new owning vector from value and count. It returns null if the
  /// native call gives a zero pointer.
  /// </summary>
  public static UsbScriptKeyVector Repeat(UsbScriptKey value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Repeat(UsbScriptKey.getCPtr(value), count);
    UsbScriptKeyVector ret = (cPtr == IntPtr.Zero) ? null : new UsbScriptKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, UsbScriptKeyVector values) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_SetRange(swigCPtr, index, UsbScriptKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.UsbScriptKeyVector_size(swigCPtr);
    return ret;
  }

  private UsbScriptKey getitem(int index) {
    UsbScriptKey ret = new UsbScriptKey(maci_dotnet_nativePINVOKE.UsbScriptKeyVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private UsbScriptKey getitemcopy(int index) {
    UsbScriptKey ret = new UsbScriptKey(maci_dotnet_nativePINVOKE.UsbScriptKeyVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, UsbScriptKey val) {
    maci_dotnet_nativePINVOKE.UsbScriptKeyVector_setitem(swigCPtr, index, UsbScriptKey.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  // proper IEnumerable support
  IEnumerator<UsbScriptKey> IEnumerable<UsbScriptKey>.GetEnumerator()
  {
    // Both interface GetEnumerator methods return the same nested enumerator type as the public
    // one, so foreach behaves the same through any of them.
    return new UsbScriptKeyVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return new UsbScriptKeyVectorEnumerator(this);
  }

  ~UsbScriptKeyVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means this vector was already disposed, so repeated calls do nothing native.
      if(swigCPtr.Handle  != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete stops a second Dispose from freeing the native
          // vector again.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UsbScriptKeyVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
}
