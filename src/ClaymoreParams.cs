/*
 * Holds the settings for a main pool and an optional dual pool. getCommand turns them into one
 * miner argument string each time it is called, with no validation.
 */
namespace ClaymoreGui
{
    public class ClaymoreParams
    {

        public string EthWallet { get; set; }
        public string EthHost { get; set; }
        public string EthPw { get; set; }
        public string EthWorker { get; set; }

        public string DualWallet { get; set; }
        public string DualHost { get; set; }
        public string DualPw { get; set; }
        public string DualCoin { get; set; }

        public bool DualEnabled { get; set; }

        public string AddParams { get; set; }

        public int DualInt { get; set; }

        public string getCommand()
        {

            // -mode is 0 with dual mining and 1 without. AddParams is unquoted so it can carry
            // several flags. For example, with DualEnabled false and AddParams "-tt 75", the
            // string ends "-mode 1 -tt 75".
            string ethCommand =
            string.Format(
                "-epool \"{0}\" -ewal \"{1}\" -epsw \"{2}\" -eworker \"{3}\" -mode {4} {5}",
                this.EthHost,
                this.EthWallet,
                this.EthPw,
                this.EthWorker,
                this.DualEnabled ? 0 : 1,
                this.AddParams);


            // This is built on every call but used only when DualEnabled is true. DualInt is
            // written as a bare integer.
            string dualCommand = string.Format(
                "-dpool \"{0}\" -dwal \"{1}\" -dpsw \"{2}\" -dcoin \"{3}\" -dcri {4}",
                this.DualHost,
                this.DualWallet,
                this.DualPw,
                this.DualCoin,
                this.DualInt);

            // Values are quoted, so a null or empty setting still gives its flag an empty value.
            return this.DualEnabled ? string.Format(" {0} {1} ", ethCommand, dualCommand) : ethCommand;
        }

    }
}
