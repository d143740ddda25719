/*
 * Presents a native vector of FileDetails as a managed list with indexing, range operations and
 * enumeration. Most operations are a single native call followed by the pending-exception check.
 * Capacity, CopyTo and the enumerator add managed argument checks on top of the private size,
 * capacity, reserve and getitem helpers. Elements read through the indexer are non-owning
 * wrappers, while GetRange and Repeat return new vectors that own their native storage. The vector
 * itself is freed by Dispose or the finalizer when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Generic;


[GuidAttribute("D808C752-91C2-409A-858B-7E182080B87D")]
public class FileDetailsPtrVector : IDisposable, IEnumerable<FileDetails>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector; true for every public constructor and for
  /// vectors returned by GetRange and Repeat.
  /// </summary>
  protected bool swigCMemOwn;

  internal FileDetailsPtrVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Fills the vector element by element through Add. foreach casts each item to FileDetails, so an
  /// item of another type throws InvalidCastException partway through, with the earlier items
  /// already added.
  /// </summary>
  public FileDetailsPtrVector(ICollection c) : this() {
    if (c == null) {
      throw new ArgumentNullException("c");
    }
    foreach (FileDetails element in c) {
      this.Add(element);
    }
  }

  public FileDetailsPtrVector() : this(maci_dotnet_nativePINVOKE.new_FileDetailsPtrVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from other; a null other becomes a zero pointer via getCPtr.
  /// </summary>
  public FileDetailsPtrVector(FileDetailsPtrVector other) : this(maci_dotnet_nativePINVOKE.new_FileDetailsPtrVector__SWIG_1(FileDetailsPtrVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any error the native constructor records for this capacity is rethrown here.
  /// </summary>
  public FileDetailsPtrVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_FileDetailsPtrVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Capacity may grow but never drop below the element count: with Count 5, setting 3 or -1
      // throws, while setting 10 reserves room for ten. The negative test runs first, so the uint
      // cast never sees a negative number.
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int.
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
  /// Reads return a non-owning wrapper from getitem; writes go through setitem.
  /// </summary>
  public FileDetails this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public void Add(FileDetails x) {
    // A null x reaches native code as a zero pointer via getCPtr.
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Add(swigCPtr, FileDetails.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(FileDetailsPtrVector values) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_AddRange(swigCPtr, FileDetailsPtrVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike most members, this helper skips the pending-exception check, as do size, reserve, Clear
  /// and the parameterless Reverse.
  /// </summary>
  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.FileDetailsPtrVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Clear(swigCPtr);
  }

  public void CopyTo(FileDetails[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(FileDetails[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks run in order: null array, each negative argument, a multi-dimensional array, then
  /// bounds. With Count 4, index 2 and count 3 give 5 &gt; 4 and throw; index 1 and count 3 into a
  /// 5-element array at arrayIndex 2 copy items 1 to 3 into slots 2 to 4. Items come from
  /// getitemcopy, not from the indexer.
  /// </summary>
  public void CopyTo(int index, FileDetails[] array, int arrayIndex, int count) {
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
  /// Returns the concrete enumerator type, so foreach over a variable of this class binds to it
  /// directly.
  /// </summary>
  public Ralsalio.ValsaRen.Maci.FileDetailsPtrVector.FileDetailsPtrVectorEnumerator GetEnumerator() {
    return new FileDetailsPtrVectorEnumerator(this);
  }
  
  // Type-safe enumerator
  // Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  // whenever the collection is modified. This has been done for changes in the size of the
  // collection but not when one of the elements of the collection is modified as it is a bit
  // tricky to detect unmanaged code that modifies the collection under our feet.
  [GuidAttribute("8AA14816-F696-4784-9F24-BE514369706F")]
  public sealed class FileDetailsPtrVectorEnumerator : System.Collections.Generic.IEnumerator<FileDetails> 
, System.Collections.IEnumerator
    {
    private FileDetailsPtrVector collectionRef;
    /// <summary>
    /// -1 before the first MoveNext and after Reset or Dispose.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Cached element behind Current; set to null whenever MoveNext fails.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction; MoveNext and Reset compare against it to detect additions or
    /// removals.
    /// </summary>
    private int currentSize;

    public FileDetails Current {
      get {
        // Checks run in order: not started while currentIndex is -1, then an index past the
        // captured size, then a null cached element, which every failed MoveNext leaves behind.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (FileDetails)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Snapshots Count so later size changes can be detected; the collection is referenced, not
    /// copied.
    /// </summary>
    public FileDetailsPtrVectorEnumerator(FileDetailsPtrVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Only resets the position; the collection is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // A move succeeds only if another element exists and Count still equals the snapshot. With a
      // snapshot of 3 and an item added during enumeration, size is 4, so the next MoveNext
      // returns false even though currentIndex+1 < 4.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so Current is a non-owning wrapper from getitem.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
        // The position is cleared before the size check, so even when Reset throws the enumerator
        // is back at the start.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
    }
  }

  // Type-safe IEnumerable
  System.Collections.Generic.IEnumerator<FileDetails> System.Collections.Generic.IEnumerable<FileDetails>.GetEnumerator() {
    return new FileDetailsPtrVectorEnumerator(this);
  }

  // Type-unsafe IEnumerable
  IEnumerator IEnumerable.GetEnumerator() {
    return new FileDetailsPtrVectorEnumerator(this);
  }
  
  public void Insert(int index, FileDetails x) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Insert(swigCPtr, index, FileDetails.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, FileDetailsPtrVector values) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_InsertRange(swigCPtr, index, FileDetailsPtrVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static FileDetailsPtrVector Repeat(FileDetails value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Repeat(FileDetails.getCPtr(value), count);
    // A zero native pointer becomes null; otherwise the new vector owns its storage.
    FileDetailsPtrVector ret = (cPtr == IntPtr.Zero) ? null : new FileDetailsPtrVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_reserve(swigCPtr, n);
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.FileDetailsPtrVector_size(swigCPtr);
    return ret;
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Called only from CopyTo; the wrapper comes from InstantiateConcreteFileDetailsObject with
  /// ownership false, so disposing it deletes nothing.
  /// </summary>
  private FileDetails getitemcopy(int index) {
    FileDetails ret = maci_dotnet_nativePINVOKE.InstantiateConcreteFileDetailsObject(maci_dotnet_nativePINVOKE.FileDetailsPtrVector_getitemcopy(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private FileDetails getitem(int index) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.FileDetailsPtrVector_getitem(swigCPtr, index);
    // A zero pointer gives null; otherwise a plain FileDetails wrapper that does not own the
    // element.
    FileDetails ret = (cPtr == IntPtr.Zero) ? null : new FileDetails(cPtr, false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, FileDetails val) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_setitem(swigCPtr, index, FileDetails.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Ralsalio.ValsaRen.Maci.FileDetailsPtrVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.FileDetailsPtrVector_GetRange(swigCPtr, index, count);
    // Same null mapping as Repeat; the returned vector owns its native storage.
    Ralsalio.ValsaRen.Maci.FileDetailsPtrVector ret = (cPtr == IntPtr.Zero) ? null : new Ralsalio.ValsaRen.Maci.FileDetailsPtrVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRange(int index, FileDetailsPtrVector values) {
    maci_dotnet_nativePINVOKE.FileDetailsPtrVector_SetRange(swigCPtr, index, FileDetailsPtrVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  ~FileDetailsPtrVector() {
    Dispose();
  }

  /// <summary>
  /// Same pattern as the other wrappers: delete only when owned and non-zero, clear ownership
  /// first, then zero the handle so repeat calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_FileDetailsPtrVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  internal static HandleRef getCPtr(FileDetailsPtrVector obj) {
    // A null vector maps to a zero handle for native calls such as AddRange and SetRange.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}
