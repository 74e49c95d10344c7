/*
 * Provides the edit step of the export text wizard. On opening, it disables Back, shows OK on the
 * Next button and binds the wizard's current lookup entry to a VehicleExportText panel. On Next it
 * writes the panel back into that entry and saves it through the business-facade environment.
 * Entries arrive from the list step, which sets CurrentEntity before it navigates here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GarveRo.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.ExportText
{
	public class WizardStepExportTextEdit : AppWizardStepBase<DOLookupExternal>
	{
		/// <summary>
		/// Panel that displays and fills the context's current DOLookupExternal.
		/// </summary>
		private VehicleExportText _panelEntity;
		private System.ComponentModel.IContainer components;
		
		public WizardStepExportTextEdit() : base()
		{
			this.InitializeComponent();
		}

		public WizardStepExportTextEdit(ApplicationUserContext userContext, WizardContextExportText wizContextExportText)
			: base(userContext, wizContextExportText)
		{
			this.InitializeComponent();
		}
		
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

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._panelEntity = new VehicleExportText();
			this.SuspendLayout();
			// 
			// _panelEntity
			// 
			this._panelEntity.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelEntity.Location = new System.Drawing.Point(0, 0);
			this._panelEntity.Name = "_panelEntity";
			this._panelEntity.Size = new System.Drawing.Size(560, 221);
			this._panelEntity.TabIndex = 0;
			// 
			// WizardStepExportTextEdit
			// 
			this.Controls.Add(this._panelEntity);
			this.Name = "WizardStepEmailEdit";
			this.Size = new System.Drawing.Size(560, 221);
			this.ResumeLayout(false);
		}
		#endregion

		public override string StepTitle
		{
			get
			{
				return "Add/Edit Export Text";
			}
		}

		/// <summary>
		/// Runs each time the step opens, so it rebinds whatever entry the list step last placed in
		/// CurrentEntity.
		/// </summary>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
			this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, ApplicationUserContext.LocalizationDictionary.OK);

			this._panelEntity.Initialize(this.CurrentUserContext);
			this._panelEntity.Bind(this.WizContext.CurrentEntity);
		}
		
		public override int Next()
		{
			BFEnvironment env = this.GetBFEnvironment(this.CurrentUserContext);

			// The panel's values must be copied into CurrentEntity before SaveLookupExternal;
			// otherwise the entry would be saved without the edits.
			this._panelEntity.Fill(this.WizContext.CurrentEntity);

			// The same save call serves both Add and Edit, and CurrentOperationId is not read
			// here.
			env.SaveLookupExternal(null, this.WizContext.CurrentEntity);

			// Returns None, the list step.
			return (int)EntityEditWizardButton.None; ;
		}

		/// <summary>
		/// Returns the same code as Next but skips Fill and the save, so edits in the panel are
		/// dropped.
		/// </summary>
		public override int Close(CancelEventArgs e)
		{
			return (int)EntityEditWizardButton.None; ;
		}
	}
}
