/*
 * Asks for a schedule name in a modal dialog and hands it back through ScheduleName. The
 * constructor preloads the text box and picks the prompt by firstPrompt. OK trims the entry and
 * rejects an empty one; otherwise it stores the trimmed name and closes with DialogResult.OK.
 * Cancel closes without touching the stored name, so callers should read ScheduleName only after
 * an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// This dialog asks for an oven schedule name, for Save As and for an imported schedule. The
    /// caller checks the name against its list and asks again while the name exists.
    /// </summary>
    public class NewScheduleNameForm : Form
    {
        private IContainer components;
        private Label promptLabel;
        private Label scheduleLabel;
        private TextBox scheduleNameTextBox;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Holds the constructor's name until OK accepts a trimmed, non-empty entry.
        /// </summary>
        private string scheduleName;

        /// <summary>
        /// The name box starts with the given name. firstPrompt is true for the first prompt and
        /// false when the caller asks again because the name is already in use.
        /// </summary>
        public NewScheduleNameForm(string scheduleName, bool firstPrompt)
        {
            this.InitializeComponent();

            this.scheduleName = scheduleName;
            this.scheduleNameTextBox.Text = scheduleName;
            // Selecting the preloaded name lets the user's first keystroke replace it.
            this.scheduleNameTextBox.SelectAll();

            if (firstPrompt)
            {
                this.promptLabel.Text = "Enter a new schedule name.";
            }
            else
            {
                // The message quotes the name passed in, which is the one the caller found in use.
                this.promptLabel.Text = String.Format("Schedule '{0}' already exists.  Please enter another name.", scheduleName);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.promptLabel = new System.Windows.Forms.Label();
            this.scheduleLabel = new System.Windows.Forms.Label();
            this.scheduleNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // promptLabel
            // 
            this.promptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.promptLabel.Location = new System.Drawing.Point(14, 14);
            this.promptLabel.Name = "promptLabel";
            this.promptLabel.Size = new System.Drawing.Size(330, 36);
            this.promptLabel.TabIndex = 0;
            this.promptLabel.Text = "Enter a new schedule name.";
            // 
            // scheduleLabel
            // 
            this.scheduleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleLabel.Location = new System.Drawing.Point(14, 60);
            this.scheduleLabel.Name = "scheduleLabel";
            this.scheduleLabel.Size = new System.Drawing.Size(120, 20);
            this.scheduleLabel.TabIndex = 1;
            this.scheduleLabel.Text = "Schedule Name";
            this.scheduleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scheduleNameTextBox
            // 
            this.scheduleNameTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.scheduleNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleNameTextBox.Location = new System.Drawing.Point(142, 58);
            this.scheduleNameTextBox.MaxLength = 24;
            this.scheduleNameTextBox.Name = "scheduleNameTextBox";
            this.scheduleNameTextBox.Size = new System.Drawing.Size(200, 21);
            this.scheduleNameTextBox.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(178, 100);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 26);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(265, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 26);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // NewScheduleNameForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(358, 140);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.scheduleNameTextBox);
            this.Controls.Add(this.scheduleLabel);
            this.Controls.Add(this.promptLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewScheduleNameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule Name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Implementation

        /// <summary>
        /// After Cancel this still returns the name given to the constructor, not what was typed.
        /// </summary>
        public string ScheduleName
        {
            get
            {
                return this.scheduleName;
            }
        }
        #endregion

        /// <summary>
        /// The name is trimmed; an empty name keeps the dialog open.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Text is at most 24 characters (MaxLength in InitializeComponent); trimming can make
            // it shorter.
            string name = this.scheduleNameTextBox.Text.Trim();

            // Whitespace-only input trims to empty and lands here too.
            if (name == string.Empty)
            {
                MessageBox.Show("Please enter a schedule name.", "ERROR");
                this.scheduleNameTextBox.Focus();
                // Returning without setting DialogResult leaves it at None, so the modal dialog
                // stays open; okButton has no DialogResult of its own, and AcceptButton routes
                // Enter here as well.
                return;
            }

            this.scheduleName = name;
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
