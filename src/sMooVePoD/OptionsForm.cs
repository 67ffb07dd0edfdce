/*
 * Lays a PropertyGrid over the shared settings object, sorted alphabetically and without a
 * toolbar. Its single Close button returns OK and also answers Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sMooVePoD.Properties;

namespace sMooVePoD
{
    /// <summary>
    /// Dialog editing the settings that are not on the main window: program locations and
    /// priorities, output and working directories, copying, debugging and the like. Values are
    /// written straight into Settings.Default; Form1 saves them when it closes.
    /// </summary>
    public class OptionsForm : Form
    {
        private System.ComponentModel.IContainer components;

        private PropertyGrid settingsGrid;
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
            this.settingsGrid = new System.Windows.Forms.PropertyGrid();
            this.closeBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // settingsGrid
            // 
            this.settingsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsGrid.Location = new System.Drawing.Point(12, 12);
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.settingsGrid.Size = new System.Drawing.Size(347, 382);
            this.settingsGrid.TabIndex = 1;
            this.settingsGrid.ToolbarVisible = false;
            // 
            // closeBt
            // 
            this.closeBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBt.Location = new System.Drawing.Point(284, 400);
            this.closeBt.Name = "closeBt";
            this.closeBt.Size = new System.Drawing.Size(75, 23);
            this.closeBt.TabIndex = 0;
            this.closeBt.Text = "Close";
            this.closeBt.UseVisualStyleBackColor = true;
            this.closeBt.Click += new System.EventHandler(this.closeBt_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.closeBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBt;
            this.ClientSize = new System.Drawing.Size(371, 435);
            this.Controls.Add(this.settingsGrid);
            this.Controls.Add(this.closeBt);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.ResumeLayout(false);

        }

        public OptionsForm()
        {
            InitializeComponent();
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            this.Font = new Font("MS Shell Dlg 2", 8);
            // The grid is bound on Load rather than in the constructor. It leaves out every
            // property marked Browsable(false) in Settings and applies each edit as soon as the
            // grid commits it.
            settingsGrid.SelectedObject = Settings.Default;
        }

        private void closeBt_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
