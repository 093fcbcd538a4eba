/*
 * Builds the radio buttons at run time from a key-to-label dictionary and keeps each key in its
 * button's Tag. The CheckedChanged handler copies the key of the button that becomes checked into
 * SelectedOption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DALLEMEX
{
    /// <summary>
    /// Offers one radio button for each option, the current one checked. After OK,
    /// SelectedOption is the key of the checked option.
    /// </summary>
    public class OptionSelectForm : Form
    {
        private FlowLayoutPanel OptionPanel;
        private Button OkButton;
        private Button CancelSelectButton;

        public int SelectedOption { get; private set; }


        public OptionSelectForm(Dictionary<int, string> Options, int CurrentOption)
        {
            InitializeComponent();
            // If no key equals CurrentOption, no button starts checked and SelectedOption keeps
            // CurrentOption until the user picks one.
            SelectedOption = CurrentOption;
            foreach (var Option in Options)
            {
                RadioButton OptionButton = new RadioButton();
                OptionButton.AutoSize = true;
                OptionButton.ForeColor = Color.White;
                OptionButton.Tag = Option.Key;
                OptionButton.Text = Option.Value;
                OptionButton.Checked = (Option.Key == CurrentOption);
                // The handler is attached after Checked is set, so the initial check does not
                // raise it.
                OptionButton.CheckedChanged += new EventHandler(this.OptionButton_CheckedChanged);
                OptionPanel.Controls.Add(OptionButton);
            }
        }


        private void OptionButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton OptionButton = sender as RadioButton;
            // Changing the choice raises CheckedChanged on both the button that loses its check
            // and the one that gains it; only the one that gains it updates the selection.
            if (OptionButton.Checked)
            {
                // SelectedOption changes as soon as the user clicks, even if the dialog is then
                // cancelled, so callers read it only after OK.
                SelectedOption = (int)OptionButton.Tag;
            }
        }


        private void InitializeComponent()
        {
            this.OptionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelSelectButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // OptionPanel
            this.OptionPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.OptionPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptionPanel.Location = new System.Drawing.Point(20, 20);
            this.OptionPanel.Name = "OptionPanel";
            this.OptionPanel.Size = new System.Drawing.Size(360, 330);
            this.OptionPanel.TabIndex = 0;
            // OkButton
            this.OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(80, 370);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 40);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            // CancelSelectButton
            this.CancelSelectButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelSelectButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelSelectButton.Location = new System.Drawing.Point(220, 370);
            this.CancelSelectButton.Name = "CancelSelectButton";
            this.CancelSelectButton.Size = new System.Drawing.Size(100, 40);
            this.CancelSelectButton.TabIndex = 2;
            this.CancelSelectButton.Text = "Cancel";
            // OptionSelectForm
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelSelectButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(400, 430);
            this.Controls.Add(this.OptionPanel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelSelectButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OptionSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OptionSelect";
            this.ResumeLayout(false);
        }
    }
}
