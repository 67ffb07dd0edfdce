/*
 * Builds a fixed-size dialog centred on its owner, then on Load fills the version, release date
 * and web site labels by putting a caption in front of each GlobalStrings value. Its single Close
 * button is both the accept and the cancel button, so Enter and Escape close the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sMooVePoD
{
    /// <summary>
    /// Dialog naming the program with its version, release date and web site from GlobalStrings.
    /// </summary>
    public class AboutForm : Form
    {
        private System.ComponentModel.IContainer components;

        private Label nameLabel;
        private Label versionLabel;
        private Label releaseDateLabel;
        private Label webSiteLabel;
        private Button closeBt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.releaseDateLabel = new System.Windows.Forms.Label();
            this.webSiteLabel = new System.Windows.Forms.Label();
            this.closeBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new System.Drawing.Point(12, 9);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "sMooVePoD";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 35);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "Version:";
            // 
            // releaseDateLabel
            // 
            this.releaseDateLabel.AutoSize = true;
            this.releaseDateLabel.Location = new System.Drawing.Point(12, 55);
            this.releaseDateLabel.Name = "releaseDateLabel";
            this.releaseDateLabel.TabIndex = 3;
            this.releaseDateLabel.Text = "Released:";
            // 
            // webSiteLabel
            // 
            this.webSiteLabel.AutoSize = true;
            this.webSiteLabel.Location = new System.Drawing.Point(12, 75);
            this.webSiteLabel.Name = "webSiteLabel";
            this.webSiteLabel.TabIndex = 4;
            this.webSiteLabel.Text = "Web site:";
            // 
            // closeBt
            // 
            this.closeBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBt.Location = new System.Drawing.Point(284, 105);
            this.closeBt.Name = "closeBt";
            this.closeBt.Size = new System.Drawing.Size(75, 23);
            this.closeBt.TabIndex = 0;
            this.closeBt.Text = "Close";
            this.closeBt.UseVisualStyleBackColor = true;
            this.closeBt.Click += new System.EventHandler(this.closeBt_Click);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.closeBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBt;
            this.ClientSize = new System.Drawing.Size(371, 140);
            this.Controls.Add(this.closeBt);
            this.Controls.Add(this.webSiteLabel);
            this.Controls.Add(this.releaseDateLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.nameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About sMooVePoD";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // nameLabel keeps its own bold font, but the other labels set none, so they take this
            // one.
            this.Font = new Font("MS Shell Dlg 2", 8);
            versionLabel.Text = "Version: " + GlobalStrings.Version;
            releaseDateLabel.Text = "Released: " + GlobalStrings.ReleaseDate;
            webSiteLabel.Text = "Web site: " + GlobalStrings.WebSite;
        }

        private void closeBt_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
