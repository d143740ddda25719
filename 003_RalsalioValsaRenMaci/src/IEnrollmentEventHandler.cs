/*
 * Managed side of a native enrollment-event handler that native code can call back into. The
 * constructor creates the native object and then connects it. If a subclass overrides
 * OnEnrollmentEvent, connecting hands native code a delegate that dispatches to that override.
 * Ownership and disposal follow the same once-only pattern as the other wrappers.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("A0555A42-E3B1-4E0C-AC2A-52B9A8FA4926")]
public class IEnrollmentEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Native code holds only a function pointer to this delegate, so this field keeps the delegate
  /// from being collected. It stays null when no subclass overrides the handler.
  /// </summary>
  private SwigDelegateIEnrollmentEventHandler_0 swigDelegate0;

  /// <summary>
  /// Parameter signature (int, int), used by the reflection lookup to pick the right
  /// OnEnrollmentEvent overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(int), typeof(int) };

  internal IEnrollmentEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The native object has to exist before SwigDirectorConnect can hand it the callback.
  /// </summary>
  public IEnrollmentEventHandler() : this(maci_dotnet_nativePINVOKE.new_IEnrollmentEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IEnrollmentEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IEnrollmentEventHandler() {
    Dispose();
  }

  internal static HandleRef getCPtr(IEnrollmentEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Picks between two native entry points, depending on whether the runtime type overrides this
  /// method.
  /// </summary>
  public virtual void OnEnrollmentEvent(int finger_index, int capture_index) {
    if (SwigDerivedClassHasMethod("OnEnrollmentEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler(swigCPtr, finger_index, capture_index); else
      maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_OnEnrollmentEvent(swigCPtr, finger_index, capture_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // For a subclass that overrides OnEnrollmentEvent, the declaring type is that subclass and the
    // result is true. On a plain IEnrollmentEventHandler, IsSubclassOf of its own type gives
    // false.
    return this.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic), null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(IEnrollmentEventHandler));
  }

  private void SwigDirectorConnect() {
    // The delegate is created only when an override exists, so events reach managed code only for
    // subclasses.
    if (SwigDerivedClassHasMethod("OnEnrollmentEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEnrollmentEventHandler_0(SwigDirectorOnEnrollmentEvent);
    maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorOnEnrollmentEvent(int finger_index, int capture_index) {
    OnEnrollmentEvent(finger_index, capture_index);
  }

  public delegate void SwigDelegateIEnrollmentEventHandler_0(int finger_index, int capture_index);

}

}
