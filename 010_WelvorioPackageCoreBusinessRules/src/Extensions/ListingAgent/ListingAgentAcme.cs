/*
 * Exports the selected vehicles as an XML stock file and two configuration files, written under
 * fixed names in the process's current directory. RunService passes ExportVehicles requests to
 * RunExportVehicles. That method selects the vehicles, optionally zeroes special prices, runs an
 * optional post-select script and enriches each vehicle in parallel. It then formats the vehicle
 * file and loads it into an XmlDocument, so attachment URLs and uploaded report PDF URLs can be
 * appended to each vehicle's node. Enrichment must finish before formatting, and every XML edit
 * must finish before the document is turned back into bytes and saved.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public class ListingAgentAcme : ListingAgentBase
    {
        public ListingAgentAcme(GarveRo.Core.Common.Session.UserSessionContextBase userSession, Welvorio.Package.Core.DataObjects.DOExtenSpec extenSpec, Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler)
        {
        }

        /// <summary>
        /// Only ExportVehicles is handled; any other service type returns without doing anything,
        /// and the result collection is not touched. The export spec and progress handler are
        /// picked out of extenParams by their type, so their position in the array does not matter.
        /// </summary>
        public override void RunService(Welvorio.Package.Core.DataObjects.ExtenServiceType extenServiceType, GarveRo.Core.DataObjects.DOBaseCollection result, params object[] extenParams)
        {
            switch (extenServiceType)
            {
                case Welvorio.Package.Core.DataObjects.ExtenServiceType.ExportVehicles:
                    RunExportVehicles(GetParameter(extenParams, typeof(Welvorio.Package.Core.DataObjects.DOExportSpec)) as Welvorio.Package.Core.DataObjects.DOExportSpec, GetParameter(extenParams, typeof(Welvorio.Utilities.Common.Events.ProgressEventHandler)) as Welvorio.Utilities.Common.Events.ProgressEventHandler);
                    break;
            }
        }

        private void RunExportVehicles(Welvorio.Package.Core.DataObjects.DOExportSpec exportSpec, Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler)
        {
            // Phase messages report 0 percent; only the per-item loops below report a real
            // percentage.
            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(0, "Selecting Vehicles to Export..."));

            // IncludedVehicles is replaced with the selected vehicles, and every later step reads
            // and changes this same collection.
            exportSpec.IncludedVehicles = CurrentBRInterface.SelectExportVehicles(exportSpec);

            // When the flag is set, each selected vehicle with a special price has its Other1
            // price and tax reset to zero and its tax status set to TaxPaid. This happens before
            // the script and before formatting, so both see the zeroed values.
            if (exportSpec.ExportFlagsIgnoreSpecialPrice)
            {
                foreach (Welvorio.Package.Core.DataObjects.DOVehicle vehicle in exportSpec.IncludedVehicles)
                {
                    if (vehicle.HasSpecialPrice)
                    {
                        vehicle.Other1PriceTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.TaxPaid;
                        vehicle.Other1PriceAmount = decimal.Zero;
                        vehicle.Other1PriceTaxAmount = decimal.Zero;
                    }
                }
            }

            // The post-select script runs only when its text is not blank after trimming, and it
            // receives the vehicles already changed by the step above.
            if (exportSpec.PersistExportScriptPostSelectVehicles.Trim().Length > 0)
            {
                CurrentBRScriptContext.ExecuteExportScriptPostSelectVehiclesPendingExport(exportSpec.PersistExportScriptPostSelectVehicles, exportSpec.IncludedVehicles);
            }

            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(0, "Processing Vehicles..."));

            // The hot list is computed once for the whole selection, before the parallel loop
            // reads it.
            GarveRo.Core.DataObjects.DOBaseCollection hotVehicles = CurrentBRIntelligence.GetHotVehicles(exportSpec.IncludedVehicles);

            // Each iteration writes only to its own vehicle and builds its own filter collection.
            // When cancellation is requested, the remaining iterations still run but skip their
            // work.
            System.Threading.Tasks.Parallel.For(0, exportSpec.IncludedVehicles.Count, (i) =>
            {
                Welvorio.Package.Core.DataObjects.DOVehicle vehicle = exportSpec.IncludedVehicles[i] as Welvorio.Package.Core.DataObjects.DOVehicle;

                if (!exportSpec.CancellationToken.IsCancellationRequested)
                {
                    // A vehicle counts as hot only if it falls in the first tenth of the returned
                    // hot collection. For example, with 50 hot vehicles the limit is 5.0, so
                    // indexes 0 to 4 qualify. A vehicle not in the list gets index -1 and is not
                    // hot.
                    int hotIndex = hotVehicles.IndexOf(vehicle);
                    vehicle.IsHot = (hotIndex >= 0 && hotIndex < (hotVehicles.Count * 0.1));

                    vehicle.StandardFeatures.Set(CurrentBRIntelligence.GetVehicleStandardFeatures(vehicle, int.MaxValue));

                    // The match criteria come from the vehicle itself, and ranking is then forced
                    // to Relevance for the export.
                    Welvorio.Package.Core.DataObjects.DOVehicleMatchCriteria vehicleMatchCriteria = CurrentBRIntelligence.GetVehicleMatchCriteria(vehicle);
                    vehicleMatchCriteria.RankingMethod = Welvorio.Package.Core.DataObjects.VehicleMatchRankingMethod.Relevance;

                    // The candidate pool is built from all included vehicles minus the current
                    // one, so a vehicle is never reported as similar to itself.
                    GarveRo.Core.DataObjects.DOBaseCollection filterVehicles = new GarveRo.Core.DataObjects.DOBaseCollection() { exportSpec.IncludedVehicles };
                    filterVehicles.Remove(vehicle);

                    GarveRo.Core.DataObjects.DOBaseCollection similarVehicles = CurrentBRIntelligence.GetSimilarVehicles(vehicleMatchCriteria, filterVehicles);
                    // The match evaluations are reduced to their vehicles before being stored on
                    // the vehicle.
                    vehicle.SimilarVehicles.Set(similarVehicles.GetDataObjects<Welvorio.Package.Core.DataObjects.DOVehicleMatchEvaluation>((vehicleMatchEvaluation) => vehicleMatchEvaluation.Vehicle));
                }
            });

            // This runs only after the parallel loop has finished, so it sees the fully enriched
            // vehicles.
            CurrentBRDealerzone.PopulateVehicleTotal360(exportSpec.IncludedVehicles);

            byte[] vehicleFileBytes = CurrentBRInterface.DoFormatVehicleFile(exportSpec, exportSpec.IncludedVehicles, progressEventHandler, string.Empty);

            System.Xml.XmlDocument vehicleFiledocument = new System.Xml.XmlDocument();

            // The formatted bytes are decoded as UTF-8 and parsed, so nodes can be added below.
            // LoadXml throws if the formatted output is not well-formed XML.
            string xml = System.Text.Encoding.UTF8.GetString(vehicleFileBytes);
            vehicleFiledocument.LoadXml(xml);

            // Both configuration files are built now but written only at the end, after the
            // vehicle file.
            byte[] configFixBytes = CurrentBRInterface.DoFormatConfigFixFile();

            byte[] configDealershipBytes = CurrentBRInterface.DoFormatConfigDealershipFile();

            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(0, "Processing Attachments..."));

            GarveRo.Core.DataObjects.DOBaseCollection vehicleAttachmentMetas = CurrentBRInterface.SelectVehicleAttachmentMetas(exportSpec);
            // Attachments are processed in the order given by the vehicle-sequence comparer, so
            // URLs are appended to each vehicle node in that order.
            vehicleAttachmentMetas.Sort(new Welvorio.Package.Core.DataObjects.VehicleAttachmentMetaVehicleSequenceComparer());

            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(0, "Processing Attachments for Exported Vehicles..."));

            for (int i = 0; i < vehicleAttachmentMetas.Count; i++)
            {
                if (!exportSpec.CancellationToken.IsCancellationRequested)
                {
                    Welvorio.Package.Core.DataObjects.DOVehicleAttachmentMeta vehicleAttachmentMeta = (Welvorio.Package.Core.DataObjects.DOVehicleAttachmentMeta)vehicleAttachmentMetas[i];
                    // The owning vehicle is looked up in IncludedVehicles by the attachment's
                    // VehicleId.
                    Welvorio.Package.Core.DataObjects.DOVehicle vehicle = (Welvorio.Package.Core.DataObjects.DOVehicle)exportSpec.IncludedVehicles.Get(vehicleAttachmentMeta.VehicleId);

                    // Worked example: for the 3rd of 8 attachments, i is 2, so 200 / 8 = 25
                    // percent (integer division).
                    int progressPercentage = (vehicleAttachmentMetas.Count > 0 ? (i * 100) / vehicleAttachmentMetas.Count : 0);

                    if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(progressPercentage, string.Format("Processing Vehicle Attachment ({0} of {1})...", (i + 1), vehicleAttachmentMetas.Count)));

                    byte[] dynamicBytes = CurrentBRVehicle.GenerateDynamicBytesIfApplicable(vehicle, vehicleAttachmentMeta, exportSpec.ExportFlagsIgnorePosters, exportSpec.ExportFlagsIgnoreOverlays);

                    // A null URL means nothing is recorded for this attachment.
                    string fileUrl = CurrentBRVehicle.GenerateVehicleAttachmentUrl(vehicle, vehicleAttachmentMeta, dynamicBytes, exportSpec);

                    if (fileUrl != null)
                    {
                        // The vehicle node is found by matching Identification/@Id to the
                        // VehicleId. If no such node exists in the file, the URL is dropped.
                        System.Xml.XmlNode vehicleNode = vehicleFiledocument.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']", vehicle.VehicleId));

                        if (vehicleNode != null)
                        {
                            System.Xml.XmlNode vehicleAttachments = vehicleNode.SelectSingleNode("VehicleAttachments");

                            // The VehicleAttachments container is created the first time a vehicle
                            // gets an attachment and reused afterwards, so each vehicle has at
                            // most one container.
                            if (vehicleAttachments == null)
                            {
                                vehicleAttachments = vehicleNode.AppendChild(vehicleFiledocument.CreateElement("VehicleAttachments"));
                            }

                            System.Xml.XmlNode vehicleAttachment = vehicleAttachments.AppendChild(vehicleFiledocument.CreateElement("VehicleAttachment"));
                            vehicleAttachment.InnerText = fileUrl;
                        }
                    }
                }
            }

            // Report generation runs only when CIN or summary sheet output is requested; each
            // report is also skipped if its spec lookup returns null.
            if (exportSpec.ExportFlagsCIN || exportSpec.ExportFlagsSummarySheet)
            {
                if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(0, "Generating Persistent Reports..."));

                GarveRo.Core.DataObjects.DOBaseCollection vehicleDcoumentMetas = CurrentBRInterface.SelectVehicleDcoumentMetas(exportSpec);

                // Both report specs are looked up once, outside the per-vehicle loop.
                Welvorio.Package.Core.DataObjects.DOReportSpec reportSpecCIN = CurrentBREnvironment.SelectReportSpec(Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_CIN);
                Welvorio.Package.Core.DataObjects.DOReportSpec reportSpecPriceSheet = CurrentBREnvironment.SelectReportSpec(Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_VehicleSummarySheet);

                for (int i = 0; i < vehicleDcoumentMetas.Count; i++)
                {
                    if (!exportSpec.CancellationToken.IsCancellationRequested)
                    {
                        // Each item of the document list is used directly as a vehicle.
                        Welvorio.Package.Core.DataObjects.DOVehicle vehicle = (Welvorio.Package.Core.DataObjects.DOVehicle)vehicleDcoumentMetas[i];

                        int progressPercentage = (vehicleDcoumentMetas.Count > 0 ? (i * 100) / vehicleDcoumentMetas.Count : 0);

                        if (exportSpec.ExportFlagsCIN && reportSpecCIN != null)
                        {
                            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(progressPercentage, string.Format("Processing CIN report for vehicle ({0} of {1})...", (i + 1), vehicleDcoumentMetas.Count)));

                            // The CIN report takes a single "PreSelected" parameter carrying the
                            // vehicle.
                            GarveRo.Core.DataObjects.DOBaseCollection reportParameters = new GarveRo.Core.DataObjects.DOBaseCollection();

                            Welvorio.Package.Core.DataObjects.DOReportParam reportParamVehicle = new Welvorio.Package.Core.DataObjects.DOReportParam();
                            reportParamVehicle.Name = "PreSelected";
                            reportParamVehicle.ParamValue = vehicle;

                            reportParameters.Add(reportParamVehicle);

                            byte[] reportBytesCIN = CurrentBRReportContext.RunReportPdf(reportSpecCIN, reportParameters);

                            // The PDF is uploaded as cin.pdf under a path built from the export
                            // spec and the vehicle. A null upload result means no document node is
                            // added.
                            Welvorio.Package.Core.DataObjects.DOCloudDocument cloudDocumentCIN = CurrentBRVehicle.UploadVehicleGeneratedAttachments(CurrentBRVehicle.GenerateExportSpecUploadPath(exportSpec, vehicle), "cin.pdf", reportBytesCIN);

                            if (cloudDocumentCIN != null)
                            {
                                System.Xml.XmlNode vehicleNode = vehicleFiledocument.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']", vehicle.VehicleId));

                                if (vehicleNode != null)
                                {
                                    System.Xml.XmlNode vehicleDocuments = vehicleNode.SelectSingleNode("VehicleDocuments");

                                    if (vehicleDocuments == null)
                                    {
                                        vehicleDocuments = vehicleNode.AppendChild(vehicleFiledocument.CreateElement("VehicleDocuments"));
                                    }

                                    // A CIN is recorded as a Document element, while the summary
                                    // sheet below becomes a PriceSheet element in the same
                                    // VehicleDocuments container.
                                    System.Xml.XmlNode vehicleDocument = vehicleDocuments.AppendChild(vehicleFiledocument.CreateElement("Document"));
                                    vehicleDocument.InnerText = cloudDocumentCIN.Url;
                                }
                            }
                        }

                        if (exportSpec.ExportFlagsSummarySheet && reportSpecPriceSheet != null)
                        {
                            if (progressEventHandler != null) progressEventHandler(this, new Welvorio.Utilities.Common.Events.ProgressEventArgs(progressPercentage, string.Format("Processing Summary report for vehicle ({0} of {1})...", (i + 1), vehicleDcoumentMetas.Count)));

                            GarveRo.Core.DataObjects.DOBaseCollection reportParameters = new GarveRo.Core.DataObjects.DOBaseCollection();

                            // Unlike the CIN report, the summary report also gets its own spec as
                            // a "ReportSpec" parameter, ahead of the "PreSelected" vehicle.
                            Welvorio.Package.Core.DataObjects.DOReportParam reportParamValuation = new Welvorio.Package.Core.DataObjects.DOReportParam();
                            reportParamValuation.Name = "ReportSpec";
                            reportParamValuation.ParamValue = reportSpecPriceSheet;

                            reportParameters.Add(reportParamValuation);

                            Welvorio.Package.Core.DataObjects.DOReportParam reportParamVehicle = new Welvorio.Package.Core.DataObjects.DOReportParam();
                            reportParamVehicle.Name = "PreSelected";
                            reportParamVehicle.ParamValue = vehicle;

                            reportParameters.Add(reportParamVehicle);

                            byte[] reportBytesSummarySheet = CurrentBRReportContext.RunReportPdf(reportSpecPriceSheet, reportParameters);

                            Welvorio.Package.Core.DataObjects.DOCloudDocument cloudDocumentSummarySheet = CurrentBRVehicle.UploadVehicleGeneratedAttachments(CurrentBRVehicle.GenerateExportSpecUploadPath(exportSpec, vehicle), "summarysheet.pdf", reportBytesSummarySheet);

                            if (cloudDocumentSummarySheet != null)
                            {
                                System.Xml.XmlNode vehicleNode = vehicleFiledocument.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']", vehicle.VehicleId));

                                if (vehicleNode != null)
                                {
                                    System.Xml.XmlNode vehicleDocuments = vehicleNode.SelectSingleNode("VehicleDocuments");

                                    if (vehicleDocuments == null)
                                    {
                                        vehicleDocuments = vehicleNode.AppendChild(vehicleFiledocument.CreateElement("VehicleDocuments"));
                                    }

                                    System.Xml.XmlNode vehicleDocument = vehicleDocuments.AppendChild(vehicleFiledocument.CreateElement("PriceSheet"));
                                    vehicleDocument.InnerText = cloudDocumentSummarySheet.Url;
                                }
                            }
                        }
                    }
                }
            }

            // The edited document is serialized back to UTF-8 bytes, replacing the original
            // formatted bytes, so the saved file includes the appended attachments and documents.
            vehicleFileBytes = System.Text.Encoding.UTF8.GetBytes(vehicleFiledocument.OuterXml);

            // The three files are written in this fixed order, each under a fixed relative name.
            // File.WriteAllBytes overwrites any file left by an earlier run.
            DoSaveVehicleFile(vehicleFileBytes);
            DoSaveConfigFixFile(configFixBytes);
            DoSaveConfigDealershipFile(configDealershipBytes);
        }

        private void DoSaveVehicleFile(byte[] bytes)
        {
            System.IO.File.WriteAllBytes("stock.xml", bytes);
        }

        private void DoSaveConfigFixFile(byte[] bytes)
        {
            System.IO.File.WriteAllBytes("VendorConfigFix.json", bytes);
        }

        private void DoSaveConfigDealershipFile(byte[] bytes)
        {
            System.IO.File.WriteAllBytes("VendorConfigDealership.json", bytes);
        }
    }
}
