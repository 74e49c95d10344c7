/*
 * Shows the custom fields of the chosen entity type in a ViewContainer. The container's layout
 * comes from a business-rule view definition, and its commands are passed on to this view's
 * listeners. Initialize must run before Bind so the container has a view to refresh.
 * CustomFieldEntityType must be set before Bind to pick the fields. Fill does nothing, so this
 * view writes nothing back into the config container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	/// <summary>
	///	Mercury Component to configure a Custom Field Group
	/// </summary>
	public class ConfigCustomFieldList : AppViewBase
    {
        #region Design Declaration
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Allows multiple selection. Its CommandInvoked event is wired to HandleCommandInvoked in
        /// InitializeComponent.
        /// </summary>
        private ViewContainer viewContainer;
		#endregion

        #region Private Members

        private EntityType customFieldEntityType;

        #endregion

        #region Public interface
        public ConfigCustomFieldList()
		{
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Components

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.viewContainer = new ViewContainer();
            this.SuspendLayout();
            // 
            // viewContainer
            // 
            this.viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer.Location = new System.Drawing.Point(0, 0);
            this.viewContainer.MultiSelect = true;
            this.viewContainer.Name = "viewContainer";
            this.viewContainer.Size = new System.Drawing.Size(353, 341);
            this.viewContainer.TabIndex = 3;
            this.viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.HandleCommandInvoked);
            // 
            // ConfigCustomFieldList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.viewContainer);
            this.Name = "ConfigCustomFieldList";
            this.Size = new System.Drawing.Size(353, 341);
            this.Controls.SetChildIndex(this.viewContainer, 0);
            this.ResumeLayout(false);
		}

		#endregion
        #endregion
        #region Public Override Methods

        /// <summary>
        /// Gets or sets the type of entity on which the custom filed belongs 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EntityType CustomFieldEntityType
        {
            get
            {
                return this.customFieldEntityType;
            }
            set
            {
                this.customFieldEntityType = value;
            }
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Sets up the container's columns from the business-rule view definition named
            // "ConfigCustomFieldItem", with no extra argument.
            this.viewContainer.InitializeView(userContext, ViewDefinitionSource.BusinessRule, "ConfigCustomFieldItem", null);
        }

		public override void Bind(DOBase doBase)
        {
            DOConfigContainer dataSource = doBase as DOConfigContainer;
            // Input that is null or not a DOConfigContainer leaves the list as it was.
            if (dataSource != null)
            {
                DOBaseCollection lookupExternalCollection = dataSource.GetCustomFields(this.CustomFieldEntityType);

                // Shows the fields selected for CustomFieldEntityType, so that property must
                // already be set.
                this.viewContainer.RefreshView(lookupExternalCollection);
            }
        }

        public override void Fill(DOBase doBase)
        {
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Raises the container's commands again through this view. The sender is passed unchanged,
        /// so listeners receive the ViewContainer as the sender.
        /// </summary>
        private void HandleCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }
        #endregion
    }
}
