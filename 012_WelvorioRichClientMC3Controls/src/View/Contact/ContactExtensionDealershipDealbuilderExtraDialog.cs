/*
 * Maintains a list of extra products and one recommended product. The list is shown in a grid
 * view, and the same list, led by the product the trade facade returns for an empty id, fills a
 * combo box for choosing the recommended product. Callers call PopulateForm before ShowDialog and
 * read SelectedProducts and RecommendedProduct afterwards. The Add button opens a product search,
 * and new-product commands raised inside that search create and save a product. Every change ends
 * in Refresh, which rebuilds the grid and combo while IsBinding is true.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities.Events;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	public class ContactExtensionDealershipDealbuilderExtraDialog : AppFormBase
	{
		private AppButton okButton;
		private AppButton cancelButton;
		private Panel contactExtDealershipPanel;
		private ViewContainer dealbuilderExtra;
		private AppButton removeButton;
		private AppButton addButton;
		private AppGroupBox dealbuilderExtraGroupBox;
		private AppLabel noneLabel;
		private AppGroupBox optionsGroupBox;
		private Panel optionsPanel;
		private AppComboBox bestProductComboBox;
		private AppPanel noticePanel;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Appended to Constants.Extra to form the window caption in GetFormCaption.
		/// </summary>
		private string _extraCategory = null;

		public DOBaseCollection _selectedProducts;
		public DOProduct _recommendedProduct;

		public ApplicationUserContext DialogUserContext
		{
			get { return CurrentUserContext; }
		}

		public ContactExtensionDealershipDealbuilderExtraDialog()
		{
			InitializeComponent();
		}

		public ContactExtensionDealershipDealbuilderExtraDialog(ApplicationUserContext userContext, string extraCategory)
            : base(userContext, null)
		{
			InitializeComponent();
			ExtraCategory = extraCategory;
			InitializeComponentApp();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.okButton = new AppButton();
			this.cancelButton = new AppButton();
			this.contactExtDealershipPanel = new System.Windows.Forms.Panel();
			this.dealbuilderExtraGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.noticePanel = new AppPanel();
			this.dealbuilderExtra = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.noneLabel = new AppLabel();
			this.optionsGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.bestProductComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.optionsPanel = new System.Windows.Forms.Panel();
			this.removeButton = new AppButton();
			this.addButton = new AppButton();
			this.contactExtDealershipPanel.SuspendLayout();
			this.dealbuilderExtraGroupBox.SuspendLayout();
			this.noticePanel.SuspendLayout();
			this.optionsGroupBox.SuspendLayout();
			this.optionsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.okButton.Caption = Constants.Ok;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(368, 9);
			this.okButton.Name = Constants.OkButton;
			this.okButton.Size = new System.Drawing.Size(96, 28);
			this.okButton.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.cancelButton.Caption = Constants.Cancel;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(470, 9);
			this.cancelButton.Name = Constants.CancelButton;
			this.cancelButton.Size = new System.Drawing.Size(96, 28);
			this.cancelButton.TabIndex = 3;
			// 
			// contactExtDealershipPanel
			// 
			this.contactExtDealershipPanel.Controls.Add(this.dealbuilderExtraGroupBox);
			this.contactExtDealershipPanel.Controls.Add(this.optionsGroupBox);
			this.contactExtDealershipPanel.Controls.Add(this.optionsPanel);
			this.contactExtDealershipPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contactExtDealershipPanel.Location = new System.Drawing.Point(3, 3);
			this.contactExtDealershipPanel.Name = Constants.ContactExtensionDealershipDealbuilderPanel;
			this.contactExtDealershipPanel.Size = new System.Drawing.Size(578, 415);
			this.contactExtDealershipPanel.TabIndex = 0;
			// 
			// dealbuilderExtraGroupBox
			// 
			this.dealbuilderExtraGroupBox.Controls.Add(this.noticePanel);
			this.dealbuilderExtraGroupBox.Controls.Add(this.noneLabel);
			this.dealbuilderExtraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dealbuilderExtraGroupBox.Location = new System.Drawing.Point(0, 0);
			this.dealbuilderExtraGroupBox.Name = Constants.DealbuilderExtraGroupBox;
			this.dealbuilderExtraGroupBox.Padding = new System.Windows.Forms.Padding(6);
			this.dealbuilderExtraGroupBox.Size = new System.Drawing.Size(578, 273);
			this.dealbuilderExtraGroupBox.TabIndex = 0;
			this.dealbuilderExtraGroupBox.TabStop = false;
			this.dealbuilderExtraGroupBox.Text = Constants.DealbuilderExtraGroupBoxText;
			// 
			// noticePanel
			// 
			this.noticePanel.BackColor = System.Drawing.Color.White;
			this.noticePanel.BorderColor = System.Drawing.Color.DimGray;
			this.noticePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.noticePanel.Controls.Add(this.dealbuilderExtra);
			this.noticePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.noticePanel.Location = new System.Drawing.Point(6, 22);
			this.noticePanel.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
			this.noticePanel.Name = Constants.NoticePanel;
			this.noticePanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.noticePanel.Size = new System.Drawing.Size(566, 245);
			this.noticePanel.TabIndex = 3;
			// 
			// dealbuilderExtra
			// 
			this.dealbuilderExtra.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dealbuilderExtra.Location = new System.Drawing.Point(6, 3);
			this.dealbuilderExtra.Name = Constants.DealbuilderExtra;
			this.dealbuilderExtra.Size = new System.Drawing.Size(554, 236);
			this.dealbuilderExtra.TabIndex = 0;
			// 
			// noneLabel
			// 
			this.noneLabel.Location = new System.Drawing.Point(140, 130);
			this.noneLabel.Name = Constants.NoneLabel;
			this.noneLabel.Size = new System.Drawing.Size(244, 18);
			this.noneLabel.TabIndex = 1;
			this.noneLabel.TabStop = false;
			// 
			// optionsGroupBox
			// 
			this.optionsGroupBox.Controls.Add(this.bestProductComboBox);
			this.optionsGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.optionsGroupBox.Location = new System.Drawing.Point(0, 273);
			this.optionsGroupBox.Name = Constants.OptionsGroupBox;
			this.optionsGroupBox.Size = new System.Drawing.Size(578, 90);
			this.optionsGroupBox.TabIndex = 1;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = Constants.Options;
			// 
			// bestProductComboBox
			// 
			this.bestProductComboBox.Caption = Constants.BestProduct;
			this.bestProductComboBox.DescriptionWidth = 316;
			this.bestProductComboBox.DockDescription = System.Windows.Forms.DockStyle.Left;
			this.bestProductComboBox.Location = new System.Drawing.Point(12, 22);
			this.bestProductComboBox.Name = Constants.BestProductComboBox;
			this.bestProductComboBox.Size = new System.Drawing.Size(340, 24);
			this.bestProductComboBox.TabIndex = 0;
			this.bestProductComboBox.ValueChanged += new System.EventHandler(this.BestProductComboBoxValueChanged);
			// 
			// optionsPanel
			// 
			this.optionsPanel.Controls.Add(this.removeButton);
			this.optionsPanel.Controls.Add(this.addButton);
			this.optionsPanel.Controls.Add(this.okButton);
			this.optionsPanel.Controls.Add(this.cancelButton);
			this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.optionsPanel.Location = new System.Drawing.Point(0, 363);
			this.optionsPanel.Name = Constants.OptionsPanel;
			this.optionsPanel.Size = new System.Drawing.Size(578, 52);
			this.optionsPanel.TabIndex = 2;
			// 
			// removeButton
			// 
			this.removeButton.Caption = Constants.Remove;
			this.removeButton.Location = new System.Drawing.Point(12, 9);
			this.removeButton.Name = Constants.RemoveButton;
			this.removeButton.Size = new System.Drawing.Size(96, 28);
			this.removeButton.TabIndex = 0;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// addButton
			// 
			this.addButton.Caption = Constants.Add;
			this.addButton.Location = new System.Drawing.Point(114, 9);
			this.addButton.Name = Constants.AddButton;
			this.addButton.Size = new System.Drawing.Size(96, 28);
			this.addButton.TabIndex = 1;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// ContactExtensionDealershipDealbuilderExtraDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(584, 421);
			this.Controls.Add(this.contactExtDealershipPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(600, 460);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 460);
			this.Name = Constants.ContactExtensionDealershipDealbuilderFormName;
			this.Padding = new System.Windows.Forms.Padding(3);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Constants.ContactExtensionDealershipDealbuilderFormTitle;
			this.contactExtDealershipPanel.ResumeLayout(false);
			this.dealbuilderExtraGroupBox.ResumeLayout(false);
			this.noticePanel.ResumeLayout(false);
			this.optionsGroupBox.ResumeLayout(false);
			this.optionsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private string ExtraCategory
		{
			get { return _extraCategory; }
			set { _extraCategory = value; }
		}

		/// <summary>
		/// Created on first read, so this never returns null and the handlers can add to it without
		/// checks.
		/// </summary>
		public DOBaseCollection SelectedProducts
		{
			get
			{
				if (_selectedProducts == null)
				{
					_selectedProducts = new DOBaseCollection();
				}
				return _selectedProducts;
			}
		}

		public DOProduct RecommendedProduct
		{
			get { return _recommendedProduct; }
			set { _recommendedProduct = value; }
		}

		/// <summary>
		/// The dataObject argument is ignored; for example, a category "X" gives Constants.Extra
		/// followed by "X".
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return Constants.Extra + ExtraCategory;
		}


		protected override void Initialize(ApplicationUserContext userContext)
		{
			dealbuilderExtra.InitializeView(userContext, ViewDefinitionSource.Program, Constants.DealbuilderCustomSxsGridView, null);
		}

		/// <summary>
		/// Base OnFormClosing is not called, so this form never raises its own FormClosing event
		/// through this path.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// this allows child dialogs (ex. ProductDialog) to throw a FormClosing event that won't close the parent as well (ex. ComparisonDialog)
		}

		private void BestProductComboBoxValueChanged(object sender, EventArgs e)
		{
			// Refresh sets the combo items and value itself; without this guard that programmatic
			// change would be written back into RecommendedProduct.
			if (!IsBinding)
			{
				RecommendedProduct = (DOProduct)bestProductComboBox.SelectedValue;
			}
		}
		private void addButton_Click(object sender, EventArgs e)
		{
			// The search is limited to the EWarranty product class and has no sale. Its
			// CommandInvoked is routed here so new products created during the search reach this
			// list.
			var productSearchDialog = new ProductSearchDialog(CurrentUserContext, (DOSale)null, ProductClass.EWarranty);
			productSearchDialog.CommandInvoked += AttachedAppForm_CommandInvoked;

			if (productSearchDialog.ShowDialog(this) == DialogResult.OK)
			{
				foreach (DOProduct product in productSearchDialog.SelectedProducts)
				{
					// Products are matched by ProductId, so choosing an already listed product
					// adds no duplicate.
					if (!SelectedProducts.Contains(product.ProductId))
					{
						SelectedProducts.Add(product);
					}
				}
				Refresh();
			}
			// Unsubscribe and dispose run whether the search ended with OK or not.
			productSearchDialog.CommandInvoked -= AttachedAppForm_CommandInvoked;
			productSearchDialog.Dispose();
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			DOBaseCollection selectedProducts = dealbuilderExtra.GetHighlightedObjects();

			if(ShowMessageRemoveConfirm(selectedProducts) == DialogResult.Yes)
			{
				SelectedProducts.Remove(selectedProducts);
				// RecommendedProduct must be non-null here. If it was among the removed products,
				// it is replaced by the facade's product for an empty id.
				if (! SelectedProducts.Contains(RecommendedProduct.ProductId))
				{
					var tradeFacade = GetBFTrade(CurrentUserContext);
					RecommendedProduct = tradeFacade.SelectProduct(Guid.Empty);
				}
				Refresh();
			}
		}

		/// <summary>
		/// sets up the dialog to include the Extra Product packages that aren't the Best Extra.
		/// Should be called before ShowDialog.
		/// </summary>
		/// <param name="extraProducts">Extra Product packages to populate the form with</param>
		public void PopulateForm(DOBaseCollection extraProducts, DOProduct recommendedProduct)
		{
			SelectedProducts.Set(extraProducts);
			RecommendedProduct = recommendedProduct;
			Refresh();
		}

		private void AttachedAppForm_CommandInvoked(object sender, CommandEventArgs e)
		{
			try
			{
				// The wait cursor is restored in finally even if handling the command throws.
				Cursor.Current = Cursors.WaitCursor;
				OnCommandInvoked(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			// if we added a new product in the search dialog
			if (e.Command == Constants.NewDealerProduct || e.Command == Constants.NewWelvorioProduct)
			{
				DOProduct newProduct = CreateNewProduct(e.Command);

				if (newProduct != null)
				{
					if (!SelectedProducts.Contains(newProduct.ProductId))
					{
						SelectedProducts.Add(newProduct);
					}
					Refresh();
				}
			}

		}

		private DOProduct CreateNewProduct(string command)
		{
			var tradeFacade = GetBFTrade(CurrentUserContext);
			// The new product is saved and populated only if the create form returns OK; otherwise
			// null is returned and nothing is added.
			DOProduct newProduct = tradeFacade.CreateProduct(ProductClass.EWarranty, ProductSubClass.None);

			CommandEventArgs eventArgs = new CommandEventArgs(command, newProduct);
			// OnCreateFormCommandInvoked may return null, in which case no form is shown and null
			// is returned.
			AppFormBase formToCreate = OnCreateFormCommandInvoked(this, eventArgs);

			if (formToCreate != null && formToCreate.ShowDialog(this) == DialogResult.OK)
			{
				tradeFacade.SaveProduct(null, newProduct);
				tradeFacade.PopulateProduct(newProduct);
				return newProduct;
			}
			return null;
		}
		/// <summary>
		/// Refreshes the data repository, resets the form bindings, resets the views.
		/// </summary>
		private new void Refresh()
		{
			try
			{
				IsBinding = true;

				// A recommended product with a non-empty Id is put back into the list if missing,
				// so the combo, built from this list, can select it.
				if (((DOBase) RecommendedProduct).Id != Guid.Empty && ! SelectedProducts.Contains(RecommendedProduct.ProductId))
				{
					SelectedProducts.Add(RecommendedProduct);
				}
				dealbuilderExtra.RefreshView(SelectedProducts);
				
				var comboProducts = new DOBaseCollection();
				var tradeFacade = GetBFTrade(CurrentUserContext);
				// The empty-id product comes first; with two selected products the combo holds
				// three items.
				comboProducts.Add(tradeFacade.SelectProduct(Guid.Empty));
				comboProducts.Add(SelectedProducts);
				bestProductComboBox.SetItems(comboProducts);

				// This runs while IsBinding is true, so BestProductComboBoxValueChanged leaves
				// RecommendedProduct unchanged.
				bestProductComboBox.SelectedValue = RecommendedProduct;

			}
			finally
			{
				IsBinding = false;
			}
		}
	}
}
