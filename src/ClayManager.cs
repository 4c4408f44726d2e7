/*
 * Starts and stops an external miner executable and keeps a cached running or stopped status for
 * it. start records its arguments, marks the status running and then launches the process.
 * getStatus checks the operating system only while the cached status is running, and switches to
 * stopped once no process with the miner's name exists. stop kills every process with that name,
 * including any this class did not start, and leaves the cached status for the next getStatus to
 * correct.
 */
using System.Diagnostics;

namespace ClaymoreGui
{
    public enum ClaymoreStatus
    {
        stopped,
        running
    }

    public class ClayManager
    {
        private ClaymoreStatus status;
        /// <summary>
        /// This is a relative path, so launching depends on the current working directory.
        /// </summary>
        private string exe = @"claymore\EthDcrMiner64.exe";
        private string startCommand = "";

        public string Arguments
        {
            get
            {
                return startCommand;
            }

        }

        public void start(string pars)
        {
            // A call made while running is ignored, so Arguments keeps the earlier parameters.
            if (this.getStatus() == ClaymoreStatus.running)
            {
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(exe);
            startInfo.Arguments = pars;
            this.startCommand = pars;

            // The status is set before launching. If Process.Start throws, it stays running until
            // getStatus finds no process.
            this.status = ClaymoreStatus.running;

            Process.Start(startInfo);

        }

        public ClaymoreStatus getStatus()
        {
            if (this.status == ClaymoreStatus.running)
            {
                Process[] procs = this.getProcesses();
                if (procs.Length == 0)
                {
                    this.status = ClaymoreStatus.stopped;
                }

                // The handles from the lookup are only needed for the count, so each one is
                // released.
                foreach (Process proc in procs)
                {
                    proc.Dispose();
                }
            }

            return this.status;
        }

        public void stop()
        {
            foreach (Process proc in getProcesses())
            {
                proc.Kill();
                // Kill is asynchronous: wait, so that a start right after stop finds no dying miner.
                proc.WaitForExit();
                proc.Dispose();
            }
           
        }

        private Process[] getProcesses()
        {
            // The lookup uses the name without ".exe", so a miner launched by other means counts
            // too.
            return Process.GetProcessesByName("EthDcrMiner64");
        }
    }
}
