namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Vector of <see cref="ByteVector"/> elements.
/// </summary>
[System.Runtime.InteropServices.Guid("627D66F9-A6B0-4374-AB8D-399CB44D1189")]
public class ByteVectorVector : System.IDisposable, System.Collections.Generic.IEnumerable<ByteVector>
, System.Collections.IEnumerable
 {
  /// <summary>
  /// Wraps a native vector through a handle. HandleRef keeps this wrapper reachable for the whole
  /// of each native call, so the finalizer cannot free the vector while a call is still using it.
  /// swigCMemOwn decides whether Dispose deletes the native vector.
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
      // Values below the current Count are rejected, so this setter can only raise the capacity.
      // With Count 5, setting 3 throws and setting 8 reserves room for 8 elements.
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
  /// Gets or sets the <see cref="ByteVector"/> at the specified index.
  /// <para>Access to array elements.</para></summary>
  /// <param name="index">The index.</param>
  public ByteVector this[int index]  {
    get { return getitem(index); }
    set { setitem(index, value); }
  }

  /// <summary>
  /// With cMemoryOwn true this wrapper deletes the native vector on Dispose; with false the vector
  /// is left to whoever created it.
  /// </summary>
  internal ByteVectorVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ByteVectorVector"/> class.
  /// <para>Initialize the vector with a managed collection.</para></summary>
  /// <param name="c">The collection.</param>
  /// <exception cref="ArgumentNullException">Collection cannot be null.</exception>
  /// <exception cref="InvalidCastException">Collection must contain elements of type ByteVector.</exception>
  public ByteVectorVector(System.Collections.ICollection c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    // Each element must be a ByteVector or the foreach cast throws InvalidCastException; elements
    // added before the throw stay in the partly built vector.
    foreach (ByteVector element in c) {
      Add(element);
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ByteVectorVector"/> class.
  /// <para>Creates a new vector.</para></summary>
  public ByteVectorVector() : this(maci_dotnet_nativePINVOKE.new_ByteVectorVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ByteVectorVector"/> class.
  /// <para>Copies another vector.</para></summary>
  /// <param name="other">The other.</param>
  public ByteVectorVector(ByteVectorVector other) : this(maci_dotnet_nativePINVOKE.new_ByteVectorVector__SWIG_1(ByteVectorVector.getCPtr(other)), true) {
    // The native side records exceptions instead of throwing across the call boundary, and this
    // check rethrows them on the managed side. Calls without the check, such as Clear, Reverse()
    // and size, never surface a native error this way.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ByteVectorVector"/> class.
  /// <para>Creates a vector with initial capacity.</para></summary>
  /// <param name="capacity">The capacity.</param>
  public ByteVectorVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ByteVectorVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the specified value.
  /// <para>Add an element to the vector.</para></summary>
  /// <param name="x">The value.</param>
  public void Add(ByteVector x) {
    // The element travels by its native handle; a null x is passed as a zero handle.
    maci_dotnet_nativePINVOKE.ByteVectorVector_Add(swigCPtr, ByteVector.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the range.
  /// <para>Add elements to the vector.</para></summary>
  /// <param name="values">The values.</param>
  public void AddRange(ByteVectorVector values) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_AddRange(swigCPtr, ByteVectorVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.ByteVectorVector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the vector.
  /// <para>Remove all elements from the vector.</para></summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.ByteVectorVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Copies to the array element starting at index 0.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="array">The array.</param>
  public void CopyTo(ByteVector[] array)  {
      CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies to the array starting at array index.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="array">The array.</param>
  /// <param name="arrayIndex">Index of the array.</param>
  public void CopyTo(ByteVector[] array, int arrayIndex)  {
      CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies to the count of elements starting at array index.
  /// <para>Copy data to a C# array.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="array">The array.</param>
  /// <param name="arrayIndex">Index of the array.</param>
  /// <param name="count">The count.</param>
  public void CopyTo(int index, ByteVector[] array, int arrayIndex, int count)  {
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
    // Example: Count 5, index 2, count 4 needs source elements 2 to 5, so 6 > 5 throws before
    // anything is copied.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Elements are taken with getitemcopy, so each array slot holds an owning wrapper rather than
    // a view into this vector.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <exclude/>
  public virtual void Dispose() {
    // The lock plus zeroing the handle make a second Dispose, whether from code or the finalizer,
    // do nothing. Ownership is cleared before the delete, so the native vector is deleted at most
    // once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_ByteVectorVector(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was held, so a disposed wrapper never reaches the finalizer.
      GC.SuppressFinalize(this);
    }
  }

  ~ByteVectorVector() {
    Dispose();
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ByteVectorVector obj) {
    // A null wrapper maps to a zero handle, which is what the native functions receive for null
    // arguments.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns an enumerator that can iterate through a collection.
  /// </summary>
  /// <returns>
  /// An <see cref="System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
  /// </returns>
  public ByteVectorVectorEnumerator GetEnumerator() {
    return new ByteVectorVectorEnumerator(this);
  }

  private ByteVector getitem(int index) {
    // Created as not owning: it points into this vector's storage, so it is valid only while this
    // vector is alive and still holds that element.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ByteVectorVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ByteVector getitemcopy(int index) {
    // Created as owning, unlike getitem, so the result does not depend on later changes to this
    // vector.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ByteVectorVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets a range of the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  /// <returns></returns>
  public ByteVectorVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ByteVectorVector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native side gives null; otherwise the new vector owns its memory.
    ByteVectorVector ret = (cPtr == IntPtr.Zero) ? null : new ByteVectorVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts the specified value.
  /// <para>Insert an element into the vector at index.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="x">The value.</param>
  public void Insert(int index, ByteVector x) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_Insert(swigCPtr, index, ByteVector.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts the range.
  /// <para>Insert elements into the vector at index.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void InsertRange(int index, ByteVectorVector values) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_InsertRange(swigCPtr, index, ByteVectorVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the element at the specified index.
  /// <para>Remove an element from the collection</para></summary>
  /// <param name="index">The index.</param>
  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the elements of the range specified.
  /// <para>Remove range of elements.</para></summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repeats the specified value.
  /// </summary>
  /// <param name="value">The value.</param>
  /// <param name="count">The count.</param>
  /// <returns></returns>
  public static ByteVectorVector Repeat(ByteVector value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ByteVectorVector_Repeat(ByteVector.getCPtr(value), count);
    // Same rule as GetRange: zero pointer gives null, anything else is an owning vector.
    ByteVectorVector ret = (cPtr == IntPtr.Zero) ? null : new ByteVectorVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Reverses this instance.
  /// </summary>
  public void Reverse() {
    maci_dotnet_nativePINVOKE.ByteVectorVector_Reverse__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Reverses the part of the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, ByteVector val) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_setitem(swigCPtr, index, ByteVector.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets a range in the vector.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void SetRange(int index, ByteVectorVector values) {
    maci_dotnet_nativePINVOKE.ByteVectorVector_SetRange(swigCPtr, index, ByteVectorVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.ByteVectorVector_size(swigCPtr);
    return ret;
  }

  System.Collections.Generic.IEnumerator<ByteVector> System.Collections.Generic.IEnumerable<ByteVector>.GetEnumerator() {
    return new ByteVectorVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ByteVectorVectorEnumerator(this);
  }

  /// <summary>
  /// Enumerator class for <see cref="ByteVectorVector"/>.
  /// </summary>
  [System.Runtime.InteropServices.Guid("52C95853-E8F3-4AC8-877E-3456B36DC8F9")]
  public sealed class ByteVectorVectorEnumerator : System.Collections.Generic.IEnumerator<ByteVector>
, System.IDisposable
, System.Collections.IEnumerator
  {
    private ByteVectorVector collectionRef;
    /// <summary>
    /// -1 means positioned before the first element; MoveNext advances by exactly one.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count taken at creation, which MoveNext and Reset compare against. Only a changed Count is
    /// noticed; replacing an element through the indexer keeps the count and goes undetected.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// Gets the current element.
    /// </summary>
    public ByteVector Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // currentObject is null after any MoveNext that returned false, including one refused
        // because Count changed.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ByteVector)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ByteVectorVectorEnumerator"/> class.
    /// <para>Initialize enumerator</para></summary>
    /// <param name="collection">The collection.</param>
    public ByteVectorVectorEnumerator(ByteVectorVector collection) {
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
      // Example: snapshot 3, Count still 3, index 1 moves to 2. If an element was added so Count
      // is 4, the move is refused even though index 2 exists.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Elements come from the indexer, so they are non-owning views tied to the vector.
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
      // Position is reset before the check, so even a throwing Reset leaves the enumerator at the
      // start.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
  }

}

}
