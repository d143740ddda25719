/*
 * Wraps a native criteria object behind a COM-visible managed class. It holds the object's pointer
 * in swigCPtr and forwards every getter and setter to a matching entry point in
 * maci_dotnet_nativePINVOKE. After each native call it checks SWIGPendingException.Pending and
 * rethrows the recorded exception, so a native failure surfaces as a managed exception instead of
 * a silent return. Each criterion has a Get/Set pair plus an Is...Set query answered by native
 * state, and enum values cross the boundary as int. Native memory is freed at most once, by
 * Dispose or the finalizer, and only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
  using System.Runtime.InteropServices;


/// <summary>
/// With ClassInterfaceType.None, COM clients get no class interface of their own and reach the
/// object through ICriteria, the default interface named below; the ProgId lets them create it by
/// that name.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ICriteria))]
[ComVisible(true)]
[Guid("C04A3BAC-2BFB-46AD-8768-F308000D411F")]
[ProgId("MACI.Criteria")]
public class Criteria : ICriteria, IDisposable {
  /// <summary>
  /// Pointer to the native object. Wrapping it in a HandleRef with this wrapper as owner keeps the
  /// wrapper from being collected while a native call that uses the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Passing false for cMemoryOwn leaves the native object's
  /// lifetime to whoever created it, so disposing this wrapper only drops the pointer.
  /// </summary>
  internal Criteria(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it. The pending-exception check runs after
  /// the chained constructor, so a failure during native construction throws here.
  /// </summary>
  public Criteria() : this(maci_dotnet_nativePINVOKE.new_Criteria(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Locking on the instance makes concurrent Dispose calls, including one from the finalizer
  /// thread, run one at a time, so the handle is tested and cleared as one step.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so a repeated call never reaches delete again, even
          // if this delete throws.
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Criteria(swigCPtr);
        }
        // Replacing the handle with zero makes later Dispose calls skip this whole block; getters
        // called after this point pass a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so every explicit Dispose cancels the
      // finalizer.
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Covers wrappers that are never disposed, going through the same lock and ownership checks as
  /// an explicit Dispose.
  /// </summary>
  ~Criteria() {
    Dispose();
  }

  
  /// <summary>
  /// Every getter has this shape: call native code with the handle, rethrow any pending native
  /// exception, then return the value, so a caller never receives a result from a call that failed.
  /// </summary>
  public int GetAccessLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetAccessLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAccessNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetAccessNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperationLogStatus GetActionStatus() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetActionStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // Casting an int to an enum does not check the value, so a native number with no matching
    // OperationLogStatus member still comes back typed as OperationLogStatus.
    return (OperationLogStatus)ret;
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle
  /// instead of causing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Criteria obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetDateFrom() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetDateFrom(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDateTo() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetDateTo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDbLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetDbLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDbNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetDbNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetDbPattern() {
    // The returned native vector goes to a new ByteVector with true as its second argument,
    // mirroring how this class's own constructor takes ownership of a fresh native object. The
    // wrapping happens before the pending-exception check.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Criteria_GetDbPattern(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperationLogFilter GetFilter() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetFilter(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (OperationLogFilter)ret;
  }

  public LogAction GetLogAction() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetLogAction(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (LogAction)ret;
  }

  public int GetLogLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetLogLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLogNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetLogNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPhotoStatus() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_GetPhotoStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every Is...Set query here, the answer comes from native state; this class keeps no
  /// managed copy of any criterion.
  /// </summary>
  public bool IsAccessLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsAccessLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAccessNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsAccessNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsActionStatusSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsActionStatusSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDateFromSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDateFromSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDateToSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDateToSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbPatternSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbPatternSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFilterSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsFilterSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogActionSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogActionSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPhotoStatusSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsPhotoStatusSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsUserIdSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsUserIdSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Explicit implementation for COM clients, which work with byte arrays: VectorTools.ToArray
  /// copies the native vector into a managed array.
  /// </summary>
  byte[] ICriteria.GetDbPattern() {
    return VectorTools.ToArray(GetDbPattern());
  }

  /// <summary>
  /// The ICollection cast selects that ByteVector constructor overload, and the resulting vector is
  /// stored through the public SetDbPattern.
  /// </summary>
  void ICriteria.SetDbPattern(byte[] value) {
    SetDbPattern(new ByteVector((System.Collections.ICollection)value));
  }

  /// <summary>
  /// Setters mirror the getters: the value goes to native code, then any exception raised there is
  /// rethrown before returning.
  /// </summary>
  public void SetAccessLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetAccessLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAccessNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetAccessNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as its underlying int, as every enum in this class is.
  /// </summary>
  public void SetActionStatus(OperationLogStatus value) {
    maci_dotnet_nativePINVOKE.Criteria_SetActionStatus(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDateFrom(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDateFrom(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDateTo(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDateTo(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDbLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDbLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDbNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDbNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDbPattern(ByteVector value) {
    // Passes the vector's native handle, obtained through ByteVector.getCPtr, rather than the
    // managed object.
    maci_dotnet_nativePINVOKE.Criteria_SetDbPattern(swigCPtr, ByteVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFilter(OperationLogFilter value) {
    maci_dotnet_nativePINVOKE.Criteria_SetFilter(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLogAction(LogAction value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogAction(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLogLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLogNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPhotoStatus(bool value) {
    maci_dotnet_nativePINVOKE.Criteria_SetPhotoStatus(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No format or null check is made here before the native call, as with the date strings above.
  /// </summary>
  public void SetUserId(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetUserId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
