/*
 * Shows an About box whose labels are filled in when it is built. The texts set by the designer
 * serve as format templates. The version comes from the Windows Installer record of the related
 * product, but only when that product sits in the running assembly's folder. Licence, account and
 * licensee data come from business facades taken from the base form. Any failure in the version
 * lookup falls back to the executing assembly's version. The credits button opens an admin dialog
 * only when the company facade reports an internal IP address.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.About
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.Common.AppConfig;
	using Welvorio.Utilities.Common.Text;


	/// <summary>
	/// Summary description for AboutDialog.
	/// </summary>
	public class AboutDialog : AppFormBase
	{
		#region ---------------------------------- Controls ---------------------------------------

		private Label highlightVersionNumber;
		private Panel panelVersionNumber;
		private Panel panelBottom;
		private AppButton buttonOk;
		private AppButton buttonCredits;
		private Label copyright;
		private Label warning;
		private Panel bafEdition;
		private Label highlightBafEdition;
		private Panel panelLicenceToPanel;
		private Label highlightLicenceToPanel;
		private Panel panelLicenceCaptoin;
		private Label highlightLicenceCaption;
		private PictureBox panelTop;
		private System.ComponentModel.Container components = null;

		#endregion ------------------------------- Controls ------------------------------------------

		#region ---------------------------------- Constructors -----------------------------------------

		public AboutDialog(
			Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
			: base(userContext, null)
		{
			InitializeComponent();

			base.InitializeComponentApp();

			var bfLicensing = base.GetBFLicensing(base.CurrentUserContext);

			// Each line reads the text that InitializeComponent assigned and replaces it with the
			// formatted result, so it must run after InitializeComponent and only once.
			this.warning.Text = string.Format(this.warning.Text, abw.ado.zy());
			this.buttonCredits.Caption = string.Format(this.buttonCredits.Caption, abw.ado.a());
			this.Text = string.Format(this.Text, abw.ado.a());

			System.Version version;

			// Every exception from the MSI lookup falls back to the assembly version. This
			// includes FileInfo rejecting an empty path, which happens when no related product is
			// found and the property strings stay empty.
			try
			{
				version = GetInstalledVersion(GetInstalledProductCode(abw.ado.zZ()));
			}
			catch (Exception)
			{
				version = Assembly.GetExecutingAssembly().GetName().Version;
			}

			this.highlightVersionNumber.Text = string.Format(abw.ado.zz(), version, bfLicensing.GetLicenceExpiryDate());

			this.copyright.Text = string.Format(this.copyright.Text,
				StringHelper.GetCopyrightLabel(DateTime.Now));

			var accountNo = ClientAppSettings.GetAccountNo();
			// Shows the account number when the settings allow it; otherwise shows the caption of
			// the selected licence.
			if (ClientAppSettings.CanDisplayAccountNo(accountNo))
			{
				this.highlightBafEdition.Text = string.Format(abw.ado.aAA(), accountNo);
			}
			else
			{
				var helpLicence = bfLicensing.SelectLicence();
				this.highlightBafEdition.Text = helpLicence.Caption;
			}

			try
			{
				// If this fails, highlightLicenceToPanel keeps the text InitializeComponent gave
				// it.
				var bfDealerzone = base.GetBFDealerzone(base.CurrentUserContext);
				var dealerzoneAccount = bfDealerzone.GetDealerzoneAccount();

				this.highlightLicenceToPanel.Text = dealerzoneAccount.LegalName;
			}
			catch (Exception)
			{
				//unable to load account so just show blank
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// buttonOk returns DialogResult.Cancel and is also the form's CancelButton, so both OK and
		/// Escape close the dialog with Cancel. The form size is held between 393x416 and 400x420.
		/// </summary>
		private void InitializeComponent()
		{
			this.highlightVersionNumber = new System.Windows.Forms.Label();
			this.panelVersionNumber = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonCredits = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.buttonOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.copyright = new System.Windows.Forms.Label();
			this.warning = new System.Windows.Forms.Label();
			this.bafEdition = new System.Windows.Forms.Panel();
			this.highlightBafEdition = new System.Windows.Forms.Label();
			this.panelLicenceToPanel = new System.Windows.Forms.Panel();
			this.highlightLicenceToPanel = new System.Windows.Forms.Label();
			this.panelLicenceCaptoin = new System.Windows.Forms.Panel();
			this.highlightLicenceCaption = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.PictureBox();
			this.panelVersionNumber.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.bafEdition.SuspendLayout();
			this.panelLicenceToPanel.SuspendLayout();
			this.panelLicenceCaptoin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.SuspendLayout();
			//
			// highlightVersionNumber
			//
			this.highlightVersionNumber.BackColor = System.Drawing.Color.Transparent;
			this.highlightVersionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.highlightVersionNumber.Location = new System.Drawing.Point(0, 0);
			this.highlightVersionNumber.Name = abw.ado.aAa();
			this.highlightVersionNumber.Size = new System.Drawing.Size(377, 17);
			this.highlightVersionNumber.TabIndex = 10;
			this.highlightVersionNumber.Text = abw.ado.aAB();
			this.highlightVersionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// panelVersionNumber
			//
			this.panelVersionNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.panelVersionNumber.BackColor = System.Drawing.Color.Transparent;
			this.panelVersionNumber.Controls.Add(this.highlightVersionNumber);
			this.panelVersionNumber.Location = new System.Drawing.Point(0, 213);
			this.panelVersionNumber.Name = abw.ado.aAb();
			this.panelVersionNumber.Size = new System.Drawing.Size(377, 17);
			this.panelVersionNumber.TabIndex = 11;
			//
			// panelBottom
			//
			this.panelBottom.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelBottom.Controls.Add(this.buttonCredits);
			this.panelBottom.Controls.Add(this.buttonOk);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 346);
			this.panelBottom.Name = abw.ado.dd();
			this.panelBottom.Size = new System.Drawing.Size(384, 35);
			this.panelBottom.TabIndex = 14;
			//
			// buttonCredits
			//
			this.buttonCredits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCredits.Caption = abw.ado.aAC();
			this.buttonCredits.Location = new System.Drawing.Point(15, 3);
			this.buttonCredits.Name = abw.ado.aAc();
			this.buttonCredits.Size = new System.Drawing.Size(144, 28);
			this.buttonCredits.TabIndex = 8;
			this.buttonCredits.Click += new System.EventHandler(this.buttonCredits_Click);
			//
			// buttonOk
			//
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.Caption = abw.ado.fj();
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOk.Location = new System.Drawing.Point(269, 3);
			this.buttonOk.Name = abw.ado.fg();
			this.buttonOk.Size = new System.Drawing.Size(96, 28);
			this.buttonOk.TabIndex = 7;
			//
			// copyright
			//
			this.copyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.copyright.BackColor = System.Drawing.Color.Transparent;
			this.copyright.ForeColor = System.Drawing.Color.Black;
			this.copyright.Location = new System.Drawing.Point(0, 271);
			this.copyright.Name = abw.ado.aAD();
			this.copyright.Size = new System.Drawing.Size(377, 19);
			this.copyright.TabIndex = 15;
			this.copyright.Text = abw.ado.aAd();
			this.copyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// warning
			//
			this.warning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.warning.BackColor = System.Drawing.Color.Transparent;
			this.warning.ForeColor = System.Drawing.Color.Black;
			this.warning.Location = new System.Drawing.Point(0, 288);
			this.warning.Name = abw.ado.aAE();
			this.warning.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.warning.Size = new System.Drawing.Size(377, 46);
			this.warning.TabIndex = 10;
			this.warning.Text = abw.ado.aAe();
			this.warning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// bafEdition
			//
			this.bafEdition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.bafEdition.BackColor = System.Drawing.Color.Transparent;
			this.bafEdition.Controls.Add(this.highlightBafEdition);
			this.bafEdition.Location = new System.Drawing.Point(0, 233);
			this.bafEdition.Name = abw.ado.aAF();
			this.bafEdition.Size = new System.Drawing.Size(377, 17);
			this.bafEdition.TabIndex = 12;
			//
			// highlightBafEdition
			//
			this.highlightBafEdition.BackColor = System.Drawing.Color.Transparent;
			this.highlightBafEdition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.highlightBafEdition.Location = new System.Drawing.Point(0, 0);
			this.highlightBafEdition.Name = abw.ado.aAf();
			this.highlightBafEdition.Size = new System.Drawing.Size(377, 17);
			this.highlightBafEdition.TabIndex = 10;
			this.highlightBafEdition.Text = abw.ado.aAB();
			this.highlightBafEdition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// panelLicenceToPanel
			//
			this.panelLicenceToPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelLicenceToPanel.BackColor = System.Drawing.Color.Transparent;
			this.panelLicenceToPanel.Controls.Add(this.highlightLicenceToPanel);
			this.panelLicenceToPanel.Location = new System.Drawing.Point(0, 172);
			this.panelLicenceToPanel.Name = abw.ado.Dy();
			this.panelLicenceToPanel.Size = new System.Drawing.Size(377, 17);
			this.panelLicenceToPanel.TabIndex = 17;
			//
			// highlightLicenceToPanel
			//
			this.highlightLicenceToPanel.BackColor = System.Drawing.Color.Transparent;
			this.highlightLicenceToPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.highlightLicenceToPanel.Location = new System.Drawing.Point(0, 0);
			this.highlightLicenceToPanel.Name = abw.ado.aAG();
			this.highlightLicenceToPanel.Size = new System.Drawing.Size(377, 17);
			this.highlightLicenceToPanel.TabIndex = 10;
			this.highlightLicenceToPanel.Text = abw.ado.aAg();
			this.highlightLicenceToPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// panelLicenceCaptoin
			//
			this.panelLicenceCaptoin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelLicenceCaptoin.BackColor = System.Drawing.Color.Transparent;
			this.panelLicenceCaptoin.Controls.Add(this.highlightLicenceCaption);
			this.panelLicenceCaptoin.Location = new System.Drawing.Point(0, 156);
			this.panelLicenceCaptoin.Name = abw.ado.Dx();
			this.panelLicenceCaptoin.Size = new System.Drawing.Size(377, 17);
			this.panelLicenceCaptoin.TabIndex = 16;
			//
			// highlightLicenceCaption
			//
			this.highlightLicenceCaption.BackColor = System.Drawing.Color.Transparent;
			this.highlightLicenceCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.highlightLicenceCaption.Location = new System.Drawing.Point(0, 0);
			this.highlightLicenceCaption.Name = abw.ado.aAH();
			this.highlightLicenceCaption.Size = new System.Drawing.Size(377, 17);
			this.highlightLicenceCaption.TabIndex = 10;
			this.highlightLicenceCaption.Text = abw.ado.aAh();
			this.highlightLicenceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// panelTop
			//
			this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTop.BackColor = System.Drawing.Color.Transparent;
			this.panelTop.BackgroundImage = global::A.a.b();
			this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panelTop.Location = new System.Drawing.Point(0, 61);
			this.panelTop.Name = abw.ado.hd();
			this.panelTop.Size = new System.Drawing.Size(384, 64);
			this.panelTop.TabIndex = 18;
			this.panelTop.TabStop = false;
			//
			// AboutDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::A.a.B();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.CancelButton = this.buttonOk;
			this.ClientSize = new System.Drawing.Size(384, 381);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelLicenceToPanel);
			this.Controls.Add(this.panelLicenceCaptoin);
			this.Controls.Add(this.bafEdition);
			this.Controls.Add(this.warning);
			this.Controls.Add(this.copyright);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelVersionNumber);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(400, 420);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(393, 416);
			this.Name = abw.ado.aAI();
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = abw.ado.aAi();
			this.panelVersionNumber.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.bafEdition.ResumeLayout(false);
			this.panelLicenceToPanel.ResumeLayout(false);
			this.panelLicenceCaptoin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion ------------------------------ Constructors ---------------------------------------


		#region ---------------------------- Methods ----------------------------------------

		private static System.Version GetInstalledVersion(string installedProductCode)
		{
			var installLocation = GetMsiProperty(installedProductCode, abw.ado.aAJ());
			var installedDirectory = new FileInfo(GetMsiProperty(installedProductCode, abw.ado.aAj())).DirectoryName;
			var executableDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;

			System.Version version;
			return (installedDirectory == executableDirectory)
					   && System.Version.TryParse(installLocation, out version)
						   ? version
						   : Assembly.GetExecutingAssembly().GetName().Version;
		}

		/// <summary>
		/// capacity is passed by ref as the buffer size in characters. The return code is not
		/// checked, so the result is whatever the builder holds after the call, which is empty if
		/// nothing was written.
		/// </summary>
		private static string GetMsiProperty(string msiProductCode, string property)
		{
			var capacity = 512;

			var stringBuilder = new StringBuilder(capacity);

			MsiGetProductInfo(msiProductCode, property, stringBuilder, ref capacity);

			return stringBuilder.ToString();
		}

		[DllImport("msi.dll", CharSet = CharSet.Unicode)]
		private static extern int MsiGetProductInfo(string product, string property, [Out] StringBuilder valueBuf, ref int len);

		[DllImport("msi.dll")]
		static extern uint MsiEnumRelatedProducts(string upgradeCode, uint reserved, uint productIndex, StringBuilder productBuf);

		/// <summary>
		/// Asks only for the first related product (index 0). Any non-zero status gives an empty
		/// string.
		/// </summary>
		public static string GetInstalledProductCode(string upgradeCode)
		{
			var productBuffer = new StringBuilder(512);
			
			var retval = MsiEnumRelatedProducts(upgradeCode, 0u, 0u, productBuffer);
			
			if (retval != 0u)
				return string.Empty;

			return productBuffer.ToString();
		}

		#endregion ------------------------------- Methods ----------------------------------------


		#region ---------------------------- Event Handlers ----------------------------------------

		/// <summary>
		/// Does nothing when the address is not internal. The admin dialog is shown modally and
		/// disposed when it closes.
		/// </summary>
		private void buttonCredits_Click(object sender, EventArgs e)
		{
			var bfCompany = base.GetBFCompany(base.CurrentUserContext);
			var isInternalIPAddress = bfCompany.IsInternalIPAddress();
			
			if (isInternalIPAddress)
			{
				using (var welvorioAdminDialog = new WelvorioAdminDialog(this.CurrentUserContext))
				{
					welvorioAdminDialog.ShowDialog(this);
				}
			}
		}

		#endregion ------------------------------- Event Handlers ---------------------------------
	}
}
