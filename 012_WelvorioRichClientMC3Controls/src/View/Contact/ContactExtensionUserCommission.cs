/*
 * Edits a commission table of eight rows, numbered 0 to 7, with each row shown as three
 * AppDecimalBox controls inside one "Commission" group box. Bind copies a DOContactExtUser's
 * ComNFrom, ComNTo and ComNAmount values into row N's boxes. Fill writes the boxes back into the
 * same fields, so the two methods must keep the same field-to-box pairing. That pairing puts
 * ComNTo in the box named AppNCommissionAmt (captioned "To :") and ComNAmount in the box named
 * AppNCommissionTo (captioned "New To :").
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionUserCommission : AppViewBase
    {
        #region Fields

        private System.Windows.Forms.Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox1;
        /// <summary>
        /// Row 0's three boxes; the numbered fields below repeat the same From, Amt and To trio for
        /// rows 1 to 7.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App0CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App0CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App0CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App1CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App1CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App1CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App7CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App7CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App7CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App6CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App6CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App6CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App5CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App5CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App5CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App4CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App4CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App4CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App3CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App3CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App3CommissionFrom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App2CommissionTo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App2CommissionAmt;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox App2CommissionFrom;
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Methods

        #region Constructors

        #region ContactExtensionUserCommission

        /// <summary>
        /// Only builds the controls; the boxes show record values once Bind is called.
        /// </summary>
        public ContactExtensionUserCommission()
        {
            InitializeComponent();
        }

        #endregion ContactExtensionUserCommission

        #endregion Constructors

        #region Dispose

        #region Dispose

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

        #endregion Dispose

        #endregion Dispose

        #region InitializeComponent

        /// <summary>
        /// Rows sit about 28 pixels apart (y 28, 56, 84, 111 and so on up to 223). TabIndex runs
        /// from 0 to 23 across each row in From, Amt, To order, so row 3 uses 9, 10 and 11. Row 0's
        /// From box starts at x 20 with width 200, while the other rows start at x 90 with width
        /// 130. Every From box still ends at x 220, so the Amt column at x 226 lines up. Precision
        /// 0 is set only on the From and Amt boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.App7CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App7CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App7CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App6CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App6CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App6CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App5CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App5CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App5CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App4CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App4CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App4CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App3CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App3CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App3CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App2CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App2CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App2CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App1CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App1CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App1CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App0CommissionTo = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App0CommissionAmt = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.App0CommissionFrom = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.panel1.SuspendLayout();
            this.appGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.appGroupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 371);
            this.panel1.TabIndex = 0;
            // 
            // appGroupBox1
            // 
            this.appGroupBox1.Controls.Add(this.App7CommissionTo);
            this.appGroupBox1.Controls.Add(this.App7CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App7CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App6CommissionTo);
            this.appGroupBox1.Controls.Add(this.App6CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App6CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App5CommissionTo);
            this.appGroupBox1.Controls.Add(this.App5CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App5CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App4CommissionTo);
            this.appGroupBox1.Controls.Add(this.App4CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App4CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App3CommissionTo);
            this.appGroupBox1.Controls.Add(this.App3CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App3CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App2CommissionTo);
            this.appGroupBox1.Controls.Add(this.App2CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App2CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App1CommissionTo);
            this.appGroupBox1.Controls.Add(this.App1CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App1CommissionFrom);
            this.appGroupBox1.Controls.Add(this.App0CommissionTo);
            this.appGroupBox1.Controls.Add(this.App0CommissionAmt);
            this.appGroupBox1.Controls.Add(this.App0CommissionFrom);
            this.appGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.appGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.appGroupBox1.Name = "appGroupBox1";
            this.appGroupBox1.Size = new System.Drawing.Size(648, 290);
            this.appGroupBox1.TabIndex = 0;
            this.appGroupBox1.TabStop = false;
            this.appGroupBox1.Text = "Commission";
            // 
            // App7CommissionTo
            // 
            this.App7CommissionTo.BlankValue = ((long)(0));
            this.App7CommissionTo.Caption = "New To :";
            this.App7CommissionTo.CaptionWidth = ((short)(90));
            this.App7CommissionTo.Location = new System.Drawing.Point(352, 223);
            this.App7CommissionTo.Name = "App7CommissionTo";
            this.App7CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App7CommissionTo.TabIndex = 23;
            this.App7CommissionTo.TextBoxHeight = 20;
            // 
            // App7CommissionAmt
            // 
            this.App7CommissionAmt.BlankValue = ((long)(0));
            this.App7CommissionAmt.Caption = "To :";
            this.App7CommissionAmt.CaptionWidth = ((short)(80));
            this.App7CommissionAmt.Location = new System.Drawing.Point(226, 223);
            this.App7CommissionAmt.Name = "App7CommissionAmt";
            this.App7CommissionAmt.Precision = ((short)(0));
            this.App7CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App7CommissionAmt.TabIndex = 22;
            this.App7CommissionAmt.TextBoxHeight = 20;
            // 
            // App7CommissionFrom
            // 
            this.App7CommissionFrom.BlankValue = ((long)(0));
            this.App7CommissionFrom.Caption = "Commission Amount From :";
            this.App7CommissionFrom.CaptionWidth = ((short)(90));
            this.App7CommissionFrom.Location = new System.Drawing.Point(90, 223);
            this.App7CommissionFrom.Name = "App7CommissionFrom";
            this.App7CommissionFrom.Precision = ((short)(0));
            this.App7CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App7CommissionFrom.TabIndex = 21;
            this.App7CommissionFrom.TextBoxHeight = 20;
            // 
            // App6CommissionTo
            // 
            this.App6CommissionTo.BlankValue = ((long)(0));
            this.App6CommissionTo.Caption = "New To :";
            this.App6CommissionTo.CaptionWidth = ((short)(90));
            this.App6CommissionTo.Location = new System.Drawing.Point(352, 195);
            this.App6CommissionTo.Name = "App6CommissionTo";
            this.App6CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App6CommissionTo.TabIndex = 20;
            this.App6CommissionTo.TextBoxHeight = 20;
            // 
            // App6CommissionAmt
            // 
            this.App6CommissionAmt.BlankValue = ((long)(0));
            this.App6CommissionAmt.Caption = "To :";
            this.App6CommissionAmt.CaptionWidth = ((short)(80));
            this.App6CommissionAmt.Location = new System.Drawing.Point(226, 195);
            this.App6CommissionAmt.Name = "App6CommissionAmt";
            this.App6CommissionAmt.Precision = ((short)(0));
            this.App6CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App6CommissionAmt.TabIndex = 19;
            this.App6CommissionAmt.TextBoxHeight = 20;
            // 
            // App6CommissionFrom
            // 
            this.App6CommissionFrom.BlankValue = ((long)(0));
            this.App6CommissionFrom.Caption = "Commission Amount From :";
            this.App6CommissionFrom.CaptionWidth = ((short)(90));
            this.App6CommissionFrom.Location = new System.Drawing.Point(90, 195);
            this.App6CommissionFrom.Name = "App6CommissionFrom";
            this.App6CommissionFrom.Precision = ((short)(0));
            this.App6CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App6CommissionFrom.TabIndex = 18;
            this.App6CommissionFrom.TextBoxHeight = 20;
            // 
            // App5CommissionTo
            // 
            this.App5CommissionTo.BlankValue = ((long)(0));
            this.App5CommissionTo.Caption = "New To :";
            this.App5CommissionTo.CaptionWidth = ((short)(90));
            this.App5CommissionTo.Location = new System.Drawing.Point(352, 167);
            this.App5CommissionTo.Name = "App5CommissionTo";
            this.App5CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App5CommissionTo.TabIndex = 17;
            this.App5CommissionTo.TextBoxHeight = 20;
            // 
            // App5CommissionAmt
            // 
            this.App5CommissionAmt.BlankValue = ((long)(0));
            this.App5CommissionAmt.Caption = "To :";
            this.App5CommissionAmt.CaptionWidth = ((short)(80));
            this.App5CommissionAmt.Location = new System.Drawing.Point(226, 167);
            this.App5CommissionAmt.Name = "App5CommissionAmt";
            this.App5CommissionAmt.Precision = ((short)(0));
            this.App5CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App5CommissionAmt.TabIndex = 16;
            this.App5CommissionAmt.TextBoxHeight = 20;
            // 
            // App5CommissionFrom
            // 
            this.App5CommissionFrom.BlankValue = ((long)(0));
            this.App5CommissionFrom.Caption = "Commission Amount From :";
            this.App5CommissionFrom.CaptionWidth = ((short)(90));
            this.App5CommissionFrom.Location = new System.Drawing.Point(90, 167);
            this.App5CommissionFrom.Name = "App5CommissionFrom";
            this.App5CommissionFrom.Precision = ((short)(0));
            this.App5CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App5CommissionFrom.TabIndex = 15;
            this.App5CommissionFrom.TextBoxHeight = 20;
            // 
            // App4CommissionTo
            // 
            this.App4CommissionTo.BlankValue = ((long)(0));
            this.App4CommissionTo.Caption = "New To :";
            this.App4CommissionTo.CaptionWidth = ((short)(90));
            this.App4CommissionTo.Location = new System.Drawing.Point(352, 139);
            this.App4CommissionTo.Name = "App4CommissionTo";
            this.App4CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App4CommissionTo.TabIndex = 14;
            this.App4CommissionTo.TextBoxHeight = 20;
            // 
            // App4CommissionAmt
            // 
            this.App4CommissionAmt.BlankValue = ((long)(0));
            this.App4CommissionAmt.Caption = "To :";
            this.App4CommissionAmt.CaptionWidth = ((short)(80));
            this.App4CommissionAmt.Location = new System.Drawing.Point(226, 139);
            this.App4CommissionAmt.Name = "App4CommissionAmt";
            this.App4CommissionAmt.Precision = ((short)(0));
            this.App4CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App4CommissionAmt.TabIndex = 13;
            this.App4CommissionAmt.TextBoxHeight = 20;
            // 
            // App4CommissionFrom
            // 
            this.App4CommissionFrom.BlankValue = ((long)(0));
            this.App4CommissionFrom.Caption = "Commission Amount From :";
            this.App4CommissionFrom.CaptionWidth = ((short)(90));
            this.App4CommissionFrom.Location = new System.Drawing.Point(90, 139);
            this.App4CommissionFrom.Name = "App4CommissionFrom";
            this.App4CommissionFrom.Precision = ((short)(0));
            this.App4CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App4CommissionFrom.TabIndex = 12;
            this.App4CommissionFrom.TextBoxHeight = 20;
            // 
            // App3CommissionTo
            // 
            this.App3CommissionTo.BlankValue = ((long)(0));
            this.App3CommissionTo.Caption = "New To :";
            this.App3CommissionTo.CaptionWidth = ((short)(90));
            this.App3CommissionTo.Location = new System.Drawing.Point(352, 111);
            this.App3CommissionTo.Name = "App3CommissionTo";
            this.App3CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App3CommissionTo.TabIndex = 11;
            this.App3CommissionTo.TextBoxHeight = 20;
            // 
            // App3CommissionAmt
            // 
            this.App3CommissionAmt.BlankValue = ((long)(0));
            this.App3CommissionAmt.Caption = "To :";
            this.App3CommissionAmt.CaptionWidth = ((short)(80));
            this.App3CommissionAmt.Location = new System.Drawing.Point(226, 111);
            this.App3CommissionAmt.Name = "App3CommissionAmt";
            this.App3CommissionAmt.Precision = ((short)(0));
            this.App3CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App3CommissionAmt.TabIndex = 10;
            this.App3CommissionAmt.TextBoxHeight = 20;
            // 
            // App3CommissionFrom
            // 
            this.App3CommissionFrom.BlankValue = ((long)(0));
            this.App3CommissionFrom.Caption = "Commission Amount From :";
            this.App3CommissionFrom.CaptionWidth = ((short)(90));
            this.App3CommissionFrom.Location = new System.Drawing.Point(90, 111);
            this.App3CommissionFrom.Name = "App3CommissionFrom";
            this.App3CommissionFrom.Precision = ((short)(0));
            this.App3CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App3CommissionFrom.TabIndex = 9;
            this.App3CommissionFrom.TextBoxHeight = 20;
            // 
            // App2CommissionTo
            // 
            this.App2CommissionTo.BlankValue = ((long)(0));
            this.App2CommissionTo.Caption = "New To :";
            this.App2CommissionTo.CaptionWidth = ((short)(90));
            this.App2CommissionTo.Location = new System.Drawing.Point(352, 84);
            this.App2CommissionTo.Name = "App2CommissionTo";
            this.App2CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App2CommissionTo.TabIndex = 8;
            this.App2CommissionTo.TextBoxHeight = 20;
            // 
            // App2CommissionAmt
            // 
            this.App2CommissionAmt.BlankValue = ((long)(0));
            this.App2CommissionAmt.Caption = "To :";
            this.App2CommissionAmt.CaptionWidth = ((short)(80));
            this.App2CommissionAmt.Location = new System.Drawing.Point(226, 84);
            this.App2CommissionAmt.Name = "App2CommissionAmt";
            this.App2CommissionAmt.Precision = ((short)(0));
            this.App2CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App2CommissionAmt.TabIndex = 7;
            this.App2CommissionAmt.TextBoxHeight = 20;
            // 
            // App2CommissionFrom
            // 
            this.App2CommissionFrom.BlankValue = ((long)(0));
            this.App2CommissionFrom.Caption = "Commission Amount From :";
            this.App2CommissionFrom.CaptionWidth = ((short)(90));
            this.App2CommissionFrom.Location = new System.Drawing.Point(90, 84);
            this.App2CommissionFrom.Name = "App2CommissionFrom";
            this.App2CommissionFrom.Precision = ((short)(0));
            this.App2CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App2CommissionFrom.TabIndex = 6;
            this.App2CommissionFrom.TextBoxHeight = 20;
            // 
            // App1CommissionTo
            // 
            this.App1CommissionTo.BlankValue = ((long)(0));
            this.App1CommissionTo.Caption = "New To :";
            this.App1CommissionTo.CaptionWidth = ((short)(90));
            this.App1CommissionTo.Location = new System.Drawing.Point(352, 56);
            this.App1CommissionTo.Name = "App1CommissionTo";
            this.App1CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App1CommissionTo.TabIndex = 5;
            this.App1CommissionTo.TextBoxHeight = 20;
            // 
            // App1CommissionAmt
            // 
            this.App1CommissionAmt.BlankValue = ((long)(0));
            this.App1CommissionAmt.Caption = "To :";
            this.App1CommissionAmt.CaptionWidth = ((short)(80));
            this.App1CommissionAmt.Location = new System.Drawing.Point(226, 56);
            this.App1CommissionAmt.Name = "App1CommissionAmt";
            this.App1CommissionAmt.Precision = ((short)(0));
            this.App1CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App1CommissionAmt.TabIndex = 4;
            this.App1CommissionAmt.TextBoxHeight = 20;
            // 
            // App1CommissionFrom
            // 
            this.App1CommissionFrom.BlankValue = ((long)(0));
            this.App1CommissionFrom.Caption = "Commission Amount From :";
            this.App1CommissionFrom.CaptionWidth = ((short)(90));
            this.App1CommissionFrom.Location = new System.Drawing.Point(90, 56);
            this.App1CommissionFrom.Name = "App1CommissionFrom";
            this.App1CommissionFrom.Precision = ((short)(0));
            this.App1CommissionFrom.Size = new System.Drawing.Size(130, 22);
            this.App1CommissionFrom.TabIndex = 3;
            this.App1CommissionFrom.TextBoxHeight = 20;
            // 
            // App0CommissionTo
            // 
            this.App0CommissionTo.BlankValue = ((long)(0));
            this.App0CommissionTo.Caption = "New To :";
            this.App0CommissionTo.CaptionWidth = ((short)(90));
            this.App0CommissionTo.Location = new System.Drawing.Point(352, 28);
            this.App0CommissionTo.Name = "App0CommissionTo";
            this.App0CommissionTo.Size = new System.Drawing.Size(140, 22);
            this.App0CommissionTo.TabIndex = 2;
            this.App0CommissionTo.TextBoxHeight = 20;
            // 
            // App0CommissionAmt
            // 
            this.App0CommissionAmt.BlankValue = ((long)(0));
            this.App0CommissionAmt.Caption = "To :";
            this.App0CommissionAmt.CaptionWidth = ((short)(80));
            this.App0CommissionAmt.Location = new System.Drawing.Point(226, 28);
            this.App0CommissionAmt.Name = "App0CommissionAmt";
            this.App0CommissionAmt.Precision = ((short)(0));
            this.App0CommissionAmt.Size = new System.Drawing.Size(120, 22);
            this.App0CommissionAmt.TabIndex = 1;
            this.App0CommissionAmt.TextBoxHeight = 20;
            // 
            // App0CommissionFrom
            // 
            this.App0CommissionFrom.BlankValue = ((long)(0));
            this.App0CommissionFrom.Caption = "Commission Amount From :";
            this.App0CommissionFrom.CaptionWidth = ((short)(160));
            this.App0CommissionFrom.Location = new System.Drawing.Point(20, 28);
            this.App0CommissionFrom.Name = "App0CommissionFrom";
            this.App0CommissionFrom.Precision = ((short)(0));
            this.App0CommissionFrom.Size = new System.Drawing.Size(200, 22);
            this.App0CommissionFrom.TabIndex = 0;
            this.App0CommissionFrom.TextBoxHeight = 20;
            // 
            // ContactExtensionUserCommission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "ContactExtensionUserCommission";
            this.Size = new System.Drawing.Size(648, 371);
            this.panel1.ResumeLayout(false);
            this.appGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        #region InitializeNonUI

        #endregion InitializeNonUI

        #region ClearBindings

        #endregion ClearBindings

        #region Bind

        /// <summary>
        /// Bind the data from the data object to the UI
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            // A null argument or any type other than DOContactExtUser fails this test and leaves
            // every box unchanged.
            if (doBase is DOContactExtUser)
            {
                var record = (DOContactExtUser) doBase;
                // For each row, the From field goes to the From box, the To field to the Amt box,
                // and the Amount field to the To box; Fill reverses exactly this pairing, so a
                // change to one line needs the matching change there.
                App0CommissionFrom.Value = ((decimal) record.Com0From);
                App0CommissionAmt.Value = ((decimal)record.Com0To);
                App0CommissionTo.Value = ((decimal) record.Com0Amount);
                App1CommissionFrom.Value = ((decimal)record.Com1From);
                App1CommissionAmt.Value = ((decimal)record.Com1To);
                App1CommissionTo.Value = ((decimal) record.Com1Amount);
                App2CommissionFrom.Value = ((decimal)record.Com2From);
                App2CommissionAmt.Value = ((decimal)record.Com2To);
                App2CommissionTo.Value = ((decimal) record.Com2Amount);
                App3CommissionFrom.Value = ((decimal)record.Com3From);
                App3CommissionAmt.Value = ((decimal)record.Com3To);
                App3CommissionTo.Value = ((decimal) record.Com3Amount);
                App4CommissionFrom.Value = ((decimal)record.Com4From);
                App4CommissionAmt.Value = ((decimal)record.Com4To);
                App4CommissionTo.Value = ((decimal) record.Com4Amount);
                App5CommissionFrom.Value = ((decimal)record.Com5From);
                App5CommissionAmt.Value = ((decimal)record.Com5To);
                App5CommissionTo.Value = ((decimal) record.Com5Amount);
                App6CommissionFrom.Value = ((decimal)record.Com6From);
                App6CommissionAmt.Value = ((decimal)record.Com6To);
                App6CommissionTo.Value = ((decimal) record.Com6Amount);
                App7CommissionFrom.Value = ((decimal)record.Com7From);
                App7CommissionAmt.Value = ((decimal)record.Com7To);
                App7CommissionTo.Value = ((decimal) record.Com7Amount);
            }
        }

        #endregion Bind

        #region Fill

        /// <summary>
        /// Fill the Data Object From The Bindings
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            // As in Bind, only a DOContactExtUser is written; anything else, including null,
            // leaves the argument untouched.
            if (doBase is DOContactExtUser)
            {
                var record = (DOContactExtUser) doBase;
                // From and To are written back through int casts, while Amount keeps a decimal
                // cast, mirroring the decimal casts Bind applies when loading the same fields.
                record.Com0From = (int) App0CommissionFrom.Value;
                record.Com0To = (int)App0CommissionAmt.Value;
                record.Com0Amount = (decimal) App0CommissionTo.Value;
                record.Com1From = (int)App1CommissionFrom.Value;
                record.Com1To = (int)App1CommissionAmt.Value;
                record.Com1Amount = (decimal) App1CommissionTo.Value;
                record.Com2From = (int)App2CommissionFrom.Value;
                record.Com2To = (int)App2CommissionAmt.Value;
                record.Com2Amount = (decimal) App2CommissionTo.Value;
                record.Com3From = (int)App3CommissionFrom.Value;
                record.Com3To = (int)App3CommissionAmt.Value;
                record.Com3Amount = (decimal) App3CommissionTo.Value;
                record.Com4From = (int)App4CommissionFrom.Value;
                record.Com4To = (int)App4CommissionAmt.Value;
                record.Com4Amount = (decimal) App4CommissionTo.Value;
                record.Com5From = (int)App5CommissionFrom.Value;
                record.Com5To = (int)App5CommissionAmt.Value;
                record.Com5Amount = (decimal) App5CommissionTo.Value;
                record.Com6From = (int)App6CommissionFrom.Value;
                record.Com6To = (int)App6CommissionAmt.Value;
                record.Com6Amount = (decimal) App6CommissionTo.Value;
                record.Com7From = (int)App7CommissionFrom.Value;
                record.Com7To = (int)App7CommissionAmt.Value;
                record.Com7Amount = (decimal) App7CommissionTo.Value;
            }
        }

        #region Fill Methods

        #region Fill DO Methods

        #endregion Fill DO Methods

        #region Fill Other Methods

        #endregion Fill Other Methods

        #endregion Fill Methods

        #endregion Fill

        #endregion Methods

        #region Event Handlers

        #region Event Handlers

        #endregion Event Handlers

        #endregion Event Handlers
    }
}
