/*
 * Turns an XML data payload into business data objects and saves them. ProcessDataPayload empties
 * the shared Items collection, then walks the data-object nodes under the payload node. Each node
 * goes through ProcessItem, which picks a builder from the node's contents-type attribute;
 * builders recurse into child nodes through ProcessItem and ProcessCollection, passing the object
 * being built as the parent. ProcessFinalize then saves the top-level items inside one
 * transaction, in a way chosen by the payload command. The business-rule objects are created
 * lazily and share one connection adapter, the same adapter on which ProcessFinalize begins its
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Marketing;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.Common.Extensions;

namespace Welvorio.Package.Core.BusinessRules.DataPayload
{
    /// <summary></summary>
    public abstract partial class PayloadProcessorBase
    {
        /// <summary>
        /// Backing field for CurrentConnectionAdapter, created from the session on first read and
        /// handed to every business-rule object built afterwards, so they all work through the same
        /// adapter instance.
        /// </summary>
        private IConnectionAdapter connectionAdapter;
        /// <summary>
        /// Backing fields for the business-rule objects. Each stays null until its Current property
        /// is first read; after that the same instance is reused for the life of this processor,
        /// across payloads.
        /// </summary>
        private BREnvironment brEnvironment;
        private BRCompany brCompany;
        private BRVehicle brVehicle;
        private BRTrade brTrade;
        private BRWorkflow brWorkflow;
        private BRAccounting brAccounting;
        private BRInterface brInterface;
        /// <summary>
        /// Holds the top-level objects built from the current payload; ProcessInitialize clears it
        /// at the start of each run and ProcessFinalize reads it to decide what to save.
        /// </summary>
        private DOBaseCollection items;

        /// <summary></summary>
        protected PayloadProcessorBase(UserSessionContextBase userSession)
        {
            // The session is kept only to build the connection adapter and the business-rule
            // objects on demand.
            CurrentUserSession = userSession;
        }

        #region Properties

        /// <summary></summary>
        protected UserSessionContextBase CurrentUserSession { get; private set; }

        /// <summary>
        /// Lazily created adapter. Assigning a new one after any business-rule object exists does
        /// not reach those objects, since each captured the adapter when it was constructed.
        /// </summary>
        private IConnectionAdapter CurrentConnectionAdapter
        {
            get
            {
                // Created on first use only, so a processor that never touches the database never
                // opens an adapter.
                if (this.connectionAdapter == null)
                {
                    this.connectionAdapter = ConnectionFactory.CreateConnectionAdapter(this.CurrentUserSession);
                }
                return this.connectionAdapter;
            }
            set
            {
                this.connectionAdapter = value;
            }
        }

        /// <summary></summary>
        protected BREnvironment CurrentBREnvironment
        {
            get
            {
                // Every business-rule getter below follows this pattern: construct with the
                // session and the shared adapter, then set CacheMode.Disabled and
                // OperatingMode.Service before the first caller sees the instance.
                if (this.brEnvironment == null)
                {
                    this.brEnvironment = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brEnvironment.CacheMode = CacheMode.Disabled;
                    this.brEnvironment.OperatingMode = OperatingMode.Service;
                }
                return this.brEnvironment;
            }
        }

        /// <summary></summary>
        protected BRCompany CurrentBRCompany
        {
            get
            {
                if (this.brCompany == null)
                {
                    this.brCompany = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brCompany.CacheMode = CacheMode.Disabled;
                    this.brCompany.OperatingMode = OperatingMode.Service;
                }
                return this.brCompany;
            }
        }

        /// <summary></summary>
        protected BRVehicle CurrentBRVehicle
        {
            get
            {
                if (this.brVehicle == null)
                {
                    this.brVehicle = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brVehicle.CacheMode = CacheMode.Disabled;
                    this.brVehicle.OperatingMode = OperatingMode.Service;
                }
                return this.brVehicle;
            }
        }

        /// <summary></summary>
        protected BRTrade CurrentBRTrade
        {
            get
            {
                if (this.brTrade == null)
                {
                    this.brTrade = new BRTrade(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brTrade.CacheMode = CacheMode.Disabled;
                    this.brTrade.OperatingMode = OperatingMode.Service;
                }
                return this.brTrade;
            }
        }

        /// <summary></summary>
        protected BRWorkflow CurrentBRWorkflow
        {
            get
            {
                if (this.brWorkflow == null)
                {
                    this.brWorkflow = new BRWorkflow(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brWorkflow.CacheMode = CacheMode.Disabled;
                    this.brWorkflow.OperatingMode = OperatingMode.Service;
                }
                return this.brWorkflow;
            }
        }

        /// <summary></summary>
        protected BRAccounting CurrentBRAccounting
        {
            get
            {
                if (this.brAccounting == null)
                {
                    this.brAccounting = new BRAccounting(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brAccounting.CacheMode = CacheMode.Disabled;
                    this.brAccounting.OperatingMode = OperatingMode.Service;
                }
                return this.brAccounting;
            }
        }

        /// <summary></summary>
        protected BRInterface CurrentBRInterface
        {
            get
            {
                if (this.brInterface == null)
                {
                    this.brInterface = new BRInterface(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brInterface.CacheMode = CacheMode.Disabled;
                    this.brInterface.OperatingMode = OperatingMode.Service;
                }
                return this.brInterface;
            }
        }

        /// <summary></summary>
        protected DOBaseCollection Items
        {
            get
            {
                // Created on first read so Items never returns null, even before any payload has
                // been processed.
                if (this.items == null)
                {
                    this.items = new DOBaseCollection();
                }
                return this.items;
            }
        }

        #endregion
        #region Record Processing

        /// <summary></summary>
        public void ProcessDataPayload(DODataPayload dataPayload)
        {
            // Must run first; without it, objects from a previous payload processed by the same
            // instance would still be in Items and be saved again.
            this.ProcessInitialize(dataPayload);

            // Only top-level objects land here; child objects are attached to their parents by the
            // builders rather than added to Items.
            DOBaseCollection records = this.ProcessItems(dataPayload);
            this.Items.Add(records);

            // Saving happens only after every node has been parsed, so an exception while parsing
            // leaves ProcessFinalize uncalled and nothing is saved by it.
            this.ProcessFinalize(dataPayload);
        }

        /// <summary></summary>
        protected void ProcessInitialize(DODataPayload dataPayload)
        {
            // Resets the collection shared between runs; the payload argument is not read here.
            this.Items.Clear();
        }

        /// <summary></summary>
        protected DOBaseCollection ProcessItems(DODataPayload dataPayload)
        {
            // An empty payload text yields null rather than an empty collection, unlike
            // ProcessCollection, which always returns a collection.
            if (dataPayload.DataPayload.Length > 0)
            {
                // Top-level nodes get a null parent; builders that return their parent therefore
                // yield null here, and ProcessCollection drops them.
                return this.ProcessCollection(null, dataPayload.PayloadNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary></summary>
        protected DOBaseCollection ProcessCollection(DOBase parent, XmlNode parentNode)
        {
            // Always returns a collection, empty when parentNode is null, so callers may pass the
            // result of SelectSingleNode straight in for optional containers.
            DOBaseCollection results = new DOBaseCollection();

            if (parentNode != null)
            {
                // The XPath is evaluated relative to parentNode, so only data-object nodes beneath
                // this container are visited, in document order.
                XmlNodeList nodeList = parentNode.SelectNodes(SCHEMA_XPATH_DATAOBJECT);
                foreach (XmlNode dataObjectNode in nodeList)
                {
                    DOBase item = ProcessItem(parent, dataObjectNode);
                    // Builders may return null, for example when a vehicle cannot be matched or a
                    // vehicle expense is locked; such items are skipped. Three data-object nodes
                    // with one unmatched vehicle give a collection of two.
                    if (item != null)
                    {
                        results.Add(item);
                    }
                }
            }

            return results;
        }

        /// <summary></summary>
        protected DOBase ProcessItem(DOBase parent, XmlNode dataObjectNode)
        {
            // Every failure below is wrapped in a DataPayloadException. Because builders call back
            // into ProcessItem for child nodes, an error in a nested node is wrapped once per
            // nesting level, each time carrying the inner message.
            try
            {
                // The contents type is read from an attribute on the data-object node itself; a
                // null node fails here and is wrapped by the catch below.
                XmlAttribute dataObjectAttr = dataObjectNode.Attributes[SCHEMA_XPATH_CONTENTS_TYPE];
                if (dataObjectAttr == null)
                {
                    throw new DataPayloadException(DataPayloadSchema.SCHEMA_ERROR_NO_CONTENTS_FIELD);
                }

                // The attribute value is compared by exact, case-sensitive string equality against
                // each container constant in turn; the first match picks the builder.
                if (dataObjectAttr.Value == SCHEMA_XPATH_SALE_CONTAINER)
                {
                    return this.ProcessSale(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_OPPOR_ACTIVITY_CONTAINER)
                {
                    return this.ProcessOpportunityActivity(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_SALE_CUSTOMER_CONTAINER)
                {
                    return this.ProcessSaleCustomer(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_SALE_VEHICLE_CONTAINER)
                {
                    return this.ProcessSaleVehicle(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_SALE_FINANCE_CONTAINER)
                {
                    return this.ProcessSaleFinance(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_CONTACT_CONTAINER)
                {
                    return this.ProcessContact(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_VEHICLE_CONTAINER)
                {
                    return this.ProcessVehicle(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_VEHICLE_EXP_CONTAINER)
                {
                    return this.ProcessVehicleExp(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_PRICE_MY_TRADE_CONTAINER)
                {
                    return this.ProcessPriceMyTrade(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_MARKETING_UNSUBSCRIBE_CONTAINER)
                {
                    return this.ProcessMarketingUnsubscribe(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_MARKETING_OPEN_CONTAINER)
                {
                    // Open and click tracking share one builder and differ only in the event flag
                    // added to the task.
                    return this.ProcessMarketingTrackingEvent(parent, dataObjectNode, MarketingEventFlags.Open);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_MARKETING_CLICK_CONTAINER)
                {
                    return this.ProcessMarketingTrackingEvent(parent, dataObjectNode, MarketingEventFlags.Click);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_MARKETING_BOUNCE_CONTAINER)
                {
                    return this.ProcessMarketingBounce(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_CONTAINER)
                {
                    return this.ProcessAdvertisingSetSystemStatus(parent, dataObjectNode);
                }
                else if (dataObjectAttr.Value == SCHEMA_XPATH_NOTIFICATION_CONTAINER)
                {
                    return this.ProcessNotification(parent, dataObjectNode);
                }
                else
                {
                    // An unrecognised contents type is rejected; the catch below wraps this
                    // exception once more.
                    throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_CONTENT_TYPE_NOT_SUPPORTED, dataObjectAttr.Value));
                }
            }
            catch (Exception ee)
            {
                // Catching Exception also catches the DataPayloadExceptions thrown above, so even
                // schema errors reach the caller wrapped, with the original kept as the inner
                // exception.
                throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_UNHANDLED_PROCESS_EXCEPTION, ee.Message), ee);
            }
        }

        /// <summary></summary>
        protected DOBase ProcessOpportunityActivity(DOBase parent, XmlNode dataObjectNode)
        {
            // The integer is cast directly without ParseEnum's validation, so a missing type gives
            // the enum value 0 and an undefined number is kept as is.
            OpportunityActivityType activityType =  (OpportunityActivityType)this.ParseInt(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_TYPE);
            DOOpportunityActivity activity = this.CurrentBRTrade.CreateOpportunityActivity(activityType, null);
            // Incoming email and SMS activities put the payload text into Comment; every other
            // activity type puts it into Description.
            if (activityType == OpportunityActivityType.EmailIn)
            {
                activity.Comment = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_DESC);
            }
            else if (activityType == OpportunityActivityType.SmsIn)
            {
                activity.Comment = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_DESC);
            }
            else
            {
                activity.Description = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_DESC);
            }
            // The current time is passed as the minimum, so only a parsed date later than now is
            // kept; a missing, unparseable or past date yields the current time.
            activity.StartDate = this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_DATE, this.CurrentBREnvironment.GetCurrentDateTime());
            // StartDate is the minimum here, so an end date is kept only when it is later than the
            // start; otherwise EndDate equals StartDate.
            activity.EndDate = this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_END_DATE, activity.StartDate);
            activity.SourceTaskId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_OPPOR_ACTIVITY_TASK);

            // The referral source is only looked at when a referral method is present. A method of
            // "Web" with source "Search" becomes the lookup text "Web - Search"; a blank source
            // leaves the method text alone.
            string referralMethod = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ORIGIN_REFERRAL_METHOD);
            if (referralMethod.Length > 0)
            {
                string originSrc = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ORIGIN_REFERRAL_SRC);
                if (!String.IsNullOrWhiteSpace(originSrc))
                {
                    referralMethod = referralMethod + " - " + originSrc;
                }

                // The combined text is resolved to an external lookup of the opportunity
                // referral-method collection under the New vehicle class, and its Id is read
                // straight from the result.
                activity.ReferralMethod = this.CurrentBREnvironment.SelectLookupExternal(VehicleClass.New, LookupExternalCollection.OpportunityReferralMethod, referralMethod, true, true);
                activity.ReferralMethodId = activity.ReferralMethod.Id;
            }

            // The landing value is first read as text to test presence, then read again as an
            // integer and cast; text that is not a number gives the origin value 0.
            string landingId = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ORIGIN_LANDING_ID);
            if (landingId.Length > 0)
            {
                // This origin is not saved on the activity itself;
                // ProcessFinalizeSaveOpporActivity passes it to the save through a transient
                // opportunity.
                activity.TempOpportunityOrigin = (OpportunityOrigin)ParseInt(dataObjectNode, SCHEMA_XPATH_OPPOR_ORIGIN_LANDING_ID);
            }

            // The customer node is dispatched with the activity as parent. The result of
            // SelectSingleNode goes in unchecked, so a missing customer element makes ProcessItem
            // fail and the whole payload is rejected.
            DOBase customer = this.ProcessItem(activity, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_OPPOR_CUSTOMER));
            // A builder result that is not a contact makes this cast throw, and the caller's
            // ProcessItem wraps it.
            activity.Customer = (DOContactBase)customer;
            if (activity.Customer != null)
            {
                activity.CustomerId = activity.Customer.Id;
            }

            // Unlike the customer, the vehicle element is optional; without it Vehicle and
            // VehicleId stay unset and routing falls back to dealership rules.
            XmlNode vehicleNode = dataObjectNode.SelectSingleNode(SCHEMA_XPATH_VEHICLE);
            if (vehicleNode != null)
            {
                DOBase vehicle = this.ProcessItem(activity, vehicleNode);
                activity.Vehicle = (DOVehicle)vehicle;
                if (activity.Vehicle != null)
                {
                    activity.VehicleId = activity.Vehicle.Id;
                }
            }

            // The sales staff node is dispatched with the activity as parent and its return value
            // is discarded, so any effect comes from the chosen builder changing the activity.
            XmlNode salesStaffNode = dataObjectNode.SelectSingleNode(SCHEMA_XPATH_OPPOR_SALES_STAFF);
            if (salesStaffNode != null)
            {
                this.ProcessItem(activity, salesStaffNode);
            }

            // Routing must run after the customer and vehicle are resolved, because
            // SetRoutingDetails looks up the customer's latest opportunity and uses the vehicle's
            // company.
            Guid salesPersonId = Guid.Empty;
            Guid dealershipId = Guid.Empty; 
            // The website client code is passed as the loyalty code used to pick a dealership by
            // name when neither an opportunity nor a vehicle settles it.
            this.SetRoutingDetails(activity.CustomerId, activity.Vehicle, this.ParseString(dataObjectNode, WEBSITE_CLIENTCODE), out salesPersonId, out dealershipId);
            activity.SalesPersonId = salesPersonId;
            activity.CompanyId = dealershipId;
            
            return activity;
        }


        /// <summary></summary>
        protected DOBase ProcessSale(DOBase parent, XmlNode dataObjectNode)
        {
            // ParseEnum falls back to the enum's first value when the number is missing or
            // undefined.
            SaleRecordType recordType = (SaleRecordType)this.ParseEnum(typeof(SaleRecordType), dataObjectNode, SCHEMA_XPATH_SALE_TYPE);
            
            // Check if need to override the specified type
            if (recordType == SaleRecordType.ReadyForLocalBnS)
            {
                // Check if user specified a different record type
                string specifiedRecordType = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_SPEC_TYPE);
                // Enum.IsDefined with a string checks member names only, case-sensitively, so the
                // specified type must be given as a member name; a numeric string is not accepted
                // here.
                if (!String.IsNullOrWhiteSpace(specifiedRecordType) && Enum.IsDefined(typeof(SaleRecordType), specifiedRecordType))
                {
                    // Parsed by name, matching the IsDefined check above.
                    SaleRecordType tempRecordType = (SaleRecordType)SaleRecordType.Parse(typeof(SaleRecordType), specifiedRecordType);
                    if (tempRecordType != recordType)
                    {
                        // Check if any vehicles in the sale already have an active order...
                        XmlNode vehiclesNode = dataObjectNode.SelectSingleNode(SCHEMA_XPATH_SALE_VEHICLES);
                        List<DOVehicle> vehicles = new List<DOVehicle>();

                        foreach(XmlNode vehicleNode in vehiclesNode.ChildNodes)
                        {
                            // Each child is expected to wrap a vehicle container holding a
                            // data-object node, which goes straight to ProcessVehicle, skipping
                            // ProcessItem's dispatch and wrapping.
                            XmlNode innerVehicleNode = vehicleNode.SelectSingleNode(SCHEMA_XPATH_VEHICLE_CONTAINER);
                            DOVehicle vehicle = (DOVehicle)this.ProcessVehicle(null, innerVehicleNode.SelectSingleNode(SCHEMA_XPATH_DATAOBJECT));
                            if (vehicle != null)
                            {
                                vehicles.Add(vehicle);
                            }
                        }

                        // The search stops at the first vehicle that already has an incoming sale
                        // vehicle; one such vehicle is enough to allow the override.
                        bool sourceStockAlreadyRead = false;
                        foreach (var vehicleLoop in vehicles)
                        {
                            DOSaleVehicle saleVehicle = this.CurrentBRTrade.SelectSaleVehicle(vehicleLoop, SaleVehicleType.Incoming);
                            if (saleVehicle != null)
                            {
                                sourceStockAlreadyRead = true;
                                break;
                            }
                        }

                        // The override applies only when an incoming sale vehicle was found. With
                        // type ReadyForLocalBnS and a specified "SaleOrder", one vehicle with an
                        // incoming sale vehicle makes the sale a SaleOrder; with none it stays
                        // ReadyForLocalBnS.
                        if (sourceStockAlreadyRead)
                        {
                            string systemEventMessage = recordType.ToString() + " was attempted to change to " + specifiedRecordType + "... " + Environment.NewLine;
                            // The change is logged as a system event with the node's inner XML.
                            // This write happens during parsing, before ProcessFinalize begins its
                            // transaction.
                            this.CurrentBREnvironment.SaveSystemEvent(SystemEventType.ExceptionIgnored, SystemEventCategory.System, string.Empty, "ProcessSale", systemEventMessage + dataObjectNode.InnerXml);
                            recordType = tempRecordType;
                        }
                    }
                }
            }

            DOSale sale = this.CurrentBRTrade.CreateSale(recordType);
            
            sale.Comment = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_COMMENT);
           
            // Only a positive deposit is recorded; zero, a negative number or unparseable text
            // leaves the sale without a payment record.
            decimal depositAmount = ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_DEPOSIT_AMOUNT);
            if (depositAmount > decimal.Zero)
            { 
                // The deposit is held twice: as the sale's first payment amount and as a separate
                // payment record carrying date and reference.
                sale.Payment1Amount = depositAmount;

                DOSalePayment paymentRecord = this.CurrentBRTrade.CreateSalePayment(sale);
                // A missing or unparseable deposit date falls back to
                // GeneralConstants.MinimumDate.
                paymentRecord.PaymentDate = this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_SALE_DEPOSIT_DATE);
                paymentRecord.PaymentAmount = depositAmount;
                paymentRecord.Reference = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_DEPOSIT_REFERENCE);
                sale.SalePayments.Add(paymentRecord);
            }

            // Every payload sale starts at Orderpad status, whatever its record type.
            sale.SaleStatusEnum = SaleStatus.Orderpad;

            // Each child of the customers container is dispatched through ProcessItem with the
            // sale as parent; the resulting sale customers are attached to the sale.
            DOBaseCollection customerCollection = this.ProcessCollection(sale, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_SALE_CUSTOMERS));
            sale.SaleCustomers.Add(customerCollection);
            
            // Vehicles follow customers, so by the time routing runs below both
            // PrimarySaleCustomer and PrimarySaleVehicle can be read.
            DOBaseCollection vehicleCollection = this.ProcessCollection(sale, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_SALE_VEHICLES));
            sale.SaleVehicles.Add(vehicleCollection);

            // The returned collection is not kept; the finance builder writes straight into
            // sale.SaleFinance instead.
            this.ProcessCollection(sale, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_SALE_FINANCE_CONTAINER));
            
            // Applicant contacts are linked only when the sale has a finance record.
            if (sale.SaleFinance != null)
            {
                // The first two sale customers, in payload order, become applicant 1 and applicant
                // 2. A customer that is a DOContactBase but not a DOContact is skipped, leaving
                // that applicant Id unchanged.
                if (customerCollection.Count > 0)
                {
                    DOContact app1 = ((DOSaleCustomer)customerCollection[0]).Customer as DOContact;
                    if (app1 != null)
                    {
                        sale.SaleFinance.App1ContactId = app1.Id;
                    }
                }
                if (customerCollection.Count > 1)
                {
                    DOContact app2 = ((DOSaleCustomer)customerCollection[1]).Customer as DOContact;
                    if (app2 != null)
                    {
                        sale.SaleFinance.App2ContactId = app2.Id;
                    }
                }
            }

            // Routing runs only for exchange and sale orders, and here it replaces the salesperson
            // that ProcessSaleVehicle set from the web default.
            if (sale.RecordType == SaleRecordType.ExchangeOrder|| sale.RecordType == SaleRecordType.SaleOrder)
            {
                Guid salesPersonId = Guid.Empty;
                Guid dealershipId = Guid.Empty;
                this.SetRoutingDetails(sale.PrimarySaleCustomer.CustomerId, sale.PrimarySaleVehicle, this.ParseString(dataObjectNode, WEBSITE_CLIENTCODE), out salesPersonId, out dealershipId);
                sale.SalesPersonId = salesPersonId;
                sale.CompanyId = dealershipId;
            }

            // Unlike opportunity activities, the referral source is not appended here; the method
            // text alone is looked up.
            string referralMethod = this.ParseString(dataObjectNode, SCHEMA_XPATH_OPPOR_ORIGIN_REFERRAL_METHOD);
            if (referralMethod.Length > 0)
            {
                sale.ReferralMethod = this.CurrentBREnvironment.SelectLookupExternal(VehicleClass.New, LookupExternalCollection.OpportunityReferralMethod, referralMethod, true, true);
                sale.ReferralMethodId = sale.ReferralMethod.Id;
            }

            // An exact match of the raw referral text against the marketplace constant marks the
            // sale as a trade sale.
            if (referralMethod == WEBSITE_SALE_MARKETPLACE)
            {
                sale.SaleTypeEnum = SaleType.Trade;
            }

                       
            return sale;
        }

        /// <summary></summary>
        protected DOBase ProcessSaleCustomer(DOBase parent, XmlNode dataObjectNode)
        {
            // The parent must be the sale being built; any other parent makes this cast throw, and
            // ProcessItem wraps it.
            DOSale sale = (DOSale)parent;
            
            DOContactBase customer = null;
            // Only the first contact under the container is used; if none resolves, a sale
            // customer is still created with a null customer.
            DOBaseCollection collection = this.ProcessCollection(parent, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_CONTACT_CONTAINER));
            if (collection.Count > 0)
            {
                customer = (DOContactBase)collection[0];
            }

            return this.CurrentBRTrade.CreateSaleCustomer(sale, customer);
        }

        /// <summary></summary>
        protected DOBase ProcessSaleVehicle(DOBase parent, XmlNode dataObjectNode)
        {
            DOSale sale = (DOSale)parent;
            // The configuration container supplies both the default web salesperson and the base
            // tax rate used below.
            DOConfigContainer configContainer = this.CurrentBREnvironment.SelectConfigContainer(false);
            
            // Runs once per vehicle node, always writing the same default; for exchange and sale
            // orders ProcessSale later replaces it through routing.
            sale.SalesPersonId = configContainer.OpportWebDefaultSalespersonId;
                       
            DOVehicle vehicle = null;
            DOSaleVehicle saleVehicle = null;

            // Only the first vehicle under the container is used; when no vehicle matches, null is
            // returned and ProcessCollection drops the node.
            DOBaseCollection collection = this.ProcessCollection(parent, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_VEHICLE_CONTAINER));
            
            if (collection.Count > 0)
            {
                vehicle = (DOVehicle)collection[0];
                SaleVehicleType saleVehicleType = (SaleVehicleType)this.ParseEnum(typeof(SaleVehicleType), dataObjectNode, SCHEMA_XPATH_VEHICLE_TYPE);
                saleVehicle = this.CurrentBRTrade.CreateSaleVehicle(sale, vehicle,saleVehicleType);

                // The sale price is overridden only when it differs from the vehicle's price and
                // the vehicle's price is positive, which can come from the payload amount set in
                // ProcessVehicle.
                if (saleVehicle.SalePriceAmount != vehicle.SalePriceAmount)
                {
                    if (vehicle.SalePriceAmount > decimal.Zero)
                    {
                        // Tax status comes from the vehicle's retail price, the rate from the base
                        // configuration, and the tax amount is then recalculated from the new
                        // price, status and rate.
                        saleVehicle.SalePriceTaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
                        saleVehicle.SalePriceTaxRate = configContainer.ConfigGeneral.BaseTaxRate;
                        saleVehicle.SalePriceAmount = vehicle.SalePriceAmount;
                        saleVehicle.SalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);
                    }
                }
            }
            return saleVehicle;
        }

        /// <summary></summary>
        protected DOBase ProcessContact(DOBase parent, XmlNode dataObjectNode)
        {
            // An undefined or missing contact type falls back to the enum's first value.
            ContactType contactType = (ContactType)this.ParseEnum(typeof(ContactType), dataObjectNode, SCHEMA_XPATH_CONTACT_TYPE);

            // A fresh contact is created first and replaced below if an existing one is found, so
            // the method always returns a contact.
            DOContactBase customer = this.CurrentBRCompany.CreateContact(contactType);
            
            // Check if just to use an existing Customer
            Guid existingId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_CONTACT_EXISTING_ID);
            string email = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_EMAILADDRESS);
            string firstName = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_FIRST_NAME);
            string lastName = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_LAST_NAME);
            // Apostrophes are stripped from phone numbers before they are used for matching.
            string phone = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_PHONE).Replace("'", string.Empty);
            string mobile = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_MOBILE).Replace("'", string.Empty);
            bool useParsedContactDetails = true;

            // Only one identifier is tried, in this order: existing Id, email, mobile, phone. When
            // an email is present but matches nothing, mobile and phone are not tried and a new
            // contact results.
            if (existingId != Guid.Empty)
            {
                // The supplied Id is set on the new contact before the lookup, so if no contact
                // exists with that Id the new contact still carries it.
                customer.Id = existingId;
                DOContactBase customerTemp = this.CurrentBRCompany.SelectContactBase(existingId, false);
                if (customerTemp != null)
                {
                    customer = customerTemp;
                }
            }
            else if (!String.IsNullOrWhiteSpace(email))
            {
                // Only person and company contacts with this email are considered.
                IEnumerable<DOContactBase> contacts = this.CurrentBRCompany.SelectContacts(email).Cast<DOContactBase>().Where(e => e.ContactType == ContactType.Person || e.ContactType == ContactType.Company);
                if (contacts.Count() > 0)
                {
                    // A match on first and last name, ignoring case, wins and lets the payload
                    // details overwrite the stored ones.
                    IEnumerable<DOContactBase> contractsFullName = contacts.Where(e => e.FirstName.Equals(firstName, StringComparison.InvariantCultureIgnoreCase) && e.Name.Equals(lastName, StringComparison.InvariantCultureIgnoreCase));
                    if (contractsFullName.Count() > 0)
                    {
                        customer = (DOContact)contractsFullName.FirstOrDefault();
                    }
                    else
                    {
                        // With no name match, the first email match is reused but its stored
                        // details are protected; only the three fields after the block below are
                        // written.
                        customer = (DOContact)contacts.FirstOrDefault();
                        useParsedContactDetails = false;
                    }
                }
            }
            else if (!String.IsNullOrWhiteSpace(mobile))
            {
                // Mobile matching does not require a name: with no name match it still reuses the
                // first contact with that number, without overwriting details.
                var contactsByMobile = this.SelectContactsByPhone(firstName, lastName, mobile, false);

                if (contactsByMobile.foundContact != null)
                {
                    customer = contactsByMobile.foundContact;
                    useParsedContactDetails = contactsByMobile.useParsedContactDetails;
                }
            }
            else if (!String.IsNullOrWhiteSpace(phone))
            {
                // Landline matching requires a name match; a number shared by contacts whose names
                // differ yields no match and a new contact.
                var contactsByPhone = this.SelectContactsByPhone(firstName, lastName, phone, true);
                if (contactsByPhone.foundContact != null)
                { 
                    customer = contactsByPhone.foundContact;
                    useParsedContactDetails = contactsByPhone.useParsedContactDetails;
                }
            }

            // Most fields pass false for updateWhenEmpty, so a missing or blank node keeps the
            // existing value instead of clearing it.
            if (useParsedContactDetails)
            {
                customer.FirstName = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_FIRST_NAME, customer.FirstName, false);
                customer.MiddleName = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_MIDDLE_NAME, customer.MiddleName, false);
                customer.Name = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_LAST_NAME, customer.Name, false);
                customer.PreferredName = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_FULL_NAME, customer.PreferredName, false);
                customer.LicenseNo = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_LICENSE_NO, customer.LicenseNo, false);
                customer.LicenseVer = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_LICENSE_VER, customer.LicenseVer, false);
                // BirthDate is filled from SCHEMA_XPATH_CONTACT_LICENSE_DATE and is replaced only
                // when the node has text; a date not later than GeneralConstants.MinimumDate
                // leaves a later stored date in place.
                customer.BirthDate = ParseDateTime(dataObjectNode, SCHEMA_XPATH_CONTACT_LICENSE_DATE, GeneralConstants.MinimumDate, customer.BirthDate, false);
                // These three enums go through ParseEnum, which has no keep-existing mode, so a
                // missing node resets them to each enum's first value.
                customer.Gender = (Gender)this.ParseEnum(typeof(Gender), dataObjectNode, SCHEMA_XPATH_CONTACT_GENDER);
                customer.Salutation = (Salutation)this.ParseEnum(typeof(Salutation), dataObjectNode, SCHEMA_XPATH_CONTACT_SALUTATION);
                customer.MaritalStatus = (MaritalStatus)this.ParseEnum(typeof(MaritalStatus), dataObjectNode, SCHEMA_XPATH_CONTACT_MARITAL_STATUS);
                customer.JobTitle = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_OCCUPATION, customer.JobTitle, false);
                customer.Phone = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_PHONE, customer.Phone, false).Replace("'", string.Empty);
                customer.DirectDial = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_DIRECT_DIAL, customer.DirectDial, false);
                customer.Mobile = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_MOBILE, customer.Mobile, false).Replace("'", string.Empty);
                customer.Fax = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_FAX, customer.Fax, false);
                customer.PrimaryEmail = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_EMAILADDRESS, customer.PrimaryEmail, false);
                customer.SecondaryEmail = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_EMAILADDRESS2, customer.SecondaryEmail, false);
                customer.Website = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_WEBSITE, customer.Website, false);
                
                // Load the other postal and physical address fields into the Customer
                customer.PostalAddress1 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS1, customer.PostalAddress1, false);
                customer.PostalAddress2 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS2, customer.PostalAddress2, false);
                customer.PostalAddress3 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS3, customer.PostalAddress3, false);
                customer.PostalSuburb = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_SUBURB, customer.PostalSuburb, false);
                // City and country are resolved by name against lookup lists; an unknown name
                // keeps the existing Id because updateWhenEmpty is false.
                customer.PostalCityId = this.ParseCityId(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS4, customer.PostalCityId, false);
                customer.PostalPostCode = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS5, customer.PostalPostCode, false);
                customer.PostalCountryId = this.ParseCountryId(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS6, customer.PostalCountryId, false);
                customer.PhysicalAddress1 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS1, customer.PhysicalAddress1, false);
                customer.PhysicalAddress2 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS2, customer.PhysicalAddress2, false);
                customer.PhysicalAddress3 = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS3, customer.PhysicalAddress3, false);
                customer.PhysicalSuburb = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_SUBURB, customer.PhysicalSuburb, false);
                customer.PhysicalCityId = this.ParseCityId(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS4, customer.PhysicalCityId, false);
                customer.PhysicalPostCode = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS5, customer.PhysicalPostCode, false);
                customer.PhysicalCountryId = this.ParseCountryId(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS6, customer.PhysicalCountryId, false);
                customer.IsSameAddress = this.ParseBoolean(dataObjectNode, SCHEMA_XPATH_CONTACT_POSTAL_IS_SAME, customer.IsSameAddress, false);
            }

            // These three fields are written even when the reused contact's other details are
            // protected, and blank nodes keep the stored values.
            customer.LTSANumber = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_ALSOKNOWNAS, customer.LTSANumber, false);
            customer.TaxNumber = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_TAXNO, customer.TaxNumber, false);
            customer.NZBN = ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_NZBN, customer.NZBN, false);

            return customer;
        }

        /// <summary>
        /// Looks up person and company contacts by a normalised phone number and reports whether
        /// the payload details may overwrite the one found.
        /// </summary>
        private (DOContact foundContact, bool useParsedContactDetails) SelectContactsByPhone(string firstName, string lastName, string phone, bool matchName)
        {
            // Apostrophes, hyphens and spaces are removed, then every leading zero: "021-555 1234"
            // becomes "215551234", and "00 64 21" becomes "6421".
            string patchphone = this.RemoveCharAtStartOfString(phone.Replace("'", string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty), '0');

            IEnumerable<DOContactBase> contacts = this.CurrentBRCompany.SelectContactsByPhoneOrMobile(patchphone).Cast<DOContactBase>().Where(e => e.ContactType == ContactType.Person || e.ContactType == ContactType.Company);
            DOContact contactFound = null;
            bool useParsedContactDetails = false;

            // Three outcomes: a name match returns that contact with overwrite allowed; no name
            // match with matchName false returns the first contact with overwrite refused;
            // otherwise no contact and false.
            if (contacts.Count() > 0)
            {
                IEnumerable<DOContactBase> contractsFullName = contacts.Where(e => e.FirstName.Equals(firstName, StringComparison.InvariantCultureIgnoreCase) && e.Name.Equals(lastName, StringComparison.InvariantCultureIgnoreCase));
                if (contractsFullName.Count() > 0)
                {
                    contactFound = (DOContact)contractsFullName.FirstOrDefault();
                    useParsedContactDetails = true;
                }
                else if (!matchName)
                {
                    contactFound = (DOContact)contacts.FirstOrDefault();
                }
            }

            return (contactFound, useParsedContactDetails);
        }

        /// <summary>
        /// Strips every leading occurrence of the character, not just one: "00123" with '0' gives
        /// "123". A string without the leading character, including an empty one, is returned
        /// unchanged.
        /// </summary>
        private string RemoveCharAtStartOfString(string inString, char toRemove)
        {
            string results = inString;
            if (results.StartsWith(toRemove.ToString()))
            {
                results = results.TrimStart(toRemove);
            }

            return results;
        }

        /// <summary></summary>
        protected DOBase ProcessVehicle(DOBase parent, XmlNode dataObjectNode)
        {
            // Tries four lookups in turn and never creates a vehicle; the first one that finds a
            // vehicle wins.
            DOVehicle vehicle = null;

            int vehicleNoInt = this.ParseInt(dataObjectNode, SCHEMA_XPATH_VEHICLE_NO);
            // A positive stock number is tried as a vehicle number first; "A123" parses to 0, so
            // it goes on to the alternate stock number lookup below.
            if (vehicleNoInt > 0)
            {
                vehicle = this.CurrentBRVehicle.SelectVehicle(vehicleNoInt, false);
            }

            if (vehicle == null)
            {
                // The same text is retried as an alternate stock number only when the numeric
                // lookup found nothing.
                string vehicleNo = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_NO);
                if (!String.IsNullOrWhiteSpace(vehicleNo))
                { 
                    vehicle = this.CurrentBRVehicle.SelectVehicleAlternateStockNo(vehicleNo, false);
                }
            }

            if (vehicle == null)
            {
                Guid existingId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXISTING_ID);
                if (existingId != Guid.Empty)
                {
                    vehicle = this.CurrentBRVehicle.SelectVehicle(existingId, false);
                }
            }

            if (vehicle == null)
            {
                string make = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_MAKE);
                string model = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_MODEL);
                string regNo = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_REG_NO);
                
                // The make, model and registration lookup is attempted when any one of the three
                // is non-empty.
                if (make.Length > 0 || model.Length > 0 || regNo.Length > 0)
                {
                    vehicle = this.CurrentBRVehicle.SelectVehicle(make, model, regNo, false);
                }
            }

            if (vehicle != null)
            {
                int odometer = this.ParseInt(dataObjectNode, SCHEMA_XPATH_VEHICLE_ODOMETER);
                // Only a positive odometer reading changes the loaded vehicle, and its reading
                // date is stamped with the current time.
                if (odometer > 0)
                {
                    vehicle.OdoReading = this.ParseInt(dataObjectNode, SCHEMA_XPATH_VEHICLE_ODOMETER);
                    vehicle.OdoDate =  this.CurrentBREnvironment.GetCurrentDateTime();
                }
                decimal priceAmaount = ParseDecimal(dataObjectNode, VEHICLE_AMOUNT);
                // A positive payload amount replaces the vehicle's sale price on the loaded
                // object; ProcessSaleVehicle compares against this value.
                if(priceAmaount > decimal.Zero)
                {
                    vehicle.SalePriceAmount = priceAmaount;
                }
            }

            return vehicle;
        }

        /// <summary></summary>
        protected DOBase ProcessSaleFinance(DOBase parent, XmlNode dataObjectNode)
        {
            // The parent must be a sale that already has a SaleFinance record; every field below
            // is written unconditionally.
            DOSale sale = (DOSale)parent;
            
            // Plain parses have no keep-existing mode: a missing text field becomes empty, a
            // number zero, and a date GeneralConstants.MinimumDate.
            sale.SaleFinance.FinAmount = this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_AMOUNT);
            sale.SaleFinance.FinTermCount =  this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_TERM_COUNT);
            TimePeriod termPeriod = (TimePeriod)this.ParseEnum(typeof(TimePeriod), dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_TERM_PERIOD);
            // The term period enum is translated into the Id of the matching internal lookup in
            // the finance term period collection.
            sale.SaleFinance.FinTermPeriodId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.SaleFinTermPeriod, (int)termPeriod).Id; ;
            sale.SaleFinance.FinTermRate =  this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_INTEREST_RATE);
            
            // App1
            sale.SaleFinance.App1FirstName =  this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_FIRSTNAME);
            sale.SaleFinance.App1LastName =  this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_LASTNAME);
            sale.SaleFinance.App1BirthDate =  this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_DOB);
            MaritalStatus app1MaritalStaus = (MaritalStatus)this.ParseEnum(typeof(MaritalStatus), dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_MARITALSTATUS);
            // Marital status is mapped to an internal lookup; when no lookup is found the existing
            // Id is left unchanged.
            DOLookupInternal maritalStatus = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.MaritalStatus, (int)app1MaritalStaus);
            if (maritalStatus != null)
            {
                sale.SaleFinance.App1MaritalStatusId = maritalStatus.Id;
            }
            sale.SaleFinance.App1DependentNo = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_DEPENDANTS);
            sale.SaleFinance.App1LicenseNo = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_LICENSENO);
            sale.SaleFinance.App1LicenseVer = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_LICENSEVER);
            sale.SaleFinance.App1Phone = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHONE);
            sale.SaleFinance.App1Mobile = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_MOBILE);
            sale.SaleFinance.App1DirectDial = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_DIRECTDIAL);
            sale.SaleFinance.App1PrimaryEmail = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMAIL);
            sale.SaleFinance.App1Emp1Name = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_NAME);
            sale.SaleFinance.App1Emp1Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_ADDRESS);
            sale.SaleFinance.App1Emp1Occupation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_OCCUPATION);
            sale.SaleFinance.App1Emp1Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_YEARS);
            sale.SaleFinance.App1Emp2Name = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_NAME);
            sale.SaleFinance.App1Emp2Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_ADDRESS);
            sale.SaleFinance.App1Emp2Occupation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_OCCUPATION);
            sale.SaleFinance.App1Emp2Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_YEARS);
            sale.SaleFinance.App1Phys1Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_ADDRESS);
            TenancyType app1TenancyType = (TenancyType)this.ParseEnum(typeof(TenancyType), dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_TENANCYTYPE);
            // Tenancy type is mapped the same way, reading the lookup's Id directly.
            sale.SaleFinance.App1Phys1TenancyId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.Tenancy, (int)app1TenancyType).Id;
            sale.SaleFinance.App1Phys1TenancyOther = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_TENANCYOTHER);
            sale.SaleFinance.App1Phys1Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_YEARS);
            sale.SaleFinance.App1Phys2Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS2_ADDRESS);
            sale.SaleFinance.App1Phys2Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS2_YEARS);
            
            // App2
            sale.SaleFinance.App2FirstName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_FIRSTNAME);
            sale.SaleFinance.App2LastName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_LASTNAME);
            sale.SaleFinance.App2BirthDate = this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_DOB);
            MaritalStatus app2MaritalStaus = (MaritalStatus)this.ParseEnum(typeof(MaritalStatus), dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_MARITALSTATUS);
            DOLookupInternal app2maritalStatus = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.MaritalStatus, (int)app2MaritalStaus);
            if (app2maritalStatus != null)
            {
                sale.SaleFinance.App2MaritalStatusId = app2maritalStatus.Id;
            }
            sale.SaleFinance.App2DependentNo = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_DEPENDANTS);
            sale.SaleFinance.App2LicenseNo = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_LICENSENO);
            sale.SaleFinance.App2LicenseVer = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_LICENSEVER);
            sale.SaleFinance.App2Phone = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHONE);
            sale.SaleFinance.App2Mobile = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_MOBILE);
            sale.SaleFinance.App2DirectDial = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_DIRECTDIAL);
            sale.SaleFinance.App2PrimaryEmail = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMAIL);
            sale.SaleFinance.App2Emp1Name = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_NAME);
            sale.SaleFinance.App2Emp1Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_ADDRESS);
            sale.SaleFinance.App2Emp1Occupation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_OCCUPATION);
            sale.SaleFinance.App2Emp1Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_YEARS);
            sale.SaleFinance.App2Emp2Name = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_NAME);
            sale.SaleFinance.App2Emp2Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_ADDRESS);
            sale.SaleFinance.App2Emp2Occupation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_OCCUPATION);
            sale.SaleFinance.App2Emp2Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_YEARS);
            sale.SaleFinance.App2Phys1Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_ADDRESS);
            TenancyType app2TenancyType = (TenancyType)this.ParseEnum(typeof(TenancyType), dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_TENANCYTYPE);
            sale.SaleFinance.App2Phys1TenancyId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.Tenancy, (int)app2TenancyType).Id;
            sale.SaleFinance.App2Phys1TenancyOther = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_TENANCYOTHER);
            sale.SaleFinance.App2Phys1Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_YEARS);
            sale.SaleFinance.App2Phys2Address = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS2_ADDRESS);
            sale.SaleFinance.App2Phys2Duration = this.ParseInt(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS2_YEARS);

            // Kin1
            sale.SaleFinance.Kin1FirstName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_FIRSTNAME);
            sale.SaleFinance.Kin1LastName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_LASTNAME);
            sale.SaleFinance.Kin1Relation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_RELATION);
            sale.SaleFinance.Kin1Phone = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_PHONE);
            sale.SaleFinance.Kin1Mobile = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_MOBILE);
            sale.SaleFinance.Kin1DirectDial = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_DIRECTDIAL);
            sale.SaleFinance.Kin1PrimaryEmail = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_EMAIL);
            sale.SaleFinance.Kin1Phys1Address= this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_KIN1_ADDRESS);
            
            // Con1
            sale.SaleFinance.Con1FirstName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_FIRSTNAME);
            sale.SaleFinance.Con1LastName = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_LASTNAME);
            sale.SaleFinance.Con1Relation = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_RELATION);
            sale.SaleFinance.Con1Phone = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_PHONE);
            sale.SaleFinance.Con1Mobile = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_MOBILE);
            sale.SaleFinance.Con1DirectDial = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_DIRECTDIAL);
            sale.SaleFinance.Con1PrimaryEmail = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_EMAIL);
            sale.SaleFinance.Con1Phys1Address= this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_CON1_ADDRESS);

            // Acc
            sale.SaleFinance.AccReference1 = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ACC_REF1, 128);
            sale.SaleFinance.AccReference2 = this.ParseString(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ACC_REF2, 128);

            // Asset
            sale.SaleFinance.AssetHome= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_HOME);
            sale.SaleFinance.AssetFurnish = this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_FURNISH);
            sale.SaleFinance.AssetBank= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_BANK);
            sale.SaleFinance.AssetCar= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_CAR);
            sale.SaleFinance.AssetInvest= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_INVEST);
            sale.SaleFinance.AssetOther1= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_ASSET_OTHER);

            // Liability
            sale.SaleFinance.LiabilityMortgage= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_LIAB_MORTGAGE);
            sale.SaleFinance.LiabilityHire= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_LIAB_HIRE);
            sale.SaleFinance.LiabilityBank= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_LIAB_BANK);
            sale.SaleFinance.LiabilityOther1= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_LIAB_OTHER);

            // Income
            sale.SaleFinance.IncomeAppPay= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_INCOME_APP);
            sale.SaleFinance.IncomeSpousePay= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_INCOME_SPOUSE);
            sale.SaleFinance.IncomeOther1= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_INCOME_OTHER1);
            sale.SaleFinance.IncomeOther2= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_INCOME_OTHER2);

            // Expense
            sale.SaleFinance.ExpenseMortgage= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_EXPENSE_MORTGAGE);
            sale.SaleFinance.ExpenseHire= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_EXPENSE_HIRE);
            sale.SaleFinance.ExpenseUtility= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_EXPENSE_UTILITY);
            sale.SaleFinance.ExpenseOther1= this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_SALE_FINANCE_EXPENSE_OTHER);

            // The finance record is returned, but ProcessSale does not keep the collection it ends
            // up in.
            return sale.SaleFinance;
        }

        /// <summary></summary>
        protected DOBase ProcessVehicleExp(DOBase parent, XmlNode dataObjectNode)
        {
            // The first configuration extension spec, if any, supplies the default supplier, the
            // workshop tax status and the lockdown rule used below.
            DOBaseCollection extenSpecs = this.CurrentBRInterface.SelectExtensionSpecs(ExtenSpecType.Configuration, false);
            DOExtenSpec extenSpec = (DOExtenSpec)extenSpecs.FirstOrDefault();

            // The vehicle is required: a missing or unmatched vehicle ends processing with a
            // payload exception.
            DOVehicle vehicleBase = (DOVehicle)this.ProcessItem(parent, dataObjectNode.SelectSingleNode(SCHEMA_XPATH_VEHICLE));
            if (vehicleBase == null)
            {
                throw new DataPayloadException(DataPayloadSchema.SCHEMA_ERROR_VEHICLE_EXP_NO_VEHICLE);
            }
            // The matched vehicle is read again by its Id, and that second instance is the one
            // whose expenses, status and sale are used below.
            vehicleBase = this.CurrentBRVehicle.SelectVehicle(vehicleBase.Id, true);

            Guid supplierId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_SUPPLIER);
            // The payload supplier wins; the extension spec's supplier is used only when the
            // payload gives none.
            if (supplierId == Guid.Empty && extenSpec != null) 
            {
                supplierId = extenSpec.SupplierId;
            }

            // The supplier must resolve to a contact, otherwise the expense is rejected.
            DOContactBase supplierContact = this.CurrentBRCompany.SelectContactBase(supplierId, false);
            if (supplierContact == null)
            {
                throw new DataPayloadException(DataPayloadSchema.SCHEMA_ERROR_VEHICLE_EXP_NO_CONTACT);
            }  
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
            TaxStatusEnum taxStatus =  configGeneral.BaseTaxStatus.TaxStatusEnum;

            // The workshop tax status from the extension spec overrides the base tax status,
            // provided it is set and resolves.
            if (extenSpec != null && extenSpec.VehWorkshipTaxStatus != Guid.Empty)
            {
                DOTaxStatus taxStatusTemp = this.CurrentBREnvironment.SelectTaxStatus(extenSpec.VehWorkshipTaxStatus);
                if (taxStatusTemp != null)
                {
                    taxStatus = taxStatusTemp.TaxStatusEnum;
                }
            }

            DOVehicleExp vehicleExp = null;
            string reference = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_REFERENCE);
            VehicleExpenseType expenseType = (VehicleExpenseType)this.ParseEnum(typeof(VehicleExpenseType), dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_TYPE);
            // Invoices and workshop estimates are matched to an existing expense by type and
            // reference; a blank reference or no match creates a new expense. A second invoice
            // with reference "R1" therefore updates the first once it is stored.
            if (expenseType == VehicleExpenseType.Invoice || expenseType == VehicleExpenseType.WorkshopEstimate)
            {
                if (reference.Length > 0)
                {
                    vehicleExp = vehicleBase.VehicleExpenses.GetFirstItem<DOVehicleExp>(e => (e.ExpenseType == expenseType)&&(e.Reference == reference));
                }

                if (vehicleExp == null)
                {
                    vehicleExp = this.CurrentBRVehicle.CreateVehicleExpense(vehicleBase, expenseType);
                }
            }
            else
            {
                // Other expense types only update the vehicle's first expense of that type; with
                // none, null is returned and the node is dropped.
                vehicleExp = vehicleBase.VehicleExpenses.GetFirstItem<DOVehicleExp>(e => e.ExpenseType == expenseType);
                if (vehicleExp == null)
                {
                    return null;
                }
            }

            // The expense date changes only when the node has text, and a date not later than
            // GeneralConstants.MinimumDate keeps a later stored date.
            vehicleExp.ExpenseDate = this.ParseDateTime(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_DATE, GeneralConstants.MinimumDate, vehicleExp.ExpenseDate, false);

            if (vehicleBase.VehicleStatus != null && vehicleBase.VehicleStatus.Member == (int)VehicleStatus.Sold)
            {
                // This is a sold vehicle - we need to be more careful about processing this
                if (vehicleBase.SaleVehicleSale == null || vehicleBase.SaleVehicleSale.Sale == null)
                {
                    // The incoming sale vehicle and its sale are loaded only when they are not
                    // already attached to the vehicle.
                    vehicleBase.SaleVehicleSale = this.CurrentBRTrade.SelectSaleVehicle(vehicleBase, SaleVehicleType.Incoming);
                    if (vehicleBase.SaleVehicleSale != null)
                    {
                        vehicleBase.SaleVehicleSale.Sale = this.CurrentBRTrade.SelectSale(vehicleBase.SaleVehicleSale.SaleId, true);
                    }
                }

                // Only allow expenses to be modified if lockdown criteria is met.
                if (extenSpec != null && vehicleBase.SaleVehicleSale != null && vehicleBase.SaleVehicleSale.Sale != null)
                {
                    // PAYOUTAPPROVED blocks every change to expenses of a sold vehicle, whatever
                    // the sale's status.
                    if (extenSpec.VehWorkshipSaleStatusIncomingLockdown == SaleLockdownCondition.PAYOUTAPPROVED)
                    {
                        return null;
                    }
                    else if (extenSpec.VehWorkshipSaleStatusIncomingLockdown == SaleLockdownCondition.COMPLETED && vehicleBase.SaleVehicleSale.Sale.SaleStatusEnum == SaleStatus.Completed)
                    {
                        return null;
                    }
                    else if (extenSpec.VehWorkshipSaleStatusIncomingLockdown == SaleLockdownCondition._30DAYS)
                    {
                        // With sale date D, an expense dated D plus 31 days is blocked, while one
                        // dated exactly D plus 30 days is not, since the comparison is strictly
                        // less than.
                        if (vehicleBase.SaleVehicleSale.Sale.SaleDate.AddDays(30) < vehicleExp.ExpenseDate)
                        {
                            return null;
                        }
                    }
                    else if (extenSpec.VehWorkshipSaleStatusIncomingLockdown == SaleLockdownCondition._90DAYS)
                    {
                        if (vehicleBase.SaleVehicleSale.Sale.SaleDate.AddDays(90) < vehicleExp.ExpenseDate)
                        {
                            return null;
                        }
                    }
                }
            }

            // For matched non-invoice expenses the reference is also replaced with the payload
            // value, which may be empty.
            vehicleExp.Supplier = supplierContact;
            vehicleExp.SupplierId = vehicleExp.Supplier.Id;
            vehicleExp.Reference = reference;
            vehicleExp.Description = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_DESCRIPTION);
            // The expense is assigned to the vehicle's company.
            vehicleExp.DealershipId = vehicleBase.CompanyId;

            string categoryType = this.ParseString(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_CATEGORY);
            if (categoryType.Length > 0)
            {
                // The category is matched by exact, case-sensitive name within the vehicle's
                // class; an unknown name leaves the category unchanged.
                DOLookupExternal category = this.CurrentBREnvironment.SelectLookupExternalCollection(vehicleBase.VehicleClass, LookupExternalCollection.VehicleExpenseCategory, Guid.Empty, false).GetFirstItem<DOLookupExternal>(e => e.Name == categoryType);
                if (category != null)
                {
                    vehicleExp.Category = category;
                    vehicleExp.CategoryId = vehicleExp.Category.Id;
                }
            }
            
            vehicleExp.ExpenseAmount = this.ParseDecimal(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_AMOUNT);
            vehicleExp.ExpenseTaxStatusEnum = taxStatus;
            // Tax is calculated with whatever ExpenseTaxRate the expense already holds, since the
            // rate is not set here, and the base amounts copy the results.
            vehicleExp.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleExp.ExpenseTaxStatusEnum, vehicleExp.ExpenseAmount, vehicleExp.ExpenseTaxRate, vehicleExp.ExpenseTaxAmount);
            vehicleExp.BaseAmount = vehicleExp.ExpenseAmount;
            vehicleExp.BaseTaxAmount = vehicleExp.ExpenseTaxAmount;

            // A missing node gives false; bool.TryParse accepts only "true" or "false" in any
            // case, so "1" or "yes" also gives false.
            vehicleExp.IsEstimate = this.ParseBoolean(dataObjectNode, SCHEMA_XPATH_VEHICLE_EXP_ISESTIMATE);

            // For workshop estimates the amount, tax status and tax are mirrored onto the
            // sale-order fields, with the supplier as the sale-order party.
            if (expenseType == VehicleExpenseType.WorkshopEstimate)
            {
                // Map the estimate over the the sales order
                vehicleExp.SaleOrderMode = VehicleExpenseSaleOrderMode.Amount;

                vehicleExp.SaleOrderPartyId = vehicleExp.Supplier.Id;
                vehicleExp.SaleOrderAmount = vehicleExp.ExpenseAmount;
                vehicleExp.SaleOrderTaxStatusEnum = vehicleExp.ExpenseTaxStatusEnum;
                vehicleExp.SaleOrderTaxAmount = vehicleExp.ExpenseTaxAmount;
            }
           
            return vehicleExp;
        }

        /// <summary></summary>
        protected DOBase ProcessPriceMyTrade(DOBase parent, XmlNode dataObjectNode)
        {
            // The parent is expected to be an opportunity activity; any other parent leaves
            // activity null and the first assignment fails, which ProcessItem wraps.
            DOOpportunityActivity activity = parent as DOOpportunityActivity;
            activity.PriceMyTradeEngineSize = this.ParseInt(dataObjectNode, PRICEMYTRADE_ENGINESIZE);
            activity.PriceMyTradeExtColor = this.ParseString(dataObjectNode, PRICEMYTRADE_EXTCOLOR);
            activity.PriceMyTradeMake = this.ParseString(dataObjectNode, PRICEMYTRADE_MAKE);
            activity.PriceMyTradeModel = this.ParseString(dataObjectNode, PRICEMYTRADE_MODEL);
            activity.PriceMyTradeOdometer = this.ParseInt(dataObjectNode, PRICEMYTRADE_ODOMETER);
            activity.PriceMyTradeRegNo = this.ParseString(dataObjectNode, PRICEMYTRADE_REGNO);
            activity.PriceMyTradeTransmission = this.ParseString(dataObjectNode, PRICEMYTRADE_TRANSMISSION);
            activity.PriceMyTradeVariant = this.ParseString(dataObjectNode, PRICEMYTRADE_VARIANT);
            activity.PriceMyTradeYear = this.ParseInt(dataObjectNode, PRICEMYTRADE_YEAR);

            XmlNode imagesNode = dataObjectNode.SelectSingleNode(PRICEMYTRADE_IMAGES);
            if (imagesNode != null && imagesNode.ChildNodes != null)
            {
                // Images are numbered from 1 by position among the child nodes; an invalid Base64
                // image is still set, as an empty array.
                for (int i = 0; i < imagesNode.ChildNodes.Count; i++)
                {
                    activity.SetPriceMyTradeImage(this.ParseByteArrayFromBase64String(imagesNode.ChildNodes[i]), i + 1);
                }
            }

            // Returns the parent so the enriched activity, not a new object, is what the caller
            // receives.
            return parent;
        }

        /// <summary></summary>
        protected DOBase ProcessMarketingUnsubscribe(DOBase parent, XmlNode dataObjectNode)
        {
            // Unknown contact or task Ids, or missing ones, leave the matching variable null.
            Guid contactBaseId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_MARKETING_CONTACTID);
            Guid taskId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_MARKETING_TASKID);

            DOContact contact = null;
            if (contactBaseId != Guid.Empty)
            {
                DOContact contact2 = this.CurrentBRCompany.SelectContact(contactBaseId, false);
                if (contact2 != null)
                {
                    contact = contact2;
                }
            }

            DOTask task = null;
            if (taskId != Guid.Empty)
            {
                task = this.CurrentBRWorkflow.SelectTask(taskId, false);
            }

            // Nothing changes without a task, and null is returned so the node is dropped; with a
            // task but no contact, the task is returned with PayloadCustomer set to null.
            if (task != null)
            {
                if (contact != null)
                {
                    int unsubOptions = this.ParseInt(dataObjectNode, SCHEMA_XPATH_MARKETING_UNSUBSCRIBE_OPTIONS);
                    // The integer is cast to a flags enum, so one value can request several
                    // channels; each requested channel is removed from the contact only if it is
                    // currently set.
                    McMarketingUnsubscribe unsubscribeOptions = (McMarketingUnsubscribe)unsubOptions;

                    // Source 
                    int source = this.ParseInt(dataObjectNode, SCHEMA_XPATH_MARKETING_SOURCE);
                    string dispoReason = this.ParseString(dataObjectNode, SCHEMA_XPATH_MARKETING_RESULTCD);

                    if (unsubscribeOptions.HasFlag(McMarketingUnsubscribe.Email) && contact.CorrespondFlags.HasFlag(CorrespondFlag.Email))
                    {
                        contact.CorrespondFlags = contact.CorrespondFlags.Remove(CorrespondFlag.Email);
                    }

                    if (unsubscribeOptions.HasFlag(McMarketingUnsubscribe.Sms) && contact.CorrespondFlags.HasFlag(CorrespondFlag.Mobile1))
                    {
                        contact.CorrespondFlags = contact.CorrespondFlags.Remove(CorrespondFlag.Mobile1);
                    }

                    // The unsubscribe flag is added once; repeated unsubscribe payloads leave the
                    // task flags unchanged.
                    if (!task.MarketingEventFlags.HasFlag(MarketingEventFlags.Unsub))
                    {
                        task.MarketingEventFlags = task.MarketingEventFlags.Add(MarketingEventFlags.Unsub);
                    }
                }

                // Attaching the contact lets ProcessFinalize save the changed correspondence flags
                // together with the task.
                task.PayloadCustomer = contact;
            }

            return task;
        }

        /// <summary></summary>
        protected DOBase ProcessMarketingBounce(DOBase parent, XmlNode dataObjectNode)
        {
            Guid contactBaseId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_MARKETING_CONTACTID);
            Guid taskId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_MARKETING_TASKID);

            DOContact contact = null;
            if (contactBaseId != Guid.Empty)
            {
                DOContact contact2 = this.CurrentBRCompany.SelectContact(contactBaseId, false);
                if (contact2 != null)
                {
                    contact = contact2;
                }
            }

            DOTask task = null;
            if (taskId != Guid.Empty)
            {
                task = this.CurrentBRWorkflow.SelectTask(taskId, false);
            }

            // Both task and contact must resolve; the contact is not attached to the task, so only
            // the task is saved for a bounce.
            if (task != null && contact != null)
            {
                // Source 
                int source = this.ParseInt(dataObjectNode, SCHEMA_XPATH_MARKETING_SOURCE);
                string dispoReason = this.ParseString(dataObjectNode, SCHEMA_XPATH_MARKETING_RESULTCD);

                // The bounce reason is appended to the task description only on the first bounce,
                // so repeated bounces do not append it again.
                if (!task.MarketingEventFlags.HasFlag(MarketingEventFlags.Bounce))
                {
                    task.MarketingEventFlags = task.MarketingEventFlags.Add(MarketingEventFlags.Bounce);
                    task.Description = task.Description + this.ParseString(dataObjectNode, SCHEMA_XPATH_MARKETING_REASON);
                }
            }

            return task;
        }

        /// <summary></summary>
        protected DOBase ProcessMarketingTrackingEvent(DOBase parent, XmlNode dataObjectNode, MarketingEventFlags eventFlags)
        {
            Guid taskId = this.ParseGuid(dataObjectNode, SCHEMA_XPATH_MARKETING_TASKID);

            DOTask task = null;
            if (taskId != Guid.Empty)
            {
                task = this.CurrentBRWorkflow.SelectTask(taskId, false);
            }

            if (task != null)
            {
                // Adding the flag only when absent makes repeated open or click events leave the
                // task unchanged.
                if (!task.MarketingEventFlags.HasFlag(eventFlags))
                {
                    task.MarketingEventFlags = task.MarketingEventFlags.Add(eventFlags);
                }
            }

            return task;
        }

        /// <summary></summary>
        protected DOBase ProcessAdvertisingSetSystemStatus(DOBase parent, XmlNode dataObjectNode)
        {
            // A missing group reference ends processing quietly and returns the parent unchanged.
            string groupName = this.ParseString(dataObjectNode, SCHEMA_XPATH_CONTACT_GROUPREF);
            if (groupName.Length == 0)
            {
                return parent;
            }

            AdvertChannelType advertChannel = (AdvertChannelType)this.ParseEnum(typeof(AdvertChannelType), dataObjectNode, SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_CHANNEL);
            AdvertSystemActionType advertAction = (AdvertSystemActionType)this.ParseEnum(typeof(AdvertSystemActionType), dataObjectNode, SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_ACTION);

            // Find the dealership by reference
            DOContactBase dealership = this.CurrentBRCompany.SelectDealershipsAdmin().GetFirstItem<DOContactBase>(e => e.Reference == groupName);
            // The dealership is found by exact match on its Reference; no match ends processing
            // without changes.
            Guid dealershipId = dealership != null ? dealership.ContactId : Guid.Empty;
            if (dealershipId == Guid.Empty)
            {
                return parent;
            }

            // Step 1 - Find all valid vehicles for the group
            DOBaseCollection vehicles = this.CurrentBRVehicle.SearchVehicles(VehicleView.Main, string.Empty, VehicleSearchField.All, Guid.Empty, dealershipId, VehicleSoldState.InStockOnly);

            // Step 2 - Collect the adverts for the identified vehicles
            DOBaseCollection adverts = this.CurrentBRVehicle.SelectVehicleAdverts(vehicles.Ids, advertChannel);

            // Step 3 - Update the status of the adverts
            foreach (DOVehicleAdvert advert in adverts)
            {
                advert.RequestedSystemStatus = advertAction;
                // Adverts are saved here during parsing, before ProcessFinalize begins its
                // transaction; the returned parent is null at top level, so nothing for this node
                // reaches Items.
                this.CurrentBRVehicle.SaveVehicleAdvert(null, advert);
            }
  
            return parent;
        }
        
        /// <summary>
        /// Reads JSON text from the node named by the notification container constant, deserialises
        /// it with Newtonsoft.Json and hands it to the workflow at once, during parsing; a null
        /// result raises an exception, and ProcessFinalize does nothing for notification payloads.
        /// </summary>
        protected DOBase ProcessNotification(DOBase parent, XmlNode dataObjectNode)
        {
            string jsonBase64 = this.ParseString(dataObjectNode, SCHEMA_XPATH_NOTIFICATION_CONTAINER);

            var notification = Newtonsoft.Json.JsonConvert.DeserializeObject<DTINotification>(jsonBase64);
            if (notification != null)
            {
                this.CurrentBRWorkflow.ProcessNotificationPayload(notification);
                return parent;
            }
            else
            {
                throw new Exception($"Unable to serialise DTI notificaion payload from JSON payload, {notification}");
            }
        }

        #endregion
        #region Parsing Methods

        /// <summary></summary>
        protected Guid ParseCityId(XmlNode parent, string xpath)
        {
            return ParseCityId(parent, xpath, Guid.Empty, true);
        }

        /// <summary></summary>
        protected Guid ParseCityId(XmlNode parent, string xpath, Guid existingId, bool updateWhenEmpty)
        {
            // An absent node gives an empty name, which is then looked up like any other.
            string SchemaPath = this.ParseString(parent, xpath);

            Guid results = existingId;
            // The whole master city collection is fetched on each call and searched for a
            // case-insensitive name match.
            DOLookupExternal city = this.CurrentBREnvironment.SelectLookupExternalCollection(VehicleClass.New, LookupExternalCollection.MasterCity, Guid.Empty, false).GetFirstItem<DOLookupExternal>(e => e.Name.Equals(SchemaPath, StringComparison.InvariantCultureIgnoreCase));
            // Found gives the city Id; not found gives Guid.Empty when updateWhenEmpty is true and
            // otherwise keeps existingId.
            if (city != null)
            {
                results = city.Id;
            }
            else if (updateWhenEmpty)
            {
                results = Guid.Empty;
            }

            return results;
        }

        /// <summary></summary>
        protected Guid ParseCountryId(XmlNode parent, string xpath)
        {
            return ParseCountryId(parent, xpath, Guid.Empty, true);
        }

        /// <summary></summary>
        protected Guid ParseCountryId(XmlNode parent, string xpath, Guid existingId, bool updateWhenEmpty)
        {
            string SchemaPath = this.ParseString(parent, xpath);

            Guid results = existingId;
            // Countries are matched by name ignoring case, with the same found, clear or keep
            // rules as ParseCityId.
            DOCountry country = this.CurrentBREnvironment.SelectCountries(Guid.Empty, false).GetFirstItem<DOCountry>(e => e.Name.Equals(SchemaPath, StringComparison.InvariantCultureIgnoreCase));
            if (country != null)
            {
                results = country.Id;
            }
            else if (updateWhenEmpty)
            {
                results = Guid.Empty;
            }

            return results;
        }

        /// <summary></summary>
        protected byte[] ParseByteArrayFromBase64String(XmlNode imageNode)
        {
            byte[] image = new byte[0];

            // A missing node or blank text returns an empty array without logging.
            if (imageNode != null && !String.IsNullOrWhiteSpace(imageNode.InnerText))
            {
                try
                {
                    image = Convert.FromBase64String(imageNode.InnerText);
                }
                catch (Exception)
                {
                    this.CurrentBREnvironment.SaveSystemEvent(SystemEventType.Warning, SystemEventCategory.System, string.Empty, "PayloadProcessorBase.ParseByteArrayFromBase64String", "The Image may not have been set correctly from an observed Base64 string.");
                }
            }
            
            return image;
        }

        /// <summary></summary>
        protected string ParseString(XmlNode parent, string xpath)
        {
            // Defaults to an empty string with updateWhenEmpty true, so a missing node gives ""
            // rather than null.
            return ParseString(parent, xpath, String.Empty, true);
        }

        /// <summary></summary>
        protected string ParseString(XmlNode parent, string xpath, int maxLength)
        {
            // Same as the two-argument form, with the result cut to maxLength characters.
            return ParseString(parent, xpath, String.Empty, true, maxLength);
        }

        /// <summary></summary>
        protected string ParseString(XmlNode parent, string xpath, string existingField, bool updateWhenEmpty)
        {
            // A maxLength of 0 means no truncation.
            return ParseString(parent, xpath, existingField, updateWhenEmpty, 0);
        }

        /// <summary></summary>
        protected string ParseString(XmlNode parent, string xpath, string existingField, bool updateWhenEmpty, int maxLength)
        {
            // A missing node always keeps existingField; a present node replaces it when
            // updateWhenEmpty is true or its text is not blank. Whitespace-only text with
            // updateWhenEmpty false keeps the existing value.
            XmlNode node = parent.SelectSingleNode(xpath);

            string results = existingField;
            if (node != null)
            {
                if (updateWhenEmpty || !String.IsNullOrWhiteSpace(node.InnerText))
                {
                    results = node.InnerText;
                }
            }

            // The null check is needed because existingField may be null. With maxLength 128, a
            // 200-character value keeps its first 128 characters; shorter values pass through
            // untouched.
            if (maxLength > 0 && results != null)
            {
                if (results.Length > maxLength)
                {
                    results = results.Substring(0, maxLength);
                }
            }

            return results;
        }

        /// <summary></summary>
        protected bool ParseBoolean(XmlNode parent, string xpath)
        {
            return ParseBoolean(parent, xpath, false, true);
        }

        /// <summary></summary>
        protected bool ParseBoolean(XmlNode parent, string xpath, bool existingField, bool updateWhenEmpty)
        {
            string booleanString = ParseString(parent, xpath);

            // The update condition is checked against the text itself; unparseable text keeps
            // existingField even when updateWhenEmpty is true, so "yes" with the default overload
            // gives false.
            bool results = existingField;
            if (updateWhenEmpty || !String.IsNullOrWhiteSpace(booleanString))
            {
                bool value = false;
                if (bool.TryParse(booleanString, out value))
                {
                    results = value;
                }
            }

            return results;
        }

        /// <summary></summary>
        protected DateTime ParseDateTime(XmlNode parent, string xpath)
        {
            // GeneralConstants.MinimumDate serves as both floor and fallback.
            return ParseDateTime(parent, xpath, GeneralConstants.MinimumDate);
        }

        /// <summary></summary>
        protected DateTime ParseDateTime(XmlNode parent, string xpath, DateTime minimumValue)
        {
            // With updateWhenEmpty true and existing equal to the minimum, the result is the
            // parsed date when it is later than the minimum, otherwise the minimum itself.
            return ParseDateTime(parent, xpath, minimumValue, minimumValue, true);
        }

        /// <summary></summary>
        protected DateTime ParseDateTime(XmlNode parent, string xpath, DateTime minimumValue, DateTime existingField, bool updateWhenEmpty)
        {
            string schemaPath = ParseString(parent, xpath);

            DateTime results = existingField;
            DateTime value = DateTime.MinValue;
            // DateTime.TryParse uses the current culture; on failure value stays
            // DateTime.MinValue, which is not later than any realistic minimum.
            DateTime.TryParse(schemaPath, out value);

            // When updating, a later date wins; otherwise a stored value not later than the
            // minimum is raised to the minimum, and a later stored value is kept.
            if (updateWhenEmpty || !String.IsNullOrWhiteSpace(schemaPath))
            {
                if (value > minimumValue)
                {
                    results = value;
                }
                else if (results <= minimumValue)
                {
                    results = minimumValue;
                }
            }

            return results;
        }

        /// <summary></summary>
        protected int ParseInt(XmlNode parent, string xpath)
        {
            string numericString = this.ParseString(parent, xpath);

            int results = 0;
            // Missing, blank, non-integer or out-of-range text gives 0: "12.5" and "abc" both give
            // 0.
            int.TryParse(numericString, out results);

            return results;
        }

        /// <summary></summary>
        protected decimal ParseDecimal(XmlNode parent, string xpath)
        {
            string numericString = this.ParseString(parent, xpath);

            decimal results = decimal.Zero;
            // Missing or unparseable text gives zero; parsing follows the current culture.
            decimal.TryParse(numericString, out results);

            return results;
        }

        /// <summary></summary>
        protected Guid ParseGuid(XmlNode parent, string xpath)
        {
            string guidString = this.ParseString(parent, xpath);

            Guid results = Guid.Empty;
            // Conversion is attempted only for 36-character text, the length of Guid.Empty in the
            // default hyphenated format; braced or unhyphenated forms give Guid.Empty, and a
            // 36-character string that is not a Guid makes the constructor throw.
            if (guidString.Length == results.ToString().Length)
            {
                results = new Guid(guidString);
            }

            return results;
        }

        /// <summary></summary>
        protected object ParseEnum(Type enumType, XmlNode parent, string xpath)
        {
            // Only numeric values are accepted; a member name in the payload parses to 0.
            int enumInt = this.ParseInt(parent, xpath);

            object results;
            // Undefined numbers, including combined flag values not declared as members, fall back
            // to the first entry of Enum.GetValues, which orders members by their underlying
            // value.
            if (Enum.IsDefined(enumType, enumInt))
            {
                results = Enum.ToObject(enumType, enumInt);
            }
            else
            {
                results = Enum.GetValues(enumType).GetValue(0);
            }

            return results;
        }

        /// <summary>
        /// Picks a salesperson and dealership for a new sale or activity, preferring the customer's
        /// latest active opportunity, then the vehicle's company, then a dealership named by the
        /// loyalty code, then a single dealership.
        /// </summary>
        private void SetRoutingDetails(Guid customerId, DOVehicle vehicle, string fromLoyaltyCode, out Guid salesPersonId, out Guid dealershipId)
        {
            DOOpportunity templateOpp = this.CurrentBRTrade.SelectLatestOpportunity(customerId, OpportunityStatus.Active, Guid.Empty);
            // Reuse happens only when the opportunity has both a salesperson and a company;
            // otherwise the fallback rules below run.
            if (templateOpp != null && templateOpp.SalesPersonId != Guid.Empty && templateOpp.CompanyId != Guid.Empty)
            {
                salesPersonId = templateOpp.SalesPersonId;
                dealershipId = templateOpp.CompanyId;
                return;
            }

            Guid useDealershipId = Guid.Empty;
            if (vehicle != null)
            {
                // A vehicle decides the dealership outright, even when its company Id is empty.
                useDealershipId = vehicle.CompanyId;
            }
            else
            {
                DOBaseCollection dealerships = this.CurrentBRCompany.SelectDealerships(Guid.Empty, false);
                if (!string.IsNullOrEmpty(fromLoyaltyCode))
                {
                    // The loyalty code must equal a dealership name exactly, with case-sensitive
                    // comparison.
                    DOContactBase associatedDealership = dealerships.GetFirstItem<DOContactBase>(e => e.Name.Equals(fromLoyaltyCode));
                    if (associatedDealership != null)
                    {
                        useDealershipId = associatedDealership.Id;
                    }
                }
                // With no name match, a sole dealership is used; with two or more, the dealership
                // stays Guid.Empty.
                if (useDealershipId == Guid.Empty && dealerships.Count == 1)
                {
                    useDealershipId = dealerships.FirstOrDefault().Id;
                }
            }

            dealershipId = useDealershipId;
            // The web salesperson is looked up for the chosen dealership, even when that is
            // Guid.Empty.
            salesPersonId = this.CurrentBRTrade.GetWebOpportunitySalespersonId(dealershipId);
            // When a salesperson is found, the dealership becomes that user's parent, or
            // Guid.Empty if the user cannot be loaded; with no salesperson the chosen dealership
            // stays.
            if (salesPersonId != Guid.Empty)
            {
                DOContactBase salesPerson = this.CurrentBRCompany.SelectUser(salesPersonId);
                dealershipId = salesPerson != null ? salesPerson.ParentId : Guid.Empty;
            }
        }

        #endregion
        #region Finalizing

        /// <summary></summary>
        protected void ProcessFinalize(DODataPayload dataPayload)
        {
            // BeginTransaction reports whether it started the transaction, and that result is
            // passed to commit and rollback.
            bool beganTransactionLocally = this.CurrentConnectionAdapter.BeginTransaction();
            try
            {
                // Each command accepts items of one type only; any other item makes the whole
                // batch roll back with a payload exception.
                if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.Sale)
                {
                    foreach (DOBase item in this.Items)
                    {
                        DOSale sale = item as DOSale;
                        if (sale != null)
                        {
                            this.ProcessFinalizeSaveSale(sale);
                        }
                        else
                        {
                            throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN, item.GetType()));
                        }
                    }
                }
                else if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.OpportunityActivity)
                {
                    foreach (DOBase item in this.Items)
                    {
                        DOOpportunityActivity activity = item as DOOpportunityActivity;
                        if (activity != null)
                        {
                            this.ProcessFinalizeSaveOpporActivity(activity);
                        }
                        else
                        {
                            throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN, item.GetType()));
                        }
                    }
                }
                else if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.Contact)
                {
                    foreach (DOBase item in this.Items)
                    {
                        DOContactBase contact = item as DOContactBase;
                        if (contact != null)
                        {
                            // The stored contact, looked up by the payload contact's Id, is passed
                            // alongside the payload version to the save.
                            DOContactBase existingContact = this.CurrentBRCompany.SelectContactBase(contact.Id, false);
                            this.CurrentBRCompany.SaveContactBase(existingContact, contact);
                        }
                        else
                        {
                            throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN, item.GetType()));
                        }
                    }
                }
                else if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.MarketingTaskUpdate)
                {
                    foreach (DOBase item in this.Items)
                    {
                        DOTask task = item as DOTask;
                        if (task != null)
                        {
                            // The task is saved first, then the contact attached by the
                            // unsubscribe builder, if any.
                            DOTask existingTask = this.CurrentBRWorkflow.SelectTask(task.TaskId, false);
                            this.CurrentBRWorkflow.SaveTask(existingTask, task);

                            DOContactBase payloadCustomer = task.PayloadCustomer;
                            if (payloadCustomer != null)
                            {
                                DOContactBase existingCustomer = this.CurrentBRCompany.SelectContactBase(payloadCustomer.Id, false);
                                this.CurrentBRCompany.SaveContactBase(existingCustomer, payloadCustomer);
                            }
                        }
                        else
                        {
                            throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN, item.GetType()));
                        }
                    }
                }
                else if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.VehicleExpense)
                {
                    foreach (DOBase item in this.Items)
                    {
                        DOVehicleExp vehicleExp = item as DOVehicleExp;
                        if (vehicleExp != null)
                        {
                            this.ProcessFinalizeSaveVehicleExp(vehicleExp);
                        }
                        else
                        {
                            throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN, item.GetType()));
                        }
                    }
                }
                else if (dataPayload.PayloadCommand == DataPayloadSchema.DataPayloadCommandType.Notification)
                {
                    // No need to do anything
                }
                else
                {
                    // An unrecognised command is rejected inside the try block, so the transaction
                    // is rolled back before the exception reaches the caller.
                    throw new DataPayloadException(String.Format(DataPayloadSchema.SCHEMA_ERROR_NO_COMMAND_TYPE, dataPayload.PayloadCommand));
                }

                this.CurrentConnectionAdapter.CommitTransaction(beganTransactionLocally);
            }
            catch
            {
                // Rolls back for any failure, then rethrows with throw so the original stack trace
                // is kept.
                this.CurrentConnectionAdapter.RollbackTransaction(beganTransactionLocally);
                throw;
            }
        }

        /// <summary></summary>
        protected void ProcessFinalizeSaveSale(DOSale item)
        {
            // Each sale customer's contact is saved before the sale, passing null as the existing
            // record.
            if (item.SaleCustomers.Count > 0)
            {
                foreach (DOSaleCustomer saleCustomer in item.SaleCustomers)
                {
                    this.CurrentBRCompany.SaveContactBase(null, saleCustomer.Customer);
                }
            }

            this.CurrentBRTrade.SaveSale(null, item);
        }

        /// <summary></summary>
        protected void ProcessFinalizeSaveOpporActivity(DOOpportunityActivity activity)
        {
            // The activity's customer is saved before anything else in this method.
            this.CurrentBRCompany.SaveContactBase(null, activity.Customer);

            // The incoming activity's number is captured before any extra activity is created,
            // because the two numbers are swapped below.
            int activityNo = activity.ActivityNo;

            if (activity.SourceTaskId != Guid.Empty && activity.ActivityType == OpportunityActivityType.MktgOutbound)
            {
                // There will be a task for the outbound marketing - record the sms that was sent from it.
                DOTask outboundTask = this.CurrentBRWorkflow.SelectTask(activity.SourceTaskId, false);
                if (outboundTask != null && !String.IsNullOrWhiteSpace(outboundTask.OutgoingMessageContent))
                {
                    // The source task's outgoing content is read as a JSON marketing output; only
                    // a non-blank SMS text leads to a recorded outgoing SMS.
                    DOMarketingOutput origMarketingOutput = (DOMarketingOutput)Newtonsoft.Json.JsonConvert.DeserializeObject(outboundTask.OutgoingMessageContent, typeof(DOMarketingOutput));
                    if (origMarketingOutput != null && !String.IsNullOrWhiteSpace(origMarketingOutput.SmsOutput))
                    {
                        bool activityAllowed = true;
                        // The duplicate check runs only when the customer has an active
                        // opportunity with this company; without one the SMS activity is always
                        // created.
                        DOOpportunity opportunity = this.CurrentBRTrade.SelectLatestOpportunity(activity.CustomerId, OpportunityStatus.Active, activity.CompanyId);
                        if (opportunity != null)
                        {
                            // Only create an MktgOutgoingSms if there are no others on the opportunity with the same SmsOutput from the origin task
                            DOBaseCollection existingActivities = this.CurrentBRTrade.SelectOpportunityActivitiesByType(opportunity.Id, OpportunityActivityType.MktgOutgoingSms);

                            if (existingActivities.Count > 0)
                            {
                                // An existing outgoing SMS activity whose description equals the
                                // SMS text suppresses the new record.
                                DOBaseCollection matchingActivities = existingActivities.GetItems<DOOpportunityActivity>(e => e.Description == origMarketingOutput.SmsOutput);
                                if (matchingActivities?.Count > 0)
                                {
                                    activityAllowed = false;
                                }
                            }
                        }

                        if (activityAllowed)
                        {
                            DOOpportunityActivity createActivity = this.CurrentBRTrade.CreateOpportunityActivity(OpportunityActivityType.MktgOutgoingSms, null);
                            // The SMS activity takes its date, customer and vehicle from the
                            // outbound task, and its salesperson and company from the incoming
                            // activity.
                            createActivity.StartDate = outboundTask.OrigStartDate;
                            createActivity.CustomerId = outboundTask.Contact1Id;
                            createActivity.VehicleId = outboundTask.Vehicle1Id;
                            createActivity.SalesPersonId = activity.SalesPersonId;
                            createActivity.CompanyId = activity.CompanyId;
                            createActivity.Description = origMarketingOutput.SmsOutput;

                            createActivity.ReferralMethod = activity.ReferralMethod;
                            // This reads the Id of the incoming activity's referral method. A
                            // referral method is only resolved while parsing when the payload
                            // carried a referral method value.
                            if (activity.ReferralMethod != null)
                            {
                                createActivity.ReferralMethodId = activity.ReferralMethod.Id;
                            }

                            // The numbers are swapped: if the incoming activity held N and the new
                            // SMS activity got M, the SMS is saved with N and the incoming
                            // activity with M.
                            activity.ActivityNo = createActivity.ActivityNo;
                            createActivity.ActivityNo = activityNo;

                            this.CurrentBRTrade.SaveOpportunityActivity(null, createActivity);
                        }
                    }
                }
            }

            // A transient opportunity carries only the origin taken from the landing value, and is
            // passed to the activity save.
            var transientOpp = new DOOpportunity() { OriginEnum = activity.TempOpportunityOrigin };
            this.CurrentBRTrade.SaveOpportunityActivity(null, activity, transientOpp);
        }

        /// <summary></summary>
        protected void ProcessFinalizeSaveVehicleExp(DOVehicleExp vehicleExp)
        {
            // The expense is saved with null as the existing record, whether it was newly created
            // or matched to an existing expense.
            this.CurrentBRVehicle.SaveVehicleExpense(null, vehicleExp);
        }

        #endregion
    }
}
