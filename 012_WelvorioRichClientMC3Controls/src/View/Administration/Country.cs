/*
 * A form view that edits a country record: Bind copies the code, name and default flag of a
 * DOCountry into three input controls, and Fill writes them back into the object. The default
 * checkbox is stored in Sequence, where 0 means default. Either method does nothing when given an
 * object that is not a DOCountry.
 */
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using System.ComponentModel;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class Country : AppViewBase
   {
      #region Contained Objects

      private AppTextBox _BaseSearchCriteria;
      private AppTextBox _CodeControl;
      private AppCheckBox _DefaultControl;
      private IContainer components;

      #endregion

      #region Construction and Termination

      public Country()
      {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			this._BaseSearchCriteria = new AppTextBox();
			this._CodeControl = new AppTextBox();
			this._DefaultControl = new AppCheckBox();
			this.SuspendLayout();
			// 
			// _BaseSearchCriteria
			// 
			this._BaseSearchCriteria.Caption = "Name:";
			this._BaseSearchCriteria.Location = new System.Drawing.Point(3, 3);
			this._BaseSearchCriteria.Name = "_BaseSearchCriteria";
			this._BaseSearchCriteria.Size = new System.Drawing.Size(420, 24);
			this._BaseSearchCriteria.TabIndex = 0;
			// 
			// _CodeControl
			// 
			this._CodeControl.Caption = "Code:";
			this._CodeControl.Location = new System.Drawing.Point(3, 33);
			this._CodeControl.Name = "_CodeControl";
			this._CodeControl.Size = new System.Drawing.Size(420, 24);
			this._CodeControl.TabIndex = 1;
			// 
			// _DefaultControl
			// 
			this._DefaultControl.Caption = "Default Country:";
			this._DefaultControl.Location = new System.Drawing.Point(3, 63);
			this._DefaultControl.Name = "_DefaultControl";
			this._DefaultControl.Size = new System.Drawing.Size(266, 24);
			this._DefaultControl.TabIndex = 2;
			// 
			// Country
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this._DefaultControl);
			this.Controls.Add(this._BaseSearchCriteria);
			this.Controls.Add(this._CodeControl);
			this.Name = "Country";
			this.Size = new System.Drawing.Size(560, 291);
			this.ResumeLayout(false);

      }

      #endregion

      #region Class Methods

      public override void Bind(DOBase doBase)
      {
         DOCountry doItem = doBase as DOCountry;
         if (doItem != null)
         {
            _CodeControl.Value = doItem.Code;
            _BaseSearchCriteria.Value = doItem.Name;
            // Ticked only when Sequence is exactly 0, so a record with Sequence 2 shows unticked.
            _DefaultControl.Value = doItem.Sequence == 0;
         }
      }

      public override void Fill(DOBase doBase)
      {
         DOCountry doItem = doBase as DOCountry;
         if (doItem != null)
         {
            doItem.Code = _CodeControl.Value;
            doItem.Name = _BaseSearchCriteria.Value;
            // Reference is copied from the name just assigned, so after Fill it matches Name.
            doItem.Reference = doItem.Name;
            // Ticked saves 0 and unticked saves 1. A record loaded with Sequence 5 and left
            // unticked is therefore written back as 1.
            doItem.Sequence = _DefaultControl.Value ? 0 : 1;
         }
      }
      #endregion
   }
}
