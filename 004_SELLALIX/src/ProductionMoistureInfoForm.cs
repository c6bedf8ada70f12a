/*
 * Modal dialog with two modes chosen at construction. In Start, the batch ID and operator are
 * entered and the start moisture is shown. In Stop, those three fields are read-only and only the
 * stop moisture is typed. The properties map straight onto the text boxes, so values set before
 * ShowDialog fill the fields and the same properties return whatever the fields hold afterward.
 * The OK handler checks only the batch fields before setting DialogResult to OK; the moisture text
 * is passed back as entered.
 */
namespace SELLALIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Production moisture record. Start (isStart true) asks the batch ID and operator and shows
    /// the start moisture reading; Stop shows the batch and the stop reading. The reading of the
    /// current mode may be edited before it is confirmed. The caller sets the properties before
    /// ShowDialog and reads them back after OK.
    /// </summary>
    public class ProductionMoistureInfoForm : Form
    {
        private Label batchIDLabel;
        private Label operatorLabel;
        private Label moistureStartLabel;
        private Label moistureStopLabel;
        private TextBox batchIDTextBox;
        private TextBox operatorTextBox;
        private TextBox moistureStartTextBox;
        private TextBox moistureStopTextBox;
        private Button okButton;
        private Button cancelButton;
        private Container components = null;
        /// <summary>
        /// Set once in the constructor; the OK handler reads it to tell a Stop with no batch apart
        /// from a Start with blank entries.
        /// </summary>
        private bool isStart;

        public ProductionMoistureInfoForm(bool isStart)
        {
            // InitializeComponent must run first, because the mode settings below change the
            // controls it creates.
            this.InitializeComponent();
            this.isStart = isStart;
            if (isStart)
            {
                this.Text = "Production Moisture Start";
                // In Start the stop row is hidden but its text box still exists, so MoistureStop
                // returns whatever the caller set.
                this.moistureStopLabel.Visible = false;
                this.moistureStopTextBox.Visible = false;
            }
            else
            {
                // The batch was named at Start; Stop only confirms the stop reading.
                this.Text = "Production Moisture Stop";
                this.batchIDTextBox.ReadOnly = true;
                this.operatorTextBox.ReadOnly = true;
                this.moistureStartTextBox.ReadOnly = true;
                // Gives the focus to the stop reading when the dialog opens, as it is the only
                // editable text box in this mode.
                this.ActiveControl = this.moistureStopTextBox;
            }
        }

        public string MoistureStart
        {
            get
            {
                return this.moistureStartTextBox.Text;
            }
            set
            {
                this.moistureStartTextBox.Text = value;
            }
        }

        public string MoistureStop
        {
            get
            {
                return this.moistureStopTextBox.Text;
            }
            set
            {
                this.moistureStopTextBox.Text = value;
            }
        }

        public string BatchID
        {
            get
            {
                return this.batchIDTextBox.Text;
            }
            set
            {
                this.batchIDTextBox.Text = value;
            }
        }

        public string Operator
        {
            get
            {
                return this.operatorTextBox.Text;
            }
            set
            {
                this.operatorTextBox.Text = value;
            }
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
            this.batchIDLabel = new System.Windows.Forms.Label();
            this.operatorLabel = new System.Windows.Forms.Label();
            this.moistureStartLabel = new System.Windows.Forms.Label();
            this.moistureStopLabel = new System.Windows.Forms.Label();
            this.batchIDTextBox = new System.Windows.Forms.TextBox();
            this.operatorTextBox = new System.Windows.Forms.TextBox();
            this.moistureStartTextBox = new System.Windows.Forms.TextBox();
            this.moistureStopTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // batchIDLabel
            // 
            this.batchIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchIDLabel.Location = new System.Drawing.Point(12, 16);
            this.batchIDLabel.Name = "batchIDLabel";
            this.batchIDLabel.Size = new System.Drawing.Size(110, 20);
            this.batchIDLabel.TabIndex = 0;
            this.batchIDLabel.Text = "Batch ID:";
            this.batchIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // batchIDTextBox
            // 
            this.batchIDTextBox.Location = new System.Drawing.Point(128, 16);
            this.batchIDTextBox.Name = "batchIDTextBox";
            this.batchIDTextBox.Size = new System.Drawing.Size(160, 20);
            this.batchIDTextBox.TabIndex = 1;
            // 
            // operatorLabel
            // 
            this.operatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operatorLabel.Location = new System.Drawing.Point(12, 44);
            this.operatorLabel.Name = "operatorLabel";
            this.operatorLabel.Size = new System.Drawing.Size(110, 20);
            this.operatorLabel.TabIndex = 2;
            this.operatorLabel.Text = "Operator:";
            this.operatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // operatorTextBox
            // 
            this.operatorTextBox.Location = new System.Drawing.Point(128, 44);
            this.operatorTextBox.Name = "operatorTextBox";
            this.operatorTextBox.Size = new System.Drawing.Size(160, 20);
            this.operatorTextBox.TabIndex = 3;
            // 
            // moistureStartLabel
            // 
            this.moistureStartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moistureStartLabel.Location = new System.Drawing.Point(12, 72);
            this.moistureStartLabel.Name = "moistureStartLabel";
            this.moistureStartLabel.Size = new System.Drawing.Size(110, 20);
            this.moistureStartLabel.TabIndex = 4;
            this.moistureStartLabel.Text = "Moisture Start:";
            this.moistureStartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // moistureStartTextBox
            // 
            this.moistureStartTextBox.Location = new System.Drawing.Point(128, 72);
            this.moistureStartTextBox.Name = "moistureStartTextBox";
            this.moistureStartTextBox.Size = new System.Drawing.Size(80, 20);
            this.moistureStartTextBox.TabIndex = 5;
            // 
            // moistureStopLabel
            // 
            this.moistureStopLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moistureStopLabel.Location = new System.Drawing.Point(12, 100);
            this.moistureStopLabel.Name = "moistureStopLabel";
            this.moistureStopLabel.Size = new System.Drawing.Size(110, 20);
            this.moistureStopLabel.TabIndex = 6;
            this.moistureStopLabel.Text = "Moisture Stop:";
            this.moistureStopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // moistureStopTextBox
            // 
            this.moistureStopTextBox.Location = new System.Drawing.Point(128, 100);
            this.moistureStopTextBox.Name = "moistureStopTextBox";
            this.moistureStopTextBox.Size = new System.Drawing.Size(80, 20);
            this.moistureStopTextBox.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(136, 136);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(73, 24);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(215, 136);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(73, 24);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ProductionMoistureInfoForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(302, 174);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.moistureStopTextBox);
            this.Controls.Add(this.moistureStopLabel);
            this.Controls.Add(this.moistureStartTextBox);
            this.Controls.Add(this.moistureStartLabel);
            this.Controls.Add(this.operatorTextBox);
            this.Controls.Add(this.operatorLabel);
            this.Controls.Add(this.batchIDTextBox);
            this.Controls.Add(this.batchIDLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductionMoistureInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Production Moisture";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The batch ID names the record file (Logs\Batch\Moist_&lt;BatchID&gt;.CSV), so a batch
        /// without ID or operator is refused and the dialog stays open. At Stop both fields are
        /// read-only, so an empty one means no batch was started.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Only in Stop: a blank batch ID or operator gives this one message and moves no
            // focus, since the read-only fields cannot be filled in here.
            if (!this.isStart && ((this.batchIDTextBox.Text.Trim().Length == 0) || (this.operatorTextBox.Text.Trim().Length == 0)))
            {
                MessageBox.Show("No production moisture batch was started.", "Production Moisture", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Reached in Start, or in Stop with both fields filled, where these checks pass; the
            // batch ID is checked before the operator, and trimmed whitespace counts as empty.
            if (this.batchIDTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a Batch ID.", "Production Moisture", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.batchIDTextBox.Focus();
                return;
            }
            if (this.operatorTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter an Operator.", "Production Moisture", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.operatorTextBox.Focus();
                return;
            }
            base.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
