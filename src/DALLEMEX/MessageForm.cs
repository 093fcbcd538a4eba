/*
 * One dialog serves both plain notices and event entry: the constructor's flag shows or hides the
 * text box and Cancel, and the caller reads LogEvent after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DALLEMEX
{
    /// <summary>
    /// Shows one of the program's messages with an OK button, or, for an event, also takes the
    /// event's text, with OK and Cancel.
    /// </summary>
    public class MessageForm : Form
    {
        private Label MessageLabel;
        private TextBox EventTextBox;
        private Button OkButton;
        private Button CancelEntryButton;


        public MessageForm(string Message, bool IsEventEntry)
        {
            InitializeComponent();
            MessageLabel.Text = Message;
            EventTextBox.Visible = IsEventEntry;
            CancelEntryButton.Visible = IsEventEntry;
            if (!IsEventEntry)
            {
                // With Cancel hidden, OK moves from its left-hand slot to the centre: (500 - 100)
                // / 2 = 200.
                OkButton.Left = (ClientSize.Width - OkButton.Width) / 2;
            }
        }


        /// <summary>
        /// The event text that the user typed, empty when there is none.
        /// </summary>
        public string LogEvent
        {
            get { return EventTextBox.Text; }
        }


        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.EventTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelEntryButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // MessageLabel
            this.MessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessageLabel.ForeColor = System.Drawing.Color.White;
            this.MessageLabel.Location = new System.Drawing.Point(20, 20);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(460, 40);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // EventTextBox
            this.EventTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventTextBox.Location = new System.Drawing.Point(20, 70);
            this.EventTextBox.Name = "EventTextBox";
            this.EventTextBox.Size = new System.Drawing.Size(460, 30);
            this.EventTextBox.TabIndex = 1;
            // OkButton
            this.OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(140, 120);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 40);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            // CancelEntryButton
            this.CancelEntryButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelEntryButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelEntryButton.Location = new System.Drawing.Point(260, 120);
            this.CancelEntryButton.Name = "CancelEntryButton";
            this.CancelEntryButton.Size = new System.Drawing.Size(100, 40);
            this.CancelEntryButton.TabIndex = 3;
            this.CancelEntryButton.Text = "Cancel";
            // MessageForm
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelEntryButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(500, 180);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.EventTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelEntryButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
