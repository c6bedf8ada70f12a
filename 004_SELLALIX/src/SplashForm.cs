namespace SELLALIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Start-up window. It runs a message loop on its own thread, so the main thread can go on
    /// with the start-up work while the window keeps painting. It is used only through the static
    /// methods, which may be called from any thread; they do nothing while no splash is shown.
    /// </summary>
    public class SplashForm : Form
    {
        /// <summary>
        /// Number of steps (UpdateProgress with step true) in a start-up with every chamber
        /// present: starting, settings, configuration, two controllers, DMC settings, and for
        /// each of the six ovens one "Connecting" and one "Connected" step.
        /// </summary>
        private const int StepCount = 18;

        private static SplashForm splashForm = null;
        private static Thread splashThread = null;
        /// <summary>
        /// Set by the splash thread once the window handle exists, so that Invoke can be used.
        /// </summary>
        private static ManualResetEvent splashReady = new ManualResetEvent(false);

        private delegate void UpdateProgressDelegate(string text, bool step);

        private Label programNameLabel;
        private Label descriptionLabel;
        private ListBox progressListBox;
        private Label statusLabel;
        private ProgressBar progressBar;
        private Container components = null;

        public SplashForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.programNameLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.progressListBox = new System.Windows.Forms.ListBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // programNameLabel
            // 
            this.programNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programNameLabel.ForeColor = System.Drawing.Color.Navy;
            this.programNameLabel.Location = new System.Drawing.Point(12, 14);
            this.programNameLabel.Name = "programNameLabel";
            this.programNameLabel.Size = new System.Drawing.Size(426, 36);
            this.programNameLabel.TabIndex = 0;
            this.programNameLabel.Text = "Evvolia Syvoto";
            this.programNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(12, 52);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(426, 20);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "AX5000 GloveBox - Starting up";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressListBox
            // 
            this.progressListBox.BackColor = System.Drawing.SystemColors.Info;
            this.progressListBox.Location = new System.Drawing.Point(12, 82);
            this.progressListBox.Name = "progressListBox";
            this.progressListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.progressListBox.Size = new System.Drawing.Size(426, 134);
            this.progressListBox.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 222);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(426, 18);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 244);
            this.progressBar.Maximum = StepCount;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(426, 18);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 4;
            // 
            // SplashForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 274);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressListBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.programNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Starts the splash thread and returns once the window exists, so the first
        /// UpdateProgress call already reaches it. A second call while it is shown does nothing.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (splashThread != null)
            {
                return;
            }
            splashReady.Reset();
            splashThread = new Thread(new ThreadStart(SplashThreadMain));
            splashThread.Name = "Splash Thread";
            splashThread.IsBackground = true;
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.Start();
            splashReady.WaitOne();
        }

        private static void SplashThreadMain()
        {
            SplashForm form = new SplashForm();
            // Reading Handle creates the window on this thread, so Invoke from other threads is
            // marshalled here.
            IntPtr handle = form.Handle;
            splashForm = form;
            splashReady.Set();
            Application.Run(form);
        }

        /// <summary>
        /// Shows a start-up message. step true starts a new step: the text is added to the list
        /// and the progress bar advances. step false only shows the text in the status line, for
        /// details of the current step (a reboot, a retry count) that are replaced by the next.
        /// </summary>
        public static void UpdateProgress(string text, bool step)
        {
            SplashForm form = splashForm;
            if (form == null)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                form.Invoke(new UpdateProgressDelegate(form.ShowProgress), new object[] { text, step });
            }
            else
            {
                form.ShowProgress(text, step);
            }
        }

        /// <summary>
        /// Removes the splash window; its thread ends with the window. The window is disposed
        /// rather than closed: CloseForm is called while the main window is shown with ShowDialog,
        /// and under Mono that disables every open form, including this one, and a disabled form
        /// ignores Close.
        /// </summary>
        public static void CloseForm()
        {
            SplashForm form = splashForm;
            if (form == null)
            {
                return;
            }
            splashForm = null;
            splashThread = null;
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(form.Dispose));
            }
            else
            {
                form.Dispose();
            }
        }

        private void ShowProgress(string text, bool step)
        {
            if (step)
            {
                this.progressListBox.Items.Add(text);
                this.progressListBox.TopIndex = this.progressListBox.Items.Count - 1;
                this.progressBar.PerformStep();
            }
            this.statusLabel.Text = text;
            this.Update();
        }
    }
}
