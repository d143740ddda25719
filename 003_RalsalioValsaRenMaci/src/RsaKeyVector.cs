/*
 * Exposes a native vector of RsaKey objects as a .NET list, forwarding each operation through
 * maci_dotnet_nativePINVOKE with the handle held in swigCPtr. Elements go to native code as
 * handles from RsaKey.getCPtr and come back wrapped in new RsaKey objects. The indexer and the
 * enumerator build wrappers with ownership false, while CopyTo builds them from getitemcopy with
 * ownership true. A native exception left pending by a call is retrieved and thrown after it.
 * Dispose or the finalizer deletes the native vector at most once, and only if this wrapper owns
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Ralsalio.ValsaRen.Maci {
  [GuidAttribute("B0393C70-ABBB-4E58-8AA1-A7D662F41DC2")]
public class RsaKeyVector : global::System.IDisposable, global::System.Collections.Generic.IEnumerable<RsaKey>, global::System.Collections.IEnumerable
 {
  /// <summary>
  /// Native vector handle; HandleRef keeps this wrapper alive for the duration of each native call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set for vectors this wrapper created or received with ownership; cleared by Dispose before the
  /// native delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Index-based enumerator over the indexer; every step produces a non-owning RsaKey wrapper.
  /// </summary>
  [GuidAttribute("FE23BFF9-8AF5-4965-84D1-FF837C9A4EAD")]
  public sealed class RsaKeyVectorEnumerator : global::System.Collections.Generic.IEnumerator<RsaKey>
    , global::System.Collections.IEnumerator
    {
      private RsaKeyVector collectionRef;
      /// <summary>
      /// -1 before the first successful MoveNext and after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Size recorded when enumeration begins, used to detect insertions or removals.
      /// </summary>
      private int currentSize;

      public RsaKey Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (RsaKey)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public RsaKeyVectorEnumerator(RsaKeyVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe dispose pattern.
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Fails once the end is reached or the native size differs from currentSize. For example,
        // a RemoveAt during enumeration of 4 keys turns the size to 3, and the next MoveNext
        // returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Each step builds a new RsaKey over the element, so reading the same index twice gives
          // two distinct wrapper objects.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // Throws after resetting the position when the size changed; the recorded size is kept, so
        // the check repeats on every later Reset.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
    }

    /// <summary>
    /// Setter allows only values from the current Count upward. For example, 7 keys with Capacity =
    /// 6 throws, while Capacity = 7 calls reserve(7).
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
    /// Reads the native size each time and narrows it to int.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    /// <summary>
    /// Fixed answers: resizable, writable, and not synchronized beyond the lock taken in Dispose.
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
    /// Every get creates a new RsaKey wrapper without ownership. A set passes the value's handle,
    /// so a null value reaches native code as a zero handle.
    /// </summary>
    public RsaKey this[int index]  {
        get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }


  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn true, this wrapper becomes responsible for
  /// deleting it.
  /// </summary>
  internal RsaKeyVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds on an empty native vector and adds items in enumeration order. A null item reaches Add
  /// and is sent as a zero handle.
  /// </summary>
  public RsaKeyVector(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    foreach (RsaKey element in c) {
      this.Add(element);
    }
  }

  public RsaKeyVector() : this(maci_dotnet_nativePINVOKE.new_RsaKeyVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of another vector, owned by the new wrapper; a null other is passed as a zero
  /// handle.
  /// </summary>
  public RsaKeyVector(RsaKeyVector other) : this(maci_dotnet_nativePINVOKE.new_RsaKeyVector__SWIG_1(RsaKeyVector.getCPtr(other)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public RsaKeyVector(int capacity) : this(maci_dotnet_nativePINVOKE.new_RsaKeyVector__SWIG_2(capacity), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Hands the key's handle to native code; any native error is thrown right after.
  /// </summary>
  public void Add(RsaKey x) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_Add(swigCPtr, RsaKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void AddRange(RsaKeyVector values) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_AddRange(swigCPtr, RsaKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint capacity() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKeyVector_capacity(swigCPtr);
    return ret;
  }


  public void Clear() {
    maci_dotnet_nativePINVOKE.RsaKeyVector_Clear(swigCPtr);
  }


  public void CopyTo(RsaKey[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(RsaKey[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before the first write. For example, arrayIndex 1 and count 3 into
  /// an array of length 3 fail because 1+3 is greater than 3. Entries come from getitemcopy, so
  /// each one is wrapped as owning its native object.
  /// </summary>
  public void CopyTo(int index, RsaKey[] array, int arrayIndex, int count) {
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
  /// The lock plus clearing swigCMemOwn before deleting means a repeated or concurrent call never
  /// deletes twice; afterwards the handle is zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_RsaKeyVector(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Safety net for undisposed vectors; skipped once Dispose has called SuppressFinalize.
  /// </summary>
  ~RsaKeyVector() { Dispose(); }
  /// <summary>
  /// Null becomes a zero handle rather than an exception.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(RsaKeyVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public RsaKeyVectorEnumerator GetEnumerator() {
    return new RsaKeyVectorEnumerator(this);
  }

  /// <summary>
  /// The wrapper is constructed with ownership false, so disposing it never deletes the element it
  /// points at.
  /// </summary>
  private RsaKey getitem(int index) {
    RsaKey ret = new RsaKey(maci_dotnet_nativePINVOKE.RsaKeyVector_getitem(swigCPtr, index), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is constructed with ownership true over the pointer from the native getitemcopy
  /// call.
  /// </summary>
  private RsaKey getitemcopy(int index) {
    RsaKey ret = new RsaKey(maci_dotnet_nativePINVOKE.RsaKeyVector_getitemcopy(swigCPtr, index), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Null is returned for a zero pointer; otherwise the new vector owns its memory. The pending
  /// check follows the wrapping.
  /// </summary>
  public RsaKeyVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.RsaKeyVector_GetRange(swigCPtr, index, count);
    RsaKeyVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new RsaKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Inserts the key's handle at index; bounds errors reported by native code are thrown here.
  /// </summary>
  public void Insert(int index, RsaKey x) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_Insert(swigCPtr, index, RsaKey.getCPtr(x));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void InsertRange(int index, RsaKeyVector values) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_InsertRange(swigCPtr, index, RsaKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void RemoveAt(int index) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_RemoveAt(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void RemoveRange(int index, int count) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_RemoveRange(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Static: sends the key's handle and count to the native Repeat call and wraps any non-zero
  /// result as an owned vector.
  /// </summary>
  public static RsaKeyVector Repeat(RsaKey value, int count) {
    global::System.IntPtr cPtr = maci_dotnet_nativePINVOKE.RsaKeyVector_Repeat(RsaKey.getCPtr(value), count);
    RsaKeyVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new RsaKeyVector(cPtr, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_reserve(swigCPtr, n);
  }


  public void Reverse() {
    maci_dotnet_nativePINVOKE.RsaKeyVector_Reverse__SWIG_0(swigCPtr);
  }


  public void Reverse(int index, int count) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs the indexer setter and sends the value's handle rather than a managed reference.
  /// </summary>
  private void setitem(int index, RsaKey val) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_setitem(swigCPtr, index, RsaKey.getCPtr(val));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  public void SetRange(int index, RsaKeyVector values) {
    maci_dotnet_nativePINVOKE.RsaKeyVector_SetRange(swigCPtr, index, RsaKeyVector.getCPtr(values));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs Count, the Capacity check and the enumerator's size tests.
  /// </summary>
  private uint size() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKeyVector_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both interface forms return a new enumerator, each recording the size at that moment.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<RsaKey> global::System.Collections.Generic.IEnumerable<RsaKey>.GetEnumerator() {
    return new RsaKeyVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new RsaKeyVectorEnumerator(this);
  }

}
}
