using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// The DeviceLoader class allows communicating with a specified device
    /// </summary>
    internal class DeviceLoader
    {
        /// <summary>
        /// Create and return the instance of the enrollment device. 
        /// </summary>
        /// <param name="DeviceType"> the type of the device (i.e: RalsalioKit)</param>
        public ISlapAcquisitionDevice CreateDevice(DeviceType DeviceType)
        {
            // Generic type holding the running assembly
            Assembly assemblyHandle = null;
            // If no type in the assembly implements ISlapAcquisitionDevice, this stays null and
            // Activator.CreateInstance throws, which reaches the caller as IED_ERR_INTERNAL. The
            // chosen type needs a public parameterless constructor.
            Type typeSlapThumbDevice = null;
            // Generic interface to the given device( all devices implement it)
            ISlapAcquisitionDevice SlapThumbDevice = null;
            bool interfaceFound = false;

            // NO_DEVICE returns null instead of throwing; BindEnrollmentDevice turns that null into
            // IED_ERR_INVALID_DEVICE_IDENTIFIER.
            if (DeviceType == DeviceType.NO_DEVICE)
            {
                //Didn't have support for the kind of device
                return null;
            }

            try
            {
                // Assembly.Load throws when the driver assembly cannot be found; the general catch
                // below reports that as IED_ERR_INTERNAL with the load error's message.
                switch (DeviceType)
                {
                    case DeviceType.MORPHOKIT:
                        assemblyHandle = Assembly.Load(AssemblyName.ASSEMBLY_MORPHOKIT);
                        break;
                    case DeviceType.DUMMYDEVICE:
                        assemblyHandle = Assembly.Load(AssemblyName.ASSEMBLY_DUMMYDEVICE);
                        break;
                    default:
                        break;
                }

                // Check assembly loaded
                if (assemblyHandle == null)
                {
                    // Reached only for a device type that has no case in the switch above.
                    throw new IEDException("Device is not found", ErrorCodes.IED_ERR_NO_DEVICE);
                }

                // Pull out the types in that assembly
                foreach (Type type in assemblyHandle.GetTypes())
                {
                    // The first type that implements ISlapAcquisitionDevice wins. If several types
                    // do, the order GetTypes returns decides which one is created.
                    foreach (Type deviceInterface in type.GetInterfaces())
                    {
                        if (deviceInterface == typeof(ISlapAcquisitionDevice))
                        {
                            typeSlapThumbDevice = type;
                            interfaceFound = true;
                            break;
                        }
                    }
                    //Exit for
                    if (interfaceFound)
                    {
                        break;
                    }
                }

                // Instantiate the asstSlapEnrollmentDevice
                SlapThumbDevice = (ISlapAcquisitionDevice)Activator.CreateInstance(typeSlapThumbDevice);
            }
            catch (IEDException ex)
            {
                // ReThrow the IEDException.
                throw ex;
            }
            catch (Exception ex)
            {
                // Throw the IED Error exception
                throw new IEDException(ex.Message, ErrorCodes.IED_ERR_INTERNAL);
            }

            // return SlapEnrollmentDevice instance
            return SlapThumbDevice;
        }
        /// <summary>
        /// Gets the list of supported component.
        /// </summary>
        /// <returns>list containing the supported component</returns>
        internal DeviceType[] SearchIEDComponents()
        {
            // Lists device types whose driver assembly loads and holds a type implementing
            // ISlapAcquisitionDevice. Types with no assembly name are skipped. Any type whose load
            // or type scan throws is also skipped, so a missing driver is simply absent from the
            // result.
            string assemblyName = string.Empty;
            List<DeviceType> componentList = new List<DeviceType>();

            // Go round all the device types
            foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
            {
                bool interfaceFound = false;

                // Get the name of the assembly
                assemblyName = AssemblyName.GetAssemblyNameByDeviceType(type);
                if (!string.IsNullOrEmpty(assemblyName))
                {
                    try
                    {
                        // Load the assembly
                        // Pull out the types in that assembly
                        foreach (Type slaptype in Assembly.Load(assemblyName).GetTypes())
                        {
                            foreach (Type deviceInterface in slaptype.GetInterfaces())
                            {
                                // Check the interface is inherited from ISlapAcquisitionDevice
                                if (deviceInterface == typeof(ISlapAcquisitionDevice))
                                {
                                    //set the flag
                                    interfaceFound = true;
                                    // add to the list
                                    componentList.Add(type);
                                    // This break and the one below stop at the first implementing
                                    // type, so each device type is added at most once.
                                    break;
                                }
                            }
                            //Exit for
                            if (interfaceFound)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                        continue;
                    }
                }

            }

            // List containing Device Identifier that match with
            // each device is loaded.
            return componentList.ToArray();
        }
    }
}
