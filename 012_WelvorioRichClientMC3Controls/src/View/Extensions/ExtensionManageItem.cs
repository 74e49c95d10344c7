/*
 * Tile for one extension that shows its name, short description, icon, and an on or off image from
 * its Active flag. Bind stores the spec so the settings button can raise CommandInvoked with the
 * spec's id. Bind must therefore run before the button is clicked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
	#region ExtensionManageItem
	public class ExtensionManageItem : AppViewBase
	{
		#region Member Variables
		/// <summary>
		/// Set only by Bind. ExtensionManage reads it to find the tile for an updated spec.
		/// </summary>
		private DOExtenSpec _CurrentExtenSpec = null;

		private System.ComponentModel.IContainer components = null;
		private Panel pnlBorder;
		private AppComplexListItem pnlItem;
		private PictureBox picPower;
		private AppButton btnSettings;

		#endregion

		#region Constructor/Dispose

		public ExtensionManageItem()
		{
			InitializeComponent();
		}
		#endregion

		#region Set/Get
		
		public DOExtenSpec CurrentExtenSpec
		{
			get {return this._CurrentExtenSpec;}
			set {this._CurrentExtenSpec = value;}
		}

		public override void Bind(DOBase doBase)
		{
			DOExtenSpec extenSpec = doBase as DOExtenSpec;

			// Other object types leave the tile and the stored spec unchanged.
			if ( extenSpec != null )
			{
				this.CurrentExtenSpec = extenSpec;
				this.pnlItem.Title = extenSpec.Name;
				this.pnlItem.ShortDesc = extenSpec.ShortDesc;

				// The icon is looked up in this order: small key, full key, then the default small
				// key. If ImageKey is empty, the designer logo stays.
				if (extenSpec.ImageKey.Length > 0)
				{
					System.Drawing.Bitmap	bm = ClientImages.ResourceManager.GetObject(extenSpec.ImageKeySmall) as System.Drawing.Bitmap;
										 
					if (bm == null)
						bm = ClientImages.ResourceManager.GetObject(extenSpec.ImageKey) as System.Drawing.Bitmap;

					if (bm == null)
						bm =  ClientImages.ResourceManager.GetObject(extenSpec.ImageKeyDefaultSmall) as System.Drawing.Bitmap;

					this.pnlItem.IconImage = bm;
				}
			
				if (extenSpec.Active)
				{
					this.picPower.BackgroundImage = ClientImages.IconOn;
				}
				else
				{
					this.picPower.BackgroundImage = ClientImages.IconOff;
				}
			}
		}
		#endregion
		#region Events

		private void btnSettings_Click( object sender, System.EventArgs e )
		{
			// The command name comes from the resource strings. The argument identifies which
			// extension's settings to show.
			CommandEventArgs	vcArgs = new CommandEventArgs(Resources.MC3ControlsStrings.DisplayL_details, this.CurrentExtenSpec.ExtenSpecId);
			this.OnCommandInvoked(this,vcArgs);
		}

		#endregion

		#region Initialize Components
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.pnlBorder = new System.Windows.Forms.Panel();
			this.pnlItem = new Welvorio.RichClient.MC3Controls.View.Base.AppComplexListItem();
			this.btnSettings = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.picPower = new System.Windows.Forms.PictureBox();
			this.pnlItem.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.picPower)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlBorder
			// 
			this.pnlBorder.BackColor = System.Drawing.Color.White;
			this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBorder.Location = new System.Drawing.Point(0, 81);
			this.pnlBorder.Name = "pnlBorder";
			this.pnlBorder.Size = new System.Drawing.Size(372, 3);
			this.pnlBorder.TabIndex = 4;
			// 
			// pnlItem
			// 
			this.pnlItem.BackColor = System.Drawing.Color.Transparent;
			this.pnlItem.BottomBackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(241)), ((System.Byte)(241)));
			this.pnlItem.BottomBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(243)), ((System.Byte)(243)));
			this.pnlItem.Controls.Add(this.btnSettings);
			this.pnlItem.Controls.Add(this.picPower);
			this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem.IconImage = ClientImages.Logo48x48;
			this.pnlItem.ImageHeight = 64;
			this.pnlItem.ImageWidth = 64;
			this.pnlItem.InnerBorderColor = System.Drawing.Color.White;
			this.pnlItem.InnerBorderWidth = 1;
			this.pnlItem.Location = new System.Drawing.Point(0, 0);
			this.pnlItem.Margin = new System.Windows.Forms.Padding(0);
			this.pnlItem.Name = "pnlItem";
			this.pnlItem.OuterBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(210)));
			this.pnlItem.PaintPadding = new System.Windows.Forms.Padding(0, 0, 80, 0);
			this.pnlItem.ShortDesc = "Extension Description";
			this.pnlItem.Size = new System.Drawing.Size(372, 81);
			this.pnlItem.TabIndex = 5;
			this.pnlItem.Title = null;
			this.pnlItem.TopBackColor1 = System.Drawing.Color.White;
			this.pnlItem.TopBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSettings.Caption = "{0} Settings";
			this.btnSettings.Location = new System.Drawing.Point(289, 51);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(80, 24);
			this.btnSettings.TabIndex = 1;
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// picPower
			// 
			this.picPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picPower.Location = new System.Drawing.Point(289, 8);
			this.picPower.Name = "picPower";
			this.picPower.Size = new System.Drawing.Size(80, 16);
			this.picPower.TabIndex = 0;
			this.picPower.TabStop = false;
			// 
			// ExtensionManageItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlItem);
			this.Controls.Add(this.pnlBorder);
			this.Name = "ExtensionManageItem";
			this.Size = new System.Drawing.Size(372, 84);
			this.Controls.SetChildIndex(this.pnlBorder, 0);
			this.Controls.SetChildIndex(this.pnlItem, 0);
			this.pnlItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picPower)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
