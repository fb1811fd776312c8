using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace WLPGZenphotoPlugin
{
    /// <summary>
    /// ConfigForm. This class inherits from System.Windows.Forms.Form
    /// </summary>
    public partial class ConfigForm : Form
    {
        #region Cover Panel
        /// <summary>
        /// Click on the "Next" button of the cover panel opens up the publish panel.
        /// </summary>
        private void coverNextButton_Click(object sender, EventArgs e) {
            // The button is disabled and repainted before the blocking initialization, so it
            // cannot be clicked twice.
            coverNextButton.Enabled = false;
            coverNextButton.Refresh();

            try {
                ShowPublishPanel();
            }
            catch (Exception ex) {
                MessageBox.Show(
					String.Format(initializePubPanelFailure, ex.Message),
					initializePubPanelFailureTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally {
                coverNextButton.Enabled = true;
            }
        }
        #endregion
        #region Session Panel
		
		// Templates for errors
		// Add session error
		static readonly String sessionAddError = "You must specify at least session name " +
			"and host";
		static readonly String sessionAddErrorTitle = "Add session error";

		// Session already exists error
		static readonly String sessionExistsError = "A ssesion with name {0} " +
			"already exists!";
		static readonly String sessionExistsErrorTitle = "Session exists error";

		// Test session
		static readonly String sessionTestSuccess = "Connection successful";
		static readonly String sessionTestSuccessTitle = "Test connection";
		static readonly String sessionTestFailure = "Connection unsuccessful";
		static readonly String sessionTestFailureTitle = "Test connection";

        /// <summary>
        /// ShowSessionPanel. Opens the session panel to add or edit a session.
        /// </summary>
        private void ShowSessionPanel(Boolean edit) {
			// The flag must be set before InitSessionPanel runs, because that method reads it to
			// decide whether to fill the boxes from the stored session or clear them.
			sesEditMode = edit;
            InitSessionPanel();
            ShowPanel(ConfigPanel.Session);
        }

        /// <summary>
        /// Initialize the Session panel.  This method is called from:
        /// ShowSessionPanel()
        /// </summary>
        private void InitSessionPanel() {
			// Get last selected session
			String name;
			// In edit mode the session to edit is whichever name was last stored as selected.
			// pubEditLink_LinkClicked stores the chosen name just before opening this panel.
			XmlHelper.PersistLoadSelectedSession (persistXml, out name);

			// Load the last selected session and populate boxes in edit mode
			Session session;
			XmlHelper.PersistLoadSession (persistXml, name, out session);

			// Set the name alwys to disabled if in edit mode and empty for a new one
			sesNameTextBox.Enabled = !sesEditMode;
			if (sesEditMode) {
				sesTitleLabel.Text = "Edit Zenphoto session";
				sesNameTextBox.Text = session.Name;
				sesUrlTextBox.Text = session.Url;
				sesUserTextBox.Text = session.Username;
				sesPassTextBox.Text = session.Password;
			} else {
				sesTitleLabel.Text = "Add Zenphoto session";
				sesNameTextBox.Text = "";
				sesUrlTextBox.Text = "";
				sesUserTextBox.Text = "";
				sesPassTextBox.Text = "";				
			}
        }

		/// <summary>
		/// Grab the session case the boxes are filled. Otherwise show an error.
		/// </summary>
		/// <returns>fresh session</returns>
		private Session getSession() {
			// Check for empty boxes
			if (sesNameTextBox.Text.Trim () == "" || sesUrlTextBox.Text.Trim () == "") {
				MessageBox.Show (sessionAddError, sessionAddErrorTitle, MessageBoxButtons.OK, 
				                 MessageBoxIcon.Error);
				return null;
			}
			
			// Check if session already exists
			if (!sesEditMode && XmlHelper.PersistExistsSession (persistXml, sesNameTextBox.Text.Trim())) {
				MessageBox.Show (String.Format(sessionExistsError, sesNameTextBox.Text.Trim()), 
				                 sessionExistsErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}

			// Just checking for valid boxes. Nothing is stored yet.
			Session session = new Session (sesNameTextBox.Text.Trim(), sesUrlTextBox.Text.Trim());
			session.Username = sesUserTextBox.Text.Trim();
			// The password is kept exactly as typed, with no trimming, so leading or trailing
			// spaces stay part of it.
			session.Password = sesPassTextBox.Text;
			return session;
		}

        /// <summary>
        /// Click on on the "Next" commandbutton stores the session and
		/// opens up the publish panel.
        /// </summary>
        private void sesNextButton_Click(object sender, EventArgs e) {
            sesNextButton.Enabled = false;
            sesNextButton.Refresh();
			
            try {
				// Check for session
				Session session = getSession();
				if (session == null) {
					// Returning from inside the try still runs the finally block, which re-enables
					// the button as well.
					sesNextButton.Enabled = true; //reset button to hit it again when fixed
                    return;
				}
				
				// Store current session in local storage
				XmlHelper.PersistUpdateSession(persistXml, session);
				XmlHelper.PersistStoreSelectedSession(persistXml, session.Name);
				
				// The new or edited session is stored as selected before the publish panel is
				// rebuilt, so InitPublishPanel selects it in the list.
				ShowPublishPanel();
				session = pubSessionComboBox.SelectedItem as Session;
            }
            catch (Exception ex) {
                MessageBox.Show(
					String.Format(generalFailure, ex.Message),
					generalFailureTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally {
                sesNextButton.Enabled = true;
            }
        }

		private void sesTestButton_Click(object sender, EventArgs e) {
            sesTestButton.Enabled = false;
            sesTestButton.Refresh();
			
            try {
				// Check for session
				Session session = getSession();
				if (session == null) {
					sesTestButton.Enabled = true; //reset button to hit it again when fixed
                    return;
				}

				// Login and report
				Boolean fSuccess = ZenphotoHelper.ZenphotoLogin (session);
				if (fSuccess) {
					MessageBox.Show(sessionTestSuccess, 
					                sessionTestSuccessTitle, 
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					MessageBox.Show(sessionTestFailure, 
					                sessionTestFailureTitle, 
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
            }
            catch (Exception ex) {
				MessageBox.Show(sessionTestFailure, sessionTestFailureTitle,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Exceptions raised during the test are shown to the user as a plain connection
				// failure. The details go only to the log.
				Log.Error (ex);
				return;
            }
            finally {
                sesTestButton.Enabled = true;
            }
		}
        #endregion

        #region Publish panel
		
		static readonly String initializePubPanelFailure = "Failed to initialize the publishing panel " +
			"with the following error:\r\n\t{0}.";
		static readonly String initializePubPanelFailureTitle = "Initialization Failure";

		static readonly String loginFailure = "Invalid username or password";
		static readonly String loginFailureTitle = "Invalid login";

		static readonly String generalFailure = "A problem has occurred in this application:\r\n\r\n\t{0}.";
		static readonly String generalFailureTitle = "Unexpected error";

        /// <summary>
        /// Show the Publish Panel
        /// </summary>
        private void ShowPublishPanel() {
            InitPublishPanel();
            ShowPanel(ConfigPanel.Publish);
        }

        /// <summary>
        /// Initialize publish panel
        /// </summary>
        private void InitPublishPanel() {
            String name;
			XmlHelper.PersistLoadSelectedSession(persistXml, out name);
			PopulateSessions ();
			SelectSession (name);
        }

        /// <summary>
        /// Populate sessions list and insert "Add new" section
        /// </summary>
        private void PopulateSessions() {
            // The list is rebuilt from storage on every visit, so sessions added, edited or
            // removed elsewhere show up here.
            pubSessionComboBox.Items.Clear();

            List<Session> sessions;
			XmlHelper.PersistLoadSessions(persistXml, out sessions);

            foreach (Session session in sessions) {
                pubSessionComboBox.Items.Add(session);
            }

            // The check runs before the placeholder entry is added, so an empty store throws even
            // though the list would otherwise hold one item.
            if (pubSessionComboBox.Items.Count == 0) {
                throw new Exception("No sessions found");
            }
            // The "Add new" entry must stay last. SelectSession skips the final item, and
            // selecting this non-Session entry opens the add-session panel.
            pubSessionComboBox.Items.Add("Add Zenphoto session...");
        }

        /// <summary>
        /// Select session from publish tab.
        /// </summary>
        private void SelectSession(String name) {
            // The loop stops one short of the end to skip the trailing placeholder string, which
            // would cast to null. If no name matches, the current selection is left unchanged.
            for (int i = 0; i < (pubSessionComboBox.Items.Count - 1); i++) {
                Session session = pubSessionComboBox.Items[i] as Session;
                if (session.Name == name) {
                    pubSessionComboBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Click on the "Next" button from the publish tab logs in and opens up the "Upload" panel.
        /// </summary>
        private void pubNextButton_Click(object sender, EventArgs e) {
            pubNextButton.Enabled = false;
            pubNextButton.Refresh();

			Session session = pubSessionComboBox.SelectedItem as Session;
			if (session != null) {
				// A new Session is built from the selected one so the typed credentials can be
				// applied without touching the list entry. It is written only to the per-publish
				// session document, not to the persisted profile.
				Session loginSession = new Session(session);
				loginSession.Username = pubUsernameTextBox.Text.Trim();
				loginSession.Password = pubPasswordTextBox.Text;
				
				XmlHelper.SessionStoreZenphotoSession(sessionXml, loginSession);
				// The selection is stored before logging in, so it is remembered even when the
				// login fails.
				XmlHelper.PersistStoreSelectedSession(persistXml, loginSession.Name);
				
				Boolean login = ZenphotoHelper.ZenphotoLogin(loginSession);
				
				if (login) {
					// All ready. Open the upload panel
					ShowUploadPanel();
				}
				else {
					MessageBox.Show(loginFailure, loginFailureTitle, 
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The button is re-enabled only on a failed login. When there is no selection
					// it stays disabled.
					pubNextButton.Enabled = true;
				}
			}
        }

        private void pubPrivacyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            privReturnPanel = ConfigPanel.Publish;
            ShowPanel(ConfigPanel.PrivacyPolicy);
        }

        /// <summary>
        /// Click removes a Zenphoto session.
        /// </summary>
        private void pubRemoveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The placeholder entry casts to null, so Remove does nothing while it is selected.
            Session session = pubSessionComboBox.SelectedItem as Session;

			if (session != null) {
				XmlHelper.PersistRemoveSession(persistXml, session.Name);
				// The stored selection is cleared because the removed name would no longer match
				// any session.
				XmlHelper.PersistStoreSelectedSession(persistXml, "");
				pubSessionComboBox.Items.RemoveAt(pubSessionComboBox.SelectedIndex);
				// Setting the index raises SelectedIndexChanged. If the removed session was the
				// only one, index 0 is now the "Add new" entry, and the add-session panel opens.
				pubSessionComboBox.SelectedIndex = 0;
			}
		}

		private void pubSessionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		    Session session = pubSessionComboBox.SelectedItem as Session;
			
			// If a session is selected, fill in its credentials
			if (session != null) {
				pubUsernameTextBox.Text = session.Username;
				pubPasswordTextBox.Text = session.Password;
			}
			// Otherwise, if a non-session is selected (e.g. "Add new ...")
			// then show the add session panel
			else {
				// This branch is how the "Add Zenphoto session..." entry works. It is the only
				// item in the list that is not a Session.
				ShowSessionPanel(false);
			}
		}

		private void pubEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			Session session = pubSessionComboBox.SelectedItem as Session;

			if (session != null) {
				XmlHelper.PersistStoreSelectedSession(persistXml, session.Name);
				ShowSessionPanel(true);
			}
		}
        #endregion

        #region Uploading panel
		
		/// <summary>
        /// Show upload panel
        /// </summary>
        private void ShowUploadPanel() {
            InitUploadPanel();
            ShowPanel(ConfigPanel.Upload);
        }
		
        /// <summary>
        /// Init the upload panel
        /// </summary>
        private void InitUploadPanel() {
			Session session;
			// Albums are fetched with the credentials stored by pubNextButton_Click, not with the
			// persisted profile.
			XmlHelper.SessionLoadZenphotoSession(sessionXml, out session);
			PopulateAlbums(session);
			// Setting Checked to true raises CheckedChanged only when the box was unchecked. So
			// the TextChanged handler is attached once, even when this panel is shown again.
			uplAlbumAutoCheckBox.Checked = true;
		}

        /// <summary>
        /// Populate Zenphoto albums at the list
        /// </summary>
        private void PopulateAlbums (Session session) {
            uplAlbumsComboBox.Items.Clear();

            List<Album> albums;
			ZenphotoHelper.ZenphotoGetAlbums(session, out albums);

            foreach (Album album in albums) {
                uplAlbumsComboBox.Items.Add(album);
            }

            if (uplAlbumsComboBox.Items.Count == 0) {
                throw new Exception("No albums found");
            }
            // Selecting the first album raises SelectedIndexChanged, which sets the new-album
            // checkbox for that album.
            uplAlbumsComboBox.SelectedIndex = 0;
			
			// Set default upload size as 1280x1280
			photoSizeOriginalText = (String) pubPhotoSizeComboBox.Items[0];
			photoSize2048Text = (String) pubPhotoSizeComboBox.Items[1];
			photoSize1600Text = (String) pubPhotoSizeComboBox.Items[2];
			photoSize1280Text = (String) pubPhotoSizeComboBox.Items[3];
			photoSize1024Text = (String) pubPhotoSizeComboBox.Items[4];
			photoSize640Text = (String) pubPhotoSizeComboBox.Items[5];
			// Index 3 is "1280 pixels", the default size.
			pubPhotoSizeComboBox.SelectedIndex = 3;
        }
				
		/// <summary>
		/// Clicking on the Publish button on the Upload Panel
		/// </summary>
        private void uplPublishButton_Click(object sender, EventArgs e) {
            uplPublishButton.Enabled = false;
            uplPublishButton.Refresh();

			// Figure out the image size to be uploaded and store settings in session. 
			int size = 0;
			// No branch matches "Original size", so size stays 0 for it. The same value is stored
			// as both width and height, so 1280 means a 1280 by 1280 bound.
			if (pubPhotoSizeComboBox.SelectedItem.ToString() == photoSize2048Text) {
				size = 2048;
			}
			else if (pubPhotoSizeComboBox.SelectedItem.ToString() == photoSize1600Text) {
				size = 1600;
			}
			else if (pubPhotoSizeComboBox.SelectedItem.ToString() == photoSize1280Text) {
				size = 1280;
			}
			else if (pubPhotoSizeComboBox.SelectedItem.ToString() == photoSize1024Text) {
				size = 1024;
			}
			else if (pubPhotoSizeComboBox.SelectedItem.ToString() == photoSize640Text) {
				size = 640;
			}
			XmlHelper.SessionStoreDimensions(sessionXml, size, size);
			
			// Grab album selected
			Album album = uplAlbumsComboBox.SelectedItem as Album;
			
			// Set upload data
			UploadData uploadData = new UploadData();
			// The selected album is always kept. When a new album is requested, it is the parent
			// that the new album is created under.
			uploadData.parentAlbum = album;
			uploadData.isNewAlbum = uplAlbumNewCheckBox.Checked;
			uploadData.isPublic = uplAlbumPublishCheckBox.Checked;
			
			// Store session settings
			if (uploadData.isNewAlbum) {
				String newAlbumName = uplAlbumNameTextBox.Text.Trim();
				String newAlbumFolder = uplAlbumFolderTextBox.Text.Trim();
				// The name and folder are taken as typed, after trimming. Nothing here checks that
				// they are non-empty.
				uploadData.newAlbum = new Album(newAlbumName, newAlbumFolder);
			}
			XmlHelper.SessionStoreUploadData(sessionXml, uploadData);
			
			// GetSessionInfo returns true only when the dialog closes through this path.
			DialogResult = DialogResult.OK;
			Close();			
        }

        /// <summary>
        /// A root album always requires a new album; sub albums make it optional.
        /// </summary>
        private void uplAlbumsComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			Album album = uplAlbumsComboBox.SelectedItem as Album;

			if (album != null) {
				Boolean isRootAlbum = album.IsRoot();
				// Always selected if a root album is selected and disabled
				uplAlbumNewCheckBox.Checked = isRootAlbum;
				uplAlbumNewCheckBox.Enabled = !isRootAlbum;
			}
		}

        private void uplAlbumNewCheckBox_CheckedChanged(object sender, EventArgs e) {
			Boolean fChecked = uplAlbumNewCheckBox.Checked;
			Boolean fAuto = uplAlbumAutoCheckBox.Checked;
			uplAlbumNameLabel.Enabled = fChecked;
			uplAlbumNameTextBox.Enabled = fChecked;
			uplAlbumFolderLabel.Enabled = fChecked;
			// The folder box is editable only when a new album is requested and the folder is not
			// being generated from the name.
			uplAlbumFolderTextBox.Enabled = fChecked && !fAuto;
			uplAlbumAutoCheckBox.Enabled = fChecked;
        }
		
		/// <summary>
		/// Automatically build folder based upon album's name
		/// </summary>
		private void uplAlbumAutoCheckBox_CheckedChanged(object sender, EventArgs e) {
			Boolean fAuto = uplAlbumAutoCheckBox.Checked;
			uplAlbumFolderTextBox.Enabled = !fAuto;
			if (fAuto) {
				// Attaching and detaching the handler turns the name-to-folder copying on and off.
				// Detaching a handler that is not attached does nothing.
				uplAlbumNameTextBox.TextChanged += new EventHandler(uplAlbumNameTextBox_TextChanged);
			}
			else {
				uplAlbumNameTextBox.TextChanged -= new EventHandler(uplAlbumNameTextBox_TextChanged);
			}
		}
		
		private void uplAlbumNameTextBox_TextChanged(object sender, EventArgs e) {
			Album album = uplAlbumsComboBox.SelectedItem as Album;
			
			if (album != null) {
				Boolean isRootAlbum = album.IsRoot();
				if (isRootAlbum) {
					uplAlbumFolderTextBox.Text = uplAlbumNameTextBox.Text;
				} else {
					// The new folder is nested under the parent folder. For example, parent folder
					// "trips" and name "Rome" give "trips/Rome".
					uplAlbumFolderTextBox.Text = album.Folder + "/" + uplAlbumNameTextBox.Text;
				}
			}
		}

        private void uplPrivacyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            privReturnPanel = ConfigPanel.Upload;
            ShowPanel(ConfigPanel.PrivacyPolicy);
        }
        #endregion

        #region Privacy Policy
		/// <summary>
		/// Privacy close goes back to the panel it was opened from
		/// </summary>
        private void priCloseButton_Click(object sender, EventArgs e) {
			// Going back reinitializes the originating panel. Returning to Upload reloads the
			// albums from the server.
			if (privReturnPanel == ConfigPanel.Publish) {
				ShowPublishPanel();
			}
			if (privReturnPanel == ConfigPanel.Upload) {
				ShowUploadPanel();
			}
		}
        #endregion

		#region Constructor cleanup
        /// <summary>
        /// Shows the configuration dialog and returns true if the user chose to publish.
        /// </summary>
        public static Boolean GetSessionInfo(IWin32Window parent, XmlDocument sessionXml, XmlDocument persistXml) {
            ConfigForm form = new ConfigForm();
            form.sessionXml = sessionXml;
            form.persistXml = persistXml;
            // The result is true only when uplPublishButton_Click set DialogResult to OK. Cancel
            // buttons and the thread-exception handler give false.
            using (form) {
                return form.ShowDialog(parent) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Constructor - Only ConfigForm.GetSessionInfo could access this constructor
        /// </summary>
        private ConfigForm() {
            // The handler is attached to the application-wide ThreadException event. An unhandled
            // UI exception then closes this dialog with Cancel. Dispose detaches it again.
            Application.ThreadException += new ThreadExceptionEventHandler(ConfigForm_ThreadException);
            InitializeComponent();
        }
		
		private enum ConfigPanel {
            Cover,  //cover panel
            Session,     //Session Panel. Used for adding or editing a session
            Publish,     //Publish Panel. Used for choosing a session and signing in
            Upload,     //Upload Panel. Used for uploading photos.
            PrivacyPolicy   //Privacy Policy
        }
		
        private void ConfigForm_ThreadException(object sender, ThreadExceptionEventArgs e) {
            MessageBox.Show(string.Format(applicationThreadException, e.Exception.Message),
                applicationThreadExceptionTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

			Log.Error(e.Exception);
			
            // Setting Cancel makes GetSessionInfo report that nothing should be published.
            DialogResult = DialogResult.Cancel;
            Close();
        }
		
		private void ConfigForm_Load(object sender, EventArgs e) {
			// With saved sessions the user goes straight to choosing one. Otherwise the settings
			// document is initialized and the add-session panel opens.
			if (XmlHelper.PersistHasSessions (persistXml)) {
				ShowPublishPanel();
                return;
			}

            XmlHelper.PersistInitializeDocument(persistXml);
            ShowSessionPanel (false);
        }
		
		/// <summary>
		/// Move from one window to the other.
		/// </summary>
        private void ShowPanel(ConfigPanel panel) {
            // All panels share the same location and overlap, so every one is hidden before only
            // the requested panel is shown.
            this.SuspendLayout();

            coverPanel.Hide();
            sesPanel.Hide();
            pubPanel.Hide();
            uplPanel.Hide();
            priPanel.Hide();

			// Setup AcceptButton and CancelButton for each panel used
            switch (panel) {
                case ConfigPanel.Cover:
					this.AcceptButton = coverNextButton;
					this.CancelButton = coverCancelButton;
                    coverPanel.Show();
                    coverNextButton.Focus();
                    break;
                case ConfigPanel.Session:
                    this.AcceptButton = sesNextButton;
					this.CancelButton = sesCancelButton;
                    sesPanel.Show();
                    sesUrlTextBox.Focus();
                    break;
                case ConfigPanel.Publish:
                    this.AcceptButton = pubNextButton;
                    this.CancelButton = pubCancelButton;
                    pubPanel.Show();
                    pubNextButton.Focus();
                    break;
                case ConfigPanel.Upload:
                    this.AcceptButton = uplPublishButton;
                    this.CancelButton = uplCancelButton;
                    uplPanel.Show();
                    uplPublishButton.Focus();
                    break;
                case ConfigPanel.PrivacyPolicy:
                    this.AcceptButton = priCloseButton;
					// The privacy panel has no cancel button. Escape does nothing there, and
					// leaving goes through priCloseButton.
					this.CancelButton = null;
                    priPanel.Show();
                    priCloseButton.Focus();
                    break;
                default:
                    break;
            }
            this.ResumeLayout();
        }

		static readonly string applicationThreadException = "A problem has occurred in " +
			"this application:\r\n\r\n\t{0}.";
		static readonly string applicationThreadExceptionTitle = "Unexpected error";
		#endregion	
		
		#region Zenphoto specific
		/// <summary>
        /// Session and persisted settings documents
        /// </summary>
        private XmlDocument sessionXml;
        private XmlDocument persistXml;

		/// <summary>
		/// Panel state
		/// </summary>
		private Boolean sesEditMode;
        private ConfigPanel privReturnPanel;
		
		#region Photosize 
		// Dimensions of pic to be uploaded
		private String photoSizeOriginalText;
		private String photoSize2048Text;
		private String photoSize1600Text;
		private String photoSize1280Text;
		private String photoSize1024Text;
		private String photoSize640Text;
		#endregion
		#endregion	
    }
}
