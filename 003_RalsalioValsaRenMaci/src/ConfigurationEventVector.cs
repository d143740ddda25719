/*
 * Wraps a native vector of ConfigurationEvent objects in a list-like .NET API. Every member passes
 * the handle in swigCPtr to one maci_dotnet_nativePINVOKE call, and most then rethrow any
 * exception that call left pending. swigCMemOwn decides whether Dispose or the finalizer deletes
 * the native vector, and it is cleared under a lock so the delete runs at most once per wrapper.
 * Indexing, Count and CopyTo build on the private getitem, getitemcopy and size helpers. The
 * nested enumerator walks the vector by index through the public indexer and checks Count for
 * changes.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

[Guid("7E5705C4-BB31-40B9-BCBC-1EC0A524E0DB")]
public class ConfigurationEventVector : IDisposable, IEnumerable<ConfigurationEvent>
 {
  /// <summary>
  /// Holds the native vector's handle. Dispose replaces it with a zero handle, which makes later
  /// Dispose calls skip all work.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructors pass true; the
  /// internal constructor takes the flag from its caller, so a wrapper built with false leaves the
  /// native vector alive when disposed.
  /// </summary>
  protected bool swigCMemOwn;

    /// <summary>
    /// Reads elements by index through the vector's indexer and stops advancing once the live Count
    /// differs from the Count captured at creation. A change that keeps Count the same, such as
    /// assigning through the indexer, is not detected.
    /// </summary>
    [Guid("F07914AA-5650-4B1D-961C-A38FA3F12C03")]
public
    sealed class ConfigurationEventVectorEnumerator : System.Collections.Generic.IEnumerator<ConfigurationEvent>, IDisposable, IEnumerator
    {
      /// <summary>
      /// Set to -1 at creation and by Reset and Dispose, so Current throws "Enumeration not
      /// started" until the next successful MoveNext.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the element loaded by the last successful MoveNext. A failed move sets it to null,
      /// and Current then reports a modified collection.
      /// </summary>
      private Object currentObject;
      /// <summary>
      /// Count captured at construction, compared with the live Count on every MoveNext and on
      /// Reset.
      /// </summary>
      private int currentSize;
      private ConfigurationEventVector collectionRef;

      public ConfigurationEventVectorEnumerator(ConfigurationEventVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      /// <summary>
      /// The checks run in order: not started, then past the end, then no loaded element. For
      /// example, on a 3-element vector Current throws before the first move, and after three
      /// successful moves it returns the element at index 2.
      /// </summary>
      public ConfigurationEvent Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (ConfigurationEvent)currentObject;
        }
      }
      Object System.Collections.IEnumerator.Current {
        get {
          return (Object)Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is below the live Count and that Count still equals the
      /// captured one. Example: created on 3 elements, after one move an Add makes Count 4, so 4 ==
      /// 3 fails, false is returned and currentObject is cleared.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Each step goes through the public indexer, so every element comes back as a new
          // wrapper from getitem.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds before checking for modification, so the enumerator is back at the start even when
      /// this throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }
      /// <summary>
      /// Resets only the enumerator's own state and leaves the vector untouched.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The negative check runs first, so the uint cast cannot turn a negative value into a large
      // one. With 5 elements, setting 3 throws, while setting 8 calls reserve(8).
      if (value < 0 || (uint)value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Reads the unsigned native size and casts it to int. Capacity, CopyTo and the enumerator all
  /// rely on this value.
  /// </summary>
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
  /// The getter returns getitem's wrapper, built with ownership flag false. Index checking is left
  /// to the native call, whose pending exception getitem rethrows.
  /// </summary>
  public ConfigurationEvent this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose will delete it.
  /// GetRange and Repeat call this with true.
  /// </summary>
  internal ConfigurationEventVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty native vector through this() and appends elements one at a time. The
  /// foreach casts each element to ConfigurationEvent, so an element of another type throws
  /// InvalidCastException after the earlier elements were already added.
  /// </summary>
  public ConfigurationEventVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ConfigurationEvent element in c) {
      Add(element);
    }
  }

  public ConfigurationEventVector() : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_0(), true) {
  }

  /// <summary>
  /// getCPtr turns a null other into a zero handle before the native copy call. Any error reported
  /// by that call is thrown after the wrapper exists.
  /// </summary>
  public ConfigurationEventVector(ConfigurationEventVector other) : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_1(ConfigurationEventVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the Capacity setter, no sign check happens here; any error comes back only through the
  /// pending exception.
  /// </summary>
  public ConfigurationEventVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_ConfigurationEventVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(ConfigurationEvent x) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Add(swigCPtr, ConfigurationEvent.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null values reaches the native call as a zero handle, through getCPtr.
  /// </summary>
  public void AddRange(ConfigurationEventVector values) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_AddRange(swigCPtr, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.ConfigurationEventVector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike most mutators, Clear does not check for a pending exception afterwards.
  /// </summary>
  public void Clear() {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Copies the whole vector into the array starting at array index 0.
  /// </summary>
  public void CopyTo(ConfigurationEvent[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ConfigurationEvent[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All checks run before anything is copied. Example: with Count 4, index 2 and count 3 gives 5
  /// &gt; 4 and throws; with an array of length 10, arrayIndex 8 and count 3 gives 11 &gt; 10 and
  /// also throws. Each slot receives a fresh wrapper from getitemcopy.
  /// </summary>
  public void CopyTo(int index, ConfigurationEvent[] array, int arrayIndex, int count)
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
  /// Under a lock on the instance, deletes the native vector only when owned, clearing the flag
  /// first. It then zeroes the handle and suppresses finalization, so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConfigurationEventVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Runs only for wrappers that were never disposed, because Dispose suppresses finalization.
  /// </summary>
  ~ConfigurationEventVector() {
    Dispose();
  }

  /// <summary>
  /// Returns a zero handle for null, so the native calls receive a value even when the caller
  /// passed null.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationEventVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ConfigurationEventVectorEnumerator GetEnumerator() {
    return new ConfigurationEventVectorEnumerator(this);
  }

  /// <summary>
  /// Wraps the returned pointer with ownership flag false. The pending check runs after the wrapper
  /// is built, so a failing index throws instead of returning that wrapper.
  /// </summary>
  private ConfigurationEvent getitem(int index) {
    ConfigurationEvent ret = new ConfigurationEvent(maci_dotnet_nativePINVOKE.ConfigurationEventVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as getitem but passes ownership flag true; only CopyTo calls it.
  /// </summary>
  private ConfigurationEvent getitemcopy(int index) {
    ConfigurationEvent ret = new ConfigurationEvent(maci_dotnet_nativePINVOKE.ConfigurationEventVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null rather than an empty vector when the native call gives back a zero pointer;
  /// otherwise the result owns its native memory.
  /// </summary>
  public ConfigurationEventVector GetRange(int index, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ConfigurationEventVector_GetRange(swigCPtr, index, count);
    ConfigurationEventVector ret = (cPtr == IntPtr.Zero) ? null : new ConfigurationEventVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ConfigurationEvent x) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Insert(swigCPtr, index, ConfigurationEvent.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ConfigurationEventVector values) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_InsertRange(swigCPtr, index, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory with the same rule as GetRange: a zero pointer gives null, and any other
  /// pointer gives an owning wrapper.
  /// </summary>
  public static ConfigurationEventVector Repeat(ConfigurationEvent value, int count) {
    IntPtr cPtr = maci_dotnet_nativePINVOKE.ConfigurationEventVector_Repeat(ConfigurationEvent.getCPtr(value), count);
    ConfigurationEventVector ret = (cPtr == IntPtr.Zero) ? null : new ConfigurationEventVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only from the Capacity setter, after that setter has checked the value.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// The whole-vector overload checks no pending exception, unlike the ranged one below.
  /// </summary>
  public void Reverse() {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, ConfigurationEvent val) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_setitem(swigCPtr, index, ConfigurationEvent.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the elements of values over this vector starting at index; a null values is passed as a
  /// zero handle.
  /// </summary>
  public void SetRange(int index, ConfigurationEventVector values) {
    maci_dotnet_nativePINVOKE.ConfigurationEventVector_SetRange(swigCPtr, index, ConfigurationEventVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by Count and by the Capacity setter's lower-bound check.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.ConfigurationEventVector_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the same enumerator type as the public GetEnumerator, which foreach on the class
  /// itself binds to.
  /// </summary>
  IEnumerator<ConfigurationEvent> IEnumerable<ConfigurationEvent>.GetEnumerator() {
    return new ConfigurationEventVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ConfigurationEventVectorEnumerator(this);
  }
}

}
