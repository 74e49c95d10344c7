/*
 * Report parameter panel holding one free-text box whose contents are returned as the "SearchText"
 * parameter. The constructor lays out the text box. This class overrides only GetValues, which
 * wraps the box's current Value in a single-item parameter collection. No lookup is loaded and no
 * key is assigned here, unlike the combo-box panels beside it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
	public class ReportParamSearchQuery : ReportParamViewBase
    {
        #region Form Designer Generated Methods
        private AppTextBox _searchText;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamSearchQuery(ApplicationUserContext userContext, Welvorio.Package.Core.DataObjects.DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _searchText, which GetValues reads without a null check, so
			// the constructor must call it.
			InitializeForm();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeForm Methods	
		/// <summary>
		/// Builds a 340 by 24 text box at (3, 3) inside a 560 by 30 panel, with the watermark
		/// cleared and the text box height matching the control height.
		/// </summary>
		private void InitializeForm()
		{
            this._searchText = new AppTextBox();
            this.SuspendLayout();
            // 
            // _searchText
            // 
            this._searchText.Caption = "Search For";
            this._searchText.Location = new System.Drawing.Point(3, 3);
            this._searchText.Name = "_searchText";
            this._searchText.Size = new System.Drawing.Size(340, 24);
            this._searchText.TabIndex = 5;
            this._searchText.TextBoxHeight = 24;
            this._searchText.WatermarkText = null;
            // 
            // ReportParamSearchQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._searchText);
            // This name is a string literal, while the sibling panels use nameof.
            this.Name = "ReportParamSearchQuery";
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();

            Welvorio.Package.Core.DataObjects.DOReportParam reportParam1 = new Welvorio.Package.Core.DataObjects.DOReportParam();
            reportParam1.Name = "SearchText";
            // The text is passed on as the box reports it; this method does no trimming or
            // validation.
            reportParam1.ParamValue = _searchText.Value;
            returnCollection.Add(reportParam1);

            return returnCollection;
        }
        #endregion
    }
}
