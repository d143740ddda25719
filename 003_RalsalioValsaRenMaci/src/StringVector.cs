/*
 * Holds a list of strings in native memory and exposes it as IList<string>. Nearly every operation
 * forwards the handle to a native function, and many then rethrow any pending native exception.
 * Count and Capacity read the native size and capacity as uint and cast them to int. CopyTo checks
 * its arguments in managed code and then copies items one at a time through getitemcopy. The
 * nested enumerator records the count when created and stops, or throws on Reset, once the live
 * count differs. The native vector is deleted on Dispose or finalization only when this wrapper
 * owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("49DA8EE0-F988-4DF5-8563-EF8DE7DDAE96")]
  public class StringVector : IDisposable, IList<string>
  {
    /// <summary>
    /// Native vector handle. HandleRef keeps the wrapper reachable during each P/Invoke call.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag, cleared before delete_StringVector so the vector is freed at most once.
    /// </summary>
    protected bool swigCMemOwn;

    public int Capacity {
      get {
        return (int)capacity();
      }
      // Rejects negative values and any value below the current size, then reserves. For example,
      // with Count 5, setting 3 throws and setting 10 reserves room for 10.
      set {
        if (value < 0 || (uint)value < this.size())
          throw new ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)value);
      }
    }

    public int Count {
      get {
        return (int)this.size();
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
    /// Reads and writes go through getitem and setitem, which rethrow any pending native exception.
    /// </summary>
    public string this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Builds an empty native vector, then appends the elements one by one. The foreach casts each
    /// element to string, so a non-string element throws InvalidCastException partway through the
    /// fill.
    /// </summary>
    public StringVector(ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (string element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Creates an empty owned native vector. No pending-exception check follows this call.
    /// </summary>
    public StringVector() : this(maci_dotnet_nativePINVOKE.new_StringVector__SWIG_0(), true) {
    }

    /// <summary>
    /// Creates a separate native vector copied from other. This wrapper owns the new vector.
    /// </summary>
    public StringVector(StringVector other) : this(maci_dotnet_nativePINVOKE.new_StringVector__SWIG_1(StringVector.getCPtr(other)), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public StringVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_StringVector__SWIG_2(capacity), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(string x) {
      maci_dotnet_nativePINVOKE.StringVector_Add(swigCPtr, x);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(StringVector values) {
      maci_dotnet_nativePINVOKE.StringVector_AddRange(swigCPtr, StringVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    private uint capacity() {
      uint ret = maci_dotnet_nativePINVOKE.StringVector_capacity(swigCPtr);
      return ret;
    }

    public void Clear() {
      maci_dotnet_nativePINVOKE.StringVector_Clear(swigCPtr);
    }

    public bool Contains(string value) {
      bool ret = maci_dotnet_nativePINVOKE.StringVector_Contains(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Copies the whole list to the start of the array.
    /// </summary>
    public void CopyTo(string[] array)
    {
      this.CopyTo(0, array, 0, this.Count);
    }

    /// <summary>
    /// Copies the whole list into the array, starting at arrayIndex.
    /// </summary>
    public void CopyTo(string[] array, int arrayIndex)
    {
      this.CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates everything before copying, so a rejected call leaves the array untouched. Items
    /// are fetched by index through getitemcopy and stored with Array.SetValue.
    /// </summary>
    public void CopyTo(int index, string[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      // Only one-dimensional arrays are accepted, because the copy indexes the target with a
      // single position.
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      // Both ranges must fit. For example, with Count 4 and index 1, a count of 3 passes (1+3 =
      // 4), while a count of 4 fails (1+4 > 4).
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");

      for (int i = 0; i < count; i++)
        array.SetValue(this.getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Deletes the native vector if owned, zeroes the handle, and suppresses finalization, all
    /// under a lock so concurrent calls cannot both delete.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_StringVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    ~StringVector()
    {
        Dispose();
    }  

    internal static HandleRef getCPtr(StringVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Returns the concrete enumerator type, so foreach over a StringVector binds to this method
    /// rather than the interface versions below.
    /// </summary>
    public StringVectorEnumerator GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

    private string getitem(int index) {
      string ret = maci_dotnet_nativePINVOKE.StringVector_getitem(swigCPtr, index);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private string getitemcopy(int index) {
      string ret = maci_dotnet_nativePINVOKE.StringVector_getitemcopy(swigCPtr, index);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns null if the native side gives back a zero pointer. Otherwise the new vector owns the
    /// native range it wraps.
    /// </summary>
    public StringVector GetRange(int index, int count) {
      IntPtr cPtr = maci_dotnet_nativePINVOKE.StringVector_GetRange(swigCPtr, index, count);
      StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(string value) {
      int ret = maci_dotnet_nativePINVOKE.StringVector_IndexOf(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, string x) {
      maci_dotnet_nativePINVOKE.StringVector_Insert(swigCPtr, index, x);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, StringVector values) {
      maci_dotnet_nativePINVOKE.StringVector_InsertRange(swigCPtr, index, StringVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public int LastIndexOf(string value) {
      int ret = maci_dotnet_nativePINVOKE.StringVector_LastIndexOf(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(string value) {
      bool ret = maci_dotnet_nativePINVOKE.StringVector_Remove(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void RemoveAt(int index) {
      maci_dotnet_nativePINVOKE.StringVector_RemoveAt(swigCPtr, index);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      maci_dotnet_nativePINVOKE.StringVector_RemoveRange(swigCPtr, index, count);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory that builds an owned vector holding count copies of value, or returns null
    /// for a zero native pointer.
    /// </summary>
    public static StringVector Repeat(string value, int count) {
      IntPtr cPtr = maci_dotnet_nativePINVOKE.StringVector_Repeat(value, count);
      StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Private. It is reached only through the Capacity setter, after that setter's range check.
    /// </summary>
    private void reserve(uint n) {
      maci_dotnet_nativePINVOKE.StringVector_reserve(swigCPtr, n);
    }

    public void Reverse() {
      maci_dotnet_nativePINVOKE.StringVector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      maci_dotnet_nativePINVOKE.StringVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    private void setitem(int index, string val) {
      maci_dotnet_nativePINVOKE.StringVector_setitem(swigCPtr, index, val);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, StringVector values) {
      maci_dotnet_nativePINVOKE.StringVector_SetRange(swigCPtr, index, StringVector.getCPtr(values));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = maci_dotnet_nativePINVOKE.StringVector_size(swigCPtr);
      return ret;
    }
  
    /// <summary>
    /// Enumerates by index against the live vector. It detects changes only by comparing the
    /// current count with the count recorded at construction.
    /// </summary>
    [Guid("842E0806-5DE1-4915-8AA3-F76D38C3E13D")]
    public sealed class StringVectorEnumerator : IEnumerator<string>
    {
      private StringVector collectionRef;
      /// <summary>
      /// Starts at -1, meaning no item has been read yet.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Item read by the last successful MoveNext. It is null before the first read and after a
      /// failed move.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count recorded when the enumerator was created, used to spot additions or removals.
      /// </summary>
      private int currentSize;

      public StringVectorEnumerator(StringVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public string Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (string)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

    /// <summary>
    /// Only resets the position. The vector itself is left alive.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Advances only while items remain and the count still matches the recorded one. For example,
    /// with 3 items recorded and one added since, the count is 4 and MoveNext returns false.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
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
    /// Rewinds first and then throws if the count changed, so the enumerator is left rewound either
    /// way.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
   }

    /// <summary>
    /// Interface version for generic callers. It gives the same enumerator as the public method.
    /// </summary>
    IEnumerator<string> IEnumerable<string>.GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

    /// <summary>
    /// Non-generic version for IEnumerable callers, backed by the same enumerator.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

  }
}
