/*
 * Wraps a native vector of TerminalPeripheral values behind a list-like managed API. Unlike a
 * vector of objects, its elements cross the native boundary as plain ints: writes cast each
 * TerminalPeripheral to int and reads cast the returned int back, so elements need no wrappers or
 * ownership flags. The vector itself lives in native memory at swigCPtr, and swigCMemOwn decides
 * whether Dispose or the finalizer deletes it; vectors built by the public constructors or
 * returned by GetRange and Repeat own theirs. Most calls rethrow any SWIGPendingException the
 * native side recorded, and the nested enumerator walks by index and stops advancing once Count
 * changes.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
/// Swig interface to wrap a vector of
/// swig classes or enums
///
[Guid("0A1C0E9D-49D3-4518-8E39-ABE87148D6A2")]
public class TerminalPeripheralVector : IDisposable, IEnumerable<TerminalPeripheral>, IEnumerable {
  /// <summary>
  /// Native vector pointer held through HandleRef so the wrapper stays alive for the duration of
  /// each native call; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; cleared before the delete so it runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative test must come before the uint cast, since a negative value would wrap to a
      // huge uint. Example: with 2 elements, setting 1 throws and setting 8 calls reserve(8).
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
  /// Both accessors carry the element as an int underneath; no ownership applies to values.
  /// </summary>
  public TerminalPeripheral this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Adopts an existing native pointer; the public constructors, GetRange and Repeat all pass true
  /// for ownership.
  /// </summary>
  internal TerminalPeripheralVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty owned vector and adds items one by one; foreach unboxes each item as
  /// TerminalPeripheral, so an item of another type throws partway through.
  /// </summary>
  public TerminalPeripheralVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (TerminalPeripheral element in c) {
      this.Add(element);
    }
  }

  public TerminalPeripheralVector() : this(maci_dotnet_nativePINVOKE.new_TerminalPeripheralVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other reaches native code as a zero handle via getCPtr.
  /// </summary>
  public TerminalPeripheralVector(TerminalPeripheralVector other) : this(maci_dotnet_nativePINVOKE.new_TerminalPeripheralVector__SWIG_1(TerminalPeripheralVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TerminalPeripheralVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_TerminalPeripheralVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum value is passed as its underlying int.
  /// </summary>
  public void Add(TerminalPeripheral x) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Add(swigCPtr, (int)x);
  }

  public void AddRange(TerminalPeripheralVector values) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_AddRange(swigCPtr, TerminalPeripheralVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.TerminalPeripheralVector_capacity(swigCPtr);
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Clear(swigCPtr);
  }

  public void CopyTo(TerminalPeripheral[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(TerminalPeripheral[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before any element is read. Example: Count 5, index 3, count 2,
  /// arrayIndex 1 and array length 3 pass (3+2 &lt;= 5, 1+2 &lt;= 3) and write items 3 and 4 into
  /// slots 1 and 2.
  /// </summary>
  public void CopyTo(int index, TerminalPeripheral[] array, int arrayIndex, int count)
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
    // For enum values getitemcopy returns the same kind of result as getitem; the split matters
    // only for object vectors.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The lock keeps concurrent callers from deleting the native vector twice; once the handle is
  /// zero the body is skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TerminalPeripheralVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~TerminalPeripheralVector() {
    Dispose();
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer for native calls instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(TerminalPeripheralVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public TerminalPeripheralVectorEnumerator GetEnumerator() {
    return new TerminalPeripheralVectorEnumerator(this);
  }

  private TerminalPeripheral getitem(int index) {
    // Casting the native int back to TerminalPeripheral never fails; an int with no named member
    // comes back as that raw value.
    TerminalPeripheral ret = (TerminalPeripheral)maci_dotnet_nativePINVOKE.TerminalPeripheralVector_getitem(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private TerminalPeripheral getitemcopy(int index) {
    TerminalPeripheral ret = (TerminalPeripheral)maci_dotnet_nativePINVOKE.TerminalPeripheralVector_getitemcopy(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TerminalPeripheralVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.TerminalPeripheralVector_GetRange(swigCPtr, index, count);
    // A zero pointer becomes null; otherwise the returned vector owns its native storage.
    TerminalPeripheralVector ret = (cPtr == IntPtr.Zero) ? null : new TerminalPeripheralVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, TerminalPeripheral x) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Insert(swigCPtr, index, (int)x);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, TerminalPeripheralVector values) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_InsertRange(swigCPtr, index, TerminalPeripheralVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static TerminalPeripheralVector Repeat(TerminalPeripheral value, int count) {
    // Like Add, the repeated value is sent as an int; the resulting vector, when non-null, owns
    // its native storage.
    IntPtr cPtr = maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Repeat((int)value, count);
    TerminalPeripheralVector ret = (cPtr == IntPtr.Zero) ? null : new TerminalPeripheralVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only by the Capacity setter after its range checks.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, TerminalPeripheral val) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_setitem(swigCPtr, index, (int)val);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, TerminalPeripheralVector values) {
    maci_dotnet_nativePINVOKE.TerminalPeripheralVector_SetRange(swigCPtr, index, TerminalPeripheralVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count and Capacity cast this uint to int.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.TerminalPeripheralVector_size(swigCPtr);
    return ret;
  }

  IEnumerator<TerminalPeripheral> IEnumerable<TerminalPeripheral>.GetEnumerator() {
    return new TerminalPeripheralVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new TerminalPeripheralVectorEnumerator(this);
  }

  /// <summary>
  /// Index-based enumerator that records Count at creation and refuses to move once the live Count
  /// differs.
  /// </summary>
  [Guid("65E7EB24-4319-47BA-9643-B8D1F6F709E6")]
  public sealed class TerminalPeripheralVectorEnumerator : IEnumerator<TerminalPeripheral>, IDisposable, IEnumerator {
    private TerminalPeripheralVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count snapshot compared on every MoveNext and Reset.
    /// </summary>
    private int currentSize;

    public TerminalPeripheral Current {
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (TerminalPeripheral)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Begins at index -1, so Current throws "Enumeration not started." until the first successful
    /// MoveNext.
    /// </summary>
    public TerminalPeripheralVectorEnumerator(TerminalPeripheralVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Only clears the position; the enumerator holds no native resource.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: over 2 elements, a RemoveAt during enumeration makes Count 1, so the next
      // MoveNext sees 1 != 2 and returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	// The enum value is boxed into currentObject, and Current unboxes it.
	currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position resets before the size check, so a throwing Reset still leaves the enumerator
    /// at its start.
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
