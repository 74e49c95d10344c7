/*
 * Lets the user type search text, runs a contact search through the base view's loading overrides
 * and shows the matches in a results grid. The search button sets IsBinding and calls
 * StartLoading. BuildLoadingParams packs the criteria into a BFParams object. BuildLoadingResults
 * takes that object back from the event args and queries the company facade. RenderLoadingResults
 * pushes any returned collection into the grid. The ContactType and CompanyType properties go into
 * every search, so the host should set them before the user searches, and SelectedContactIds reads
 * the highlighted rows back out.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;

    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Events;


    public class ContactSearch :
        AppViewBase
    {
        /// <summary>
        /// Carries the search view and criteria text as a single object, from BuildLoadingParams to
        /// BuildLoadingResults through ObjectEventArgs.Obj.
        /// </summary>
        private class BFParams
        {
            #region Local Properties
            private ContactView mView;
            public ContactView View
            {
                get { return mView; }
                set { mView = value; }
            }

            private String mCriteria;
            public String Criteria
            {
                get { return mCriteria; }
                set { mCriteria = value; }
            }
            #endregion

            #region Constructor
            public BFParams(ContactView View, String Criteria)
            {
                this.View = View;
                this.Criteria = Criteria;
            }
            #endregion
        }

        #region Designer-defined members

        private IContainer components = null;
        private Welvorio.RichClient.MC3Controls.View.Base.AppPanel mAppPanel1;
        private System.Windows.Forms.Panel mPanelResults;
        private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer ucvcSearchResults;
        private System.Windows.Forms.Panel mPanel2;
        private System.Windows.Forms.Panel mPanel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton cmdSearch;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtCriteria;
        #endregion

        #region Local fields
        /// <summary>
        /// Set only through the ContactType and CompanyType properties and read only when a search
        /// runs, so changing them affects the next search and not the current results.
        /// </summary>
        private ContactType mContactType;
        private ContactType mCompanyType;

        #endregion

        #region Constructor & Destructor
        public ContactSearch()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mAppPanel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.mPanelResults = new System.Windows.Forms.Panel();
            this.ucvcSearchResults = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.mPanel2 = new System.Windows.Forms.Panel();
            this.mPanel1 = new System.Windows.Forms.Panel();
            this.cmdSearch = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.txtCriteria = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.mAppPanel1.SuspendLayout();
            this.mPanelResults.SuspendLayout();
            this.mPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mAppPanel1
            // 
            this.mAppPanel1.BackColor = System.Drawing.Color.White;
            this.mAppPanel1.BorderColor = System.Drawing.Color.DimGray;
            this.mAppPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mAppPanel1.Controls.Add(this.mPanelResults);
            this.mAppPanel1.Controls.Add(this.mPanel2);
            this.mAppPanel1.Controls.Add(this.mPanel1);
            this.mAppPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAppPanel1.Location = new System.Drawing.Point(0, 0);
            this.mAppPanel1.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            this.mAppPanel1.Name = "mAppPanel1";
            this.mAppPanel1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.mAppPanel1.Size = new System.Drawing.Size(800, 400);
            this.mAppPanel1.TabIndex = 2;
            // 
            // mPanelResults
            // 
            this.mPanelResults.BackColor = System.Drawing.Color.White;
            this.mPanelResults.Controls.Add(this.ucvcSearchResults);
            this.mPanelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelResults.Location = new System.Drawing.Point(6, 34);
            this.mPanelResults.Name = "mPanelResults";
            this.mPanelResults.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.mPanelResults.Size = new System.Drawing.Size(788, 360);
            this.mPanelResults.TabIndex = 4;
            // 
            // ucvcSearchResults
            // 
            this.ucvcSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucvcSearchResults.Location = new System.Drawing.Point(0, 3);
            this.ucvcSearchResults.Name = "ucvcSearchResults";
            this.ucvcSearchResults.Size = new System.Drawing.Size(788, 357);
            this.ucvcSearchResults.TabIndex = 0;
            this.ucvcSearchResults.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ucvcSearchResults_CommandInvoked);
            // 
            // mPanel2
            // 
            this.mPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanel2.ForeColor = System.Drawing.Color.Black;
            this.mPanel2.Location = new System.Drawing.Point(6, 33);
            this.mPanel2.Name = "mPanel2";
            this.mPanel2.Size = new System.Drawing.Size(788, 1);
            this.mPanel2.TabIndex = 1;
            // 
            // mPanel1
            // 
            this.mPanel1.BackColor = System.Drawing.Color.White;
            this.mPanel1.Controls.Add(this.cmdSearch);
            this.mPanel1.Controls.Add(this.txtCriteria);
            this.mPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanel1.Location = new System.Drawing.Point(6, 3);
            this.mPanel1.Name = "mPanel1";
            this.mPanel1.Size = new System.Drawing.Size(788, 30);
            this.mPanel1.TabIndex = 0;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearch.Caption = "&Go";
            this.cmdSearch.Location = new System.Drawing.Point(751, 3);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(34, 24);
            this.cmdSearch.TabIndex = 3;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // txtCriteria
            // 
            this.txtCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCriteria.Caption = "Contact:";
            this.txtCriteria.CaptionWidth = 0;
            this.txtCriteria.Location = new System.Drawing.Point(3, 3);
            this.txtCriteria.Name = "txtCriteria";
            this.txtCriteria.Size = new System.Drawing.Size(742, 24);
            this.txtCriteria.TabIndex = 0;
            // 
            // ContactSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAppPanel1);
            this.Name = "ContactSearch";
            this.Size = new System.Drawing.Size(800, 400);
            this.Controls.SetChildIndex(this.mAppPanel1, 0);
            this.mAppPanel1.ResumeLayout(false);
            this.mPanelResults.ResumeLayout(false);
            this.mPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region AppViewBase Overrides
        /// <summary>
        /// The base class initializes first. FindForm must return a form here, so the control must
        /// already be on a form before Initialize is called. Making cmdSearch the AcceptButton lets
        /// Enter in the criteria box start a search.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            FindForm().AcceptButton = cmdSearch;
            ucvcSearchResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchDialogContact, null);
        }

        /// <summary>
        /// Left empty because this view has no bound record; its content comes only from searches.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
        }


        protected override Object BuildLoadingParams()
        {
            // Always uses ContactView.Search and passes the text box value unchanged, including an
            // empty value.
            return new BFParams(ContactView.Search, txtCriteria.Value);
        }
        protected override Object BuildLoadingResults(Object sender, ObjectEventArgs args)
        {
            // When Obj is not a BFParams this returns null, and RenderLoadingResults then leaves
            // the grid as it was.
            BFParams bfParams = args.Obj as BFParams;
            if (bfParams != null)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                return bfCompany.SearchContacts(bfParams.View, bfParams.Criteria, ContactType, CompanyType);
            }
            return null;
        }
        protected override void RenderLoadingResults(Object sender, ObjectEventArgs args)
        {
            // A null or non-collection result keeps the previous rows on screen rather than
            // clearing them.
            DOBaseCollection queryResults = args.Obj as DOBaseCollection;
            if (queryResults != null)
            {
                ucvcSearchResults.RefreshView(queryResults);
            }
        }

        /// <summary>
        /// The loading message is the results container's own Status text.
        /// </summary>
        protected override String DisplayLoadingMessage()
        {
            return ucvcSearchResults.Status;
        }
        protected override void SetNavigationMessage(object sender, BooleanEventArgs e)
        {
            base.SetNavigationMessage(sender, e);
            // When the base handler reports true, the criteria box is refocused through
            // RefreshForm.
            if (e.BooleanValue)
            {
                RefreshForm();
            }
        }
        #endregion

        #region Local Event Handlers
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // IsBinding is true only while StartLoading runs. The finally block resets it even
                // if StartLoading throws.
                IsBinding = true;
                StartLoading();
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// Raises the grid's command again with this control as sender, so the host sees it as
        /// coming from the search view.
        /// </summary>
        private void ucvcSearchResults_CommandInvoked(object sender, CommandEventArgs CommandEventArgs)
        {
            OnCommandInvoked(this, CommandEventArgs);
        }

        #endregion

        #region Local Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContactType ContactType
        {
            get
            {
                return mContactType;
            }
            set
            {
                mContactType = value;
            }
        }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContactType CompanyType
        {
            get
            {
                return mCompanyType;
            }
            set
            {
                mCompanyType = value;
            }
        }

        /// <summary>
        /// Reads the grid's highlighted ids on every get; nothing is cached.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid[] SelectedContactIds
        {
            get
            {
                return ucvcSearchResults.GetHighlightedIds();
            }
        }
        #endregion

        #region Public Methods
        public void RefreshForm()
        {
            // Takes focus only when this control's form is the active form, so a dialog in the
            // background does not take focus.
            if (Form.ActiveForm == this.FindForm())
            {
                txtCriteria.Focus();
            }
        }
        #endregion
    }
}
