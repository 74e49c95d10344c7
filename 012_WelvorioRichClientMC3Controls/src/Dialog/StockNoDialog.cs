/*
 * A dialog that edits a vehicle's stock number. BindFormData shows the vehicle's current StockNo
 * in a zero-precision decimal box. On accept, Fill looks up the entered number and throws a
 * ValidationException if a different vehicle already uses it. Otherwise it copies the number into
 * StockNo, which callers read after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.Common.Exceptions;


namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class StockNoDialog : AppFormBase
	{
		private AppButton btnAccept;
		private AppButton btnCancel;
		private Panel pnlButtons;
		private AppDecimalBox txtStockNo;
		private Container components;
		/// <summary>
		/// Stays 0 until Fill succeeds, because BindFormData writes only to the text box.
		/// </summary>
		private int _stockNo;

		private void InitializeComponent()
		{
			this.btnAccept = new AppButton();
			this.btnCancel = new AppButton();
			this.pnlButtons = new Panel();
			this.txtStockNo = new AppDecimalBox();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_OK");
			this.btnAccept.Location = new Point(153, 50);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(96, 29);
			this.btnAccept.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_Cancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(256, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 29);
			this.btnCancel.TabIndex = 2;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.txtStockNo);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnAccept);
			this.pnlButtons.Dock = DockStyle.Fill;
			this.pnlButtons.Location = new Point(0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(364, 91);
			this.pnlButtons.TabIndex = 0;
			// 
			// txtStockNo
			// 
			this.txtStockNo.Caption = LanguageConvert.Instance.GetTranslationLabel("StockNo", "Vehicle");
			this.txtStockNo.CaptionWidth = 100;
			this.txtStockNo.Location = new Point(12, 12);
			this.txtStockNo.Name = "txtStockNo";
			this.txtStockNo.Precision = 0;
			this.txtStockNo.Size = new System.Drawing.Size(340, 26);
			this.txtStockNo.TabIndex = 0;
			this.txtStockNo.TextBoxHeight = 23;
			// 
			// form
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackColor = Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 91);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(380, 130);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 130);
			this.Name = @"PurchasingSold";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterParent;
			Text = Library.Infrastructure.GetLanguageLabel("Lbl_Vehicle");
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
		public StockNoDialog()
		{
			InitializeComponent();
		}

		public StockNoDialog(ApplicationUserContext userContext, DOVehicle vehicle)
			: base(userContext, vehicle)
		{
			InitializeComponent();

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

		#region Data Object Facade

		#region StockNo
		public int StockNo
		{
			get
			{
				return _stockNo;
			}
			set
			{
				_stockNo = value;
			}
		}

		#endregion
		#endregion

		#region Methods

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// An exception from Fill leaves this method before the OK result is set and before Close
		/// runs.
		/// </summary>
		protected override void OnFormAccept()
		{
			if (CurrentUserContext != null)
			{
				Fill();
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Library.Infrastructure.GetLanguageLabel("Lbl_Vehicle");
		}

		protected override void BindFormData(DOBase doBase)
		{

			// Only a DOVehicle fills the box; any other data object leaves it at its initial
			// value.
			if (doBase is DOVehicle)
			{
				this.txtStockNo.Value = ((DOVehicle)doBase).StockNo;
			}
		}

		protected void Fill()
		{
			// Without a vehicle as the current data object, Fill changes nothing, and OnFormAccept
			// still returns OK.
			DOVehicle vehicle = this.CurrentDataObject as DOVehicle;

			if (vehicle != null)
			{
				DOVehicle stockNo = GetBFVehicle(CurrentUserContext).SelectVehicle((int)this.txtStockNo.Value, false);
				// A match with the same Id is the vehicle being edited. For example, if vehicle A
				// holds 17 and vehicle B holds 20, entering 17 on A passes and entering 20 throws.
				if ((stockNo != null) && (stockNo.Id != vehicle.Id))
				{
					throw new ValidationException(Library.Infrastructure.GetLanguageMessage("StockNoValidation"));
				}
				this.StockNo = (int)this.txtStockNo.Value;
			}
		}
		#endregion
	}
}
