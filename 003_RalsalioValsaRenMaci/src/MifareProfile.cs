/*
 * Exposes a natively implemented contactless card profile to .NET and to COM clients, holding a
 * starting block, a block count, a security policy, cipher and diversification algorithms and a
 * data buffer. Every getter and setter passes the native handle to a maci_dotnet_nativePINVOKE
 * function and then rethrows any exception the native side left pending, so native errors surface
 * as managed exceptions right after the call. Enums cross the boundary as int and are cast back on
 * return. The Byte[] members of IMifareProfile convert to and from ByteVector so COM callers only
 * handle arrays, and Dispose releases this class's native object before the base releases its own
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("80F652F5-D8A7-4125-9519-76EE2B9060AA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("MACI.MifareProfile")]
	[ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IMifareProfile))]
    public class MifareProfile : CardProfile, IMifareProfile {
  /// <summary>
  /// Hides the base handle: this one wraps the profile pointer itself, while the base was given the
  /// pointer returned by MifareProfile_SWIGSmartPtrUpcast.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// True while Dispose must delete the native object; it is cleared before delete_MifareProfile,
  /// so a later Dispose, such as the one from the finalizer, does not delete it again.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always told it owns the upcast pointer, whereas deletion of cPtr itself follows
  /// cMemoryOwn.
  /// </summary>
  internal MifareProfile(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.MifareProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The native object is wrapped first and the pending-exception check runs after, so a failed
  /// native construction throws here with the wrapper already built.
  /// </summary>
  public MifareProfile() : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum arguments cross as int with no range check here, so any values reach the native
  /// constructor as given.
  /// </summary>
  public MifareProfile(uint starting_block, uint number_of_blocks, SecurityPolicy security_policy, ContactlessCipherAlgo cipher_algo, ContactlessDiversifyAlgo diversify_algo) : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_1(starting_block, number_of_blocks, (int)security_policy, (int)cipher_algo, (int)diversify_algo), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public MifareProfile(uint starting_block, uint number_of_blocks, SecurityPolicy security_policy, ContactlessCipherAlgo cipher_algo, ContactlessDiversifyAlgo diversify_algo, ByteVector data) : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_2(starting_block, number_of_blocks, (int)security_policy, (int)cipher_algo, (int)diversify_algo, ByteVector.getCPtr(data)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Under a lock on this instance, deletes the native object only when owned and the handle is
  /// non-zero, always zeroes the handle, then lets the base release its pointer; a second call
  /// finds a zero handle and deletes nothing here.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        maci_dotnet_nativePINVOKE.delete_MifareProfile(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Runs the same Dispose, so a profile that was never disposed still frees its native object when
  /// collected.
  /// </summary>
  ~MifareProfile() {
    Dispose();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    int ret = maci_dotnet_nativePINVOKE.MifareProfile_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // The int is cast back without checking that it names a defined ContactlessCipherAlgo member.
    return (ContactlessCipherAlgo)ret;
  }

  internal static new HandleRef getCPtr(MifareProfile obj) {
    // A null profile maps to a zero handle, so callers can pass null straight to native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ByteVector GetData() {
    // The vector is marked as owning its native memory, so the caller's ByteVector frees it when
    // disposed or collected.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.MifareProfile_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    int ret = maci_dotnet_nativePINVOKE.MifareProfile_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ContactlessDiversifyAlgo)ret;
  }

  public uint GetNumberOfBlocks() {
    uint ret = maci_dotnet_nativePINVOKE.MifareProfile_GetNumberOfBlocks(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SecurityPolicy GetSecurityPolicy() {
    int ret = maci_dotnet_nativePINVOKE.MifareProfile_GetSecurityPolicy(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SecurityPolicy)ret;
  }

  public uint GetStartingBlock() {
    uint ret = maci_dotnet_nativePINVOKE.MifareProfile_GetStartingBlock(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM-facing form: copies the vector's contents into a managed array through
  /// VectorTools.ToArray.
  /// </summary>
  Byte[] IMifareProfile.GetData()
  {
    return VectorTools.ToArray(GetData());
  }

  /// <summary>
  /// Wraps the array in a new ByteVector before handing it to the native setter.
  /// </summary>
  void IMifareProfile.SetData(Byte[] data)
  {
    SetData(new ByteVector(data));
  }

  /// <summary>
  /// Setters pass the enum as int and, like the getters, rethrow any native exception left pending.
  /// </summary>
  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No managed-side check is made on number_of_blocks or starting_block; both go to the native
  /// side unchanged.
  /// </summary>
  public void SetNumberOfBlocks(uint number_of_blocks) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetNumberOfBlocks(swigCPtr, number_of_blocks);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSecurityPolicy(SecurityPolicy policy) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetSecurityPolicy(swigCPtr, (int)policy);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartingBlock(uint starting_block) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetStartingBlock(swigCPtr, starting_block);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
