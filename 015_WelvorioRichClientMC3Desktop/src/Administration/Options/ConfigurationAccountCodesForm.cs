/*
 * Holds two forms. The codes form lists the configuration container's categories and opens the
 * code form for the chosen one, rebinding the container when that dialog closes. The code form
 * opens another code form for an item of its category and then refreshes its items. Neither form
 * saves anything itself.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	using System.Drawing;
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Administration;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Events;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.Common.Constants;

	/// <summary>
	/// The account codes of the accounting export: 012's AccountingExportCategories on the
	/// configuration form's own container (its AccExportCategories). Opening a category edits it in
	/// place (ConfigurationAccountCodeForm); the configuration form saves the container.
	/// </summary>
	public class ConfigurationAccountCodesForm : AppFormBase
	{
		private readonly DOConfigContainer config;
		private AccountingExportCategories categoriesView;

		public ConfigurationAccountCodesForm(ApplicationUserContext userContext, DOConfigContainer config)
			: base(userContext, config)
		{
			this.config = config;
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Text;
		}

		private void categoriesView_CommandInvoked(object sender, CommandEventArgs e)
		{
			// Only the edit command with at least one selected object is handled; the first object
			// is edited.
			if (e.Command == ViewCommands.AccountingExportCategoryEdit && e.DataObjects.Count > 0)
			{
				ConfigurationAccountCodeForm dialog = new ConfigurationAccountCodeForm(CurrentUserContext, (DOLookupExternal)e.DataObjects.First);
				dialog.ShowDialog(this);
				// Rebinds after the dialog closes whatever its result, so changes written into the
				// category show in the list.
				this.categoriesView.Bind(this.config);
			}
		}

		private void InitializeComponent()
		{
			Panel buttonPanel = new Panel();
			AppButton closeButton = new AppButton();
			this.categoriesView = new AccountingExportCategories();
			buttonPanel.SuspendLayout();
			SuspendLayout();

			this.categoriesView.Dock = DockStyle.Fill;
			this.categoriesView.Name = "categoriesView";
			this.categoriesView.CommandInvoked += new CommandInvokedEventHandler(this.categoriesView_CommandInvoked);

			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.Location = new Point(370, 8);
			closeButton.Name = "closeButton";
			closeButton.Size = new Size(80, 26);
			closeButton.Text = "Close";

			buttonPanel.Controls.Add(closeButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Size = new Size(460, 42);

			CancelButton = closeButton;
			ClientSize = new Size(460, 440);
			Controls.Add(this.categoriesView);
			Controls.Add(buttonPanel);
			Name = GetType().Name;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Account Codes";
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// One account code category (or an item of one): 012's AccountingExportCategory with OK and
	/// Cancel. OK writes the account and the export flag into the category it was opened with.
	/// </summary>
	public class ConfigurationAccountCodeForm : AppFormBase
	{
		private AccountingExportCategory categoryView;

		public ConfigurationAccountCodeForm(ApplicationUserContext userContext, DOLookupExternal category)
			: base(userContext, category)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Text;
		}

		private void categoryView_CommandInvoked(object sender, CommandEventArgs e)
		{
			// The category's items list: an item is edited in the same dialog.
			if (e.Command == ViewCommands.AccountingExportCategoryEdit && e.DataObjects.Count > 0)
			{
				ConfigurationAccountCodeForm dialog = new ConfigurationAccountCodeForm(CurrentUserContext, (DOLookupExternal)e.DataObjects.First);
				dialog.ShowDialog(this);
				// Refreshes the items of this form's own category, cast from CurrentDataObject.
				this.categoryView.RefreshItems((DOLookupExternal)CurrentDataObject);
			}
		}

		private void InitializeComponent()
		{
			Panel buttonPanel = new Panel();
			AppButton okButton = new AppButton();
			AppButton cancelButton = new AppButton();
			this.categoryView = new AccountingExportCategory();
			buttonPanel.SuspendLayout();
			SuspendLayout();

			this.categoryView.Dock = DockStyle.Fill;
			this.categoryView.Name = "categoryView";
			this.categoryView.CommandInvoked += new CommandInvokedEventHandler(this.categoryView_CommandInvoked);

			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(410, 8);
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.Name = "okButton";
			okButton.Size = new Size(80, 26);
			okButton.Text = "OK";

			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(500, 8);
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(80, 26);
			cancelButton.Text = "Cancel";

			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Size = new Size(600, 42);

			AcceptButton = okButton;
			CancelButton = cancelButton;
			// The view shrinks the form by 150x300 for a category without items.
			Size = new Size(600, 500);
			Controls.Add(this.categoryView);
			Controls.Add(buttonPanel);
			Name = GetType().Name;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Account Code";
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
