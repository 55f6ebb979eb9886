using System;
using System.Globalization;
using System.IO;
using PCtool.Common;

namespace PCtool.Logfw
{
    /// <summary>
    /// Appends lines to CMConstant.LOG_FILE_NAME in the application folder.
    /// </summary>
    public static class MyLog
    {
        /// <summary>
        /// Writes "time,strLogId,strMessage" as one line. Errors are ignored, so logging never
        /// throws.
        /// </summary>
        public static void write(string strMessage, string strLogId)
        {
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CMConstant.LOG_FILE_NAME);
                string strTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                File.AppendAllText(strPath, strTime + "," + strLogId + "," + strMessage + Environment.NewLine);
            }
            catch
            {
            }
        }
    }

    public static class LogId
    {
        public const string STR_ERROR = "ERROR";
    }

    /// <summary>
    /// Status codes written into log lines.
    /// </summary>
    public static class StatusCode
    {
        public const int LOGGING_STOP_CODE = 0;
        public const int CONFIGURATION_DATA_CANNOT_SAVE_OR_READ = 1;
    }
}
