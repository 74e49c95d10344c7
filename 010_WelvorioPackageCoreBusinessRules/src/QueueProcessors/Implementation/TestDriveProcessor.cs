/*
 * Stores test drive documents in the customer's cloud folder for the opportunity activity named by
 * a queue item. ProcessDataPayload reads the activity id from the item's JSON, loads the activity
 * and checks that it exists and is a test drive. It then lists the folder's documents once and
 * replaces the front and back driver licence images for individual customers. When a signature
 * exists, it renders a test drive agreement PDF and uploads it. Validation failures come back as a
 * message string, and success returns an empty string.
 */
using System;
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public class TestDriveProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        #region constructors

        public TestDriveProcessor(UserSessionContextBase userSession)
            : base(userSession, GeneralQueueItemType)
        { }

        public TestDriveProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter, GeneralQueueItemType)
        { }

        #endregion

        #region queue processor methods

        public override GeneralQueueItemType GetPayloadProcessorType()
        {
            return GeneralQueueItemType;
        }

        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.TestDriveProcessor;

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            string returnString = string.Empty;
            // ItemData is expected as {"Value":"<guid>"}, following DTOActivityTestDrive; a JSON
            // null payload skips all work and returns empty.
            var jsonObject = JsonConvert.DeserializeObject<DTOActivityTestDrive>(queueItem.ItemData);
            if (jsonObject != null)
            {
                // Save Documents
                Guid dataId = jsonObject.Value;
                DOOpportunityActivity activity =
                    CurrentBRTrade.SelectOpportunityActivity(dataId, true);
                // A missing activity, or one with an empty id, ends the item with a message that
                // names the id.
                if (activity == null || activity.Id == Guid.Empty)
                {
                    return $"SelectOpportunityActivity returned invalid results '{dataId}'";
                }

                if (activity.ActivityType != OpportunityActivityType.TestDrive)
                {
                    return "Error Activity Type :" + activity.ActivityType.ToString();
                }

                var directoryname = CurrentBrAzure.GetDirectoryReference(activity.Customer);
                // The listing is taken once here, before any delete or upload, so the lookups
                // below search this snapshot.
                var existingDocs = CurrentBrAzure.ListDocuments(directoryname);

                // Licence images are stored only when a front image exists and the customer is an
                // individual, so a back image alone is never uploaded.
                if (activity.TestDriveDriverLicence != null && activity.Customer != null && activity.Customer.ContactClass == ContactClass.Individual)
                {
                    DOCloudDocument oldDLFileName;
                    OpportunityActivityType activityType = activity.ActivityType;
                    if (activityType == OpportunityActivityType.TestDrive)
                    {
                        // The earlier front image is found by Name and deleted before the upload,
                        // which keeps a single copy in the folder.
                        oldDLFileName = existingDocs.Find(f => f.Name == "TestDriveLicense");
                        if (oldDLFileName != null)
                        {
                            CurrentBrAzure.DeleteDocument(directoryname, oldDLFileName.BlobFilePath);
                        }
                        var driverLicenceFile = CurrentBrAzure.UploadDocument(directoryname, "TestDriveLicense",
                            activity.TestDriveDriverLicence, DocumentCategory.DriverLicense, $"Test Drive Licence/{activity.ActivityNo}");
                        Console.WriteLine("Test Drive Licence URL :" + driverLicenceFile.Url);

                        if (activity.TestDriveDriverLicenceBack != null)
                        {
                            // The earlier back image is found by Reference, not by Name, before it
                            // is replaced.
                            var oldDLBackFileName = existingDocs.Find(f => f.Reference == "TestDriveLicense_Back");
                            if (oldDLBackFileName != null)
                            {
                                CurrentBrAzure.DeleteDocument(directoryname, oldDLBackFileName.BlobFilePath);
                            }
                            var driverLicenceBackFile = CurrentBrAzure.UploadDocument(directoryname, "TestDriveLicense_Back",
                                activity.TestDriveDriverLicenceBack, DocumentCategory.DriverLicense, $"Test Drive Licence Back/{activity.ActivityNo}");
                        }
                    }
                }

                // The agreement is generated whenever a signature and a customer exist, whatever
                // the licence branch did and whatever the customer's class.
                if (activity.TestDriveSignature != null && activity.Customer != null)
                {
                    Guid reportSpecId = Guid.Empty;
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityTestDrive;
                    DOReportSpec reportSpec =
                        CurrentBREnvironment.SelectReportSpec(reportSpecId);
                    (reportSpec.ReportArguments).Clear();
                    // The arguments already on the loaded spec are cleared just above, before the
                    // parameters are built from the spec and the activity.
                    var reportParameters = CurrentBRReportContext.BuildReportParameters_TestDrive(reportSpec, activity);
                    var reportFile = CurrentBRReportContext.RunReportPdf(reportSpec, reportParameters);
                    // The PDF name includes ActivityNo, so each activity gets its own agreement
                    // file; unlike the licence images, no earlier copy is deleted first.
                    CurrentBrAzure.UploadDocument(directoryname, $"EnquiryTestDriveAgreement{activity.ActivityNo}",
                        reportFile, DocumentCategory.TradeInAgreement, $"EnquiryTestDriveAgreement/{activity.ActivityNo}");
                }
            }
            return returnString;
        }

        #endregion

        #region OBSOLETE

        public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return base.FinalizeDataPayload(queueItem, cancellationToken);
        }

        #endregion
    }

    /// <summary>
    /// Payload of test drive queue items; Value holds the opportunity activity id.
    /// </summary>
    public class DTOActivityTestDrive
    {
        public Guid Value { get; set; }
    }

}
