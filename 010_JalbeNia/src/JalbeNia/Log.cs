/*
 * Appends timestamped lines to a daily log file in a subfolder next to the executable, and
 * swallows every error so that logging never throws to the caller.
 */
using System;
using System.IO;
using System.Reflection;

namespace JalbeNia
{
    public class Log
    {
        private string _strFolder = string.Empty;
        private string _strFileName = string.Empty;

        public Log(string strFolder, string strFileName)
        {
            _strFileName = strFileName;

            _strFolder = Assembly.GetExecutingAssembly().Location;
            _strFolder = Path.GetDirectoryName(_strFolder);
            // For example, with the executable in C:\Svc and folder "Log", files go to C:\Svc\Log.
            _strFolder = _strFolder + "\\" + strFolder;
        }

        public void Write(string strLog)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strLog))
                {
                    return;
                }
                DateTime dt = DateTime.Now;
                // One file per day: file name "MainService" gives MainService_yyyy-MM-dd.log, and
                // each line starts with the local time to the second.
                string strFileName = _strFolder + "\\" + _strFileName + "_" + dt.Year.ToString("0000") + "-" + dt.Month.ToString("00") + "-" + dt.Day.ToString("00") + ".log";
                strLog = dt.ToString("yyyy/MM/dd HH:mm:ss") + " " + strLog;

                // Serialises writers that share this instance. The folder is created on each call,
                // so a deleted folder is recreated.
                lock (this)
                {
                    Directory.CreateDirectory(_strFolder);
                    bool exists = File.Exists(strFileName);


                    StreamWriter streamWriter = new StreamWriter(strFileName, true);
                    streamWriter.WriteLine(strLog);
                    streamWriter.Close();
                }
            }
            catch
            {
            }
        }
    }
}
