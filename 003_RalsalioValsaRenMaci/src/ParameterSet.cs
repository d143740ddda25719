/*
 * Wraps a native parameter collection in a COM-visible .NET class. Each method passes the held
 * native handle to a maci_dotnet_nativePINVOKE entry point, then rethrows any exception the native
 * side left pending before returning a result. Objects made by the public constructors own their
 * native object and free it in Dispose or the finalizer. Iterator hands out a separately owned
 * ParameterSetIterator for walking the entries.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IParameterSet))]
    [ComVisible(true)]
    [Guid("55B9F17B-DA65-4C06-8B0A-275919E5B4F9")]
    [ProgId("MACI.ParameterSet")]
    public class ParameterSet : IParameterSet, IDisposable {
    /// <summary>
    /// Native pointer paired with this wrapper, so the wrapper stays reachable for the length of
    /// each native call; Dispose resets it to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object; it is cleared before the delete so a later
    /// Dispose or the finalizer cannot delete twice.
    /// </summary>
    protected bool swigCMemOwn;

    internal ParameterSet(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public ParameterSet() : this(maci_dotnet_nativePINVOKE.new_ParameterSet__SWIG_0(), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A null other_parameter_set reaches the native copy constructor as a zero handle via getCPtr.
    /// </summary>
    public ParameterSet(ParameterSet other_parameter_set) : this(maci_dotnet_nativePINVOKE.new_ParameterSet__SWIG_1(ParameterSet.getCPtr(other_parameter_set)), true) {
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(Parameter param) {
      maci_dotnet_nativePINVOKE.ParameterSet_Add(swigCPtr, Parameter.getCPtr(param));
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      maci_dotnet_nativePINVOKE.ParameterSet_Clear(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool Contains(string key) {
      bool ret = maci_dotnet_nativePINVOKE.ParameterSet_Contains(swigCPtr, key);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint Count() {
      uint ret = maci_dotnet_nativePINVOKE.ParameterSet_Count(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void Dispose() {
      // Locking the instance serializes an explicit Dispose with any concurrent one; the handle is
      // zeroed even when not owned, so methods called afterwards pass a zero pointer.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_ParameterSet(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    ~ParameterSet() {
      Dispose();
    }

    /// <summary>
    /// Null maps to a zero handle so callers can hand a missing object to native code without
    /// dereferencing it.
    /// </summary>
    internal static HandleRef getCPtr(ParameterSet obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public string GetParameter(string key) {
      string ret = maci_dotnet_nativePINVOKE.ParameterSet_GetParameter(swigCPtr, key);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ParameterSetIterator Iterator() {
      // The iterator is created as owner of its native object, so it must be disposed on its own,
      // apart from this set.
      ParameterSetIterator ret = new ParameterSetIterator(maci_dotnet_nativePINVOKE.ParameterSet_Iterator(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(string key) {
      bool ret = maci_dotnet_nativePINVOKE.ParameterSet_Remove(swigCPtr, key);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
