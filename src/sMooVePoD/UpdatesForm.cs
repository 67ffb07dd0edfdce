/*
 * Dialog showing the local and latest version strings and a list of changes, with buttons that
 * open the website or the download address through the shell. The caller fills currentVersion,
 * localVersion, changes and downloadURL before showing it. Load copies the first three into the
 * controls, so setting them after Load has no effect on what is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Diagnostics;

namespace sMooVePoD
{
    public class UpdatesForm : Form
    {
        private System.ComponentModel.IContainer components;


        private Label label1;
        private Label localVersionLabel;
        private Label currentVersionLabel;
        private Button websiteBt;
        private Button closeBt;
        private RichTextBox changesBox;
        private Button downloadBt;

        public string currentVersion;
        public string localVersion;
        public string changes;
        public string downloadURL;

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
            this.label1 = new System.Windows.Forms.Label();
            this.localVersionLabel = new System.Windows.Forms.Label();
            this.currentVersionLabel = new System.Windows.Forms.Label();
            this.websiteBt = new System.Windows.Forms.Button();
            this.closeBt = new System.Windows.Forms.Button();
            this.changesBox = new System.Windows.Forms.RichTextBox();
            this.downloadBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "A new version of sMooVePoD is available!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // localVersionLabel
            // 
            this.localVersionLabel.AutoSize = true;
            this.localVersionLabel.Location = new System.Drawing.Point(12, 45);
            this.localVersionLabel.Name = "localVersionLabel";
            this.localVersionLabel.Size = new System.Drawing.Size(71, 13);
            this.localVersionLabel.TabIndex = 1;
            this.localVersionLabel.Text = "Your version:";
            // 
            // currentVersionLabel
            // 
            this.currentVersionLabel.AutoSize = true;
            this.currentVersionLabel.Location = new System.Drawing.Point(147, 45);
            this.currentVersionLabel.Name = "currentVersionLabel";
            this.currentVersionLabel.Size = new System.Drawing.Size(86, 13);
            this.currentVersionLabel.TabIndex = 2;
            this.currentVersionLabel.Text = "Current Version:";
            // 
            // websiteBt
            // 
            this.websiteBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.websiteBt.Location = new System.Drawing.Point(85, 220);
            this.websiteBt.Name = "websiteBt";
            this.websiteBt.Size = new System.Drawing.Size(90, 23);
            this.websiteBt.TabIndex = 2;
            this.websiteBt.Text = "Go to Website";
            this.websiteBt.UseVisualStyleBackColor = true;
            this.websiteBt.Click += new System.EventHandler(this.websiteBt_Click);
            // 
            // closeBt
            // 
            this.closeBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBt.Location = new System.Drawing.Point(284, 220);
            this.closeBt.Name = "closeBt";
            this.closeBt.Size = new System.Drawing.Size(75, 23);
            this.closeBt.TabIndex = 0;
            this.closeBt.Text = "Close";
            this.closeBt.UseVisualStyleBackColor = true;
            this.closeBt.Click += new System.EventHandler(this.closeBt_Click);
            // 
            // changesBox
            // 
            this.changesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changesBox.Location = new System.Drawing.Point(15, 61);
            this.changesBox.MaxLength = 0;
            this.changesBox.Name = "changesBox";
            this.changesBox.ReadOnly = true;
            this.changesBox.Size = new System.Drawing.Size(344, 153);
            this.changesBox.TabIndex = 6;
            this.changesBox.Text = "";
            // 
            // downloadBt
            // 
            this.downloadBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadBt.Location = new System.Drawing.Point(181, 220);
            this.downloadBt.Name = "downloadBt";
            this.downloadBt.Size = new System.Drawing.Size(97, 23);
            this.downloadBt.TabIndex = 1;
            this.downloadBt.Text = "Download Now";
            this.downloadBt.UseVisualStyleBackColor = true;
            this.downloadBt.Click += new System.EventHandler(this.downloadBt_Click);
            // 
            // UpdatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 255);
            this.Controls.Add(this.downloadBt);
            this.Controls.Add(this.changesBox);
            this.Controls.Add(this.closeBt);
            this.Controls.Add(this.websiteBt);
            this.Controls.Add(this.currentVersionLabel);
            this.Controls.Add(this.localVersionLabel);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updates Available";
            this.Load += new System.EventHandler(this.UpdatesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public UpdatesForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, this keeps the dialog out of the taskbar.
            this.ShowInTaskbar = false;
        }

        private void UpdatesForm_Load(object sender, EventArgs e)
        {
            // Replaces the Tahoma font set in InitializeComponent.
            this.Font = new Font("MS Shell Dlg 2", 8);
            // The label captions are overwritten with the bare values.
            currentVersionLabel.Text = currentVersion;
            localVersionLabel.Text = localVersion;
            changesBox.Text = changes;
            this.CenterToParent();
        }

        private void closeBt_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens GlobalStrings.WebSite through the shell.
        /// </summary>
        private void websiteBt_Click(object sender, EventArgs e)
        {
            Process.Start(GlobalStrings.WebSite);
        }

        /// <summary>
        /// Hands downloadURL to the shell.
        /// </summary>
        private void downloadBt_Click(object sender, EventArgs e)
        {
            // The URL is read at click time, so it must be set before the user clicks.
            Process.Start(downloadURL);
        }

    }
}
