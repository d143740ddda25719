/*
 * Exposes a native vector of FactoryResetSettings values to .NET as a list. Every read, write,
 * resize and range operation is forwarded through maci_dotnet_nativePINVOKE with the handle held
 * in swigCPtr, and elements cross the boundary as int values through casts. After many of these
 * calls, a native exception left pending is retrieved and thrown. The nested enumerator reads
 * through the indexer and stops once the native Count differs from the count it recorded at
 * creation. Dispose or the finalizer deletes the native vector only when swigCMemOwn is set, then
 * zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Ralsalio.ValsaRen.Maci {
  [GuidAttribute("44D65301-E3EC-4EFC-AE31-043DD3DB877D")]
public class FactoryResetSettingsVector : global::System.IDisposable, global::System.Collections.Generic.IEnumerable<FactoryResetSettings>, global::System.Collections.IEnumerable
 {
  /// <summary>
  /// Handle to the native vector; HandleRef also keeps this wrapper reachable while a native call
  /// is using the pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector in Dispose; wrappers built with false
  /// leave the memory alone.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Walks the vector by index through its indexer and holds no native handle of its own, so its
  /// Dispose only resets its position.
  /// </summary>
  [GuidAttribute("B6BF36CC-2083-452E-8C1D-537B2F133359")]
  public sealed class FactoryResetSettingsVectorEnumerator : global::System.Collections.Generic.IEnumerator<FactoryResetSettings>
    , global::System.Collections.IEnumerator
    {
      private FactoryResetSettingsVector collectionRef;
      /// <summary>
      /// Stays -1 until the first successful MoveNext; Reset and Dispose set it back to -1.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count recorded at construction; any later difference in the native Count is treated as a
      /// modification.
      /// </summary>
      private int currentSize;

      public FactoryResetSettings Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // MoveNext clears currentObject whenever it fails, including when the size no longer
          // matches currentSize.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (FactoryResetSettings)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          // Goes through the typed Current so both interfaces apply the same three checks.
          return Current;
        }
      }

      public FactoryResetSettingsVectorEnumerator(FactoryResetSettingsVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        // Reads the native size once. For example, a vector of 3 gives currentSize 3, and MoveNext
        // then allows indexes 0 to 2.
        currentSize = collectionRef.Count;
      }

      // Type-safe dispose pattern.
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advances only while the next index is in range and the size is unchanged. For example,
        // with currentSize 3, an Add raises the size to 4, so moveOkay is false even though index
        // 1 is below 4.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The element is fetched at this step, so Current returns the value read here and does
          // not query the native vector again.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // Clears the position first, then throws if the native Count changed since construction;
        // currentSize is not refreshed, so a modified vector keeps failing.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
    }

    /// <summary>
    /// The getter narrows the native unsigned capacity to int. The setter rejects negative values
    /// and values below the current element count: with 5 elements, 3 throws, while 10 calls
    /// reserve(10).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      } set {
        if (value < 0 || (uint)value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// Queries the native size on every read and narrows it from uint to int; nothing is cached.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    /// <summary>
    /// These three flags are constants: the vector can grow and be written, and Dispose is the only
    /// member here that takes a lock.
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

    /// <summary>
    /// No index check is done on this side; any error the native call reports is thrown by the
    /// pending-exception check in getitem or setitem.
    /// </summary>
    public FactoryResetSettings this[int index]  {
        get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }


  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it. GetRange and
  /// Repeat use this with ownership true.
  /// </summary>
  internal FactoryResetSettingsVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty native vector via the default constructor, then adds the items in the
  /// collection's enumeration order. The typed foreach casts each item, and a failing cast stops
  /// the loop with earlier items already added.
  /// </summary>
  public FactoryResetSettingsVector(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    foreach (FactoryResetSettings element in c) {
      this.Add(element);
    }
  }

  public FactoryResetSettingsVector() : this(maci_dotnet_nativePINVOKE.new_FactoryResetSettingsVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null argument is sent to the native copy as a zero handle through getCPtr.
  /// </summary>
  public FactoryResetSettingsVector(FactoryResetSettingsVector other) : this(maci_dotnet_nativePINVOKE.new_FactoryResetSettingsVector__SWIG_1(FactoryResetSettingsVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Creates a new owned native vector from the int argument; an error the native side reports is
  /// thrown after the wrapper is built.
  /// </summary>
  public FactoryResetSettingsVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_FactoryResetSettingsVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Sends the element as its int value.
  /// </summary>
  public void Add(FactoryResetSettings x) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Add(swigCPtr, (int)x);
  }


  public void AddRange(FactoryResetSettingsVector values) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_AddRange(swigCPtr, FactoryResetSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_capacity(swigCPtr);
    return ret;
  }


  public void Clear() {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Clear(swigCPtr);
  }


  /// <summary>
  /// Both shorter overloads copy the whole vector, starting from element 0.
  /// </summary>
  public void CopyTo(FactoryResetSettings[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(FactoryResetSettings[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are validated before anything is written. For example, index 2 and count 3 on a
  /// 4-element vector fail because 2+3 is greater than 4. Elements are then read one by one with
  /// getitemcopy.
  /// </summary>
  public void CopyTo(int index, FactoryResetSettings[] array, int arrayIndex, int count) {
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }


  /// <summary>
  /// The lock keeps overlapping Dispose and finalizer runs from both deleting. Ownership is cleared
  /// before the native delete so a second call skips it, and the handle is zeroed even for
  /// non-owning wrappers.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_FactoryResetSettingsVector(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Calls Dispose when the object was never disposed explicitly; Dispose suppresses finalization
  /// so this does not run twice.
  /// </summary>
  ~FactoryResetSettingsVector() { Dispose(); }
  /// <summary>
  /// Maps null to a zero handle so native calls receive a null pointer instead of failing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FactoryResetSettingsVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the concrete enumerator type; the explicit interface methods at the end create the
  /// same kind.
  /// </summary>
  public FactoryResetSettingsVectorEnumerator GetEnumerator() {
    return new FactoryResetSettingsVectorEnumerator(this);
  }

  /// <summary>
  /// getitem serves the indexer and getitemcopy serves CopyTo; both cast the native int result back
  /// to FactoryResetSettings.
  /// </summary>
  private FactoryResetSettings getitem(int index) {
    FactoryResetSettings ret = (FactoryResetSettings)maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_getitem(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private FactoryResetSettings getitemcopy(int index) {
    FactoryResetSettings ret = (FactoryResetSettings)maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_getitemcopy(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// A zero pointer from the native call yields null; otherwise the new vector owns its memory. The
  /// pending check runs after wrapping, so an owned wrapper may already exist when it throws.
  /// </summary>
  public FactoryResetSettingsVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_GetRange(swigCPtr, index, count);
    FactoryResetSettingsVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new FactoryResetSettingsVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public void Insert(int index, FactoryResetSettings x) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Insert(swigCPtr, index, (int)x);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void InsertRange(int index, FactoryResetSettingsVector values) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_InsertRange(swigCPtr, index, FactoryResetSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Static: passes value as an int, together with count, to the native Repeat call, and wraps the
  /// result as an owned vector, or returns null on a zero pointer.
  /// </summary>
  public static FactoryResetSettingsVector Repeat(FactoryResetSettings value, int count) {
    global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Repeat((int)value, count);
    FactoryResetSettingsVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new FactoryResetSettingsVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached from the Capacity setter after its range check.
  /// </summary>
  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_reserve(swigCPtr, n);
  }


  public void Reverse() {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Reverse__SWIG_0(swigCPtr);
  }


  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, FactoryResetSettings val) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_setitem(swigCPtr, index, (int)val);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void SetRange(int index, FactoryResetSettingsVector values) {
    maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_SetRange(swigCPtr, index, FactoryResetSettingsVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs Count, the Capacity check and the enumerator's modification test; each call queries
  /// native memory.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.FactoryResetSettingsVector_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The generic and non-generic IEnumerable methods each hand out a fresh enumerator with its own
  /// recorded size.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<FactoryResetSettings> global::System.Collections.Generic.IEnumerable<FactoryResetSettings>.GetEnumerator() {
    return new FactoryResetSettingsVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new FactoryResetSettingsVectorEnumerator(this);
  }

}
}
