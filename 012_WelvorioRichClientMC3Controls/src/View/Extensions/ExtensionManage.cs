/*
 * Tabbed view that groups extension tiles by extension type. Initialize loads the extension specs
 * and adds one empty tab per extension-type lookup entry, storing the entry's Member text in the
 * tab's Tag. It must run before Bind, which reads both. Bind with a DOExtenSpec rebinds the
 * matching tiles in place. Bind with anything else rebuilds every tile: it clears the tabs, places
 * a tile per spec in the tab whose Tag matches the spec's type, and removes tabs left empty.
 * Commands raised by tiles are passed on through this view's own CommandInvoked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
	#region ExtensionManage
	public class ExtensionManage : AppViewBase
	{
		#region Member Variables
		
		private TabControl tcExtensions;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Spec list loaded once in Initialize and reused by every rebuild.
		/// </summary>
		private DOBaseCollection extenSpecs;

		#endregion

		#region Constructor/Dispose

		public ExtensionManage()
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
			this.tcExtensions = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tcExtensions
			// 
			this.tcExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcExtensions.Location = new System.Drawing.Point(0, 0);
			this.tcExtensions.Name = "tcExtensions";
			this.tcExtensions.SelectedIndex = 0;
			this.tcExtensions.Size = new System.Drawing.Size(756, 438);
			this.tcExtensions.TabIndex = 6;
			// 
			// ExtensionManage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.tcExtensions);
			this.Name = "ExtensionManage";
			this.Size = new System.Drawing.Size(756, 438);
			this.Controls.SetChildIndex(this.tcExtensions, 0);
			this.ResumeLayout(false);

		}

		#endregion

		#region Set/Put

		private DOBaseCollection CurrentExtenSpecs
		{
			get
			{
				return this.extenSpecs;
			}
			set
			{
				this.extenSpecs = value;
			}
		}

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			BFInterface bfInterface = this.GetBFInterface(this.CurrentUserContext);
			this.CurrentExtenSpecs = bfInterface.SelectExtensionSpecs(true, true);

			DOBaseCollection loadCollection = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.ExtensionType, Guid.Empty, false);
			foreach (DOLookupInternal lookupInternal in loadCollection)
			{
				TabPage tabPage = new TabPage();
				tabPage.Padding = new System.Windows.Forms.Padding(3);
				tabPage.BackColor = System.Drawing.Color.White;
				// GetExtenPanel matches this text against the integer value of a spec's
				// ExtenPanel.
				tabPage.Tag = lookupInternal.Member.ToString();
				tabPage.Text = lookupInternal.Caption;

				this.tcExtensions.TabPages.Add(tabPage);
			}
		}

		public override void Bind(DOBase doBase)
		{
			try
			{
				
				DOExtenSpec extenSpec = doBase as DOExtenSpec;

				if( extenSpec != null)
				{
					foreach (TabPage tabPage in this.tcExtensions.TabPages)
					{
						// Assumes each tab's first control is the scroll panel from GetExtenPanel,
						// holding only ExtensionManageItem tiles.
						foreach (ExtensionManageItem ctlExtensionManageItem  in (tabPage.Controls[0] as Panel).Controls)
						{
							if (ctlExtensionManageItem.CurrentExtenSpec.ExtenSpecId == extenSpec.ExtenSpecId)
							{
								ctlExtensionManageItem.Bind(extenSpec);
							}
						}
					}
				}
				else
				{
					// Hidden during the rebuild. The finally block shows it again even if
					// something throws.
					this.tcExtensions.Visible = false;
					foreach (TabPage tabPage in this.tcExtensions.TabPages)
					{
						while (tabPage.Controls.Count > 0) tabPage.Controls[0].Dispose();
						tabPage.Controls.Clear();
					}

					// When this returns false, the three licensee marketing extensions are left
					// out.
					bool disableExtenMarketing = this.GetBFCompany(this.CurrentUserContext).IsInternalSupportLogin();
					foreach (DOExtenSpec extenSpec2 in this.CurrentExtenSpecs)
					{
						Control control = this.GetExtenPanel(extenSpec2.ExtenPanel);

						if (control != null)
						{
							bool displayExten = true;

							if (!disableExtenMarketing)
							{
								if ((extenSpec2.ExtenKey == ExtenSpecKey.LicenseeMarketingCode) || (extenSpec2.ExtenKey == ExtenSpecKey.LicenseeMarketingUpload) || (extenSpec2.ExtenKey == ExtenSpecKey.LicenseeMarketingWebServiceUrl))
								{
									displayExten = false;
								}
							}


							if (displayExten)
							{
								this.BindItem(extenSpec2, control);
							}
						}
					}

					// Runs backwards so removing a tab does not shift tabs not yet checked. Tabs
					// are only added in Initialize, so a removed tab does not come back on a later
					// rebuild.
					for (int i = this.tcExtensions.TabPages.Count - 1; i >= 0; i--)
					{
						TabPage tabPage = this.tcExtensions.Controls[i] as TabPage;
						if (tabPage.Controls.Count == 0) this.tcExtensions.TabPages.Remove(tabPage);
					}
				}
			}
			finally
			{
				this.tcExtensions.Visible = true;
			}
		}

		private void BindItem(DOExtenSpec extenSpec, Control parentControl)
		{
			ExtensionManageItem ctlExtensionManageItem = new ExtensionManageItem();
			ctlExtensionManageItem.Initialize(this.CurrentUserContext);
			ctlExtensionManageItem.Bind(extenSpec);
			// Each new tile is brought to the front. With top docking this stacks it below the
			// earlier tiles, so tiles keep the collection's order from top to bottom.
			ctlExtensionManageItem.Dock = DockStyle.Top;
			ctlExtensionManageItem.Size = new Size(286, 84);
			ctlExtensionManageItem.CommandInvoked += new CommandInvokedEventHandler(ctlExtensionManageItem_CommandInvoked);

			parentControl.Controls.Add(ctlExtensionManageItem);
			ctlExtensionManageItem.BringToFront();
		}

		private Control GetExtenPanel(ExtenSpecType tabPageKey)
		{
			foreach (TabPage tabPage in this.tcExtensions.TabPages)
			{
				// The panel is created lazily, the first time a spec of this type is placed.
				if (tabPage.Tag.ToString() == ((int)tabPageKey).ToString())
				{
					if (tabPage.Controls.Count == 0)
					{
						Panel panel = new Panel();
						panel.Dock = DockStyle.Fill;
						panel.AutoScroll = true;
						tabPage.Controls.Add(panel);
					}
					return tabPage.Controls[0];
				}
			}

			// A spec whose type has no tab gets no tile.
			return null;
		}
		#endregion

		#region Events

		private void ctlExtensionManageItem_CommandInvoked(object target, CommandEventArgs e)
		{
			this.OnCommandInvoked(target, e);
		}

		#endregion

	}
	#endregion	
}
