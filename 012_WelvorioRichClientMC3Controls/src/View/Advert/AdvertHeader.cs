/*
 * A view that shows an advert's header in one group box: spec caption, title, date and a multiline
 * description. Bind loads all four from a DOAdvert under IsBinding. Fill writes back only the
 * title, date and description, because the spec box is disabled and never copied out. Both skip
 * any object that is not an advert.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Advert
{
	/// <summary>
	/// The advert's header above its items (015's AdvertForm): its spec (shown), title, date and description (edited).
	/// </summary>
	public class AdvertHeader : AppViewBase
	{
		private AppGroupBox groupBoxHeader;
		private AppTextBox textSpec;
		private AppTextBox textName;
		private AppDateTimeBox dateAdvert;
		private AppTextBox textDescription;

		public AdvertHeader()
		{
			InitializeComponent();
		}

		public override void Bind(DOBase doBase)
		{
			DOAdvert advert = doBase as DOAdvert;
			if (advert == null)
				return;
			IsBinding = true;
			try
			{
				textSpec.Value = advert.AdvertSpecCaption;
				textName.Value = advert.Name;
				dateAdvert.Value = advert.AdvertDate;
				textDescription.Value = advert.Description;
			}
			finally
			{
				IsBinding = false;
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOAdvert advert = doBase as DOAdvert;
			if (advert == null)
				return;
			advert.Name = textName.Value;
			advert.AdvertDate = dateAdvert.Value;
			advert.Description = textDescription.Value;
		}

		private void InitializeComponent()
		{
			this.groupBoxHeader = new AppGroupBox();
			this.textSpec = new AppTextBox();
			this.textName = new AppTextBox();
			this.dateAdvert = new AppDateTimeBox();
			this.textDescription = new AppTextBox();
			this.groupBoxHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxHeader
			// 
			this.groupBoxHeader.Controls.Add(this.textDescription);
			this.groupBoxHeader.Controls.Add(this.dateAdvert);
			this.groupBoxHeader.Controls.Add(this.textName);
			this.groupBoxHeader.Controls.Add(this.textSpec);
			this.groupBoxHeader.Dock = DockStyle.Fill;
			this.groupBoxHeader.Name = "groupBoxHeader";
			this.groupBoxHeader.TabStop = false;
			this.groupBoxHeader.Text = "Advert";
			// 
			// textSpec
			// 
			this.textSpec.Caption = "Advert Spec:";
			this.textSpec.Enabled = false;
			this.textSpec.Location = new System.Drawing.Point(9, 20);
			this.textSpec.Name = "textSpec";
			this.textSpec.Size = new System.Drawing.Size(400, 24);
			this.textSpec.TabIndex = 0;
			// 
			// textName
			// 
			this.textName.Caption = "Title:";
			this.textName.Location = new System.Drawing.Point(9, 50);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(400, 24);
			this.textName.TabIndex = 1;
			// 
			// dateAdvert
			// 
			this.dateAdvert.Caption = "Date:";
			this.dateAdvert.Format = DateTimePickerFormat.Short;
			this.dateAdvert.Location = new System.Drawing.Point(9, 80);
			this.dateAdvert.Name = "dateAdvert";
			this.dateAdvert.Size = new System.Drawing.Size(400, 24);
			this.dateAdvert.TabIndex = 2;
			// 
			// textDescription
			// 
			this.textDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textDescription.Caption = "Description:";
			this.textDescription.Location = new System.Drawing.Point(420, 20);
			this.textDescription.Multiline = true;
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new System.Drawing.Size(560, 84);
			this.textDescription.TabIndex = 3;
			this.textDescription.TextBoxHeight = 84;
			// 
			// AdvertHeader
			// 
			this.Controls.Add(this.groupBoxHeader);
			this.Name = "AdvertHeader";
			this.Size = new System.Drawing.Size(998, 120);
			this.groupBoxHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
