/*
 * Lets the user move the replay to a chosen record by treating the data file's stream as an array
 * of whole records of K.S5RECORDSIZE bytes. The track bar's value is a zero-based record index,
 * and the label shows it counted from one. Only OK turns that index back into a byte offset on
 * DALLEMEXMainform.DataFileReader's stream.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DALLEMEX
{
    /// <summary>
    /// Shows which record of the open data file the replay has reached and lets the user pick
    /// another. OK moves DALLEMEXMainform.DataFileReader to the start of the chosen record; Cancel
    /// leaves it where it is.
    /// </summary>
    public class FileNavigationForm : Form
    {
        private TrackBar RecordTrackBar;
        private Label RecordLabel;
        private Button OkButton;
        private Button CancelNavigationButton;


        public FileNavigationForm(long Position)
        {
            InitializeComponent();
            // Integer division drops any trailing partial record: a 1000-byte stream with 300-byte
            // records would give 3 records.
            int RecordCount = (int)(DALLEMEXMainform.DataFileReader.BaseStream.Length / K.S5RECORDSIZE);
            // An empty file, or one shorter than a record, still gives Maximum 0, so the bar has
            // one position and the label reads "Record 1 of 1".
            RecordTrackBar.Maximum = Math.Max(RecordCount - 1, 0);
            RecordTrackBar.TickFrequency = Math.Max(RecordCount / 20, 1);
            // TrackBar.Value throws for a value above Maximum, so a position inside a trailing
            // partial record, or past the end, is clamped to the last whole record.
            RecordTrackBar.Value = Math.Min((int)(Position / K.S5RECORDSIZE), RecordTrackBar.Maximum);
            ShowRecordNumber();
        }


        private void ShowRecordNumber()
        {
            RecordLabel.Text = "Record " + (RecordTrackBar.Value + 1).ToString() + " of " + (RecordTrackBar.Maximum + 1).ToString();
        }


        private void RecordTrackBar_ValueChanged(object sender, EventArgs e)
        {
            ShowRecordNumber();
        }


        private void OkButton_Click(object sender, EventArgs e)
        {
            // Casting to long before multiplying keeps the byte offset from overflowing int on
            // large files.
            DALLEMEXMainform.DataFileReader.BaseStream.Position = (long)RecordTrackBar.Value * K.S5RECORDSIZE;
        }


        private void InitializeComponent()
        {
            this.RecordTrackBar = new System.Windows.Forms.TrackBar();
            this.RecordLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelNavigationButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RecordTrackBar)).BeginInit();
            this.SuspendLayout();
            // RecordTrackBar
            this.RecordTrackBar.Location = new System.Drawing.Point(20, 20);
            this.RecordTrackBar.Name = "RecordTrackBar";
            this.RecordTrackBar.Size = new System.Drawing.Size(560, 45);
            this.RecordTrackBar.TabIndex = 0;
            this.RecordTrackBar.ValueChanged += new System.EventHandler(this.RecordTrackBar_ValueChanged);
            // RecordLabel
            this.RecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecordLabel.ForeColor = System.Drawing.Color.White;
            this.RecordLabel.Location = new System.Drawing.Point(20, 75);
            this.RecordLabel.Name = "RecordLabel";
            this.RecordLabel.Size = new System.Drawing.Size(560, 30);
            this.RecordLabel.TabIndex = 1;
            this.RecordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // OkButton
            this.OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(180, 125);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 40);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // CancelNavigationButton
            this.CancelNavigationButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelNavigationButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelNavigationButton.Location = new System.Drawing.Point(320, 125);
            this.CancelNavigationButton.Name = "CancelNavigationButton";
            this.CancelNavigationButton.Size = new System.Drawing.Size(100, 40);
            this.CancelNavigationButton.TabIndex = 3;
            this.CancelNavigationButton.Text = "Cancel";
            // FileNavigationForm
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelNavigationButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 185);
            this.Controls.Add(this.RecordTrackBar);
            this.Controls.Add(this.RecordLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelNavigationButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FileNavigationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FileNavigation";
            ((System.ComponentModel.ISupportInitialize)(this.RecordTrackBar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
