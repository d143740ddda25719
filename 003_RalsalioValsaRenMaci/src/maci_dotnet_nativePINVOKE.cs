namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Entry points of the native library maci_dotnet_native (libmaci_dotnet_native.so here), one for
/// each native function the wrappers call. Native errors and strings come back through the
/// callbacks registered in the static constructors of the helpers below.
/// </summary>
internal static class maci_dotnet_nativePINVOKE {

  /// <summary>
  /// This class holds the managed handlers that native code calls to report an error. Each handler
  /// only records the exception. The wrapper that made the native call throws it after the call
  /// returns, so no managed exception unwinds through native frames.
  /// </summary>
  internal class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);
    /// <summary>
    /// The argument order must match what the native side passes: class name, message, terminal
    /// identifier, status value.
    /// </summary>
    public delegate void MaciExceptionDelegate(string type_name, string message, string ident, int value);

    /// <summary>
    /// The delegates live in static fields so the garbage collector never collects them while
    /// native code holds their function pointers. A collected delegate would fail at the next
    /// native error report.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);

    /// <summary>
    /// These are registered separately from the others because they carry a parameter name as well
    /// as a message.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// A single delegate covers every MACI exception class. The class is chosen by name inside
    /// SetPendingMaciException.
    /// </summary>
    static MaciExceptionDelegate maciDelegate = new MaciExceptionDelegate(SetPendingMaciException);

    /// <summary>
    /// Registration is by position. All eleven delegates share one signature, so passing two in
    /// swapped order still compiles and raises the wrong exception type.
    /// </summary>
    [DllImport("maci_dotnet_native", EntryPoint="SWIGRegisterExceptionCallbacks_maci_dotnet_native")]
    public static extern void SWIGRegisterExceptionCallbacks_maci_dotnet_native(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The C# name and the export name differ in word order. Only EntryPoint decides which native
    /// symbol is bound.
    /// </summary>
    [DllImport("maci_dotnet_native", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_maci_dotnet_native")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_maci_dotnet_native(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    [DllImport("maci_dotnet_native", EntryPoint="SWIGRegisterMaciExceptionCallback_maci_dotnet_native")]
    public static extern void SWIGRegisterMaciExceptionCallback_maci_dotnet_native(MaciExceptionDelegate maciDelegate);

    /// <summary>
    /// Each handler first takes any exception already pending on this thread and nests it as
    /// InnerException. A chain of native errors then becomes one exception instead of tripping the
    /// fatal check in Set.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new SystemException(message, SWIGPendingException.Retrieve()));
    }

    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      // ArgumentNullException has no constructor that takes both a parameter name and an inner
      // exception. An earlier pending exception therefore survives only as text appended to the
      // message.
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // For this type the parameter name comes first and the message second, the reverse of the
      // ArgumentException call above.
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // This follows the same rule as the null case: ArgumentOutOfRangeException also lacks a
      // constructor taking a parameter name and an inner exception.
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// The native side names the MACI exception class it throws; the same-named class of this
    /// assembly is raised. Terminal errors carry the terminal's identifier and status value.
    /// </summary>
    static void SetPendingMaciException(string type_name, string message, string ident, int value) {
      // The lookup is limited to the assembly that defines MaciException and to this namespace.
      // For example, type_name "TerminalException" becomes
      // "Ralsalio.ValsaRen.Maci.TerminalException".
      Type type = typeof(MaciException).Assembly.GetType("Ralsalio.ValsaRen.Maci." + type_name);
      // Unknown names and types outside the MaciException hierarchy fall back to MaciException, so
      // the raised type is always MaciException or derived from it.
      if (type == null || !typeof(MaciException).IsAssignableFrom(type)) type = typeof(MaciException);
      // CreateInstance needs a public constructor that matches the arguments: (string, string,
      // int) for TerminalException and its subclasses, and (string) for the rest. A subclass
      // without it throws MissingMethodException from inside this native callback.
      object e = typeof(TerminalException).IsAssignableFrom(type) ? Activator.CreateInstance(type, message, ident, value) : Activator.CreateInstance(type, message);
      // No earlier pending exception is taken first here. If this thread already has one, Set
      // throws the fatal ApplicationException.
      SWIGPendingException.Set((Exception)e);
    }

    /// <summary>
    /// This runs once, on first use of SWIGExceptionHelper. Registration must complete before any
    /// native call that can report an error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_maci_dotnet_native(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_maci_dotnet_native(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);

      SWIGRegisterMaciExceptionCallback_maci_dotnet_native(maciDelegate);
    }
  }

  /// <summary>
  /// Creating an instance forces the static constructor above to run, so the callbacks are
  /// registered when this class initializes.
  /// </summary>
  static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// There is one slot per thread. An error reported during a native call is taken by the wrapper
  /// on that same thread.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// A [ThreadStatic] field starts as null on every thread. The initializer below applies only on
    /// the thread that runs the static constructor.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// This counts the threads that hold a pending exception; each thread holds at most one. It
    /// changes only under exceptionsLock. Pending reads it first, so when no thread has anything
    /// pending the thread-static field is not touched.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// This is assigned in the static constructor, which runs before Set or Retrieve can lock on
    /// it.
    /// </summary>
    private static object exceptionsLock = null;

    public static bool Pending {
      get {
        bool pending = false;
        // A count above zero may belong to another thread. The thread-static check decides whether
        // this thread has one.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // A thread holds at most one pending exception. The handlers that call Retrieve first never
      // reach this throw. A second report on the same thread with no Retrieve in between does.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and not retrieved", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // The field is cleared and the count lowered only when this thread holds an exception. With
      // nothing pending it returns null and leaves the count alone.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    static SWIGPendingException() {
      exceptionsLock = new object();
    }
  }

  /// <summary>
  /// This registers CreateString with native code. Native text passed to the delegate arrives as a
  /// managed string, and the returned string is marshalled back as a new native copy.
  /// </summary>
  internal class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// This is a static field for the same reason as the exception delegates: the callback must
    /// stay reachable while native code holds it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("maci_dotnet_native", EntryPoint="SWIGRegisterStringCallback_maci_dotnet_native")]
    public static extern void SWIGRegisterStringCallback_maci_dotnet_native(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// It returns its input unchanged. The conversion happens in the marshaller on the way in and
    /// on the way out.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_maci_dotnet_native(stringDelegate);
    }
  }

  /// <summary>
  /// This instance is created for the same reason as swigExceptionHelper: it forces the static
  /// constructor to register the callback.
  /// </summary>
  static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// An explicit static constructor, even an empty one, stops the class being marked
  /// beforefieldinit. The field initializers above then run on first use of this class, not at a
  /// time the runtime chooses.
  /// </summary>
  static maci_dotnet_nativePINVOKE() {
  }

  /// <summary>
  /// Entry points bind lazily. A missing export surfaces as EntryPointNotFoundException at its
  /// first call, and a missing library as DllNotFoundException, not at startup. Object elements are
  /// passed as a HandleRef, which keeps the element's wrapper reachable for the length of the call.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Add")]
  public static extern void AccessScheduleVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_AddRange")]
  public static extern void AccessScheduleVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Clear")]
  public static extern void AccessScheduleVector_Clear(HandleRef jarg1);

  /// <summary>
  /// This returns a raw pointer to a new native vector. As UnsignedIntVector.GetRange shows, the
  /// caller decides ownership and treats a zero pointer as no vector.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_GetRange")]
  public static extern IntPtr AccessScheduleVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Insert")]
  public static extern void AccessScheduleVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_InsertRange")]
  public static extern void AccessScheduleVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_RemoveAt")]
  public static extern void AccessScheduleVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_RemoveRange")]
  public static extern void AccessScheduleVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The element to repeat is passed by handle. Compare UnsignedIntVector_Repeat, which takes the
  /// value itself.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Repeat")]
  public static extern IntPtr AccessScheduleVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Reverse__SWIG_0")]
  public static extern void AccessScheduleVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_Reverse__SWIG_1")]
  public static extern void AccessScheduleVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_SetRange")]
  public static extern void AccessScheduleVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Sizes and capacities come back as uint. The wrappers cast them to int for Count and Capacity.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_capacity")]
  public static extern uint AccessScheduleVector_capacity(HandleRef jarg1);

  /// <summary>
  /// This returns a pointer, not a copy of the element's data. Whoever wraps it decides whether it
  /// is owned.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_getitem")]
  public static extern IntPtr AccessScheduleVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_getitemcopy")]
  public static extern IntPtr AccessScheduleVector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The requested capacity goes in as uint. UnsignedIntVector checks it against the current size
  /// before this is called.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_reserve")]
  public static extern void AccessScheduleVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_setitem")]
  public static extern void AccessScheduleVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessScheduleVector_size")]
  public static extern uint AccessScheduleVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessSchedule_GetScheduleIndex")]
  public static extern uint AccessSchedule_GetScheduleIndex(HandleRef jarg1);

  /// <summary>
  /// For a string return, the marshaller copies the text into a managed string and releases the
  /// native buffer (CoTaskMemFree on Windows, free elsewhere). The export must return memory
  /// allocated to match.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessSchedule_GetScheduleName")]
  public static extern string AccessSchedule_GetScheduleName(HandleRef jarg1);

  /// <summary>
  /// This takes and returns a bare IntPtr. Nothing keeps a wrapper alive across the call, so the
  /// caller must keep the source object reachable.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessSchedule_SWIGUpcast")]
  public static extern IntPtr AccessSchedule_SWIGUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessSchedule_SetScheduleIndex")]
  public static extern void AccessSchedule_SetScheduleIndex(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Strings go in with the default Ansi marshalling: the system code page on Windows and UTF-8 on
  /// Unix. On Windows, characters outside the code page are altered. A null string arrives as a
  /// null pointer.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AccessSchedule_SetScheduleName")]
  public static extern void AccessSchedule_SetScheduleName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AcquisitionResult_GetRecord")]
  public static extern IntPtr AcquisitionResult_GetRecord(HandleRef jarg1);

  /// <summary>
  /// Enum values cross the boundary as int. A cast to an enum type accepts values that have no
  /// named member, so an unfamiliar native value is not an error at this layer.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_AcquisitionResult_GetStatus")]
  public static extern int AcquisitionResult_GetStatus(HandleRef jarg1);

  /// <summary>
  /// This uses the same element rule as AccessScheduleVector: each BioData travels by handle.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Add")]
  public static extern void BioDataVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_AddRange")]
  public static extern void BioDataVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Clear")]
  public static extern void BioDataVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_GetRange")]
  public static extern IntPtr BioDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Insert")]
  public static extern void BioDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_InsertRange")]
  public static extern void BioDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_RemoveAt")]
  public static extern void BioDataVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_RemoveRange")]
  public static extern void BioDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Repeat")]
  public static extern IntPtr BioDataVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Reverse__SWIG_0")]
  public static extern void BioDataVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_Reverse__SWIG_1")]
  public static extern void BioDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_SetRange")]
  public static extern void BioDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_capacity")]
  public static extern uint BioDataVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_getitem")]
  public static extern IntPtr BioDataVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_getitemcopy")]
  public static extern IntPtr BioDataVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_reserve")]
  public static extern void BioDataVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_setitem")]
  public static extern void BioDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioDataVector_size")]
  public static extern uint BioDataVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetBioDataType")]
  public static extern int BioData_GetBioDataType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetData")]
  public static extern IntPtr BioData_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetDuress")]
  public static extern int BioData_GetDuress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetFormat")]
  public static extern int BioData_GetFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetIdentifier")]
  public static extern int BioData_GetIdentifier(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetQuality")]
  public static extern uint BioData_GetQuality(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_GetSecurityLevelsCompatibility")]
  public static extern int BioData_GetSecurityLevelsCompatibility(HandleRef jarg1);

  /// <summary>
  /// __SWIG_0 to __SWIG_3 each add one trailing argument. The suffix alone picks the export, so the
  /// overloads are not interchangeable.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_SetBioData__SWIG_0")]
  public static extern void BioData_SetBioData__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_SetBioData__SWIG_1")]
  public static extern void BioData_SetBioData__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_SetBioData__SWIG_2")]
  public static extern void BioData_SetBioData__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, uint jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_SetBioData__SWIG_3")]
  public static extern void BioData_SetBioData__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, uint jarg6, int jarg7);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioData_SetDuress")]
  public static extern void BioData_SetDuress(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The result object comes back as a raw pointer. The ints and uints are passed in declared
  /// order, and a swapped pair of the same type still compiles.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_Acquire")]
  public static extern IntPtr BioManager_Acquire(HandleRef jarg1, int jarg2, uint jarg3, uint jarg4, int jarg5, uint jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_Enroll")]
  public static extern IntPtr BioManager_Enroll(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8);

  /// <summary>
  /// By default bool crosses as a 4-byte BOOL. The export must use an int-sized type, or stray
  /// upper bytes decide the result.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetAcquireDuressFinger")]
  public static extern bool BioManager_GetAcquireDuressFinger(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetAcquisitionQualityThreshold")]
  public static extern uint BioManager_GetAcquisitionQualityThreshold(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetBioPresenceDetectionMode")]
  public static extern uint BioManager_GetBioPresenceDetectionMode(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetBiometricCoder")]
  public static extern int BioManager_GetBiometricCoder(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetExportFingerprintQuality")]
  public static extern int BioManager_GetExportFingerprintQuality(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetFFDSecurityLevel")]
  public static extern int BioManager_GetFFDSecurityLevel(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetFVPSecurityLevel")]
  public static extern int BioManager_GetFVPSecurityLevel(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetFingerprintLatentDetection")]
  public static extern int BioManager_GetFingerprintLatentDetection(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_GetSecurityLevelCompatibility")]
  public static extern int BioManager_GetSecurityLevelCompatibility(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_Identify")]
  public static extern IntPtr BioManager_Identify(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, int jarg5, uint jarg6);

  /// <summary>
  /// The same 4-byte BOOL rule applies to bool arguments: the export receives an int-sized value.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetAcquireDuressFinger")]
  public static extern void BioManager_SetAcquireDuressFinger(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetAcquisitionQualityThreshold")]
  public static extern void BioManager_SetAcquisitionQualityThreshold(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetBioPresenceDetectionMode")]
  public static extern void BioManager_SetBioPresenceDetectionMode(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetBiometricCoder")]
  public static extern void BioManager_SetBiometricCoder(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The HandleRef keeps the listener wrapper reachable only until this call returns. If native
  /// code keeps the pointer longer, the caller must keep the listener alive for that time.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetEnrollmentListener")]
  public static extern void BioManager_SetEnrollmentListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetExportFingerprintQuality")]
  public static extern void BioManager_SetExportFingerprintQuality(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetFFDSecurityLevel")]
  public static extern void BioManager_SetFFDSecurityLevel(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetFVPSecurityLevel")]
  public static extern void BioManager_SetFVPSecurityLevel(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetFingerListener")]
  public static extern void BioManager_SetFingerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetFingerprintLatentDetection")]
  public static extern void BioManager_SetFingerprintLatentDetection(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetImageListener")]
  public static extern void BioManager_SetImageListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetQualityListener")]
  public static extern void BioManager_SetQualityListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_SetSecurityLevelCompatibility")]
  public static extern void BioManager_SetSecurityLevelCompatibility(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_BioManager_Verify")]
  public static extern IntPtr BioManager_Verify(HandleRef jarg1, HandleRef jarg2, uint jarg3, int jarg4, uint jarg5);

  /// <summary>
  /// This is a vector of vectors. Each element is another native vector passed by handle, not a
  /// managed array.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Add")]
  public static extern void ByteVectorVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_AddRange")]
  public static extern void ByteVectorVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Clear")]
  public static extern void ByteVectorVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_GetRange")]
  public static extern IntPtr ByteVectorVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Insert")]
  public static extern void ByteVectorVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_InsertRange")]
  public static extern void ByteVectorVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_RemoveAt")]
  public static extern void ByteVectorVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_RemoveRange")]
  public static extern void ByteVectorVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Repeat")]
  public static extern IntPtr ByteVectorVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Reverse__SWIG_0")]
  public static extern void ByteVectorVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_Reverse__SWIG_1")]
  public static extern void ByteVectorVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_SetRange")]
  public static extern void ByteVectorVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_capacity")]
  public static extern uint ByteVectorVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_getitem")]
  public static extern IntPtr ByteVectorVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_getitemcopy")]
  public static extern IntPtr ByteVectorVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_reserve")]
  public static extern void ByteVectorVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_setitem")]
  public static extern void ByteVectorVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVectorVector_size")]
  public static extern uint ByteVectorVector_size(HandleRef jarg1);

  /// <summary>
  /// Primitive vectors pass elements by value: byte here, uint for UnsignedIntVector. No handle is
  /// involved.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Add")]
  public static extern void ByteVector_Add(HandleRef jarg1, byte jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_AddRange")]
  public static extern void ByteVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Clear")]
  public static extern void ByteVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_GetRange")]
  public static extern IntPtr ByteVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Insert")]
  public static extern void ByteVector_Insert(HandleRef jarg1, int jarg2, byte jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_InsertRange")]
  public static extern void ByteVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_RemoveAt")]
  public static extern void ByteVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_RemoveRange")]
  public static extern void ByteVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// This takes no vector handle. It builds a new native vector from the value and count.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Repeat")]
  public static extern IntPtr ByteVector_Repeat(byte jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Reverse__SWIG_0")]
  public static extern void ByteVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_Reverse__SWIG_1")]
  public static extern void ByteVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_SetRange")]
  public static extern void ByteVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_capacity")]
  public static extern uint ByteVector_capacity(HandleRef jarg1);

  /// <summary>
  /// This returns the byte by value, so changing the result does not change the vector.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_getitem")]
  public static extern byte ByteVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_getitemcopy")]
  public static extern byte ByteVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_reserve")]
  public static extern void ByteVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_setitem")]
  public static extern void ByteVector_setitem(HandleRef jarg1, int jarg2, byte jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ByteVector_size")]
  public static extern uint ByteVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardInformation_GetCardType")]
  public static extern int CardInformation_GetCardType(HandleRef jarg1);

  /// <summary>
  /// Sets take elements by handle like the vectors, but they expose Contains, Count and Remove
  /// instead of indexed access.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfileSet_Add")]
  public static extern void CardProfileSet_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfileSet_Clear")]
  public static extern void CardProfileSet_Clear(HandleRef jarg1);

  /// <summary>
  /// Contains and Remove return bool under the 4-byte BOOL rule described at
  /// BioManager_GetAcquireDuressFinger.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfileSet_Contains")]
  public static extern bool CardProfileSet_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfileSet_Count")]
  public static extern uint CardProfileSet_Count(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfileSet_Remove")]
  public static extern bool CardProfileSet_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfile_GetProfileType")]
  public static extern int CardProfile_GetProfileType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfile_GetReadData")]
  public static extern IntPtr CardProfile_GetReadData(HandleRef jarg1);

  /// <summary>
  /// Both profiles are passed by handle. Comparison happens on the native side, not through managed
  /// Equals.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CardProfile_IsEqual")]
  public static extern bool CardProfile_IsEqual(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_AddAuthorizedIp")]
  public static extern void ConfigProxy_AddAuthorizedIp(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_AddAuthorizedIpRanges")]
  public static extern void ConfigProxy_AddAuthorizedIpRanges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_DeleteAuthorizedIp")]
  public static extern void ConfigProxy_DeleteAuthorizedIp(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_DeleteAuthorizedIpRanges")]
  public static extern void ConfigProxy_DeleteAuthorizedIpRanges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_LoadVideoPhoneConfiguration")]
  public static extern void ConfigProxy_LoadVideoPhoneConfiguration(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveAllRegistryKeys")]
  public static extern IntPtr ConfigProxy_RetrieveAllRegistryKeys(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The int argument is passed as is. The valid values are whatever the native side accepts.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveAuthorizedIpRanges")]
  public static extern IntPtr ConfigProxy_RetrieveAuthorizedIpRanges(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveAuthorizedIps")]
  public static extern IntPtr ConfigProxy_RetrieveAuthorizedIps(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveConfigurationEvents")]
  public static extern IntPtr ConfigProxy_RetrieveConfigurationEvents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveIpSettings")]
  public static extern IntPtr ConfigProxy_RetrieveIpSettings(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveLocalDateTimeSettings")]
  public static extern IntPtr ConfigProxy_RetrieveLocalDateTimeSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveParameterSet")]
  public static extern IntPtr ConfigProxy_RetrieveParameterSet(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrievePredefinedTimeZoneList")]
  public static extern IntPtr ConfigProxy_RetrievePredefinedTimeZoneList(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveRegistryFile")]
  public static extern IntPtr ConfigProxy_RetrieveRegistryFile(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveRegistryFileDescription")]
  public static extern IntPtr ConfigProxy_RetrieveRegistryFileDescription(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveSerialCommunicationSettings")]
  public static extern IntPtr ConfigProxy_RetrieveSerialCommunicationSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveVideoPhoneConfiguration")]
  public static extern IntPtr ConfigProxy_RetrieveVideoPhoneConfiguration(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_RetrieveWifiSettings")]
  public static extern IntPtr ConfigProxy_RetrieveWifiSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_ScanWifiNetworks")]
  public static extern IntPtr ConfigProxy_ScanWifiNetworks(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_SendParameterSet")]
  public static extern IntPtr ConfigProxy_SendParameterSet(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_UpdateConfigurationEvents")]
  public static extern void ConfigProxy_UpdateConfigurationEvents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_UpdateIpSettings")]
  public static extern void ConfigProxy_UpdateIpSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_UpdateLocalDateTimeSettings")]
  public static extern void ConfigProxy_UpdateLocalDateTimeSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_UpdateSerialCommunicationSettings")]
  public static extern void ConfigProxy_UpdateSerialCommunicationSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigProxy_UpdateWifiSettings")]
  public static extern void ConfigProxy_UpdateWifiSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Add")]
  public static extern void ConfigurationEventVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_AddRange")]
  public static extern void ConfigurationEventVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Clear")]
  public static extern void ConfigurationEventVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_GetRange")]
  public static extern IntPtr ConfigurationEventVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Insert")]
  public static extern void ConfigurationEventVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_InsertRange")]
  public static extern void ConfigurationEventVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_RemoveAt")]
  public static extern void ConfigurationEventVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_RemoveRange")]
  public static extern void ConfigurationEventVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Repeat")]
  public static extern IntPtr ConfigurationEventVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Reverse__SWIG_0")]
  public static extern void ConfigurationEventVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_Reverse__SWIG_1")]
  public static extern void ConfigurationEventVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_SetRange")]
  public static extern void ConfigurationEventVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_capacity")]
  public static extern uint ConfigurationEventVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_getitem")]
  public static extern IntPtr ConfigurationEventVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_getitemcopy")]
  public static extern IntPtr ConfigurationEventVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_reserve")]
  public static extern void ConfigurationEventVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_setitem")]
  public static extern void ConfigurationEventVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEventVector_size")]
  public static extern uint ConfigurationEventVector_size(HandleRef jarg1);

  /// <summary>
  /// This returns a copy of the native string. The returned value is not tied to the event object.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetClockNDataId")]
  public static extern string ConfigurationEvent_GetClockNDataId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetEnable")]
  public static extern bool ConfigurationEvent_GetEnable(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetEventId")]
  public static extern int ConfigurationEvent_GetEventId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetSendToController")]
  public static extern bool ConfigurationEvent_GetSendToController(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetTriggerTTL0")]
  public static extern bool ConfigurationEvent_GetTriggerTTL0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetTriggerTTL1")]
  public static extern bool ConfigurationEvent_GetTriggerTTL1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_GetTriggerTTL2")]
  public static extern bool ConfigurationEvent_GetTriggerTTL2(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetClockNDataId")]
  public static extern void ConfigurationEvent_SetClockNDataId(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetEnable")]
  public static extern void ConfigurationEvent_SetEnable(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetEventId")]
  public static extern void ConfigurationEvent_SetEventId(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetSendToController")]
  public static extern void ConfigurationEvent_SetSendToController(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetTriggerTTL0")]
  public static extern void ConfigurationEvent_SetTriggerTTL0(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetTriggerTTL1")]
  public static extern void ConfigurationEvent_SetTriggerTTL1(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ConfigurationEvent_SetTriggerTTL2")]
  public static extern void ConfigurationEvent_SetTriggerTTL2(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Add")]
  public static extern void ContactlessDesfireKeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_AddRange")]
  public static extern void ContactlessDesfireKeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Clear")]
  public static extern void ContactlessDesfireKeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_GetRange")]
  public static extern IntPtr ContactlessDesfireKeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Insert")]
  public static extern void ContactlessDesfireKeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_InsertRange")]
  public static extern void ContactlessDesfireKeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_RemoveAt")]
  public static extern void ContactlessDesfireKeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_RemoveRange")]
  public static extern void ContactlessDesfireKeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Repeat")]
  public static extern IntPtr ContactlessDesfireKeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Reverse__SWIG_0")]
  public static extern void ContactlessDesfireKeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_Reverse__SWIG_1")]
  public static extern void ContactlessDesfireKeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_SetRange")]
  public static extern void ContactlessDesfireKeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_capacity")]
  public static extern uint ContactlessDesfireKeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_getitem")]
  public static extern IntPtr ContactlessDesfireKeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_getitemcopy")]
  public static extern IntPtr ContactlessDesfireKeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_reserve")]
  public static extern void ContactlessDesfireKeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_setitem")]
  public static extern void ContactlessDesfireKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKeyVector_size")]
  public static extern uint ContactlessDesfireKeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetCipherAlgo")]
  public static extern int ContactlessDesfireKey_GetCipherAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetKeyId")]
  public static extern uint ContactlessDesfireKey_GetKeyId(HandleRef jarg1);

  /// <summary>
  /// Key material comes back as a raw pointer to a native container, not as a managed array.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetKeyValue")]
  public static extern IntPtr ContactlessDesfireKey_GetKeyValue(HandleRef jarg1);

  /// <summary>
  /// Dates cross as strings. No parsing or format check happens on this side.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetValidityEndDate")]
  public static extern string ContactlessDesfireKey_GetValidityEndDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetValidityStartDate")]
  public static extern string ContactlessDesfireKey_GetValidityStartDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_GetVersion")]
  public static extern uint ContactlessDesfireKey_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetCipherAlgo")]
  public static extern void ContactlessDesfireKey_SetCipherAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetKeyId")]
  public static extern void ContactlessDesfireKey_SetKeyId(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetKeyValue")]
  public static extern void ContactlessDesfireKey_SetKeyValue(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetValidityEndDate")]
  public static extern void ContactlessDesfireKey_SetValidityEndDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetValidityStartDate")]
  public static extern void ContactlessDesfireKey_SetValidityStartDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessDesfireKey_SetVersion")]
  public static extern void ContactlessDesfireKey_SetVersion(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Add")]
  public static extern void ContactlessIclassKeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_AddRange")]
  public static extern void ContactlessIclassKeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Clear")]
  public static extern void ContactlessIclassKeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_GetRange")]
  public static extern IntPtr ContactlessIclassKeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Insert")]
  public static extern void ContactlessIclassKeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_InsertRange")]
  public static extern void ContactlessIclassKeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_RemoveAt")]
  public static extern void ContactlessIclassKeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_RemoveRange")]
  public static extern void ContactlessIclassKeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Repeat")]
  public static extern IntPtr ContactlessIclassKeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Reverse__SWIG_0")]
  public static extern void ContactlessIclassKeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_Reverse__SWIG_1")]
  public static extern void ContactlessIclassKeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_SetRange")]
  public static extern void ContactlessIclassKeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_capacity")]
  public static extern uint ContactlessIclassKeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_getitem")]
  public static extern IntPtr ContactlessIclassKeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_getitemcopy")]
  public static extern IntPtr ContactlessIclassKeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_reserve")]
  public static extern void ContactlessIclassKeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_setitem")]
  public static extern void ContactlessIclassKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKeyVector_size")]
  public static extern uint ContactlessIclassKeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetKey1")]
  public static extern IntPtr ContactlessIclassKey_GetKey1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetKey2")]
  public static extern IntPtr ContactlessIclassKey_GetKey2(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetPageIndex")]
  public static extern uint ContactlessIclassKey_GetPageIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetValidityEndDate")]
  public static extern string ContactlessIclassKey_GetValidityEndDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetValidityStartDate")]
  public static extern string ContactlessIclassKey_GetValidityStartDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_GetVersion")]
  public static extern uint ContactlessIclassKey_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetKey1")]
  public static extern void ContactlessIclassKey_SetKey1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetKey2")]
  public static extern void ContactlessIclassKey_SetKey2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetPageIndex")]
  public static extern void ContactlessIclassKey_SetPageIndex(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetValidityEndDate")]
  public static extern void ContactlessIclassKey_SetValidityEndDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetValidityStartDate")]
  public static extern void ContactlessIclassKey_SetValidityStartDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessIclassKey_SetVersion")]
  public static extern void ContactlessIclassKey_SetVersion(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Enum vectors pass each element as its int value, both in Add and in the other element
  /// arguments below.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Add")]
  public static extern void ContactlessKeysTypeVector_Add(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_AddRange")]
  public static extern void ContactlessKeysTypeVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Clear")]
  public static extern void ContactlessKeysTypeVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_GetRange")]
  public static extern IntPtr ContactlessKeysTypeVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Insert")]
  public static extern void ContactlessKeysTypeVector_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_InsertRange")]
  public static extern void ContactlessKeysTypeVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_RemoveAt")]
  public static extern void ContactlessKeysTypeVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_RemoveRange")]
  public static extern void ContactlessKeysTypeVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The value to repeat is an int, because the element type is an enum.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Repeat")]
  public static extern IntPtr ContactlessKeysTypeVector_Repeat(int jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Reverse__SWIG_0")]
  public static extern void ContactlessKeysTypeVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_Reverse__SWIG_1")]
  public static extern void ContactlessKeysTypeVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_SetRange")]
  public static extern void ContactlessKeysTypeVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_capacity")]
  public static extern uint ContactlessKeysTypeVector_capacity(HandleRef jarg1);

  /// <summary>
  /// This returns the element's int value, not a handle.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_getitem")]
  public static extern int ContactlessKeysTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_getitemcopy")]
  public static extern int ContactlessKeysTypeVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_reserve")]
  public static extern void ContactlessKeysTypeVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_setitem")]
  public static extern void ContactlessKeysTypeVector_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessKeysTypeVector_size")]
  public static extern uint ContactlessKeysTypeVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Add")]
  public static extern void ContactlessL1KeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_AddRange")]
  public static extern void ContactlessL1KeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Clear")]
  public static extern void ContactlessL1KeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_GetRange")]
  public static extern IntPtr ContactlessL1KeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Insert")]
  public static extern void ContactlessL1KeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_InsertRange")]
  public static extern void ContactlessL1KeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_RemoveAt")]
  public static extern void ContactlessL1KeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_RemoveRange")]
  public static extern void ContactlessL1KeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Repeat")]
  public static extern IntPtr ContactlessL1KeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Reverse__SWIG_0")]
  public static extern void ContactlessL1KeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_Reverse__SWIG_1")]
  public static extern void ContactlessL1KeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_SetRange")]
  public static extern void ContactlessL1KeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_capacity")]
  public static extern uint ContactlessL1KeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_getitem")]
  public static extern IntPtr ContactlessL1KeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_getitemcopy")]
  public static extern IntPtr ContactlessL1KeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_reserve")]
  public static extern void ContactlessL1KeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_setitem")]
  public static extern void ContactlessL1KeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1KeyVector_size")]
  public static extern uint ContactlessL1KeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1Key_GetKey")]
  public static extern IntPtr ContactlessL1Key_GetKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1Key_GetSectorIndex")]
  public static extern uint ContactlessL1Key_GetSectorIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1Key_SetKey")]
  public static extern void ContactlessL1Key_SetKey(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessL1Key_SetSectorIndex")]
  public static extern void ContactlessL1Key_SetSectorIndex(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Add")]
  public static extern void ContactlessMifareKeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_AddRange")]
  public static extern void ContactlessMifareKeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Clear")]
  public static extern void ContactlessMifareKeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_GetRange")]
  public static extern IntPtr ContactlessMifareKeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Insert")]
  public static extern void ContactlessMifareKeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_InsertRange")]
  public static extern void ContactlessMifareKeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_RemoveAt")]
  public static extern void ContactlessMifareKeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_RemoveRange")]
  public static extern void ContactlessMifareKeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Repeat")]
  public static extern IntPtr ContactlessMifareKeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Reverse__SWIG_0")]
  public static extern void ContactlessMifareKeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_Reverse__SWIG_1")]
  public static extern void ContactlessMifareKeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_SetRange")]
  public static extern void ContactlessMifareKeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_capacity")]
  public static extern uint ContactlessMifareKeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_getitem")]
  public static extern IntPtr ContactlessMifareKeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_getitemcopy")]
  public static extern IntPtr ContactlessMifareKeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_reserve")]
  public static extern void ContactlessMifareKeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_setitem")]
  public static extern void ContactlessMifareKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKeyVector_size")]
  public static extern uint ContactlessMifareKeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetCipherAlgo")]
  public static extern int ContactlessMifareKey_GetCipherAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetKeyA")]
  public static extern IntPtr ContactlessMifareKey_GetKeyA(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetKeyB")]
  public static extern IntPtr ContactlessMifareKey_GetKeyB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetSectorNumber")]
  public static extern uint ContactlessMifareKey_GetSectorNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetValidityEndDate")]
  public static extern string ContactlessMifareKey_GetValidityEndDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetValidityStartDate")]
  public static extern string ContactlessMifareKey_GetValidityStartDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_GetVersion")]
  public static extern uint ContactlessMifareKey_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetCipherAlgo")]
  public static extern void ContactlessMifareKey_SetCipherAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetKeyA")]
  public static extern void ContactlessMifareKey_SetKeyA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetKeyB")]
  public static extern void ContactlessMifareKey_SetKeyB(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetSectorNumber")]
  public static extern void ContactlessMifareKey_SetSectorNumber(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetValidityEndDate")]
  public static extern void ContactlessMifareKey_SetValidityEndDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetValidityStartDate")]
  public static extern void ContactlessMifareKey_SetValidityStartDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ContactlessMifareKey_SetVersion")]
  public static extern void ContactlessMifareKey_SetVersion(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetAccessLineOffset")]
  public static extern int Criteria_GetAccessLineOffset(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetAccessNbLine")]
  public static extern int Criteria_GetAccessNbLine(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetActionStatus")]
  public static extern int Criteria_GetActionStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetDateFrom")]
  public static extern string Criteria_GetDateFrom(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetDateTo")]
  public static extern string Criteria_GetDateTo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetDbLineOffset")]
  public static extern int Criteria_GetDbLineOffset(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetDbNbLine")]
  public static extern int Criteria_GetDbNbLine(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetDbPattern")]
  public static extern IntPtr Criteria_GetDbPattern(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetFilter")]
  public static extern int Criteria_GetFilter(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetLogAction")]
  public static extern int Criteria_GetLogAction(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetLogLineOffset")]
  public static extern int Criteria_GetLogLineOffset(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetLogNbLine")]
  public static extern int Criteria_GetLogNbLine(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetPhotoStatus")]
  public static extern bool Criteria_GetPhotoStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_GetUserId")]
  public static extern string Criteria_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsAccessLineOffsetSet")]
  public static extern bool Criteria_IsAccessLineOffsetSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsAccessNbLineSet")]
  public static extern bool Criteria_IsAccessNbLineSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsActionStatusSet")]
  public static extern bool Criteria_IsActionStatusSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsDateFromSet")]
  public static extern bool Criteria_IsDateFromSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsDateToSet")]
  public static extern bool Criteria_IsDateToSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsDbLineOffsetSet")]
  public static extern bool Criteria_IsDbLineOffsetSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsDbNbLineSet")]
  public static extern bool Criteria_IsDbNbLineSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsDbPatternSet")]
  public static extern bool Criteria_IsDbPatternSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsFilterSet")]
  public static extern bool Criteria_IsFilterSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsLogActionSet")]
  public static extern bool Criteria_IsLogActionSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsLogLineOffsetSet")]
  public static extern bool Criteria_IsLogLineOffsetSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsLogNbLineSet")]
  public static extern bool Criteria_IsLogNbLineSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsPhotoStatusSet")]
  public static extern bool Criteria_IsPhotoStatusSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_IsUserIdSet")]
  public static extern bool Criteria_IsUserIdSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetAccessLineOffset")]
  public static extern void Criteria_SetAccessLineOffset(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetAccessNbLine")]
  public static extern void Criteria_SetAccessNbLine(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetActionStatus")]
  public static extern void Criteria_SetActionStatus(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetDateFrom")]
  public static extern void Criteria_SetDateFrom(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetDateTo")]
  public static extern void Criteria_SetDateTo(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetDbLineOffset")]
  public static extern void Criteria_SetDbLineOffset(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetDbNbLine")]
  public static extern void Criteria_SetDbNbLine(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetDbPattern")]
  public static extern void Criteria_SetDbPattern(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetFilter")]
  public static extern void Criteria_SetFilter(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetLogAction")]
  public static extern void Criteria_SetLogAction(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetLogLineOffset")]
  public static extern void Criteria_SetLogLineOffset(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetLogNbLine")]
  public static extern void Criteria_SetLogNbLine(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetPhotoStatus")]
  public static extern void Criteria_SetPhotoStatus(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Criteria_SetUserId")]
  public static extern void Criteria_SetUserId(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Native iterators are walked with HasNext and then Next. Next returns a raw pointer that the
  /// caller wraps.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSetIterator_HasNext")]
  public static extern bool CryptoObjectSetIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSetIterator_Next")]
  public static extern IntPtr CryptoObjectSetIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Add")]
  public static extern void CryptoObjectSet_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Clear")]
  public static extern void CryptoObjectSet_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Contains")]
  public static extern bool CryptoObjectSet_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Count")]
  public static extern uint CryptoObjectSet_Count(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Iterator")]
  public static extern IntPtr CryptoObjectSet_Iterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObjectSet_Remove")]
  public static extern bool CryptoObjectSet_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetActivationDate")]
  public static extern uint CryptoObject_GetActivationDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetAdditionalData")]
  public static extern IntPtr CryptoObject_GetAdditionalData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetData")]
  public static extern IntPtr CryptoObject_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetIdentifier")]
  public static extern uint CryptoObject_GetIdentifier(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetName")]
  public static extern string CryptoObject_GetName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetObjectType")]
  public static extern int CryptoObject_GetObjectType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetValidityDuration")]
  public static extern uint CryptoObject_GetValidityDuration(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_GetVersion")]
  public static extern uint CryptoObject_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_HasExecuteAccessRight")]
  public static extern bool CryptoObject_HasExecuteAccessRight(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_HasReadAccessRight")]
  public static extern bool CryptoObject_HasReadAccessRight(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_HasWriteAccessRight")]
  public static extern bool CryptoObject_HasWriteAccessRight(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetActivationDate")]
  public static extern void CryptoObject_SetActivationDate(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetAdditionalData")]
  public static extern void CryptoObject_SetAdditionalData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetData")]
  public static extern void CryptoObject_SetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetExecuteAccessRight")]
  public static extern void CryptoObject_SetExecuteAccessRight(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetIdentifier")]
  public static extern void CryptoObject_SetIdentifier(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetName")]
  public static extern void CryptoObject_SetName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetObjectType")]
  public static extern void CryptoObject_SetObjectType(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetReadAccessRight")]
  public static extern void CryptoObject_SetReadAccessRight(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetValidityDuration")]
  public static extern void CryptoObject_SetValidityDuration(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetVersion")]
  public static extern void CryptoObject_SetVersion(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_SetWriteAccessRight")]
  public static extern void CryptoObject_SetWriteAccessRight(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CryptoObject_reset")]
  public static extern void CryptoObject_reset(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightEndDayInWeek")]
  public static extern int CustomTimeZoneSettings_GetDaylightEndDayInWeek(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightEndHourOfDay")]
  public static extern uint CustomTimeZoneSettings_GetDaylightEndHourOfDay(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightEndMonth")]
  public static extern int CustomTimeZoneSettings_GetDaylightEndMonth(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightEndWeekInMonth")]
  public static extern uint CustomTimeZoneSettings_GetDaylightEndWeekInMonth(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightStartDayInWeek")]
  public static extern int CustomTimeZoneSettings_GetDaylightStartDayInWeek(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightStartHourOfDay")]
  public static extern uint CustomTimeZoneSettings_GetDaylightStartHourOfDay(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightStartMonth")]
  public static extern int CustomTimeZoneSettings_GetDaylightStartMonth(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetDaylightStartWeekInMonth")]
  public static extern uint CustomTimeZoneSettings_GetDaylightStartWeekInMonth(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetObserveDaylightSavingTime")]
  public static extern bool CustomTimeZoneSettings_GetObserveDaylightSavingTime(HandleRef jarg1);

  /// <summary>
  /// This is signed, unlike the uint hour and week fields nearby, so negative offsets survive the
  /// crossing.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_GetUtcOffsetInQuarter")]
  public static extern int CustomTimeZoneSettings_GetUtcOffsetInQuarter(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SWIGSmartPtrUpcast")]
  public static extern IntPtr CustomTimeZoneSettings_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightEndDayInWeek")]
  public static extern void CustomTimeZoneSettings_SetDaylightEndDayInWeek(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightEndHourOfDay")]
  public static extern void CustomTimeZoneSettings_SetDaylightEndHourOfDay(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightEndMonth")]
  public static extern void CustomTimeZoneSettings_SetDaylightEndMonth(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightEndWeekInMonth")]
  public static extern void CustomTimeZoneSettings_SetDaylightEndWeekInMonth(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightStartDayInWeek")]
  public static extern void CustomTimeZoneSettings_SetDaylightStartDayInWeek(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightStartHourOfDay")]
  public static extern void CustomTimeZoneSettings_SetDaylightStartHourOfDay(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightStartMonth")]
  public static extern void CustomTimeZoneSettings_SetDaylightStartMonth(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetDaylightStartWeekInMonth")]
  public static extern void CustomTimeZoneSettings_SetDaylightStartWeekInMonth(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetObserveDaylightSavingTime")]
  public static extern void CustomTimeZoneSettings_SetObserveDaylightSavingTime(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_CustomTimeZoneSettings_SetUtcOffsetInQuarter")]
  public static extern void CustomTimeZoneSettings_SetUtcOffsetInQuarter(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseField_GetName")]
  public static extern string DatabaseField_GetName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseField_GetSize")]
  public static extern uint DatabaseField_GetSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseField_IsPrivate")]
  public static extern bool DatabaseField_IsPrivate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseField_SetDatabaseField__SWIG_0")]
  public static extern void DatabaseField_SetDatabaseField__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseField_SetDatabaseField__SWIG_1")]
  public static extern void DatabaseField_SetDatabaseField__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3, bool jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_AddField")]
  public static extern void DatabaseFormat_AddField(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetBioDataMaxCount")]
  public static extern uint DatabaseFormat_GetBioDataMaxCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetBioDataMinCount")]
  public static extern uint DatabaseFormat_GetBioDataMinCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetBioDataType")]
  public static extern uint DatabaseFormat_GetBioDataType(HandleRef jarg1);

  /// <summary>
  /// Fields are addressed by a uint position here and by name in get_field_by_name below.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetField")]
  public static extern IntPtr DatabaseFormat_GetField(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetFieldsCount")]
  public static extern uint DatabaseFormat_GetFieldsCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_GetRecordIdMaxSize")]
  public static extern uint DatabaseFormat_GetRecordIdMaxSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_RemoveField")]
  public static extern void DatabaseFormat_RemoveField(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_SetBioDataMaxCount")]
  public static extern void DatabaseFormat_SetBioDataMaxCount(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_SetBioDataMinCount")]
  public static extern void DatabaseFormat_SetBioDataMinCount(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_SetBioDataType")]
  public static extern void DatabaseFormat_SetBioDataType(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_SetRecordIdMaxSize")]
  public static extern void DatabaseFormat_SetRecordIdMaxSize(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseFormat_get_field_by_name")]
  public static extern IntPtr DatabaseFormat_get_field_by_name(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_AddDynamicMessages")]
  public static extern void DatabaseProxy_AddDynamicMessages(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The result comes back as a raw pointer to a native object that the caller wraps.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_AddUsers")]
  public static extern IntPtr DatabaseProxy_AddUsers(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_CreateDatabase")]
  public static extern void DatabaseProxy_CreateDatabase(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_DestroyDatabase")]
  public static extern void DatabaseProxy_DestroyDatabase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_EraseDatabase")]
  public static extern void DatabaseProxy_EraseDatabase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_FindRecord")]
  public static extern IntPtr DatabaseProxy_FindRecord(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetDatabaseId")]
  public static extern uint DatabaseProxy_GetDatabaseId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetFieldCount")]
  public static extern uint DatabaseProxy_GetFieldCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetFormat")]
  public static extern IntPtr DatabaseProxy_GetFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetFreeRecords")]
  public static extern uint DatabaseProxy_GetFreeRecords(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetMaxBioDataCount")]
  public static extern uint DatabaseProxy_GetMaxBioDataCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetMaxRecords")]
  public static extern uint DatabaseProxy_GetMaxRecords(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetTimestamp")]
  public static extern string DatabaseProxy_GetTimestamp(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetUsedRecords")]
  public static extern uint DatabaseProxy_GetUsedRecords(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_GetUsersDetailedStatus")]
  public static extern IntPtr DatabaseProxy_GetUsersDetailedStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_IsValid")]
  public static extern bool DatabaseProxy_IsValid(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RemoveDynamicMessages")]
  public static extern void DatabaseProxy_RemoveDynamicMessages(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RemoveUsers")]
  public static extern IntPtr DatabaseProxy_RemoveUsers(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrieveAllPublicFields")]
  public static extern IntPtr DatabaseProxy_RetrieveAllPublicFields(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrieveDynamicMessages")]
  public static extern IntPtr DatabaseProxy_RetrieveDynamicMessages(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrievePublicFieldByUserId")]
  public static extern IntPtr DatabaseProxy_RetrievePublicFieldByUserId(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrievePublicFieldByUserIndex")]
  public static extern IntPtr DatabaseProxy_RetrievePublicFieldByUserIndex(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrieveRecordIdsWithDynamicMessage")]
  public static extern IntPtr DatabaseProxy_RetrieveRecordIdsWithDynamicMessage(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_RetrieveUsers")]
  public static extern IntPtr DatabaseProxy_RetrieveUsers(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_UpdatePublicFields")]
  public static extern IntPtr DatabaseProxy_UpdatePublicFields(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DatabaseProxy_UpdateTerminal")]
  public static extern IntPtr DatabaseProxy_UpdateTerminal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_GetDateDisplayFormat")]
  public static extern int DateTimeSettings_GetDateDisplayFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_GetDateTime")]
  public static extern string DateTimeSettings_GetDateTime(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_GetHourDisplayFormat")]
  public static extern int DateTimeSettings_GetHourDisplayFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_GetTimeDisplayFormat")]
  public static extern int DateTimeSettings_GetTimeDisplayFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_GetTimeZone")]
  public static extern IntPtr DateTimeSettings_GetTimeZone(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_SetDateDisplayFormat")]
  public static extern void DateTimeSettings_SetDateDisplayFormat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_SetDateTime")]
  public static extern void DateTimeSettings_SetDateTime(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_SetHourDisplayFormat")]
  public static extern void DateTimeSettings_SetHourDisplayFormat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_SetTimeDisplayFormat")]
  public static extern void DateTimeSettings_SetTimeDisplayFormat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DateTimeSettings_SetTimeZone")]
  public static extern void DateTimeSettings_SetTimeZone(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Add")]
  public static extern void DesfireApplicationVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_AddRange")]
  public static extern void DesfireApplicationVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Clear")]
  public static extern void DesfireApplicationVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_GetRange")]
  public static extern IntPtr DesfireApplicationVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Insert")]
  public static extern void DesfireApplicationVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_InsertRange")]
  public static extern void DesfireApplicationVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_RemoveAt")]
  public static extern void DesfireApplicationVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_RemoveRange")]
  public static extern void DesfireApplicationVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Repeat")]
  public static extern IntPtr DesfireApplicationVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Reverse__SWIG_0")]
  public static extern void DesfireApplicationVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_Reverse__SWIG_1")]
  public static extern void DesfireApplicationVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_SetRange")]
  public static extern void DesfireApplicationVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_capacity")]
  public static extern uint DesfireApplicationVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_getitem")]
  public static extern IntPtr DesfireApplicationVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_getitemcopy")]
  public static extern IntPtr DesfireApplicationVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_reserve")]
  public static extern void DesfireApplicationVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_setitem")]
  public static extern void DesfireApplicationVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplicationVector_size")]
  public static extern uint DesfireApplicationVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_AddAccessKey")]
  public static extern void DesfireApplication_AddAccessKey(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_AddFile")]
  public static extern void DesfireApplication_AddFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetAccessKeyIds")]
  public static extern IntPtr DesfireApplication_GetAccessKeyIds(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetAccessKeyNumbers")]
  public static extern IntPtr DesfireApplication_GetAccessKeyNumbers(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetApplicationId")]
  public static extern uint DesfireApplication_GetApplicationId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetApplicationKeySettings")]
  public static extern uint DesfireApplication_GetApplicationKeySettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetCipherAlgo")]
  public static extern int DesfireApplication_GetCipherAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetDiversifyAlgo")]
  public static extern int DesfireApplication_GetDiversifyAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_GetFiles")]
  public static extern IntPtr DesfireApplication_GetFiles(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_SetApplicationId")]
  public static extern void DesfireApplication_SetApplicationId(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_SetApplicationKeySettings")]
  public static extern void DesfireApplication_SetApplicationKeySettings(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_SetCipherAlgo")]
  public static extern void DesfireApplication_SetCipherAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireApplication_SetDiversifyAlgo")]
  public static extern void DesfireApplication_SetDiversifyAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Add")]
  public static extern void DesfireFileVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_AddRange")]
  public static extern void DesfireFileVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Clear")]
  public static extern void DesfireFileVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_GetRange")]
  public static extern IntPtr DesfireFileVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Insert")]
  public static extern void DesfireFileVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_InsertRange")]
  public static extern void DesfireFileVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_RemoveAt")]
  public static extern void DesfireFileVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_RemoveRange")]
  public static extern void DesfireFileVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Repeat")]
  public static extern IntPtr DesfireFileVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Reverse__SWIG_0")]
  public static extern void DesfireFileVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_Reverse__SWIG_1")]
  public static extern void DesfireFileVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_SetRange")]
  public static extern void DesfireFileVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_capacity")]
  public static extern uint DesfireFileVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_getitem")]
  public static extern IntPtr DesfireFileVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_getitemcopy")]
  public static extern IntPtr DesfireFileVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_reserve")]
  public static extern void DesfireFileVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_setitem")]
  public static extern void DesfireFileVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFileVector_size")]
  public static extern uint DesfireFileVector_size(HandleRef jarg1);

  /// <summary>
  /// The int argument selects which access right to read. Both the selector and the result cross as
  /// int.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_GetAccessRights")]
  public static extern int DesfireFile_GetAccessRights(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_GetCommunicationSettings")]
  public static extern int DesfireFile_GetCommunicationSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_GetData")]
  public static extern IntPtr DesfireFile_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_GetIdentifier")]
  public static extern uint DesfireFile_GetIdentifier(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_SetAccessRights")]
  public static extern void DesfireFile_SetAccessRights(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_SetCommunicationSettings")]
  public static extern void DesfireFile_SetCommunicationSettings(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_SetData")]
  public static extern void DesfireFile_SetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireFile_SetIdentifier")]
  public static extern void DesfireFile_SetIdentifier(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_AddApplication")]
  public static extern void DesfireProfile_AddApplication(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetApplications")]
  public static extern IntPtr DesfireProfile_GetApplications(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetCardKeySettings")]
  public static extern uint DesfireProfile_GetCardKeySettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetCardMasterKeyId")]
  public static extern uint DesfireProfile_GetCardMasterKeyId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetCipherAlgo")]
  public static extern int DesfireProfile_GetCipherAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetDiversifyAlgo")]
  public static extern int DesfireProfile_GetDiversifyAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_GetSpecialParameters")]
  public static extern uint DesfireProfile_GetSpecialParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SWIGSmartPtrUpcast")]
  public static extern IntPtr DesfireProfile_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SetCardKeySettings")]
  public static extern void DesfireProfile_SetCardKeySettings(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SetCardMasterKeyId")]
  public static extern void DesfireProfile_SetCardMasterKeyId(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SetCipherAlgo")]
  public static extern void DesfireProfile_SetCipherAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SetDiversifyAlgo")]
  public static extern void DesfireProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DesfireProfile_SetSpecialParameters")]
  public static extern void DesfireProfile_SetSpecialParameters(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Add")]
  public static extern void DynamicMessageVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_AddRange")]
  public static extern void DynamicMessageVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Clear")]
  public static extern void DynamicMessageVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_GetRange")]
  public static extern IntPtr DynamicMessageVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Insert")]
  public static extern void DynamicMessageVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_InsertRange")]
  public static extern void DynamicMessageVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_RemoveAt")]
  public static extern void DynamicMessageVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_RemoveRange")]
  public static extern void DynamicMessageVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Repeat")]
  public static extern IntPtr DynamicMessageVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Reverse__SWIG_0")]
  public static extern void DynamicMessageVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_Reverse__SWIG_1")]
  public static extern void DynamicMessageVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_SetRange")]
  public static extern void DynamicMessageVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_capacity")]
  public static extern uint DynamicMessageVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_getitem")]
  public static extern IntPtr DynamicMessageVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_getitemcopy")]
  public static extern IntPtr DynamicMessageVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_reserve")]
  public static extern void DynamicMessageVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_setitem")]
  public static extern void DynamicMessageVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessageVector_size")]
  public static extern uint DynamicMessageVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_GetDynamicMessageType")]
  public static extern int DynamicMessage_GetDynamicMessageType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_GetFilename")]
  public static extern string DynamicMessage_GetFilename(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_GetMessage")]
  public static extern string DynamicMessage_GetMessage(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_GetRecordId")]
  public static extern string DynamicMessage_GetRecordId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_GetTimeRange")]
  public static extern IntPtr DynamicMessage_GetTimeRange(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetDynamicMessageType")]
  public static extern void DynamicMessage_SetDynamicMessageType(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetFilename")]
  public static extern void DynamicMessage_SetFilename(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The two SetMessage exports differ only in the second argument: a string here, a handle in
  /// __SWIG_1.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetMessage__SWIG_0")]
  public static extern void DynamicMessage_SetMessage__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetMessage__SWIG_1")]
  public static extern void DynamicMessage_SetMessage__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetRecordId")]
  public static extern void DynamicMessage_SetRecordId(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_DynamicMessage_SetTimeRange")]
  public static extern void DynamicMessage_SetTimeRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Encoder_EraseCard")]
  public static extern void Encoder_EraseCard(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Encoder_ProcessSpecialCard")]
  public static extern void Encoder_ProcessSpecialCard(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Encoder_ReadCard")]
  public static extern IntPtr Encoder_ReadCard(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Encoder_RetrieveCardInformation")]
  public static extern IntPtr Encoder_RetrieveCardInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Encoder_WriteCard")]
  public static extern void Encoder_WriteCard(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_EnrollmentResult_GetStatus")]
  public static extern int EnrollmentResult_GetStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_EnrollmentResult_GetUserDbIndex")]
  public static extern uint EnrollmentResult_GetUserDbIndex(HandleRef jarg1);

  /// <summary>
  /// The int and uint arguments are passed in this order. Swapping them still compiles but changes
  /// what the native side receives.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ExternalLinks_GrantAccess")]
  public static extern void ExternalLinks_GrantAccess(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ExternalLinks_SendData")]
  public static extern void ExternalLinks_SendData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Add")]
  public static extern void FactoryResetSettingsVector_Add(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_AddRange")]
  public static extern void FactoryResetSettingsVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Clear")]
  public static extern void FactoryResetSettingsVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_GetRange")]
  public static extern IntPtr FactoryResetSettingsVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Insert")]
  public static extern void FactoryResetSettingsVector_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_InsertRange")]
  public static extern void FactoryResetSettingsVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_RemoveAt")]
  public static extern void FactoryResetSettingsVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_RemoveRange")]
  public static extern void FactoryResetSettingsVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Repeat")]
  public static extern IntPtr FactoryResetSettingsVector_Repeat(int jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Reverse__SWIG_0")]
  public static extern void FactoryResetSettingsVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_Reverse__SWIG_1")]
  public static extern void FactoryResetSettingsVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_SetRange")]
  public static extern void FactoryResetSettingsVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_capacity")]
  public static extern uint FactoryResetSettingsVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_getitem")]
  public static extern int FactoryResetSettingsVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_getitemcopy")]
  public static extern int FactoryResetSettingsVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_reserve")]
  public static extern void FactoryResetSettingsVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_setitem")]
  public static extern void FactoryResetSettingsVector_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FactoryResetSettingsVector_size")]
  public static extern uint FactoryResetSettingsVector_size(HandleRef jarg1);

  /// <summary>
  /// Elements are passed by handle like the other object vectors. The name gives no different rule
  /// on this side.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Add")]
  public static extern void FileDetailsPtrVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_AddRange")]
  public static extern void FileDetailsPtrVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Clear")]
  public static extern void FileDetailsPtrVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_GetRange")]
  public static extern IntPtr FileDetailsPtrVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Insert")]
  public static extern void FileDetailsPtrVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_InsertRange")]
  public static extern void FileDetailsPtrVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_RemoveAt")]
  public static extern void FileDetailsPtrVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_RemoveRange")]
  public static extern void FileDetailsPtrVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Repeat")]
  public static extern IntPtr FileDetailsPtrVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Reverse__SWIG_0")]
  public static extern void FileDetailsPtrVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_Reverse__SWIG_1")]
  public static extern void FileDetailsPtrVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_SetRange")]
  public static extern void FileDetailsPtrVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_capacity")]
  public static extern uint FileDetailsPtrVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_getitem")]
  public static extern IntPtr FileDetailsPtrVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_getitemcopy")]
  public static extern IntPtr FileDetailsPtrVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_reserve")]
  public static extern void FileDetailsPtrVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_setitem")]
  public static extern void FileDetailsPtrVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetailsPtrVector_size")]
  public static extern uint FileDetailsPtrVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_GetData")]
  public static extern IntPtr FileDetails_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_GetFileDetailsType")]
  public static extern int FileDetails_GetFileDetailsType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_GetFileType")]
  public static extern int FileDetails_GetFileType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_GetName")]
  public static extern string FileDetails_GetName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_SetData")]
  public static extern void FileDetails_SetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_SetFileType")]
  public static extern void FileDetails_SetFileType(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_FileDetails_SetName")]
  public static extern void FileDetails_SetName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Add")]
  public static extern void HolidayScheduleVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_AddRange")]
  public static extern void HolidayScheduleVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Clear")]
  public static extern void HolidayScheduleVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_GetRange")]
  public static extern IntPtr HolidayScheduleVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Insert")]
  public static extern void HolidayScheduleVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_InsertRange")]
  public static extern void HolidayScheduleVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_RemoveAt")]
  public static extern void HolidayScheduleVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_RemoveRange")]
  public static extern void HolidayScheduleVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Repeat")]
  public static extern IntPtr HolidayScheduleVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Reverse__SWIG_0")]
  public static extern void HolidayScheduleVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_Reverse__SWIG_1")]
  public static extern void HolidayScheduleVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_SetRange")]
  public static extern void HolidayScheduleVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_capacity")]
  public static extern uint HolidayScheduleVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_getitem")]
  public static extern IntPtr HolidayScheduleVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_getitemcopy")]
  public static extern IntPtr HolidayScheduleVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_reserve")]
  public static extern void HolidayScheduleVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_setitem")]
  public static extern void HolidayScheduleVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidayScheduleVector_size")]
  public static extern uint HolidayScheduleVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_GetScheduleIndex")]
  public static extern uint HolidaySchedule_GetScheduleIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_GetScheduleName")]
  public static extern string HolidaySchedule_GetScheduleName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_GetTimeRange")]
  public static extern IntPtr HolidaySchedule_GetTimeRange(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_SetScheduleIndex")]
  public static extern void HolidaySchedule_SetScheduleIndex(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_SetScheduleName")]
  public static extern void HolidaySchedule_SetScheduleName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_HolidaySchedule_SetTimeRange")]
  public static extern void HolidaySchedule_SetTimeRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// This export dispatches virtually on the native side. Calling it from a managed override would
  /// come back into that override.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IEnrollmentEventHandler_OnEnrollmentEvent")]
  public static extern void IEnrollmentEventHandler_OnEnrollmentEvent(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The SwigExplicit export runs the class's own native implementation without virtual dispatch,
  /// so a managed override can call it without recursing into itself.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler")]
  public static extern void IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// This hands native code the delegate that forwards virtual calls to managed overrides. The
  /// marshaller does not keep the delegate alive. The handler object must hold it for as long as
  /// native code may call back.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IEnrollmentEventHandler_director_connect")]
  public static extern void IEnrollmentEventHandler_director_connect(HandleRef jarg1, IEnrollmentEventHandler.SwigDelegateIEnrollmentEventHandler_0 jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IFingerEventHandler_OnFingerEvent")]
  public static extern void IFingerEventHandler_OnFingerEvent(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler")]
  public static extern void IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IFingerEventHandler_director_connect")]
  public static extern void IFingerEventHandler_director_connect(HandleRef jarg1, IFingerEventHandler.SwigDelegateIFingerEventHandler_0 jarg2);

  /// <summary>
  /// The image travels by handle, followed by six ints in fixed order. A swapped pair of ints still
  /// compiles.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IImageEventHandler_OnImageEvent")]
  public static extern void IImageEventHandler_OnImageEvent(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler")]
  public static extern void IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IImageEventHandler_director_connect")]
  public static extern void IImageEventHandler_director_connect(HandleRef jarg1, IImageEventHandler.SwigDelegateIImageEventHandler_0 jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IQualityEventHandler_OnQualityEvent")]
  public static extern void IQualityEventHandler_OnQualityEvent(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler")]
  public static extern void IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IQualityEventHandler_director_connect")]
  public static extern void IQualityEventHandler_director_connect(HandleRef jarg1, IQualityEventHandler.SwigDelegateIQualityEventHandler_0 jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_GetBookLayout")]
  public static extern uint IclassProfile_GetBookLayout(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_GetBookNumber")]
  public static extern uint IclassProfile_GetBookNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_GetData")]
  public static extern IntPtr IclassProfile_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_GetDiversifyAlgo")]
  public static extern int IclassProfile_GetDiversifyAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_GetPageOffset")]
  public static extern uint IclassProfile_GetPageOffset(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SWIGSmartPtrUpcast")]
  public static extern IntPtr IclassProfile_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SetBookLayout")]
  public static extern void IclassProfile_SetBookLayout(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SetBookNumber")]
  public static extern void IclassProfile_SetBookNumber(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SetData")]
  public static extern void IclassProfile_SetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SetDiversifyAlgo")]
  public static extern void IclassProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IclassProfile_SetPageOffset")]
  public static extern void IclassProfile_SetPageOffset(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IdentificationResult_GetMatchingScore")]
  public static extern uint IdentificationResult_GetMatchingScore(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IdentificationResult_GetRecord")]
  public static extern IntPtr IdentificationResult_GetRecord(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IdentificationResult_GetStatus")]
  public static extern int IdentificationResult_GetStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IdentificationResult_GetUserDbIndex")]
  public static extern uint IdentificationResult_GetUserDbIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Add")]
  public static extern void IpRangeVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_AddRange")]
  public static extern void IpRangeVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Clear")]
  public static extern void IpRangeVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_GetRange")]
  public static extern IntPtr IpRangeVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Insert")]
  public static extern void IpRangeVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_InsertRange")]
  public static extern void IpRangeVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_RemoveAt")]
  public static extern void IpRangeVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_RemoveRange")]
  public static extern void IpRangeVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Repeat")]
  public static extern IntPtr IpRangeVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Reverse__SWIG_0")]
  public static extern void IpRangeVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_Reverse__SWIG_1")]
  public static extern void IpRangeVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_SetRange")]
  public static extern void IpRangeVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_capacity")]
  public static extern uint IpRangeVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_getitem")]
  public static extern IntPtr IpRangeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_getitemcopy")]
  public static extern IntPtr IpRangeVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_reserve")]
  public static extern void IpRangeVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_setitem")]
  public static extern void IpRangeVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRangeVector_size")]
  public static extern uint IpRangeVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRange_GetEndIp")]
  public static extern string IpRange_GetEndIp(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRange_GetStartIp")]
  public static extern string IpRange_GetStartIp(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRange_SetEndIp")]
  public static extern void IpRange_SetEndIp(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpRange_SetStartIp")]
  public static extern void IpRange_SetStartIp(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetAlternateDnsAddress")]
  public static extern string IpSettings_GetAlternateDnsAddress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetGatewayAddress")]
  public static extern string IpSettings_GetGatewayAddress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetHostName")]
  public static extern string IpSettings_GetHostName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetIpAddress")]
  public static extern string IpSettings_GetIpAddress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetIpChannel")]
  public static extern int IpSettings_GetIpChannel(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetIpVersion")]
  public static extern int IpSettings_GetIpVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetIsDhcpMode")]
  public static extern bool IpSettings_GetIsDhcpMode(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetNetMaskOrPrefixLength")]
  public static extern string IpSettings_GetNetMaskOrPrefixLength(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_GetPreferredDnsAddress")]
  public static extern string IpSettings_GetPreferredDnsAddress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetAlternateDnsAddress")]
  public static extern void IpSettings_SetAlternateDnsAddress(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetGatewayAddress")]
  public static extern void IpSettings_SetGatewayAddress(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetHostName")]
  public static extern void IpSettings_SetHostName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetIpAddress")]
  public static extern void IpSettings_SetIpAddress(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetIpChannel")]
  public static extern void IpSettings_SetIpChannel(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetIpVersion")]
  public static extern void IpSettings_SetIpVersion(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetIsDhcpMode")]
  public static extern void IpSettings_SetIsDhcpMode(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetNetMaskOrPrefixLength")]
  public static extern void IpSettings_SetNetMaskOrPrefixLength(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_IpSettings_SetPreferredDnsAddress")]
  public static extern void IpSettings_SetPreferredDnsAddress(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Iso14443CardInformation_GetSerialNumber")]
  public static extern IntPtr Iso14443CardInformation_GetSerialNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Iso14443CardInformation_GetUserId")]
  public static extern string Iso14443CardInformation_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Iso14443CardInformation_SWIGSmartPtrUpcast")]
  public static extern IntPtr Iso14443CardInformation_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Add")]
  public static extern void JobcodeCategoryVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_AddRange")]
  public static extern void JobcodeCategoryVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Clear")]
  public static extern void JobcodeCategoryVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_GetRange")]
  public static extern IntPtr JobcodeCategoryVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Insert")]
  public static extern void JobcodeCategoryVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_InsertRange")]
  public static extern void JobcodeCategoryVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_RemoveAt")]
  public static extern void JobcodeCategoryVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_RemoveRange")]
  public static extern void JobcodeCategoryVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Repeat")]
  public static extern IntPtr JobcodeCategoryVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Reverse__SWIG_0")]
  public static extern void JobcodeCategoryVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_Reverse__SWIG_1")]
  public static extern void JobcodeCategoryVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_SetRange")]
  public static extern void JobcodeCategoryVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_capacity")]
  public static extern uint JobcodeCategoryVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_getitem")]
  public static extern IntPtr JobcodeCategoryVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_getitemcopy")]
  public static extern IntPtr JobcodeCategoryVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_reserve")]
  public static extern void JobcodeCategoryVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_setitem")]
  public static extern void JobcodeCategoryVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategoryVector_size")]
  public static extern uint JobcodeCategoryVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_GetCodes")]
  public static extern IntPtr JobcodeCategory_GetCodes(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_GetId")]
  public static extern uint JobcodeCategory_GetId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_GetTitle")]
  public static extern string JobcodeCategory_GetTitle(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_SetCodes")]
  public static extern void JobcodeCategory_SetCodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_SetId")]
  public static extern void JobcodeCategory_SetId(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_JobcodeCategory_SetTitle")]
  public static extern void JobcodeCategory_SetTitle(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_ChangePassphrase")]
  public static extern void KeyManagementSystem_ChangePassphrase(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_ChangePassword")]
  public static extern void KeyManagementSystem_ChangePassword(HandleRef jarg1, uint jarg2, string jarg3, string jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_CheckPassword")]
  public static extern bool KeyManagementSystem_CheckPassword(HandleRef jarg1, uint jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadDesfireKeys")]
  public static extern void KeyManagementSystem_LoadDesfireKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadIclassKeys")]
  public static extern void KeyManagementSystem_LoadIclassKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadL1Keys")]
  public static extern void KeyManagementSystem_LoadL1Keys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadMifareKeys")]
  public static extern void KeyManagementSystem_LoadMifareKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadRsaKeys")]
  public static extern void KeyManagementSystem_LoadRsaKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_LoadUsbScriptKeys")]
  public static extern void KeyManagementSystem_LoadUsbScriptKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_PerformCryptoOperation")]
  public static extern IntPtr KeyManagementSystem_PerformCryptoOperation(HandleRef jarg1, int jarg2, int jarg3, uint jarg4, HandleRef jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_ResetContactlessKeys")]
  public static extern void KeyManagementSystem_ResetContactlessKeys(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_ResetPassphrase")]
  public static extern void KeyManagementSystem_ResetPassphrase(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_ResetPassword")]
  public static extern void KeyManagementSystem_ResetPassword(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_RetrieveCryptoObject")]
  public static extern IntPtr KeyManagementSystem_RetrieveCryptoObject(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_SendCryptoObjects")]
  public static extern IntPtr KeyManagementSystem_SendCryptoObjects(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_KeyManagementSystem_SetTerminalKey")]
  public static extern void KeyManagementSystem_SetTerminalKey(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Add")]
  public static extern void LogActionVector_Add(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_AddRange")]
  public static extern void LogActionVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Clear")]
  public static extern void LogActionVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_GetRange")]
  public static extern IntPtr LogActionVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Insert")]
  public static extern void LogActionVector_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_InsertRange")]
  public static extern void LogActionVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_RemoveAt")]
  public static extern void LogActionVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_RemoveRange")]
  public static extern void LogActionVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Repeat")]
  public static extern IntPtr LogActionVector_Repeat(int jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Reverse__SWIG_0")]
  public static extern void LogActionVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_Reverse__SWIG_1")]
  public static extern void LogActionVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_SetRange")]
  public static extern void LogActionVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_capacity")]
  public static extern uint LogActionVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_getitem")]
  public static extern int LogActionVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_getitemcopy")]
  public static extern int LogActionVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_reserve")]
  public static extern void LogActionVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_setitem")]
  public static extern void LogActionVector_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogActionVector_size")]
  public static extern uint LogActionVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogEntry_GetLogEntryType")]
  public static extern int LogEntry_GetLogEntryType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInformation_GetLogInformationType")]
  public static extern int LogInformation_GetLogInformationType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_AuthenticationIterator")]
  public static extern IntPtr LogInterpreter_AuthenticationIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_GetLogAsRawBinary")]
  public static extern IntPtr LogInterpreter_GetLogAsRawBinary(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_IdentificationIterator")]
  public static extern IntPtr LogInterpreter_IdentificationIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_Iterator")]
  public static extern IntPtr LogInterpreter_Iterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_SerializeAsText")]
  public static extern IntPtr LogInterpreter_SerializeAsText(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogInterpreter_SerializeAsXml")]
  public static extern IntPtr LogInterpreter_SerializeAsXml(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogIterator_HasNext")]
  public static extern bool LogIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogIterator_Next")]
  public static extern IntPtr LogIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogProxy_EraseLog")]
  public static extern void LogProxy_EraseLog(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogProxy_EraseLogLegacy")]
  public static extern void LogProxy_EraseLogLegacy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogProxy_GetAvailableLogFields")]
  public static extern IntPtr LogProxy_GetAvailableLogFields(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogProxy_RetrieveLogInformation")]
  public static extern IntPtr LogProxy_RetrieveLogInformation(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_LogProxy_RetrieveLogs")]
  public static extern IntPtr LogProxy_RetrieveLogs(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetActionType")]
  public static extern int Ma2gAuthenticationLogEntry_GetActionType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetActionTypeAttendance")]
  public static extern int Ma2gAuthenticationLogEntry_GetActionTypeAttendance(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetBiometricDataCount")]
  public static extern uint Ma2gAuthenticationLogEntry_GetBiometricDataCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetDate")]
  public static extern string Ma2gAuthenticationLogEntry_GetDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetDurationInSeconds")]
  public static extern uint Ma2gAuthenticationLogEntry_GetDurationInSeconds(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetMatchBiometricId")]
  public static extern uint Ma2gAuthenticationLogEntry_GetMatchBiometricId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetMatchingThreshold")]
  public static extern uint Ma2gAuthenticationLogEntry_GetMatchingThreshold(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetPressedKey")]
  public static extern int Ma2gAuthenticationLogEntry_GetPressedKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetQualityThreshold")]
  public static extern uint Ma2gAuthenticationLogEntry_GetQualityThreshold(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetResult")]
  public static extern int Ma2gAuthenticationLogEntry_GetResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetTimeout")]
  public static extern uint Ma2gAuthenticationLogEntry_GetTimeout(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_GetUserId")]
  public static extern string Ma2gAuthenticationLogEntry_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetActionType")]
  public static extern int Ma2gBioEventsLogEntry_GetActionType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetAdminDatabase")]
  public static extern uint Ma2gBioEventsLogEntry_GetAdminDatabase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetAdminId")]
  public static extern string Ma2gBioEventsLogEntry_GetAdminId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetDate")]
  public static extern string Ma2gBioEventsLogEntry_GetDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetUserDatabase")]
  public static extern uint Ma2gBioEventsLogEntry_GetUserDatabase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_GetUserId")]
  public static extern string Ma2gBioEventsLogEntry_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetActionType")]
  public static extern int Ma2gIdentificationLogEntry_GetActionType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetActionTypeAttendance")]
  public static extern int Ma2gIdentificationLogEntry_GetActionTypeAttendance(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetDatabaseName")]
  public static extern string Ma2gIdentificationLogEntry_GetDatabaseName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetDate")]
  public static extern string Ma2gIdentificationLogEntry_GetDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetDurationInSeconds")]
  public static extern uint Ma2gIdentificationLogEntry_GetDurationInSeconds(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetFlashType")]
  public static extern uint Ma2gIdentificationLogEntry_GetFlashType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetPersonIndex")]
  public static extern uint Ma2gIdentificationLogEntry_GetPersonIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetPressedKey")]
  public static extern int Ma2gIdentificationLogEntry_GetPressedKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetResult")]
  public static extern int Ma2gIdentificationLogEntry_GetResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetTimeout")]
  public static extern uint Ma2gIdentificationLogEntry_GetTimeout(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_GetUserId")]
  public static extern string Ma2gIdentificationLogEntry_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// EntryPoint must stay character-for-character equal to the exported symbol, including this
  /// spelling.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GeBioEventsNumberOfLines")]
  public static extern uint Ma2gLogInformation_GeBioEventsNumberOfLines(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetBaseState")]
  public static extern bool Ma2gLogInformation_GetBaseState(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetCurrentLineIndex")]
  public static extern uint Ma2gLogInformation_GetCurrentLineIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetIsBioEventsLogExist")]
  public static extern bool Ma2gLogInformation_GetIsBioEventsLogExist(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetIsLogEnabled")]
  public static extern bool Ma2gLogInformation_GetIsLogEnabled(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetLineSize")]
  public static extern uint Ma2gLogInformation_GetLineSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetMaxNumberOfLines")]
  public static extern uint Ma2gLogInformation_GetMaxNumberOfLines(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_GetVersion")]
  public static extern uint Ma2gLogInformation_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gLogInformation_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma2gLogInformation_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gFileDetails_GetAction")]
  public static extern int Ma5gFileDetails_GetAction(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gFileDetails_GetSubType")]
  public static extern int Ma5gFileDetails_GetSubType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gFileDetails_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma5gFileDetails_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gFileDetails_SetAction")]
  public static extern void Ma5gFileDetails_SetAction(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gFileDetails_SetSubType")]
  public static extern void Ma5gFileDetails_SetSubType(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gLogInformation_GetCapacity")]
  public static extern uint Ma5gLogInformation_GetCapacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gLogInformation_GetSize")]
  public static extern uint Ma5gLogInformation_GetSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gLogInformation_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma5gLogInformation_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetAction")]
  public static extern int Ma5gTransactionLogEntry_GetAction(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetActionData")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetActionData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetActionStatus")]
  public static extern int Ma5gTransactionLogEntry_GetActionStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetAvailableFields")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetAvailableFields(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetChannel")]
  public static extern uint Ma5gTransactionLogEntry_GetChannel(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetCsn")]
  public static extern string Ma5gTransactionLogEntry_GetCsn(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetDate")]
  public static extern string Ma5gTransactionLogEntry_GetDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetDoneUserControl")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetDoneUserControl(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetDurationInSeconds")]
  public static extern uint Ma5gTransactionLogEntry_GetDurationInSeconds(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetErrorCode")]
  public static extern uint Ma5gTransactionLogEntry_GetErrorCode(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetFirstName")]
  public static extern string Ma5gTransactionLogEntry_GetFirstName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetJobCode")]
  public static extern uint Ma5gTransactionLogEntry_GetJobCode(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetMatchBiometricId")]
  public static extern uint Ma5gTransactionLogEntry_GetMatchBiometricId(HandleRef jarg1);

  /// <summary>
  /// This is a signed 64-bit long, unlike the uint matching scores of IdentificationResult and
  /// VerificationResult.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetMatchingScore")]
  public static extern long Ma5gTransactionLogEntry_GetMatchingScore(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetName")]
  public static extern string Ma5gTransactionLogEntry_GetName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetPicture")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetPicture(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetPressedKey")]
  public static extern uint Ma5gTransactionLogEntry_GetPressedKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetReferencedUserControl")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetReferencedUserControl(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetToDoUserControl")]
  public static extern IntPtr Ma5gTransactionLogEntry_GetToDoUserControl(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetUserId")]
  public static extern string Ma5gTransactionLogEntry_GetUserId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_GetUserRole")]
  public static extern uint Ma5gTransactionLogEntry_GetUserRole(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gTransactionLogEntry_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma5gTransactionLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// The rule is filled from the handle passed second. Serialize below returns a raw pointer to a
  /// new native container.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_Deserialize")]
  public static extern void Ma5gUserAccessRule_Deserialize(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetAllowBioSubstitution")]
  public static extern bool Ma5gUserAccessRule_GetAllowBioSubstitution(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetControlCheckFingerBioControl")]
  public static extern bool Ma5gUserAccessRule_GetControlCheckFingerBioControl(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetControlCheckPinControl")]
  public static extern bool Ma5gUserAccessRule_GetControlCheckPinControl(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule")]
  public static extern int Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetReferenceCheckSmartCard")]
  public static extern bool Ma5gUserAccessRule_GetReferenceCheckSmartCard(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetReferenceCheckTerminal")]
  public static extern bool Ma5gUserAccessRule_GetReferenceCheckTerminal(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetTriggerCheckContactless")]
  public static extern bool Ma5gUserAccessRule_GetTriggerCheckContactless(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetTriggerCheckExternalPort")]
  public static extern bool Ma5gUserAccessRule_GetTriggerCheckExternalPort(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetTriggerCheckFingerBio")]
  public static extern bool Ma5gUserAccessRule_GetTriggerCheckFingerBio(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_GetTriggerCheckKeyboard")]
  public static extern bool Ma5gUserAccessRule_GetTriggerCheckKeyboard(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_Serialize")]
  public static extern IntPtr Ma5gUserAccessRule_Serialize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetAllowBioSubstitution")]
  public static extern void Ma5gUserAccessRule_SetAllowBioSubstitution(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetControlCheckFingerBioControl")]
  public static extern void Ma5gUserAccessRule_SetControlCheckFingerBioControl(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetControlCheckPinControl")]
  public static extern void Ma5gUserAccessRule_SetControlCheckPinControl(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule")]
  public static extern void Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetReferenceCheckSmartCard")]
  public static extern void Ma5gUserAccessRule_SetReferenceCheckSmartCard(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetReferenceCheckTerminal")]
  public static extern void Ma5gUserAccessRule_SetReferenceCheckTerminal(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetTriggerCheckContactless")]
  public static extern void Ma5gUserAccessRule_SetTriggerCheckContactless(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetTriggerCheckExternalPort")]
  public static extern void Ma5gUserAccessRule_SetTriggerCheckExternalPort(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetTriggerCheckFingerBio")]
  public static extern void Ma5gUserAccessRule_SetTriggerCheckFingerBio(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUserAccessRule_SetTriggerCheckKeyboard")]
  public static extern void Ma5gUserAccessRule_SetTriggerCheckKeyboard(HandleRef jarg1, bool jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetEnrolledDbCapacity")]
  public static extern uint Ma5gUsersDetailedStatus_GetEnrolledDbCapacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize")]
  public static extern uint Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetVipUsersDbCapacity")]
  public static extern uint Ma5gUsersDetailedStatus_GetVipUsersDbCapacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetVipUsersDbSize")]
  public static extern uint Ma5gUsersDetailedStatus_GetVipUsersDbSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity")]
  public static extern uint Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize")]
  public static extern uint Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast")]
  public static extern IntPtr Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetCipherAlgo")]
  public static extern int MifareProfile_GetCipherAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetData")]
  public static extern IntPtr MifareProfile_GetData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetDiversifyAlgo")]
  public static extern int MifareProfile_GetDiversifyAlgo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetNumberOfBlocks")]
  public static extern uint MifareProfile_GetNumberOfBlocks(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetSecurityPolicy")]
  public static extern int MifareProfile_GetSecurityPolicy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_GetStartingBlock")]
  public static extern uint MifareProfile_GetStartingBlock(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SWIGSmartPtrUpcast")]
  public static extern IntPtr MifareProfile_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetCipherAlgo")]
  public static extern void MifareProfile_SetCipherAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetData")]
  public static extern void MifareProfile_SetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetDiversifyAlgo")]
  public static extern void MifareProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetNumberOfBlocks")]
  public static extern void MifareProfile_SetNumberOfBlocks(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetSecurityPolicy")]
  public static extern void MifareProfile_SetSecurityPolicy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_MifareProfile_SetStartingBlock")]
  public static extern void MifareProfile_SetStartingBlock(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSetIterator_HasNext")]
  public static extern bool ParameterSetIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSetIterator_Next")]
  public static extern IntPtr ParameterSetIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Add")]
  public static extern void ParameterSet_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Clear")]
  public static extern void ParameterSet_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Contains")]
  public static extern bool ParameterSet_Contains(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Count")]
  public static extern uint ParameterSet_Count(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_GetParameter")]
  public static extern string ParameterSet_GetParameter(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Iterator")]
  public static extern IntPtr ParameterSet_Iterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ParameterSet_Remove")]
  public static extern bool ParameterSet_Remove(HandleRef jarg1, string jarg2);

  /// <summary>
  /// This takes no object handle. It reads one value from native code on each call.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_DateTimeId_get")]
  public static extern string Parameter_DateTimeId_get();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_GetKey")]
  public static extern string Parameter_GetKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_GetValue")]
  public static extern string Parameter_GetValue(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_SetKey")]
  public static extern void Parameter_SetKey(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_SetParameter")]
  public static extern void Parameter_SetParameter(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Parameter_SetValue")]
  public static extern void Parameter_SetValue(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_GetPortId")]
  public static extern uint ProxCardInformation_GetPortId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_GetSerialNumber")]
  public static extern IntPtr ProxCardInformation_GetSerialNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_GetUserId")]
  public static extern string ProxCardInformation_GetUserId(HandleRef jarg1);

  /// <summary>
  /// The export name is bound with this exact spelling.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_GetWiegandProtocolYype")]
  public static extern int ProxCardInformation_GetWiegandProtocolYype(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_GetWiegandString")]
  public static extern IntPtr ProxCardInformation_GetWiegandString(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ProxCardInformation_SWIGSmartPtrUpcast")]
  public static extern IntPtr ProxCardInformation_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSetIterator_HasNext")]
  public static extern bool RecordSetIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSetIterator_Next")]
  public static extern IntPtr RecordSetIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Add")]
  public static extern void RecordSet_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Check")]
  public static extern IntPtr RecordSet_Check(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Clear")]
  public static extern void RecordSet_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Contains")]
  public static extern bool RecordSet_Contains(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Count")]
  public static extern uint RecordSet_Count(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_GetRecord")]
  public static extern IntPtr RecordSet_GetRecord(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Iterator")]
  public static extern IntPtr RecordSet_Iterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RecordSet_Remove")]
  public static extern bool RecordSet_Remove(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_AddBioData")]
  public static extern void Record_AddBioData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_Check")]
  public static extern IntPtr Record_Check(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_DeleteUserDataField")]
  public static extern void Record_DeleteUserDataField(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetBioData")]
  public static extern IntPtr Record_GetBioData(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetBioDataListSize")]
  public static extern uint Record_GetBioDataListSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetNoCheckOnTemplate")]
  public static extern int Record_GetNoCheckOnTemplate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetRecordId")]
  public static extern string Record_GetRecordId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetUserDataField")]
  public static extern IntPtr Record_GetUserDataField(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_GetUserDataNamesList")]
  public static extern IntPtr Record_GetUserDataNamesList(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_RemoveBioData")]
  public static extern void Record_RemoveBioData(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_SetNoCheckOnTemplate")]
  public static extern void Record_SetNoCheckOnTemplate(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_SetRecordId")]
  public static extern void Record_SetRecordId(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Record_SetUserDataField")]
  public static extern void Record_SetUserDataField(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Add")]
  public static extern void RsaKeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_AddRange")]
  public static extern void RsaKeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Clear")]
  public static extern void RsaKeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_GetRange")]
  public static extern IntPtr RsaKeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Insert")]
  public static extern void RsaKeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_InsertRange")]
  public static extern void RsaKeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_RemoveAt")]
  public static extern void RsaKeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_RemoveRange")]
  public static extern void RsaKeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Repeat")]
  public static extern IntPtr RsaKeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Reverse__SWIG_0")]
  public static extern void RsaKeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_Reverse__SWIG_1")]
  public static extern void RsaKeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_SetRange")]
  public static extern void RsaKeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_capacity")]
  public static extern uint RsaKeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_getitem")]
  public static extern IntPtr RsaKeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_getitemcopy")]
  public static extern IntPtr RsaKeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_reserve")]
  public static extern void RsaKeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_setitem")]
  public static extern void RsaKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKeyVector_size")]
  public static extern uint RsaKeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetIndex")]
  public static extern uint RsaKey_GetIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetModulo")]
  public static extern IntPtr RsaKey_GetModulo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetPrivateExponent")]
  public static extern IntPtr RsaKey_GetPrivateExponent(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetPublicExponent")]
  public static extern IntPtr RsaKey_GetPublicExponent(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetValidityEndDate")]
  public static extern string RsaKey_GetValidityEndDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetValidityStartDate")]
  public static extern string RsaKey_GetValidityStartDate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_GetVersion")]
  public static extern uint RsaKey_GetVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetIndex")]
  public static extern void RsaKey_SetIndex(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetModulo")]
  public static extern void RsaKey_SetModulo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetPrivateExponent")]
  public static extern void RsaKey_SetPrivateExponent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetPublicExponent")]
  public static extern void RsaKey_SetPublicExponent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetValidityEndDate")]
  public static extern void RsaKey_SetValidityEndDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetValidityStartDate")]
  public static extern void RsaKey_SetValidityStartDate(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_RsaKey_SetVersion")]
  public static extern void RsaKey_SetVersion(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_DeleteAccessSchedule")]
  public static extern void ScheduleManager_DeleteAccessSchedule(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_DeleteDoorOpenSchedule")]
  public static extern void ScheduleManager_DeleteDoorOpenSchedule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_DeleteHolidaySchedule")]
  public static extern void ScheduleManager_DeleteHolidaySchedule(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The index argument is a handle to a native object, not a number.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_RetrieveAccessScheduleByIndex")]
  public static extern IntPtr ScheduleManager_RetrieveAccessScheduleByIndex(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_RetrieveDoorOpenSchedule")]
  public static extern IntPtr ScheduleManager_RetrieveDoorOpenSchedule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_RetrieveHolidayScheduleByIndex")]
  public static extern IntPtr ScheduleManager_RetrieveHolidayScheduleByIndex(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_StoreAccessSchedule")]
  public static extern void ScheduleManager_StoreAccessSchedule(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_StoreDoorOpenSchedule")]
  public static extern void ScheduleManager_StoreDoorOpenSchedule(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_ScheduleManager_StoreHolidaySchedule")]
  public static extern void ScheduleManager_StoreHolidaySchedule(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetBaudRate")]
  public static extern int SerialCommunicationSettings_GetBaudRate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetCommunicationSystem")]
  public static extern int SerialCommunicationSettings_GetCommunicationSystem(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetDataBits")]
  public static extern int SerialCommunicationSettings_GetDataBits(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetNetId")]
  public static extern uint SerialCommunicationSettings_GetNetId(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetParityBit")]
  public static extern int SerialCommunicationSettings_GetParityBit(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_GetStopBits")]
  public static extern int SerialCommunicationSettings_GetStopBits(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetBaudRate")]
  public static extern void SerialCommunicationSettings_SetBaudRate(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetCommunicationSystem")]
  public static extern void SerialCommunicationSettings_SetCommunicationSystem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetDataBits")]
  public static extern void SerialCommunicationSettings_SetDataBits(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetNetId")]
  public static extern void SerialCommunicationSettings_SetNetId(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetParityBit")]
  public static extern void SerialCommunicationSettings_SetParityBit(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialCommunicationSettings_SetStopBits")]
  public static extern void SerialCommunicationSettings_SetStopBits(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_GetBaudRate")]
  public static extern int SerialConnectionParameters_GetBaudRate(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_GetCharacterSize")]
  public static extern uint SerialConnectionParameters_GetCharacterSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_GetParity")]
  public static extern int SerialConnectionParameters_GetParity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_GetPort")]
  public static extern string SerialConnectionParameters_GetPort(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_GetStopBits")]
  public static extern int SerialConnectionParameters_GetStopBits(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SWIGUpcast")]
  public static extern IntPtr SerialConnectionParameters_SWIGUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SetBaudRate")]
  public static extern void SerialConnectionParameters_SetBaudRate(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SetCharacterSize")]
  public static extern void SerialConnectionParameters_SetCharacterSize(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SetParity")]
  public static extern void SerialConnectionParameters_SetParity(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SetPortIdentifier")]
  public static extern void SerialConnectionParameters_SetPortIdentifier(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SerialConnectionParameters_SetStopBits")]
  public static extern void SerialConnectionParameters_SetStopBits(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_GetClientCertPassphrase")]
  public static extern string SslConnectionParameters_GetClientCertPassphrase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_GetClientCertPath")]
  public static extern string SslConnectionParameters_GetClientCertPath(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_GetTerminalCaPath")]
  public static extern string SslConnectionParameters_GetTerminalCaPath(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_SWIGUpcast")]
  public static extern IntPtr SslConnectionParameters_SWIGUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_SetClientCertPassphrase")]
  public static extern void SslConnectionParameters_SetClientCertPassphrase(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_SetClientCertPath")]
  public static extern void SslConnectionParameters_SetClientCertPath(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_SslConnectionParameters_SetTerminalCaPath")]
  public static extern void SslConnectionParameters_SetTerminalCaPath(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSetIterator_HasNext")]
  public static extern bool StatusSetIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSetIterator_Next")]
  public static extern IntPtr StatusSetIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSet_ErrorsIterator")]
  public static extern IntPtr StatusSet_ErrorsIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSet_GetGlobalStatus")]
  public static extern int StatusSet_GetGlobalStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSet_Iterator")]
  public static extern IntPtr StatusSet_Iterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StatusSet_WarningsIterator")]
  public static extern IntPtr StatusSet_WarningsIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Status_GetIdentifier")]
  public static extern string Status_GetIdentifier(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Status_GetValue")]
  public static extern int Status_GetValue(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Status_IsError")]
  public static extern bool Status_IsError(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Status_IsWarning")]
  public static extern bool Status_IsWarning(HandleRef jarg1);

  /// <summary>
  /// Only StringVector among these vectors exports Contains, IndexOf, LastIndexOf and Remove.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Add")]
  public static extern void StringVector_Add(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_AddRange")]
  public static extern void StringVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Clear")]
  public static extern void StringVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Contains")]
  public static extern bool StringVector_Contains(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_GetRange")]
  public static extern IntPtr StringVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_IndexOf")]
  public static extern int StringVector_IndexOf(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Insert")]
  public static extern void StringVector_Insert(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_InsertRange")]
  public static extern void StringVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_LastIndexOf")]
  public static extern int StringVector_LastIndexOf(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Remove")]
  public static extern bool StringVector_Remove(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_RemoveAt")]
  public static extern void StringVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_RemoveRange")]
  public static extern void StringVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The string to repeat is marshalled once, and native code builds the vector from it.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Repeat")]
  public static extern IntPtr StringVector_Repeat(string jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Reverse__SWIG_0")]
  public static extern void StringVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_Reverse__SWIG_1")]
  public static extern void StringVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_SetRange")]
  public static extern void StringVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_capacity")]
  public static extern uint StringVector_capacity(HandleRef jarg1);

  /// <summary>
  /// The returned string is a managed copy. Changing the vector later does not change it.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_getitem")]
  public static extern string StringVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_getitemcopy")]
  public static extern string StringVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_reserve")]
  public static extern void StringVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_setitem")]
  public static extern void StringVector_setitem(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_StringVector_size")]
  public static extern uint StringVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TcpConnectionParameters_GetIpAddress")]
  public static extern string TcpConnectionParameters_GetIpAddress(HandleRef jarg1);

  /// <summary>
  /// The port is a ushort, so it lies in the range 0 to 65535.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TcpConnectionParameters_GetPort")]
  public static extern ushort TcpConnectionParameters_GetPort(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TcpConnectionParameters_SWIGUpcast")]
  public static extern IntPtr TcpConnectionParameters_SWIGUpcast(IntPtr jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TcpConnectionParameters_SetIpAddress")]
  public static extern void TcpConnectionParameters_SetIpAddress(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Only 0 to 65535 can be passed. An unchecked cast from a larger int wraps; for example, 65536
  /// becomes 0.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TcpConnectionParameters_SetPortNumber")]
  public static extern void TcpConnectionParameters_SetPortNumber(HandleRef jarg1, ushort jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Add")]
  public static extern void TerminalPeripheralVector_Add(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_AddRange")]
  public static extern void TerminalPeripheralVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Clear")]
  public static extern void TerminalPeripheralVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_GetRange")]
  public static extern IntPtr TerminalPeripheralVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Insert")]
  public static extern void TerminalPeripheralVector_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_InsertRange")]
  public static extern void TerminalPeripheralVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_RemoveAt")]
  public static extern void TerminalPeripheralVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_RemoveRange")]
  public static extern void TerminalPeripheralVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Repeat")]
  public static extern IntPtr TerminalPeripheralVector_Repeat(int jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Reverse__SWIG_0")]
  public static extern void TerminalPeripheralVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_Reverse__SWIG_1")]
  public static extern void TerminalPeripheralVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_SetRange")]
  public static extern void TerminalPeripheralVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_capacity")]
  public static extern uint TerminalPeripheralVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_getitem")]
  public static extern int TerminalPeripheralVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_getitemcopy")]
  public static extern int TerminalPeripheralVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_reserve")]
  public static extern void TerminalPeripheralVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_setitem")]
  public static extern void TerminalPeripheralVector_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TerminalPeripheralVector_size")]
  public static extern uint TerminalPeripheralVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_AddJobcodeCategories")]
  public static extern void Terminal_AddJobcodeCategories(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CheckUserInJobcode")]
  public static extern bool Terminal_CheckUserInJobcode(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CloseDistantSession")]
  public static extern void Terminal_CloseDistantSession(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_Connect")]
  public static extern void Terminal_Connect(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Each Create export returns a raw pointer to a new native object. The wrapper decides
  /// ownership.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateBioManager")]
  public static extern IntPtr Terminal_CreateBioManager(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateCardEncoder")]
  public static extern IntPtr Terminal_CreateCardEncoder(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateConfigProxy")]
  public static extern IntPtr Terminal_CreateConfigProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateDatabaseProxy")]
  public static extern IntPtr Terminal_CreateDatabaseProxy(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateExternalLinks")]
  public static extern IntPtr Terminal_CreateExternalLinks(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateKeyManagementSystem")]
  public static extern IntPtr Terminal_CreateKeyManagementSystem(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateLogProxy")]
  public static extern IntPtr Terminal_CreateLogProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateScheduleManager")]
  public static extern IntPtr Terminal_CreateScheduleManager(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateUserInterface")]
  public static extern IntPtr Terminal_CreateUserInterface(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_CreateUserLogProxy")]
  public static extern IntPtr Terminal_CreateUserLogProxy(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_DeleteFile")]
  public static extern void Terminal_DeleteFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_DownloadFile")]
  public static extern IntPtr Terminal_DownloadFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_EraseJobcodeCategories")]
  public static extern void Terminal_EraseJobcodeCategories(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_FactoryReset")]
  public static extern void Terminal_FactoryReset(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioApplicationComment")]
  public static extern string Terminal_GetBioApplicationComment(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioApplicationName")]
  public static extern string Terminal_GetBioApplicationName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioApplicationVersion")]
  public static extern string Terminal_GetBioApplicationVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioSensorProductInfo")]
  public static extern string Terminal_GetBioSensorProductInfo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioSensorSensorInfo")]
  public static extern string Terminal_GetBioSensorSensorInfo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioSensorSoftwareInfo")]
  public static extern string Terminal_GetBioSensorSoftwareInfo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBioSensorVersionInfo")]
  public static extern string Terminal_GetBioSensorVersionInfo(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetBuzzerType")]
  public static extern int Terminal_GetBuzzerType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetContactlessVersion")]
  public static extern string Terminal_GetContactlessVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetDatabaseCount")]
  public static extern uint Terminal_GetDatabaseCount(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetDescriptorValue")]
  public static extern string Terminal_GetDescriptorValue(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetDescriptors")]
  public static extern IntPtr Terminal_GetDescriptors(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetDiskContent")]
  public static extern IntPtr Terminal_GetDiskContent(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetEmbeddedMaciVersion")]
  public static extern string Terminal_GetEmbeddedMaciVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetExtendedSerialNumber")]
  public static extern string Terminal_GetExtendedSerialNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetKeyboardType")]
  public static extern int Terminal_GetKeyboardType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetMajorFirmwareVersion")]
  public static extern uint Terminal_GetMajorFirmwareVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetMaxNumberOfUsersPerBase")]
  public static extern uint Terminal_GetMaxNumberOfUsersPerBase(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetMinorFirmwareVersion")]
  public static extern uint Terminal_GetMinorFirmwareVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetPeripherals")]
  public static extern IntPtr Terminal_GetPeripherals(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetPlatformType")]
  public static extern int Terminal_GetPlatformType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetReaderType")]
  public static extern int Terminal_GetReaderType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetReceiptBufferSize")]
  public static extern uint Terminal_GetReceiptBufferSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetScreenType")]
  public static extern int Terminal_GetScreenType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetSendBufferSize")]
  public static extern uint Terminal_GetSendBufferSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetSerialNumber")]
  public static extern string Terminal_GetSerialNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetTerminalType")]
  public static extern int Terminal_GetTerminalType(HandleRef jarg1);

  /// <summary>
  /// The timeout is a uint number of milliseconds, so the largest value, 4294967295, is about 49.7
  /// days.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_GetTimeoutInMs")]
  public static extern uint Terminal_GetTimeoutInMs(HandleRef jarg1);

  /// <summary>
  /// __SWIG_1 adds a trailing uint. Which export is called depends only on the suffix.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_LoadSSLCertificates__SWIG_0")]
  public static extern IntPtr Terminal_LoadSSLCertificates__SWIG_0(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_LoadSSLCertificates__SWIG_1")]
  public static extern IntPtr Terminal_LoadSSLCertificates__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, uint jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_OpenDistantSession")]
  public static extern void Terminal_OpenDistantSession(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_Ping")]
  public static extern IntPtr Terminal_Ping(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_Reboot")]
  public static extern void Terminal_Reboot(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_RemoveJobcodeCategories")]
  public static extern IntPtr Terminal_RemoveJobcodeCategories(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_RetrieveAvailableFiles")]
  public static extern IntPtr Terminal_RetrieveAvailableFiles(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_RetrieveJobcodeCategories")]
  public static extern IntPtr Terminal_RetrieveJobcodeCategories(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_RetrieveJobcodeCategoriesIndexes")]
  public static extern IntPtr Terminal_RetrieveJobcodeCategoriesIndexes(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_RetrieveVersion")]
  public static extern void Terminal_RetrieveVersion(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_SendCommand")]
  public static extern IntPtr Terminal_SendCommand(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_SetTimeoutInMs")]
  public static extern void Terminal_SetTimeoutInMs(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_SpecialRequest")]
  public static extern IntPtr Terminal_SpecialRequest(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  /// <summary>
  /// The trailing bool follows the 4-byte BOOL rule.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_UpdateSoftware")]
  public static extern IntPtr Terminal_UpdateSoftware(HandleRef jarg1, HandleRef jarg2, int jarg3, bool jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_Terminal_UploadFile")]
  public static extern void Terminal_UploadFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Add")]
  public static extern void TimeRangeVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_AddRange")]
  public static extern void TimeRangeVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Clear")]
  public static extern void TimeRangeVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_GetRange")]
  public static extern IntPtr TimeRangeVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Insert")]
  public static extern void TimeRangeVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_InsertRange")]
  public static extern void TimeRangeVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_RemoveAt")]
  public static extern void TimeRangeVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_RemoveRange")]
  public static extern void TimeRangeVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Repeat")]
  public static extern IntPtr TimeRangeVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Reverse__SWIG_0")]
  public static extern void TimeRangeVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_Reverse__SWIG_1")]
  public static extern void TimeRangeVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_SetRange")]
  public static extern void TimeRangeVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_capacity")]
  public static extern uint TimeRangeVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_getitem")]
  public static extern IntPtr TimeRangeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_getitemcopy")]
  public static extern IntPtr TimeRangeVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_reserve")]
  public static extern void TimeRangeVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_setitem")]
  public static extern void TimeRangeVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRangeVector_size")]
  public static extern uint TimeRangeVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRange_GetEndTime")]
  public static extern string TimeRange_GetEndTime(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRange_GetStartTime")]
  public static extern string TimeRange_GetStartTime(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRange_SetEndTime")]
  public static extern void TimeRange_SetEndTime(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeRange_SetStartTime")]
  public static extern void TimeRange_SetStartTime(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_TimeZoneSettings_GetTimeZoneType")]
  public static extern int TimeZoneSettings_GetTimeZoneType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnknownCardProfile_SWIGSmartPtrUpcast")]
  public static extern IntPtr UnknownCardProfile_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// UnsignedIntVector.cs calls these, always passing its own swigCPtr as jarg1.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Add")]
  public static extern void UnsignedIntVector_Add(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_AddRange")]
  public static extern void UnsignedIntVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Clear")]
  public static extern void UnsignedIntVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_GetRange")]
  public static extern IntPtr UnsignedIntVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Insert")]
  public static extern void UnsignedIntVector_Insert(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_InsertRange")]
  public static extern void UnsignedIntVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_RemoveAt")]
  public static extern void UnsignedIntVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_RemoveRange")]
  public static extern void UnsignedIntVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// This takes the value itself, not a handle, and returns a pointer that UnsignedIntVector.Repeat
  /// wraps with ownership.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Repeat")]
  public static extern IntPtr UnsignedIntVector_Repeat(uint jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Reverse__SWIG_0")]
  public static extern void UnsignedIntVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_Reverse__SWIG_1")]
  public static extern void UnsignedIntVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_SetRange")]
  public static extern void UnsignedIntVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_capacity")]
  public static extern uint UnsignedIntVector_capacity(HandleRef jarg1);

  /// <summary>
  /// This returns the element by value. UnsignedIntVector checks for a pending exception right
  /// after the call.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_getitem")]
  public static extern uint UnsignedIntVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_getitemcopy")]
  public static extern uint UnsignedIntVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_reserve")]
  public static extern void UnsignedIntVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_setitem")]
  public static extern void UnsignedIntVector_setitem(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Count truncates this to int, and the Capacity setter compares against it before reserving.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UnsignedIntVector_size")]
  public static extern uint UnsignedIntVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Add")]
  public static extern void UsbScriptKeyVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_AddRange")]
  public static extern void UsbScriptKeyVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Clear")]
  public static extern void UsbScriptKeyVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_GetRange")]
  public static extern IntPtr UsbScriptKeyVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Insert")]
  public static extern void UsbScriptKeyVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_InsertRange")]
  public static extern void UsbScriptKeyVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_RemoveAt")]
  public static extern void UsbScriptKeyVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_RemoveRange")]
  public static extern void UsbScriptKeyVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Repeat")]
  public static extern IntPtr UsbScriptKeyVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Reverse__SWIG_0")]
  public static extern void UsbScriptKeyVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_Reverse__SWIG_1")]
  public static extern void UsbScriptKeyVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_SetRange")]
  public static extern void UsbScriptKeyVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_capacity")]
  public static extern uint UsbScriptKeyVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_getitem")]
  public static extern IntPtr UsbScriptKeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_getitemcopy")]
  public static extern IntPtr UsbScriptKeyVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_reserve")]
  public static extern void UsbScriptKeyVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_setitem")]
  public static extern void UsbScriptKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKeyVector_size")]
  public static extern uint UsbScriptKeyVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKey_GetKey")]
  public static extern IntPtr UsbScriptKey_GetKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsbScriptKey_SetKey")]
  public static extern void UsbScriptKey_SetKey(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetAccessScheduleCheck")]
  public static extern bool UserControlCheck_GetAccessScheduleCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetAvailableFields")]
  public static extern IntPtr UserControlCheck_GetAvailableFields(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetBioCheck")]
  public static extern bool UserControlCheck_GetBioCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetBiopinCheck")]
  public static extern bool UserControlCheck_GetBiopinCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetDuressCheck")]
  public static extern bool UserControlCheck_GetDuressCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetExpiryDateCheck")]
  public static extern bool UserControlCheck_GetExpiryDateCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetFaceDetectionCheck")]
  public static extern bool UserControlCheck_GetFaceDetectionCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetFaceDetectionMandatory")]
  public static extern bool UserControlCheck_GetFaceDetectionMandatory(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetFaceDetectionPhotoCheck")]
  public static extern bool UserControlCheck_GetFaceDetectionPhotoCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetHolidayScheduleCheck")]
  public static extern bool UserControlCheck_GetHolidayScheduleCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetIdCheckDB")]
  public static extern bool UserControlCheck_GetIdCheckDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetIdCheckSC")]
  public static extern bool UserControlCheck_GetIdCheckSC(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetJobCodeListCheck")]
  public static extern bool UserControlCheck_GetJobCodeListCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetMultiUsrCheck")]
  public static extern bool UserControlCheck_GetMultiUsrCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetPinCheck")]
  public static extern bool UserControlCheck_GetPinCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetStolenSCListCheck")]
  public static extern bool UserControlCheck_GetStolenSCListCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetTnaExtModeCheck")]
  public static extern bool UserControlCheck_GetTnaExtModeCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetUsrRuleCheck")]
  public static extern bool UserControlCheck_GetUsrRuleCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetVIPListCheck")]
  public static extern bool UserControlCheck_GetVIPListCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlCheck_GetWhiteListCheck")]
  public static extern bool UserControlCheck_GetWhiteListCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetAccessScheduleRefInDB")]
  public static extern bool UserControlReference_GetAccessScheduleRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetAvailableFields")]
  public static extern IntPtr UserControlReference_GetAvailableFields(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetControlModeRefInDB")]
  public static extern bool UserControlReference_GetControlModeRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetExpiryDateRefInDB")]
  public static extern bool UserControlReference_GetExpiryDateRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetFingerRefInDB")]
  public static extern bool UserControlReference_GetFingerRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetHolidayScheduleRefInDB")]
  public static extern bool UserControlReference_GetHolidayScheduleRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetIdCheckRefInDB")]
  public static extern bool UserControlReference_GetIdCheckRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetIdCheckRefOnSC")]
  public static extern bool UserControlReference_GetIdCheckRefOnSC(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetPinRefInDB")]
  public static extern bool UserControlReference_GetPinRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserControlReference_GetUserRecordRefInDB")]
  public static extern bool UserControlReference_GetUserRecordRefInDB(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_DisplayScreen")]
  public static extern void UserInterface_DisplayScreen(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, string jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_EraseLanguageFile")]
  public static extern void UserInterface_EraseLanguageFile(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_ReadKey")]
  public static extern string UserInterface_ReadKey(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_ReadLanguageFile")]
  public static extern IntPtr UserInterface_ReadLanguageFile(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_ReadLanguageName")]
  public static extern string UserInterface_ReadLanguageName(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserInterface_UploadLanguageFile")]
  public static extern void UserInterface_UploadLanguageFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogIterator_HasNext")]
  public static extern bool UserLogIterator_HasNext(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogIterator_Next")]
  public static extern IntPtr UserLogIterator_Next(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogProxy_AddLogEntries")]
  public static extern IntPtr UserLogProxy_AddLogEntries(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogProxy_CreateLogFile")]
  public static extern void UserLogProxy_CreateLogFile(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogProxy_DeleteLogFile")]
  public static extern void UserLogProxy_DeleteLogFile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogProxy_RetrieveLogEntries")]
  public static extern IntPtr UserLogProxy_RetrieveLogEntries(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UserLogProxy_RetrieveNumberOfLogEntries")]
  public static extern uint UserLogProxy_RetrieveNumberOfLogEntries(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsersDetailedStatus_GetAllUsersDbCapacity")]
  public static extern uint UsersDetailedStatus_GetAllUsersDbCapacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsersDetailedStatus_GetAllUsersDbSize")]
  public static extern uint UsersDetailedStatus_GetAllUsersDbSize(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_UsersDetailedStatus_GetUsersDetailedStatusType")]
  public static extern int UsersDetailedStatus_GetUsersDetailedStatusType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VerificationResult_GetMatchingScore")]
  public static extern uint VerificationResult_GetMatchingScore(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VerificationResult_GetStatus")]
  public static extern int VerificationResult_GetStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Add")]
  public static extern void VideoPhoneParametersVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_AddRange")]
  public static extern void VideoPhoneParametersVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Clear")]
  public static extern void VideoPhoneParametersVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_GetRange")]
  public static extern IntPtr VideoPhoneParametersVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Insert")]
  public static extern void VideoPhoneParametersVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_InsertRange")]
  public static extern void VideoPhoneParametersVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_RemoveAt")]
  public static extern void VideoPhoneParametersVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_RemoveRange")]
  public static extern void VideoPhoneParametersVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Repeat")]
  public static extern IntPtr VideoPhoneParametersVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Reverse__SWIG_0")]
  public static extern void VideoPhoneParametersVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_Reverse__SWIG_1")]
  public static extern void VideoPhoneParametersVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_SetRange")]
  public static extern void VideoPhoneParametersVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_capacity")]
  public static extern uint VideoPhoneParametersVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_getitem")]
  public static extern IntPtr VideoPhoneParametersVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_getitemcopy")]
  public static extern IntPtr VideoPhoneParametersVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_reserve")]
  public static extern void VideoPhoneParametersVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_setitem")]
  public static extern void VideoPhoneParametersVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParametersVector_size")]
  public static extern uint VideoPhoneParametersVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_GetIpAddress")]
  public static extern string VideoPhoneParameters_GetIpAddress(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_GetPortNumber")]
  public static extern uint VideoPhoneParameters_GetPortNumber(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_GetProfileName")]
  public static extern string VideoPhoneParameters_GetProfileName(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_SetIpAddress")]
  public static extern void VideoPhoneParameters_SetIpAddress(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_SetPortNumber")]
  public static extern void VideoPhoneParameters_SetPortNumber(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_VideoPhoneParameters_SetProfileName")]
  public static extern void VideoPhoneParameters_SetProfileName(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WeekSchedule_GetDaySchedule")]
  public static extern IntPtr WeekSchedule_GetDaySchedule(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WeekSchedule_SetDaySchedule")]
  public static extern void WeekSchedule_SetDaySchedule(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Add")]
  public static extern void WifiSettingsVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_AddRange")]
  public static extern void WifiSettingsVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Clear")]
  public static extern void WifiSettingsVector_Clear(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_GetRange")]
  public static extern IntPtr WifiSettingsVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Insert")]
  public static extern void WifiSettingsVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_InsertRange")]
  public static extern void WifiSettingsVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_RemoveAt")]
  public static extern void WifiSettingsVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_RemoveRange")]
  public static extern void WifiSettingsVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Repeat")]
  public static extern IntPtr WifiSettingsVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Reverse__SWIG_0")]
  public static extern void WifiSettingsVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_Reverse__SWIG_1")]
  public static extern void WifiSettingsVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_SetRange")]
  public static extern void WifiSettingsVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_capacity")]
  public static extern uint WifiSettingsVector_capacity(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_getitem")]
  public static extern IntPtr WifiSettingsVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_getitemcopy")]
  public static extern IntPtr WifiSettingsVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_reserve")]
  public static extern void WifiSettingsVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_setitem")]
  public static extern void WifiSettingsVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettingsVector_size")]
  public static extern uint WifiSettingsVector_size(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetBSSID")]
  public static extern string WifiSettings_GetBSSID(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetEncryptionType")]
  public static extern int WifiSettings_GetEncryptionType(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetFrequency")]
  public static extern uint WifiSettings_GetFrequency(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetPassword")]
  public static extern string WifiSettings_GetPassword(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetSSID")]
  public static extern string WifiSettings_GetSSID(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetSignalLevel")]
  public static extern uint WifiSettings_GetSignalLevel(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_GetWepKeyIndex")]
  public static extern uint WifiSettings_GetWepKeyIndex(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetBSSID")]
  public static extern void WifiSettings_SetBSSID(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetEncryptionType")]
  public static extern void WifiSettings_SetEncryptionType(HandleRef jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetFrequency")]
  public static extern void WifiSettings_SetFrequency(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetPassword")]
  public static extern void WifiSettings_SetPassword(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetSSID")]
  public static extern void WifiSettings_SetSSID(HandleRef jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetSignalLevel")]
  public static extern void WifiSettings_SetSignalLevel(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_WifiSettings_SetWepKeyIndex")]
  public static extern void WifiSettings_SetWepKeyIndex(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// A delete_ export frees its native object. As UnsignedIntVector.Dispose shows, a wrapper calls
  /// it only while it owns the object, and then sets its handle to zero.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_AccessSchedule")]
  public static extern void delete_AccessSchedule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_AccessScheduleVector")]
  public static extern void delete_AccessScheduleVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_AcquisitionResult")]
  public static extern void delete_AcquisitionResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_BioData")]
  public static extern void delete_BioData(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_BioDataVector")]
  public static extern void delete_BioDataVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_BioManager")]
  public static extern void delete_BioManager(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ByteVector")]
  public static extern void delete_ByteVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ByteVectorVector")]
  public static extern void delete_ByteVectorVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CardInformation")]
  public static extern void delete_CardInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CardProfile")]
  public static extern void delete_CardProfile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CardProfileSet")]
  public static extern void delete_CardProfileSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ConfigProxy")]
  public static extern void delete_ConfigProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ConfigurationEvent")]
  public static extern void delete_ConfigurationEvent(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ConfigurationEventVector")]
  public static extern void delete_ConfigurationEventVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ConnectionParameters")]
  public static extern void delete_ConnectionParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessDesfireKey")]
  public static extern void delete_ContactlessDesfireKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessDesfireKeyVector")]
  public static extern void delete_ContactlessDesfireKeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessIclassKey")]
  public static extern void delete_ContactlessIclassKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessIclassKeyVector")]
  public static extern void delete_ContactlessIclassKeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessKeysTypeVector")]
  public static extern void delete_ContactlessKeysTypeVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessL1Key")]
  public static extern void delete_ContactlessL1Key(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessL1KeyVector")]
  public static extern void delete_ContactlessL1KeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessMifareKey")]
  public static extern void delete_ContactlessMifareKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ContactlessMifareKeyVector")]
  public static extern void delete_ContactlessMifareKeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Criteria")]
  public static extern void delete_Criteria(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CryptoObject")]
  public static extern void delete_CryptoObject(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CryptoObjectSet")]
  public static extern void delete_CryptoObjectSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CryptoObjectSetIterator")]
  public static extern void delete_CryptoObjectSetIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_CustomTimeZoneSettings")]
  public static extern void delete_CustomTimeZoneSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DatabaseField")]
  public static extern void delete_DatabaseField(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DatabaseFormat")]
  public static extern void delete_DatabaseFormat(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DatabaseProxy")]
  public static extern void delete_DatabaseProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DateTimeSettings")]
  public static extern void delete_DateTimeSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DesfireApplication")]
  public static extern void delete_DesfireApplication(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DesfireApplicationVector")]
  public static extern void delete_DesfireApplicationVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DesfireFile")]
  public static extern void delete_DesfireFile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DesfireFileVector")]
  public static extern void delete_DesfireFileVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DesfireProfile")]
  public static extern void delete_DesfireProfile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DynamicMessage")]
  public static extern void delete_DynamicMessage(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_DynamicMessageVector")]
  public static extern void delete_DynamicMessageVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Encoder")]
  public static extern void delete_Encoder(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_EnrollmentResult")]
  public static extern void delete_EnrollmentResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ExternalLinks")]
  public static extern void delete_ExternalLinks(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_FactoryResetSettingsVector")]
  public static extern void delete_FactoryResetSettingsVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_FileDetails")]
  public static extern void delete_FileDetails(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_FileDetailsPtrVector")]
  public static extern void delete_FileDetailsPtrVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_HolidaySchedule")]
  public static extern void delete_HolidaySchedule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_HolidayScheduleVector")]
  public static extern void delete_HolidayScheduleVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IEnrollmentEventHandler")]
  public static extern void delete_IEnrollmentEventHandler(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IFingerEventHandler")]
  public static extern void delete_IFingerEventHandler(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IImageEventHandler")]
  public static extern void delete_IImageEventHandler(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IQualityEventHandler")]
  public static extern void delete_IQualityEventHandler(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IclassProfile")]
  public static extern void delete_IclassProfile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IdentificationResult")]
  public static extern void delete_IdentificationResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IpRange")]
  public static extern void delete_IpRange(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IpRangeVector")]
  public static extern void delete_IpRangeVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_IpSettings")]
  public static extern void delete_IpSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Iso14443CardInformation")]
  public static extern void delete_Iso14443CardInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_JobcodeCategory")]
  public static extern void delete_JobcodeCategory(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_JobcodeCategoryVector")]
  public static extern void delete_JobcodeCategoryVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_KeyManagementSystem")]
  public static extern void delete_KeyManagementSystem(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogActionVector")]
  public static extern void delete_LogActionVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogEntry")]
  public static extern void delete_LogEntry(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogInformation")]
  public static extern void delete_LogInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogInterpreter")]
  public static extern void delete_LogInterpreter(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogIterator")]
  public static extern void delete_LogIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_LogProxy")]
  public static extern void delete_LogProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma2gAuthenticationLogEntry")]
  public static extern void delete_Ma2gAuthenticationLogEntry(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma2gBioEventsLogEntry")]
  public static extern void delete_Ma2gBioEventsLogEntry(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma2gIdentificationLogEntry")]
  public static extern void delete_Ma2gIdentificationLogEntry(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma2gLogInformation")]
  public static extern void delete_Ma2gLogInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma2gUsersDetailedStatus")]
  public static extern void delete_Ma2gUsersDetailedStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma5gFileDetails")]
  public static extern void delete_Ma5gFileDetails(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma5gLogInformation")]
  public static extern void delete_Ma5gLogInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma5gTransactionLogEntry")]
  public static extern void delete_Ma5gTransactionLogEntry(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma5gUserAccessRule")]
  public static extern void delete_Ma5gUserAccessRule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Ma5gUsersDetailedStatus")]
  public static extern void delete_Ma5gUsersDetailedStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_MifareProfile")]
  public static extern void delete_MifareProfile(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Parameter")]
  public static extern void delete_Parameter(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ParameterSet")]
  public static extern void delete_ParameterSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ParameterSetIterator")]
  public static extern void delete_ParameterSetIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ProxCardInformation")]
  public static extern void delete_ProxCardInformation(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Record")]
  public static extern void delete_Record(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_RecordSet")]
  public static extern void delete_RecordSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_RecordSetIterator")]
  public static extern void delete_RecordSetIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_RsaKey")]
  public static extern void delete_RsaKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_RsaKeyVector")]
  public static extern void delete_RsaKeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_ScheduleManager")]
  public static extern void delete_ScheduleManager(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_SerialCommunicationSettings")]
  public static extern void delete_SerialCommunicationSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_SerialConnectionParameters")]
  public static extern void delete_SerialConnectionParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_SslConnectionParameters")]
  public static extern void delete_SslConnectionParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Status")]
  public static extern void delete_Status(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_StatusSet")]
  public static extern void delete_StatusSet(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_StatusSetIterator")]
  public static extern void delete_StatusSetIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_StringVector")]
  public static extern void delete_StringVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_TcpConnectionParameters")]
  public static extern void delete_TcpConnectionParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_Terminal")]
  public static extern void delete_Terminal(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_TerminalPeripheralVector")]
  public static extern void delete_TerminalPeripheralVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_TimeRange")]
  public static extern void delete_TimeRange(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_TimeRangeVector")]
  public static extern void delete_TimeRangeVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_TimeZoneSettings")]
  public static extern void delete_TimeZoneSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UnknownCardProfile")]
  public static extern void delete_UnknownCardProfile(HandleRef jarg1);

  /// <summary>
  /// This is called only from UnsignedIntVector.Dispose, and only while swigCMemOwn is true.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UnsignedIntVector")]
  public static extern void delete_UnsignedIntVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UsbScriptKey")]
  public static extern void delete_UsbScriptKey(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UsbScriptKeyVector")]
  public static extern void delete_UsbScriptKeyVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UserControlCheck")]
  public static extern void delete_UserControlCheck(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UserControlReference")]
  public static extern void delete_UserControlReference(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UserInterface")]
  public static extern void delete_UserInterface(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UserLogIterator")]
  public static extern void delete_UserLogIterator(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UserLogProxy")]
  public static extern void delete_UserLogProxy(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_UsersDetailedStatus")]
  public static extern void delete_UsersDetailedStatus(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_VerificationResult")]
  public static extern void delete_VerificationResult(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_VideoPhoneParameters")]
  public static extern void delete_VideoPhoneParameters(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_VideoPhoneParametersVector")]
  public static extern void delete_VideoPhoneParametersVector(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_WeekSchedule")]
  public static extern void delete_WeekSchedule(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_WifiSettings")]
  public static extern void delete_WifiSettings(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_delete_WifiSettingsVector")]
  public static extern void delete_WifiSettingsVector(HandleRef jarg1);

  /// <summary>
  /// A new_ export returns a pointer to a newly created native object. The constructors shown take
  /// ownership of it with cMemoryOwn set to true.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_AccessSchedule")]
  public static extern IntPtr new_AccessSchedule();

  /// <summary>
  /// The three vector constructors follow one shape: no argument, another vector by handle, or an
  /// int.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_AccessScheduleVector__SWIG_0")]
  public static extern IntPtr new_AccessScheduleVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_AccessScheduleVector__SWIG_1")]
  public static extern IntPtr new_AccessScheduleVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_AccessScheduleVector__SWIG_2")]
  public static extern IntPtr new_AccessScheduleVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_AcquisitionResult")]
  public static extern IntPtr new_AcquisitionResult();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioDataVector__SWIG_0")]
  public static extern IntPtr new_BioDataVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioDataVector__SWIG_1")]
  public static extern IntPtr new_BioDataVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioDataVector__SWIG_2")]
  public static extern IntPtr new_BioDataVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioData__SWIG_0")]
  public static extern IntPtr new_BioData__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioData__SWIG_1")]
  public static extern IntPtr new_BioData__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioData__SWIG_2")]
  public static extern IntPtr new_BioData__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioData__SWIG_3")]
  public static extern IntPtr new_BioData__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, uint jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_BioData__SWIG_4")]
  public static extern IntPtr new_BioData__SWIG_4(HandleRef jarg1, int jarg2, int jarg3, int jarg4, uint jarg5, int jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVectorVector__SWIG_0")]
  public static extern IntPtr new_ByteVectorVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVectorVector__SWIG_1")]
  public static extern IntPtr new_ByteVectorVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVectorVector__SWIG_2")]
  public static extern IntPtr new_ByteVectorVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVector__SWIG_0")]
  public static extern IntPtr new_ByteVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVector__SWIG_1")]
  public static extern IntPtr new_ByteVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ByteVector__SWIG_2")]
  public static extern IntPtr new_ByteVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_CardProfileSet")]
  public static extern IntPtr new_CardProfileSet();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ConfigurationEventVector__SWIG_0")]
  public static extern IntPtr new_ConfigurationEventVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ConfigurationEventVector__SWIG_1")]
  public static extern IntPtr new_ConfigurationEventVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ConfigurationEventVector__SWIG_2")]
  public static extern IntPtr new_ConfigurationEventVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ConfigurationEvent__SWIG_0")]
  public static extern IntPtr new_ConfigurationEvent__SWIG_0();

  /// <summary>
  /// The arguments are int, bool, bool, string, bool, bool, bool. Swapping two bools still compiles
  /// and sets the wrong flags.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ConfigurationEvent__SWIG_1")]
  public static extern IntPtr new_ConfigurationEvent__SWIG_1(int jarg1, bool jarg2, bool jarg3, string jarg4, bool jarg5, bool jarg6, bool jarg7);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessDesfireKeyVector__SWIG_0")]
  public static extern IntPtr new_ContactlessDesfireKeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessDesfireKeyVector__SWIG_1")]
  public static extern IntPtr new_ContactlessDesfireKeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessDesfireKeyVector__SWIG_2")]
  public static extern IntPtr new_ContactlessDesfireKeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessDesfireKey__SWIG_0")]
  public static extern IntPtr new_ContactlessDesfireKey__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessDesfireKey__SWIG_1")]
  public static extern IntPtr new_ContactlessDesfireKey__SWIG_1(int jarg1, uint jarg2, HandleRef jarg3, string jarg4, string jarg5, uint jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessIclassKeyVector__SWIG_0")]
  public static extern IntPtr new_ContactlessIclassKeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessIclassKeyVector__SWIG_1")]
  public static extern IntPtr new_ContactlessIclassKeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessIclassKeyVector__SWIG_2")]
  public static extern IntPtr new_ContactlessIclassKeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessIclassKey__SWIG_0")]
  public static extern IntPtr new_ContactlessIclassKey__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessIclassKey__SWIG_1")]
  public static extern IntPtr new_ContactlessIclassKey__SWIG_1(uint jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, string jarg5, uint jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessKeysTypeVector__SWIG_0")]
  public static extern IntPtr new_ContactlessKeysTypeVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessKeysTypeVector__SWIG_1")]
  public static extern IntPtr new_ContactlessKeysTypeVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessKeysTypeVector__SWIG_2")]
  public static extern IntPtr new_ContactlessKeysTypeVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessL1KeyVector__SWIG_0")]
  public static extern IntPtr new_ContactlessL1KeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessL1KeyVector__SWIG_1")]
  public static extern IntPtr new_ContactlessL1KeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessL1KeyVector__SWIG_2")]
  public static extern IntPtr new_ContactlessL1KeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessL1Key__SWIG_0")]
  public static extern IntPtr new_ContactlessL1Key__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessL1Key__SWIG_1")]
  public static extern IntPtr new_ContactlessL1Key__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessMifareKeyVector__SWIG_0")]
  public static extern IntPtr new_ContactlessMifareKeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessMifareKeyVector__SWIG_1")]
  public static extern IntPtr new_ContactlessMifareKeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessMifareKeyVector__SWIG_2")]
  public static extern IntPtr new_ContactlessMifareKeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessMifareKey__SWIG_0")]
  public static extern IntPtr new_ContactlessMifareKey__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ContactlessMifareKey__SWIG_1")]
  public static extern IntPtr new_ContactlessMifareKey__SWIG_1(uint jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, string jarg5, string jarg6, uint jarg7);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Criteria")]
  public static extern IntPtr new_Criteria();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_CryptoObject")]
  public static extern IntPtr new_CryptoObject();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_CryptoObjectSet__SWIG_0")]
  public static extern IntPtr new_CryptoObjectSet__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_CryptoObjectSet__SWIG_1")]
  public static extern IntPtr new_CryptoObjectSet__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_CustomTimeZoneSettings")]
  public static extern IntPtr new_CustomTimeZoneSettings();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DatabaseField__SWIG_0")]
  public static extern IntPtr new_DatabaseField__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DatabaseField__SWIG_1")]
  public static extern IntPtr new_DatabaseField__SWIG_1(string jarg1, uint jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DatabaseField__SWIG_2")]
  public static extern IntPtr new_DatabaseField__SWIG_2(string jarg1, uint jarg2, bool jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DatabaseFormat")]
  public static extern IntPtr new_DatabaseFormat();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DateTimeSettings")]
  public static extern IntPtr new_DateTimeSettings();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireApplication")]
  public static extern IntPtr new_DesfireApplication();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireApplicationVector__SWIG_0")]
  public static extern IntPtr new_DesfireApplicationVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireApplicationVector__SWIG_1")]
  public static extern IntPtr new_DesfireApplicationVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireApplicationVector__SWIG_2")]
  public static extern IntPtr new_DesfireApplicationVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFileVector__SWIG_0")]
  public static extern IntPtr new_DesfireFileVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFileVector__SWIG_1")]
  public static extern IntPtr new_DesfireFileVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFileVector__SWIG_2")]
  public static extern IntPtr new_DesfireFileVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFile__SWIG_0")]
  public static extern IntPtr new_DesfireFile__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFile__SWIG_1")]
  public static extern IntPtr new_DesfireFile__SWIG_1(uint jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireFile__SWIG_2")]
  public static extern IntPtr new_DesfireFile__SWIG_2(uint jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, HandleRef jarg7);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DesfireProfile")]
  public static extern IntPtr new_DesfireProfile();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DynamicMessageVector__SWIG_0")]
  public static extern IntPtr new_DynamicMessageVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DynamicMessageVector__SWIG_1")]
  public static extern IntPtr new_DynamicMessageVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DynamicMessageVector__SWIG_2")]
  public static extern IntPtr new_DynamicMessageVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DynamicMessage__SWIG_0")]
  public static extern IntPtr new_DynamicMessage__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_DynamicMessage__SWIG_1")]
  public static extern IntPtr new_DynamicMessage__SWIG_1(string jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_EnrollmentResult")]
  public static extern IntPtr new_EnrollmentResult();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FactoryResetSettingsVector__SWIG_0")]
  public static extern IntPtr new_FactoryResetSettingsVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FactoryResetSettingsVector__SWIG_1")]
  public static extern IntPtr new_FactoryResetSettingsVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FactoryResetSettingsVector__SWIG_2")]
  public static extern IntPtr new_FactoryResetSettingsVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FileDetailsPtrVector__SWIG_0")]
  public static extern IntPtr new_FileDetailsPtrVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FileDetailsPtrVector__SWIG_1")]
  public static extern IntPtr new_FileDetailsPtrVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FileDetailsPtrVector__SWIG_2")]
  public static extern IntPtr new_FileDetailsPtrVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FileDetails__SWIG_0")]
  public static extern IntPtr new_FileDetails__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_FileDetails__SWIG_1")]
  public static extern IntPtr new_FileDetails__SWIG_1(string jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_HolidaySchedule")]
  public static extern IntPtr new_HolidaySchedule();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_HolidayScheduleVector__SWIG_0")]
  public static extern IntPtr new_HolidayScheduleVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_HolidayScheduleVector__SWIG_1")]
  public static extern IntPtr new_HolidayScheduleVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_HolidayScheduleVector__SWIG_2")]
  public static extern IntPtr new_HolidayScheduleVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IEnrollmentEventHandler")]
  public static extern IntPtr new_IEnrollmentEventHandler();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IFingerEventHandler")]
  public static extern IntPtr new_IFingerEventHandler();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IImageEventHandler")]
  public static extern IntPtr new_IImageEventHandler();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IQualityEventHandler")]
  public static extern IntPtr new_IQualityEventHandler();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IclassProfile")]
  public static extern IntPtr new_IclassProfile();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IdentificationResult")]
  public static extern IntPtr new_IdentificationResult();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IpRange")]
  public static extern IntPtr new_IpRange();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IpRangeVector__SWIG_0")]
  public static extern IntPtr new_IpRangeVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IpRangeVector__SWIG_1")]
  public static extern IntPtr new_IpRangeVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IpRangeVector__SWIG_2")]
  public static extern IntPtr new_IpRangeVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_IpSettings")]
  public static extern IntPtr new_IpSettings();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Iso14443CardInformation")]
  public static extern IntPtr new_Iso14443CardInformation();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_JobcodeCategoryVector__SWIG_0")]
  public static extern IntPtr new_JobcodeCategoryVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_JobcodeCategoryVector__SWIG_1")]
  public static extern IntPtr new_JobcodeCategoryVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_JobcodeCategoryVector__SWIG_2")]
  public static extern IntPtr new_JobcodeCategoryVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_JobcodeCategory__SWIG_0")]
  public static extern IntPtr new_JobcodeCategory__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_JobcodeCategory__SWIG_1")]
  public static extern IntPtr new_JobcodeCategory__SWIG_1(uint jarg1, string jarg2, HandleRef jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_LogActionVector__SWIG_0")]
  public static extern IntPtr new_LogActionVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_LogActionVector__SWIG_1")]
  public static extern IntPtr new_LogActionVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_LogActionVector__SWIG_2")]
  public static extern IntPtr new_LogActionVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_LogInformation")]
  public static extern IntPtr new_LogInformation();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma2gLogInformation")]
  public static extern IntPtr new_Ma2gLogInformation();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma2gUsersDetailedStatus")]
  public static extern IntPtr new_Ma2gUsersDetailedStatus();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma5gFileDetails__SWIG_0")]
  public static extern IntPtr new_Ma5gFileDetails__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma5gFileDetails__SWIG_1")]
  public static extern IntPtr new_Ma5gFileDetails__SWIG_1(string jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma5gLogInformation")]
  public static extern IntPtr new_Ma5gLogInformation();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma5gUserAccessRule")]
  public static extern IntPtr new_Ma5gUserAccessRule();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Ma5gUsersDetailedStatus")]
  public static extern IntPtr new_Ma5gUsersDetailedStatus();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_MifareProfile__SWIG_0")]
  public static extern IntPtr new_MifareProfile__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_MifareProfile__SWIG_1")]
  public static extern IntPtr new_MifareProfile__SWIG_1(uint jarg1, uint jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_MifareProfile__SWIG_2")]
  public static extern IntPtr new_MifareProfile__SWIG_2(uint jarg1, uint jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ParameterSet__SWIG_0")]
  public static extern IntPtr new_ParameterSet__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ParameterSet__SWIG_1")]
  public static extern IntPtr new_ParameterSet__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Parameter__SWIG_0")]
  public static extern IntPtr new_Parameter__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Parameter__SWIG_1")]
  public static extern IntPtr new_Parameter__SWIG_1(string jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Parameter__SWIG_2")]
  public static extern IntPtr new_Parameter__SWIG_2(string jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_ProxCardInformation")]
  public static extern IntPtr new_ProxCardInformation();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RecordSet__SWIG_0")]
  public static extern IntPtr new_RecordSet__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RecordSet__SWIG_1")]
  public static extern IntPtr new_RecordSet__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Record__SWIG_0")]
  public static extern IntPtr new_Record__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Record__SWIG_1")]
  public static extern IntPtr new_Record__SWIG_1(string jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Record__SWIG_2")]
  public static extern IntPtr new_Record__SWIG_2(string jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RsaKeyVector__SWIG_0")]
  public static extern IntPtr new_RsaKeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RsaKeyVector__SWIG_1")]
  public static extern IntPtr new_RsaKeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RsaKeyVector__SWIG_2")]
  public static extern IntPtr new_RsaKeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RsaKey__SWIG_0")]
  public static extern IntPtr new_RsaKey__SWIG_0();

  /// <summary>
  /// Three handles in a row. Swapping two of them still compiles, and the native side receives them
  /// in the wrong roles.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_RsaKey__SWIG_1")]
  public static extern IntPtr new_RsaKey__SWIG_1(uint jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, string jarg5, string jarg6, uint jarg7);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SerialCommunicationSettings")]
  public static extern IntPtr new_SerialCommunicationSettings();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SerialConnectionParameters__SWIG_0")]
  public static extern IntPtr new_SerialConnectionParameters__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SerialConnectionParameters__SWIG_1")]
  public static extern IntPtr new_SerialConnectionParameters__SWIG_1(string jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SerialConnectionParameters__SWIG_2")]
  public static extern IntPtr new_SerialConnectionParameters__SWIG_2(string jarg1, int jarg2, int jarg3, int jarg4, uint jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SslConnectionParameters__SWIG_0")]
  public static extern IntPtr new_SslConnectionParameters__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_SslConnectionParameters__SWIG_1")]
  public static extern IntPtr new_SslConnectionParameters__SWIG_1(string jarg1, ushort jarg2, string jarg3, string jarg4, string jarg5);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_StatusSet")]
  public static extern IntPtr new_StatusSet();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Status__SWIG_0")]
  public static extern IntPtr new_Status__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Status__SWIG_1")]
  public static extern IntPtr new_Status__SWIG_1(string jarg1, int jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Status__SWIG_2")]
  public static extern IntPtr new_Status__SWIG_2(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_StringVector__SWIG_0")]
  public static extern IntPtr new_StringVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_StringVector__SWIG_1")]
  public static extern IntPtr new_StringVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_StringVector__SWIG_2")]
  public static extern IntPtr new_StringVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TcpConnectionParameters__SWIG_0")]
  public static extern IntPtr new_TcpConnectionParameters__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TcpConnectionParameters__SWIG_1")]
  public static extern IntPtr new_TcpConnectionParameters__SWIG_1(string jarg1, ushort jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_Terminal")]
  public static extern IntPtr new_Terminal();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TerminalPeripheralVector__SWIG_0")]
  public static extern IntPtr new_TerminalPeripheralVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TerminalPeripheralVector__SWIG_1")]
  public static extern IntPtr new_TerminalPeripheralVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TerminalPeripheralVector__SWIG_2")]
  public static extern IntPtr new_TerminalPeripheralVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TimeRangeVector__SWIG_0")]
  public static extern IntPtr new_TimeRangeVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TimeRangeVector__SWIG_1")]
  public static extern IntPtr new_TimeRangeVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TimeRangeVector__SWIG_2")]
  public static extern IntPtr new_TimeRangeVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TimeRange__SWIG_0")]
  public static extern IntPtr new_TimeRange__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_TimeRange__SWIG_1")]
  public static extern IntPtr new_TimeRange__SWIG_1(string jarg1, string jarg2);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UnknownCardProfile")]
  public static extern IntPtr new_UnknownCardProfile();

  /// <summary>
  /// These back the three public constructors in order: empty, copy of another vector, and the int
  /// capacity constructor.
  /// </summary>
  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UnsignedIntVector__SWIG_0")]
  public static extern IntPtr new_UnsignedIntVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UnsignedIntVector__SWIG_1")]
  public static extern IntPtr new_UnsignedIntVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UnsignedIntVector__SWIG_2")]
  public static extern IntPtr new_UnsignedIntVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UsbScriptKeyVector__SWIG_0")]
  public static extern IntPtr new_UsbScriptKeyVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UsbScriptKeyVector__SWIG_1")]
  public static extern IntPtr new_UsbScriptKeyVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UsbScriptKeyVector__SWIG_2")]
  public static extern IntPtr new_UsbScriptKeyVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UsbScriptKey__SWIG_0")]
  public static extern IntPtr new_UsbScriptKey__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UsbScriptKey__SWIG_1")]
  public static extern IntPtr new_UsbScriptKey__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UserControlCheck")]
  public static extern IntPtr new_UserControlCheck();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_UserControlReference")]
  public static extern IntPtr new_UserControlReference();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VerificationResult")]
  public static extern IntPtr new_VerificationResult();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VideoPhoneParametersVector__SWIG_0")]
  public static extern IntPtr new_VideoPhoneParametersVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VideoPhoneParametersVector__SWIG_1")]
  public static extern IntPtr new_VideoPhoneParametersVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VideoPhoneParametersVector__SWIG_2")]
  public static extern IntPtr new_VideoPhoneParametersVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VideoPhoneParameters__SWIG_0")]
  public static extern IntPtr new_VideoPhoneParameters__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_VideoPhoneParameters__SWIG_1")]
  public static extern IntPtr new_VideoPhoneParameters__SWIG_1(string jarg1, string jarg2, uint jarg3);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WeekSchedule")]
  public static extern IntPtr new_WeekSchedule();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WifiSettingsVector__SWIG_0")]
  public static extern IntPtr new_WifiSettingsVector__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WifiSettingsVector__SWIG_1")]
  public static extern IntPtr new_WifiSettingsVector__SWIG_1(HandleRef jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WifiSettingsVector__SWIG_2")]
  public static extern IntPtr new_WifiSettingsVector__SWIG_2(int jarg1);

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WifiSettings__SWIG_0")]
  public static extern IntPtr new_WifiSettings__SWIG_0();

  [DllImport("maci_dotnet_native", EntryPoint="CSharp_new_WifiSettings__SWIG_1")]
  public static extern IntPtr new_WifiSettings__SWIG_1(string jarg1, string jarg2, uint jarg3, uint jarg4, int jarg5, string jarg6, uint jarg7);

  /// <summary>
  /// The factories below read the object's type on the native side and wrap the pointer in the
  /// matching derived class.
  /// </summary>
  public static FileDetails InstantiateConcreteFileDetailsObject(IntPtr cPtr, bool owner) {
    // A zero pointer gives null rather than a wrapper over nothing.
    if (cPtr == IntPtr.Zero) return null;
    // The type is read through a temporary HandleRef with no wrapper, before ownership passes to
    // the object returned. The enum cast accepts any int, and a value with no case takes the
    // default branch.
    switch ((TerminalClass)FileDetails_GetFileDetailsType(new HandleRef(null, cPtr))) {
      case TerminalClass.MA5G_CLASS: return new Ma5gFileDetails(cPtr, owner);
      // The base wrapper still wraps the pointer with the given ownership. Only the members of the
      // derived class are unavailable.
      default: return new FileDetails(cPtr, owner);
    }
  }

  /// <summary>
  /// This follows the same pattern: a zero pointer gives null, and the native type value picks the
  /// derived wrapper.
  /// </summary>
  public static CardProfile InstantiateConcreteCardProfileObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    switch ((CardProfileType)CardProfile_GetProfileType(new HandleRef(null, cPtr))) {
      case CardProfileType.MIFARE_PROFILE: return new MifareProfile(cPtr, owner);
      case CardProfileType.DESFIRE_PROFILE: return new DesfireProfile(cPtr, owner);
      case CardProfileType.ICLASS_PROFILE: return new IclassProfile(cPtr, owner);
      // The default here is UnknownCardProfile rather than the base class.
      default: return new UnknownCardProfile(cPtr, owner);
    }
  }

  /// <summary>
  /// Card types without a case here are wrapped as plain CardInformation.
  /// </summary>
  public static CardInformation InstantiateConcreteCardInformationObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    switch ((CardType)CardInformation_GetCardType(new HandleRef(null, cPtr))) {
      case CardType.ISO14443_CARD: return new Iso14443CardInformation(cPtr, owner);
      case CardType.PROX_CARD: return new ProxCardInformation(cPtr, owner);
      default: return new CardInformation(cPtr, owner);
    }
  }

  /// <summary>
  /// Each entry kind maps to one derived class. Any other value is wrapped as the base LogEntry.
  /// </summary>
  public static LogEntry InstantiateConcreteLogEntryObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    switch ((EntryType)LogEntry_GetLogEntryType(new HandleRef(null, cPtr))) {
      case EntryType.MA2G_AUTHENTIFY_ENTRY: return new Ma2gAuthenticationLogEntry(cPtr, owner);
      case EntryType.MA2G_IDENTIFY_ENTRY: return new Ma2gIdentificationLogEntry(cPtr, owner);
      case EntryType.MA2G_BIO_EVENTS_ENTRY: return new Ma2gBioEventsLogEntry(cPtr, owner);
      case EntryType.MA5G_ENTRY: return new Ma5gTransactionLogEntry(cPtr, owner);
      default: return new LogEntry(cPtr, owner);
    }
  }

  public static LogInformation InstantiateConcreteLogInformationObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    // This switches on TerminalClass, not on a type enum of its own; the FileDetails and
    // UsersDetailedStatus factories do the same.
    switch ((TerminalClass)LogInformation_GetLogInformationType(new HandleRef(null, cPtr))) {
      case TerminalClass.MA2G_CLASS: return new Ma2gLogInformation(cPtr, owner);
      case TerminalClass.MA5G_CLASS: return new Ma5gLogInformation(cPtr, owner);
      default: return new LogInformation(cPtr, owner);
    }
  }

  /// <summary>
  /// Any terminal class other than MA2G and MA5G falls back to the base UsersDetailedStatus.
  /// </summary>
  public static UsersDetailedStatus InstantiateConcreteUsersDetailedStatusObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    switch ((TerminalClass)UsersDetailedStatus_GetUsersDetailedStatusType(new HandleRef(null, cPtr))) {
      case TerminalClass.MA2G_CLASS: return new Ma2gUsersDetailedStatus(cPtr, owner);
      case TerminalClass.MA5G_CLASS: return new Ma5gUsersDetailedStatus(cPtr, owner);
      default: return new UsersDetailedStatus(cPtr, owner);
    }
  }

  /// <summary>
  /// Only the custom type has a derived wrapper. Every other time zone type is wrapped as the base
  /// class.
  /// </summary>
  public static TimeZoneSettings InstantiateConcreteTimeZoneSettingsObject(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero) return null;
    switch ((TimeZoneType)TimeZoneSettings_GetTimeZoneType(new HandleRef(null, cPtr))) {
      case TimeZoneType.CUSTOM_TIME_ZONE_TYPE: return new CustomTimeZoneSettings(cPtr, owner);
      default: return new TimeZoneSettings(cPtr, owner);
    }
  }
}

}
