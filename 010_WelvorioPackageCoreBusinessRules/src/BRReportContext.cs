/*
 * Renders section reports from a report spec and a list of named parameters, and turns the result
 * into plain text, PDF or single-page images. It also produces MD5 checksums of report layouts and
 * of report output. Every output path goes through RunReport, which loads the layout either from
 * the spec's own text or from a resource embedded in the assembly. RunReport then attaches the
 * spec and the parameters, registers this object and a set of script files, applies margin
 * overrides and runs the report. The text, PDF and image methods export the resulting
 * SectionDocument into a memory stream, and lazily created rule objects share this instance's
 * session and connection adapter.
 */
using GarveRo.Core.BusinessRules;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Export.Xml.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Text;
using Welvorio.Utilities.Common.Thread;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Handed to every running report under the name "BRReportContext", so its public properties
	/// and methods are what report scripts can reach through that name.
	/// </summary>
	public class BRReportContext : BRBase
	{
		#region Members

		/// <summary>
		/// Stays null until CurrentDAReportContext is first read, not set in the constructor.
		/// </summary>
		private DAReportContext daReportContext;
		/// <summary>
		/// This field and the rule-object fields below stay null until the matching Current
		/// property is first read; each is then built once and reused for the life of this object.
		/// </summary>
		private BREnvironment brEnvironment;
		private BRCompany brCompany;
		private BRVehicle brVehicle;
		private BRTrade brTrade;
		private BRAccounting brAccounting;
		private BRWorkflow brWorkflow;
		private BRScriptContext brScriptContext;
		private BRInterface brInterface;
		private BRPart brPart;
		private BRAdvertising brAdvertising;
        private BRDealerzone brDealerzone;
        private BRAzure brAzure;
        private BRTelvaRex brTelvaRex;

		#endregion

		/// <summary>
		/// Constructor for the BRReportContext.
		/// </summary>
		public BRReportContext (UserSessionContextBase userSession)
			: this(userSession, null)
		{ }

		/// <summary>
		/// Constructor for the BRReportContext.
		/// </summary>
		public BRReportContext( UserSessionContextBase userSession, IConnectionAdapter connectionAdapter )
			: base(userSession, connectionAdapter)
		{ }

		/// <summary>
		/// Built on first read with the base time zone from the general configuration, so the first
		/// read also creates CurrentBREnvironment if that has not happened yet.
		/// </summary>
		public DAReportContext CurrentDAReportContext
		{
			get
			{
				if (daReportContext == null)
				{
					daReportContext = new DAReportContext(CurrentUserSession, CurrentConnectionAdapter,
						CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
				}

				return daReportContext;
			}
		}


		/// <summary>
		/// Returns the BREnvironment instance
		/// </summary>
		public BREnvironment CurrentBREnvironment
		{
			get
			{
				if (brEnvironment == null)
				{
					// Given this object's own session and connection adapter, the same pair every
					// rule object below receives.
					brEnvironment = new BREnvironment(
						CurrentUserSession,
						CurrentConnectionAdapter);
					// The cache and operating modes are assigned once, at creation; every other
					// Current property below follows the same pattern.
					brEnvironment.CacheMode = CacheMode;
					brEnvironment.OperatingMode = OperatingMode;
				}

				return brEnvironment;
			}
		}

		/// <summary>
		/// Returns the BRCompany instance.
		/// </summary>
		public BRCompany CurrentBRCompany
		{
			get
			{
				if (brCompany == null)
				{
					brCompany = new BRCompany(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brCompany.CacheMode = CacheMode;
					brCompany.OperatingMode = OperatingMode;
				}

				return brCompany;
			}
		}

		/// <summary>
		/// Returns the BRVehicle instance.
		/// </summary>
		public BRVehicle CurrentBRVehicle
		{
			get
			{
				if (brVehicle == null)
				{
					brVehicle = new BRVehicle(
						CurrentUserSession,
						CurrentConnectionAdapter );
					brVehicle.CacheMode = CacheMode;
					brVehicle.OperatingMode = OperatingMode;
				}

				return brVehicle;
			}
		}

		/// <summary>
		/// Returns the BRTrade instance.
		/// </summary>
		public BRTrade CurrentBRTrade
		{
			get
			{
				if (brTrade == null)
				{
					brTrade = new BRTrade(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brTrade.CacheMode = CacheMode;
					brTrade.OperatingMode = OperatingMode;
				}

				return brTrade;
			}
		}

		/// <summary>
		/// Returns the BRAccounting instance.
		/// </summary>
		public BRAccounting CurrentBRAccounting
		{
			get
			{
				if (brAccounting == null)
				{
					brAccounting = new BRAccounting(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brAccounting.CacheMode = CacheMode;
					brAccounting.OperatingMode = OperatingMode;
				}

				return brAccounting;
			}
		}

		/// <summary>
		/// Returns the BRWorkflow instance.
		/// </summary>
		public BRWorkflow CurrentBRWorkflow
		{
			get
			{
				if (brWorkflow == null)
				{
					brWorkflow = new BRWorkflow( 
						CurrentUserSession,
						CurrentConnectionAdapter);
					brWorkflow.CacheMode = CacheMode;
					brWorkflow.OperatingMode = OperatingMode;
				}

				return brWorkflow;
			}
		}

		/// <summary>
		/// Returns the BRScriptContext instance.
		/// </summary>
		public BRScriptContext CurrentBRScriptContext
		{
			get
			{
				if (brScriptContext == null)
				{
					brScriptContext = new BRScriptContext(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brScriptContext.CacheMode = CacheMode;
					brScriptContext.OperatingMode = OperatingMode;
				}

				return brScriptContext;
			}
		}

		/// <summary>
		/// Returns the BRInterface instance.
		/// </summary>
		public BRInterface CurrentBRInterface
		{
			get
			{
				if (brInterface == null)
				{
					brInterface = new BRInterface(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brInterface.CacheMode = CacheMode;
					brInterface.OperatingMode = OperatingMode;
				}

				return brInterface;
			}
		}

		/// <summary>
		/// Created lazily like the other rule objects, with the same session, adapter and modes.
		/// </summary>
		public BRPart CurrentBRPart
		{
			get
			{
				if (brPart == null)
				{
					brPart = new BRPart(
						CurrentUserSession,
						CurrentConnectionAdapter
						);
					brPart.CacheMode = CacheMode;
					brPart.OperatingMode = OperatingMode;
				}

				return brPart;
			}
		}

		/// <summary>
		/// Returns the BRAdvertising instance.
		/// </summary>
		public BRAdvertising CurrentBRAdvertising
		{
			get
			{
				if (brAdvertising == null)
				{
					brAdvertising = new BRAdvertising(
						CurrentUserSession,
						CurrentConnectionAdapter);
					brAdvertising.CacheMode = CacheMode;
					brAdvertising.OperatingMode = OperatingMode;
				}

				return brAdvertising;
			}
		}

        /// <summary>
        /// Returns the BRDealerzone instance.
        /// </summary>
        public BRDealerzone CurrentBRDealerzone
        {
            get
            {
                if (brDealerzone == null)
                {
                    brDealerzone = new BRDealerzone(
                        CurrentUserSession,
                        CurrentConnectionAdapter);
                    brDealerzone.CacheMode = CacheMode;
                    brDealerzone.OperatingMode = OperatingMode;
                }

                return brDealerzone;
            }
        }

        /// <summary>
        /// Returns the BRAzure instance.
        /// </summary>
        public BRAzure CurrentBRAzure
        {
            get
            {
                if (brAzure == null)
                {
                    brAzure = new BRAzure(
                        CurrentUserSession,
                        CurrentConnectionAdapter);
                    brAzure.CacheMode = CacheMode;
                    brAzure.OperatingMode = OperatingMode;
                }

                return brAzure;
            }
        }


        /// <summary>
        /// Returns the BRTelvaRex instance.
        /// </summary>
        public BRTelvaRex CurrentBRTelvaRex
        {
            get
            {
                if (brTelvaRex == null)
                {
                    brTelvaRex = new BRTelvaRex(
                        CurrentUserSession,
                        CurrentConnectionAdapter);
                    brTelvaRex.CacheMode = CacheMode;
                    brTelvaRex.OperatingMode = OperatingMode;
                }

                return brTelvaRex;
            }
        }



        #region Rendering Methods

        /// <summary>
        /// Runs the report and exports it as UTF-8 text. Returns null when the document has no page
        /// at index pageIdx; with pageIdx 0, a report that produced no pages gives null, which
        /// CalculateDataChecksum turns into an empty string.
        /// </summary>
        public byte[] RunReportText(DOReportSpec reportSpec,
            DOBaseCollection reportParams, int pageIdx)
        {
            SectionDocument doc = RunReport(reportSpec, reportParams);
            if (doc.Pages.Count <= pageIdx)
            {
                return null;
            }

            TextExport textExport = new TextExport();
            MemoryStream memStream = new MemoryStream();
            // No delimiter text is inserted between pages or fields, and blank lines are kept. The
            // bytes are therefore the laid-out text as rendered, and CalculateDataChecksum hashes
            // exactly these bytes.
            textExport.Encoding = Encoding.UTF8;
            textExport.PageDelimiter = "";
            textExport.SuppressEmptyLines = false;
            textExport.TextDelimiter = "";
            textExport.Export(doc, memStream, "");
            memStream.Position = 0;
            if (memStream == null)
            {
                return null;
            }

            byte[] bytes = new byte[memStream.Length];
            // The whole exported text is copied into a byte array sized from the stream's length,
            // starting from position 0.
            memStream.Position = 0;
            memStream.Read(bytes, 0, (int)memStream.Length);

            return bytes;
        }

        /// <summary>
        /// Returns the PDF of every page as a byte array by copying out of the stream from
        /// RunReportPdfStream.
        /// </summary>
        public byte[] RunReportPdf( DOReportSpec reportSpec,
            DOBaseCollection reportParams)
        {
            Stream str = RunReportPdfStream(reportSpec, reportParams);

            // The two-argument stream overload passes -1 as the start page, which FilterDocument
            // treats as keeping every page, so the stream read here is not null.
            byte[] bytes = new byte[str.Length];
            str.Position = 0;
            str.Read(bytes, 0, (int)str.Length);

            return bytes;
        }

        /// <summary>
        /// Passes -1 for both start index and count, which turns page filtering off and exports all
        /// pages.
        /// </summary>
        public Stream RunReportPdfStream(DOReportSpec reportSpec,
            DOBaseCollection reportParams)
        {
            return RunReportPdfStream(reportSpec, reportParams, -1, -1);
        }

        /// <summary>
        /// Exports only pages pageIdx through pageIdx + pageLength - 1, with a pageLength of -1
        /// meaning up to the last page. Returns null when pageIdx is past the last page; otherwise
        /// returns a memory stream rewound to position 0 so it can be read at once.
        /// </summary>
        public Stream RunReportPdfStream(DOReportSpec reportSpec,
            DOBaseCollection reportParams, int pageIdx, int pageLength)
        {
            SectionDocument doc = RunReport(reportSpec, reportParams);
            doc = FilterDocument(doc, pageIdx, pageLength);
            if (doc == null)
            {
                return null;
            }

            MemoryStream memStream = new MemoryStream();
            PdfExport pdfExport = new PdfExport();
            pdfExport.Export(doc, memStream);
            memStream.Position = 0;

            return memStream;
        }

        /// <summary>
        /// Trims the document in place to count pages from startIdx and returns the same document.
        /// A negative startIdx keeps all pages, and a startIdx at or beyond the page count gives
        /// null. A count of -1, or one larger than the pages left, is cut down to run to the last
        /// page.
        /// </summary>
        private SectionDocument FilterDocument(SectionDocument doc, int startIdx, int count)
        {
            if (startIdx < 0)
            {
                return doc;
            }

            if (startIdx >= doc.Pages.Count)
            {
                return null;
            }

            if ((count == -1) || (count > doc.Pages.Count - startIdx))
            {
                count = doc.Pages.Count - startIdx;
            }

            // Pages after the window go first, from the last one backwards, so the indexes still
            // to be removed do not shift. Example: with 10 pages, startIdx 3 and count 4, this
            // loop removes 9, 8 and 7, the next removes 2, 1 and 0, and original pages 3 to 6
            // remain.
            for (int idx = doc.Pages.Count - 1; idx >= startIdx + count; idx--)
            {
                doc.Pages.RemoveAt(idx);
            }

            // The leading pages are removed only after the tail is gone, again from the highest
            // index down.
            for (int idx = startIdx - 1; idx >= 0; idx--)
            {
                doc.Pages.RemoveAt(idx);
            }

            return doc;
        }

        /// <summary>
        /// Renders one page as a full-size JPEG and returns its bytes, or null when the report has
        /// no page at pageIdx.
        /// </summary>
        public byte[] RunReportJpeg(DOReportSpec reportSpec,
            DOBaseCollection reportParams, int pageIdx)
        {
            Stream str = RunReportJpegStream(reportSpec, reportParams, pageIdx);
            if (str == null)
            {
                return null;
            }

            byte[] bytes = new byte[str.Length];
            str.Position = 0;
            str.Read(bytes, 0, (int)str.Length);

            return bytes;
        }

        /// <summary>
        /// Passes JPEG and a 0 by 0 size, which skips thumbnail scaling so the image keeps the
        /// page's pixel size.
        /// </summary>
        public Stream RunReportJpegStream(DOReportSpec reportSpec,
            DOBaseCollection reportParams, int pageIdx)
        {
            return RunReportJpegStream(reportSpec, reportParams, pageIdx, ImageFormat.Jpeg, 0, 0 );
        }

        /// <summary>
        /// Draws one page onto a bitmap and encodes it in the requested format. When both width and
        /// height are positive, the image is first scaled through ImageHelper.CreateThumbnail. The
        /// returned memory stream is rewound, and the bitmaps and the graphics object are disposed
        /// before returning.
        /// </summary>
        private Stream RunReportJpegStream(DOReportSpec reportSpec,
            DOBaseCollection reportParams, int pageIdx, ImageFormat format, int width, int height )
        {
            SectionDocument doc = RunReport(reportSpec, reportParams);
            if (doc.Pages.Count <= pageIdx)
            {
                return null;
            }

            MemoryStream memStream = new MemoryStream();
            Page page = doc.Pages[pageIdx];
            // Pixel units make the page's Width and Height pixel counts, which size the bitmap
            // directly; any fraction is dropped by the int cast.
            page.Units = Units.Pixels;

            Bitmap srcBmp = new Bitmap(
                (int)page.Width,
                (int)page.Height);
            Graphics srcGraphics = Graphics.FromImage(srcBmp);
            // The bitmap is painted white before the page is drawn, so areas the page does not
            // cover come out white rather than as the bitmap's initial pixels.
            srcGraphics.FillRectangle(Brushes.White, 0, 0, srcBmp.Width, srcBmp.Height);
            page.Draw(srcGraphics, new RectangleF(0, 0, page.Width, page.Height));

            ImageHelper imageHelper = new ImageHelper();

            Bitmap outBmp = srcBmp;
            // Scaling happens only when both sizes are positive; with either one at zero, the
            // source bitmap itself is encoded.
            if ((width > 0) && (height > 0))
            {
                outBmp = imageHelper.CreateThumbnail(srcBmp, new Size(width, height));
            }

            // When an encoder for the format is found, the image is saved with quality 100;
            // otherwise Save uses the format's default settings.
            ImageCodecInfo codecInfo = imageHelper.GetEncoderInfo( format );
            if (codecInfo != null)
            {
                EncoderParameters encoderParms = new EncoderParameters(1);
                encoderParms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L );
                outBmp.Save(memStream, codecInfo, encoderParms);
            }
            else
            {
                outBmp.Save(memStream, format);
            }
            memStream.Position = 0;
            // The thumbnail is a separate bitmap only when scaling took place, so it is disposed
            // alone; the source bitmap is disposed after it in every case.
            if (outBmp != srcBmp)
            {
                outBmp.Dispose();
            }
            srcGraphics.Dispose();
            srcBmp.Dispose();

            return memStream;
        }

        /// <summary>
        /// Builds, runs and returns the rendered document for a spec and its parameters. Custom
        /// specs carry their layout XML in Comment, and other specs name an embedded resource
        /// through Reference. The spec is always added first as the parameter "DOReportSpec", then
        /// one parameter per DOReportParam in collection order, and none of them prompt the user.
        /// </summary>
        public SectionDocument RunReport(DOReportSpec reportSpec, DOBaseCollection reportParams)
        {
            // In Windows 10, in this environment, GrapeCity needs to be run on an STA thread
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                // Off an STA thread, the method reruns itself through TaskHelper.StartSTATask and
                // returns what that yields; on the STA thread the check passes and the steps below
                // run.
                return TaskHelper.StartSTATask(() => RunReport(reportSpec, reportParams));
            }
    
            SectionReport report = new SectionReport();

            StringReader stringReader = null;
            if (reportSpec.IsCustom)
            {
                stringReader = new StringReader(reportSpec.Comment);
            }
            else
            {
                string reportDef = GetResourceText(reportSpec.Reference);

                stringReader = new StringReader(reportDef);
            }

            XmlReader xmlReader = XmlReader.Create(stringReader);
            // The layout is loaded first, and the parameters, named item, scripts and margins
            // below are applied on top of it, so margin overrides replace the margins stored in
            // the layout.
            report.LoadLayout(xmlReader);

            Parameter paramDOReportSpec = new Parameter();
            paramDOReportSpec.Key = "DOReportSpec";
            paramDOReportSpec.Tag = reportSpec;
            paramDOReportSpec.PromptUser = false;
            report.Parameters.Add(paramDOReportSpec);

            // The foreach casts each item to DOReportParam, so any other type of item in the
            // collection fails here with a cast error.
            foreach (DOReportParam reportParam in reportParams)
            {
                Parameter param = new Parameter();
                param.Key = reportParam.Name;
                param.Tag = reportParam.ParamValue;
                param.PromptUser = false;

                report.Parameters.Add(param);
            }

            // Registers this object under the name "BRReportContext" so report scripts can call
            // its members, including the lazily created rule objects.
            report.AddNamedItem("BRReportContext", this);

            // Add the Scripts
            string appPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            // The script files are looked up in the directory of the executing assembly, found by
            // turning its CodeBase URI into a local path.
            string appDir = new FileInfo(appPath).Directory.FullName;
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportContext.cs"));
            report.AddScriptReference(Path.Combine(appDir, "ModuleScript.cs"));
            report.AddScriptReference(Path.Combine(appDir, "Money.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportBLLAdapter.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportStaticLocalizationTable.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportExpressionFunctions.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioNullReportDataItem.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioNullReportDataProcessor.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportCodeBase.cs"));
            report.AddScriptReference(Path.Combine(appDir, "WelvorioReportScript.cs"));
            // CommunicationAdapter.cs is referenced for every user interface except
            // XamarinShowroom.
            if (CurrentUserSession.UserInterface != UserInterface.XamarinShowroom)
            {
                report.AddScriptReference(Path.Combine(appDir, "CommunicationAdapter.cs"));
            }

            // Set up the margin overrides
            if (reportSpec.MarginTop != int.MinValue)
            {
                // A value of int.MinValue in a margin field means no override. Any other value is
                // taken as centimetres and converted to inches; MarginTop 2 becomes 2 / 2.54,
                // about 0.787 inches. Because the fields are integers, only whole centimetres can
                // be given.
                report.PageSettings.Margins.Top = ConvertCentimetersToInches((float)reportSpec.MarginTop);
            }
            if (reportSpec.MarginBottom != int.MinValue)
            {
                report.PageSettings.Margins.Bottom = ConvertCentimetersToInches((float)reportSpec.MarginBottom);
            }
            if (reportSpec.MarginLeft != int.MinValue)
            {
                report.PageSettings.Margins.Left = ConvertCentimetersToInches((float)reportSpec.MarginLeft);
            }
            if (reportSpec.MarginRight != int.MinValue)
            {
                report.PageSettings.Margins.Right = ConvertCentimetersToInches((float)reportSpec.MarginRight);
            }

            // Ensure that the Print button always forces to select your printer at print time ... 
            report.Document.Printer.PrinterName = DAConstants.NullString;

            // Runs the report with the parameters and scripts set up above; the returned Document
            // holds the rendered pages that the export methods consume.
            report.Run();

            return report.Document;
        }

        private DirectoryInfo GetSolutionDirectory()
        {
            DirectoryInfo dir = new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).Directory;

            DirectoryInfo ret = null;
            while (ret == null)
            {
                DirectoryInfo[] infos = dir.Parent.GetDirectories("reports", SearchOption.TopDirectoryOnly);
                if (infos.Length == 1)
                {
                    ret = dir.Parent;
                }
                else
                {
                    dir = dir.Parent;
                }
            }
            return ret;
        }

        private string GetResourceText(string reference)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ResourceHelper));
            // nameof yields only the last identifier, so this builds
            // "Welvorio.Package.Core.BusinessRules.Src.Reports.SSRS." followed by the reference. The
            // resource is read from the assembly that defines ResourceHelper.
            // CalculateReportChecksum builds the same path, so both must be kept in step.
            string resourcePath = nameof(Welvorio) + @"." + nameof(Package) + "." + nameof(Core) + "." + nameof(BusinessRules) + "." + "Src." + "Reports.SSRS." + reference;
            // If no resource matches the path, GetManifestResourceStream returns null and the
            // StreamReader constructor throws ArgumentNullException, so an unknown reference fails
            // here.
            using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
            using (StreamReader streamReader = new StreamReader(stream))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Divides by 2.54 centimetres per inch; 5 cm gives about 1.97 inches.
        /// </summary>
        private float ConvertCentimetersToInches(float centimenters)
        {
            return centimenters / 2.54f;
        }

        /// <summary>
        /// Generate the CIN image as a JPEG
        /// </summary>
        /// <param name="vehicle">The vehicle involved in the trade</param>
        /// <param name="pageIdx">The page number that should be converted to image</param>
        /// <returns></returns>
        public byte[] RunReportJpegCIN(DOVehicle vehicle, int pageIdx)
        {
            // The CIN spec is looked up by its fixed id, and only the vehicle is passed, as
            // "Vehicle"; the spec reaches the report through the parameter RunReport adds itself.
            DOReportSpec reportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_CIN);

            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Vehicle";
            param1.ParamValue = vehicle;
            reportParams.Add(param1);

            return RunReportJpeg(reportSpec, reportParams, pageIdx);
        }


        /// <summary>
        /// Generate the vehicle summary sheet image as a JPEG
        /// </summary>
        /// <param name="vehicle">The vehicle involved in the trade</param>
        /// <param name="pageIdx">The page number that should be converted to image</param>
        /// <returns></returns>
        public byte[] RunReportJpegVSS(DOVehicle vehicle, int pageIdx)
        {
            // Unlike the CIN image, this also puts the spec into the parameter list under
            // "DOReportSpec", next to the vehicle under "Vehicle".
            DOReportSpec reportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_VehicleSummarySheet);

            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param0 = new DOReportParam();
            param0.Name = "DOReportSpec";
            param0.ParamValue = reportSpec;
            reportParams.Add(param0);
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Vehicle";
            param1.ParamValue = vehicle;
            reportParams.Add(param1);

            return RunReportJpeg(reportSpec, reportParams, pageIdx);
        }

        /// <summary>
        /// The sale goes in under "Sale", the name BuildReportAgreementText searches for when it
        /// builds the VOSA wording.
        /// </summary>
        public DOBaseCollection BuildReportParameters_Vosa(DOReportSpec reportSpec, DOSale sale)
        {
            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param0 = new DOReportParam();
            param0.Name = "DOReportSpec";
            param0.ParamValue = reportSpec;
            reportParams.Add(param0);
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Sale";
            param1.ParamValue = sale;
            reportParams.Add(param1);

            return reportParams;
        }

        /// <summary>
        /// Parameter set for a vehicle report: the spec as "DOReportSpec" followed by the vehicle
        /// as "Vehicle".
        /// </summary>
        public DOBaseCollection BuildReportParameters_Cin(DOReportSpec reportSpec, DOVehicle vehicle)
        {
            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param0 = new DOReportParam();
            param0.Name = "DOReportSpec";
            param0.ParamValue = reportSpec;
            reportParams.Add(param0);
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Vehicle";
            param1.ParamValue = vehicle;
            reportParams.Add(param1);

			return reportParams;
		}


        /// <summary>
        /// Same shape as the VOSA set: the spec as "DOReportSpec" and the sale as "Sale".
        /// </summary>
        public DOBaseCollection BuildReportParameters_WholesaleInvoice(DOReportSpec reportSpec, DOSale sale)
        {
            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param0 = new DOReportParam();
            param0.Name = "DOReportSpec";
            param0.ParamValue = reportSpec;
            reportParams.Add(param0);
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Sale";
            param1.ParamValue = sale;
            reportParams.Add(param1);

            return reportParams;
        }

        /// <summary>
        /// The activity is passed under the name "Activity", after the spec under "DOReportSpec".
        /// </summary>
        public DOBaseCollection BuildReportParameters_TestDrive(DOReportSpec reportSpec, DOOpportunityActivity activity)
        {
            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param0 = new DOReportParam();
            param0.Name = "DOReportSpec";
            param0.ParamValue = reportSpec;
            reportParams.Add(param0);
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Activity";
            param1.ParamValue = activity;
            reportParams.Add(param1);

            return reportParams;
        }

        /// <summary>
        /// Only the vehicle is added, as "Vehicle"; the spec still reaches the report through
        /// RunReport's own "DOReportSpec" parameter.
        /// </summary>
        public DOBaseCollection BuildReportParameters_BuyAtGateAgreement(DOReportSpec reportSpec, DOVehicle vehicle)
        {
            DOBaseCollection reportParams = new DOBaseCollection();
            DOReportParam param1 = new DOReportParam();
            param1.Name = "Vehicle";
            param1.ParamValue = vehicle;
            reportParams.Add(param1);

            return reportParams;
        }

        /// <summary>
        /// Chooses the agreement wording for a report spec, with lines separated by &lt;br /&gt;
        /// markup. Custom specs get a fixed generic text. Otherwise the spec id is compared, for
        /// VOSA, CIN and wholesale invoice in that order, with both a fixed ExternalConstants id
        /// and the id of the spec SelectReportSpec returns. Any other spec yields
        /// DAConstants.NullString.
        /// </summary>
        public string BuildReportAgreementText(DOReportSpec reportSpec, DOBaseCollection reportParams)
        {
            string cinAgreementText = DAConstants.NullString;

            // All three specs are selected up front on every call, including custom ones, since
            // the conditions below compare against their ids.
            DOReportSpec cinReportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_CIN);
            DOReportSpec vosaReportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_VOSA);
            DOReportSpec invoiceReportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_WholesaleInvoice);

            if (reportSpec.IsCustom)
            {
                cinAgreementText = "Generic agreement placeholder";
            }
            //
            // VOSA Refactor-NG is below (selects "Normal" VOSA) ...
            //
            else if ((reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_VOSA)
                    || (reportSpec.ReportSpecId == vosaReportSpec.ReportSpecId))
            {
                // The last parameter named "Sale" is the one used; with no such parameter, the
                // method returns DAConstants.NullString with no VOSA text.
                DOSale sale = null;
                foreach (DOReportParam param in reportParams)
                {
                    if (param.Name == "Sale")
                    {
                        sale = (DOSale)param.ParamValue;
                    }
                }

                if (sale == null)
                {
                    return cinAgreementText;
                }

                cinAgreementText = "I confirm that as at the date of sale, the vehicle(s) identified on the Vehicle Sale Certificate (VOSA) was/were free from Outstanding Finance and unencumbered, except as stated in the ‘Conditions’ section of the Vehicle Sale Certificate (VOSA) (above). Vehicles subject to the listed conditions have been disclosed to me prior to sale; I agree to assume any risk resulting from the stated condition of the vehicle(s).";

                // The tyre sentence is added only when the sale has at least one entry in
                // SaleVehiclePurchaseCol.
                if (sale.SaleVehiclePurchaseCol.Count > 0)
                {
                    cinAgreementText += "<br />The tyre depth of a minimum of 2 tyres was checked prior to sale and the tyres were in accordance with UK law.";
                }

                // The line is added only when the primary customer is a DOCompany; for any other
                // customer type the as-cast yields null and the line is skipped.
                DOCompany company = sale.PrimarySaleCustomer.Customer as DOCompany;
                if (company != null)
                {
                    cinAgreementText += "<br />Dealers part ex sold to:- ";
                }

                // The off-premises line depends only on the sale's UninvitedDirectSale flag.
                if (sale.UninvitedDirectSale)
                {
                    cinAgreementText += "<br />Uninvited Consumer (Off Premise) Sale";
                }

                // These two closing lines end every VOSA text, whatever the sale's flags.
                cinAgreementText += "<br />The above-named person signing this Certificate has bought the above-described vehicle on his own behalf and not as an Agent.";
                cinAgreementText += "<br />THIS IS A LEGAL CERTIFICATE. YOU SHOULD TAKE CARE OF IT AND IF IT IS LOST THE NEW KEEPER SHOULD APPLY FOR A NEW CERTIFICATE BY COMPLETING THE NEXT TRANSFER FORM IN THE V5C DOCUMENT.";
            }
            //
            // CIN Refactor-NG is below (Selects "Normal" CIN) ...
            //
            else if ((reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_CIN_V2) || 
                     (reportSpec.ReportSpecId == cinReportSpec.ReportSpecId))
            {
                // This branch matches ReportSpecId_CIN_V2 or the id of the selected CIN spec. The
                // wording is fixed and does not read the parameters.
                cinAgreementText = "\"To the best of my knowledge and belief the particulars And photograph( s) on this form as submitted For the issue of a Certificate Of Motor Insurance cover, which are attested by my signature( s), are accurate. I know that the insurance will provide no cover under the policy If I know or suspect that any particulars are false.\"<br />" +
                                   "I confirm that the photograph(s) shows the main driver(s) photo(s) as they appeared on the website at the time of order.  I agree to produce the person who placed the order on initial collection and produce suitable ID (driving licence, passport or ID card). I have sold the main driver(s) surname on the day of sale to the main driver(s).  I agree that if the main driver( s) does not produce the car on the due date for delivery upon request by Syridex (UK) Ltd that the deposit will be forfeited.  The car will remain in situ left at your premises until such time as Syridex (UK) Ltd or their appointed representative arrange for collection.  I agree to any delivery offered by Syridex (UK) Ltd.";
            }
            else if ((reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_WholesaleInvoice) ||
                     (reportSpec.ReportSpecId == invoiceReportSpec.ReportSpecId))
            {
                // The invoice wording is fixed and reads no parameters.
                cinAgreementText = "I acknowledge that I have received a copy of this preliminary VAT invoice and confirm the condition of the vehicle, Tyre(s) and MOT with my signature.";
            }

            return cinAgreementText;
        }


        /// <summary>
        /// Ensures a report has the same checksum as the persisted reports ...
        /// </summary>
        /// <param name="reportSpec">The report spec to generate the checksum from</param>
        /// <param name="reportParam">Custom report parameters</param>
        /// <returns>The file checksum</returns>
        public String CalculateDataChecksum(DOReportSpec reportSpec, DOBaseCollection reportParam)
        {
            // Run the report ...
            byte[] bytes = RunReportText(reportSpec, reportParam, 0);
            // RunReportText returns null when the report has no first page, so such a report
            // yields an empty string instead of a hash.
            if (bytes == null)
            {
                return String.Empty;
            }

            // Calculate the checksum ...
            string checksum = CalculateFileChecksum(bytes);

            return checksum;
        }

        /// <summary>
        /// Ensures a report has the same checksum as the persisted reports ...
        /// </summary>
        /// <param name="reportSpec">The report spec to generate the checksum from</param>
        /// <param name="reportParam">Custom report parameters</param>
        /// <returns>The file checksum</returns>
        public String CalculateDataChecksumFromJpeg(DOReportSpec reportSpec, DOBaseCollection reportParam)
        {
            // Run the report ...
            byte[] bytes = RunReportJpeg(reportSpec, reportParam, 0);
            // The hash covers the encoded JPEG bytes of page 0; with no first page there is
            // nothing to hash and the result is an empty string.
            if (bytes == null)
            {
                return String.Empty;
            }

            // Calculate the checksum ...
            string checksum = CalculateFileChecksum(bytes);

            return checksum;
        }

        /// <summary>
        /// Ensures a report has the same checksum as the persisted reports ...
        /// </summary>
        /// <param name="reportSpec">The report spec to generate the checksum from</param>
        /// <returns>The file checksum</returns>
        public String CalculateReportChecksum(DOReportSpec reportSpec)
        {
            bool isLocalSSRS = false;
            String checksum;

            if (isLocalSSRS)
            {
                // Get the reports folder ...
                DirectoryInfo dir = GetSolutionDirectory();
                string reportsDir = Path.Combine(dir.FullName, "Reports");
                string fullReport = Path.Combine(reportsDir, reportSpec.Reference);

                using (var md5 = MD5.Create())
                {
                    using (var stream = File.OpenRead(fullReport))
                    {
                        var hash = md5.ComputeHash(stream);

                        checksum = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                    }
                }
            }
            else
            {
                // Hashes the raw bytes of the embedded layout resource, found by the same path
                // GetResourceText builds, so the checksum follows the embedded layout file.
                Assembly myAssembly = Assembly.GetAssembly(typeof(ResourceHelper));
                string resourcePath = nameof(Welvorio) + @"." + nameof(Package) + "." + nameof(Core) + "." + nameof(BusinessRules) + "." + "Src." + "Reports.SSRS." + reportSpec.Reference;
                Stream resourceStream = myAssembly.GetManifestResourceStream(resourcePath);
                if (resourceStream != null)
                {
                    using (var md5 = MD5.Create())
                    {
                        var hash = md5.ComputeHash(resourceStream);
                        // Formats the MD5 hash as 32 lowercase hex digits, removing BitConverter's
                        // dashes, so "AB-CD-..." becomes "abcd...".
                        checksum = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                    }
                }
                else
                {
                    // An unknown reference gives an empty string here, while GetResourceText
                    // throws for the same reference.
                    return String.Empty;
                }

            } // if (isLocalSSRS) ... else ...  

            return checksum;
        }

        /// <summary>
        /// Calculates the checksum of a file 
        /// </summary>
        /// <param name="file">The file byte array</param>
        /// <returns>Checksum string</returns>
        public String CalculateFileChecksum(byte[] file)
        {
            // Uses the same MD5 and lowercase-hex format as CalculateReportChecksum, so checksums
            // of report output and of layouts look alike.
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(file);
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        #endregion
    }
}
