/*
 * Keeps one Config in the machine-wide registry as a single binary value and reads it back. Saving
 * writes the Config as XML under a ConfigData root, packs the text with
 * Tools.Seltalor3_CompactDataWebService and stores the bytes. Loading reverses these steps: it
 * unpacks with Tools.Seltalor3_ExtractDataWebService and fills the Config from the XML. A named
 * system mutex keeps processes apart, and a static monitor keeps threads of one process apart.
 * Each public Save method takes both locks, loads the stored Config into a new instance, applies
 * one Config update method, saves and then unlocks.
 */
using System;
using System.Xml;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;

using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;

namespace WelteDor.Config
{
	public class ConfigData
	{
		/// <summary>
		/// Every process that uses this name shares one kernel mutex. The name must not change, or
		/// processes using the old and new names would no longer block each other.
		/// </summary>
		private const string _mutexName = "{5FAF379C-A0F7-46C4-97F6-1F9124EF3E1F}";

		public ConfigData()
		{
		}

		#region OPEN, LOCK and SAVE

		/// <summary>
		/// Returns true at once when this process created the mutex and still holds it. Otherwise
		/// it opens the named mutex with full control. It returns false when no mutex of that name
		/// exists, and also after any other failure, because _mutex then stays null.
		/// </summary>
		private static bool OpenExistingMutex()
		{
			if (_processOwned && _mutex != null)
			{
				return true;
			}

			_mutex = null;

			bool missing = false;
			try
			{
				_mutex = Mutex.OpenExisting(ConfigData._mutexName, MutexRights.FullControl);
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				missing = true;
			}
			catch (Exception)
			{
			}

			if (missing)
			{
				return false;
			}

			return _mutex != null;
		}

		/// <summary>
		/// Creation is tried only after opening fails. When another process creates the mutex
		/// between the two steps, bCreated comes back false and the method opens that mutex
		/// instead.
		/// </summary>
		private static bool InitialiseMutex()
		{
			if (OpenExistingMutex())
			{
				return true;
			}

			// Cleared before creation is tried, so a failed or lost creation is never marked as
			// owned by this process.
			_processOwned = false;

			bool bCreated = false;

			MutexAccessRule rule = null;
			MutexSecurity sec = null;
			try
			{
				// Grants Everyone (the world SID) full control. Processes running under other
				// accounts can then open the mutex with the FullControl rights that
				// OpenExistingMutex requests.
				rule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
					MutexRights.FullControl, AccessControlType.Allow);

				sec = new MutexSecurity();
				sec.AddAccessRule(rule);

				// initiallyOwned is false, so creating the mutex does not acquire it. Acquiring
				// happens only in LockData's WaitOne.
				_mutex = new Mutex(false, ConfigData._mutexName, out bCreated, sec);
			}
			catch (Exception)
			{
			}

			sec = null;
			rule = null;

			// Only the creating process keeps its handle for the rest of its life. UnlockData
			// disposes handles that were only opened.
			if (bCreated && _mutex != null)
			{
				_processOwned = true;
				return true;
			}

			return OpenExistingMutex();
		}

		/// <summary>
		/// Waits up to five times for one second each, about five seconds in all. Every successful
		/// call must be paired with UnlockData on the same thread.
		/// </summary>
		private static bool LockData(out string error)
		{
			// This message is the result for every failure path, including a monitor timeout. Only
			// a successful acquisition clears it.
			error = "Can't save licence data. Unexpected security error.";

			// The in-process lock keeps threads from replacing or disposing the static _mutex
			// while another thread is using it. A successful call keeps it until UnlockData, so
			// another thread of this process waits for it here, up to five seconds.
			if (!Monitor.TryEnter(_lockMutex, 5000))
			{
				return false;
			}

			// While this is false, the finally block gives the monitor back. That covers every
			// failure return and any exception thrown by InitialiseMutex.
			bool bLocked = false;
			try
			{
				if (!InitialiseMutex())
				{
					return false;
				}

				if (_mutex == null)
				{
					return false;
				}

				// Worst case, a caller waits up to 5 s for the monitor and then up to 5 × 1000 ms
				// for the mutex, about 10 s in all. Exceptions other than abandonment are ignored,
				// and the next attempt runs.
				for (int i = 0; i < 5; i++)
				{
					try
					{

						if (_mutex.WaitOne(1000))
						{
							error = string.Empty;
							bLocked = true;
							return true;
						}
					}
					// WaitOne throws this for a mutex left by a process that ended while holding
					// it, after acquiring it.
					catch (AbandonedMutexException)
					{
						error = string.Empty;
						bLocked = true;
						return true;
					}
					catch (Exception)
					{
					}
				}
			}
			finally
			{
				// On success the monitor stays held, so the thread keeps both locks until
				// UnlockData.
				if (!bLocked)
				{
					Monitor.Exit(_lockMutex);
				}
			}

			return false;
		}

