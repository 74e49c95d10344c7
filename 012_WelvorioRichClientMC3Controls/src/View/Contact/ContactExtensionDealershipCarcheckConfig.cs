/*
 * Edits one setting on a dealership contact extension record: the CarCheck odometer import type,
 * chosen from a combo box. Initialize loads the choices from the internal lookup collection. Bind
 * selects the item whose member equals the record's enum value as an integer. Fill casts the
 * selected member back to CarcheckOdometerImportType and stores it on the record.
 */
using Framework = GarveRo;
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Summary description for ContactExtensionDealershipCarcheckConfig.
	/// </summary>
	public class ContactExtensionDealershipCarcheckConfig : AppViewBase
	{
		#region Declarations

		private System.Windows.Forms.Panel panel1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox3;
		/// <summary>
		/// Its SelectedMember holds the integer value of CarcheckOdometerImportType and is the only
		/// value that Bind and Fill exchange with the record.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox odoImportTypeComboBox;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		public ContactExtensionDealershipCarcheckConfig()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Disposes the component container only when called from Dispose(true), then always hands
		/// over to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.appGroupBox3 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.odoImportTypeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.panel1.SuspendLayout();
			this.appGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.appGroupBox3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(438, 62);
			this.panel1.TabIndex = 0;
			// 
			// appGroupBox3
			// 
			this.appGroupBox3.Controls.Add(this.odoImportTypeComboBox);
			this.appGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.appGroupBox3.Name = "appGroupBox3";
			this.appGroupBox3.Size = new System.Drawing.Size(438, 54);
			this.appGroupBox3.TabIndex = 0;
			this.appGroupBox3.TabStop = false;
			this.appGroupBox3.Text = " CarCheck Configuration ";
			// 
			// odoImportTypeComboBox
			// 
			this.odoImportTypeComboBox.Caption = "Odo Import Type";
			this.odoImportTypeComboBox.CaptionWidth = 130;
			this.odoImportTypeComboBox.DropDownWidth = 269;
			this.odoImportTypeComboBox.Location = new System.Drawing.Point(20, 24);
			this.odoImportTypeComboBox.Name = "odoImportTypeComboBox";
			this.odoImportTypeComboBox.Size = new System.Drawing.Size(399, 24);
			this.odoImportTypeComboBox.TabIndex = 0;
			// 
			// ContactExtensionDealershipCarcheckConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panel1);
			this.Name = "ContactExtensionDealershipCarcheckConfig";
			this.Size = new System.Drawing.Size(438, 62);
			this.panel1.ResumeLayout(false);
			this.appGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Base Class Overrides
		public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

			// The items come from the odometer import type lookup, and each item's member is
			// matched against the enum's integer value in Bind.
			odoImportTypeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.CarCheckOdometerImportType, Guid.Empty, false));
		}

		public override void Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			// The as cast gives null for a null argument or any other data object type, so Bind
			// then leaves the combo box unchanged.
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
				// Example: a stored enum value of 2 selects the lookup item whose member is 2.
				odoImportTypeComboBox.SelectedMember = (int)dealerExtDO.CarcheckOdoImportType;
			}
		}

		public override void Fill(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
				// Writes back whatever member is selected, cast to the enum type without a range
				// check.
				dealerExtDO.CarcheckOdoImportType = (Package.Core.DataObjects.CarcheckOdometerImportType) odoImportTypeComboBox.SelectedMember;
			}
		}
		#endregion
	}
}
