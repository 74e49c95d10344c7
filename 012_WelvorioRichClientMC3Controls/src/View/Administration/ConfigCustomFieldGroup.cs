/*
 * Builds a stack of ConfigCustomFieldItem controls, one per custom field of the chosen entity
 * type, and later has each one write its edits back. CustomFieldEntityType must be set before
 * Bind, because Bind uses it to pick the fields out of the DOConfigContainer. Each child writes
 * into the lookup object it was bound to. The object passed to Fill here only decides whether the
 * children are filled at all.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	/// <summary>
	///	Mercury Component to configure a Custom Field Group
	/// </summary>
	public class ConfigCustomFieldGroup : AppViewBase
    {
        #region Design Declaration
        private System.ComponentModel.IContainer components = null;
		#endregion

        #region Private Members

        private ConfigCustomFieldItem[] customFieldList;
        private EntityType customFieldEntityType;

        #endregion

        #region Public interface
        public ConfigCustomFieldGroup()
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
			this.SuspendLayout();
			// 
			// ConfigCustomFieldGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.Name = "ConfigCustomFieldGroup";
			this.Size = new System.Drawing.Size(620, 400);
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
		
		public override void Bind(DOBase doBase)
        {
            DOConfigContainer dataSource = doBase as DOConfigContainer;
            if (dataSource != null)
            {
                DOBaseCollection lookupExternalCollection = dataSource.GetCustomFields(this.CustomFieldEntityType);
                BindCustomFields(lookupExternalCollection);
            }
        }

        #endregion

        #region Private Methods

        private void BindCustomFields(DOBaseCollection lookupExternalCollection)
        {

            // Running y offset: each new item is placed directly below the items added before it.
            int startAdding = 0;
            
            for (int i = 0; i < lookupExternalCollection.Count; i++)
            {
                // An entry that is not a DOLookupExternal becomes null. The item's Bind ignores
                // null, so that entry gets an item control with no data bound.
                DOLookupExternal lookupExternal = lookupExternalCollection[i] as DOLookupExternal;
                ConfigCustomFieldItem customFieldItem = new ConfigCustomFieldItem();
                customFieldItem.ShowInboxColumn = true;
                customFieldItem.TabIndex = i;
                customFieldItem.Location = new System.Drawing.Point(0, startAdding);                
                // Initialize runs before Bind so the data-type list is loaded before Bind selects
                // the stored type.
                customFieldItem.Initialize(this.CurrentUserContext);
                customFieldItem.Bind(lookupExternal);
                                                
                // With the item's designer height of 90, items land at y = 0, 90, 180 and so on.
                // Each item is added to Controls only after it has been positioned and bound.
                startAdding = startAdding + customFieldItem.Height;
            
				Controls.Add(customFieldItem);
            }
        }        
		#endregion

        #region Public override Methods
        /// <summary>
        /// Every child item control is filled with null, because the item's Fill ignores its
        /// argument and writes into the lookup it was bound to. Other controls in the collection
        /// are skipped.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOConfigContainer)
            {
                foreach (Control item in this.Controls)
                {
                    ConfigCustomFieldItem customField = item as ConfigCustomFieldItem;
                    if (customField != null)
                        customField.Fill(null);
                }
            }
        }
        #endregion
    }
}