		/// <summary>
		/// Releases the mutex, then the in-process lock that LockData kept.
		/// </summary>
		private static void UnlockData()
		{
			// Monitor.Exit in the finally block runs even on the early return. It throws
			// SynchronizationLockException if the current thread does not hold _lockMutex, so call
			// this only after a successful LockData on the same thread.
			try
			{
				if (_mutex == null)
				{
					return;
				}

				try
				{
					// Failures are swallowed, for example when this thread does not own the mutex,
					// so the monitor is still released below.
					_mutex.ReleaseMutex();
				}
				catch (Exception)
				{
				}

				// A handle created by this process stays open. A handle that was only opened is
				// disposed and set to null, so the next LockData opens the mutex again.
				if (_processOwned)
				{
					return;
				}

				try
				{
					_mutex.Dispose();
				}
				catch (Exception)
				{
				}

				try
				{
					_mutex = null;
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				Monitor.Exit(_lockMutex);
			}
		}

		/// <summary>
		/// True only while this process holds a mutex it created itself.
		/// </summary>
		private static bool _processOwned = false;
		/// <summary>
		/// Monitor object that LockData takes and UnlockData releases. It guards the shared static
		/// _mutex.
		/// </summary>
		private static object _lockMutex = new object();
		/// <summary>
		/// Handle shared by all threads and all ConfigData instances of the process. Change it only
		/// while holding _lockMutex.
		/// </summary>
		private static Mutex _mutex = null;

		#endregion

		/// <summary>
		/// Key path under HKLM, one backslash between the parts.
		/// </summary>
		private string _registryKey = @"Software\CALLAREL_VistorScan";
		/// <summary>
		/// Name of the binary registry value that holds the packed XML.
		/// </summary>
		private string _registrySettings = "Settings";

		/// <summary>
		/// Element names of the stored XML. SaveGeneral/SaveDevices and LoadGeneral/LoadDevices use
		/// the same fields. Renaming one breaks reading data that is already stored.
		/// </summary>
		private string _strXmlTagRoot = "ConfigData";

		private string _strXmlTagGeneral = "General";
		private string _strXmlTagGeneral_Activation_ProductKey = "ProductKey";
		private string _strXmlTagGeneral_Activation_ActivationKey = "ActivationKey";

		private string _strXmlTagGeneral_Account_SiteName = "Account_SiteName";
		private string _strXmlTagGeneral_Account_Active = "Account_Active";
		private string _strXmlTagGeneral_Account_DtLicenceServer = "Account_DtLicenceServer";
		private string _strXmlTagGeneral_Account_FeatureID = "Account_FeatureID";
		private string _strXmlTagGeneral_Account_FeatureName = "Account_FeatureName";
		private string _strXmlTagGeneral_Account_DevicesMaximum = "Account_DevicesMaximum";
		private string _strXmlTagGeneral_Account_Licence_Result = "Account_LicenceResult";
		private string _strXmlTagGeneral_Account_Licence_Message = "Account_LicenceMessage";
		private string _strXmlTagGeneral_Account_VS100_Option = "Account_VS100_Option";
		private string _strXmlTagGeneral_Account_VS200_URL = "Account_VS200_URL";
		private string _strXmlTagGeneral_Account_VS200_Manual = "Account_VS200_Manual";

		private string _strXmlTagGeneral_Settings_EnrollmentType = "Settings_EnrollmentType";
		private string _strXmlTagGeneral_Settings_Seltalor3_IP = "Settings_Seltalor3_IP";
		private string _strXmlTagGeneral_Settings_ScanListenerPort = "Settings_ScanListenerPort";
		private string _strXmlTagGeneral_Settings_AreaGroupType = "Settings_AreaGroupType";
		private string _strXmlTagGeneral_Settings_CardRangeReader = "Settings_CardRangeReader";
		private string _strXmlTagGeneral_Settings_VS200_DbPath = "Settings_VS200_DbPath";
		private string _strXmlTagGeneral_Settings_VS200_DbUsername = "Settings_VS200_DbUsername";
		private string _strXmlTagGeneral_Settings_VS200_DbPassword = "Settings_VS200_DbPassword";
		private string _strXmlTagGeneral_Settings_VS200_Notification = "Settings_VS200_Notification";
		private string _strXmlTagGeneral_Settings_VS200_KeyPadExit = "Settings_VS200_KeyPadExit";

		private string _strXmlTagDevices = "Devices";
		private string _strXmlTagDevice = "Device";
		private string _strXmlTagDevice_SerialNumber = "SerialNumber";

		private string _strXmlTagDevice_Enabled = "Enabled";
		private string _strXmlTagDevice_OnlyVS100 = "OnlyVS100";
		private string _strXmlTagDevice_LastActive = "LastActive";

		private string _strXmlTagDevice_Enrolment1 = "Enrolment1";
		private string _strXmlTagDevice_Verify1 = "Verify1";
		/// <summary>
		/// The stored element name is "Reader1", not the field name.
		/// </summary>
		private string _strXmlTagDevice_EnrolmentReader1 = "Reader1";
		private string _strXmlTagDevice_Output1 = "Output1";
		private string _strXmlTagDevice_AccessReader1 = "AccessReader1";
		private string _strXmlTagDevice_AccessReaderType1 = "AccessReaderType1";

		private string _strXmlTagDevice_Enrolment2 = "Enrolment2";
		private string _strXmlTagDevice_Verify2 = "Verify2";
		private string _strXmlTagDevice_EnrolmentReader2 = "Reader2";
		private string _strXmlTagDevice_Output2 = "Output2";
		private string _strXmlTagDevice_AccessReader2 = "AccessReader2";
		private string _strXmlTagDevice_AccessReaderType2 = "AccessReaderType2";

		private string XmlFindTagGeneral
		{
			// XPath "/ConfigData/General".
			get { return string.Format("/{0}/{1}", _strXmlTagRoot, _strXmlTagGeneral); }
		}

		private string XmlFindTagDevices
		{
			// XPath "/ConfigData/Devices/Device". It selects every device element.
			get { return string.Format("/{0}/{1}/{2}", _strXmlTagRoot, _strXmlTagDevices, _strXmlTagDevice); }
		}

		/// <summary>
		/// Pass bLock as false only when the caller already holds LockData, as every Save method
		/// here does. On a lock failure, the lock message is added to errors when errors is not
		/// null, and false is returned without loading.
		/// </summary>
		public bool Load(Config config, List<string> errors, bool bLock)
		{
			string error = string.Empty;

			if (bLock && !LockData(out error))
			{
				if (errors != null)
				{
					errors.Add(error);
				}
				return false;
			}

			bool result;
			try
			{
				result = LoadPrivate(config, errors);
			}
			finally
			{
				// Unlocks only when this call took the lock, so a caller's lock stays held.
				if (bLock)
				{
					UnlockData();
				}
			}

			return result;
		}

		private bool LoadPrivate(Config config, List<string> errors)
		{
			// Cleared first. Every failure path below returns before any field is filled, so after
			// a failure config is left in its cleared state.
			config.Clear();

			byte[] data = null;

			object registryData = null;
			try
			{
				// CreateSubKey opens the key, or creates it, for writing. A missing value
				// therefore comes back as null and fails the byte[] check, while an exception, for
				// example from lacking rights, is reported below.
				RegistryKey key = Registry.LocalMachine.CreateSubKey(_registryKey);
				// Mono keeps a key's values from the first read in a process: reload them so saves
				// made by other processes are seen.
				if (Type.GetType("Mono.Runtime") != null)
				{
					key.Flush();
					// If these non-public Mono members are absent, GetField or GetMethod returns
					// null. The resulting NullReferenceException is caught below as a load
					// failure.
					object handle = typeof(RegistryKey).GetField("handle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(key);
					handle.GetType().GetMethod("Load", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(handle, null);
				}
				registryData = key.GetValue(_registrySettings);
			}
			catch (Exception ex)
			{
				errors?.Add("Can't load settings from registry");
				errors?.Add(ex.Message);
				return false;
			}

			// Only a REG_BINARY value reads back as byte[]. A missing value or a value of another
			// kind counts as incorrect data.
			if (registryData is System.Byte[])
			{
				data = (System.Byte[])registryData;
			}
			else
			{
				errors?.Add("Can't load settings from registry");
				errors?.Add("Incorrect registry data");
				return false;
			}

			string version = string.Empty;

			string data2 = string.Empty;

			// Turns the stored bytes into the XML text parsed below. The version output is not
			// used.
			if (Tools.Seltalor3_ExtractDataWebService(false, data, out version, out data2) != ErrorType.Success)
			{
				errors?.Add("Can't load settings from registry");
				errors?.Add("Incorrect registry data");
				return false;
			}
			
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				xmlDoc.LoadXml(data2);
			}
			catch (Exception ex)
			{
				// Malformed XML returns false without adding anything to errors.
				_ = ex.Message;
				return false;
			}


			// The General section is required. Without it, Devices is never read.
			if (!LoadGeneral(ref xmlDoc, config))
			{
				return false;
			}

			return LoadDevices(ref xmlDoc, config);
		}

		/// <summary>
		/// Fields given a default just before their lookup are reset even when their element is
		/// missing. The others, such as ProductKey, MaximumDevices and ScanListenerPort, keep
		/// whatever config.Clear left. Numeric enum text is checked with Enum.IsDefined. For
		/// example, a FeatureID of "7" stays None, and a LicenceResult of "32" becomes
		/// DidNotContactServerIn14Days.
		/// </summary>
		private bool LoadGeneral(ref XmlDocument xmlDoc, Config config)
		{
			XmlNodeList nodeList = xmlDoc.SelectNodes(XmlFindTagGeneral);
			if (nodeList == null || nodeList.Count < 1)
			{
				return false;
			}

			// Only the first General element is read.
			XmlNode node = nodeList[0];

			XmlNode nodeSystem;

			nodeSystem = node[_strXmlTagGeneral_Activation_ProductKey];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Activation.ProductKey = nodeSystem.InnerText;
			}

			nodeSystem = node[_strXmlTagGeneral_Activation_ActivationKey];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Activation.ActivationKey = nodeSystem.InnerText;
			}

			// ACCOUNT

			config.Account.Active = false;
			nodeSystem = node[_strXmlTagGeneral_Account_Active];
			if (nodeSystem != null)
			{
				config.Account.Active = Tools.ToBool(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Account_DevicesMaximum];
			if (nodeSystem != null)
			{
				config.Feature.VS100.MaximumDevices = Tools.ToInt(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Account_DtLicenceServer];
			if (nodeSystem != null)
			{
				config.Account.DtLicenceServer = Tools.ToDate(nodeSystem.InnerText);
			}

			config.Feature.VS100.FeatureID = FeatureID.None;
			nodeSystem = node[_strXmlTagGeneral_Account_FeatureID];
			if (nodeSystem != null)
			{
				int value = Tools.ToInt(nodeSystem.InnerText);
				if (Enum.IsDefined(typeof(FeatureID), value))
				{
					config.Feature.VS100.FeatureID = (FeatureID)value;
				}
			}

			config.Feature.VS100.FeatureName = string.Empty;
			nodeSystem = node[_strXmlTagGeneral_Account_FeatureName];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Feature.VS100.FeatureName = nodeSystem.InnerText.Trim();
			}

			config.Account.SiteName = string.Empty;
			nodeSystem = node[_strXmlTagGeneral_Account_SiteName];
			if (nodeSystem != null)
			{
				// Unlike most strings, whitespace is accepted here and trims to empty.
				config.Account.SiteName = nodeSystem.InnerText.Trim();
			}

			config.Account.LicenceResult = LicenceResult.Success;
			nodeSystem = node[_strXmlTagGeneral_Account_Licence_Result];
			if (nodeSystem != null)
			{
				int value = Tools.ToInt(nodeSystem.InnerText);
				if (Enum.IsDefined(typeof(LicenceResult), value))
				{
					config.Account.LicenceResult = (LicenceResult)value;
				}
			}

			config.Account.LicenceMessage = string.Empty;
			nodeSystem = node[_strXmlTagGeneral_Account_Licence_Message];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Account.LicenceMessage = nodeSystem.InnerText.Trim();
			}

			config.Feature.VSOption = VSOption.None;
			nodeSystem = node[_strXmlTagGeneral_Account_VS100_Option];
			if (nodeSystem != null)
			{
				VSOption option = VSOption.None;
				// VSOption is stored by name and parsed case-insensitively. Enum.TryParse also
				// accepts numeric text, even a number that is not a defined member.
				if (Enum.TryParse(nodeSystem.InnerText, true, out option))
				{
					config.Feature.VSOption = option;
				}
			}

			config.Feature.VS200.Clear();
			nodeSystem = node[_strXmlTagGeneral_Account_VS200_URL];
			if (nodeSystem != null)
			{
				config.Feature.VS200.URL = nodeSystem.InnerText;
			}

			nodeSystem = node[_strXmlTagGeneral_Account_VS200_Manual];
			if (nodeSystem != null)
			{
				config.Feature.VS200.Manual = Tools.ToBool(nodeSystem.InnerText);
			}

			// SETTINGS -------------------------------------------------

			config.Settings.Clear();

			// Settings were cleared just above, so missing Settings elements keep their cleared
			// values.
			config.Settings.EnrollmentType = EnrollmentType.None;
			nodeSystem = node[_strXmlTagGeneral_Settings_EnrollmentType];
			if (nodeSystem != null)
			{
				int value = Tools.ToInt(nodeSystem.InnerText);
				if (Enum.IsDefined(typeof(EnrollmentType), value))
				{
					config.Settings.EnrollmentType = (EnrollmentType)value;
				}
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_ScanListenerPort];
			if (nodeSystem != null)
			{
				config.Settings.ScanListenerPort = Tools.ToInt(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_Seltalor3_IP];
			if (nodeSystem != null)
			{
				config.Settings.Seltalor3_IP = Tools.ToIP(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_AreaGroupType];
			if (nodeSystem != null)
			{
				config.Settings.AreaGroupType = Tools.ToInt(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_CardRangeReader];
			if (nodeSystem != null)
			{
				config.Settings.CardRangeReader = Tools.ToInt(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_VS200_DbPath];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Settings.VS200_DbPath = nodeSystem.InnerText.Trim();
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_VS200_DbUsername];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Settings.VS200_DbUsername = nodeSystem.InnerText.Trim();
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_VS200_DbPassword];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Settings.VS200_DbPassword = nodeSystem.InnerText.Trim();
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_VS200_Notification];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				// Blank text leaves the cleared value rather than calling Tools.ToBool.
				config.Settings.VS200_Notification = Tools.ToBool(nodeSystem.InnerText);
			}

			nodeSystem = node[_strXmlTagGeneral_Settings_VS200_KeyPadExit];
			if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
			{
				config.Settings.VS200_KeyPadExit = Tools.ToBool(nodeSystem.InnerText);
			}

			return true;
		}

