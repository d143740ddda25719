using System.ComponentModel;
using System.Security;
using System.Security.Permissions;

namespace JalbeNia
{
    using System.ComponentModel;
    using System.Configuration.Install;

    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;
        private IContainer components;

        public ProjectInstaller()
        {
            InitializeComponent();

            this.BeforeUninstall += new InstallEventHandler(ProjectInstaller_BeforeUninstall);
            this.AfterInstall += new InstallEventHandler(ProjectInstaller_AfterInstall);
        }

        private void ProjectInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
            try
            {
                using (System.ServiceProcess.ServiceController ctl = new System.ServiceProcess.ServiceController(WelteDor.Tools.String_ServiceName))
                {
                    ctl.Stop();
                    System.TimeSpan timeout = new System.TimeSpan(0, 0, 60);
                    ctl.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch { }
        }

        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            try
            {
                using (System.ServiceProcess.ServiceController ctl = new System.ServiceProcess.ServiceController(WelteDor.Tools.String_ServiceName))
                {
                    ctl.Start();
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "Done by Solnovan Software Control Services (Pty) Ltd";
            this.serviceInstaller1.DisplayName = WelteDor.Tools.String_ServiceName;
            this.serviceInstaller1.ServiceName = WelteDor.Tools.String_ServiceName;
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.serviceProcessInstaller1,
            this.serviceInstaller1});
        }
    }
}
