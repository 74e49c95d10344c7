using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop
{
    public partial class Home : AppFormBase
    {
        private int mBannerLogoWidth;
        private AppViewBase mDataView;
        private IButtonControl mDefaultButton;
        /// <summary>
        /// 60000 ms, so one minute.
        /// </summary>
        private int mInitialNotifyInterval = 60000;
        /// <summary>
        /// 900000 ms, so fifteen minutes.
        /// </summary>
        private int mMainNotifyInterval = 900000;
        private System.Threading.Timer mTimer;
        private DOLookupExternal mAdvertLookup = null;
        private DOBaseCollection mAdvertLookups = null;
        /// <summary>
        /// Thirty minutes.
        /// </summary>
        private TimeSpan mTimeout = TimeSpan.FromMinutes(30);
        private System.Threading.Timer mTimeoutTimer;
        private System.Threading.Timer mSessionTimer;

        private IContainer components;
        private StatusStrip mainStatusStrip;
        private Panel panelBanner;
        private Panel panelContent;
        private TabHeaderStrip mainTabHeaderPanel;
        private ToolStripStatusLabel toolStripStatusLabel;
        private AppLabel bannerLabelName;
        private Panel panelBannerEngineer;
        private Label bannerLabelEngineer;
        private PictureBox panelBannerLogo;
        private AppLabel bannerLabelLicence;

        /// <summary>
        /// Parameterless constructor with no user context. It never reads the licence, so no Lite
        /// hiding or app initialisation happens here.
        /// </summary>
        public Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the main window for a signed-in user. Lite items are hidden before
        /// InitializeComponentApp and HideControls run.
        /// </summary>
        public Home(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            // Capture the logo panel's designer width once, before any binding. BindFormData later
            // shrinks the panel to the thumbnail's width, so reading panelBannerLogo.Width on a
            // second bind would give a smaller and smaller bound.
            BannerLogoWidth = panelBannerLogo.Width;

            HideLiteEditionMenuItems();

            InitializeComponentApp();
            HideControls();
        }

        #region Properties

        /// <summary>
        /// Upper width bound for the banner logo thumbnail. It keeps the designer width of
        /// panelBannerLogo.
        /// </summary>
        private int BannerLogoWidth
        {
            get { return mBannerLogoWidth; }

            set { mBannerLogoWidth = value; }
        }

        #endregion Properties

        /// <summary>
        /// Hides the menu items that the Lite edition does not offer. The menu it hides is
        /// another product's and stays out of the build (see Home.MenuBar.cs), so nothing is hidden here.
        /// </summary>
        partial void HideLiteEditionMenuItems();

        /// <summary>
        /// Sets the menu and toolbar items from the licence and the user's rights (see Home.MenuBar.cs,
        /// out of the build with the menu it sets).
        /// </summary>
        partial void BindMenuItems(DOLicense lOwnerLicence);

        /// <summary>
        /// Hides the controls that the user context does not offer. No part of Home shows which;
        /// nothing is hidden while none holds it.
        /// </summary>
        partial void HideControls();

        protected override string GetFormCaption(DOBase dataObject)
        {
            return (string.Format(ApplicationConstants.TITLE_HOME, ApplicationConstants.PRODUCT_NAME, CurrentUserContext.OwnerCompany.Name));
        }

        private bool m_exiting;

        /// <summary>
        /// Closing the home window ends the whole application. Passing e lets Application.Exit
        /// cancel the close if another open form refuses to close. Mono's Application.Exit raises
        /// this form's closing again: that inner call is passed over, or it recurses until the
        /// stack overflows.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_exiting)
                return;
            m_exiting = true;
            try { Application.Exit(e); }
            finally { m_exiting = false; }
        }

        /// <summary>
        /// Binds the banner, rebuilds the template entries of the add-asset menu, and sets menu
        /// enabled states from security rights and the licence. It can be run again because the
        /// template entries are removed before they are re-added.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            Bitmap lBitmap = this.CurrentUserContext.OwnerCompany.LogoBitmap;

            if (lBitmap != null)
            {
                // Scales the logo to fit within the original logo width and the current panel
                // height.
                Bitmap lBitmap2 = new ImageHelper().CreateThumbnail(lBitmap, new Size(this.BannerLogoWidth, this.panelBannerLogo.Height));

                this.bannerLabelName.Visible = false;
                // Width follows the thumbnail so the banner does not leave blank space beside a
                // narrow logo. The height stays unchanged.
                this.panelBannerLogo.Size = new Size(lBitmap2.Width, this.panelBannerLogo.Height);
                Image lOldImage = this.panelBannerLogo.BackgroundImage;
                this.panelBannerLogo.BackgroundImage = (Image)lBitmap2;
                if (lOldImage != null && lOldImage != lBitmap2 && lOldImage != lBitmap)
                    lOldImage.Dispose();
                this.panelBannerLogo.Visible = true;
            }
            else
            {
                // Without a logo, the company's legal reference is shown as text instead. Logo and
                // name are never both visible after this branch.
                panelBannerLogo.Visible = false;
                this.bannerLabelName.Font = GetFont(FontStyle.Regular, 2f);
                this.bannerLabelName.Caption = this.GetCaption(this.CurrentUserContext.OwnerCompany.LegalReference);
                this.bannerLabelName.Visible = true;
            }

            this.bannerLabelEngineer.Text = this.GetCaption(this.CurrentUserContext.OwnerContact.Caption);

            using (Graphics lGraphics = this.CreateGraphics())
            {
                // Measures the raw contact caption in the label's font. The label itself shows the
                // GetCaption form of it.
                SizeF lSize = lGraphics.MeasureString(this.CurrentUserContext.OwnerContact.Caption, this.bannerLabelEngineer.Font);

                // Adds 36 pixels of padding to the measured text. For example, a caption measuring
                // 120.6 pixels gives a panel width of 156.
                this.panelBannerEngineer.Width = (int)lSize.Width + 36;
            }

            DOLicense lOwnerLicence = GetBFLicensing(CurrentUserContext).SelectLicence();

            // The licence caption is shown in bold at the size step given here. The company name
            // above uses a regular font.
            bannerLabelLicence.Font = GetFont(FontStyle.Bold, 1f);
            this.bannerLabelLicence.Caption = ((DOBase)lOwnerLicence).Caption;

            this.mainTabHeaderPanel.Bind(dataObject);

            BindMenuItems(lOwnerLicence);
        }

        /// <summary>
        /// Closes the splash, then asks for roles if the user has none. Timers start after the
        /// roles dialog closes.
        /// </summary>
        private void Home_Load(object sender, EventArgs e)
        {
            //Close the splash screen (if opened during log in/start up).
            SplashDialog.CloseSplash();
            // Brings the home window forward once the splash has gone.
            this.Activate();

            // Always opens on the main tab header with no data object.
            this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Home, null, String.Empty);

            // The roles dialog is modal, so the check below sees whatever the user saved in it.
            if (!CurrentUserContext.OwnerContact.HasUserRoles)
            {
                using (UserRolesDialog lForm = new UserRolesDialog(CurrentUserContext, CurrentUserContext.OwnerContact))
                {
                    lForm.ShowDialog();
                }

                //If the user did not choose any roles, show the warning message
                if (!CurrentUserContext.OwnerContact.HasUserRoles)
                {
                    // A warning only. Loading carries on without roles.
                    this.ShowMessage(ApplicationConstants.EMPTY_POP_UP_NOTIFICATIONS,
                        ApplicationConstants.SELECT_ROLE_NOTIFIER,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            // The timers start whether or not the user picked roles.
            StartScheduleTimer();
            StartAdvertTimer();
            StartUserSessionTimer();
        }
    }
}
