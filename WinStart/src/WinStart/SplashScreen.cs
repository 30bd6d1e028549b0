using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinStart
{
    /// <summary>
    /// Start-up screen: the distributor's splash image with a status text and a progress bar.
    /// It runs on its own thread; the setters only store values, which its timer then shows,
    /// so the loading thread never touches the controls.
    /// </summary>
    public class SplashScreen : Form
    {
        private ProgressBar progressBar;
        private Label lblStatus;
        private Timer timer;
        private System.Threading.Thread thread;
        private volatile int progressRate;
        private volatile int progressPosition;
        private volatile string statusText = "";
        private volatile bool closeRequested;

        public SplashScreen(Image splashImage)
        {
            thread = System.Threading.Thread.CurrentThread;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackgroundImage = splashImage;
            ClientSize = splashImage.Size;

            lblStatus = new Label();
            lblStatus.BackColor = Color.Transparent;
            lblStatus.SetBounds(10, ClientSize.Height - 50, ClientSize.Width - 20, 20);
            progressBar = new ProgressBar();
            progressBar.SetBounds(10, ClientSize.Height - 26, ClientSize.Width - 20, 16);
            Controls.Add(lblStatus);
            Controls.Add(progressBar);

            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Percent of the bar filled per second. A new rate set once the bar is full starts it
        /// again for the next step.
        /// </summary>
        public int ProgressRate
        {
            set
            {
                if (progressPosition >= 100)
                {
                    progressPosition = 0;
                }
                progressRate = value;
            }
        }

        public string StatusText
        {
            set { statusText = value; }
        }

        public int ProgressPosition
        {
            get { return progressPosition; }
        }

        /// <summary>
        /// Closes the splash and returns once its thread has ended, so that the main window never
        /// works beside a second UI thread (Mono's WinForms is not safe with two at once).
        /// </summary>
        public void CloseSplash()
        {
            closeRequested = true;
            thread.Join();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (closeRequested)
            {
                timer.Stop();
                Close();
                return;
            }
            progressPosition = Math.Min(100, progressPosition + progressRate / 10);
            progressBar.Value = progressPosition;
            lblStatus.Text = statusText;
        }
    }
}
