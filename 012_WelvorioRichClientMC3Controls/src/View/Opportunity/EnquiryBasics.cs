/*
 * Shows an opportunity activity's start date, start time, description and comment in editable
 * controls, and writes them back. Bind copies the activity into the controls while IsBinding is
 * raised. Fill rebuilds StartDate from the date of one picker and the time of the other, then
 * copies both texts back. Both methods ignore any object that is not a DOOpportunityActivity. Each
 * browse button opens a WebBrowserDialog on the current text of its field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// OpportunityActivityEnquiry basics.
	/// </summary>
   public class EnquiryBasics : AppViewBase
   {
      private Panel panel2;
      private AppDateTimeBox oDateValue;
      private AppGroupBox appGroupBox1;
      private AppTextBox _tbxNote;
      private AppTextBox _tbxValue;
      private AppButton btnOpenWin;
      private AppButton btnOpenWin2;
      private AppDateTimeBox dateTimeBox1;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Holds the activity most recently passed to Bind. Fill writes to the object it is given,
      /// not to this field.
      /// </summary>
      private DOOpportunityActivity _oOpportunityActivity;

      public EnquiryBasics()
      {
         InitializeComponent();

         // The icons are set after InitializeComponent because the button fields are null until it
         // has run.
         this.btnOpenWin.SetImage(Utilities.Common.Resources.ClientImages.IconBrowse);
         this.btnOpenWin2.SetImage(Utilities.Common.Resources.ClientImages.IconBrowse);
      }
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// This method is required for Windows Forms designer support.
      /// Do not change the method contents inside the source code editor. The Forms designer might
      /// not be able to load this method if it was changed manually.
      /// </summary>
      private void InitializeComponent()
      {
         this.oDateValue = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
         this.panel2 = new System.Windows.Forms.Panel();
         this.appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
         this.dateTimeBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
         this.btnOpenWin2 = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
         this.btnOpenWin = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
         this._tbxValue = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
         this._tbxNote = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
         this.panel2.SuspendLayout();
         this.appGroupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // oDateValue
         // 
         this.oDateValue.Caption = "AppDateBox1";
         this.oDateValue.CaptionWidth = 80;
         this.oDateValue.Location = new System.Drawing.Point(20, 28);
         this.oDateValue.Name = "oDateValue";
         this.oDateValue.Size = new System.Drawing.Size(200, 22);
         this.oDateValue.TabIndex = 0;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.appGroupBox1);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(0, 0);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(686, 254);
         this.panel2.TabIndex = 0;
         // 
         // appGroupBox1
         // 
         this.appGroupBox1.Controls.Add(this.dateTimeBox1);
         this.appGroupBox1.Controls.Add(this.btnOpenWin2);
         this.appGroupBox1.Controls.Add(this.btnOpenWin);
         this.appGroupBox1.Controls.Add(this._tbxValue);
         this.appGroupBox1.Controls.Add(this._tbxNote);
         this.appGroupBox1.Controls.Add(this.oDateValue);
         this.appGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.appGroupBox1.Location = new System.Drawing.Point(0, 0);
         this.appGroupBox1.Name = "appGroupBox1";
         this.appGroupBox1.Size = new System.Drawing.Size(686, 254);
         this.appGroupBox1.TabIndex = 0;
         this.appGroupBox1.TabStop = false;
         this.appGroupBox1.Text = "appGroupBox1";
         // 
         // dateTimeBox1
         // 
         this.dateTimeBox1.Caption = "AppDateTimeBox1";
         this.dateTimeBox1.CaptionWidth = 80;
         this.dateTimeBox1.CustomFormat = "HH:mm";
         this.dateTimeBox1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dateTimeBox1.Location = new System.Drawing.Point(252, 28);
         this.dateTimeBox1.Name = "dateTimeBox1";
         this.dateTimeBox1.Size = new System.Drawing.Size(200, 22);
         this.dateTimeBox1.TabIndex = 1;
         // 
         // btnOpenWin2
         // 
         this.btnOpenWin2.Location = new System.Drawing.Point(454, 193);
         this.btnOpenWin2.Name = "btnOpenWin2";
         this.btnOpenWin2.Size = new System.Drawing.Size(22, 22);
         this.btnOpenWin2.TabIndex = 5;
         this.btnOpenWin2.Click += new System.EventHandler(this.btnOpenWin2_Click);
         // 
         // btnOpenWin
         // 
         this.btnOpenWin.Location = new System.Drawing.Point(454, 110);
         this.btnOpenWin.Name = "btnOpenWin";
         this.btnOpenWin.Size = new System.Drawing.Size(22, 22);
         this.btnOpenWin.TabIndex = 3;
         this.btnOpenWin.Click += new System.EventHandler(this.btnOpenWin_Click);
         // 
         // _tbxValue
         // 
         this._tbxValue.Caption = "AppTextBox1";
         this._tbxValue.CaptionWidth = 80;
         this._tbxValue.Location = new System.Drawing.Point(20, 56);
         this._tbxValue.Multiline = true;
         this._tbxValue.Name = "_tbxValue";
         this._tbxValue.Size = new System.Drawing.Size(432, 78);
         this._tbxValue.TabIndex = 2;
         this._tbxValue.TextBoxHeight = 76;
         // 
         // _tbxNote
         // 
         this._tbxNote.Caption = "AppTextBox1";
         this._tbxNote.CaptionWidth = 80;
         this._tbxNote.Location = new System.Drawing.Point(20, 139);
         this._tbxNote.Multiline = true;
         this._tbxNote.Name = "_tbxNote";
         this._tbxNote.Size = new System.Drawing.Size(432, 78);
         this._tbxNote.TabIndex = 4;
         this._tbxNote.TextBoxHeight = 76;
         // 
         // EnquiryBasics
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Controls.Add(this.panel2);
         this.Name = "EnquiryBasics";
         this.Size = new System.Drawing.Size(686, 254);
         this.panel2.ResumeLayout(false);
         this.appGroupBox1.ResumeLayout(false);
         this.ResumeLayout(false);

		}
		#endregion

      private DOOpportunityActivity OpportunityActivity
      {
         get { return _oOpportunityActivity; }
         set { _oOpportunityActivity = value; }
      }

	   #region Bind and Fill
	   public override void Bind(DOBase doBase)
      {
         DOOpportunityActivity oOpportunityActivity = doBase as DOOpportunityActivity;

         if ((object)oOpportunityActivity != null)
         {
            try
            {
					// IsBinding is raised while the controls are loaded, and the finally block
					// lowers it even if a control setter throws.
					IsBinding = true;

					this.OpportunityActivity = oOpportunityActivity;

					this.oDateValue.Value = oOpportunityActivity.StartDate;
					// Both pickers receive the same StartDate. The first shows its date part, and
					// the second, formatted HH:mm, shows its time part.
					this.dateTimeBox1.Value = oOpportunityActivity.StartDate;

					this._tbxValue.Value = oOpportunityActivity.Description;
					this._tbxNote.Value = oOpportunityActivity.Comment;
				}
				finally
				{
					IsBinding = false;
				}
			}
      }

      public override void Fill(DOBase doBase)
      {
         DOOpportunityActivity oOpportunityActivity = doBase as DOOpportunityActivity;

         if ((object)oOpportunityActivity != null)
         {
            // Year, month and day come from the date picker; hour, minute and second come from the
            // time picker. For example, a date picker on 5 March and a time picker at 14:30:00
            // give 5 March 14:30:00. Milliseconds become zero, and seconds carry over from the
            // time picker's value even though HH:mm does not show them.
            oOpportunityActivity.StartDate = new DateTime(
               this.oDateValue.Value.Year,
               this.oDateValue.Value.Month,
               this.oDateValue.Value.Day,
               this.dateTimeBox1.Value.Hour,
               this.dateTimeBox1.Value.Minute,
               this.dateTimeBox1.Value.Second);

            oOpportunityActivity.Description = this._tbxValue.Value;
            oOpportunityActivity.Comment = this._tbxNote.Value;
         }
      }
      #endregion

      private void btnOpenWin_Click(object sender, EventArgs e)
      {
         // Passes the user context, a fixed identifier string and the current description text.
         // The using block disposes the modal dialog once ShowDialog returns.
         using (WebBrowserDialog oDialog = new WebBrowserDialog(this.CurrentUserContext, "int_OpportunityActivityDescription", _tbxValue.Value))
         {
            oDialog.ShowDialog(this);
         }
      }

      private void btnOpenWin2_Click(object sender, EventArgs e)
      {
         // Works like the description button, but uses the comment text and its own identifier
         // string.
         using (WebBrowserDialog oDialog = new WebBrowserDialog(this.CurrentUserContext, "int_OpportunityActivityNote", _tbxNote.Value))
         {
            oDialog.ShowDialog(this);
         }
      }
   }
}
