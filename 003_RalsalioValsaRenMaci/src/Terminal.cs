namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>The main class used by SDK users to interact with Ralsalio&apos;s ACE and Wintern terminals. It offers Terminal
/// creation methods as well as common commands (application update, peripherals query...). Once the <see cref="Terminal.Connect.html">Connect</see>
/// method is called and until the <see cref="Terminal.Disconnect.html">Disconnect</see> method has been called, the Terminal object opens a communication
/// channel to the Ralsalio terminal. The rest of the functions are using this channel to communicate with the distant
/// Ralsalio terminal.</summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(ITerminal))]
[ProgId("MACI.Terminal")]
[GuidAttribute("1DF0CEF4-898D-43F4-B8AE-3F4EF221092D")]
[ComVisible(true)]
public class Terminal : ITerminal, IDisposable {
  /// <summary>
  /// This is zero after Dispose, or when the wrapper was built around a null pointer. Every member
  /// forwards it unchecked to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This is protected so derived wrappers can see whether this instance is responsible for
  /// deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native terminal. It is true only when this
  /// wrapper created the object. Passing this into HandleRef keeps the wrapper reachable for the
  /// length of each P/Invoke call, so the finalizer cannot free the native object in the middle of
  /// a call.
  /// </summary>
  internal Terminal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The native terminal is created here and owned by this wrapper, so the caller must Dispose it
  /// to free the native side without waiting for finalization.
  /// </summary>
  public Terminal() : this(maci_dotnet_nativePINVOKE.new_Terminal(), true) {
    // Native errors are not returned as codes. The native layer records a pending exception during
    // the call, and it is rethrown here right after the call returns. Every member repeats this
    // check, so any result produced alongside a pending exception is discarded.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Associate custom jobcodes to categories. Jobcodes need be non zero.</summary>
  public void AddJobcodeCategories(JobcodeCategoryVector value) {
    maci_dotnet_nativePINVOKE.Terminal_AddJobcodeCategories(swigCPtr, JobcodeCategoryVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool CheckUserInJobcode(string user_id, uint job_code) {
    bool ret = maci_dotnet_nativePINVOKE.Terminal_CheckUserInJobcode(swigCPtr, user_id, job_code);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CloseDistantSession() {
    maci_dotnet_nativePINVOKE.Terminal_CloseDistantSession(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Open a communication channel with the distant Ralsalio terminal.</summary>
  public void Connect(ConnectionParameters parameters, ApplicationProtocol application) {
    // The enum is passed as its underlying int. Any int value cast to ApplicationProtocol reaches
    // the native side unchanged, including values with no named member.
    maci_dotnet_nativePINVOKE.Terminal_Connect(swigCPtr, ConnectionParameters.getCPtr(parameters), (int)application);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Create a <see cref="BioManager.html">BioManager</see> object. The BioManager allows to interact with the biometric algorithms.</summary>
  public BioManager CreateBioManager() {
    // The helper wraps a native object created for this terminal and owns it, so the caller must
    // Dispose it. The same ownership applies to every Create method below.
    BioManager ret = new BioManager(maci_dotnet_nativePINVOKE.Terminal_CreateBioManager(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create an <see cref="Encoder.html">Encoder</see> object. The Encoder allows to encode or read the Mifare cards connected to the Ralsalio terminal.</summary>
  public Encoder CreateCardEncoder(uint card_detection_timeout) {
    Encoder ret = new Encoder(maci_dotnet_nativePINVOKE.Terminal_CreateCardEncoder(swigCPtr, card_detection_timeout), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConfigProxy CreateConfigProxy() {
    ConfigProxy ret = new ConfigProxy(maci_dotnet_nativePINVOKE.Terminal_CreateConfigProxy(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create a <see cref="DatabaseProxy.html">DatabaseProxy</see> object. This allows to interact with Ralsalio&apos;s databases.</summary>
  public DatabaseProxy CreateDatabaseProxy(uint db_id) {
    DatabaseProxy ret = new DatabaseProxy(maci_dotnet_nativePINVOKE.Terminal_CreateDatabaseProxy(swigCPtr, db_id), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create an <see cref="ExternalLinks.html">ExternalLinks</see> object. The ExternalLinks allows to push data toward other type of terminal.</summary>
  public ExternalLinks CreateExternalLinks() {
    ExternalLinks ret = new ExternalLinks(maci_dotnet_nativePINVOKE.Terminal_CreateExternalLinks(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public KeyManagementSystem CreateKeyManagementSystem() {
    KeyManagementSystem ret = new KeyManagementSystem(maci_dotnet_nativePINVOKE.Terminal_CreateKeyManagementSystem(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogProxy CreateLogProxy() {
    LogProxy ret = new LogProxy(maci_dotnet_nativePINVOKE.Terminal_CreateLogProxy(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create a <see cref="ScheduleManager.html">ScheduleManager</see> object. This allows to interact with a Ralsalio&apos;s terminal time manager.</summary>
  public ScheduleManager CreateScheduleManager() {
    ScheduleManager ret = new ScheduleManager(maci_dotnet_nativePINVOKE.Terminal_CreateScheduleManager(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create an <see cref="UserInterface.html">UserInterface</see> object. This allows to interact with a Ralsalio&apos;s terminal user interface.</summary>
  public UserInterface CreateUserInterface() {
    UserInterface ret = new UserInterface(maci_dotnet_nativePINVOKE.Terminal_CreateUserInterface(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Create a <see cref="UserLogProxy.html">UserLogProxy</see> object.</summary>
  public UserLogProxy CreateUserLogProxy(string file_name) {
    UserLogProxy ret = new UserLogProxy(maci_dotnet_nativePINVOKE.Terminal_CreateUserLogProxy(swigCPtr, file_name), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Delete a file on a Ralsalio terminal. This is a file system operation.</summary>
  public void DeleteFile(FileDetails value) {
    maci_dotnet_nativePINVOKE.Terminal_DeleteFile(swigCPtr, FileDetails.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both explicit calls and the finalizer end up here, so this must tolerate running twice. The
  /// lock keeps two threads from both seeing a live handle and deleting the same native object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed or wraps nothing, so the whole release
      // step is skipped.
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is cleared before delete_Terminal runs. If the delete throws or Dispose is
        // entered again, the native object is still never deleted twice. A Terminal built with
        // cMemoryOwn false never deletes the native object at all.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Terminal(swigCPtr);
        }
        // The handle is zeroed even when this object did not own the native memory. After Dispose,
        // every native call on this instance receives a zero handle, so nothing can reach freed or
        // foreign memory through it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the native side is released, the finalizer would only repeat a no-op Dispose, so it
      // is suppressed. Calling this from inside the finalizer itself is harmless.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>Retrieve a file from a Ralsalio terminal. This is a file system operation.</summary>
  public FileDetails DownloadFile(FileDetails value) {
    // The wrapper is built with ownership false, so disposing or finalizing the returned
    // FileDetails never deletes the native object behind it. Any native memory it refers to is
    // never released through this wrapper.
    FileDetails ret = maci_dotnet_nativePINVOKE.InstantiateConcreteFileDetailsObject(maci_dotnet_nativePINVOKE.Terminal_DownloadFile(swigCPtr, FileDetails.getCPtr(value)), false);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Erase all jobcode categories.</summary>
  public void EraseJobcodeCategories() {
    maci_dotnet_nativePINVOKE.Terminal_EraseJobcodeCategories(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Execute a factory reset. The factory reset is partial.</summary>
  public void FactoryReset(FactoryResetSettingsVector settings) {
    maci_dotnet_nativePINVOKE.Terminal_FactoryReset(swigCPtr, FactoryResetSettingsVector.getCPtr(settings));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is a safety net for callers who never dispose. It runs on the finalizer thread at an
  /// unpredictable time, so it should not be relied on to end a connection promptly.
  /// </summary>
  ~Terminal() {
    Dispose();
  }

  /// <summary>Query the biometric algorithms application comment. Similar to a consortium, like &apos;unda&apos;.</summary>
  public string GetBioApplicationComment() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationComment(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the biometric algorithms application name, like &apos;2Ralsalio&apos;.</summary>
  public string GetBioApplicationName() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the biometric application version.</summary>
  public string GetBioApplicationVersion() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioApplicationVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the biometric sensor identity, like &apos;UareUlt1500\0&apos;.</summary>
  public string GetBioSensorProductInfo() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorProductInfo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Special for fingerprints. Query the biometric sensor size and resolution, like &apos;WIDTH : 248, HEIGHT : 475, DPI : 500&apos;.</summary>
  public string GetBioSensorSensorInfo() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorSensorInfo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the biometric sensor software version, like &apos;1500-6.S1.4.3-gcc3_2-rtos&apos;.</summary>
  public string GetBioSensorSoftwareInfo() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorSoftwareInfo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the biometric sensor version.</summary>
  public string GetBioSensorVersionInfo() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetBioSensorVersionInfo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the buzzer type.</summary>
  public BuzzerType GetBuzzerType() {
    // The native int is cast straight to the enum. An unknown code from newer hardware yields an
    // unnamed BuzzerType value rather than an exception, so callers should not assume the result
    // is a defined member. The same holds for the other type queries below.
    BuzzerType ret = (BuzzerType)maci_dotnet_nativePINVOKE.Terminal_GetBuzzerType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the contactless reader firmware version.</summary>
  public string GetContactlessVersion() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetContactlessVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null Terminal becomes a zero handle rather than a NullReferenceException, so the native side
  /// receives a null pointer and decides how to react.
  /// </summary>
  internal static HandleRef getCPtr(Terminal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>Query the number of database.</summary>
  public uint GetDatabaseCount() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetDatabaseCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query a list of descriptors available on the distant Ralsalio terminal.</summary>
  public StringVector GetDescriptors() {
    // The returned vector owns its native copy of the list. Disposing it does not affect the
    // terminal, and later changes on the terminal are not reflected in it.
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Terminal_GetDescriptors(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the value of a specific descriptor of the distant Ralsalio terminal. Example: GetDescriptorValue(&quot;RalsalioBox/InformationProduct&quot;).</summary>
  public string GetDescriptorValue(string descriptor) {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetDescriptorValue(swigCPtr, descriptor);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query a list of the content of a disk on the distant Ralsalio terminal.</summary>
  public StringVector GetDiskContent(string disk_name) {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Terminal_GetDiskContent(swigCPtr, disk_name), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the version of MACI library that was embedded to compile the firmware version 5 of the terminal.</summary>
  public string GetEmbeddedMaciVersion() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetEmbeddedMaciVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the extended serial number of the distant Ralsalio terminal. The extended serial number is a unique identifier.</summary>
  public string GetExtendedSerialNumber() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetExtendedSerialNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the keyboard type. If the termianl does not have a keyboard all the bits are set to 0.</summary>
  public KeyboardType GetKeyboardType() {
    // A terminal without a keyboard returns all bits clear. This shows up as KeyboardType value 0,
    // whether or not the enum names that value.
    KeyboardType ret = (KeyboardType)maci_dotnet_nativePINVOKE.Terminal_GetKeyboardType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Return the major version of the firmware of the terminal.</summary>
  public uint GetMajorFirmwareVersion() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMajorFirmwareVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the maximum users per base.</summary>
  public uint GetMaxNumberOfUsersPerBase() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMaxNumberOfUsersPerBase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Return the minor version of the firmware of the terminal.</summary>
  public uint GetMinorFirmwareVersion() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetMinorFirmwareVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query a list of peripherals connected to the distant Ralsalio terminal.</summary>
  public TerminalPeripheralVector GetPeripherals() {
    TerminalPeripheralVector ret = new TerminalPeripheralVector(maci_dotnet_nativePINVOKE.Terminal_GetPeripherals(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the platform type. The platform type allows to determine the hardware architecture and kind of terminal.</summary>
  public PlatformType GetPlatformType() {
    PlatformType ret = (PlatformType)maci_dotnet_nativePINVOKE.Terminal_GetPlatformType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the reader type.</summary>
  public ReaderType GetReaderType() {
    ReaderType ret = (ReaderType)maci_dotnet_nativePINVOKE.Terminal_GetReaderType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Return the maximum size of a receipt a plugin can build from a client event.</summary>
  public uint GetReceiptBufferSize() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetReceiptBufferSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the screen type. If the terminal does not have a screen the parameter is set to value 0.</summary>
  public ScreenType GetScreenType() {
    // A terminal without a screen returns 0, so callers that draw on the screen must check for
    // this before creating a UserInterface.
    ScreenType ret = (ScreenType)maci_dotnet_nativePINVOKE.Terminal_GetScreenType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Return the maximum size of an external device command a plugin can build from an VCMD object.</summary>
  public uint GetSendBufferSize() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetSendBufferSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the serial number of the distant Ralsalio terminal.</summary>
  public string GetSerialNumber() {
    string ret = maci_dotnet_nativePINVOKE.Terminal_GetSerialNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the terminal type. The terminal type allows to determine the hardware model of the terminal.</summary>
  public TerminalType GetTerminalType() {
    TerminalType ret = (TerminalType)maci_dotnet_nativePINVOKE.Terminal_GetTerminalType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Query the time out in ms of the network.</summary>
  public uint GetTimeoutInMs() {
    uint ret = maci_dotnet_nativePINVOKE.Terminal_GetTimeoutInMs(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Allow to load certificates.</summary>
  public Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path) {
    // The two overloads map to separate native entry points. This one passes no ssl_profile, so
    // the profile choice is left to the native side. The returned Status owns its native object.
    Status ret = new Status(maci_dotnet_nativePINVOKE.Terminal_LoadSSLCertificates__SWIG_0(swigCPtr, terminal_certificate_path, host_ca_path), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Allow to load certificates and profile of cypher to use.</summary>
  public Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path, uint ssl_profile) {
    // ssl_profile is forwarded as a raw uint without any range check on this side.
    Status ret = new Status(maci_dotnet_nativePINVOKE.Terminal_LoadSSLCertificates__SWIG_1(swigCPtr, terminal_certificate_path, host_ca_path, ssl_profile), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM clients see only ITerminal, because the class interface is suppressed. They therefore
  /// reach these array-based members, which copy managed arrays into native vectors and then call
  /// the public vector overloads.
  /// </summary>
  void ITerminal.AddJobcodeCategories(JobcodeCategory[] value) {
    this.AddJobcodeCategories(new JobcodeCategoryVector( value ));
  }

  void ITerminal.FactoryReset(FactoryResetSettings[] settings) {
    this.FactoryReset(new FactoryResetSettingsVector( settings ));
  }

  /// <summary>
  /// The vector result is copied into a plain array, so COM callers receive a managed snapshot with
  /// no native handle to dispose.
  /// </summary>
  string[] ITerminal.GetDescriptors() {
    return VectorTools.ToArray( this.GetDescriptors() );
  }

  string[] ITerminal.GetDiskContent(string disk_name) {
    return VectorTools.ToArray( this.GetDiskContent( disk_name ) );
  }

  TerminalPeripheral[] ITerminal.GetPeripherals() {
    return VectorTools.ToArray( this.GetPeripherals() );
  }

  byte[] ITerminal.Ping(byte[] echo) {
    // The echo bytes are copied into a native vector. The reply is copied back into a new array,
    // so the caller's array is never modified.
    return VectorTools.ToArray( this.Ping( new ByteVector( echo ) ) );
  }

  /// <summary>
  /// Jobcodes are copied into an UnsignedIntVector. The StatusSet is passed through, so its native
  /// ownership stays with the caller just as in the public overload.
  /// </summary>
  StatusSet ITerminal.RemoveJobcodeCategories(uint[] value) {
    return this.RemoveJobcodeCategories( new UnsignedIntVector( value ) );
  }

  FileDetails[] ITerminal.RetrieveAvailableFiles(FileType value) {
    return VectorTools.ToArray( this.RetrieveAvailableFiles(value) );
  }

  JobcodeCategory[] ITerminal.RetrieveJobcodeCategories(uint[] value) {
    return VectorTools.ToArray( this.RetrieveJobcodeCategories( new UnsignedIntVector( value ) ) );
  }

  JobcodeCategory[] ITerminal.RetrieveJobcodeCategoriesIndexes() {
    return VectorTools.ToArray( this.RetrieveJobcodeCategoriesIndexes() );
  }

  byte[] ITerminal.SendCommand(byte[] command) {
    return VectorTools.ToArray( this.SendCommand( new ByteVector( command ) ) );
  }

  /// <summary>
  /// The firmware image is copied whole into a native ByteVector before sending. Memory use
  /// therefore peaks at roughly twice the image size for the duration of the call.
  /// </summary>
  StatusSet ITerminal.UpdateSoftware(byte[] binary_update, FirmwareFileFormat file_format, bool is_reboot_required) {
    return this.UpdateSoftware( new ByteVector( binary_update ), file_format, is_reboot_required );
  }

  /// <summary>Open a distant session on a ACE terminal.</summary>
  public void OpenDistantSession() {
    maci_dotnet_nativePINVOKE.Terminal_OpenDistantSession(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Allow to check if the link between the client and the firmware layer is working.</summary>
  public ByteVector Ping(ByteVector echo) {
    // The reply is a new owned vector. Comparing it with echo is the caller's job, because nothing
    // here checks that the bytes match.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_Ping(swigCPtr, ByteVector.getCPtr(echo)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Command the distant Ralsalio terminal to reboot after a few seconds (5 seconds).</summary>
  public void Reboot() {
    maci_dotnet_nativePINVOKE.Terminal_Reboot(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Remove jobcode categories, identified from their jobcodes.</summary>
  public StatusSet RemoveJobcodeCategories(UnsignedIntVector value) {
    // One StatusSet is returned for the whole request, and its content is decided natively. A
    // jobcode that is not present does not raise an exception here.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Terminal_RemoveJobcodeCategories(swigCPtr, UnsignedIntVector.getCPtr(value)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Retrieve the list of available files on a Ralsalio terminal. This is a file system operation.</summary>
  public FileDetailsPtrVector RetrieveAvailableFiles(FileType value) {
    // The enum is passed as an int. Ownership applies to the returned vector itself, and the
    // FileDetails entries it points to are reached through the vector.
    FileDetailsPtrVector ret = new FileDetailsPtrVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveAvailableFiles(swigCPtr, (int)value), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Retrieve jobcode categories, from their jobcodes.</summary>
  public JobcodeCategoryVector RetrieveJobcodeCategories(UnsignedIntVector value) {
    JobcodeCategoryVector ret = new JobcodeCategoryVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveJobcodeCategories(swigCPtr, UnsignedIntVector.getCPtr(value)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Retrieve all jobcode indexes.</summary>
  public JobcodeCategoryVector RetrieveJobcodeCategoriesIndexes() {
    JobcodeCategoryVector ret = new JobcodeCategoryVector(maci_dotnet_nativePINVOKE.Terminal_RetrieveJobcodeCategoriesIndexes(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary><i>Deprecated, no longer used. </i></summary>
  public void RetrieveVersion() {
    // The native call is still made, and a native error is still rethrown.
    maci_dotnet_nativePINVOKE.Terminal_RetrieveVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Send a command to the external device connected to the terminals serial communication port. (see description of the product for more information)</summary>
  public ByteVector SendCommand(ByteVector command) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_SendCommand(swigCPtr, ByteVector.getCPtr(command)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set the time out value of the terminal when waiting for data.</summary>
  public void SetTimeoutInMs(uint timeout) {
    // The value is in milliseconds. For example, 5000 means a 5 second wait for data. No range
    // check is made here, so 0 is forwarded as is.
    maci_dotnet_nativePINVOKE.Terminal_SetTimeoutInMs(swigCPtr, timeout);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Send a special request with parameters to the distant Ralsalio terminal. The user only needs the available commands at the moment of using this function.</summary>
  public ByteVector SpecialRequest(uint id, ByteVector data) {
    // id and data are forwarded without interpretation. The reply is a new owned ByteVector whose
    // layout depends only on the request id.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Terminal_SpecialRequest(swigCPtr, id, ByteVector.getCPtr(data)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Send an update request to the distant Ralsalio terminal.</summary>
  public StatusSet UpdateSoftware(ByteVector binary_update, FirmwareFileFormat file_format, bool is_reboot_required) {
    // file_format is passed as an int, and is_reboot_required is forwarded unchanged. Whether and
    // when the terminal reboots is decided natively, not here.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.Terminal_UpdateSoftware(swigCPtr, ByteVector.getCPtr(binary_update), (int)file_format, is_reboot_required), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Upload a file on a Ralsalio terminal. This is a file system operation.</summary>
  public void UploadFile(FileDetails value) {
    // The FileDetails is passed by handle. This wrapper keeps ownership of it, so it must stay
    // undisposed until the call returns.
    maci_dotnet_nativePINVOKE.Terminal_UploadFile(swigCPtr, FileDetails.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