		/// <summary>
		/// Having no Device elements is valid: the method returns true with no devices added.
		/// Elements with a blank SerialNumber are skipped.
		/// </summary>
		private bool LoadDevices(ref XmlDocument xmlDoc, Config config)
		{
			XmlNodeList nodeList = xmlDoc.SelectNodes(XmlFindTagDevices);
			if (nodeList == null || nodeList.Count < 1)
			{
				return true;
			}

			foreach (XmlNode node in nodeList)
			{
				XmlNode nodeSystem;

				nodeSystem = node[_strXmlTagDevice_SerialNumber];
				if (nodeSystem != null && !string.IsNullOrWhiteSpace(nodeSystem.InnerText))
				{
					// Devices are keyed by trimmed, lower-case serial, so "AB12 " and "ab12" end
					// up as one entry. A later element overwrites the fields it contains, and
					// SerialNumber keeps the first element's trimmed spelling.
					string key = nodeSystem.InnerText.Trim().ToLower();

					Device device = null;

					bool addNewDevice = false;
					if (!config.Feature.VS100.Devices.ContainsKey(key))
					{
						addNewDevice = true;
						device = new Device();
					}
					else
					{
						device = config.Feature.VS100.Devices[key];
					}

					if (addNewDevice)
					{
						device.SerialNumber = nodeSystem.InnerText.Trim();
						config.Feature.VS100.Devices.Add(key, device);
					}

					nodeSystem = node[_strXmlTagDevice_Enrolment1];
					if (nodeSystem != null)
					{
						device.Lane1.Enrolment = Tools.ToBool(nodeSystem.InnerText);
					}
					nodeSystem = node[_strXmlTagDevice_Verify1];
					if (nodeSystem != null)
					{
						device.Lane1.Verify = Tools.ToBool(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_EnrolmentReader1];
					if (nodeSystem != null)
					{
						device.Lane1.EnrolmentReader = Tools.ToInt(nodeSystem.InnerText);
					}
					nodeSystem = node[_strXmlTagDevice_Output1];
					if (nodeSystem != null)
					{
						device.Lane1.Output = Tools.ToInt(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_AccessReader1];
					if (nodeSystem != null)
					{
						device.Lane1.AccessReader = Tools.ToInt(nodeSystem.InnerText);
					}

					// Starts at 0, so a missing element or an undefined value sets None, even on a
					// merged duplicate. For example, "2" gives Exit and "5" gives None.
					int readertype = 0;
					nodeSystem = node[_strXmlTagDevice_AccessReaderType1];
					if (nodeSystem != null)
					{
						readertype = Tools.ToInt(nodeSystem.InnerText);
					}

					if (Enum.IsDefined(typeof(ReaderType), readertype))
					{
						device.Lane1.AccessReaderType = (ReaderType)readertype;
					}
					else
					{
						device.Lane1.AccessReaderType = ReaderType.None;
					}


					nodeSystem = node[_strXmlTagDevice_Enrolment2];
					if (nodeSystem != null)
					{
						device.Lane2.Enrolment = Tools.ToBool(nodeSystem.InnerText);
					}
					nodeSystem = node[_strXmlTagDevice_Verify2];
					if (nodeSystem != null)
					{
						device.Lane2.Verify = Tools.ToBool(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_EnrolmentReader2];
					if (nodeSystem != null)
					{
						device.Lane2.EnrolmentReader = Tools.ToInt(nodeSystem.InnerText);
					}
					nodeSystem = node[_strXmlTagDevice_Output2];
					if (nodeSystem != null)
					{
						device.Lane2.Output = Tools.ToInt(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_AccessReader2];
					if (nodeSystem != null)
					{
						device.Lane2.AccessReader = Tools.ToInt(nodeSystem.InnerText);
					}

					readertype = 0;
					nodeSystem = node[_strXmlTagDevice_AccessReaderType2];
					if (nodeSystem != null)
					{
						readertype = Tools.ToInt(nodeSystem.InnerText);
					}

					if (Enum.IsDefined(typeof(ReaderType), readertype))
					{
						device.Lane2.AccessReaderType = (ReaderType)readertype;
					}
					else
					{
						device.Lane2.AccessReaderType = ReaderType.None;
					}

					// Last Active

					nodeSystem = node[_strXmlTagDevice_Enabled];
					if (nodeSystem != null)
					{
						device.Enabled = Tools.ToBool(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_OnlyVS100];
					if (nodeSystem != null)
					{
						device.OnlyVS100 = Tools.ToBool(nodeSystem.InnerText);
					}

					nodeSystem = node[_strXmlTagDevice_LastActive];
					if (nodeSystem != null)
					{
						device.DtLastActive = Tools.ToDate(nodeSystem.InnerText);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Returns false when locking, loading the stored data or UpdateActivationKey fails. The
		/// errors list is local, so the caller only learns true or false.
		/// </summary>
		public bool SaveActivationKey(Config config)
		{
			Config curConfig = new Config();

			List<string> errors = new List<string>();

			string lockError = string.Empty;

			// LOCK ---------------

			if (!LockData(out lockError))
			{
				return false;
			}

			bool isOK = false;

			// Passes false to Load because the lock is already held. Unlike SaveFromWebService,
			// nothing is saved when no readable stored data exists.
			if (Load(curConfig, errors, false)
				&& curConfig.UpdateActivationKey(config))
			{
				isOK = SavePrivate(curConfig, errors);
			}

			// UNLOCK -------------

			UnlockData();

			curConfig = null;
			errors = null;

			return isOK;
		}

		/// <summary>
		/// On lock failure, error holds LockData's message. When UpdateFromWebService reports
		/// nothing to save, isOK stays true: the call succeeds without writing, and configOut still
		/// receives the current stored state.
		/// </summary>
		public bool SaveFromWebService(Config configIn, Config configOut, out string error)
		{
			error = string.Empty;

			Config curConfig = new Config();

			List<string> errors = new List<string>();

			// LOCK ---------------

			if (!LockData(out error))
			{
				return false;
			}

			bool isOK = true;

			// Missing or unreadable stored data is not fatal here. The update starts from a
			// cleared Config that carries the incoming activation, so this path can write the
			// first stored data.
			if (!Load(curConfig, errors, false))
			{
				curConfig.Clear();
				curConfig.Activation.Set(configIn.Activation);
			}

			if (curConfig.UpdateFromWebService(configIn, out error))
			{
				isOK = SavePrivate(curConfig, errors);
			}

			if (isOK && configOut != null)
			{
				// Filled only on success, and only when the caller passed a Config.
				configOut.Set(curConfig, true);
			}

			// UNLOCK -------------

			UnlockData();

			curConfig = null;
			errors = null;

			if (!isOK && string.IsNullOrWhiteSpace(error))
			{
				error = "Can't save site data. Please contact your systems integrator.";
			}

			return isOK;
		}

		/// <summary>
		/// Requires readable stored data. Once loaded, the result is true even when UpdateFromApp
		/// reports no change and nothing is written.
		/// </summary>
		public bool SaveDevicesFromApp(Config config, out string error)
		{
			error = string.Empty;

			Config curConfig = new Config();

			List<string> errors = new List<string>();

			// LOCK ---------------

			if (!LockData(out error))
			{
				return false;
			}

			bool isOK = false;

			if (Load(curConfig, errors, false))
			{
				isOK = true;

				if (curConfig.UpdateFromApp(config))
				{
					isOK = SavePrivate(curConfig, errors);
				}
			}

			// UNLOCK -------------

			UnlockData();

			curConfig = null;
			errors = null;

			if (!isOK && string.IsNullOrWhiteSpace(error))
			{
				error = "Can't save site data. Please contact your systems integrator.";
			}

			return isOK;
		}

		/// <summary>
		/// Every failure, including lock timeout, is silent. Nothing is written unless
		/// UpdateDeviceLastActiveDate returns true.
		/// </summary>
		public void SaveDeviceLastActiveDate(string serialNumber)
		{
			Config curConfig = new Config();

			List<string> errors = new List<string>();

			string lockError = string.Empty;

			// LOCK ---------------

			if (!LockData(out lockError))
			{
				return;
			}

			if (Load(curConfig, errors, false) && curConfig.UpdateDeviceLastActiveDate(serialNumber))
			{
				SavePrivate(curConfig, errors);
			}

			// UNLOCK -------------

			UnlockData();

			curConfig = null;
			errors = null;
		}

		/// <summary>
		/// Like SaveDeviceLastActiveDate, failures are silent and nothing is written unless
		/// SetDeviceActive returns true.
		/// </summary>
		public void SaveActivateDevice(string serialNumber, bool bActive)
		{
			Config curConfig = new Config();

			List<string> errors = new List<string>();

			string lockError = string.Empty;

			// LOCK ---------------

			if (!LockData(out lockError))
			{
				return;
			}

			if (Load(curConfig, errors, false) && curConfig.SetDeviceActive(serialNumber, bActive))
			{
				SavePrivate(curConfig, errors);
			}

			// UNLOCK -------------

			UnlockData();

			curConfig = null;
			errors = null;
		}

		/// <summary>
		/// The caller must hold LockData. errors must be non-null here, unlike in LoadPrivate, and
		/// every caller in this class passes a new list.
		/// </summary>
		private bool SavePrivate(Config config, List<string> errors)
		{
			// Setup main

			XmlDocument xmlDoc = new XmlDocument();

			XmlNode node = xmlDoc.CreateElement(_strXmlTagRoot);
			xmlDoc.AppendChild(node);

			// Setup Nodes

			XmlNode nodeGeneral = xmlDoc.CreateElement(_strXmlTagGeneral);
			node.AppendChild(nodeGeneral);

			XmlNode nodeDevices = xmlDoc.CreateElement(_strXmlTagDevices);
			node.AppendChild(nodeDevices);

			// Save nodes

			SaveGeneral(xmlDoc, nodeGeneral, config);
			// LoadGeneral looks up children by name, so element order inside General and Device
			// does not matter when reading.
			SaveDevices(xmlDoc, nodeDevices, config);

			// Encrypt Xml Data

			string xmlData = xmlDoc.DocumentElement.OuterXml;

			// Capacity is the XML character count plus 500. dataLength goes in as the capacity and
			// comes back as the bytes written. For example, 2000 characters give a 2500-byte
			// buffer, and if 1800 bytes are reported, an 1800-byte value is stored.
			byte[] arrayInput = new byte[xmlData.Length + 500];
			int dataLength = arrayInput.Length;

			// A packing failure returns false without adding anything to errors.
			if (Tools.Seltalor3_CompactDataWebService(false, config.Activation.ProductKey, xmlData, arrayInput, ref dataLength) != ErrorType.Success)
			{
				return false;
			}

			// Save to registry

			byte[] arrayRegistry = new Byte[dataLength];

			try
			{
				System.Buffer.BlockCopy(arrayInput, 0, arrayRegistry, 0, dataLength);
				Registry.LocalMachine.CreateSubKey(_registryKey).SetValue(_registrySettings, arrayRegistry);
			}
			catch (Exception ex)
			{
				errors.Add("Can't load settings from registry");
				errors.Add(ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Bools are written with ToString ("True"/"False") for Tools.ToBool to read back. Enums
		/// are written as integers, except VSOption, which is written by name, matching
		/// LoadGeneral's Enum.TryParse.
		/// </summary>
		private void SaveGeneral(XmlDocument xmlDoc, XmlNode nodeGeneral, Config config)
		{
			XmlNode node;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Activation_ProductKey);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Activation.ProductKey;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Activation_ActivationKey);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Activation.ActivationKey;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_Active);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Account.Active.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_DevicesMaximum);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Feature.VS100.MaximumDevices.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_DtLicenceServer);
			nodeGeneral.AppendChild(node);
			node.InnerText = Tools.DateToString(config.Account.DtLicenceServer);

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_FeatureID);
			nodeGeneral.AppendChild(node);
			node.InnerText = ((int)config.Feature.VS100.FeatureID).ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_FeatureName);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Feature.VS100.FeatureName;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_SiteName);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Account.SiteName;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_Licence_Result);
			nodeGeneral.AppendChild(node);
			node.InnerText = ((int)config.Account.LicenceResult).ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_Licence_Message);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Account.LicenceMessage;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_VS100_Option);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Feature.VSOption.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_VS200_URL);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Feature.VS200.URL;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Account_VS200_Manual);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Feature.VS200.Manual.ToString();

