/*
 * Provides a view for editing an advert spec. Bind loads two lookup lists into the template combo
 * boxes, then copies the spec's name, template choices, export folder, export email and
 * description into the controls. Fill writes those same six values back into the spec it is given.
 * Bind also keeps the bound spec in a private field, and HandleCommandInvoked does nothing until
 * that field is set. Three buttons help fill the form: one picks the export folder, and the other
 * two splice placeholders or advert text into the template text at the caret.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Dialog;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	/// <summary>
	///	Mercury Component to configure an Advert Spec
	/// </summary>
	public class AdvertSpecDetails : AppViewBase
	{
		#region Design Declaration

		private System.Windows.Forms.OpenFileDialog fileDiag;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbName;
		private System.Windows.Forms.Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cbEditTemplateType;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cbPrintTemplateType;
		private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// This box is disabled in the designer, so the user cannot type a folder here. The value
        /// comes from Bind or from the folder dialog opened by btnBrowse.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbExportFolder;
		private System.Windows.Forms.FolderBrowserDialog folderDiag;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbExportEmail;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnVehicleFields;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbTemplateText;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnUserInput;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Private Members

        /// <summary>
        /// Holds the spec last passed to Bind. It is read only as a null check in
        /// HandleCommandInvoked. Fill writes into its own argument, not into this field.
        /// </summary>
        private DOAdvertSpec advertSpecImage;

        #endregion

        #region Public interface
        public AdvertSpecDetails()
		{
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Components

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.fileDiag = new System.Windows.Forms.OpenFileDialog();
            this.tbName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUserInput = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.tbTemplateText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbExportEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tbExportFolder = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.cbPrintTemplateType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cbEditTemplateType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.folderDiag = new System.Windows.Forms.FolderBrowserDialog();
            this.btnVehicleFields = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileDiag
            // 
            this.fileDiag.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // tbName
            // 
            this.tbName.Caption = "Spec Name";
            this.tbName.Location = new System.Drawing.Point(3, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(420, 22);
            this.tbName.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnVehicleFields);
            this.panel1.Controls.Add(this.btnUserInput);
            this.panel1.Controls.Add(this.tbTemplateText);
            this.panel1.Controls.Add(this.tbExportEmail);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.tbExportFolder);
            this.panel1.Controls.Add(this.cbPrintTemplateType);
            this.panel1.Controls.Add(this.cbEditTemplateType);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 338);
            this.panel1.TabIndex = 0;
            this.panel1.Text = "Edit Details";
            // 
            // btnUserInput
            // 
            this.btnUserInput.Caption = "User Input";
            this.btnUserInput.Location = new System.Drawing.Point(142, 232);
            this.btnUserInput.Name = "btnUserInput";
            this.btnUserInput.Size = new System.Drawing.Size(138, 22);
            this.btnUserInput.TabIndex = 12;
            this.btnUserInput.Click += new System.EventHandler(this.btnUserInput_Click);
            // 
            // tbTemplateText
            // 
            this.tbTemplateText.Caption = "Template Text";
            this.tbTemplateText.DockDescription = System.Windows.Forms.DockStyle.None;
            this.tbTemplateText.Location = new System.Drawing.Point(3, 142);
            this.tbTemplateText.Multiline = true;
            this.tbTemplateText.Name = "tbTemplateText";
            this.tbTemplateText.Size = new System.Drawing.Size(420, 84);
            this.tbTemplateText.TabIndex = 11;
            this.tbTemplateText.TextBoxHeight = 84;
            // 
            // tbExportEmail
            // 
            this.tbExportEmail.Caption = "Export Email";
            this.tbExportEmail.Location = new System.Drawing.Point(3, 114);
            this.tbExportEmail.Name = "tbExportEmail";
            this.tbExportEmail.Size = new System.Drawing.Size(420, 22);
            this.tbExportEmail.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(397, 87);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(26, 21);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tbExportFolder
            // 
            this.tbExportFolder.Caption = "Export Folder";
            this.tbExportFolder.Enabled = false;
            this.tbExportFolder.Location = new System.Drawing.Point(3, 86);
            this.tbExportFolder.Name = "tbExportFolder";
            this.tbExportFolder.Size = new System.Drawing.Size(388, 22);
            this.tbExportFolder.TabIndex = 3;
            // 
            // cbPrintTemplateType
            // 
            this.cbPrintTemplateType.Caption = "Print Type";
            this.cbPrintTemplateType.Location = new System.Drawing.Point(3, 58);
            this.cbPrintTemplateType.Name = "cbPrintTemplateType";
            this.cbPrintTemplateType.Size = new System.Drawing.Size(420, 22);
            this.cbPrintTemplateType.TabIndex = 2;
            // 
            // cbEditTemplateType
            // 
            this.cbEditTemplateType.Caption = "Edit Type";
            this.cbEditTemplateType.Location = new System.Drawing.Point(3, 31);
            this.cbEditTemplateType.Name = "cbEditTemplateType";
            this.cbEditTemplateType.Size = new System.Drawing.Size(420, 22);
            this.cbEditTemplateType.TabIndex = 1;
            // 
            // btnVehicleFields
            // 
            this.btnVehicleFields.Caption = "Vehicle Fields";
            this.btnVehicleFields.Location = new System.Drawing.Point(286, 232);
            this.btnVehicleFields.Name = "btnVehicleFields";
            this.btnVehicleFields.Size = new System.Drawing.Size(138, 22);
            this.btnVehicleFields.TabIndex = 13;
            this.btnVehicleFields.Click += new System.EventHandler(this.VehicleFieldsButton_Click);
            // 
            // AdvertSpecDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "AdvertSpecDetails";
            this.Size = new System.Drawing.Size(662, 338);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
        #endregion

        #region Private Methods

        private DOAdvertSpec GetAdvertSpecImage()
        {
            return this.advertSpecImage;
        }

        private void SetAdvertSpecImage(DOAdvertSpec advertSpecImage)
        {
            this.advertSpecImage = advertSpecImage;
        }

        #endregion

        #region Public override Methods
        
        /// <summary>
        /// Input that is null or not a DOAdvertSpec is ignored, which leaves the controls and the
        /// stored spec as they were.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOAdvertSpec advertSpec = doBase as DOAdvertSpec;
            if (advertSpec != null)
            {
                try
                {
                    // The flag stays raised for the whole load. The finally block clears it even
                    // if a lookup call or an assignment throws.
                    this.IsBinding = true;
                    this.SetAdvertSpecImage(advertSpec);

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // Both lookup lists are loaded before SelectedMember is assigned below, so
                    // each selection is made against the freshly loaded items.
                    cbEditTemplateType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertEditTemplate,
                                                                                       Guid.Empty, false));
                    cbPrintTemplateType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertPrintTemplate,
                                                                                       Guid.Empty, false));

                    tbName.Value = advertSpec.Name;
                    // The enum is stored in the combo box as its numeric value. Fill casts that
                    // number back to the same enum, so the values round-trip unchanged.
                    cbEditTemplateType.SelectedMember = (int)advertSpec.EditTemplate;
                    cbPrintTemplateType.SelectedMember = (int)advertSpec.PrintTemplate;
                    tbExportFolder.Value = advertSpec.ExportFolder;
                    tbExportEmail.Value = advertSpec.ExportEmail;
                    tbTemplateText.Value = advertSpec.Description;
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes into the object passed in, not into advertSpecImage. There is no validation.
        /// Input that is null or of another type is ignored.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOAdvertSpec advertSpec = doBase as DOAdvertSpec;
            if (advertSpec != null)
            {
                advertSpec.Name = tbName.Value;
                advertSpec.EditTemplate = (AdvertEditTemplate)cbEditTemplateType.SelectedMember;
                advertSpec.PrintTemplate = (AdvertPrintTemplate)cbPrintTemplateType.SelectedMember;
                advertSpec.ExportFolder = tbExportFolder.Value;
                advertSpec.ExportEmail = tbExportEmail.Value;
                advertSpec.Description = tbTemplateText.Value;
            }
        }
        #endregion
        #region Events Handler Methods

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The current path is preselected only if it exists on disk. An empty or missing path
            // leaves the dialog's previous selection in place.
            if (System.IO.Directory.Exists(tbExportFolder.Value))
            {
                folderDiag.SelectedPath = tbExportFolder.Value;
            }

            // Cancelling the dialog leaves the export folder unchanged.
            if (folderDiag.ShowDialog(this) == DialogResult.OK)
            {
                tbExportFolder.Value = folderDiag.SelectedPath;
            }
        }

        /// <summary>
        /// Inserts the user-input placeholders chosen in a search dialog into the template text,
        /// replacing any selected text. Nothing changes if the dialog is cancelled or nothing is
        /// chosen.
        /// </summary>
        private void btnUserInput_Click(object sender, EventArgs e)
        {
            DOBaseCollection vehicleAdvertSearchCollection =
                GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.VehicleAdvertUserInputTypes,
                                                                                    Guid.Empty,
                                                                                    false);

            using (GeneralSearchDialog dlg = new GeneralSearchDialog(this.CurrentUserContext, null, "Select Input Types", vehicleAdvertSearchCollection))
            {
                dlg.ShowSelectAll = false;
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedObjects.Count > 0)
                {
                    string val = tbTemplateText.Value;
                    int selStart = tbTemplateText.SelectionStart;
                    int selLength = tbTemplateText.SelectionLength;
                    // The selected text is removed first, so the inserted placeholders replace it.
                    // For example, "Price: X" with the caret at 7 and a selection length of 1
                    // becomes "Price: ".
                    val = val.Remove(selStart, selLength);

                    foreach (DOBase doBase in dlg.SelectedObjects)
                    {
                        string input = ((DOLookupInternal)doBase).GetExportVehicleFieldWildcard();
                        val = val.Insert(selStart, input);
                        // Moving the insert point past each inserted string keeps the items in
                        // selection order. Continuing the example, "{a}" then "{bb}" yield "Price:
                        // {a}{bb}", not "Price: {bb}{a}".
                        selStart += input.Length;
                    }

                    // The text box is written once, after all inserts are done.
                    tbTemplateText.Value = val;
                }
            }
        }

        /// <summary>
        /// Works like btnUserInput_Click, but inserts the descriptions of the advert texts picked
        /// in the vehicle text dialog. While that dialog is open, its add command is routed to
        /// HandleDialogCommandInvoked so new text can be created.
        /// </summary>
        private void VehicleFieldsButton_Click(object sender, EventArgs e)
        {
            using (VehicleAdvertTextSearchDialog vehicleAdvertTextSearchDialog = new VehicleAdvertTextSearchDialog(this.CurrentUserContext, null))
            {
                vehicleAdvertTextSearchDialog.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(HandleDialogCommandInvoked);
                if (vehicleAdvertTextSearchDialog.ShowDialog(this) == DialogResult.OK)
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    string val = tbTemplateText.Value;
                    int selStart = tbTemplateText.SelectionStart;
                    int selLength = tbTemplateText.SelectionLength;
                    val = val.Remove(selStart, selLength);

                    // Each selected object is cast to DOLookupExternal by the foreach. An object
                    // of any other type would throw InvalidCastException.
                    foreach (DOLookupExternal item in vehicleAdvertTextSearchDialog.SelectedObjects)
                    {
                        val = val.Insert(selStart, item.Description);
                        selStart += item.Description.Length;
                    }
                    tbTemplateText.Value = val;
                }
                // The handler is detached after the dialog closes and before the using block
                // disposes the dialog.
                vehicleAdvertTextSearchDialog.CommandInvoked -= new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(HandleDialogCommandInvoked);
            }
        }

        /// <summary>
        /// Shows the wait cursor while the command is handled. The finally block restores the
        /// default cursor even if handling throws.
        /// </summary>
        private void HandleDialogCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                HandleCommandInvoked(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reacts only to ListAdd, and only after Bind has stored a spec. It creates a new advert
        /// text lookup, lets the user edit it, saves it only on OK, and then inserts its
        /// description into the template text.
        /// </summary>
        private void HandleCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            if (GetAdvertSpecImage() != null)
            {
                if (e.Command == ActionCodes.ListAdd)
                {
                    BFEnvironment bfEnvironment = this.GetBFEnvironment(CurrentUserContext);

                    DOLookupExternal lookupExternal =
                        bfEnvironment.CreateLookupExternal(VehicleClass.None,
                                                          LookupExternalCollection.VehicleAdvertText);

                    using (Welvorio.RichClient.MC3Controls.Dialog.AdvertText.EditAdvertTextDialog dlg =
                        new Welvorio.RichClient.MC3Controls.Dialog.AdvertText.EditAdvertTextDialog(this.CurrentUserContext, lookupExternal))
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            bfEnvironment.SaveLookupExternal(null, lookupExternal);

                            string val = tbTemplateText.Value;
                            // Unlike the two button handlers, this inserts at the caret without
                            // removing any selected text.
                            val = val.Insert(tbTemplateText.SelectionStart, lookupExternal.Description);
                            tbTemplateText.Value = val;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
