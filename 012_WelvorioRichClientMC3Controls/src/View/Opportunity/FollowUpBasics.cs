/*
 * Edits only an opportunity activity's start date, start time and comment. Bind loads these from a
 * DOOpportunityActivity while IsBinding is raised. Fill writes them back, leaving Description and
 * every other property of the activity untouched. Objects of any other type are ignored by both
 * methods.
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
	/// OpportunityActivityFollowUp basics.
	/// </summary>
   public class FollowUpBasics : AppViewBase
   {
      private Panel panel2;
      private AppDateTimeBox oDateValue;
      private AppGroupBox appGroupBox1;
      private AppTextBox _tbxNote;
      private AppDateTimeBox dateTimeBox1;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Remembers the activity last passed to Bind. Fill writes to its argument instead.
      /// </summary>
      private DOOpportunityActivity _oOpportunityActivity;

      public FollowUpBasics()
      {
         InitializeComponent();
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
         // _tbxNote
         // 
         this._tbxNote.Caption = "AppTextBox1";
         this._tbxNote.CaptionWidth = 80;
         this._tbxNote.Location = new System.Drawing.Point(20, 56);
         this._tbxNote.Multiline = true;
         this._tbxNote.Name = "_tbxNote";
         this._tbxNote.Size = new System.Drawing.Size(432, 78);
         this._tbxNote.TabIndex = 2;
         this._tbxNote.TextBoxHeight = 76;
         // 
         // FollowUpBasics
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Controls.Add(this.panel2);
         this.Name = "FollowUpBasics";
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
					// The finally block lowers IsBinding again even if a control setter throws.
					IsBinding = true;

					this.OpportunityActivity = oOpportunityActivity;

					this.oDateValue.Value = oOpportunityActivity.StartDate;
					// One StartDate drives both pickers: the first shows its date, and the HH:mm
					// one shows its time.
					this.dateTimeBox1.Value = oOpportunityActivity.StartDate;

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
			   // The new StartDate takes the year, month and day from the date picker and the
			   // hour, minute and second from the time picker, with zero milliseconds. For
			   // example, 5 March with 16:45:00 becomes 5 March 16:45:00.
			   oOpportunityActivity.StartDate = new DateTime(
				   this.oDateValue.Value.Year,
				   this.oDateValue.Value.Month,
				   this.oDateValue.Value.Day,
				   this.dateTimeBox1.Value.Hour,
				   this.dateTimeBox1.Value.Minute,
				   this.dateTimeBox1.Value.Second);

			   // Only Comment is copied here, so a description set elsewhere survives Fill.
			   oOpportunityActivity.Comment = this._tbxNote.Value;
		   }
	   }
	   #endregion
   }
}
