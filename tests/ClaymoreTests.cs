/*
 * Checks the command line ClaymoreParams builds with and without the dual coin, and that
 * ClayManager keeps exactly one process named EthDcrMiner64 running until stopped.
 */
using System.Diagnostics;
using Xunit;

namespace ClaymoreGui
{
    public class ClaymoreTests
    {
        private ClaymoreParams makeParams(bool dual)
        {
            return new ClaymoreParams
            {
                EthHost = "eth.pool:4444",
                EthWallet = "0xabc",
                EthPw = "x",
                EthWorker = "rig1",
                DualHost = "dcr.pool:3252",
                DualWallet = "dwal",
                DualPw = "dpw",
                DualCoin = "dcr",
                DualInt = 30,
                DualEnabled = dual,
                AddParams = "-tt 75"
            };
        }

        [Fact]
        public void EthOnlyCommandLeavesOutTheDualCoin()
        {
            // Without the dual coin, the expected text uses -mode 1, has no surrounding spaces and
            // ends with the extra parameters.
            Assert.Equal(
                "-epool \"eth.pool:4444\" -ewal \"0xabc\" -epsw \"x\" -eworker \"rig1\" -mode 1 -tt 75",
                this.makeParams(false).getCommand());
        }

        [Fact]
        public void DualCommandAddsTheDualCoin()
        {
            // With the dual coin, the expected text uses -mode 0, puts the extra parameters before
            // the dual options, and begins and ends with a space.
            Assert.Equal(
                " -epool \"eth.pool:4444\" -ewal \"0xabc\" -epsw \"x\" -eworker \"rig1\" -mode 0 -tt 75 -dpool \"dcr.pool:3252\" -dwal \"dwal\" -dpsw \"dpw\" -dcoin \"dcr\" -dcri 30 ",
                this.makeParams(true).getCommand());
        }

        [Fact]
        public void StartsOneMinerAndStopsIt()
        {
            ClayManager manager = new ClayManager();
            manager.start("-epool a");
            // A second start while the miner runs is expected to change nothing: the arguments
            // stay "-epool a" and only one process exists.
            manager.start("-epool b");

            Assert.Equal(ClaymoreStatus.running, manager.getStatus());
            Assert.Equal("-epool a", manager.Arguments);
            Assert.Single(Process.GetProcessesByName("EthDcrMiner64"));

            manager.stop();
            Assert.Equal(ClaymoreStatus.stopped, manager.getStatus());
        }
    }
}
