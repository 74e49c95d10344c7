/*
 * Shows one report in an ActiveReports viewer and adds toolbar buttons for exporting and emailing
 * it. Bind stores the report spec. BuildLoadingResults turns that spec into a SectionDocument,
 * either by reloading bytes from an earlier preview or by running the report through the business
 * facade. RenderLoadingResults then puts the document into the viewer on the UI thread. Each
 * toolbar button carries an action id in its Tag, and Export_Click uses that id to choose an
 * action. Every export reads the document the viewer is showing, not the stored spec's data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using Framework = GarveRo;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export;
using GrapeCity.ActiveReports.Export.Excel.Section;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
	/// <summary>
	/// Summary description for ReportDocument.
	/// </summary>
	public class ReportDocument : AppViewBase
	{
		private IContainer components = null;
		private Viewer reportViewer;
		private DOReportSpec _dataObject;
		/// <summary>
		/// These action ids are stored in each button's Tag and compared in Export_Click, so they
		/// must stay distinct from one another and from 0.
		/// </summary>
		private int _exportPdfId = 1010;
		private int _exportDocId = 1020;
        private int _exportXlsId = 1030;
        private int _exportJpgId = 1040;
        private int _exportEmailId = 2010;
        /// <summary>
        /// Holds the document from BuildLoadingResults until RenderLoadingResults hands it to the
        /// viewer.
        /// </summary>
        private SectionDocument _document;

		public ReportDocument()
		{
			// This must run first, because the button helpers below write to reportViewer.Toolbar,
			// and reportViewer is created here.
			InitializeComponent();

            // The call order sets the toolbar order: separator, PDF, Word, Excel, separator, JPEG,
            // separator, Email. All of them are appended after the viewer's built-in items.
            AddSeparatorButton();
            // Add a buttons to the toolbar for PDF, Word, Excel export
            AddExportButton(Framework.Core.Common.Message.Labels.ExportToPdf_Label, _exportPdfId, Welvorio.Utilities.Common.Resources.ClientImages.IconPDF);
            AddExportButton(Framework.Core.Common.Message.Labels.ExportToDocx_Label, _exportDocId, Welvorio.Utilities.Common.Resources.ClientImages.IconDOCX);
            AddExportButton(Framework.Core.Common.Message.Labels.ExportToXlsx_Label, _exportXlsId, Welvorio.Utilities.Common.Resources.ClientImages.IconXLSX);
            AddSeparatorButton();
            AddExportButton(Framework.Core.Common.Message.Labels.ExportToJpeg_Label, _exportJpgId, Welvorio.Utilities.Common.Resources.ClientImages.IconJPEG);
            AddSeparatorButton();
            AddExportButton(Framework.Core.Common.Message.Labels.Email_Label, _exportEmailId, ClientImages.IconEmail);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.reportViewer = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Document = new GrapeCity.ActiveReports.Document.SectionDocument("<?xml version=\"1.0\" encoding=\"utf-8\"?><Document><Printer PrinterName=\"\" /><" +
                    "/Document>");
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ReportViewer.CurrentPage = 0;
            this.reportViewer.ReportViewer.MultiplePageCols = 3;
            this.reportViewer.ReportViewer.MultiplePageRows = 2;
            this.reportViewer.ReportViewer.ViewType = GrapeCity.Viewer.Common.Model.ViewType.SinglePage;
            this.reportViewer.Size = new System.Drawing.Size(545, 533);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.TableOfContents.Text = "Report";
            this.reportViewer.TableOfContents.Width = 200;
            // 
            // ReportDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.reportViewer);
            this.Name = "ReportDocument";
            this.Size = new System.Drawing.Size(545, 533);
            this.ResumeLayout(false);

		}
		#endregion

        private DOReportSpec Report
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        private SectionDocument ReportData
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Build the loading results to be displayed by the view.
        /// </summary>
        /// <param name="sender">The object initiating the build request</param>
        /// <param name="args">Contains the BusinessUtilities.EventInfo and LoadObject data.</param>
        /// <returns>Always null; the loaded report is kept by the view</returns>
        protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            // If Bind never received a DOReportSpec, nothing loads and ReportData keeps its
            // earlier value, so rendering may change nothing.
            if (null != Report)
            {
                // In preview mode, TemporaryFieldObject1 must hold a byte array of a saved section
                // document; any other type makes the cast throw.
                if (Report.TemporaryFieldString1 == ReportProtocol.Constants.ReportTemporaryField1PreViewedUsrCntl)
                {
                    MemoryStream myStream = new MemoryStream((byte[])Report.TemporaryFieldObject1);
                    this.ReportData = new SectionDocument();
                    this.ReportData.Load(myStream);
                }
                else
                {
                    // Otherwise the report runs on the business facade with the spec's own
                    // argument collection.
                    BFReportContext bfReport = GetBFReportContext(CurrentUserContext);
                    this.ReportData = bfReport.RunReport(this.Report, this.Report.ReportArguments);
                }
            }
            // The result goes back through the ReportData field rather than the return value,
            // which the render step ignores.
            return null;
        }

        /// <summary>
        /// Render the loading results to the view.
        /// </summary>
        /// <param name="sender">The object initiating the build request</param>
        /// <param name="args">Contains the BusinessUtilities.EventInfo and LoadObject data.</param>
        protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
            // Rendering occurs in the UI Thread
            if (null != ReportData)
            {
                // Set the printer name and then load the document
                ReportData.Printer.PrinterName = reportViewer.Document.Printer.PrinterName;
                // The printer name is copied from the document currently shown before it is
                // replaced, so the viewer's printer setting carries over to the new report.
                reportViewer.Document = ReportData;
                reportViewer.Refresh();
            }
        }

        /// <summary>
        /// Bind a DataObject to the view.
        /// </summary>
        /// <param name="dataObject">The data object to be bound.</param>
        public override void Bind(DOBase dataObject)
        {
            // Data objects of any other type are ignored, and the previously bound report stays in
            // place.
            DOReportSpec report = dataObject as DOReportSpec;
            if (null != report)
            {
                this.Report = report;
            }
        }

        private void AddExportButton(string buttonToolTip, int actionId, Icon buttonImage)
        {
            // Converts the icon to a bitmap and delegates to the Image overload.
            Image menuIcon = buttonImage.ToBitmap();
            AddExportButton(buttonToolTip, actionId, menuIcon);
        }

        private void AddExportButton(string buttonToolTip, int actionId, Image buttonImage)
        {
            System.Windows.Forms.ToolStripButton button = new System.Windows.Forms.ToolStripButton();
            // All export buttons share this one handler, and the Tag set below tells their actions
            // apart.
            button.Click += new System.EventHandler(this.Export_Click);

            button.ToolTipText = buttonToolTip;
            button.Tag = actionId;
            button.Image = buttonImage;
            reportViewer.Toolbar.ToolStrip.Items.Add(button);
        }

        private void AddSeparatorButton()
        {
            System.Windows.Forms.ToolStripSeparator button = new System.Windows.Forms.ToolStripSeparator();
            reportViewer.Toolbar.ToolStrip.Items.Add(button);
        }

        /// <summary>
        /// Sends the click to one of three paths by the button's action id: save as PDF, RTF or
        /// Excel; save the current page as JPEG; or open an email dialog with a PDF attachment.
        /// </summary>
        private void Export_Click(System.Object sender, System.EventArgs e)
        {
            // Determine what report we're actually exporting to
            DOReportSpec report = this.Report;
            ToolStripButton button = sender as ToolStripButton;
            if ((null != button) &&
                (null != button.Tag))
            {
                int exportId = 0;
                // The Tag holds a boxed int. If parsing fails, exportId stays 0, matches no
                // action, and the click does nothing.
                Int32.TryParse(button.Tag.ToString(), out exportId);
                if ((exportId == _exportPdfId) ||
                    (exportId == _exportDocId) ||
                    (exportId == _exportXlsId))
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    // The exporter stays null only if none of the three branches below matches,
                    // and the null check guards that case.
                    IDocumentExport exporter = null;
                    // Determine the file type for the save file dialog and export class
                    if (exportId == _exportPdfId)
                    {
                        dialog.Filter = Framework.Core.Common.Message.Labels.PdfFileFilter_Message;
                        exporter = new PdfExport();
                    }
                    else if (exportId == _exportDocId)
                    {
                        dialog.Filter = "Rich Text Format (*.rtf)|*.rtf";
                        // The Word button writes through the RTF exporter, so the dialog uses
                        // the rtf filter.
                        exporter = new GrapeCity.ActiveReports.Export.Word.Section.RtfExport();
                    }
                    else if (exportId == _exportXlsId)
                    {
                        dialog.Filter = Framework.Core.Common.Message.Labels.XlsxFileFilter_Message;
                        exporter = new XlsExport();
                    }

                    // The run the dialog to save the file
                    if (null != exporter)
                    {
                        // The suggested file name defaults to the report caption. For specs with a
                        // special function, or for one of the listed spec ids, the hosting form's
                        // title is used instead when the control sits on a form.
                        string fileName = report.Caption;
                        // We need to special-handling for this case because the name of the report changed
                        if (report.SpecFunc != ReportSpecFunction.None ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_VehicleFinancialDetails ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_BuyAtGateAgreement ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_MR1BTextOnly ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_SaleCIN ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_MR13BTextOnly ||
                            report.ReportSpecId == ExternalConstants.ReportSpecId_TelvaRexVehicleReport)
                        {
                            Form parent = FindForm();
                            if (null != parent)
                            {
                                fileName = parent.Text;
                            }
                        }
                        // The name is passed through MakeLegalFileName before the dialog shows it.
                        dialog.FileName = StringHelper.MakeLegalFileName(fileName);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Exports what the viewer is displaying, so the file matches the
                            // screen rather than a fresh run.
                            exporter.Export(reportViewer.Document, dialog.FileName);
                        }
                    }
                }
                else if (exportId == _exportJpgId)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    // The page number is appended to the caption: for example, viewing page 3
                    // suggests "Caption - 3" and draws Pages[2].
                    dialog.FileName = StringHelper.MakeLegalFileName(report.Caption + " - " + reportViewer.ReportViewer.CurrentPage.ToString());
                    dialog.Filter = Framework.Core.Common.Message.Labels.JpegFileFilter_Message;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {

                        GrapeCity.ActiveReports.Document.Section.Page page =
                            reportViewer.Document.Pages[reportViewer.ReportViewer.CurrentPage - 1];
                        // Switching to pixel units makes Width and Height usable as bitmap
                        // dimensions. The original units are restored after drawing so the page
                        // keeps its units for the viewer and later exports.
                        GrapeCity.ActiveReports.Document.Section.Units originalUnits = page.Units;
                        page.Units = GrapeCity.ActiveReports.Document.Section.Units.Pixels;

                        // Create an empty bitmap that is size of the report page
                        Bitmap bmp = new Bitmap((int)page.Width, (int)page.Height);
                        Graphics graphics = Graphics.FromImage(bmp);

                        // To avoid seeing the remains of the banding elements
                        graphics.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);

                        // Draw the page onto the image
                        page.Draw(graphics, new RectangleF(0, 0, page.Width, page.Height));
                        // Disposed before saving, since all drawing onto the bitmap is finished.
                        graphics.Dispose();

                        // Restore the original page units
                        page.Units = originalUnits;

                        // Save the bitmap to a file
                        ImageCodecInfo myImageCodecInfo = new ImageHelper().GetEncoderInfo(ImageFormat.Jpeg);
                        // If no JPEG encoder is found, no file is written, even though the user
                        // picked a name.
                        if (null != myImageCodecInfo)
                        {
                            EncoderParameters myEncoderParameters = new EncoderParameters(1);
                            // JPEG quality is set to its highest value, 100.
                            myEncoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                            bmp.Save(dialog.FileName, myImageCodecInfo, myEncoderParameters);
                        }
                        bmp.Dispose();
                    }
                }
                else if (exportId == _exportEmailId)
                {
                    // The email path always attaches a PDF, built in memory and never written to
                    // disk.
                    MemoryStream ms = new MemoryStream();
                    // The attachment name is formatted from the hosting form's title, so this path
                    // needs the control to be on a form.
                    string fileName = String.Format(Framework.Core.Common.Message.Labels.ReportEmailFileName_Message, this.FindForm().Text);
                    PdfExport exporter = new PdfExport();
                    exporter.Export(reportViewer.Document, ms);
                    // The stream is rewound to 0 so the attachment reads the PDF from its start.
                    ms.Position = 0;
                    Attachment attFileExtra = new Attachment(ms, fileName);

                    EmailMessageDialog emailDialog = new EmailMessageDialog(this.CurrentUserContext);
                    emailDialog.AddAttachment(attFileExtra);

                    // Collect related objects from the report parameters to attach to the resulting email message.
                    foreach (DOReportParam reportParam in report.ReportArguments)
                    {
                        DOVehicle vehicle = reportParam.ParamValue as DOVehicle;
                        DOSale sale = reportParam.ParamValue as DOSale;
                        DOContactBase customer = reportParam.ParamValue as DOContactBase;

                        if (null != vehicle)
                        {
                            emailDialog.RelatedVehicles.Add(vehicle);
                        }
                        else if (null != sale)
                        {
                            emailDialog.RelatedSales.Add(sale);
                            // For the SaleCIN spec, or a special-function lookup member of 20110
                            // or 20100, the sale's primary customer becomes a recipient.
                            if (report.ReportSpecId == ExternalConstants.ReportSpecId_SaleCIN ||
                                (null != report.SpecFuncLookup && report.SpecFuncLookup.Member == 20110) ||
                                (null != report.SpecFuncLookup && report.SpecFuncLookup.Member == 20100))
                            {
                                if (null == sale.PrimaryCustomer)
                                {
                                    // If the sale in the argument has no primary customer loaded,
                                    // it is re-read by id from the trade facade, and the re-read
                                    // copy is used for the recipient check.
                                    sale = GetBFTrade(CurrentUserContext).SelectSale(sale.SaleId, true);
                                }
                                if (null != sale.PrimaryCustomer)
                                {
                                    emailDialog.AddMailTo(sale.PrimaryCustomer.PrimaryEmail);
                                }
                            }
                        }
                        else if (null != customer)
                        {
                            emailDialog.RelatedCustomers.Add(customer);
                        }
                    }
                    // The dialog is shown non-modally, so this handler returns while the user is
                    // still composing the email.
                    emailDialog.Show();
                }
            }
        }
	}
}
