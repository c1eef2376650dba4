/*
 * Shows a fixed-size dialog for turning string ID verification on or off and choosing a default or
 * custom string ID, with the custom ID text box visible only while the custom option is chosen.
 * The choice controls are public fields, so code outside the class can read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUATAZA
{
    public class BLESensor1 : System.Windows.Forms.Form
    {
        public BLESensor1()
        {
            this.InitializeComponent();
        }

        public System.Windows.Forms.CheckBox esnVerification;
        private System.Windows.Forms.Label esnVerficationLabel;
        private System.Windows.Forms.Label stringIDLabel;
        /// <summary>
        /// customCheckBox and defaultCheckBox are RadioButtons added to the same form, so checking
        /// one clears the other.
        /// </summary>
        public System.Windows.Forms.RadioButton customCheckBox;
        public System.Windows.Forms.RadioButton defaultCheckBox;
        private System.Windows.Forms.Label useCustomLabel;
        private System.Windows.Forms.Label useDefaultLabel;
        public System.Windows.Forms.TextBox customStringIDTextBox;
        private System.Windows.Forms.Button OKButton;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(BLESensor1));
            this.esnVerficationLabel = new System.Windows.Forms.Label();
            this.stringIDLabel = new System.Windows.Forms.Label();
            this.esnVerification = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.customCheckBox = new System.Windows.Forms.RadioButton();
            this.defaultCheckBox = new System.Windows.Forms.RadioButton();
            this.useDefaultLabel = new System.Windows.Forms.Label();
            this.useCustomLabel = new System.Windows.Forms.Label();
            this.customStringIDTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // esnVerficationLabel
            // 
            this.esnVerficationLabel.AutoSize = true;
            this.esnVerficationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.esnVerficationLabel.Location = new System.Drawing.Point(9, 14);
            this.esnVerficationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.esnVerficationLabel.Name = "esnVerficationLabel";
            this.esnVerficationLabel.Size = new System.Drawing.Size(251, 17);
            this.esnVerficationLabel.TabIndex = 18;
            this.esnVerficationLabel.Text = "Enable StringID Verification with ESN.";
            // 
            // stringIDLabel
            // 
            this.stringIDLabel.AutoSize = true;
            this.stringIDLabel.Font = new System.Drawing.Font("Arial", 11F);
            this.stringIDLabel.Location = new System.Drawing.Point(13, 64);
            this.stringIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stringIDLabel.Name = "stringIDLabel";
            this.stringIDLabel.Size = new System.Drawing.Size(184, 22);
            this.stringIDLabel.TabIndex = 18;
            this.stringIDLabel.Text = "Select String ID type";
            // 
            // esnVerification
            // 
            this.esnVerification.Location = new System.Drawing.Point(287, 12);
            this.esnVerification.Name = "esnVerification";
            this.esnVerification.Size = new System.Drawing.Size(40, 19);
            this.esnVerification.TabIndex = 19;
            this.esnVerification.CheckedChanged += new System.EventHandler(this.esnVerification_CheckedChanged);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.FlatAppearance.BorderSize = 0;
            this.OKButton.Location = new System.Drawing.Point(308, 206);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(112, 29);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // customCheckBox
            // 
            this.customCheckBox.Location = new System.Drawing.Point(181, 103);
            this.customCheckBox.Name = "customCheckBox";
            this.customCheckBox.Size = new System.Drawing.Size(43, 19);
            this.customCheckBox.TabIndex = 2;
            this.customCheckBox.CheckedChanged += new System.EventHandler(this.customCheckBox_CheckedChanged);
            // 
            // defaultCheckBox
            // 
            this.defaultCheckBox.Location = new System.Drawing.Point(431, 103);
            this.defaultCheckBox.Name = "defaultCheckBox";
            this.defaultCheckBox.Size = new System.Drawing.Size(43, 19);
            this.defaultCheckBox.TabIndex = 3;
            this.defaultCheckBox.CheckedChanged += new System.EventHandler(this.defaultCheckBox_CheckedChanged);
            // 
            // useDefaultLabel
            // 
            this.useDefaultLabel.AutoSize = true;
            this.useDefaultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useDefaultLabel.Location = new System.Drawing.Point(264, 105);
            this.useDefaultLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useDefaultLabel.Name = "useDefaultLabel";
            this.useDefaultLabel.Size = new System.Drawing.Size(144, 17);
            this.useDefaultLabel.TabIndex = 18;
            this.useDefaultLabel.Text = "Use Default String ID";
            // 
            // useCustomLabel
            // 
            this.useCustomLabel.AutoSize = true;
            this.useCustomLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useCustomLabel.Location = new System.Drawing.Point(13, 105);
            this.useCustomLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useCustomLabel.Name = "useCustomLabel";
            this.useCustomLabel.Size = new System.Drawing.Size(150, 17);
            this.useCustomLabel.TabIndex = 18;
            this.useCustomLabel.Text = "Use Custom String ID";
            // 
            // customStringIDTextBox
            // 
            this.customStringIDTextBox.Location = new System.Drawing.Point(17, 154);
            this.customStringIDTextBox.Name = "customStringIDTextBox";
            this.customStringIDTextBox.Size = new System.Drawing.Size(184, 22);
            this.customStringIDTextBox.TabIndex = 20;
            this.customStringIDTextBox.Visible = false;
            // 
            // BLESensor1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(486, 260);
            this.Controls.Add(this.useCustomLabel);
            this.Controls.Add(this.useDefaultLabel);
            this.Controls.Add(this.customCheckBox);
            this.Controls.Add(this.defaultCheckBox);
            this.Controls.Add(this.esnVerficationLabel);
            this.Controls.Add(this.stringIDLabel);
            this.Controls.Add(this.esnVerification);
            this.Controls.Add(this.customStringIDTextBox);
            this.Controls.Add(this.OKButton);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BLESensor1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.Load += new System.EventHandler(this.BLESensor1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on both check and uncheck, so choosing the default option also hides the
            // text box again.
            this.customStringIDTextBox.Visible = this.customCheckBox.Checked;
        }

        private void esnVerification_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void defaultCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void BLESensor1_Load(object sender, EventArgs e)
        {

        }
    }
}
