using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    public class DocumentSigningView : AppViewBase
    {
        private Panel plMain;
        private AppGroupBox gbContainer;
        private Panel plViewPanel;
        private System.ComponentModel.IContainer components;
        private DOBase doBase;

        public DocumentSigningView()
        {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.plMain = new System.Windows.Forms.Panel();
            this.gbContainer = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.plViewPanel = new System.Windows.Forms.Panel();
            this.plMain.SuspendLayout();
            this.gbContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.gbContainer);
            this.plMain.Dock = DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(338, 381);
            this.plMain.TabIndex = 0;
            // 
            // gbContainer
            // 
            this.gbContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbContainer.Controls.Add(this.plViewPanel);
            this.gbContainer.ForeColor = System.Drawing.Color.Black;
            this.gbContainer.Location = new System.Drawing.Point(0, 0);
            this.gbContainer.Name = "gbContainer";
            this.gbContainer.Padding = new System.Windows.Forms.Padding(10);
            this.gbContainer.Size = new System.Drawing.Size(338, 276);
            this.gbContainer.TabIndex = 3;
            this.gbContainer.TabStop = false;
            this.gbContainer.Text = "Pending eSignature Request(s)";
            // 
            // plViewPanel
            // 
            this.plViewPanel.AutoScroll = true;
            this.plViewPanel.BackColor = Color.White;
            this.plViewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plViewPanel.Dock = DockStyle.Fill;
            this.plViewPanel.Location = new System.Drawing.Point(10, 23);
            this.plViewPanel.Name = "slItems";
            this.plViewPanel.Size = new System.Drawing.Size(318, 243);
            this.plViewPanel.TabIndex = 0;
            // 
            // DocumentSigningView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.plMain);
            this.Name = "DocumentSigningView";
            this.Size = new System.Drawing.Size(338, 381);
            this.plMain.ResumeLayout(false);
            this.gbContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DOBase DoAMC
        {
            get { return doBase; }
            set { doBase = value; }
        }
        public override void Bind(DOBase doBase)
        {
            try
            {
                this.IsBinding = true;
                this.DoAMC = doBase;
                DOBaseCollection dsList = this.GetBFTrade(this.CurrentUserContext).GetSigningRequests(this.DoAMC, true);
                PopulateView(dsList);
                gbContainer.Dock = DockStyle.Fill;
            }
            finally
            {
                this.IsBinding = false;
            }
        }
        private void PopulateView(DOBaseCollection pendingDocSigning)
        {
            GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();
            var oldItems = new Control[plViewPanel.Controls.Count];
            plViewPanel.Controls.CopyTo(oldItems, 0);
            plViewPanel.Controls.Clear();
            foreach (Control oldItem in oldItems)
            {
                oldItem.Dispose();
            }

            if (pendingDocSigning.Count > 0)
            {
                bool isFirstDocSigning = true;
                foreach (DOBase message in pendingDocSigning)
                {
                    var item = new DocumentSigningItem(isFirstDocSigning);
                    isFirstDocSigning = false;
                    item.CurrentUserContext = this.CurrentUserContext;
                    item.IsBinding = true;

                    item.Bind(message);
                    item.IsBinding = false;

                    item.CommandInvoked += item_CommandInvoked;
                    plViewPanel.Controls.Add(item);
                    item.Dock = DockStyle.Top;
                    item.BringToFront();
                }
            }
        }
        void item_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.OnCommandInvoked(sender, e);
        }
        public void RefreshForm()
        {
            Bind(DoAMC);
        }
    }
}
