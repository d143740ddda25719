/*
 * Wrapper over a native date and time settings object: the public constructor creates and owns a
 * new native instance, while the internal one adopts an existing pointer. Getters and setters
 * forward swigCPtr to maci_dotnet_nativePINVOKE and rethrow any pending native exception
 * afterwards. Enum-valued settings cross the boundary as int and are cast back on return. The
 * date-time itself travels as a string, and the time zone travels as a separate TimeZoneSettings
 * wrapper.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDateTimeSettings))]
    [ComVisibleAttribute(true)]
    [GuidAttribute("78AAE1C1-00C9-4BE7-823E-BAB0A7D88C9F")]
    [ProgIdAttribute("MACI.DateTimeSettings")]
    public class DateTimeSettings : IDateTimeSettings, IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose deletes it.
        /// </summary>
        internal DateTimeSettings(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }        

        /// <summary>
        /// Owning constructor: if native creation leaves an exception pending, it is thrown after
        /// the chained constructor has already stored the pointer.
        /// </summary>
        public DateTimeSettings() : this(maci_dotnet_nativePINVOKE.new_DateTimeSettings(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Deletes the native object at most once: ownership is cleared before
        /// delete_DateTimeSettings, and the handle is zeroed so later calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_DateTimeSettings(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

      /// <summary>
      /// Finalizer path into Dispose; an explicit Dispose suppresses it, so the native object is
      /// not released twice.
      /// </summary>
      ~DateTimeSettings() {
        Dispose();
      }   

        internal static HandleRef getCPtr(DateTimeSettings obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public DateDisplayFormat GetDateDisplayFormat() {
            int ret = maci_dotnet_nativePINVOKE.DateTimeSettings_GetDateDisplayFormat(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            // The int is cast without validation, so a native value outside DateDisplayFormat's
            // named members still comes back as that enum type.
            return (DateDisplayFormat)ret;
        }

        public string GetDateTime() {
            string ret = maci_dotnet_nativePINVOKE.DateTimeSettings_GetDateTime(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public TimeHourDisplayFormat GetHourDisplayFormat() {
            int ret = maci_dotnet_nativePINVOKE.DateTimeSettings_GetHourDisplayFormat(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (TimeHourDisplayFormat)ret;
        }

        public TimeDisplayFormat GetTimeDisplayFormat() {
            int ret = maci_dotnet_nativePINVOKE.DateTimeSettings_GetTimeDisplayFormat(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return (TimeDisplayFormat)ret;
        }

        /// <summary>
        /// The time zone wrapper is requested with ownership false through
        /// InstantiateConcreteTimeZoneSettingsObject, unlike the owning wrappers built by
        /// constructors.
        /// </summary>
        public TimeZoneSettings GetTimeZone() {
            TimeZoneSettings ret = maci_dotnet_nativePINVOKE.InstantiateConcreteTimeZoneSettingsObject(maci_dotnet_nativePINVOKE.DateTimeSettings_GetTimeZone(swigCPtr), false);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Enum values go over as their int value; any int cast to the enum is forwarded unchecked.
        /// </summary>
        public void SetDateDisplayFormat(DateDisplayFormat value) {
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetDateDisplayFormat(swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The string is forwarded as is; any format checking happens on the native side, and a
        /// rejection surfaces as the pending exception.
        /// </summary>
        public void SetDateTime(string value) {
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetDateTime(swigCPtr, value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetHourDisplayFormat(TimeHourDisplayFormat value) {
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetHourDisplayFormat(swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetTimeDisplayFormat(TimeDisplayFormat value) {
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetTimeDisplayFormat(swigCPtr, (int)value);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Passes only the handle of value; a null TimeZoneSettings becomes a zero handle through
        /// getCPtr.
        /// </summary>
        public void SetTimeZone(TimeZoneSettings value) {
            maci_dotnet_nativePINVOKE.DateTimeSettings_SetTimeZone(swigCPtr, TimeZoneSettings.getCPtr(value));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
  }
}
