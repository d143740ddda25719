/*
 * Lets .NET code receive integer quality callbacks from native code by overriding OnQualityEvent.
 * The constructor creates the native handler, then registers a delegate to
 * SwigDirectorOnQualityEvent only when reflection shows a subclass declares OnQualityEvent(int).
 * The delegate passes the native int unchanged to the virtual method, so the override runs.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("B63E655B-40F1-4BA5-B356-C3CD1816F68C")]
public class IQualityEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept in a field so the delegate handed to native code is not garbage-collected while that code
  /// can still call it.
  /// </summary>
  private SwigDelegateIQualityEventHandler_0 swigDelegate0;

  /// <summary>
  /// Must match the parameters of OnQualityEvent exactly, or the override lookup misses it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(int) };

  internal IQualityEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IQualityEventHandler() : this(maci_dotnet_nativePINVOKE.new_IQualityEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IQualityEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IQualityEventHandler() {
    Dispose();
  }

  internal static HandleRef getCPtr(IQualityEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Uses the SwigExplicit native entry when a subclass overrides and the plain entry on the base
  /// class; the override test runs reflection on every call.
  /// </summary>
  public virtual void OnQualityEvent(int quality_event) {
    if (SwigDerivedClassHasMethod("OnQualityEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler(swigCPtr, quality_event); else
      maci_dotnet_nativePINVOKE.IQualityEventHandler_OnQualityEvent(swigCPtr, quality_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Example: for an unextended IQualityEventHandler, DeclaringType is the class itself and
  /// IsSubclassOf returns false; an overriding subclass yields true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic), null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(IQualityEventHandler));
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnQualityEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIQualityEventHandler_0(SwigDirectorOnQualityEvent);
    maci_dotnet_nativePINVOKE.IQualityEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Entry point for native callbacks; the int is passed through without conversion.
  /// </summary>
  private void SwigDirectorOnQualityEvent(int quality_event) {
    OnQualityEvent(quality_event);
  }

  public delegate void SwigDelegateIQualityEventHandler_0(int quality_event);

}

}
