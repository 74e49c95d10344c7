/*
 * Hosts one PWA web view that fills this application view and forwards setup and data binding to
 * it. Initialize hands the user context to the web view after base setup, and the Bind and
 * BindAsync overloads pass the data object, with any command, straight through. An extension spec
 * for the default URL is fetched lazily from the business facade.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class TabDealerzone : AppViewBase
    {
        private DOBase _doBase;
        private int _vehicleSalePendingNo;
        private DOExtenSpec _doExtenSpec;
        private IContainer _components;
        private WebViews.PWAWebView pwaWebView;
        
        public TabDealerzone()
        {
            InitializeComponent();
        }

        private DOBase CurrentDoBase
        {
            get { return _doBase; }
            set { _doBase = value; }
        }

        private int VehicleSalePendingNo
        {
            get { return _vehicleSalePendingNo; }
            set { _vehicleSalePendingNo = value; }
        }

        private DOExtenSpec ExtenSpec
        {
            // The spec is queried once for the current user context and cached. If the query
            // returns null, the next read queries again.
            get
            {
                if (_doExtenSpec == null)
                {
                    var boFacade = GetBFInterface(CurrentUserContext);
                    _doExtenSpec = boFacade.SelectExtensionSpec(ExtenSpecKey.SelDealerzoneDefaultUrl);    
                }
                
                return _doExtenSpec;
            }
        }
        
        /// <summary>
        /// Base setup runs before the web view gets the context. An empty status text is then
        /// raised through OnStatusChanged.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            pwaWebView.Initialize(userContext);
            
            var status = new TextEventArgs(string.Empty);
            OnStatusChanged(this, status);
        }

        /// <summary>
        /// This control keeps no binding state of its own, and CurrentDoBase is not set here.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            pwaWebView.Bind(doBase);
        }

        public override void Bind(DOBase doBase, string command)
        {
            pwaWebView.Bind(doBase, command);
        }
        
        public override async Task BindAsync(DOBase doBase)
        {
            await pwaWebView.BindAsync(doBase);
        }

        public override async Task BindAsync(DOBase doBase, string command)
        {
            await pwaWebView.BindAsync(doBase, command);
        }
        
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose when it exists. The base class
        /// always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// The web view starts at the origin at the control's own 892 by 400 size and is anchored
        /// on all sides, so it resizes with the control.
        /// </summary>
        private void InitializeComponent()
        {
            pwaWebView = new WebViews.PWAWebView();
            SuspendLayout();
            // 
            // pwaWebView
            // 
            pwaWebView.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            pwaWebView.Location = new System.Drawing.Point(0, 0);
            pwaWebView.Margin = new Padding(0);
            pwaWebView.Name = "pwaWebView";
            pwaWebView.Size = new Size(892, 400);
            pwaWebView.TabIndex = 0;
            // 
            // TabDealerzone
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pwaWebView);
            Name = "TabDealerzone";
            Size = new Size(892, 400);
            ResumeLayout(false);
        }
        #endregion
    }
}
