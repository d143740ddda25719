/*
 * Turns a DeviceType into a live IEnrollmentDevice. It loads the assembly mapped to that type and
 * instantiates the first type in it that implements the interface. It also probes every DeviceType
 * value to report which mapped assemblies can be loaded and expose such a type. Both methods walk
 * the types in the order GetTypes returns them and stop at the first match. CreateDevice turns
 * load or construction failures into exceptions, while SearchIEDComponents swallows them so that
 * unavailable device assemblies simply drop out of its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ralsalio.RalsalioAcquisition;
using AssemblyName = Ralsalio.RalsalioAcquisition.AssemblyName;

namespace AlleTro.RalsalioAcquisition
{
    internal class DeviceLoader
    {
        public DeviceLoader()
        { }

        /// <summary>
        /// Returns null for NONE, and otherwise either a new instance or an exception. Some device
        /// types share one assembly, so SMART and SMART_OPTIC, or KIT_FVP and PKSC_LITE, yield an
        /// instance of the same class.
        /// </summary>
        public IEnrollmentDevice CreateDevice(DeviceType DeviceType)
        {
            Assembly iedAssembly = null;
            Type iedType = null;
            IEnrollmentDevice iedComponent = null;
            bool iedDetected = false;

            if (DeviceType == DeviceType.NONE)
                return null;

            try
            {
                switch (DeviceType)
                {
                    case DeviceType.ACTIVE_MACI:
                        iedAssembly = Assembly.Load(AssemblyName.ASSEMBLY_ACTIVE_MACI);
                        break;
                    case DeviceType.RALSALIO_KIT:
                        iedAssembly = Assembly.Load(AssemblyName.ASSEMBLY_MORPHOKIT);
                        break;
                    case DeviceType.RALSALIO_SMART:
                    case DeviceType.RALSALIO_SMART_OPTIC:
                        iedAssembly = Assembly.Load(AssemblyName.ASSEMBLY_MORPHOSMART);
                        break;
                    case DeviceType.RALSALIO_KIT_FVP:
                    case DeviceType.PKSC_LITE:
                        iedAssembly = Assembly.Load(AssemblyName.ASSEMBLY_MORPHOKIT_FVP);
                        break;
                    case DeviceType.DUMMY_DEVICE:
                        iedAssembly = Assembly.Load(AssemblyName.ASSEMBLY_DUMMYDEVICE);
                        break;
                }

                // A device type with no case in the switch leaves the assembly null; this throw is
                // caught below and rethrown as a DeviceTypeNotFound.
                if (iedAssembly == null)
                    throw new DeviceTypeNotFound();

                foreach (Type myType in iedAssembly.GetTypes())
                {
                    Type[] myInterfaces = myType.GetInterfaces();
                    foreach (var item in myInterfaces)
                    {
                        if (item == typeof(IEnrollmentDevice))
                        {
                            iedType = myType;
                            iedDetected = true;
                            break;
                        }
                    }
                    if (iedDetected)
                        break;
                }
                // If no type in the assembly implements the interface, iedType is still null and
                // this call fails, which the catch also reports as DeviceTypeNotFound.
                iedComponent = (IEnrollmentDevice)Activator.CreateInstance(iedType);
            }
            catch (Exception ex)
            {
                // Activator.CreateInstance wraps an exception thrown by the device constructor in
                // a TargetInvocationException, so the inner exception is inspected. Licence and
                // coder errors reach the caller unwrapped, and any other failure, such as a failed
                // Assembly.Load, becomes DeviceTypeNotFound.
                if (ex.InnerException is LicenseException)
                    throw ex.InnerException;
                else if (ex.InnerException is CoderException)
                    throw ex.InnerException;
                else
                    throw new DeviceTypeNotFound();
            }
            return iedComponent;
        }

        /// <summary>
        /// Returns the device types whose mapped assembly loads and contains an IEnrollmentDevice
        /// implementation, in the order Enum.GetValues yields them. Types whose mapped name is null
        /// or empty are skipped without trying a load. Each value is added at most once, because
        /// its scan stops at the first match.
        /// </summary>
        public DeviceType[] SearchIEDComponents()
        {
            bool Detected = false;
            String assemblyName = string.Empty;

            List<DeviceType> retval = new List<DeviceType>();

            foreach (DeviceType Type in System.Enum.GetValues(typeof(DeviceType)))
            {
                // Reset for each value so that a match from the previous type cannot end this
                // type's scan early without adding it.
                Detected = false;
                assemblyName = AssemblyName.GetAssemblyNameByDeviceType(Type);
                if (!string.IsNullOrEmpty(assemblyName))
                {
                    try
                    {
                        Assembly assembly = Assembly.Load(assemblyName);
                        foreach (Type myType in assembly.GetTypes())
                        {
                            Type[] myInterfaces = myType.GetInterfaces();
                            foreach (var item in myInterfaces)
                            {
                                if (item == typeof(IEnrollmentDevice))
                                {
                                    Detected = true;
                                    retval.Add(Type);
                                    break;
                                }
                            }
                            if (Detected)
                                break;
                        }
                    }
                    catch (System.Exception Ex)
                    { var mess = Ex.Message; }//pas d'erreur à afficher
                }
            }
            return retval.ToArray();
        }
    }
}
