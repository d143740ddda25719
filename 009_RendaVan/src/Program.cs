/*
 * Runs the WinForms application only when the process holds the Administrator role; otherwise it
 * asks Windows to start the same executable elevated and lets this process end. In the elevated
 * path, Global.Config and Global.ConfigData are created and loaded before MainForm is constructed,
 * so the form starts with the settings already loaded.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using WelteDor;
using WelteDor.Config;

namespace RendaVan
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            if (IsRunAsAdmin())
            {
                Global.Config = new Config();
                Global.ConfigData = new ConfigData();
                var savedMessage = new System.Collections.Generic.List<string>();

                Global.ConfigData.Load(Global.Config, savedMessage, true);

                savedMessage = null;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
                return;
            }
            else
            {
                // Main returns after this call, so the unelevated instance never shows a window,
                // whether or not the relaunch succeeds.
                AdminRelauncher();
            }
        }

        // 管理者権限で実行されているかどうかを取得する
        private static bool IsRunAsAdmin()
        {
            try
            {
                // Under UAC, an administrator's unelevated token does not report the Administrator
                // role, so this returns false until the process is elevated.
                var wi = WindowsIdentity.GetCurrent();
                var wp = new WindowsPrincipal(wi);
                return wp.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AdminRelauncher()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = true;
            psi.WorkingDirectory = Environment.CurrentDirectory;
            psi.FileName = Assembly.GetEntryAssembly().CodeBase;
            // The runas verb, which needs UseShellExecute, makes Windows show the elevation
            // prompt.
            psi.Verb = "runas";
            try
            {
                // If the elevation prompt is declined, Process.Start throws and the exception is
                // caught here.
                Process.Start(psi);
                Application.Exit();
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
        }
    }
}
