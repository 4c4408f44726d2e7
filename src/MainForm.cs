/*
 * Edits miner settings in a property grid and starts or stops the miner through a ClayManager with
 * two buttons. Start builds the command line from the current settings at each click. A one-second
 * timer writes the manager's status and arguments into a label.
 */
using System;
using System.Windows.Forms;

namespace ClaymoreGui
{
    public class MainForm : Form
    {
        private ClaymoreParams pars = new ClaymoreParams();
        private ClayManager manager = new ClayManager();
        private Label statusLabel = new Label();
        private Timer timer = new Timer();

        public MainForm()
        {
            this.Text = "ClaymoreGui";
            this.Width = 900;

            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            // The grid edits this same object, so any change is used by the next Start.
            grid.SelectedObject = this.pars;

            Button startButton = new Button();
            startButton.Text = "Start";
            startButton.Click += (sender, e) => this.manager.start(this.pars.getCommand());

            Button stopButton = new Button();
            stopButton.Text = "Stop";
            stopButton.Click += (sender, e) => this.manager.stop();

            this.statusLabel.AutoSize = true;

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Bottom;
            bar.AutoSize = true;
            bar.Controls.AddRange(new Control[] { startButton, stopButton, this.statusLabel });

            // Adding the grid before the bar docks the bar at the bottom first, and the filling
            // grid then takes the space that is left.
            this.Controls.Add(grid);
            this.Controls.Add(bar);

            // The miner can exit or be killed on its own: getStatus notices it on the next tick.
            this.timer.Interval = 1000;
            this.timer.Tick += (sender, e) => this.statusLabel.Text = this.manager.getStatus() + " " + this.manager.Arguments;
            this.timer.Start();
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
