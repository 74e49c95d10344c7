/*
 * Shows and edits the FTP export settings of a DOExportSpec. Bind copies the spec's FTP server,
 * credentials, transfer mode, data and image paths, zip and SSL settings into the controls, and
 * Fill copies them back into a spec, so the two must stay mirror images of each other field for
 * field. UpdateUserInterface switches the zip-dependent controls; it runs at the end of Bind and
 * on every change of the zip checkbox. When the spec includes configuration info, the server box
 * is disabled on bind and Fill leaves the spec's server untouched.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
namespace Welvorio.RichClient.MC3Controls.View.Export
{
	/// <summary>
	/// User control that captures Admin |FTP export parameters for the MC3 ViewerSetup system.
	/// </summary>
	public class ExportParamAdminFTP : AppViewBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExportParamAdminFTP() : base()
		{
			
			// required designer code
			InitializeComponent();

			// initialize
			this.acEUFTPServer.ShowCaption = true;
			// The caption flags are set after InitializeComponent because the controls only exist
			// once it has run; the SSL checkbox, zip checkbox and zip name box are not given this
			// setting here.
			this.acEUFTPUsername.ShowCaption = true;
			this.acEUFTPPassword.ShowCaption = true;
			this.acEUFTPDataFilePath.ShowCaption = true;
			this.acEUFTPDataFileName.ShowCaption = true;
			this.acEUFTPImageFilePath.ShowCaption = true;
			this.acEUFTPImageFileName.ShowCaption = true;
									
		}		

		/// <summary>
		/// Parameterized constructor that takes in and saves an ApplicationUserContext.
		/// </summary>
		/// <param name="userContext">An ApplicationUserContext which the user control will 
		/// use for its lifetime.</param> 
		/// <param name="exportSpec">A data object representing an MC3 Export Specification</param>
		public ExportParamAdminFTP(ApplicationUserContext userContext, DOExportSpec exportSpec) : base()
		{
			// The user context is assigned before InitializeComponent; the exportSpec argument is
			// not kept, and the controls are only loaded through Bind.
			CurrentUserContext =  userContext;

			// required designer code
			InitializeComponent();

			// initialize
			this.acEUFTPServer.ShowCaption = true;
			this.acEUFTPUsername.ShowCaption = true;
			this.acEUFTPPassword.ShowCaption = true;
			this.acEUFTPDataFilePath.ShowCaption = true;
			this.acEUFTPDataFileName.ShowCaption = true;
			this.acEUFTPImageFilePath.ShowCaption = true;
			this.acEUFTPImageFileName.ShowCaption = true;
		}


		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.acGBFTP = new System.Windows.Forms.Panel();
            this.acEUFTPUseSSL = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.acEUPanFTPServer = new System.Windows.Forms.Panel();
            this.acEUFTPServer = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acERBFTPPortActive = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.acERBFTPPassiveActive = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.acEUFTPPassword = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPUsername = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPDataFilePath = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPDataFileName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPImageFileName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPImageFilePath = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acEUFTPZipCheckbox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.acEUFTPZipName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.acGBFTP.SuspendLayout();
            this.acEUPanFTPServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // acGBFTP
            // 
            this.acGBFTP.Controls.Add(this.acEUFTPZipName);
            this.acGBFTP.Controls.Add(this.acEUFTPZipCheckbox);
            this.acGBFTP.Controls.Add(this.acEUFTPDataFileName);
            this.acGBFTP.Controls.Add(this.acEUFTPImageFileName);
            this.acGBFTP.Controls.Add(this.acEUFTPImageFilePath);
            this.acGBFTP.Controls.Add(this.acEUFTPDataFilePath);
            this.acGBFTP.Controls.Add(this.acEUPanFTPServer);
            this.acGBFTP.Controls.Add(this.acEUFTPPassword);
            this.acGBFTP.Controls.Add(this.acEUFTPUsername);
            this.acGBFTP.Controls.Add(this.acEUFTPServer);
            this.acGBFTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acGBFTP.Location = new System.Drawing.Point(0, 0);
            this.acGBFTP.Name = "acGBFTP";
            this.acGBFTP.Size = new System.Drawing.Size(588, 137);
            this.acGBFTP.TabIndex = 0;
            // 
            // acEUFTPUseSSL
            // 
            this.acEUFTPUseSSL.Caption = "Use SSL";
            this.acEUFTPUseSSL.Location = new System.Drawing.Point(0, 2);
            this.acEUFTPUseSSL.Name = "acEUFTPUseSSL";
            this.acEUFTPUseSSL.Size = new System.Drawing.Size(72, 17);
            this.acEUFTPUseSSL.TabIndex = 10;
            // 
            // acEUPanFTPServer
            // 
            this.acEUPanFTPServer.Controls.Add(this.acEUFTPUseSSL);
            this.acEUPanFTPServer.Controls.Add(this.acERBFTPPortActive);
            this.acEUPanFTPServer.Controls.Add(this.acERBFTPPassiveActive);
            this.acEUPanFTPServer.Location = new System.Drawing.Point(292, 30);
            this.acEUPanFTPServer.Name = "acEUPanFTPServer";
            this.acEUPanFTPServer.Size = new System.Drawing.Size(260, 22);
            this.acEUPanFTPServer.TabIndex = 3;
            // 
            // acEUFTPServer
            // 
            this.acEUFTPServer.Caption = "FTP Server:";
            this.acEUFTPServer.CaptionWidth = 120;
            this.acEUFTPServer.Location = new System.Drawing.Point(17, 3);
            this.acEUFTPServer.Name = "acEUFTPServer";
            this.acEUFTPServer.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPServer.TabIndex = 0;
            // 
            // acERBFTPPortActive
            // 
            this.acERBFTPPortActive.Caption = "Port";
            this.acERBFTPPortActive.Location = new System.Drawing.Point(123, 1);
            this.acERBFTPPortActive.Name = "acERBFTPPortActive";
            this.acERBFTPPortActive.Size = new System.Drawing.Size(64, 20);
            this.acERBFTPPortActive.TabIndex = 0;
            // 
            // acERBFTPPassiveActive
            // 
            this.acERBFTPPassiveActive.Caption = "Passive";
            this.acERBFTPPassiveActive.Location = new System.Drawing.Point(193, 1);
            this.acERBFTPPassiveActive.Name = "acERBFTPPassiveActive";
            this.acERBFTPPassiveActive.Size = new System.Drawing.Size(64, 20);
            this.acERBFTPPassiveActive.TabIndex = 1;
            // 
            // acEUFTPPassword
            // 
            this.acEUFTPPassword.Caption = "Password:";
            this.acEUFTPPassword.CaptionWidth = 120;
            this.acEUFTPPassword.Location = new System.Drawing.Point(17, 30);
            this.acEUFTPPassword.Name = "acEUFTPPassword";
            this.acEUFTPPassword.PasswordChar = '*';
            this.acEUFTPPassword.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPPassword.TabIndex = 2;
            // 
            // acEUFTPUsername
            // 
            this.acEUFTPUsername.Caption = "Username:";
            this.acEUFTPUsername.CaptionWidth = 120;
            this.acEUFTPUsername.Location = new System.Drawing.Point(292, 3);
            this.acEUFTPUsername.Name = "acEUFTPUsername";
            this.acEUFTPUsername.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPUsername.TabIndex = 1;
            // 
            // acEUFTPDataFilePath
            // 
            this.acEUFTPDataFilePath.Caption = "Data File Path:";
            this.acEUFTPDataFilePath.CaptionWidth = 120;
            this.acEUFTPDataFilePath.Location = new System.Drawing.Point(17, 86);
            this.acEUFTPDataFilePath.Name = "acEUFTPDataFilePath";
            this.acEUFTPDataFilePath.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPDataFilePath.TabIndex = 6;
            // 
            // acEUFTPDataFileName
            // 
            this.acEUFTPDataFileName.Caption = "Data File Name:";
            this.acEUFTPDataFileName.CaptionWidth = 120;
            this.acEUFTPDataFileName.Location = new System.Drawing.Point(292, 86);
            this.acEUFTPDataFileName.Name = "acEUFTPDataFileName";
            this.acEUFTPDataFileName.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPDataFileName.TabIndex = 7;
            // 
            // acEUFTPImageFileName
            // 
            this.acEUFTPImageFileName.Caption = "Image File Name:";
            this.acEUFTPImageFileName.CaptionWidth = 120;
            this.acEUFTPImageFileName.Location = new System.Drawing.Point(292, 114);
            this.acEUFTPImageFileName.Name = "acEUFTPImageFileName";
            this.acEUFTPImageFileName.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPImageFileName.TabIndex = 9;
            // 
            // acEUFTPImageFilePath
            // 
            this.acEUFTPImageFilePath.Caption = "Image File Path:";
            this.acEUFTPImageFilePath.CaptionWidth = 120;
            this.acEUFTPImageFilePath.Location = new System.Drawing.Point(17, 114);
            this.acEUFTPImageFilePath.Name = "acEUFTPImageFilePath";
            this.acEUFTPImageFilePath.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPImageFilePath.TabIndex = 8;
            // 
            // acEUFTPZipCheckbox
            // 
            this.acEUFTPZipCheckbox.Caption = "Zip File";
            this.acEUFTPZipCheckbox.Location = new System.Drawing.Point(17, 60);
            this.acEUFTPZipCheckbox.Name = "acEUFTPZipCheckbox";
            this.acEUFTPZipCheckbox.Size = new System.Drawing.Size(195, 17);
            this.acEUFTPZipCheckbox.TabIndex = 4;
            this.acEUFTPZipCheckbox.ValueChanged += new System.EventHandler(this.acEUFTPZipCheckbox_ValueChanged);
            // 
            // acEUFTPZipName
            // 
            this.acEUFTPZipName.Caption = "Zip Name:";
            this.acEUFTPZipName.CaptionWidth = 120;
            this.acEUFTPZipName.Location = new System.Drawing.Point(292, 58);
            this.acEUFTPZipName.Name = "acEUFTPZipName";
            this.acEUFTPZipName.Size = new System.Drawing.Size(260, 22);
            this.acEUFTPZipName.TabIndex = 5;
            // 
            // ExportParamAdminFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.acGBFTP);
            this.Name = "ExportParamAdminFTP";
            this.Size = new System.Drawing.Size(588, 137);
            this.acGBFTP.ResumeLayout(false);
            this.acEUPanFTPServer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/***********************************************************/
		// PUBLIC PROPERTIES
		/***********************************************************/

		#region Public Properties

		/// <summary>
		/// Get/Set CurrentExportSpec property
		/// </summary>
        public DOExportSpec CurrentExportSpec
		{
			// Backed by mvExportSpec; Bind sets it, and Fill neither reads nor changes it.
			get { return mvExportSpec; }
			set { mvExportSpec = value; }
		}		
		#endregion

		/***********************************************************/
		// VIEW METHODS
		/***********************************************************/

		#region View methods

		/// <summary>
		/// Implementation of data-object binding for this view.
		/// </summary>
		/// <param name="dataObject">DOBase data object instance.</param>
		public override void Bind(DOBase dataObject)
		{
            // cast and store data object parameter
            DOExportSpec exportSpec = dataObject as DOExportSpec;
            // Anything that is not a DOExportSpec, including null, leaves the controls and
            // CurrentExportSpec unchanged.
            if (exportSpec != null)
            {
                CurrentExportSpec = exportSpec;
                // bind data object to screen
                acEUFTPServer.Value = exportSpec.PersistTypeFTPServer;
                acEUFTPUsername.Value = exportSpec.PersistTypeFTPUsername;
                acEUFTPPassword.Value = exportSpec.PersistTypeFTPPassword;
                // Only the passive flag is stored, so the Port button is set to its opposite and
                // exactly one of the two shows as chosen, e.g. IsPassive false selects Port.
                acERBFTPPassiveActive.Value = exportSpec.PersistTypeFTPIsPassive;
                acERBFTPPortActive.Value = !(acERBFTPPassiveActive.Value);
                acEUFTPDataFilePath.Value = exportSpec.PersistTypeFTPDataFilePath;
                acEUFTPDataFileName.Value = exportSpec.PersistTypeFTPDataFileName;
                acEUFTPImageFilePath.Value = exportSpec.PersistTypeFTPImageFilePath;
                // The Image File Name box is bound to the spec's image file prefix, and Fill
                // writes it back to that same prefix property.
                acEUFTPImageFileName.Value = exportSpec.PersistTypeFTPImageFilePrefix;
                acEUFTPZipCheckbox.Value = exportSpec.PersistTypeFTPIsZipped;
                acEUFTPZipName.Value = exportSpec.PersistTypeFTPZipFileName;
                acEUFTPUseSSL.Value = exportSpec.PersistTypeFTPUseSsl;
                // With configuration info included the server cannot be edited here; Fill checks
                // the same flag before writing the server.
                acEUFTPServer.Enabled = !exportSpec.ExportFlagsIncludeConfigurationInfo;
                // Runs last so the zip name state, data path caption and image path state match
                // the zip flag just bound.
                UpdateUserInterface();
            }
		}

		/// <summary>
		/// Implementation of data-object filling for this view
		/// </summary>
		/// <param name="dataObject">DOBase dataobject instance</param>
		public override void Fill(DOBase dataObject)
		{
			// cast and store data object parameter
            DOExportSpec exportSpec = dataObject as DOExportSpec;
			// Fill writes only into the object passed in; a null or non-DOExportSpec argument
			// writes nothing.
			if (exportSpec != null)
			{
				// fill data object from the screen controls
                if (!exportSpec.ExportFlagsIncludeConfigurationInfo)
                {
                    // Skipped when configuration info is included, so the spec keeps its own
                    // server instead of the disabled box's value.
                    exportSpec.PersistTypeFTPServer = acEUFTPServer.Value;
                }
                exportSpec.PersistTypeFTPUsername = acEUFTPUsername.Value;
                exportSpec.PersistTypeFTPPassword = acEUFTPPassword.Value;
                // The transfer mode is saved from the Passive button alone; the Port button is
                // never read back.
                exportSpec.PersistTypeFTPIsPassive = acERBFTPPassiveActive.Value;
                exportSpec.PersistTypeFTPDataFilePath = acEUFTPDataFilePath.Value;
                exportSpec.PersistTypeFTPDataFileName = acEUFTPDataFileName.Value;
                exportSpec.PersistTypeFTPImageFilePath = acEUFTPImageFilePath.Value;
                exportSpec.PersistTypeFTPImageFilePrefix = acEUFTPImageFileName.Value;
                exportSpec.PersistTypeFTPIsZipped = acEUFTPZipCheckbox.Value;
                exportSpec.PersistTypeFTPZipFileName = acEUFTPZipName.Value;
                exportSpec.PersistTypeFTPUseSsl = acEUFTPUseSSL.Value;
			}
		}
		#endregion

        /// <summary>
        /// Update the user interface depending on the zip checkbox
        /// </summary>
        private void acEUFTPZipCheckbox_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the zip-dependent controls in step when the user ticks or clears Zip File.
            UpdateUserInterface();
        }

        /// <summary>
        /// Update the user interface depending on the zip checkbox
        /// </summary>
        private void UpdateUserInterface()
        {
            // *** Zip Files?
            if (acEUFTPZipCheckbox.Value)
            {
                // Zipped: the zip name becomes editable, the data path is relabelled as a
                // subfolder and the image path is disabled; unzipped reverses all three. Fill
                // still writes both path values either way.
                acEUFTPZipName.Enabled = true;
                acEUFTPDataFilePath.Caption = "Data Subfolder:";
                acEUFTPImageFilePath.Enabled = false;
            }
            else
            {
                acEUFTPZipName.Enabled = false;
                acEUFTPDataFilePath.Caption = "Data File Path:";
                acEUFTPImageFilePath.Enabled = true;
            }
        }


        /// <summary>
        /// Docked panel that fills the control and holds every input of this view.
        /// </summary>
        private System.Windows.Forms.Panel acGBFTP;

        /// <summary>
        /// Holds the SSL checkbox and the Port and Passive radio buttons on the row beside the
        /// password box.
        /// </summary>
        private System.Windows.Forms.Panel acEUPanFTPServer;

        private AppRadioButton acERBFTPPortActive;

        private AppRadioButton acERBFTPPassiveActive;

        private AppTextBox acEUFTPPassword;

        private AppTextBox acEUFTPUsername;

        private AppTextBox acEUFTPServer;

        private AppTextBox acEUFTPDataFilePath;

        private AppTextBox acEUFTPDataFileName;

        private AppTextBox acEUFTPImageFileName;

        private AppTextBox acEUFTPImageFilePath;

        private AppCheckBox acEUFTPZipCheckbox;

        private AppTextBox acEUFTPZipName;

        private AppCheckBox acEUFTPUseSSL;

        /// <summary>
        /// Spec last passed to Bind or assigned through CurrentExportSpec.
        /// </summary>
        private DOExportSpec mvExportSpec;
	}
}
