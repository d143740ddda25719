/*
 * Steps through a parameter set one Parameter at a time over a native iterator handle, with the
 * same ownership and pending-exception pattern as ParameterSet. Callers check HasNext before each
 * Next. Every Next wraps the returned pointer in a new Parameter marked as owner, so each result
 * needs its own disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IParameterSetIterator))]
    [ComVisible(true)]
    [Guid("E77E00CF-193B-43BE-99C0-C06F55CDB115")]
    [ProgId("MACI.ParameterSetIterator")]
    public class ParameterSetIterator : IParameterSetIterator, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ParameterSetIterator(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public virtual void Dispose() {
      // Same single-delete rule as ParameterSet: ownership is dropped before the native delete,
      // and the handle is zeroed either way.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            maci_dotnet_nativePINVOKE.delete_ParameterSetIterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    ~ParameterSetIterator() {
      Dispose();
    }

    internal static HandleRef getCPtr(ParameterSetIterator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public bool HasNext() {
      bool ret = maci_dotnet_nativePINVOKE.ParameterSetIterator_HasNext(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Parameter Next() {
      // The Parameter is built before the pending check, so if an exception is thrown the new
      // wrapper is left to its finalizer.
      Parameter ret = new Parameter(maci_dotnet_nativePINVOKE.ParameterSetIterator_Next(swigCPtr), true);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
