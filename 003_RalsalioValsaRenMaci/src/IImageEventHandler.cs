/*
 * Lets .NET code receive image callbacks from native code by overriding OnImageEvent in a
 * subclass. After creating the native handler, the constructor registers a delegate to
 * SwigDirectorOnImageEvent only when reflection finds the seven-parameter OnImageEvent declared in
 * a subclass. Native calls then arrive as a raw buffer pointer and ints, which are wrapped as a
 * ByteVector and an ImageCompressionAlgorithm before the override runs.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[GuidAttribute("378A49B0-B337-4C93-A300-72C09D980648")]
public class IImageEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The field keeps the registered delegate from being garbage-collected while native code still
  /// holds a pointer to it; it stays null when no override exists.
  /// </summary>
  private SwigDelegateIImageEventHandler_0 swigDelegate0;

  /// <summary>
  /// Must match the parameters of OnImageEvent exactly, or the override lookup misses it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ByteVector), typeof(int), typeof(int), typeof(int), typeof(int), typeof(ImageCompressionAlgorithm), typeof(int) };

  internal IImageEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IImageEventHandler() : this(maci_dotnet_nativePINVOKE.new_IImageEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {   
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IImageEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  ~IImageEventHandler() {
    Dispose();
  }

  internal static HandleRef getCPtr(IImageEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The override test selects the SwigExplicit native entry for subclasses that override and the
  /// plain one for the base class; vecbuffer crosses as its native pointer, and null becomes a zero
  /// pointer.
  /// </summary>
  public virtual void OnImageEvent(ByteVector vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel) {
    if (SwigDerivedClassHasMethod("OnImageEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler(swigCPtr, ByteVector.getCPtr(vecbuffer), width, horizontal_resolution, height, vertical_resolution, (int)compression_algorithm, bits_per_pixel); else
      maci_dotnet_nativePINVOKE.IImageEventHandler_OnImageEvent(swigCPtr, ByteVector.getCPtr(vecbuffer), width, horizontal_resolution, height, vertical_resolution, (int)compression_algorithm, bits_per_pixel);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// True only when the matching OnImageEvent is declared in a class derived from
  /// IImageEventHandler; the base declaration guarantees GetMethod finds a match.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return this.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic), null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(IImageEventHandler));
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnImageEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIImageEventHandler_0(SwigDirectorOnImageEvent);
    maci_dotnet_nativePINVOKE.IImageEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// vecbuffer is wrapped without ownership, so disposing that ByteVector in an override frees
  /// nothing. compression_algorithm is cast to the enum even when it matches no named member.
  /// </summary>
  private void SwigDirectorOnImageEvent(IntPtr vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, int compression_algorithm, int bits_per_pixel) {
    OnImageEvent(new ByteVector(vecbuffer, false), width, horizontal_resolution, height, vertical_resolution, (ImageCompressionAlgorithm)compression_algorithm, bits_per_pixel);
  }

  public delegate void SwigDelegateIImageEventHandler_0(IntPtr vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, int compression_algorithm, int bits_per_pixel);

}

}
