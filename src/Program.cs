using System;
using System.Threading;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.View;

namespace PCtool
{
    /// <summary>
    /// Entry point: one instance at a time (named by APP_GUID), then the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (Mutex mutex = new Mutex(true, CMConstant.APP_GUID, out bool booCreated))
            {
                if (!booCreated)
                {
                    CMFunction.HandleResult(CMReturnCode.ERR_CANNOT_RUN_MANY_INSTANCE);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new StartApplicationForm());
            }
        }
    }
}
