namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	using System.Drawing;
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Administration;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Session;

	/// <summary>
	/// The custom fields of one entity type (contact, sale, vehicle): 012's ConfigCustomFieldGroup
	/// with OK and Cancel. The configuration form opens it on its own configuration container, and
	/// OK writes the fields into that container (saved with the configuration form).
	/// </summary>
	public class ConfigurationCustomFieldForm : AppFormBase
	{
		private readonly DOConfigContainer config;
		private readonly AppViewBase view;

		public ConfigurationCustomFieldForm(ApplicationUserContext userContext, DOConfigContainer config, EntityType entityType)
			: this(userContext, config, new ConfigCustomFieldGroup { CustomFieldEntityType = entityType })
		{
		}

		protected ConfigurationCustomFieldForm(ApplicationUserContext userContext, DOConfigContainer config, AppViewBase view)
			: base(userContext, config)
		{
			this.config = config;
			this.view = view;
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Text;
		}

		protected override void BindFormData(DOBase dataObject)
		{
			this.view.Initialize(CurrentUserContext);
			this.view.Bind(this.config);
		}

		protected override void FillFormData(DOBase dataObject)
		{
			this.view.Fill(this.config);
		}

		private void InitializeComponent()
		{
			Panel buttonPanel = new Panel();
			AppButton okButton = new AppButton();
			AppButton cancelButton = new AppButton();
			buttonPanel.SuspendLayout();
			SuspendLayout();

			this.view.Dock = DockStyle.Fill;
			this.view.Name = "customFieldView";

			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(420, 8);
			okButton.Name = "okButton";
			okButton.Size = new Size(80, 26);
			okButton.Text = "OK";

			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(510, 8);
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
			ClientSize = new Size(600, 480);
			Controls.Add(this.view);
			Controls.Add(buttonPanel);
			Name = GetType().Name;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Custom Fields";
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// The custom field list of one entity type (opportunity): 012's ConfigCustomFieldList, in the
	/// same frame and on the same container as ConfigurationCustomFieldForm.
	/// </summary>
	public class ConfigurationCustomFieldListForm : ConfigurationCustomFieldForm
	{
		public ConfigurationCustomFieldListForm(ApplicationUserContext userContext, DOConfigContainer config, EntityType entityType)
			: base(userContext, config, new ConfigCustomFieldList { CustomFieldEntityType = entityType })
		{
		}
	}
}
