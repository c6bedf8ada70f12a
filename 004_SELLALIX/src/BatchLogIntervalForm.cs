/*
 * Lets the user edit the batch log interval and the number of batch files kept, stored as two
 * lines in BatchSettings.txt in the startup folder. Load copies the file's values into the two
 * spin boxes. OK writes them back in the same order and closes the dialog only when the write
 * succeeds, while Cancel leaves the file unchanged.
 */
namespace SELLALIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Batch → Settings: edits BatchSettings.txt. Line 1 is the batch log interval in
    /// milliseconds, line 2 the number of batch files kept. The status window watches the file
    /// and picks up the new values when OK writes it.
    /// </summary>
    public class BatchLogIntervalForm : Form
    {
        private Label label1;
        private Label label2;
        private NumericUpDown intervalUpDown;
        private NumericUpDown maxFilesUpDown;
        private Button okButton;
        private Button cancelButton;
        private Container components = null;

        public BatchLogIntervalForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.intervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxFilesUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFilesUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Batch Log Interval (ms):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intervalUpDown
            // 
            this.intervalUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.intervalUpDown.Location = new System.Drawing.Point(208, 18);
            this.intervalUpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.intervalUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.intervalUpDown.Name = "intervalUpDown";
            this.intervalUpDown.Size = new System.Drawing.Size(90, 20);
            this.intervalUpDown.TabIndex = 1;
            this.intervalUpDown.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of Batch Files Kept:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maxFilesUpDown
            // 
            this.maxFilesUpDown.Location = new System.Drawing.Point(208, 50);
            this.maxFilesUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxFilesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxFilesUpDown.Name = "maxFilesUpDown";
            this.maxFilesUpDown.Size = new System.Drawing.Size(90, 20);
            this.maxFilesUpDown.TabIndex = 3;
            this.maxFilesUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(146, 90);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(73, 24);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(225, 90);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(73, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BatchLogIntervalForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(312, 128);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.maxFilesUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.intervalUpDown);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchLogIntervalForm";
            this.ShowInTaskbar = false;
            this.Text = "Batch Log Settings";
            this.Load += new System.EventHandler(this.BatchLogIntervalForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFilesUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows the values in BatchSettings.txt. When the file is missing or cannot be read, the
        /// controls keep the defaults 5000 and 50 that the status window also uses.
        /// </summary>
        private void BatchLogIntervalForm_Load(object sender, EventArgs e)
        {
            string path = Application.StartupPath + @"\BatchSettings.txt";
            if (File.Exists(path))
            {
                try
                {
                    using (StreamReader reader = File.OpenText(path))
                    {
                        // An empty or missing line converts to 0, below the minimums of 100 and 1,
                        // so the Value setter throws and the catch reports it; non-numeric text
                        // fails the same way.
                        this.intervalUpDown.Value = Convert.ToInt32(reader.ReadLine());
                        this.maxFilesUpDown.Value = Convert.ToInt32(reader.ReadLine());
                        reader.Close();
                    }
                }
                catch
                {
                    MessageBox.Show("Error attempting to read Batch Log File setting");
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string path = Application.StartupPath + @"\BatchSettings.txt";
            try
            {
                // CreateText replaces the whole file, so both values are always written, interval
                // first, matching the order Load reads.
                using (StreamWriter writer = File.CreateText(path))
                {
                    writer.WriteLine(Convert.ToInt32(this.intervalUpDown.Value).ToString());
                    writer.WriteLine(Convert.ToInt32(this.maxFilesUpDown.Value).ToString());
                    writer.Close();
                }
                // Setting DialogResult closes the modal dialog, so a failed write keeps it open
                // for another try or Cancel.
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error attempting to write Batch Log File setting: " + exception.Message);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written, so BatchSettings.txt keeps its previous values.
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
