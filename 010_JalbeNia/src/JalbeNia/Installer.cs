/*
 * Parses the command-line switches and registers or removes the executable as a Windows service
 * through ManagedInstallerClass, then returns an exit code to the caller. Do first scans every
 * argument to fix the mode and the silent flag. It then runs the install helper on the executing
 * assembly's own path, so the installer classes are taken from this executable. Unless silent, the
 * outcome or the exception message is shown in a message box. The code is 0 on success, -1 when no
 * mode switch was given and -3 when the helper throws.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

namespace JalbeNia
{
    class Installer
    {
        /// <summary>
        /// Whether message boxes are suppressed; set by /silent or /s.
        /// </summary>
        private enum SilentMode
        {
            None,
            Silent
        }

        private enum InstallerMode
        {
            None,
            Install, 
            Uninstall
        }

        /// <summary>
        /// Both flags start at None and Do sets each at most once, so the first matching switch
        /// wins.
        /// </summary>
        private InstallerMode Mode { get; set; }
        private SilentMode Silent { get; set; }

        public Installer()
        {
            Mode = InstallerMode.None;
            Silent = SilentMode.None;
        }

        public int Do(string[] args)
        {
            int iResult;



            foreach (string strArgument in args)
            {
                // Only the first install or uninstall switch counts: for "/u /i" the mode stays
                // Uninstall. Arguments that match no switch are ignored.
                if (Mode == InstallerMode.None)
                {
                    if (strArgument.Equals("/install", StringComparison.OrdinalIgnoreCase) || strArgument.Equals("/i", StringComparison.OrdinalIgnoreCase))
                    {
                        Mode = InstallerMode.Install;
                    }
                    else if (strArgument.Equals("/uninstall", StringComparison.OrdinalIgnoreCase) || strArgument.Equals("/u", StringComparison.OrdinalIgnoreCase))
                    {
                        Mode = InstallerMode.Uninstall;
                    }
                }

                if (Silent == SilentMode.None)
                {
                    if (strArgument.Equals("/silent", StringComparison.OrdinalIgnoreCase) || strArgument.Equals("/s", StringComparison.OrdinalIgnoreCase))
                    {
                        Silent = SilentMode.Silent;
                    }
                }
            }
            
            // No mode switch among the arguments, for example only "/s": return -1 without showing
            // anything.
            if (Mode == InstallerMode.None)
            {
                return -1;
            }



            
            iResult = 0;

            
            try
            {
                switch (Mode)
                {
                    case InstallerMode.Install:
                        // The assembly path is the only argument, so the helper runs an install of
                        // the installers defined in this executable.
                        ManagedInstallerClass.InstallHelper(new string[] { Assembly.GetExecutingAssembly().Location });
                        if (Silent != SilentMode.Silent)
                        {
                            MessageBox.Show("Congratulation! The service is installed.", "Solnovan - Vistor service");
                        }
                        break;

                    case InstallerMode.Uninstall:
                        // The leading "/u" makes the same helper run the uninstall path instead.
                        ManagedInstallerClass.InstallHelper(new string[] { "/u", Assembly.GetExecutingAssembly().Location });
                        if (Silent != SilentMode.Silent)
                        {
                            MessageBox.Show("Congratulation! The service is uninstalled.", "Solnovan - Vistor service");
                        }
                        break;

                    default:
                        iResult = -2;
                        if (Silent != SilentMode.Silent)
                        {
                            MessageBox.Show("Please use the next parameters:" + Environment.NewLine + Environment.NewLine
                                + "/install or /i - install service" + Environment.NewLine
                                + "/uninstall or /u uninstall service" + Environment.NewLine
                                + "/silent or /s silent mode" + Environment.NewLine 
                                + Environment.NewLine + "NOTE: please run this programm as administrator",
                                "Solnovan - Vistor service");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the helper gives -3 and, unless silent, its message is shown.
                iResult = -3;
                if (Silent != SilentMode.Silent)
                {
                    MessageBox.Show(ex.Message, "Solnovan - Vistor service");
                }
            }

            return iResult;
        }
    }
}
