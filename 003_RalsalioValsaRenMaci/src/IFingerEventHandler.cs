/*
 * Lets .NET code receive OnFingerEvent callbacks from native code by subclassing this class. The
 * public constructor creates the native handler and then connects it. If reflection finds
 * OnFingerEvent declared in a subclass, a delegate to SwigDirectorOnFingerEvent is registered,
 * which casts the native int to FingerEventStatus and calls the override. Otherwise a null
 * delegate is registered.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("13DCDA54-AAE9-4C69-AC28-AB69C5CD4235")]
public class IFingerEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Holding the delegate in a field keeps it reachable while native code holds its function
  /// pointer; a collected delegate would leave native code calling into freed memory.
  /// </summary>
  private SwigDelegateIFingerEventHandler_0 swigDelegate0;

  /// <summary>
  /// Must match the parameters of OnFingerEvent exactly, or the override lookup misses it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(FingerEventStatus) };

  internal IFingerEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IFingerEventHandler() : this(maci_dotnet_nativePINVOKE.new_IFingerEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IFingerEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IFingerEventHandler() {
    Dispose();
  }

  internal static HandleRef getCPtr(IFingerEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Picks the SwigExplicit native entry when a subclass overrides this method and the plain entry
  /// otherwise, so a base call made from an override goes to a different native function than a
  /// call on an unextended handler.
  /// </summary>
  public virtual void OnFingerEvent(FingerEventStatus finger_event) {
    if (SwigDerivedClassHasMethod("OnFingerEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler(swigCPtr, (int)finger_event); else
      maci_dotnet_nativePINVOKE.IFingerEventHandler_OnFingerEvent(swigCPtr, (int)finger_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Example: on a plain IFingerEventHandler the found method is declared by IFingerEventHandler
  /// itself, and a type is not a subclass of itself, so the result is false; on an overriding
  /// subclass the declaring type is the subclass and the result is true. The base declaration
  /// guarantees GetMethod finds a match.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic), null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(IFingerEventHandler));
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnFingerEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFingerEventHandler_0(SwigDirectorOnFingerEvent);
    maci_dotnet_nativePINVOKE.IFingerEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorOnFingerEvent(int finger_event) {
    OnFingerEvent((FingerEventStatus)finger_event);
  }

  public delegate void SwigDelegateIFingerEventHandler_0(int finger_event);

}

}
