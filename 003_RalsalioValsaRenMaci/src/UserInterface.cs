/*
 * Shows messages, reads keys and manages language files through a native user interface object.
 * DisplayScreen and ReadKey deal with the user, while the language methods read, upload, erase and
 * name language files. COM clients reach the file methods through IUserInterface as plain byte
 * arrays. The explicit implementations convert these to and from ByteVector and then call the
 * public versions.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IUserInterface))]
[ComVisible(true)]
[GuidAttribute("05AEB0F8-74DD-4603-8BFF-33D377E630E3")]
[ProgId("MACI.UserInterface")]
public class UserInterface : IUserInterface, IDisposable {
  /// <summary>
  /// There is no public constructor, so instances come only through this internal constructor, with
  /// ownership given by cMemoryOwn.
  /// </summary>
  internal UserInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The pixel offsets and display_duration go to native code unchanged; the uint type keeps
  /// negative values out.
  /// </summary>
  public void DisplayScreen(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message) {
    maci_dotnet_nativePINVOKE.UserInterface_DisplayScreen(swigCPtr, horizontal_pixel_offset, vertical_pixel_offset, display_duration, message);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void EraseLanguageFile(string language) {
    maci_dotnet_nativePINVOKE.UserInterface_EraseLanguageFile(swigCPtr, language);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  ~UserInterface() {
    Dispose();
  }

  internal static HandleRef getCPtr(UserInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  byte[] IUserInterface.ReadLanguageFile(string language) {
    // Copies the native vector into a managed array, because IUserInterface exposes byte[] to COM
    // callers.
    return VectorTools.ToArray(ReadLanguageFile(language));
  }

  void IUserInterface.UploadLanguageFile(byte[] language_file) {
    // Wraps the managed bytes in a new ByteVector before forwarding them to the public overload.
    UploadLanguageFile(new ByteVector(language_file));
  }

  /// <summary>
  /// Passes prompt_line and timeout_in_sec to native code and returns its answer as a string.
  /// </summary>
  public string ReadKey(string prompt_line, uint timeout_in_sec) {
    string ret = maci_dotnet_nativePINVOKE.UserInterface_ReadKey(swigCPtr, prompt_line, timeout_in_sec);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector ReadLanguageFile(string language) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UserInterface_ReadLanguageFile(swigCPtr, language), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a position number and returns a name, whereas the other file methods take a language
  /// string.
  /// </summary>
  public string ReadLanguageName(uint sorted_file_number) {
    string ret = maci_dotnet_nativePINVOKE.UserInterface_ReadLanguageName(swigCPtr, sorted_file_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UploadLanguageFile(ByteVector language_file) {
    maci_dotnet_nativePINVOKE.UserInterface_UploadLanguageFile(swigCPtr, ByteVector.getCPtr(language_file));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

}
