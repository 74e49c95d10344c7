/*
 * Provides a part lookup panel. The user types a part number and presses View or Enter, and the
 * matching parts are listed in a grid whose highlighted rows are exposed as ids. The click handler
 * starts the base loading sequence. BuildLoadingParams wraps the typed text in a RequestParams,
 * BuildLoadingResults turns that into a part search, and RenderLoadingResults pushes the returned
 * collection into the grid. Grid commands are re-raised from this control, and focus returns to
 * the text box after a true navigation message.
 */
namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    using System;
    using System.Windows.Forms;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Events;
    using System.Drawing;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Administration;
	using System.ComponentModel;

    public class PartSearch : AppViewBase
    {
		#region Fields
		private System.ComponentModel.IContainer components = null;
		private AppPanel pPartSearch;
		private Panel pContainer;
		private ViewContainer pViewContainer;
        private Panel pTopLine;
		private Panel pTopPanel;
		private AppButton pViewButton;
		private AppTextBox pPartNumber;
		#endregion

        #region Constructors
        public PartSearch()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Static Methods
        #endregion

        #region Properties
		/// <summary>
		/// Get the ids of the parts that have been selected.
		/// </summary>
		/// <returns>The ids of the highlighted parts.</returns>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Guid[] SelectedPartIds
		{
			get
			{
				// Reads the highlight state on every call and caches nothing, so the result
				// follows the grid as the user changes the selection.
				return this.pViewContainer.GetHighlightedIds();
			}
		}
        #endregion

        #region Frendly Methods
        #endregion

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Set to true to dispose of all memory used otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            
			base.Dispose(disposing);
        }
		
		private void InitializeComponent()
        {
			this.pPartSearch = new AppPanel();
			this.pContainer = new Panel();
			this.pViewContainer = new ViewContainer();
			this.pTopLine = new Panel();
			this.pTopPanel = new Panel();
			this.pViewButton = new AppButton();
			this.pPartNumber = new AppTextBox();
			this.pPartSearch.SuspendLayout();
			this.pContainer.SuspendLayout();
			this.pTopPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPartSearch
			// 
			this.pPartSearch.BackColor = System.Drawing.Color.White;
			this.pPartSearch.BorderColor = System.Drawing.Color.DimGray;
			this.pPartSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pPartSearch.Controls.Add(this.pContainer);
			this.pPartSearch.Controls.Add(this.pTopLine);
			this.pPartSearch.Controls.Add(this.pTopPanel);
			this.pPartSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pPartSearch.Location = new System.Drawing.Point(0, 0);
			this.pPartSearch.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
			this.pPartSearch.Name = NamingConventions.PartSearchDrarerel;
			this.pPartSearch.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.pPartSearch.Size = new System.Drawing.Size(800, 400);
			this.pPartSearch.TabIndex = 2;
			// 
			// pContainer
			// 
			this.pContainer.BackColor = System.Drawing.Color.White;
			this.pContainer.Controls.Add(this.pViewContainer);
			this.pContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pContainer.Location = new System.Drawing.Point(6, 34);
			this.pContainer.Name = NamingConventions.PartSearchContainer;
			this.pContainer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.pContainer.Size = new System.Drawing.Size(788, 360);
			this.pContainer.TabIndex = 4;
			// 
			// pViewContainer
			// 
			this.pViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pViewContainer.Location = new System.Drawing.Point(0, 3);
			this.pViewContainer.Name = NamingConventions.PartSearchViewContainer;
			this.pViewContainer.Size = new System.Drawing.Size(788, 357);
			this.pViewContainer.TabIndex = 0;
			this.pViewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewContainer_CommandInvoked);
			// 
			// pTopLine
			// 
			this.pTopLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pTopLine.ForeColor = System.Drawing.Color.Black;
			this.pTopLine.Location = new System.Drawing.Point(6, 33);
			this.pTopLine.Name = NamingConventions.PartSearchTopLine;
			this.pTopLine.Size = new System.Drawing.Size(788, 1);
			this.pTopLine.TabIndex = 1;
			// 
			// pTopPanel
			// 
			this.pTopPanel.BackColor = System.Drawing.Color.White;
			this.pTopPanel.Controls.Add(this.pViewButton);
			this.pTopPanel.Controls.Add(this.pPartNumber);
			this.pTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.pTopPanel.Location = new System.Drawing.Point(6, 3);
			this.pTopPanel.Name = NamingConventions.PartSearchTopPanel;
			this.pTopPanel.Size = new System.Drawing.Size(788, 30);
			this.pTopPanel.TabIndex = 0;
			// 
			// pViewButton
			// 
			this.pViewButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pViewButton.Caption = ViewConstants.View;
			this.pViewButton.Location = new System.Drawing.Point(751, 3);
			this.pViewButton.Name = NamingConventions.PartSearchView;
			this.pViewButton.Size = new System.Drawing.Size(34, 24);
			this.pViewButton.TabIndex = 3;
			this.pViewButton.Click += new EventHandler(this.ViewButton_Click);
			// 
			// pPartNumber
			// 
			this.pPartNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pPartNumber.Caption = ViewConstants.PartNumberWithColon;
			this.pPartNumber.CaptionWidth = 0;
			this.pPartNumber.Location = new System.Drawing.Point(3, 3);
			this.pPartNumber.Name = NamingConventions.PartSearchPartNumberTextBox;
			this.pPartNumber.Size = new System.Drawing.Size(742, 24);
			this.pPartNumber.TabIndex = 0;
			// 
			// PartSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pPartSearch);
			this.Name = SearchConstants.PartSearchWindow;
			this.Size = new System.Drawing.Size(800, 400);
			this.Controls.SetChildIndex(this.pPartSearch, 0);
			this.pPartSearch.ResumeLayout(false);
			this.pContainer.ResumeLayout(false);
			this.pTopPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            // FindForm returns null while the control is not on a form, so Initialize must run
            // after the control is hosted. Making View the AcceptButton lets Enter in the text box
            // start a search.
            this.FindForm().AcceptButton = this.pViewButton;
            this.pViewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchDialogPart, null);
        }

		public override void Bind(DOBase doBase)
		{
		}
		
		protected override object BuildLoadingParams()
		{
			// Captures the text at the moment loading starts. An empty box is passed through
			// unchanged.
			return new RequestParams(this.pPartNumber.Value);
		}
		
		protected override object BuildLoadingResults(object sender, ObjectEventArgs args) 
		{
            // args.Obj is expected to be the RequestParams from BuildLoadingParams. Any other
            // object returns null and runs no search.
            RequestParams requestParams = args.Obj as RequestParams;

			// Both Guid.Empty arguments and false are the same for every search; only the part
			// number varies.
			if (requestParams != null)
				return this.GetBFPart(CurrentUserContext).SearchParts(Guid.Empty, Guid.Empty, requestParams.PartNumber, false);
           
			return null;
		}

		protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
		{
            DOBaseCollection dobCollection = args.Obj as DOBaseCollection;

            // A null or non-collection result leaves the previous rows in the grid.
            if (dobCollection != null)
                this.pViewContainer.RefreshView(dobCollection);
        }
		
        protected override string DisplayLoadingMessage()
        {
            // The loading message is simply the grid's current status text.
            return this.pViewContainer.Status;
        }
        		
		/// <summary>
		/// Sets the message that is displayed on the navigation line
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="args">EventArgs form the given event.</param>
		protected override void SetNavigationMessage(object sender, BooleanEventArgs args)
		{
			base.SetNavigationMessage(sender, args);

			// Focus returns to the part-number box only when the message flag is true.
			if (args.BooleanValue)
				this.RefreshForm();
		}
		#endregion

		#region Event Handlers
		private void ViewButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// IsBinding is reset in the finally block even if StartLoading throws, so the flag
				// never stays set after the click.
				this.IsBinding = true;
				this.StartLoading();
			}
			finally 
			{
				this.IsBinding = false;
			}
		}

        private void ViewContainer_CommandInvoked(object sender, CommandEventArgs args)
		{
            // Passes this control as the sender rather than the inner grid, so listeners see
            // PartSearch as the source.
            this.OnCommandInvoked(this, args);
		}
		#endregion

		#region Helper Methods
		public void RefreshForm()
		{
			// Focus moves only when this control's form is the active form, so a search in a
			// background window does not steal focus.
			if (Form.ActiveForm == this.FindForm())
				this.pPartNumber.Focus();
		}
		#endregion

		#region Interface Implementations
		#endregion

		#region Private Classes
		/// <summary>
		/// This class passes parameters needed for the part search call.
		/// </summary>
		private class RequestParams
		{
			#region Fields
			/// <summary>
			/// Holds the part number so the loading pipeline can carry it through args.Obj as a
			/// single object.
			/// </summary>
			private string pPartNumber;
			#endregion

			#region Construction
			public RequestParams(string partNumber)
			{
				this.PartNumber = partNumber;
			}
			#endregion

			#region Properties
			public string PartNumber
			{
				get { return this.pPartNumber; }
				set { this.pPartNumber = value; }
			}
			#endregion
		}
        #endregion
    }
}
