/*
 * Wraps a natively allocated vector of ContactlessDesfireKey objects as a .NET list. Every
 * operation passes the HandleRef in swigCPtr to a function in maci_dotnet_nativePINVOKE, and after
 * most calls any exception the native side left pending is retrieved and rethrown in .NET. The
 * nested enumerator walks the vector through the indexer and compares Count against a snapshot
 * taken when enumeration began. Ownership is tracked by swigCMemOwn: only an instance created with
 * that flag set deletes the native vector, once, in Dispose or the finalizer, after which the
 * handle is zeroed.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {

[Guid("92266F84-ABDD-493F-9B74-540ABDA0419C")]
public class ContactlessDesfireKeyVector : IDisposable, IEnumerable<ContactlessDesfireKey>, IEnumerable {
  /// <summary>
  /// Handle to the native vector. HandleRef keeps this wrapper alive for the length of each interop
  /// call. Dispose zeroes it, so any later call passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this instance must delete the native vector. Dispose clears it before the delete, so
  /// a second Dispose cannot delete the vector again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose will delete it.
  /// GetRange and Repeat call this with true for vectors the native side has just created.
  /// </summary>
  internal ContactlessDesfireKeyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty native vector through the parameterless constructor, then appends
  /// elements one at a time with Add. foreach casts each element, so a collection holding anything
  /// other than a ContactlessDesfireKey throws InvalidCastException part way through.
  /// </summary>
  public ContactlessDesfireKeyVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ContactlessDesfireKey element in c) {
      this.Add(element);
    }
  }

  public ContactlessDesfireKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKeyVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies another vector on the native side. A null other is passed as a zero handle (see
  /// getCPtr).
  /// </summary>
  public ContactlessDesfireKeyVector(ContactlessDesfireKeyVector other) : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKeyVector__SWIG_1(ContactlessDesfireKeyVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any error the native constructor reports for the capacity argument surfaces here as a rethrown
  /// pending exception.
  /// </summary>
  public ContactlessDesfireKeyVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKeyVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Capacity {
    get {
      // The native capacity is a uint and is cast to int here.
      return (int)capacity();
    }
    set {
      // Rejects negative values before the uint cast, and also values below the current element
      // count. For example, with Count 5, setting 3 throws, while setting 8 reserves room for 8.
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

  /// <summary>
  /// Reads go through getitem, which wraps the native element with ownership false, so the returned
  /// object is not set to delete that memory. Writes go through setitem. Index errors come back
  /// from the native side as pending exceptions.
  /// </summary>
  public ContactlessDesfireKey this[int index]  {
    get {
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

  public void CopyTo(ContactlessDesfireKey[] array)
  {
    // Copies the whole vector to the start of array. It throws if array has fewer slots than
    // Count.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ContactlessDesfireKey[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before anything is copied, so a failed check leaves array untouched.
  /// With Count 4, index 2 and count 3 give 5 &gt; 4 and throw. Index 1 and count 3 into a 10-slot
  /// array at arrayIndex 7 pass (4 ≤ 4, 10 ≤ 10) and fill slots 7 to 9.
  /// </summary>
  public void CopyTo(int index, ContactlessDesfireKey[] array, int arrayIndex, int count)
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
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Enumerator that records Count when it is created and stops once the live Count differs. It
  /// fetches items lazily through the indexer, one per MoveNext.
  /// </summary>
  [Guid("6D09300C-9B85-4FFA-A930-88588A8B807D")]
  public sealed class ContactlessDesfireKeyVectorEnumerator : IEnumerator<ContactlessDesfireKey>, System.Collections.IEnumerator
  {
    private ContactlessDesfireKeyVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Item fetched by the last successful MoveNext. It is null before the first move and after a
    /// failed one, and Current treats null as an error.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count at creation time. MoveNext and Reset compare it with the live Count to detect size
    /// changes.
    /// </summary>
    private int currentSize;

    public ContactlessDesfireKeyVectorEnumerator(ContactlessDesfireKeyVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public ContactlessDesfireKey Current
    {
      get
      {
        // Checks run in this order: not started (index -1), past the snapshot end, then no cached
        // item.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ContactlessDesfireKey)currentObject;
      }
    }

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
      // Advances only while the next index is below the live Count and the live Count still equals
      // the snapshot. For example, with a snapshot of 3 and one element since removed (Count 2),
      // MoveNext returns false even at index 0 and clears the cached item.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset()
    {
      // Position is reset before the size check, so the enumerator is reset even when it throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize)
        throw new InvalidOperationException("Collection modified.");
    }

    public void Dispose()
    {
      // Clears only the position and cached item; the vector itself stays alive.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public ContactlessDesfireKeyVectorEnumerator GetEnumerator() {
    // Returns the concrete enumerator type, so foreach over this class binds to it directly. The
    // two interface versions below hand out the same type.
    return new ContactlessDesfireKeyVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  IEnumerator<ContactlessDesfireKey> IEnumerable<ContactlessDesfireKey>.GetEnumerator() {
    return new ContactlessDesfireKeyVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ContactlessDesfireKeyVectorEnumerator(this);
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Clear(swigCPtr);
  }

  public void Add(ContactlessDesfireKey x) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Add(swigCPtr, ContactlessDesfireKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ContactlessDesfireKeyVector values) {
    // A null values is passed to the native side as a zero handle.
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_AddRange(swigCPtr, ContactlessDesfireKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessDesfireKeyVector GetRange(int index, int count) {
    // Returns a new vector that owns its native storage, or null when the native call returns a
    // zero pointer. The pending-exception check runs only after the wrapper is built.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_GetRange(swigCPtr, index, count);
    ContactlessDesfireKeyVector ret = (cPtr == IntPtr.Zero) ? null : new ContactlessDesfireKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ContactlessDesfireKey x) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Insert(swigCPtr, index, ContactlessDesfireKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ContactlessDesfireKeyVector values) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_InsertRange(swigCPtr, index, ContactlessDesfireKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static ContactlessDesfireKeyVector Repeat(ContactlessDesfireKey value, int count) {
    // Static: builds a new native vector from value and count and wraps it with ownership, as
    // GetRange does.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Repeat(ContactlessDesfireKey.getCPtr(value), count);
    ContactlessDesfireKeyVector ret = (cPtr == IntPtr.Zero) ? null : new ContactlessDesfireKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ContactlessDesfireKeyVector values) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_SetRange(swigCPtr, index, ContactlessDesfireKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_capacity(swigCPtr);
    return ret;
  }

  private ContactlessDesfireKey getitem(int index) {
    ContactlessDesfireKey ret = new ContactlessDesfireKey(maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ContactlessDesfireKey getitemcopy(int index) {
    // Called only by CopyTo in this class.
    ContactlessDesfireKey ret = new ContactlessDesfireKey(maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ContactlessDesfireKey val) {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_setitem(swigCPtr, index, ContactlessDesfireKey.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    // Native counts are uint. Count and Capacity cast them to int for the public API.
    uint ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_size(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    // Called only from the Capacity setter, which has already rejected values below the current
    // size.
    maci_dotnet_nativePINVOKE.ContactlessDesfireKeyVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls. null maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(ContactlessDesfireKeyVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owned vector that was never disposed is still deleted when
  /// collected.
  /// </summary>
  ~ContactlessDesfireKeyVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops concurrent Dispose calls from both deleting. Ownership is cleared before the
    // delete, the handle is zeroed even for instances that do not own it, and finalization is
    // suppressed because nothing is left to free.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ContactlessDesfireKeyVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
