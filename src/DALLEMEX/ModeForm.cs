/*
 * A borderless settings dialog that loads the current values from the static DALLEMEXMainform
 * fields into its controls when built, then writes each change back to those fields from click
 * handlers. Port number, sample size and body weight are also held in private working copies,
 * which are stepped, clamped and then copied back. Each button or radio button carries a Tag
 * string that its handler converts to a number: either a step or a choice index. SetControlState
 * shows the port controls in live mode and the file picker otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DALLEMEX
{
    /// <summary>
    /// Every edit is written straight into the static DALLEMEXMainform settings as it happens.
    /// Closing the dialog keeps the changes, and there is no cancel.
    /// </summary>
    public class ModeForm : Form
    {
        /// <summary>
        /// Working copies of the main form's values; the arrow handlers step these and then write
        /// them back.
        /// </summary>
        private int PortNum;
        private int SampleSize;
        private int BodyWeight;
        private System.ComponentModel.IContainer components;
        private Label ComPortLabel;
        private RadioButton ReplayButton;
        private RadioButton LiveButton;
        private OpenFileDialog SelectDataFileDialog;
        private Button CloseButton;
        private Button FileSelectButton;
        private Button PortUpButton;
        private Button PortDownButton;
        private Button SSDownButton;
        private Button SSUpButton;
        private Label SSLabel;
        private Label PortLabel;
        private Label RangeLabel;
        private Label WeightLabel;
        private Button WeightUpButton;
        private Label BodyWeightLabel;
        private Button WeightDownButton;
        private RadioButton ArtButton;
        private RadioButton PacButton;
        private GroupBox ModeGroupBox;
        private GroupBox SourceGroupBox;
        private GroupBox VtGroupBox;
        private RadioButton EndVtButton;
        private RadioButton AvVtButton;
        private GroupBox RTTOGroupBox;
        private CheckBox RTTOCheckBox;


        public ModeForm()
        {
            // Must run first, because every control used below is created there; the designer's
            // default Checked states are then overwritten.
            InitializeComponent();
            PortNum = DALLEMEXMainform.ComPortNumber;
            BodyWeight = DALLEMEXMainform.BodyWeight;
            BodyWeightLabel.Text = DALLEMEXMainform.BodyWeight.ToString();
            SampleSize = DALLEMEXMainform.FFT_SAMPLE_SIZE;
            SelectDataFileDialog.InitialDirectory = DALLEMEXMainform.DataFolder;
            ComPortLabel.Text = "COM" + PortNum.ToString();
            RTTOCheckBox.Checked = DALLEMEXMainform.RTTOMode;
            SSLabel.Text = SampleSize.ToString();
            // DisplayedWaveForm 1 selects ART, and any other value selects PAC; setting Checked in
            // code does not raise Click, so no handler fires here.
            ArtButton.Checked = DALLEMEXMainform.DisplayedWaveForm == 1;
            PacButton.Checked = !ArtButton.Checked;
            EndVtButton.Checked = DALLEMEXMainform.SampleVtType == 1;
            AvVtButton.Checked = !EndVtButton.Checked;
            // When this is false, ReplayButton stays checked from its designer default.
            LiveButton.Checked = DALLEMEXMainform.Mode == OpMode.Live;
            SetControlState(LiveButton.Checked);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeForm));
            this.ComPortLabel = new System.Windows.Forms.Label();
            this.ReplayButton = new System.Windows.Forms.RadioButton();
            this.LiveButton = new System.Windows.Forms.RadioButton();
            this.SelectDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CloseButton = new System.Windows.Forms.Button();
            this.FileSelectButton = new System.Windows.Forms.Button();
            this.PortUpButton = new System.Windows.Forms.Button();
            this.PortDownButton = new System.Windows.Forms.Button();
            this.SSDownButton = new System.Windows.Forms.Button();
            this.SSUpButton = new System.Windows.Forms.Button();
            this.SSLabel = new System.Windows.Forms.Label();
            this.PortLabel = new System.Windows.Forms.Label();
            this.RangeLabel = new System.Windows.Forms.Label();
            this.WeightLabel = new System.Windows.Forms.Label();
            this.WeightUpButton = new System.Windows.Forms.Button();
            this.BodyWeightLabel = new System.Windows.Forms.Label();
            this.WeightDownButton = new System.Windows.Forms.Button();
            this.ArtButton = new System.Windows.Forms.RadioButton();
            this.PacButton = new System.Windows.Forms.RadioButton();
            this.ModeGroupBox = new System.Windows.Forms.GroupBox();
            this.SourceGroupBox = new System.Windows.Forms.GroupBox();
            this.VtGroupBox = new System.Windows.Forms.GroupBox();
            this.EndVtButton = new System.Windows.Forms.RadioButton();
            this.AvVtButton = new System.Windows.Forms.RadioButton();
            this.RTTOGroupBox = new System.Windows.Forms.GroupBox();
            this.RTTOCheckBox = new System.Windows.Forms.CheckBox();
            this.ModeGroupBox.SuspendLayout();
            this.SourceGroupBox.SuspendLayout();
            this.VtGroupBox.SuspendLayout();
            this.RTTOGroupBox.SuspendLayout();
            this.SuspendLayout();
            // ComPortLabel
            this.ComPortLabel.BackColor = System.Drawing.Color.Black;
            this.ComPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComPortLabel.ForeColor = System.Drawing.Color.White;
            this.ComPortLabel.Location = new System.Drawing.Point(374, 428);
            this.ComPortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ComPortLabel.Name = "ComPortLabel";
            this.ComPortLabel.Size = new System.Drawing.Size(94, 42);
            this.ComPortLabel.TabIndex = 14;
            this.ComPortLabel.Text = "COM1";
            this.ComPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ComPortLabel.Visible = false;
            // ReplayButton
            this.ReplayButton.AutoSize = true;
            this.ReplayButton.Checked = true;
            this.ReplayButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReplayButton.ForeColor = System.Drawing.Color.White;
            this.ReplayButton.Location = new System.Drawing.Point(31, 35);
            this.ReplayButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ReplayButton.Name = "ReplayButton";
            this.ReplayButton.Size = new System.Drawing.Size(79, 33);
            this.ReplayButton.TabIndex = 17;
            this.ReplayButton.TabStop = true;
            this.ReplayButton.Tag = "0";
            this.ReplayButton.Text = "File";
            this.ReplayButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReplayButton.UseVisualStyleBackColor = true;
            this.ReplayButton.Click += new System.EventHandler(this.ModeRadioButton_Click);
            // LiveButton
            this.LiveButton.AutoSize = true;
            this.LiveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LiveButton.ForeColor = System.Drawing.Color.White;
            this.LiveButton.Location = new System.Drawing.Point(31, 86);
            this.LiveButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LiveButton.Name = "LiveButton";
            this.LiveButton.Size = new System.Drawing.Size(82, 33);
            this.LiveButton.TabIndex = 16;
            this.LiveButton.Tag = "1";
            this.LiveButton.Text = "Live";
            this.LiveButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LiveButton.UseVisualStyleBackColor = true;
            this.LiveButton.Click += new System.EventHandler(this.ModeRadioButton_Click);
            // SelectDataFileDialog
            this.SelectDataFileDialog.DefaultExt = "dat";
            this.SelectDataFileDialog.Filter = "Data files (*.dat)|*.dat";
            // CloseButton
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CloseButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.Image = global::DALLEMEX.Properties.Resources.exit_button64;
            this.CloseButton.Location = new System.Drawing.Point(31, 25);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(64, 64);
            this.CloseButton.TabIndex = 21;
            this.CloseButton.UseVisualStyleBackColor = true;
            // FileSelectButton
            this.FileSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FileSelectButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileSelectButton.FlatAppearance.BorderSize = 0;
            this.FileSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FileSelectButton.Image = global::DALLEMEX.Properties.Resources.file_button64;
            this.FileSelectButton.Location = new System.Drawing.Point(127, 25);
            this.FileSelectButton.Margin = new System.Windows.Forms.Padding(0);
            this.FileSelectButton.Name = "FileSelectButton";
            this.FileSelectButton.Size = new System.Drawing.Size(64, 64);
            this.FileSelectButton.TabIndex = 22;
            this.FileSelectButton.UseVisualStyleBackColor = true;
            this.FileSelectButton.Click += new System.EventHandler(this.FileSelectButton_Click);
            // PortUpButton
            this.PortUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.PortUpButton.FlatAppearance.BorderSize = 0;
            this.PortUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PortUpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortUpButton.Image = ((System.Drawing.Image)(resources.GetObject("PortUpButton.Image")));
            this.PortUpButton.Location = new System.Drawing.Point(389, 348);
            this.PortUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.PortUpButton.Name = "PortUpButton";
            this.PortUpButton.Size = new System.Drawing.Size(64, 64);
            this.PortUpButton.TabIndex = 24;
            this.PortUpButton.Tag = "1";
            this.PortUpButton.UseVisualStyleBackColor = true;
            this.PortUpButton.Visible = false;
            this.PortUpButton.Click += new System.EventHandler(this.PortArrowButton_Click);
            // PortDownButton
            this.PortDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.PortDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PortDownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortDownButton.Image = ((System.Drawing.Image)(resources.GetObject("PortDownButton.Image")));
            this.PortDownButton.Location = new System.Drawing.Point(389, 493);
            this.PortDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.PortDownButton.Name = "PortDownButton";
            this.PortDownButton.Size = new System.Drawing.Size(64, 64);
            this.PortDownButton.TabIndex = 25;
            this.PortDownButton.Tag = "-1";
            this.PortDownButton.UseVisualStyleBackColor = true;
            this.PortDownButton.Visible = false;
            this.PortDownButton.Click += new System.EventHandler(this.PortArrowButton_Click);
            // SSDownButton
            this.SSDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.SSDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SSDownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SSDownButton.Image = ((System.Drawing.Image)(resources.GetObject("SSDownButton.Image")));
            this.SSDownButton.Location = new System.Drawing.Point(58, 493);
            this.SSDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.SSDownButton.Name = "SSDownButton";
            this.SSDownButton.Size = new System.Drawing.Size(64, 64);
            this.SSDownButton.TabIndex = 28;
            this.SSDownButton.Tag = "1";
            this.SSDownButton.UseVisualStyleBackColor = true;
            this.SSDownButton.Click += new System.EventHandler(this.SSArrowButton_Click);
            // SSUpButton
            this.SSUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.SSUpButton.FlatAppearance.BorderSize = 0;
            this.SSUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SSUpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SSUpButton.Image = ((System.Drawing.Image)(resources.GetObject("SSUpButton.Image")));
            this.SSUpButton.Location = new System.Drawing.Point(58, 348);
            this.SSUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.SSUpButton.Name = "SSUpButton";
            this.SSUpButton.Size = new System.Drawing.Size(64, 64);
            this.SSUpButton.TabIndex = 27;
            this.SSUpButton.Tag = "0";
            this.SSUpButton.UseVisualStyleBackColor = true;
            this.SSUpButton.Click += new System.EventHandler(this.SSArrowButton_Click);
            // SSLabel
            this.SSLabel.BackColor = System.Drawing.Color.Black;
            this.SSLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SSLabel.ForeColor = System.Drawing.Color.White;
            this.SSLabel.Location = new System.Drawing.Point(44, 419);
            this.SSLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SSLabel.Name = "SSLabel";
            this.SSLabel.Size = new System.Drawing.Size(93, 60);
            this.SSLabel.TabIndex = 26;
            this.SSLabel.Text = "3000";
            this.SSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // PortLabel
            this.PortLabel.AutoSize = true;
            this.PortLabel.BackColor = System.Drawing.Color.Black;
            this.PortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortLabel.ForeColor = System.Drawing.Color.White;
            this.PortLabel.Location = new System.Drawing.Point(390, 305);
            this.PortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(75, 32);
            this.PortLabel.TabIndex = 29;
            this.PortLabel.Text = "Port:";
            this.PortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PortLabel.Visible = false;
            // RangeLabel
            this.RangeLabel.BackColor = System.Drawing.Color.Black;
            this.RangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RangeLabel.ForeColor = System.Drawing.Color.White;
            this.RangeLabel.Location = new System.Drawing.Point(58, 293);
            this.RangeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RangeLabel.Name = "RangeLabel";
            this.RangeLabel.Size = new System.Drawing.Size(133, 52);
            this.RangeLabel.TabIndex = 30;
            this.RangeLabel.Text = "Range:";
            this.RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // WeightLabel
            this.WeightLabel.AutoSize = true;
            this.WeightLabel.BackColor = System.Drawing.Color.Black;
            this.WeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightLabel.ForeColor = System.Drawing.Color.White;
            this.WeightLabel.Location = new System.Drawing.Point(206, 305);
            this.WeightLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WeightLabel.Name = "WeightLabel";
            this.WeightLabel.Size = new System.Drawing.Size(112, 32);
            this.WeightLabel.TabIndex = 34;
            this.WeightLabel.Text = "Weight:";
            this.WeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // WeightUpButton
            this.WeightUpButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.WeightUpButton.FlatAppearance.BorderSize = 0;
            this.WeightUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WeightUpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightUpButton.Image = ((System.Drawing.Image)(resources.GetObject("WeightUpButton.Image")));
            this.WeightUpButton.Location = new System.Drawing.Point(215, 348);
            this.WeightUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.WeightUpButton.Name = "WeightUpButton";
            this.WeightUpButton.Size = new System.Drawing.Size(64, 64);
            this.WeightUpButton.TabIndex = 32;
            this.WeightUpButton.Tag = "1";
            this.WeightUpButton.UseVisualStyleBackColor = true;
            this.WeightUpButton.Click += new System.EventHandler(this.WeightButton_Click);
            // BodyWeightLabel
            this.BodyWeightLabel.BackColor = System.Drawing.Color.Black;
            this.BodyWeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BodyWeightLabel.ForeColor = System.Drawing.Color.White;
            this.BodyWeightLabel.Location = new System.Drawing.Point(215, 430);
            this.BodyWeightLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BodyWeightLabel.Name = "BodyWeightLabel";
            this.BodyWeightLabel.Size = new System.Drawing.Size(64, 42);
            this.BodyWeightLabel.TabIndex = 31;
            this.BodyWeightLabel.Text = "80";
            this.BodyWeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // WeightDownButton
            this.WeightDownButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.WeightDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WeightDownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightDownButton.Image = ((System.Drawing.Image)(resources.GetObject("WeightDownButton.Image")));
            this.WeightDownButton.Location = new System.Drawing.Point(215, 493);
            this.WeightDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.WeightDownButton.Name = "WeightDownButton";
            this.WeightDownButton.Size = new System.Drawing.Size(64, 64);
            this.WeightDownButton.TabIndex = 33;
            this.WeightDownButton.Tag = "-1";
            this.WeightDownButton.UseVisualStyleBackColor = true;
            this.WeightDownButton.Click += new System.EventHandler(this.WeightButton_Click);
            // ArtButton
            this.ArtButton.AutoSize = true;
            this.ArtButton.Checked = true;
            this.ArtButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArtButton.ForeColor = System.Drawing.Color.White;
            this.ArtButton.Location = new System.Drawing.Point(35, 32);
            this.ArtButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ArtButton.Name = "ArtButton";
            this.ArtButton.Size = new System.Drawing.Size(86, 33);
            this.ArtButton.TabIndex = 36;
            this.ArtButton.TabStop = true;
            this.ArtButton.Tag = "0";
            this.ArtButton.Text = "ART";
            this.ArtButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ArtButton.UseVisualStyleBackColor = true;
            this.ArtButton.Click += new System.EventHandler(this.PressureSourceRadioButton_Click);
            // PacButton
            this.PacButton.AutoSize = true;
            this.PacButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PacButton.ForeColor = System.Drawing.Color.White;
            this.PacButton.Location = new System.Drawing.Point(35, 83);
            this.PacButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PacButton.Name = "PacButton";
            this.PacButton.Size = new System.Drawing.Size(86, 33);
            this.PacButton.TabIndex = 35;
            this.PacButton.Tag = "1";
            this.PacButton.Text = "PAC";
            this.PacButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PacButton.UseVisualStyleBackColor = true;
            this.PacButton.Click += new System.EventHandler(this.PressureSourceRadioButton_Click);
            // ModeGroupBox
            this.ModeGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ModeGroupBox.Controls.Add(this.ReplayButton);
            this.ModeGroupBox.Controls.Add(this.LiveButton);
            this.ModeGroupBox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ModeGroupBox.Location = new System.Drawing.Point(31, 104);
            this.ModeGroupBox.Name = "ModeGroupBox";
            this.ModeGroupBox.Size = new System.Drawing.Size(140, 125);
            this.ModeGroupBox.TabIndex = 37;
            this.ModeGroupBox.TabStop = false;
            this.ModeGroupBox.Text = "Mode";
            // SourceGroupBox
            this.SourceGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SourceGroupBox.Controls.Add(this.ArtButton);
            this.SourceGroupBox.Controls.Add(this.PacButton);
            this.SourceGroupBox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.SourceGroupBox.Location = new System.Drawing.Point(194, 104);
            this.SourceGroupBox.Name = "SourceGroupBox";
            this.SourceGroupBox.Size = new System.Drawing.Size(140, 125);
            this.SourceGroupBox.TabIndex = 38;
            this.SourceGroupBox.TabStop = false;
            this.SourceGroupBox.Text = "Source";
            // VtGroupBox
            this.VtGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VtGroupBox.Controls.Add(this.EndVtButton);
            this.VtGroupBox.Controls.Add(this.AvVtButton);
            this.VtGroupBox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.VtGroupBox.Location = new System.Drawing.Point(357, 104);
            this.VtGroupBox.Name = "VtGroupBox";
            this.VtGroupBox.Size = new System.Drawing.Size(140, 125);
            this.VtGroupBox.TabIndex = 39;
            this.VtGroupBox.TabStop = false;
            this.VtGroupBox.Text = "VT";
            // EndVtButton
            this.EndVtButton.AutoSize = true;
            this.EndVtButton.Checked = true;
            this.EndVtButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndVtButton.ForeColor = System.Drawing.Color.White;
            this.EndVtButton.Location = new System.Drawing.Point(35, 32);
            this.EndVtButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.EndVtButton.Name = "EndVtButton";
            this.EndVtButton.Size = new System.Drawing.Size(89, 33);
            this.EndVtButton.TabIndex = 36;
            this.EndVtButton.TabStop = true;
            this.EndVtButton.Tag = "0";
            this.EndVtButton.Text = "END";
            this.EndVtButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EndVtButton.UseVisualStyleBackColor = true;
            this.EndVtButton.Click += new System.EventHandler(this.EndVtButton_Click);
            // AvVtButton
            this.AvVtButton.AutoSize = true;
            this.AvVtButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AvVtButton.ForeColor = System.Drawing.Color.White;
            this.AvVtButton.Location = new System.Drawing.Point(35, 83);
            this.AvVtButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AvVtButton.Name = "AvVtButton";
            this.AvVtButton.Size = new System.Drawing.Size(68, 33);
            this.AvVtButton.TabIndex = 35;
            this.AvVtButton.Tag = "1";
            this.AvVtButton.Text = "AV";
            this.AvVtButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AvVtButton.UseVisualStyleBackColor = true;
            this.AvVtButton.Click += new System.EventHandler(this.EndVtButton_Click);
            // RTTOGroupBox
            this.RTTOGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RTTOGroupBox.Controls.Add(this.RTTOCheckBox);
            this.RTTOGroupBox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.RTTOGroupBox.Location = new System.Drawing.Point(520, 104);
            this.RTTOGroupBox.Name = "RTTOGroupBox";
            this.RTTOGroupBox.Size = new System.Drawing.Size(140, 125);
            this.RTTOGroupBox.TabIndex = 40;
            this.RTTOGroupBox.TabStop = false;
            this.RTTOGroupBox.Text = "RTTO";
            // RTTOCheckBox
            this.RTTOCheckBox.AutoSize = true;
            this.RTTOCheckBox.Checked = true;
            this.RTTOCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RTTOCheckBox.Location = new System.Drawing.Point(35, 52);
            this.RTTOCheckBox.Name = "RTTOCheckBox";
            this.RTTOCheckBox.Size = new System.Drawing.Size(93, 29);
            this.RTTOCheckBox.TabIndex = 0;
            this.RTTOCheckBox.Text = "RTTO";
            this.RTTOCheckBox.UseVisualStyleBackColor = true;
            this.RTTOCheckBox.Click += new System.EventHandler(this.RTTOCheckBox_Click);
            // ModeForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(702, 592);
            this.Controls.Add(this.RTTOGroupBox);
            this.Controls.Add(this.VtGroupBox);
            this.Controls.Add(this.SourceGroupBox);
            this.Controls.Add(this.ModeGroupBox);
            this.Controls.Add(this.WeightLabel);
            this.Controls.Add(this.WeightUpButton);
            this.Controls.Add(this.BodyWeightLabel);
            this.Controls.Add(this.WeightDownButton);
            this.Controls.Add(this.RangeLabel);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.SSDownButton);
            this.Controls.Add(this.SSUpButton);
            this.Controls.Add(this.SSLabel);
            this.Controls.Add(this.PortUpButton);
            this.Controls.Add(this.FileSelectButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ComPortLabel);
            this.Controls.Add(this.PortDownButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ModeForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PortSelector";
            this.ModeGroupBox.ResumeLayout(false);
            this.ModeGroupBox.PerformLayout();
            this.SourceGroupBox.ResumeLayout(false);
            this.SourceGroupBox.PerformLayout();
            this.VtGroupBox.ResumeLayout(false);
            this.VtGroupBox.PerformLayout();
            this.RTTOGroupBox.ResumeLayout(false);
            this.RTTOGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private void SetControlState(bool IsLiveMode)
        {
            PortLabel.Visible = IsLiveMode;
            ComPortLabel.Visible = IsLiveMode;
            PortUpButton.Visible = IsLiveMode;
            PortDownButton.Visible = IsLiveMode;
            FileSelectButton.Visible = !IsLiveMode;
        }


        private void ModeRadioButton_Click(object sender, EventArgs e)
        {
            // Tag "0" belongs to ReplayButton (file) and "1" to LiveButton; any other tag changes
            // nothing.
            switch (Convert.ToInt32((sender as RadioButton).Tag)) {
            case 0:
                DALLEMEXMainform.Mode = OpMode.File;
                SetControlState(false);
                break;
            case 1:
                DALLEMEXMainform.Mode = OpMode.Live;
                SetControlState(true);
                break;
            }         
        }


        private void FileSelectButton_Click(object sender, EventArgs e)
        {
            // The whole path is split on underscores, so the second piece is taken as a body
            // weight; e.g. "C:\data\run_75_a.dat" gives pieces "C:\data\run", "75", "a.dat" and a
            // weight of 75.
            if ( SelectDataFileDialog.ShowDialog() == DialogResult.OK) {
                DALLEMEXMainform.DataFileName = SelectDataFileDialog.FileName;
                var SplitterChar = new string[] { "_" };
                var NameParts = DALLEMEXMainform.DataFileName.Split(SplitterChar, StringSplitOptions.RemoveEmptyEntries);
                if (NameParts.Length > 1) {
                    int BW = 0;
                    if (int.TryParse(NameParts[1], out BW) == true) {
                        // Parsed values of 200 or more fall back to the current working weight,
                        // while anything below 200, negatives included, is taken.
                        DALLEMEXMainform.BodyWeight = BW < 200 ? BW : BodyWeight;
                        BodyWeight = DALLEMEXMainform.BodyWeight;
                    }
                }
                // Refreshed even when the name held no weight, so the label always matches the
                // main form.
                BodyWeightLabel.Text = DALLEMEXMainform.BodyWeight.ToString();
            }
        }


        private void PortArrowButton_Click(object sender, EventArgs e)
        {
            // Tags are "+1" or "-1"; the port is floored at 0 and has no upper limit.
            PortNum += Convert.ToInt32((sender as Button).Tag);
            PortNum = PortNum < 0 ? 0 : PortNum;
            ComPortLabel.Text = "COM" + PortNum.ToString();
            DALLEMEXMainform.ComPortNumber = PortNum;
        }


        private void SSArrowButton_Click(object sender, EventArgs e)
        {
            // SSUpButton has Tag "0" and adds 500, and SSDownButton has "1" and subtracts 500 with
            // a floor of 2000; e.g. 2300 goes to 1800 and then clamps to 2000. There is no
            // ceiling.
            switch (Convert.ToInt32((sender as Button).Tag)) {
            case 0:
                SampleSize += 500;
                break;
            case 1:
                SampleSize -= 500;
                SampleSize = SampleSize < 2000 ? 2000 : SampleSize;
                break;
            }
            SSLabel.Text = SampleSize.ToString();
            DALLEMEXMainform.FFT_SAMPLE_SIZE = SampleSize;
        }


        private void WeightButton_Click(object sender, EventArgs e)
        {
            // Steps by one per click and floors at 0, the same as the port handler.
            BodyWeight += Convert.ToInt32((sender as Button).Tag);
            BodyWeight = BodyWeight < 0 ? 0 : BodyWeight;
            BodyWeightLabel.Text = BodyWeight.ToString();
            DALLEMEXMainform.BodyWeight = BodyWeight;
        }


        private void PressureSourceRadioButton_Click(object sender, EventArgs e)
        {
            // The mapping is inverted on purpose to match the constructor: ART (Tag "0") stores 1,
            // and PAC stores 0.
            switch (Convert.ToInt32((sender as RadioButton).Tag)){
            case 0:
                DALLEMEXMainform.DisplayedWaveForm = 1;
                break;
            case 1:
                DALLEMEXMainform.DisplayedWaveForm = 0;
                break;
            }
        }


        private void EndVtButton_Click(object sender, EventArgs e)
        {
            // END (Tag "0") stores 1 and AV stores 0, matching how the constructor reads
            // SampleVtType.
            switch (Convert.ToInt32((sender as RadioButton).Tag)) {
            case 0:
                DALLEMEXMainform.SampleVtType = 1;
                break;
            case 1:
                DALLEMEXMainform.SampleVtType = 0;
                break;
            }

        }


        private void RTTOCheckBox_Click(object sender, EventArgs e)
        {
            // Click fires after the check box has toggled, so Checked already holds the new state.
            DALLEMEXMainform.RTTOMode = RTTOCheckBox.Checked;
        }
    }
}
