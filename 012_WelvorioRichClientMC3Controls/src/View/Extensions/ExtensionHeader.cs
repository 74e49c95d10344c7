/*
 * Header control that shows one extension's icon, name, website link and description. Initialize
 * makes the name label bold. Bind fills the controls from a DOExtenSpec and ignores any other data
 * object.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
	#region ExtensionHeader
	public class ExtensionHeader : AppViewBase
	{
		#region Member Variables
		
		private System.Windows.Forms.PictureBox picIcon;
		private AppLabel lnkName;
		private AppLabel lnkDescription;
		private AppLabel lnkWebsite;

		private System.ComponentModel.IContainer components = null;

		#endregion
		#region Constructor/Dispose

		public ExtensionHeader()
		{
			InitializeComponent();
		}
				
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		#endregion

		#region Initialize Components
		
		private void InitializeComponent()
		{
			picIcon = new PictureBox();
			lnkName = new AppLabel();
			lnkDescription = new AppLabel();
			lnkWebsite = new AppLabel();
			((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
			SuspendLayout();
			// 
			// picIcon
			// 
			picIcon.BackgroundImageLayout = ImageLayout.Center;
			picIcon.Location = new Point(4, 4);
			picIcon.Name = "picIcon";
			picIcon.Size = new Size(128, 89);
			picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			picIcon.TabIndex = 9;
			picIcon.TabStop = false;
			// 
			// lnkName
			// 
			lnkName.Caption = "Hostname";
			lnkName.Location = new Point(138, 0);
			lnkName.Name = "lnkName";
			lnkName.Size = new Size(248, 20);
			lnkName.TabIndex = 10;
			lnkName.TabStop = false;
			// 
			// lnkDescription
			// 
			lnkDescription.Caption = "#NODATA#";
			lnkDescription.Location = new Point(138, 45);
			lnkDescription.Name = "lnkDescription";
			lnkDescription.Size = new Size(248, 48);
			lnkDescription.TabIndex = 14;
			lnkDescription.TabStop = false;
			// 
			// lnkWebsite
			// 
			lnkWebsite.Caption = "<a></a>";
			lnkWebsite.Location = new Point(138, 26);
			lnkWebsite.Name = "lnkWebsite";
			lnkWebsite.Size = new Size(248, 17);
			lnkWebsite.TabIndex = 16;
			lnkWebsite.TabStop = false;
			// 
			// ExtensionHeader
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(lnkWebsite);
			Controls.Add(lnkDescription);
			Controls.Add(lnkName);
			Controls.Add(picIcon);
			Name = "ExtensionHeader";
			Size = new Size(392, 104);
			((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
			ResumeLayout(false);
		}
		#endregion

		#region Set/Put/Bind
		
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize (userContext);

			this.lnkName.Font = GetFont(FontStyle.Bold, 1.2f);
		}

		public override void Bind(DOBase doBase)
		{
			// Any other object type leaves the header unchanged.
			DOExtenSpec extenSpec = doBase as DOExtenSpec;

			if( extenSpec != null)
			{
				// With an empty ImageKey the previous icon is kept.
				if (extenSpec.ImageKey.Length > 0)
				{
					System.Drawing.Bitmap	bm		= ClientImages.ResourceManager.GetObject(extenSpec.ImageKey) as System.Drawing.Bitmap;
										 
					// Falls back to the default image key. If neither key resolves, the icon is
					// cleared to null.
					if(bm == null)
						bm = ClientImages.ResourceManager.GetObject(extenSpec.ImageKeyDefault) as System.Drawing.Bitmap;

					this.picIcon.BackgroundImage = bm;
				}
				
				this.lnkName.Caption = extenSpec.Name;
				this.lnkDescription.Caption = extenSpec.Description;
				
				// The website text is both the visible caption and the link target.
				this.lnkWebsite.Caption = extenSpec.Website;
				this.lnkWebsite.LinkTarget = extenSpec.Website;
			}
		}
	
		#endregion
	}
	#endregion
}
