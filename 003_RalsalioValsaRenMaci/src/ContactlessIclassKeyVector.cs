namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Vector of <see cref="ContactlessIclassKey"/> elements.
/// </summary>
[System.Runtime.InteropServices.Guid("1FB72284-237B-401B-870C-436757D298BC")]
public class ContactlessIclassKeyVector : System.IDisposable, System.Collections.Generic.IEnumerable<ContactlessIclassKey>
, System.Collections.IEnumerable
 {
  /// <summary>
  /// Handle to the native key vector. HandleRef keeps this wrapper alive during each native call,
  /// so finalization cannot delete the vector mid-call. swigCMemOwn says whether Dispose deletes
  /// it.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <exclude/>
  protected bool swigCMemOwn;

  /// <summary>
  /// Gets or sets the capacity.
  /// <para>Managed access to the vector capacity.</para></summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // A value smaller than the current Count throws, so capacity only grows here. Example: Count
      // 4, setting 2 throws, setting 10 reserves space for 10 keys.
      if (value < 0 || (uint)value < size()) 
        throw new ArgumentOutOfRangeException("Capacity");      
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Gets the count.
  /// <para>Managed access to the vector size.</para></summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  /// <summary>
  /// Gets a value indicating whether this instance is fixed size.
  /// <para>Are elements removed from the list</para></summary>
  public bool IsFixedSize {
    get { return false; }
  }

  /// <summary>
  /// Gets a value indicating whether this instance is read only.
  /// <para>Can the elements be changed</para></summary>
  public bool IsReadOnly {
    get { return false; }
  }

  /// <summary>
  /// Gets a value indicating whether this instance is synchronized.
  /// <para>Can the vector be used by multiple threads.</para></summary>
  public bool IsSynchronized {
    get { return false; }
  }

  /// <summary>
  /// Gets or sets the <see cref="ContactlessIclassKey"/> at the specified index.
  /// <para>Access to array elements.</para></summary>
  /// <param name="index">The index.</param>
  public ContactlessIclassKey this[int index]  {
    get { return getitem(index); }
    set { setitem(index, value); }
  }

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native vector; false leaves
  /// that to the creator.
  /// </summary>
  internal ContactlessIclassKeyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ContactlessIclassKeyVector"/> class.
  /// <para>Initialize the vector with a managed collection.</para></summary>
  /// <param name="c">The collection.</param>
  /// <exception cref="ArgumentNullException">Collection cannot be null.</exception>
  /// <exception cref="InvalidCastException">Collection must contain elements of type ContactlessIclassKey.</exception>
  public ContactlessIclassKeyVector(System.Collections.ICollection c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    // Every element must be a ContactlessIclassKey or the cast throws InvalidCastException; keys
    // added before that point remain in the partly built vector.
    foreach (ContactlessIclassKey element in c) {
      Add(element);
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ContactlessIclassKeyVector"/> class.
  /// <para>Creates a new vector.</para></summary>
  public ContactlessIclassKeyVector() : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKeyVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ContactlessIclassKeyVector"/> class.
  /// <para>Copies another vector.</para></summary>
  /// <param name="other">The other.</param>
  public ContactlessIclassKeyVector(ContactlessIclassKeyVector other) : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKeyVector__SWIG_1(ContactlessIclassKeyVector.getCPtr(other)), true) {
    // Native errors are stored as pending rather than thrown across the native boundary; this
    // check rethrows them in managed code. Members without it, such as Clear, Reverse() and
    // capacity, never report a native error this way.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ContactlessIclassKeyVector"/> class.
  /// <para>Creates a vector with initial capacity.</para></summary>
  /// <param name="capacity">The capacity.</param>
  public ContactlessIclassKeyVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKeyVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the specified value.
  /// <para>Add an element to the vector.</para></summary>
  /// <param name="x">The value.</param>
  public void Add(ContactlessIclassKey x) {
    // The key is passed by native handle; a null key becomes a zero handle.
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Add(swigCPtr, ContactlessIclassKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the range.
  /// <para>Add elements to the vector.</para></summary>
  /// <param name="values">The values.</param>
  public void AddRange(ContactlessIclassKeyVector values) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_AddRange(swigCPtr, ContactlessIclassKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the vector.
  /// <para>Remove all elements from the vector.</para></summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Copies to the array element starting at index 0.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="array">The array.</param>
  public void CopyTo(ContactlessIclassKey[] array)  {
      CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies to the array starting at array index.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="array">The array.</param>
  /// <param name="arrayIndex">Index of the array.</param>
  public void CopyTo(ContactlessIclassKey[] array, int arrayIndex)  {
      CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies to the count of elements starting at array index.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="array">The array.</param>
  /// <param name="arrayIndex">Index of the array.</param>
  /// <param name="count">The count.</param>
  public void CopyTo(int index, ContactlessIclassKey[] array, int arrayIndex, int count)  {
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
    // Example: Count 4, index 1, count 4 would read source elements 1 to 4, so 5 > 4 throws and
    // nothing is copied.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Each slot receives an owning copy from getitemcopy, not a view into this vector's storage.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <exclude/>
  public virtual void Dispose() {
    // Under the lock, the handle is zeroed after the first call, so later calls from code or the
    // finalizer skip the delete. Clearing ownership first means the native vector is deleted no
    // more than once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_ContactlessIclassKeyVector(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, so the finalizer never runs once the wrapper is disposed.
      GC.SuppressFinalize(this);
    }
  }

  ~ContactlessIclassKeyVector() {
    Dispose();
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ContactlessIclassKeyVector obj) {
    // Null maps to a zero handle, the value native functions receive for a null argument.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns an enumerator that can iterate through a collection.
  /// </summary>
  /// <returns>
  /// An <see cref="System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
  /// </returns>
  public ContactlessIclassKeyVectorEnumerator GetEnumerator() {
    return new ContactlessIclassKeyVectorEnumerator(this);
  }

  private ContactlessIclassKey getitem(int index) {
    // Not owning: the wrapper refers to storage inside this vector, so it is usable only while the
    // vector lives and still holds that key.
    ContactlessIclassKey ret = new ContactlessIclassKey(maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ContactlessIclassKey getitemcopy(int index) {
    // Owning, unlike getitem, so the result stays independent of later changes to this vector.
    ContactlessIclassKey ret = new ContactlessIclassKey(maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets a range of the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  /// <returns></returns>
  public ContactlessIclassKeyVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_GetRange(swigCPtr, index, count);
    // Null when the native side returns a zero pointer; otherwise the new vector owns its memory.
    ContactlessIclassKeyVector ret = (cPtr == IntPtr.Zero) ? null : new ContactlessIclassKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts the specified value.
  /// <para>Insert an element into the vector at index.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="x">The value.</param>
  public void Insert(int index, ContactlessIclassKey x) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Insert(swigCPtr, index, ContactlessIclassKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts the range.
  /// <para>Insert elements into the vector at index.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void InsertRange(int index, ContactlessIclassKeyVector values) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_InsertRange(swigCPtr, index, ContactlessIclassKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the element at the specified index.
  /// <para>Remove an element from the collection</para></summary>
  /// <param name="index">The index.</param>
  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the elements of the range specified.
  /// <para>Remove range of elements.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repeats the specified value.
  /// </summary>
  /// <param name="value">The value.</param>
  /// <param name="count">The count.</param>
  /// <returns></returns>
  public static ContactlessIclassKeyVector Repeat(ContactlessIclassKey value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Repeat(ContactlessIclassKey.getCPtr(value), count);
    // Same rule as GetRange: zero pointer gives null, anything else is an owning vector.
    ContactlessIclassKeyVector ret = (cPtr == IntPtr.Zero) ? null : new ContactlessIclassKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Reverses this instance.
  /// </summary>
  public void Reverse() {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Reverse__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Reverses the part of the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, ContactlessIclassKey val) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_setitem(swigCPtr, index, ContactlessIclassKey.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets a range in the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void SetRange(int index, ContactlessIclassKeyVector values) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_SetRange(swigCPtr, index, ContactlessIclassKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessIclassKeyVector_size(swigCPtr);
    return ret;
  }

  System.Collections.Generic.IEnumerator<ContactlessIclassKey> System.Collections.Generic.IEnumerable<ContactlessIclassKey>.GetEnumerator() {
    return new ContactlessIclassKeyVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ContactlessIclassKeyVectorEnumerator(this);
  }

  /// <summary>
  /// Enumerator class for <see cref="ContactlessIclassKeyVector"/>.
  /// </summary>
  [System.Runtime.InteropServices.Guid("C9672AF6-9D8C-47A3-99A2-C15FE57E68BA")]
  public sealed class ContactlessIclassKeyVectorEnumerator : System.Collections.Generic.IEnumerator<ContactlessIclassKey>
, System.IDisposable
, System.Collections.IEnumerator
  {
    private ContactlessIclassKeyVector collectionRef;
    /// <summary>
    /// -1 means before the first key; each successful MoveNext adds one.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count recorded at creation and compared in MoveNext and Reset. Only a change in Count is
    /// detected; overwriting a key through the indexer is not.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// Gets the current element.
    /// </summary>
    public ContactlessIclassKey Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // currentObject is null after any MoveNext that returned false, including one refused
        // because Count changed.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ContactlessIclassKey)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactlessIclassKeyVectorEnumerator"/> class.
    /// <para>Initialize enumerator</para></summary>
    /// <param name="collection">The collection.</param>
    public ContactlessIclassKeyVectorEnumerator(ContactlessIclassKeyVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Disposes the enumerator.
    /// <para>Releases enumerator resources.</para></summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Moves to next.
    /// <para>Sets the enumerator to its next position, which is the next element in the collection.</para></summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: snapshot 2, index 0, Count still 2, so the move to index 1 succeeds. After a
      // RemoveAt drops Count to 1, every move is refused.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Keys come from the indexer, so they are non-owning views bound to the vector.
        currentObject = collectionRef[currentIndex];
      }
      else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Resets the enumerator.
    /// <para>Sets the enumerator to its initial position, which is before the first element in the collection.</para></summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Index and current key are cleared before the check, so the enumerator is back at the start
      // even when Reset throws.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
  }

}

}
