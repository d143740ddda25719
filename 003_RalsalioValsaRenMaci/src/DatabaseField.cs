/*
 * Wraps a native database-field description that holds a name, a size and a private flag, and
 * exposes it to COM through IDatabaseField. The constructors and the SetDatabaseField overloads
 * either set only the name and size, or also set the private flag. The getters read these values
 * back from the native object. Every native call is followed by a check that rethrows any error
 * the native side recorded. Dispose, which the finalizer also runs, deletes the native object once
 * when this wrapper owns it.
 */
using System.Runtime.InteropServices;namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComDefaultInterface(typeof(IDatabaseField))]
[global::System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("05E190F6-B2B9-4846-B2FA-8C2E69CCCA80")]
    [System.Runtime.InteropServices.ProgId("MACI.DatabaseField")]
public class DatabaseField : IDatabaseField {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so subclasses can read and clear it. When it is false, Dispose never deletes the
  /// native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false, disposing this wrapper leaves cPtr undeleted.
  /// </summary>
  internal DatabaseField(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DatabaseField() : this(maci_dotnet_nativePINVOKE.new_DatabaseField__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DatabaseField(string name, uint size) : this(maci_dotnet_nativePINVOKE.new_DatabaseField__SWIG_1(name, size), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DatabaseField(string name, uint size, bool is_private) : this(maci_dotnet_nativePINVOKE.new_DatabaseField__SWIG_2(name, size, is_private), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The flag is cleared before the delete, so a second call, for example from the finalizer, finds
  /// nothing to delete. The handle is then zeroed and finalization is suppressed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_DatabaseField(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

    ~DatabaseField() {
    Dispose();
  }

  internal static HandleRef getCPtr(DatabaseField obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetName() {
    // An error recorded while the string is fetched is rethrown before the value is returned.
    string ret = maci_dotnet_nativePINVOKE.DatabaseField_GetName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSize() {
    uint ret = maci_dotnet_nativePINVOKE.DatabaseField_GetSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPrivate() {
    bool ret = maci_dotnet_nativePINVOKE.DatabaseField_IsPrivate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDatabaseField(string name, uint size) {
    maci_dotnet_nativePINVOKE.DatabaseField_SetDatabaseField__SWIG_0(swigCPtr, name, size);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like the two-argument overload but also sets the private flag. The two-argument version
  /// sends no flag, so its value is left to the native side.
  /// </summary>
  public void SetDatabaseField(string name, uint size, bool is_private) {
    maci_dotnet_nativePINVOKE.DatabaseField_SetDatabaseField__SWIG_1(swigCPtr, name, size, is_private);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
