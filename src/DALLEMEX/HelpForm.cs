/*
 * Shows fixed, read-only help text in a scrolling box that stretches with the form through its
 * anchors. An image-only button anchored at the bottom right closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DALLEMEX
{
    /// <summary>
    /// Says what each toolbar button and settings menu item of the main window does.
    /// </summary>
    public class HelpForm : Form
    {
        private TextBox HelpTextBox;
        /// <summary>
        /// Has no caption and shows only the exit_button64 image; its DialogResult OK ends the
        /// dialog when it is shown modally, and as AcceptButton it also answers Enter.
        /// </summary>
        private Button CloseButton;


        public HelpForm()
        {
            InitializeComponent();
            // Each string becomes one line of the multiline box, wrapped at the box's width; the
            // text describes the main window's buttons and menu items, so it has to follow any
            // change to them.
            HelpTextBox.Lines = new string[] {
                "Mode: choose File (replay a recorded .dat file; the body weight is taken from a name such as FFT_70_x.dat) or Live (the monitor on a COM port), the FFT sample size, the body weight, the pressure source (ART or PAC), the tidal volume (END or AV) and RTTO.",
                "Start / Stop: plays or pauses the data file, or starts and stops the monitor's numeric and wave data.",
                "Record FFT: appends each spectrum to a .fft file in the data folder.",
                "Record Data: writes the records to FFT_<weight>_<time>.dat in the data folder; pressing it again closes the file.",
                "Log Event (while recording): notes an event with its time; the events go to a .log file beside the data file.",
                "Regression: fits a line to the G3 points and shows its slope, R2 and intercept (through the origin with RTTO); pressed again, it clears the G3 graph.",
                "Up / Down arrows: scale the pressure, FFT and G3 graphs by 10%.",
                "Fit: fits the G3 graph's horizontal axis to its points.",
                "Close: saves the settings, writes the event log, closes the COM port and exits.",
                "Set Cursor: moves the replay to another record of the data file.",
                "Set Data Folder: chooses the folder where recordings are written.",
                "Set FFT Technique: chooses the window applied before the FFT.",
                "Set G3 Mode: chooses what the G3 graph plots; the graph is cleared.",
                "Save G2 CSV File: writes the current spectrum to a CSV file.",
                "Save G3 CSV File: writes the G3 points with their time, MAP, CVP and ETCO2 to a CSV file in the data folder.",
                "About: the program's name, version and copyright."
            };
        }


        /// <summary>
        /// StartPosition is Manual, so the caller places the form. The text box is not a tab stop,
        /// which leaves keyboard focus on the close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.HelpTextBox = new System.Windows.Forms.TextBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // HelpTextBox
            this.HelpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpTextBox.BackColor = System.Drawing.Color.Black;
            this.HelpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpTextBox.ForeColor = System.Drawing.Color.White;
            this.HelpTextBox.Location = new System.Drawing.Point(20, 20);
            this.HelpTextBox.Multiline = true;
            this.HelpTextBox.Name = "HelpTextBox";
            this.HelpTextBox.ReadOnly = true;
            this.HelpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HelpTextBox.Size = new System.Drawing.Size(760, 480);
            this.HelpTextBox.TabStop = false;
            // CloseButton
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::DALLEMEX.Properties.Resources.exit_button64;
            this.CloseButton.Location = new System.Drawing.Point(716, 516);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(64, 64);
            this.CloseButton.TabIndex = 1;
            // HelpForm
            this.AcceptButton = this.CloseButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.HelpTextBox);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
