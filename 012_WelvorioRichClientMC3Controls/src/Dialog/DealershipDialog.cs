/*
 * A modal dialog that lets the user pick one dealership from a combo box and returns the choice
 * through SelectedDealershipId. The two-argument constructor stores the caller's id. BindFormData
 * loads the company's dealerships and preselects that id. Accepting copies the combo's current
 * selection back into the id and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class DealershipDialog : AppFormBase
	{
		private AppButton btnAccept;
		private AppButton btnCancel;
		private Panel pnlButtons;
		private AppComboBox cboDealerships;
		private Container components;
		private Guid _dealershipId;

		private void InitializeComponent()
		{
			this.btnAccept = new AppButton();
			this.btnCancel = new AppButton();
			this.pnlButtons = new Panel();
			this.cboDealerships = new AppComboBox();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_OK");
			this.btnAccept.Location = new Point(224, 44);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(96, 26);
			this.btnAccept.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_Cancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(327, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 26);
			this.btnCancel.TabIndex = 2;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cboDealerships);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnAccept);
			this.pnlButtons.Dock = DockStyle.Fill;
			this.pnlButtons.Location = new Point(0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(434, 83);
			this.pnlButtons.TabIndex = 0;
			// 
			// cboDealerships
			// 
			this.cboDealerships.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_Dealership");
			this.cboDealerships.CaptionWidth = 168;
			this.cboDealerships.DescriptionWidth = 316;
			this.cboDealerships.DockDescription = DockStyle.Right;
			this.cboDealerships.Location = new Point(15, 12);
			this.cboDealerships.Name = "cboDealerships";
			this.cboDealerships.Size = new System.Drawing.Size(408, 26);
			this.cboDealerships.TabIndex = 0;
			// 
			// form
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackColor = Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(434, 83);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(450, 122);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 122);
			this.Name = @"Dealership";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterParent;
			Text = Library.Infrastructure.GetLanguageLabel("Lbl_Dealership");
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#region Public Structures
		public ApplicationUserContext DialogUserContext
		{
			get { return CurrentUserContext; }
		}
		#endregion

		#region Constructor(s)
		public DealershipDialog()
		{
			InitializeComponent();
		}

		public DealershipDialog(ApplicationUserContext userContext, Guid dealershipId)
			: base(userContext, null)
		{
			InitializeComponent();
			// Stores the caller's id, which BindFormData later uses to preselect the matching
			// combo entry.
			SelectedDealershipId = dealershipId;

			InitializeComponentApp();
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Methods

		/// <summary>
		/// The empty override means the base class's closing handling is not run for this dialog.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
		}

		protected override void OnFormAccept()
		{
			// Without a user context, accepting does nothing and the dialog is neither filled nor
			// closed.
			if (CurrentUserContext != null)
			{
				Fill();
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Library.Infrastructure.GetLanguageLabel("Lbl_Dealership");
		}

		#region Dealership Id

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Guid SelectedDealershipId
		{
			get
			{
				return _dealershipId;
			}
			set
			{
				_dealershipId = value;
			}
		}

		#endregion

		protected override void BindFormData(DOBase doBase)
		{
			BFCompany company = GetBFCompany(CurrentUserContext);

			// The list is loaded before SelectedGuid is set, so the preselection applies to the
			// freshly loaded items.
			cboDealerships.SetItems(company.SelectDealerships(Guid.Empty, false));
			cboDealerships.SelectedGuid = SelectedDealershipId;
		}
		/// <summary>
		/// Called from OnFormAccept before the OK result is set, so a caller reading
		/// SelectedDealershipId after ShowDialog gets the user's pick rather than the initial id.
		/// </summary>
		protected void Fill()
		{
			SelectedDealershipId = cboDealerships.SelectedGuid;
		}
		#endregion
	}
}
