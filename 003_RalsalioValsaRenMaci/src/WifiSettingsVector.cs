/*
 * Presents a native vector of WifiSettings as a growable .NET list that can be indexed, enumerated
 * and copied. Each operation passes the held native pointer to a maci_dotnet_nativePINVOKE
 * function, and most rethrow any pending native exception right after the call. Reading through
 * the indexer yields a WifiSettings wrapper that does not own its native element, while CopyTo
 * fetches owned copies through getitemcopy. The nested enumerator snapshots Count when created and
 * stops, or throws on Reset, once the count changes. Dispose frees the native vector only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {

[ Guid( "39D80620-0C0D-4C51-A01F-7DDF830D4692" ) ]
public class WifiSettingsVector : IDisposable, IEnumerable<WifiSettings>, IEnumerable {
  /// <summary>
  /// Native vector pointer; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Rejects negative values and values below the current size: with 5 elements, setting 3
      // throws, while setting 10 reserves room for 10.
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

  /// <summary>
  /// This flag and the next two are constant: the vector always grows, accepts writes and has no
  /// built-in synchronization.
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

  public WifiSettings this[int index]  {
    get {
      // The returned wrapper is created with ownership false, so it never deletes the element it
      // refers to.
      return getitem(index);
    }
    set {
      // Writes to the native element at index; an out-of-range index comes back through the
      // pending-exception check.
      setitem(index, value);
    }
  }

  internal WifiSettingsVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds an empty native vector first, then adds each element in order; an element that is not a
  /// WifiSettings makes the foreach cast throw InvalidCastException.
  /// </summary>
  public WifiSettingsVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (WifiSettings element in c) {
      this.Add(element);
    }
  }

  public WifiSettingsVector()
      : this(maci_dotnet_nativePINVOKE.new_WifiSettingsVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new native vector from other's pointer, owned by this wrapper.
  /// </summary>
  public WifiSettingsVector(WifiSettingsVector other)
      : this(maci_dotnet_nativePINVOKE.new_WifiSettingsVector__SWIG_1(WifiSettingsVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Errors raised by the native constructor for this capacity are rethrown here.
  /// </summary>
  public WifiSettingsVector(int capacity)
      : this(maci_dotnet_nativePINVOKE.new_WifiSettingsVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(WifiSettings x) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_Add(swigCPtr, WifiSettings.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(WifiSettingsVector values) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_AddRange(swigCPtr, WifiSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like size, reserve, Clear and the no-argument Reverse, this call skips the pending-exception
  /// check.
  /// </summary>
  private uint capacity() {
    return maci_dotnet_nativePINVOKE.WifiSettingsVector_capacity(swigCPtr);
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_Clear(swigCPtr);
  }

  public void CopyTo(WifiSettings[] array) {
    // Copies the whole vector starting at array[0].
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(WifiSettings[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// After the bounds checks, each element is fetched with getitemcopy, so the array receives
  /// separately owned wrappers rather than views into this vector.
  /// </summary>
  public void CopyTo(int index, WifiSettings[] array, int arrayIndex, int count) {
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
    // Example: with Count 4, index 2 and count 3 reach position 5, which exceeds 4 and throws; the
    // same holds when arrayIndex plus count exceeds the array length.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Under a lock on this instance, deletes the native vector only if owned, then zeroes the
  /// handle, so later calls do nothing native.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_WifiSettingsVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~WifiSettingsVector() {
    Dispose();
  }

  /// <summary>
  /// Null maps to a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(WifiSettingsVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the concrete enumerator type, so foreach over this class binds to it directly.
  /// </summary>
  public WifiSettingsVectorEnumerator GetEnumerator() {
    return new WifiSettingsVectorEnumerator(this);
  }

  private WifiSettings getitem(int index) {
    WifiSettings ret = new WifiSettings(maci_dotnet_nativePINVOKE.WifiSettingsVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The copy is created with ownership true, so disposing it frees only the copy.
  /// </summary>
  private WifiSettings getitemcopy(int index) {
    WifiSettings ret = new WifiSettings(maci_dotnet_nativePINVOKE.WifiSettingsVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WifiSettingsVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.WifiSettingsVector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native side yields null instead of a wrapper, and the pending
    // exception is checked after that.
    WifiSettingsVector ret = (cPtr == IntPtr.Zero) ? null : new WifiSettingsVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, WifiSettings x) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_Insert(swigCPtr, index, WifiSettings.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, WifiSettingsVector values) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_InsertRange(swigCPtr, index, WifiSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static WifiSettingsVector Repeat(WifiSettings value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.WifiSettingsVector_Repeat(WifiSettings.getCPtr(value), count);
    // A zero pointer gives null; otherwise the new vector is owned by the returned wrapper.
    WifiSettingsVector ret = (cPtr == IntPtr.Zero) ? null : new WifiSettingsVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_reserve(swigCPtr, n);
  }

  public void Reverse() {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, WifiSettings val) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_setitem(swigCPtr, index, WifiSettings.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, WifiSettingsVector values) {
    maci_dotnet_nativePINVOKE.WifiSettingsVector_SetRange(swigCPtr, index, WifiSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return maci_dotnet_nativePINVOKE.WifiSettingsVector_size(swigCPtr);
  }

  IEnumerator<WifiSettings> IEnumerable<WifiSettings>.GetEnumerator() {
    return new WifiSettingsVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new WifiSettingsVectorEnumerator(this);
  }

  [ Guid( "E2312ACC-AEAC-4531-B1B7-D94593B8DB75" ) ]
  public sealed class WifiSettingsVectorEnumerator : System.Collections.Generic.IEnumerator<WifiSettings>, System.IDisposable, System.Collections.IEnumerator {
      /// <summary>
      /// Vector being walked; disposing the enumerator leaves it intact.
      /// </summary>
      private WifiSettingsVector collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count captured at construction, used to detect changes in length.
      /// </summary>
      private int currentSize;

      public WifiSettings Current {
            get {
                  // Throws before the first MoveNext and whenever currentObject is null, which
                  // MoveNext sets whenever it returns false.
                  if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                  if (currentIndex > currentSize - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                  if (currentObject == null)
                        throw new System.InvalidOperationException("Collection modified.");
                  return (WifiSettings) currentObject;
            }
      }

      object System.Collections.IEnumerator.Current {
            get {
                  return Current;
            }
      }

      public WifiSettingsVectorEnumerator(WifiSettingsVector collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
      }

      // Dispose
      public void Dispose() {
            // Only clears the position; the vector is not disposed.
            currentIndex = -1;
            currentObject = null;
      }

      // MoveNext
      public bool MoveNext() {
            // Advances only while the next index is inside the vector and the count still equals
            // the snapshot, so a change that keeps the count, such as assignment through the
            // indexer, is not detected. Example: 3 elements give indices 0, 1, 2, then the fourth
            // call returns false.
            int count = collectionRef.Count;
            bool success = (((currentIndex + 1) < count) && (count == currentSize));
            if (success)
            {
                  currentIndex = currentIndex + 1;
                  // Fetched through the indexer, so the element is a non-owning wrapper.
                  currentObject = collectionRef[currentIndex];
                  return true;
            }
            else
            {
                  currentObject = null;
                  return false;
            }
      }

      // Reset
      public void Reset() {
            // Rewinds before checking, and the snapshot is never refreshed, so after a count
            // change Reset throws every time and MoveNext keeps returning false.
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
                  throw new System.InvalidOperationException("Collection modified.");
            }
      }
  }

}

}
