/*
 * Shows the publish session's log entries in a fixed-size modal dialog. DisplayResults builds the
 * form, gives it the session XML and shows it modally. The Load handler then reads the entries
 * through XmlHelper.SessionLoadLog and puts them one per line in the multiline text box.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WLPGZenphotoPlugin
{
    internal class StatusForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButon;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox infoTextBox;

        /// <summary>
        /// Must be set before the form loads, because StatusForm_Load reads it to fill the text
        /// box; DisplayResults assigns it before calling ShowDialog.
        /// </summary>
        private XmlDocument sessionXml;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusForm));
            this.infoTextBox = new System.Windows.Forms.TextBox();
            this.okButon = new System.Windows.Forms.Button();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoTextBox
            // 
            this.infoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.infoTextBox.Location = new System.Drawing.Point(40, 55);
            this.infoTextBox.Multiline = true;
            this.infoTextBox.Name = "infoTextBox";
            this.infoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.infoTextBox.Size = new System.Drawing.Size(410, 184);
            this.infoTextBox.TabIndex = 2;
            // 
            // okButon
            // 
            this.okButon.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButon.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButon.Location = new System.Drawing.Point(208, 331);
            this.okButon.Name = "okButon";
            this.okButon.Size = new System.Drawing.Size(75, 23);
            this.okButon.TabIndex = 1;
            this.okButon.Text = "OK";
            this.okButon.UseVisualStyleBackColor = true;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.infoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.infoPanel.Controls.Add(this.titleLabel);
            this.infoPanel.Controls.Add(this.infoTextBox);
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(490, 320);
            this.infoPanel.TabIndex = 3;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 11F);
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (51)))), ((int) (((byte) (153)))));
            this.titleLabel.Location = new System.Drawing.Point(40, 21);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(188, 18);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Detailed Publish Information";
            // 
            // StatusForm
            // 
            this.AcceptButton = this.okButon;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 365);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.okButon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zenphoto Plugin";
            this.Load += new System.EventHandler(this.StatusForm_Load);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        // Creates a StatusForm initialized from sessionXml as a modal dialog
        // and takes parent as the owner of the dialog
        public static void DisplayResults(IWin32Window parent, XmlDocument sessionXml)
        {
            StatusForm dlg = new StatusForm();
            dlg.sessionXml = sessionXml;
            dlg.ShowDialog(parent);
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed explicitly here.
            dlg.Dispose();
        }

        ////////////////////////////////// Constructors /////////////////////////////////

        // This form is only to be constucted directely through DisplayResults
        private StatusForm()
        {
            InitializeComponent();
        }

        ///////////////////////////////// Event Handlers ////////////////////////////////

        private void StatusForm_Load(object sender, EventArgs e)
        {
            // Populate the log box text from the log entries in the session Xml
            List<string> log;
            XmlHelper.SessionLoadLog(this.sessionXml, out log);
            // SessionLoadLog always returns a list, so a session with no Log element gives an
            // empty text box; entries are joined with CRLF because the multiline TextBox breaks
            // lines on "\r\n".
            this.infoTextBox.Text = String.Join("\r\n", log.ToArray());
        }
    }
}