			// SETTINGS ------------------------------

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_EnrollmentType);
			nodeGeneral.AppendChild(node);
			node.InnerText = ((int)config.Settings.EnrollmentType).ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_ScanListenerPort);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.ScanListenerPort.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_Seltalor3_IP);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.Seltalor3_IP;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_AreaGroupType);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.AreaGroupType.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_CardRangeReader);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.CardRangeReader.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_VS200_DbPath);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.VS200_DbPath;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_VS200_DbUsername);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.VS200_DbUsername;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_VS200_DbPassword);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.VS200_DbPassword;

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_VS200_Notification);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.VS200_Notification.ToString();

			node = xmlDoc.CreateElement(_strXmlTagGeneral_Settings_VS200_KeyPadExit);
			nodeGeneral.AppendChild(node);
			node.InnerText = config.Settings.VS200_KeyPadExit.ToString();
		}

		/// <summary>
		/// The dictionary key itself is not written. LoadDevices rebuilds it from SerialNumber,
		/// trimmed and lower-cased. Entries with a blank key, a null device or a blank SerialNumber
		/// are left out, so they vanish from the stored data at this save.
		/// </summary>
		private void SaveDevices(XmlDocument xmlDoc, XmlNode nodeDevices, Config config)
		{
			foreach (string key in config.Feature.VS100.Devices.Keys)
			{
				if (!string.IsNullOrWhiteSpace(key) && config.Feature.VS100.Devices[key] != null)
				{
					Device device = config.Feature.VS100.Devices[key];

					if (!string.IsNullOrWhiteSpace(device.SerialNumber))
					{
						XmlNode node = xmlDoc.CreateElement(_strXmlTagDevice);
						nodeDevices.AppendChild(node);

						XmlNode nodeSystem;

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_SerialNumber);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.SerialNumber;


						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Enabled);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Enabled.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_OnlyVS100);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.OnlyVS100.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_LastActive);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = Tools.DateToString(device.DtLastActive);
						
						// Lane 1

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Enrolment1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane1.Enrolment.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Verify1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane1.Verify.ToString();


						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_EnrolmentReader1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane1.EnrolmentReader.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Output1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane1.Output.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_AccessReader1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane1.AccessReader.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_AccessReaderType1);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = ((int)device.Lane1.AccessReaderType).ToString();


						// Lane 2

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Enrolment2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane2.Enrolment.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Verify2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane2.Verify.ToString();


						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_EnrolmentReader2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane2.EnrolmentReader.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_Output2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane2.Output.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_AccessReader2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = device.Lane2.AccessReader.ToString();

						nodeSystem = xmlDoc.CreateElement(_strXmlTagDevice_AccessReaderType2);
						node.AppendChild(nodeSystem);
						nodeSystem.InnerText = ((int)device.Lane2.AccessReaderType).ToString();
					}
				}
			}
		}
	}
}
