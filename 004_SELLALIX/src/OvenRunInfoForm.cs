/*
 * Modal dialog that collects two free-text values, a batch ID and an operator name, and returns
 * them through read-only properties. The OK click handler keeps the dialog open until both fields
 * hold non-blank text, and only then sets DialogResult to OK, which ends ShowDialog. Enter and
 * Escape reach the OK and Cancel buttons through AcceptButton and CancelButton.
 */
namespace SELLALIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks the batch ID and operator when an oven starts a schedule that keeps a batch log. The
    /// caller reads BatchID and Operator after OK.
    /// </summary>
    public class OvenRunInfoForm : Form
    {
        private Label batchIDLabel;
        private Label operatorLabel;
        private TextBox batchIDTextBox;
        private TextBox operatorTextBox;
        private Button okButton;
        private Button cancelButton;
        private Container components = null;

        public OvenRunInfoForm()
        {
            this.InitializeComponent();
        }

        public string BatchID
        {
            get
            {
                // Returns the text as typed, spaces included; only the OK check trims it.
                return this.batchIDTextBox.Text;
            }
        }

        public string Operator
        {
            get
            {
                return this.operatorTextBox.Text;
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
            this.batchIDTextBox = new System.Windows.Forms.TextBox();
            this.operatorTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // batchIDLabel
            // 
            this.batchIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchIDLabel.Location = new System.Drawing.Point(12, 16);
            this.batchIDLabel.Name = "batchIDLabel";
            this.batchIDLabel.Size = new System.Drawing.Size(80, 20);
            this.batchIDLabel.TabIndex = 0;
            this.batchIDLabel.Text = "Batch ID:";
            this.batchIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // batchIDTextBox
            // 
            this.batchIDTextBox.Location = new System.Drawing.Point(98, 16);
            this.batchIDTextBox.Name = "batchIDTextBox";
            this.batchIDTextBox.Size = new System.Drawing.Size(170, 20);
            this.batchIDTextBox.TabIndex = 1;
            // 
            // operatorLabel
            // 
            this.operatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operatorLabel.Location = new System.Drawing.Point(12, 44);
            this.operatorLabel.Name = "operatorLabel";
            this.operatorLabel.Size = new System.Drawing.Size(80, 20);
            this.operatorLabel.TabIndex = 2;
            this.operatorLabel.Text = "Operator:";
            this.operatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // operatorTextBox
            // 
            this.operatorTextBox.Location = new System.Drawing.Point(98, 44);
            this.operatorTextBox.Name = "operatorTextBox";
            this.operatorTextBox.Size = new System.Drawing.Size(170, 20);
            this.operatorTextBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(116, 80);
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
            this.cancelButton.Location = new System.Drawing.Point(195, 80);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(73, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OvenRunInfoForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(282, 118);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.operatorTextBox);
            this.Controls.Add(this.operatorLabel);
            this.Controls.Add(this.batchIDTextBox);
            this.Controls.Add(this.batchIDLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OvenRunInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oven Run Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The batch ID names the batch log (Logs\Batch\&lt;BatchID&gt;.CSV) and the operator is
        /// written into it, so both are required; the dialog stays open until they are given.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. The batch ID is checked first, so when both
            // fields are blank only its message shows and it gets the focus.
            if (this.batchIDTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a Batch ID.", "Oven Run Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.batchIDTextBox.Focus();
                return;
            }
            if (this.operatorTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter an Operator.", "Oven Run Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.operatorTextBox.Focus();
                return;
            }
            // On a dialog opened with ShowDialog, setting DialogResult closes it.
            base.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
