/*
 * Builds the About text once, at construction, from the running assembly's metadata, with a blank
 * line between items; OK's DialogResult closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace DALLEMEX.Forms
{
    /// <summary>
    /// The product's name, version, copyright and description, read from the assembly's
    /// attributes.
    /// </summary>
    public class AboutBox : Form
    {
        private Label AboutLabel;
        private Button OkButton;


        public AboutBox()
        {
            InitializeComponent();
            Assembly Program = Assembly.GetExecutingAssembly();
            AboutLabel.Text = string.Join(Environment.NewLine + Environment.NewLine, new string[] {
                Program.GetCustomAttribute<AssemblyProductAttribute>().Product,
                "Version " + Program.GetName().Version.ToString(),
                Program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright,
                Program.GetCustomAttribute<AssemblyDescriptionAttribute>().Description });
        }


        private void InitializeComponent()
        {
            this.AboutLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // AboutLabel
            this.AboutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutLabel.ForeColor = System.Drawing.Color.White;
            this.AboutLabel.Location = new System.Drawing.Point(20, 20);
            this.AboutLabel.Name = "AboutLabel";
            this.AboutLabel.Size = new System.Drawing.Size(460, 260);
            this.AboutLabel.TabIndex = 0;
            // OkButton
            this.OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(200, 300);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 40);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            // AboutBox
            this.AcceptButton = this.OkButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.AboutLabel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About DALLEMEX";
            this.ResumeLayout(false);
        }
    }
}
