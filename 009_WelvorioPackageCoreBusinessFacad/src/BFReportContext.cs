/*
 * Runs reports for one user session by passing a report spec and its parameter collection to a
 * single BRReportContext and returning its PDF stream, PDF bytes, JPEG bytes or SectionDocument
 * unchanged.
 */
using GarveRo.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using System.IO;
using GrapeCity.ActiveReports.Document;

namespace Welvorio.Package.Core.BusinessFacade {
	public class BFReportContext : BFBase {

		public BFReportContext(UserSessionContextBase userSession)
			: base(userSession) { }

		/// <summary>
		/// Builds the rules object on the first call, using the session read at that moment, and
		/// reuses it afterwards, so every run through this facade shares it.
		/// </summary>
		private BRReportContext GetBRReportContext() {
			if(brReportContext == null) {
				brReportContext = new BRReportContext(CurrentUserSession);
			}
			return brReportContext;
		}
		private BRReportContext brReportContext;

		/// <summary>
		/// The facade never closes or disposes the returned stream; that is left to the caller.
		/// </summary>
		public Stream RunReportPdfStream(DOReportSpec reportSpec, DOBaseCollection reportParams) {
			return GetBRReportContext().RunReportPdfStream(reportSpec, reportParams);
		}

		public byte[] RunReportPdf(DOReportSpec reportSpec, DOBaseCollection reportParams) {
			return GetBRReportContext().RunReportPdf(reportSpec, reportParams);
		}

		public byte[] RunReportJpeg(DOReportSpec reportSpec, DOBaseCollection reportParams) {
			// The third argument is fixed at 1, and this facade gives callers no way to pass
			// another value.
			return GetBRReportContext().RunReportJpeg(reportSpec, reportParams, 1);
		}

		public SectionDocument RunReport(DOReportSpec reportSpec, DOBaseCollection reportParams) {
			return GetBRReportContext().RunReport(reportSpec, reportParams);
		}

    }
}
