using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Vim25Api;

namespace vSphereNodeManager
{
    /// <summary>
    /// Waits for server tasks, and holds the program's log (SystemLog), which writes into the
    /// output box of the open window.
    /// </summary>
    public class Utility
    {
        private VimService _service;
        private ServiceContent _sic;

        public Utility(ref VimService service, ref ServiceContent sic)
        {
            _service = service;
            _sic = sic;
        }

        /// <summary>
        /// Polls the task until it ends: "sucess" when it ends well, otherwise the server's error
        /// text.
        /// </summary>
        public string WaitForTask(ManagedObjectReference task)
        {
            Collector taskCollector = new Collector(ref _service, ref _sic, task);
            while (true)
            {
                string state = taskCollector.getProperty("info.state");
                if (state == TaskInfoState.success.ToString())
                    return "sucess";
                if (state == TaskInfoState.error.ToString())
                    return taskCollector.getProperty("info.error.localizedMessage") ?? "error";
                Thread.Sleep(200);
            }
        }

        public static class SystemLog
        {
            // The whole log is kept, so lines printed before a target is set show once it is.
            private static StringBuilder log = new StringBuilder();
            private static TextBox target;

            public static void setTarget(ref TextBox box)
            {
                lock (log)
                {
                    target = box;
                    box.Text = log.ToString();
                }
            }

            public static void printLog(string line)
            {
                Console.WriteLine(line);
                lock (log)
                {
                    log.AppendLine(line);
                    TextBox box = target;
                    if (box == null || box.IsDisposed)
                        return;
                    if (box.InvokeRequired)
                        box.BeginInvoke(new generalFormDel(delegate { box.AppendText(line + Environment.NewLine); }));
                    else
                        box.AppendText(line + Environment.NewLine);
                }
            }
        }
    }
}
