using System;
using System.Collections.Generic;
using GarveRo.Core.DataObjects;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Do signing request.</summary>
    [Serializable, DatabaseTable("SigningRequest")]
    public class DOSigningRequest : DOBaseCustom
    {
        /// <summary>Filter string ids.</summary>
        public const string FilterIds = "SigningRequestId in ({0}) AND Deleted = 0 ORDER BY CreatedDate DESC";
        /// <summary>Filter string source id.</summary>
        public const string FilterSourceId = "SourceId = {0} AND Deleted = 0 ORDER BY CreatedDate DESC";
        /// <summary>Filter string all source id.</summary>
        public const string FilterSourceIds = "SourceId in ({0}) AND Deleted = 0 ORDER BY CreatedDate DESC";
        /// <summary>Filter string by source identifier and status.</summary>
        public const string FilterSourceIdAndActive = "SigningRequestId IN (SELECT SigningRequest.SigningRequestId from SigningRequest WHERE SourceId = {0} AND Active = 1 AND Deleted = 0) ORDER BY CreatedDate DESC";
        /// <summary>Filter incomplete with source ids.</summary>
        public const string FilterIncompleteSourceIds = "SigningRequestId IN (SELECT SigningRequest.SigningRequestId from SigningRequest WHERE WorkflowStatus = 200 AND SourceId in ({0}) AND Active = 1 AND Deleted = 0) ORDER BY CreatedDate DESC";
        /// <summary>Filter string by incomplete.</summary>
        public const string FilterIncompleteSigningRequests = "SigningRequestId IN (SELECT SigningRequest.SigningRequestId from SigningRequest WHERE WorkflowStatus = 200 AND Active = 1 AND Deleted = 0) ORDER BY CreatedDate DESC";
        /// <summary>Filter by source identifier and incomplete</summary>
        public const string FilterSourceIdAndIncomplete = "SigningRequestId IN (SELECT SigningRequest.SigningRequestId from SigningRequest WHERE WorkflowStatus = 200 AND SourceId = {0} AND Active = 1 AND Deleted = 0) ORDER BY CreatedDate DESC";
        /// <summary>
        /// Filters are format strings; the caller supplies the SourceId or id list for {0}. The
        /// incomplete ones match on WorkflowStatus = 200.
        /// </summary>
        private Guid _SigningRequestId;
        private SigningRequestType _SigningRequestType;
        private Guid _SenderContactId;
        private Guid _SenderCompanyId;
        private Guid _RecipientContactId;
        private Guid _EditedById;
        private Guid _SourceId;
        private string _SerialisedData;
        private string _SignedDocuments;
        private string _CancellationReason;
        private DocumentSignatureQueueStatus _QueueStatus;
        private DocumentSignatureWorkflowStatus _WorkflowStatus;
        private string _Message;
        private DOContactBase _RecipientContact;
        private DOContact _SenderContact;
        private DOContact _ModifiedByContact;
        private DOContact _EditedByContact;
        private DOCompany _SenderCompany;
        DOBase _SourceObject;

        /// <summary>
        ///     Initializes a new instance of the Welvorio.Package.Core.DataObjects.DOSigningRequest class. If
        ///     _init is true then default value are loaded in to the instance.
        /// </summary>
        public DOSigningRequest()
            : this(true)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the Welvorio.Package.Core.DataObjects.DOSigningRequest class. If
        ///     _init is true then default value are loaded in to the instance.
        /// </summary>
        ///
        /// <param name="init">true to initialise the default value.</param>
        public DOSigningRequest(bool init)
            : base(init)
        {
            // Initialize runs after the base constructor, so base defaults are in place before
            // this class loads its own.
            Initialize(init);
        }

        /// <summary>Gets or sets the class’s unqiue identifier.</summary>
        ///
        /// <value>The identifier.</value>
        public override Guid Id
        {
            get
            {
                // Id and SigningRequestId share one field, so setting either marks the record
                // dirty through the SigningRequestId setter.
                return this.SigningRequestId;
            }
            set
            {
                this.SigningRequestId = value;
            }
        }

        /// <summary>Gets the caption.</summary>
        ///
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            {
                // Blank parts are skipped so no stray separator appears: Name "Deed" with
                // Reference "R1" gives "Deed - R1", and with no Reference just "Deed"; with
                // neither the caption is empty.
                List<string> captions = new List<string>();
                if (!String.IsNullOrWhiteSpace(this.Name))
                {
                    captions.Add(this.Name);
                }
                if (!String.IsNullOrWhiteSpace(this.Reference))
                {
                    captions.Add(this.Reference);
                }
                return String.Join(" - ", captions);
            }
        }

        /// <summary>Gets or sets the identifier of the signing request.</summary>
        ///
        /// <value>The identifier of the signing request.</value>
        [DatabaseField("SigningRequestId", IsGuid = true)]
        public Guid SigningRequestId
        {
            get { return _SigningRequestId; }
            set
            {
                // When StopPersistence returns true the value is not stored and the record stays
                // clean; otherwise the new value is kept and the record is marked dirty.
                if (StopPersistence(_SigningRequestId, value))
                    return;
                _SigningRequestId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the type of the signing request.</summary>
        ///
        /// <value>The type of the signing request.</value>
        [DatabaseField("SigningRequestType")]
        public SigningRequestType SigningRequestType
        {
            get { return _SigningRequestType; }
            set
            {
                if (StopPersistence(_SigningRequestType, value))
                    return;
                _SigningRequestType = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>Gets or sets the identifier of the sender contact.</summary>
        ///
        /// <value>The identifier of the sender contact.</value>
        [DatabaseField("SenderContactId")]
        public Guid SenderContactId
        {
            get { return _SenderContactId; }
            set
            {
                if (StopPersistence(_SenderContactId, value))
                    return;
                _SenderContactId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the sender company.</summary>
        ///
        /// <value>The identifier of the sender company.</value>
        [DatabaseField("SenderCompanyId")]
        public Guid SenderCompanyId
        {
            get { return _SenderCompanyId; }
            set
            {
                if (StopPersistence(_SenderCompanyId, value))
                    return;
                _SenderCompanyId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the recipient contact.</summary>
        ///
        /// <value>The identifier of the recipient contact.</value>
        [DatabaseField("RecipientContactId")]
        public Guid RecipientContactId
        {
            get { return _RecipientContactId; }
            set
            {
                if (StopPersistence(_RecipientContactId, value))
                    return;
                _RecipientContactId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the last edited by.</summary>
        ///
        /// <value>The identifier of the last edited by.</value>
        [DatabaseField("EditedById")]
        public Guid EditedById
        {
            get { return _EditedById; }
            set
            {
                if (StopPersistence(_EditedById, value))
                    return;
                _EditedById = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the source.</summary>
        ///
        /// <value>The identifier of the source.</value>
        [DatabaseField("SourceId")]
        public Guid SourceId
        {
            get { return _SourceId; }
            set
            {
                if (StopPersistence(_SourceId, value))
                    return;
                _SourceId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the serialised data.</summary>
        ///
        /// <value>The serialised data.</value>
        [DatabaseField("SerialisedData")]
        public string SerialisedData
        {
            get { return _SerialisedData; }
            set
            {
                if (StopPersistence(_SerialisedData, value))
                    return;
                _SerialisedData = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the signed documents.</summary>
        ///
        /// <value>The signed documents.</value>
        [DatabaseField("SignedDocuments")]
        public string SignedDocuments
        {
            get { return _SignedDocuments; }
            set
            {
                if (StopPersistence(_SignedDocuments, value))
                    return;
                _SignedDocuments = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the cancellation reason.</summary>
        /// 
        /// <value>The cancellation reason.</value>
        [DatabaseField("CancellationReason")]
        public string CancellationReason
        {
            get { return _CancellationReason; }
            set
            {
                if (StopPersistence(_CancellationReason, value))
                    return;
                _CancellationReason = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the queued status.</summary>
        ///
        /// <value>The queue status.</value>
        [DatabaseField("QueueStatus")]
        public DocumentSignatureQueueStatus QueueStatus
        {
            get { return _QueueStatus; }
            set
            {
                if (StopPersistence(_QueueStatus, value))
                    return;
                _QueueStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the workflow status.</summary>
        ///
        /// <value>The workflow status.</value>
        [DatabaseField("WorkflowStatus")]
        public DocumentSignatureWorkflowStatus WorkflowStatus
        {
            get { return _WorkflowStatus; }
            set
            {
                if (StopPersistence(_WorkflowStatus, value))
                    return;
                _WorkflowStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the message.</summary>
        ///
        /// <value>The message.</value>
        [DatabaseField("Message")]
        public string Message
        {
            get { return _Message; }
            set
            {
                if (StopPersistence(_Message, value))
                    return;
                _Message = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the recipient contact.</summary>
        ///
        /// <value>The recipient contact.</value>
        public DOContactBase RecipientContact
        {
            // Related objects are not database fields, so setting them never marks the record
            // dirty.
            get { return _RecipientContact; }
            set { _RecipientContact = value; }
        }

        /// <summary>Gets or sets the sender contact.</summary>
        ///
        /// <value>The sender contact.</value>
        public DOContact SenderContact
        {
            get { return _SenderContact; }
            set { _SenderContact = value; }
        }

        /// <summary>Gets or sets the modified by contact.</summary>
        ///
        /// <value>The modified by contact.</value>
        public DOContact ModifiedByContact
        {
            get { return _ModifiedByContact; }
            set { _ModifiedByContact = value; }
        }

        /// <summary>Gets or sets the edited by contact.</summary>
        ///
        /// <value>The edited by contact.</value>
        public DOContact EditedByContact
        {
            get { return _EditedByContact; }
            set { _EditedByContact = value; }
        }

        /// <summary>Gets or sets the sender company.</summary>
        ///
        /// <value>The sender company.</value>
        public DOCompany SenderCompany
        {
            get { return _SenderCompany; }
            set { _SenderCompany = value; }
        }

        /// <summary>Gets or sets the source object.</summary>
        ///
        /// <value>The source object.</value>
        public DOBase SourceObject
        {
            get { return _SourceObject; }
            set { _SourceObject = value; }
        }

        /// <summary>Gets or sets the activity.</summary>
        ///
        /// <value>The activity.</value>
        public DOOpportunityActivity Activity
        {
            // Activity, Sale and Vehicle all share SourceObject, so setting one replaces the
            // others; each getter returns null when SourceObject holds a different type.
            get { return this.SourceObject as DOOpportunityActivity; }
            set { this.SourceObject = value; }
        }

        /// <summary>Gets or sets the type of the activity.</summary>
        ///
        /// <value>The type of the activity.</value>
        public OpportunityActivityType ActivityType
        {
            // ActivityType, SaleType and VehiclePurchaseType are all stored in the same inherited
            // Version integer, so only the one matching SigningRequestType is meaningful.
            get { return (OpportunityActivityType)this.Version; }
            set { this.Version = (int)value; }
        }

        /// <summary>Gets or sets the sale.</summary>
        ///
        /// <value>The sale.</value>
        public DOSale Sale
        {
            get { return this.SourceObject as DOSale; }
            set { this.SourceObject = value; }
        }

        /// <summary>Gets or sets the type of the sale.</summary>
        ///
        /// <value>The type of the sale.</value>
        public SaleType SaleType
        {
            get { return (SaleType)this.Version; }
            set { this.Version = (int)value; }
        }

        /// <summary>Gets or sets the vehicle.</summary>
        ///
        /// <value>The vehicle.</value>
        public DOVehicle Vehicle
        {
            get { return this.SourceObject as DOVehicle; }
            set { this.SourceObject = value; }
        }

        /// <summary>Gets or sets the type of the vehicle purchase.</summary>
        ///
        /// <value>The type of the vehicle purchase.</value>
        public VehiclePurchaseType VehiclePurchaseType
        {
            get { return (VehiclePurchaseType)this.Version; }
            set { this.Version = (int)value; }
        }

        /// <summary>Gets or sets the signed documents list.</summary>
        ///
        /// <value>The signed documents list.</value>
        public List<String> SignedDocumentsList
        {
            // A blank SignedDocuments falls back to the EzChangeThis.sMsgUnknownTerminal text
            // before deserialising. The list is rebuilt on every read, so changes to the returned
            // list are not stored until it is assigned back.
            get { return JsonConvert.DeserializeObject<List<String>>(String.IsNullOrWhiteSpace(_SignedDocuments) ? EzChangeThis.sMsgUnknownTerminal : _SignedDocuments); }
            // This writes through SignedDocuments, so assigning a changed list marks the record
            // dirty.
            set { SignedDocuments = JsonConvert.SerializeObject(value); }
        }

        /// <summary>Gets the topic.</summary>
        ///
        /// <value>The topic.</value>
        public string Topic
        {
            get
            {
                // SourceObject must be set before reading Topic, since its Caption is read first
                // for every request type.
                string sTitle = this.SourceObject.Caption;
                switch (this.SigningRequestType)
                {
                    case SigningRequestType.Activity:
                        // For Activity requests, Activity must be non-null, meaning SourceObject
                        // must be an activity; non-test-drive activities keep the source caption.
                        if (this.Activity.ActivityType == OpportunityActivityType.TestDrive)
                        {
                            sTitle = $"{EzChangeThis.sMsgDriver} - {EzChangeThis.sMsgTestDrive}";
                        }

                        break;
                    case SigningRequestType.Sale:
                        sTitle = EzChangeThis.sMsgSale;
                        break;
                }

                return sTitle;
            }
        }

        /// <summary>Gets the document caption.</summary>
        ///
        /// <value>The documents.</value>
        public string DocsCaption
        {
            get
            {
                // Same precondition as Topic: SourceObject must be set, and for Activity requests
                // it must be an activity.
                var sTitle = this.SourceObject.Caption;
                switch (this.SigningRequestType)
                {
                    case SigningRequestType.Activity:
                        if (this.Activity.ActivityType == OpportunityActivityType.TestDrive)
                        {
                            return $"{EzChangeThis.sMsgDriver} {EzChangeThis.sMsgLicense}";
                        }

                        break;
                    case SigningRequestType.Sale:
                        switch (this.SaleType)
                        {
                            case SaleType.Retail:
                                return $"{EzChangeThis.sMsgCustomer}";
                            case SaleType.Wholesale:
                                return $"{EzChangeThis.sMsgSelling}";
                        }

                        // Sales that are neither Retail nor Wholesale fall through to the manager
                        // caption rather than the source caption.
                        return $"{EzChangeThis.sMsgManager}";
                }

                return sTitle;
            }
        }
    }
}
