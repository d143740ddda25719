/*
 * A List-like managed collection of IpRange values whose storage lives in a native vector
 * referenced by swigCPtr. Indexing, insertion, removal, range and reversal operations are each a
 * single call into maci_dotnet_nativePINVOKE. Most of these calls are followed by a
 * SWIGPendingException check that turns a recorded native error into a managed exception. Count
 * and Capacity read the native size and capacity, and CopyTo and the nested enumerator are built
 * on Count and the item accessors, so they always see live native state. The enumerator notices
 * changes only by comparing Count with the size it captured at creation.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

[Guid("B7356014-8807-4433-A282-76DFC24D1D95")]
public class IpRangeVector : IDisposable, IEnumerable<IpRange>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IpRangeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty native vector and appends in order. foreach casts each element to
  /// IpRange, so a member of another type throws InvalidCastException after the elements before it
  /// have already been added.
  /// </summary>
  public IpRangeVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (IpRange element in c) {
      this.Add(element);
    }
  }

  public IpRangeVector() : this(maci_dotnet_nativePINVOKE.new_IpRangeVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: the native side builds a separate vector from other's handle, and a null
  /// other is passed as a zero handle.
  /// </summary>
  public IpRangeVector(IpRangeVector other) : this(maci_dotnet_nativePINVOKE.new_IpRangeVector__SWIG_1(IpRangeVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IpRangeVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_IpRangeVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(IpRange x) {
    maci_dotnet_nativePINVOKE.IpRangeVector_Add(swigCPtr, IpRange.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(IpRangeVector values) {
    maci_dotnet_nativePINVOKE.IpRangeVector_AddRange(swigCPtr, IpRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike most members, capacity, size, Clear, reserve and the parameterless Reverse do not check
  /// SWIGPendingException after their native call.
  /// </summary>
  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.IpRangeVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.IpRangeVector_Clear(swigCPtr);
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative test must come first, because -1 cast to uint is 4294967295, which would pass
      // the size test. Shrinking below the current size is refused: with 5 elements, setting
      // Capacity to 3 throws.
      if (value < 0 || (uint)value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Both short overloads copy the whole vector, starting from element 0.
  /// </summary>
  public void CopyTo(IpRange[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IpRange[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every check runs before any copying, so a rejected request leaves array untouched. Example:
  /// with Count 4, index 2 and count 3 give 5 &gt; 4, which throws. Each slot receives an owned
  /// copy from getitemcopy, so it does not follow later changes to the vector.
  /// </summary>
  public void CopyTo(int index, IpRange[] array, int arrayIndex, int count) {
    if (array == null)
      throw new System.ArgumentNullException("array");
    if (index < 0)
      throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Same release rule as the other wrappers: the native vector is deleted at most once, only when
  /// owned, and the lock guards against Dispose racing the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IpRangeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IpRangeVector() {
    Dispose();
  }

  /// <summary>
  /// A null vector maps to a zero handle, so native functions receive a zero pointer instead of the
  /// wrapper throwing.
  /// </summary>
  internal static HandleRef getCPtr(IpRangeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  IEnumerator<IpRange> IEnumerable<IpRange>.GetEnumerator() {
    return new IpRangeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IpRangeVectorEnumerator(this);
  }

  /// <summary>
  /// The public typed overload lets foreach use the sealed enumerator directly; the two explicit
  /// interface versions return the same type.
  /// </summary>
  public IpRangeVectorEnumerator GetEnumerator() {
    return new IpRangeVectorEnumerator(this);
  }

  [Guid("4F6D95A9-C87A-48F1-87AB-144D903EDB7D")]
  public sealed class IpRangeVectorEnumerator : IEnumerator<IpRange>, IDisposable, IEnumerator {
    private IpRangeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at creation; any later difference from the live Count is treated as a
    /// modification.
    /// </summary>
    private int currentSize;

    public IpRangeVectorEnumerator(IpRangeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public IpRange Current {
      get {
        // The checks run in this order. Because MoveNext sets currentObject to null whenever it
        // fails, reading Current after a failed move throws "Collection modified." unless an
        // earlier check applies.
        if (currentIndex == -1) throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1) throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null) throw new System.InvalidOperationException("Collection modified.");
        return (IpRange)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Only resets the cursor; the underlying vector is neither disposed nor changed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: the captured size is 3 and the index is 1, so the next index is 2. If an element
      // was removed in the meantime, the live size is 2 and the move fails, whatever the index.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The fields are cleared before the check, so even when it throws, the cursor is back before
    /// the first element.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }
  }

  public IpRange this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  private IpRange getitem(int index) {
    // Built with ownership false, so disposing the returned IpRange frees nothing, unlike the
    // owned copy from getitemcopy.
    IpRange ret = new IpRange(maci_dotnet_nativePINVOKE.IpRangeVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IpRange getitemcopy(int index) {
    IpRange ret = new IpRange(maci_dotnet_nativePINVOKE.IpRangeVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IpRangeVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.IpRangeVector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native call becomes null; otherwise the new vector owns its native
    // memory.
    IpRangeVector ret = (cPtr == IntPtr.Zero) ? null : new IpRangeVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, IpRange x) {
    maci_dotnet_nativePINVOKE.IpRangeVector_Insert(swigCPtr, index, IpRange.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, IpRangeVector values) {
    maci_dotnet_nativePINVOKE.IpRangeVector_InsertRange(swigCPtr, index, IpRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.IpRangeVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.IpRangeVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector holding count copies of value, with the same zero-pointer-to-null
  /// rule as GetRange.
  /// </summary>
  public static IpRangeVector Repeat(IpRange value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.IpRangeVector_Repeat(IpRange.getCPtr(value), count);
    IpRangeVector ret = (cPtr == IntPtr.Zero) ? null : new IpRangeVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.IpRangeVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.IpRangeVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.IpRangeVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, IpRange val) {
    // val is passed by handle, so a null IpRange reaches the native setter as a zero pointer.
    maci_dotnet_nativePINVOKE.IpRangeVector_setitem(swigCPtr, index, IpRange.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, IpRangeVector values) {
    maci_dotnet_nativePINVOKE.IpRangeVector_SetRange(swigCPtr, index, IpRangeVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.IpRangeVector_size(swigCPtr);
    return ret;
  }

  public int Count {
    get {
      return (int)size();
    }
  } 

  /// <summary>
  /// These flags are constant false, whatever the native state.
  /// </summary>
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

}

}
