using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WLPGZenphotoPlugin
{
    public partial class ConfigForm
    {
        // A Label with transparent backcolor property
        private class TransLabel : Label
        {
            public TransLabel()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
        }

        // A LinkLabel with transparent backcolor property
        private class TransLinkLabel : LinkLabel
        {
            public TransLinkLabel()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel coverPanel;
        private Button coverNextButton;
        private Button coverCancelButton;
        private Panel coverInfoPanel;
        private Label coverInfoLabel;
        private Panel pubPanel;
        private Button pubNextButton;
        private Button pubCancelButton;
        private Panel pubInfoPanel;
        private TransLinkLabel pubPrivacyLink;
        private Panel sesPanel;
        private Button sesNextButton;
        private Button sesCancelButton;
        private Panel sesInfoPanel;
        private TransLabel sesUrlLabel;
        private TextBox sesUrlTextBox;
        private TextBox sesPassTextBox;
        private TransLabel sesPassLabel;
        private TextBox sesUserTextBox;
        private TransLabel sesUserLabel;
        private ComboBox pubSessionComboBox;
        private TransLabel pubSessionLabel;
        private TransLinkLabel pubRemoveLink;
        private Panel priPanel;
        private Button priCloseButton;
        private Panel priInfoPanel;
        private TransLabel priInfoLabel;
        private TransLabel priTitleLabel;
        private TransLabel sesWarningLabel;
        private TransLabel sesTitleLabel;
        private TransLabel pubTitleLink;
        private TextBox sesNameTextBox;
        private TransLabel sesNameLabel;
        private Button sesTestButton;
        private TransLinkLabel pubEditLink;
        private TransLabel pubUsernameLabel;
        private TextBox pubPasswordTextBox;
        private TransLabel pubPasswordLabel;
        private TextBox pubUsernameTextBox;
        private Panel uplPanel;
        private TransLinkLabel uplPrivacyLabel;
        private Button uplPublishButton;
        private Button uplCancelButton;
        private Panel uploadInfoPanel;
        private TransLabel uplAlbumsLabel;
        private ComboBox uplAlbumsComboBox;
        private CheckBox uplAlbumNewCheckBox;
        private TransLabel uplTitleLabel;
        private GroupBox uplAlbumNewGroupBox;
        private CheckBox uplAlbumPublishCheckBox;
        private CheckBox uplAlbumAutoCheckBox;
        private TextBox uplAlbumFolderTextBox;
        private TransLabel uplAlbumFolderLabel;
        private TextBox uplAlbumNameTextBox;
        private TransLabel uplAlbumNameLabel;
        private ComboBox pubPhotoSizeComboBox;
        private TransLabel pubPhotoSizeLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Application.ThreadException -= ConfigForm_ThreadException;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.coverPanel = new System.Windows.Forms.Panel();
            this.coverNextButton = new System.Windows.Forms.Button();
            this.coverCancelButton = new System.Windows.Forms.Button();
            this.coverInfoPanel = new System.Windows.Forms.Panel();
            this.coverInfoLabel = new System.Windows.Forms.Label();
            this.priPanel = new System.Windows.Forms.Panel();
            this.priCloseButton = new System.Windows.Forms.Button();
            this.priInfoPanel = new System.Windows.Forms.Panel();
            this.priTitleLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.priInfoLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.pubPanel = new System.Windows.Forms.Panel();
            this.pubPrivacyLink = new WLPGZenphotoPlugin.ConfigForm.TransLinkLabel();
            this.pubNextButton = new System.Windows.Forms.Button();
            this.pubCancelButton = new System.Windows.Forms.Button();
            this.pubInfoPanel = new System.Windows.Forms.Panel();
            this.pubPasswordTextBox = new System.Windows.Forms.TextBox();
            this.pubPasswordLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.pubUsernameTextBox = new System.Windows.Forms.TextBox();
            this.pubUsernameLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.pubEditLink = new WLPGZenphotoPlugin.ConfigForm.TransLinkLabel();
            this.pubTitleLink = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.pubRemoveLink = new WLPGZenphotoPlugin.ConfigForm.TransLinkLabel();
            this.pubSessionComboBox = new System.Windows.Forms.ComboBox();
            this.pubSessionLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.uplPanel = new System.Windows.Forms.Panel();
            this.uplPrivacyLabel = new WLPGZenphotoPlugin.ConfigForm.TransLinkLabel();
            this.uplPublishButton = new System.Windows.Forms.Button();
            this.uplCancelButton = new System.Windows.Forms.Button();
            this.uploadInfoPanel = new System.Windows.Forms.Panel();
            this.uplAlbumNewGroupBox = new System.Windows.Forms.GroupBox();
            this.uplAlbumPublishCheckBox = new System.Windows.Forms.CheckBox();
            this.uplAlbumAutoCheckBox = new System.Windows.Forms.CheckBox();
            this.uplAlbumFolderTextBox = new System.Windows.Forms.TextBox();
            this.uplAlbumNewCheckBox = new System.Windows.Forms.CheckBox();
            this.uplAlbumFolderLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.uplAlbumNameTextBox = new System.Windows.Forms.TextBox();
            this.uplAlbumNameLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.uplAlbumsLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.uplAlbumsComboBox = new System.Windows.Forms.ComboBox();
            this.pubPhotoSizeLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.pubPhotoSizeComboBox = new System.Windows.Forms.ComboBox();
            this.uplTitleLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesPanel = new System.Windows.Forms.Panel();
            this.sesNextButton = new System.Windows.Forms.Button();
            this.sesCancelButton = new System.Windows.Forms.Button();
            this.sesInfoPanel = new System.Windows.Forms.Panel();
            this.sesTestButton = new System.Windows.Forms.Button();
            this.sesNameTextBox = new System.Windows.Forms.TextBox();
            this.sesNameLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesTitleLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesWarningLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesPassTextBox = new System.Windows.Forms.TextBox();
            this.sesPassLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesUserTextBox = new System.Windows.Forms.TextBox();
            this.sesUserLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.sesUrlTextBox = new System.Windows.Forms.TextBox();
            this.sesUrlLabel = new WLPGZenphotoPlugin.ConfigForm.TransLabel();
            this.coverPanel.SuspendLayout();
            this.coverInfoPanel.SuspendLayout();
            this.priPanel.SuspendLayout();
            this.priInfoPanel.SuspendLayout();
            this.pubPanel.SuspendLayout();
            this.pubInfoPanel.SuspendLayout();
            this.uplPanel.SuspendLayout();
            this.uploadInfoPanel.SuspendLayout();
            this.uplAlbumNewGroupBox.SuspendLayout();
            this.sesPanel.SuspendLayout();
            this.sesInfoPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // coverPanel
            //
            this.coverPanel.Controls.Add(this.coverNextButton);
            this.coverPanel.Controls.Add(this.coverCancelButton);
            this.coverPanel.Controls.Add(this.coverInfoPanel);
            this.coverPanel.Location = new System.Drawing.Point(0, 0);
            this.coverPanel.Name = "coverPanel";
            this.coverPanel.Size = new System.Drawing.Size(490, 365);
            this.coverPanel.TabIndex = 1;
            //
            // coverNextButton
            //
            this.coverNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.coverNextButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.coverNextButton.Location = new System.Drawing.Point(322, 331);
            this.coverNextButton.Name = "coverNextButton";
            this.coverNextButton.Size = new System.Drawing.Size(75, 23);
            this.coverNextButton.TabIndex = 1;
            this.coverNextButton.Text = "&Next";
            this.coverNextButton.UseVisualStyleBackColor = true;
            this.coverNextButton.Click += new System.EventHandler(this.coverNextButton_Click);
            //
            // coverCancelButton
            //
            this.coverCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.coverCancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.coverCancelButton.Location = new System.Drawing.Point(403, 331);
            this.coverCancelButton.Name = "coverCancelButton";
            this.coverCancelButton.Size = new System.Drawing.Size(75, 23);
            this.coverCancelButton.TabIndex = 2;
            this.coverCancelButton.Text = "Cancel";
            this.coverCancelButton.UseVisualStyleBackColor = true;
            //
            // coverInfoPanel
            //
            this.coverInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.coverInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.coverInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.coverInfoPanel.Controls.Add(this.coverInfoLabel);
            this.coverInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.coverInfoPanel.Name = "coverInfoPanel";
            this.coverInfoPanel.Size = new System.Drawing.Size(490, 320);
            this.coverInfoPanel.TabIndex = 0;
            //
            // coverInfoLabel
            //
            this.coverInfoLabel.AutoSize = true;
            this.coverInfoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.coverInfoLabel.Location = new System.Drawing.Point(40, 53);
            this.coverInfoLabel.Name = "coverInfoLabel";
            this.coverInfoLabel.Size = new System.Drawing.Size(374, 13);
            this.coverInfoLabel.TabIndex = 1;
            this.coverInfoLabel.Text = "This working sample plug-in is based on the Windows Live Photo Gallery SDK.";
            //
            // priPanel
            //
            this.priPanel.Controls.Add(this.priCloseButton);
            this.priPanel.Controls.Add(this.priInfoPanel);
            this.priPanel.Location = new System.Drawing.Point(0, 0);
            this.priPanel.Name = "priPanel";
            this.priPanel.Size = new System.Drawing.Size(490, 365);
            this.priPanel.TabIndex = 3;
            //
            // priCloseButton
            //
            this.priCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.priCloseButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.priCloseButton.Location = new System.Drawing.Point(403, 331);
            this.priCloseButton.Name = "priCloseButton";
            this.priCloseButton.Size = new System.Drawing.Size(75, 23);
            this.priCloseButton.TabIndex = 2;
            this.priCloseButton.Text = "Cancel";
            this.priCloseButton.UseVisualStyleBackColor = true;
            this.priCloseButton.Click += new System.EventHandler(this.priCloseButton_Click);
            //
            // priInfoPanel
            //
            this.priInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.priInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.priInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.priInfoPanel.Controls.Add(this.priTitleLabel);
            this.priInfoPanel.Controls.Add(this.priInfoLabel);
            this.priInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.priInfoPanel.Name = "priInfoPanel";
            this.priInfoPanel.Size = new System.Drawing.Size(490, 320);
            this.priInfoPanel.TabIndex = 0;
            //
            // priTitleLabel
            //
            this.priTitleLabel.AutoSize = true;
            this.priTitleLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.priTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.priTitleLabel.Location = new System.Drawing.Point(40, 20);
            this.priTitleLabel.Name = "priTitleLabel";
            this.priTitleLabel.Size = new System.Drawing.Size(135, 18);
            this.priTitleLabel.TabIndex = 2;
            this.priTitleLabel.Text = "Privacy Information";
            //
            // priInfoLabel
            //
            this.priInfoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.priInfoLabel.Location = new System.Drawing.Point(40, 53);
            this.priInfoLabel.Name = "priInfoLabel";
            this.priInfoLabel.Size = new System.Drawing.Size(374, 38);
            this.priInfoLabel.TabIndex = 1;
            this.priInfoLabel.Text = "When you publish a photo online, remember that potentially anyone who uses the Internet can see it. ";
            //
            // pubPanel
            //
            this.pubPanel.Controls.Add(this.pubPrivacyLink);
            this.pubPanel.Controls.Add(this.pubNextButton);
            this.pubPanel.Controls.Add(this.pubCancelButton);
            this.pubPanel.Controls.Add(this.pubInfoPanel);
            this.pubPanel.Location = new System.Drawing.Point(0, 0);
            this.pubPanel.Name = "pubPanel";
            this.pubPanel.Size = new System.Drawing.Size(490, 365);
            this.pubPanel.TabIndex = 2;
            //
            // pubPrivacyLink
            //
            this.pubPrivacyLink.AutoSize = true;
            this.pubPrivacyLink.Location = new System.Drawing.Point(14, 340);
            this.pubPrivacyLink.Name = "pubPrivacyLink";
            this.pubPrivacyLink.Size = new System.Drawing.Size(97, 13);
            this.pubPrivacyLink.TabIndex = 6;
            this.pubPrivacyLink.TabStop = true;
            this.pubPrivacyLink.Text = "Privacy Information";
            this.pubPrivacyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pubPrivacyLink_LinkClicked);
            //
            // pubNextButton
            //
            this.pubNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pubNextButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pubNextButton.Location = new System.Drawing.Point(322, 336);
            this.pubNextButton.Name = "pubNextButton";
            this.pubNextButton.Size = new System.Drawing.Size(75, 23);
            this.pubNextButton.TabIndex = 7;
            this.pubNextButton.Text = "&Next";
            this.pubNextButton.UseVisualStyleBackColor = true;
            this.pubNextButton.Click += new System.EventHandler(this.pubNextButton_Click);
            //
            // pubCancelButton
            //
            this.pubCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pubCancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pubCancelButton.Location = new System.Drawing.Point(403, 336);
            this.pubCancelButton.Name = "pubCancelButton";
            this.pubCancelButton.Size = new System.Drawing.Size(75, 23);
            this.pubCancelButton.TabIndex = 8;
            this.pubCancelButton.Text = "Cancel";
            this.pubCancelButton.UseVisualStyleBackColor = true;
            //
            // pubInfoPanel
            //
            this.pubInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pubInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.pubInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pubInfoPanel.Controls.Add(this.pubPasswordTextBox);
            this.pubInfoPanel.Controls.Add(this.pubPasswordLabel);
            this.pubInfoPanel.Controls.Add(this.pubUsernameTextBox);
            this.pubInfoPanel.Controls.Add(this.pubUsernameLabel);
            this.pubInfoPanel.Controls.Add(this.pubEditLink);
            this.pubInfoPanel.Controls.Add(this.pubTitleLink);
            this.pubInfoPanel.Controls.Add(this.pubRemoveLink);
            this.pubInfoPanel.Controls.Add(this.pubSessionComboBox);
            this.pubInfoPanel.Controls.Add(this.pubSessionLabel);
            this.pubInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.pubInfoPanel.Name = "pubInfoPanel";
            this.pubInfoPanel.Size = new System.Drawing.Size(490, 320);
            this.pubInfoPanel.TabIndex = 11;
            //
            // pubPasswordTextBox
            //
            this.pubPasswordTextBox.Location = new System.Drawing.Point(35, 152);
            this.pubPasswordTextBox.Name = "pubPasswordTextBox";
            this.pubPasswordTextBox.PasswordChar = '*';
            this.pubPasswordTextBox.Size = new System.Drawing.Size(193, 20);
            this.pubPasswordTextBox.TabIndex = 5;
            //
            // pubPasswordLabel
            //
            this.pubPasswordLabel.AutoSize = true;
            this.pubPasswordLabel.Location = new System.Drawing.Point(32, 135);
            this.pubPasswordLabel.Name = "pubPasswordLabel";
            this.pubPasswordLabel.Size = new System.Drawing.Size(53, 13);
            this.pubPasswordLabel.TabIndex = 17;
            this.pubPasswordLabel.TabStop = true;
            this.pubPasswordLabel.Text = "Password";
            //
            // pubUsernameTextBox
            //
            this.pubUsernameTextBox.Location = new System.Drawing.Point(35, 108);
            this.pubUsernameTextBox.Name = "pubUsernameTextBox";
            this.pubUsernameTextBox.Size = new System.Drawing.Size(193, 20);
            this.pubUsernameTextBox.TabIndex = 4;
            //
            // pubUsernameLabel
            //
            this.pubUsernameLabel.AutoSize = true;
            this.pubUsernameLabel.Location = new System.Drawing.Point(32, 91);
            this.pubUsernameLabel.Name = "pubUsernameLabel";
            this.pubUsernameLabel.Size = new System.Drawing.Size(58, 13);
            this.pubUsernameLabel.TabIndex = 15;
            this.pubUsernameLabel.TabStop = true;
            this.pubUsernameLabel.Text = "User name";
            //
            // pubEditLink
            //
            this.pubEditLink.AutoSize = true;
            this.pubEditLink.Location = new System.Drawing.Point(347, 63);
            this.pubEditLink.Name = "pubEditLink";
            this.pubEditLink.Size = new System.Drawing.Size(25, 13);
            this.pubEditLink.TabIndex = 2;
            this.pubEditLink.TabStop = true;
            this.pubEditLink.Text = "Edit";
            this.pubEditLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pubEditLink_LinkClicked);
            //
            // pubTitleLink
            //
            this.pubTitleLink.AutoSize = true;
            this.pubTitleLink.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pubTitleLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.pubTitleLink.Location = new System.Drawing.Point(32, 20);
            this.pubTitleLink.Name = "pubTitleLink";
            this.pubTitleLink.Size = new System.Drawing.Size(135, 18);
            this.pubTitleLink.TabIndex = 14;
            this.pubTitleLink.Text = "Publish to Zenphoto";
            //
            // pubRemoveLink
            //
            this.pubRemoveLink.AutoSize = true;
            this.pubRemoveLink.Location = new System.Drawing.Point(378, 63);
            this.pubRemoveLink.Name = "pubRemoveLink";
            this.pubRemoveLink.Size = new System.Drawing.Size(47, 13);
            this.pubRemoveLink.TabIndex = 3;
            this.pubRemoveLink.TabStop = true;
            this.pubRemoveLink.Text = "Remove";
            this.pubRemoveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pubRemoveLink_LinkClicked);
            //
            // pubSessionComboBox
            //
            this.pubSessionComboBox.FormattingEnabled = true;
            this.pubSessionComboBox.Location = new System.Drawing.Point(35, 60);
            this.pubSessionComboBox.Name = "pubSessionComboBox";
            this.pubSessionComboBox.Size = new System.Drawing.Size(306, 21);
            this.pubSessionComboBox.TabIndex = 1;
            this.pubSessionComboBox.SelectedIndexChanged += new System.EventHandler(this.pubSessionComboBox_SelectedIndexChanged);
            //
            // pubSessionLabel
            //
            this.pubSessionLabel.AutoSize = true;
            this.pubSessionLabel.Location = new System.Drawing.Point(32, 43);
            this.pubSessionLabel.Name = "pubSessionLabel";
            this.pubSessionLabel.Size = new System.Drawing.Size(49, 13);
            this.pubSessionLabel.TabIndex = 0;
            this.pubSessionLabel.TabStop = true;
            this.pubSessionLabel.Text = "Sessions";
            //
            // uplPanel
            //
            this.uplPanel.Controls.Add(this.uplPrivacyLabel);
            this.uplPanel.Controls.Add(this.uplPublishButton);
            this.uplPanel.Controls.Add(this.uplCancelButton);
            this.uplPanel.Controls.Add(this.uploadInfoPanel);
            this.uplPanel.Location = new System.Drawing.Point(-1, 1);
            this.uplPanel.Name = "uplPanel";
            this.uplPanel.Size = new System.Drawing.Size(490, 365);
            this.uplPanel.TabIndex = 12;
            //
            // uplPrivacyLabel
            //
            this.uplPrivacyLabel.AutoSize = true;
            this.uplPrivacyLabel.Location = new System.Drawing.Point(14, 340);
            this.uplPrivacyLabel.Name = "uplPrivacyLabel";
            this.uplPrivacyLabel.Size = new System.Drawing.Size(97, 13);
            this.uplPrivacyLabel.TabIndex = 6;
            this.uplPrivacyLabel.TabStop = true;
            this.uplPrivacyLabel.Text = "Privacy Information";
            this.uplPrivacyLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uplPrivacyLink_LinkClicked);
            //
            // uplPublishButton
            //
            this.uplPublishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uplPublishButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uplPublishButton.Location = new System.Drawing.Point(322, 336);
            this.uplPublishButton.Name = "uplPublishButton";
            this.uplPublishButton.Size = new System.Drawing.Size(75, 23);
            this.uplPublishButton.TabIndex = 7;
            this.uplPublishButton.Text = "&Publish";
            this.uplPublishButton.UseVisualStyleBackColor = true;
            this.uplPublishButton.Click += new System.EventHandler(this.uplPublishButton_Click);
            //
            // uplCancelButton
            //
            this.uplCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uplCancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uplCancelButton.Location = new System.Drawing.Point(403, 336);
            this.uplCancelButton.Name = "uplCancelButton";
            this.uplCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uplCancelButton.TabIndex = 8;
            this.uplCancelButton.Text = "Cancel";
            this.uplCancelButton.UseVisualStyleBackColor = true;
            //
            // uploadInfoPanel
            //
            this.uploadInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.uploadInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uploadInfoPanel.Controls.Add(this.uplAlbumNewGroupBox);
            this.uploadInfoPanel.Controls.Add(this.uplAlbumsLabel);
            this.uploadInfoPanel.Controls.Add(this.uplAlbumsComboBox);
            this.uploadInfoPanel.Controls.Add(this.uplTitleLabel);
            this.uploadInfoPanel.Controls.Add(this.uplAlbumPublishCheckBox);
            this.uploadInfoPanel.Controls.Add(this.pubPhotoSizeLabel);
            this.uploadInfoPanel.Controls.Add(this.pubPhotoSizeComboBox);
            this.uploadInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.uploadInfoPanel.Name = "uploadInfoPanel";
            this.uploadInfoPanel.Size = new System.Drawing.Size(490, 320);
            this.uploadInfoPanel.TabIndex = 11;
            //
            // uplAlbumNewGroupBox
            //
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumAutoCheckBox);
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumFolderTextBox);
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumNewCheckBox);
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumFolderLabel);
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumNameTextBox);
            this.uplAlbumNewGroupBox.Controls.Add(this.uplAlbumNameLabel);
            this.uplAlbumNewGroupBox.Location = new System.Drawing.Point(35, 94);
            this.uplAlbumNewGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uplAlbumNewGroupBox.Name = "uplAlbumNewGroupBox";
            this.uplAlbumNewGroupBox.Size = new System.Drawing.Size(389, 125);
            this.uplAlbumNewGroupBox.TabIndex = 27;
            this.uplAlbumNewGroupBox.TabStop = false;
            this.uplAlbumNewGroupBox.Text = "New Album";
            //
            // uplAlbumPublishCheckBox
            //
            this.uplAlbumPublishCheckBox.AutoSize = true;
            this.uplAlbumPublishCheckBox.Enabled = true;
            this.uplAlbumPublishCheckBox.Checked = true;
            this.uplAlbumPublishCheckBox.Location = new System.Drawing.Point(68, 235);
            this.uplAlbumPublishCheckBox.Name = "uplAlbumPublishCheckBox";
            this.uplAlbumPublishCheckBox.Size = new System.Drawing.Size(60, 17);
            this.uplAlbumPublishCheckBox.TabIndex = 30;
            this.uplAlbumPublishCheckBox.Text = "Publish album";
            this.uplAlbumPublishCheckBox.UseVisualStyleBackColor = true;
            //
            // uplAlbumAutoCheckBox
            //
            this.uplAlbumAutoCheckBox.AutoSize = true;
            this.uplAlbumAutoCheckBox.Location = new System.Drawing.Point(284, 53);
            this.uplAlbumAutoCheckBox.Name = "uplAlbumAutoCheckBox";
            this.uplAlbumAutoCheckBox.Size = new System.Drawing.Size(93, 17);
            this.uplAlbumAutoCheckBox.TabIndex = 29;
            this.uplAlbumAutoCheckBox.Text = "Auto generate";
            this.uplAlbumAutoCheckBox.UseVisualStyleBackColor = true;
            this.uplAlbumAutoCheckBox.CheckedChanged += new System.EventHandler(this.uplAlbumAutoCheckBox_CheckedChanged);
            //
            // uplAlbumFolderTextBox
            //
            this.uplAlbumFolderTextBox.Location = new System.Drawing.Point(84, 51);
            this.uplAlbumFolderTextBox.Name = "uplAlbumFolderTextBox";
            this.uplAlbumFolderTextBox.Size = new System.Drawing.Size(193, 20);
            this.uplAlbumFolderTextBox.TabIndex = 27;
            //
            // uplAlbumNewCheckBox
            //
            this.uplAlbumNewCheckBox.AutoSize = true;
            this.uplAlbumNewCheckBox.Location = new System.Drawing.Point(10, -1);
            this.uplAlbumNewCheckBox.Name = "uplAlbumNewCheckBox";
            this.uplAlbumNewCheckBox.Size = new System.Drawing.Size(79, 17);
            this.uplAlbumNewCheckBox.TabIndex = 18;
            this.uplAlbumNewCheckBox.Text = "New album";
            this.uplAlbumNewCheckBox.UseVisualStyleBackColor = true;
            this.uplAlbumNewCheckBox.CheckedChanged += new System.EventHandler(this.uplAlbumNewCheckBox_CheckedChanged);
            //
            // uplAlbumFolderLabel
            //
            this.uplAlbumFolderLabel.AutoSize = true;
            this.uplAlbumFolderLabel.Location = new System.Drawing.Point(11, 54);
            this.uplAlbumFolderLabel.Name = "uplAlbumFolderLabel";
            this.uplAlbumFolderLabel.Size = new System.Drawing.Size(65, 13);
            this.uplAlbumFolderLabel.TabIndex = 28;
            this.uplAlbumFolderLabel.TabStop = true;
            this.uplAlbumFolderLabel.Text = "Folder name";
            //
            // uplAlbumNameTextBox
            //
            this.uplAlbumNameTextBox.Location = new System.Drawing.Point(84, 25);
            this.uplAlbumNameTextBox.Name = "uplAlbumNameTextBox";
            this.uplAlbumNameTextBox.Size = new System.Drawing.Size(193, 20);
            this.uplAlbumNameTextBox.TabIndex = 25;
            //
            // uplAlbumNameLabel
            //
            this.uplAlbumNameLabel.AutoSize = true;
            this.uplAlbumNameLabel.Location = new System.Drawing.Point(11, 28);
            this.uplAlbumNameLabel.Name = "uplAlbumNameLabel";
            this.uplAlbumNameLabel.Size = new System.Drawing.Size(65, 13);
            this.uplAlbumNameLabel.TabIndex = 26;
            this.uplAlbumNameLabel.TabStop = true;
            this.uplAlbumNameLabel.Text = "Album name";
            //
            // uplAlbumsLabel
            //
            this.uplAlbumsLabel.AutoSize = true;
            this.uplAlbumsLabel.Location = new System.Drawing.Point(33, 61);
            this.uplAlbumsLabel.Name = "uplAlbumsLabel";
            this.uplAlbumsLabel.Size = new System.Drawing.Size(53, 13);
            this.uplAlbumsLabel.TabIndex = 26;
            this.uplAlbumsLabel.TabStop = true;
            this.uplAlbumsLabel.Text = "Upload to";
            //
            // uplAlbumsComboBox
            //
            this.uplAlbumsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uplAlbumsComboBox.FormattingEnabled = true;
            this.uplAlbumsComboBox.Location = new System.Drawing.Point(109, 58);
            this.uplAlbumsComboBox.Name = "uplAlbumsComboBox";
            this.uplAlbumsComboBox.Size = new System.Drawing.Size(233, 21);
            this.uplAlbumsComboBox.TabIndex = 25;
            this.uplAlbumsComboBox.SelectedIndexChanged += new System.EventHandler(this.uplAlbumsComboBox_SelectedIndexChanged);
            //
            // pubPhotoSizeLabel
            //
            this.pubPhotoSizeLabel.AutoSize = true;
            this.pubPhotoSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.pubPhotoSizeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pubPhotoSizeLabel.Location = new System.Drawing.Point(68, 257);
            this.pubPhotoSizeLabel.Name = "pubPhotoSizeLabel";
            this.pubPhotoSizeLabel.Size = new System.Drawing.Size(60, 13);
            this.pubPhotoSizeLabel.Text = "P&hoto size:";
            //
            // pubPhotoSizeComboBox
            //
            this.pubPhotoSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pubPhotoSizeComboBox.FormattingEnabled = true;
            this.pubPhotoSizeComboBox.Items.AddRange(new object[] {
            "Original size",
            "2048 pixels",
            "1600 pixels",
            "1280 pixels",
            "1024 pixels",
            "640 pixels"});
            this.pubPhotoSizeComboBox.Location = new System.Drawing.Point(68, 275);
            this.pubPhotoSizeComboBox.Name = "pubPhotoSizeComboBox";
            this.pubPhotoSizeComboBox.Size = new System.Drawing.Size(227, 21);
            this.pubPhotoSizeComboBox.TabIndex = 29;
            //
            // uplTitleLabel
            //
            this.uplTitleLabel.AutoSize = true;
            this.uplTitleLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uplTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.uplTitleLabel.Location = new System.Drawing.Point(32, 20);
            this.uplTitleLabel.Name = "uplTitleLabel";
            this.uplTitleLabel.Size = new System.Drawing.Size(136, 18);
            this.uplTitleLabel.TabIndex = 14;
            this.uplTitleLabel.Text = "Upload to Zenphoto";
            //
            // sesPanel
            //
            this.sesPanel.Controls.Add(this.sesNextButton);
            this.sesPanel.Controls.Add(this.sesCancelButton);
            this.sesPanel.Controls.Add(this.sesInfoPanel);
            this.sesPanel.Location = new System.Drawing.Point(0, 0);
            this.sesPanel.Name = "sesPanel";
            this.sesPanel.Size = new System.Drawing.Size(490, 365);
            this.sesPanel.TabIndex = 14;
            //
            // sesNextButton
            //
            this.sesNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sesNextButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sesNextButton.Location = new System.Drawing.Point(322, 336);
            this.sesNextButton.Name = "sesNextButton";
            this.sesNextButton.Size = new System.Drawing.Size(75, 23);
            this.sesNextButton.TabIndex = 9;
            this.sesNextButton.Text = "&Next";
            this.sesNextButton.UseVisualStyleBackColor = true;
            this.sesNextButton.Click += new System.EventHandler(this.sesNextButton_Click);
            //
            // sesCancelButton
            //
            this.sesCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sesCancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sesCancelButton.Location = new System.Drawing.Point(403, 336);
            this.sesCancelButton.Name = "sesCancelButton";
            this.sesCancelButton.Size = new System.Drawing.Size(75, 23);
            this.sesCancelButton.TabIndex = 10;
            this.sesCancelButton.Text = "Cancel";
            this.sesCancelButton.UseVisualStyleBackColor = true;
            //
            // sesInfoPanel
            //
            this.sesInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sesInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.sesInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sesInfoPanel.Controls.Add(this.sesTestButton);
            this.sesInfoPanel.Controls.Add(this.sesNameTextBox);
            this.sesInfoPanel.Controls.Add(this.sesNameLabel);
            this.sesInfoPanel.Controls.Add(this.sesTitleLabel);
            this.sesInfoPanel.Controls.Add(this.sesWarningLabel);
            this.sesInfoPanel.Controls.Add(this.sesPassTextBox);
            this.sesInfoPanel.Controls.Add(this.sesPassLabel);
            this.sesInfoPanel.Controls.Add(this.sesUserTextBox);
            this.sesInfoPanel.Controls.Add(this.sesUserLabel);
            this.sesInfoPanel.Controls.Add(this.sesUrlTextBox);
            this.sesInfoPanel.Controls.Add(this.sesUrlLabel);
            this.sesInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.sesInfoPanel.Name = "sesInfoPanel";
            this.sesInfoPanel.Size = new System.Drawing.Size(490, 320);
            this.sesInfoPanel.TabIndex = 11;
            //
            // sesTestButton
            //
            this.sesTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sesTestButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sesTestButton.Location = new System.Drawing.Point(42, 215);
            this.sesTestButton.Name = "sesTestButton";
            this.sesTestButton.Size = new System.Drawing.Size(75, 23);
            this.sesTestButton.TabIndex = 8;
            this.sesTestButton.Text = "&Test";
            this.sesTestButton.UseVisualStyleBackColor = true;
            this.sesTestButton.Click += new System.EventHandler(this.sesTestButton_Click);
            //
            // sesNameTextBox
            //
            this.sesNameTextBox.Location = new System.Drawing.Point(43, 59);
            this.sesNameTextBox.Name = "sesNameTextBox";
            this.sesNameTextBox.Size = new System.Drawing.Size(215, 20);
            this.sesNameTextBox.TabIndex = 1;
            //
            // sesNameLabel
            //
            this.sesNameLabel.AutoSize = true;
            this.sesNameLabel.Location = new System.Drawing.Point(40, 42);
            this.sesNameLabel.Name = "sesNameLabel";
            this.sesNameLabel.Size = new System.Drawing.Size(73, 13);
            this.sesNameLabel.TabIndex = 14;
            this.sesNameLabel.TabStop = true;
            this.sesNameLabel.Text = "Session name";
            //
            // sesTitleLabel
            //
            this.sesTitleLabel.AutoSize = true;
            this.sesTitleLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sesTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.sesTitleLabel.Location = new System.Drawing.Point(39, 20);
            this.sesTitleLabel.Name = "sesTitleLabel";
            this.sesTitleLabel.Size = new System.Drawing.Size(151, 18);
            this.sesTitleLabel.TabIndex = 13;
            this.sesTitleLabel.Text = "Add Zenphoto session";
            //
            // sesWarningLabel
            //
            this.sesWarningLabel.AutoSize = true;
            this.sesWarningLabel.Location = new System.Drawing.Point(90, 161);
            this.sesWarningLabel.Name = "sesWarningLabel";
            this.sesWarningLabel.Size = new System.Drawing.Size(168, 13);
            this.sesWarningLabel.TabIndex = 12;
            this.sesWarningLabel.Text = "(Storing the password is insecure!)";
            //
            // sesPassTextBox
            //
            this.sesPassTextBox.Location = new System.Drawing.Point(42, 178);
            this.sesPassTextBox.Name = "sesPassTextBox";
            this.sesPassTextBox.PasswordChar = '*';
            this.sesPassTextBox.Size = new System.Drawing.Size(216, 20);
            this.sesPassTextBox.TabIndex = 6;
            //
            // sesPassLabel
            //
            this.sesPassLabel.AutoSize = true;
            this.sesPassLabel.Location = new System.Drawing.Point(39, 161);
            this.sesPassLabel.Name = "sesPassLabel";
            this.sesPassLabel.Size = new System.Drawing.Size(53, 13);
            this.sesPassLabel.TabIndex = 10;
            this.sesPassLabel.TabStop = true;
            this.sesPassLabel.Text = "Password";
            //
            // sesUserTextBox
            //
            this.sesUserTextBox.Location = new System.Drawing.Point(42, 138);
            this.sesUserTextBox.Name = "sesUserTextBox";
            this.sesUserTextBox.Size = new System.Drawing.Size(216, 20);
            this.sesUserTextBox.TabIndex = 5;
            //
            // sesUserLabel
            //
            this.sesUserLabel.AutoSize = true;
            this.sesUserLabel.Location = new System.Drawing.Point(39, 121);
            this.sesUserLabel.Name = "sesUserLabel";
            this.sesUserLabel.Size = new System.Drawing.Size(58, 13);
            this.sesUserLabel.TabIndex = 8;
            this.sesUserLabel.TabStop = true;
            this.sesUserLabel.Text = "User name";
            //
            // sesUrlTextBox
            //
            this.sesUrlTextBox.Location = new System.Drawing.Point(42, 99);
            this.sesUrlTextBox.Name = "sesUrlTextBox";
            this.sesUrlTextBox.Size = new System.Drawing.Size(216, 20);
            this.sesUrlTextBox.TabIndex = 2;
            //
            // sesUrlLabel
            //
            this.sesUrlLabel.AutoSize = true;
            this.sesUrlLabel.Location = new System.Drawing.Point(39, 82);
            this.sesUrlLabel.Name = "sesUrlLabel";
            this.sesUrlLabel.Size = new System.Drawing.Size(20, 13);
            this.sesUrlLabel.TabIndex = 0;
            this.sesUrlLabel.TabStop = true;
            this.sesUrlLabel.Text = "Url";
            //
            // ConfigForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 363);
            this.Controls.Add(this.sesPanel);
            this.Controls.Add(this.uplPanel);
            this.Controls.Add(this.pubPanel);
            this.Controls.Add(this.priPanel);
            this.Controls.Add(this.coverPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigForm";
            this.Text = "Zenphoto Plugin Configuration";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.coverPanel.ResumeLayout(false);
            this.coverInfoPanel.ResumeLayout(false);
            this.coverInfoPanel.PerformLayout();
            this.priPanel.ResumeLayout(false);
            this.priInfoPanel.ResumeLayout(false);
            this.priInfoPanel.PerformLayout();
            this.pubPanel.ResumeLayout(false);
            this.pubPanel.PerformLayout();
            this.pubInfoPanel.ResumeLayout(false);
            this.pubInfoPanel.PerformLayout();
            this.uplPanel.ResumeLayout(false);
            this.uplPanel.PerformLayout();
            this.uploadInfoPanel.ResumeLayout(false);
            this.uploadInfoPanel.PerformLayout();
            this.uplAlbumNewGroupBox.ResumeLayout(false);
            this.uplAlbumNewGroupBox.PerformLayout();
            this.sesPanel.ResumeLayout(false);
            this.sesInfoPanel.ResumeLayout(false);
            this.sesInfoPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
