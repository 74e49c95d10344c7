/*
 * Represents one task record as JSON. It holds text fields, creator and modifier, dates, and
 * lookup references for type, status, priority and colour. It also holds an assignee and links to
 * up to two vehicles, two sales, two contacts, one sale product and one opportunity activity. Each
 * link appears twice, as a Guid? id property and as a nested object property. The class stores the
 * two independently, so a reader may find an id with a null object or the reverse, and code that
 * writes one has to decide whether to set the other. Every property maps to the camelCase JSON
 * name in its attribute, and nothing is validated or derived.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class DTOTaskResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOTaskResult class.
        /// </summary>
        public DTOTaskResult()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOTaskResult class.
        /// </summary>
        public DTOTaskResult(string name = default(string), string reference = default(string), string comment = default(string), string description = default(string), System.Guid? createdById = default(System.Guid?), System.Guid? modifiedById = default(System.Guid?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), DateTime? startDate = default(DateTime?), System.Guid? taskTypeId = default(System.Guid?), System.Guid? taskStatusId = default(System.Guid?), System.Guid? taskPriorityId = default(System.Guid?), System.Guid? taskColorId = default(System.Guid?), System.Guid? assigneeId = default(System.Guid?), System.Guid? vehicle1Id = default(System.Guid?), System.Guid? vehicle2Id = default(System.Guid?), System.Guid? sale1Id = default(System.Guid?), System.Guid? sale2Id = default(System.Guid?), System.Guid? contact1Id = default(System.Guid?), System.Guid? contact2Id = default(System.Guid?), System.Guid? saleProduct1Id = default(System.Guid?), System.Guid? opportActivity1Id = default(System.Guid?), DTOContactResult createdBy = default(DTOContactResult), DTOContactResult modifiedBy = default(DTOContactResult), DTOLookupInternal taskType = default(DTOLookupInternal), DTOLookupInternal taskStatus = default(DTOLookupInternal), DTOLookupInternal taskPriority = default(DTOLookupInternal), DTOLookupExternal taskColor = default(DTOLookupExternal), DTOContactResult assignee = default(DTOContactResult), DTOVehicleResultLight vehicle1 = default(DTOVehicleResultLight), DTOVehicleResultLight vehicle2 = default(DTOVehicleResultLight), DTOSaleResult sale1 = default(DTOSaleResult), DTOSaleResult sale2 = default(DTOSaleResult), DTOContactResult contact1 = default(DTOContactResult), DTOContactResult contact2 = default(DTOContactResult), DTOSaleProductSummary saleProduct1 = default(DTOSaleProductSummary), DTOOpportunityActivityResult opportActivity1 = default(DTOOpportunityActivityResult), System.Guid? id = default(System.Guid?))
        {
            // The constructor takes thirty-eight optional parameters in this order: text fields,
            // creator and modifier ids, dates, lookup ids, assignee and link ids, nested objects,
            // and last the task's own id. Many neighbouring parameters share the Guid? type, so a
            // positional call that is shifted by one still compiles but stores values in the wrong
            // properties; named arguments avoid this. Inserting or reordering parameters also
            // changes the meaning of existing positional calls.
            Name = name;
            Reference = reference;
            Comment = comment;
            Description = description;
            CreatedById = createdById;
            ModifiedById = modifiedById;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            StartDate = startDate;
            TaskTypeId = taskTypeId;
            TaskStatusId = taskStatusId;
            TaskPriorityId = taskPriorityId;
            TaskColorId = taskColorId;
            AssigneeId = assigneeId;
            Vehicle1Id = vehicle1Id;
            Vehicle2Id = vehicle2Id;
            Sale1Id = sale1Id;
            Sale2Id = sale2Id;
            Contact1Id = contact1Id;
            Contact2Id = contact2Id;
            SaleProduct1Id = saleProduct1Id;
            OpportActivity1Id = opportActivity1Id;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            TaskType = taskType;
            TaskStatus = taskStatus;
            TaskPriority = taskPriority;
            TaskColor = taskColor;
            Assignee = assignee;
            Vehicle1 = vehicle1;
            Vehicle2 = vehicle2;
            Sale1 = sale1;
            Sale2 = sale2;
            Contact1 = contact1;
            Contact2 = contact2;
            SaleProduct1 = saleProduct1;
            OpportActivity1 = opportActivity1;
            // Assigned last to match its place as the final parameter; the order of assignments
            // has no other effect, because each one sets a different property.
            Id = id;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "createdById")]
        public System.Guid? CreatedById { get; set; }

        [JsonProperty(PropertyName = "modifiedById")]
        public System.Guid? ModifiedById { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// StartDate, like CreatedDate and ModifiedDate, is nullable, so a task without a start
        /// date stays null rather than taking DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "taskTypeId")]
        public System.Guid? TaskTypeId { get; set; }

        [JsonProperty(PropertyName = "taskStatusId")]
        public System.Guid? TaskStatusId { get; set; }

        [JsonProperty(PropertyName = "taskPriorityId")]
        public System.Guid? TaskPriorityId { get; set; }

        /// <summary>
        /// The colour id is paired with a DTOLookupExternal object, whereas type, status and
        /// priority use DTOLookupInternal, so code handling these lookups must treat colour with
        /// the external type.
        /// </summary>
        [JsonProperty(PropertyName = "taskColorId")]
        public System.Guid? TaskColorId { get; set; }

        [JsonProperty(PropertyName = "assigneeId")]
        public System.Guid? AssigneeId { get; set; }

        /// <summary>
        /// The numbered slots are fixed properties, so a task can carry at most two vehicles, two
        /// sales, two contacts, one sale product and one opportunity activity; a third link of any
        /// kind has no place in this type.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle1Id")]
        public System.Guid? Vehicle1Id { get; set; }

        [JsonProperty(PropertyName = "vehicle2Id")]
        public System.Guid? Vehicle2Id { get; set; }

        [JsonProperty(PropertyName = "sale1Id")]
        public System.Guid? Sale1Id { get; set; }

        [JsonProperty(PropertyName = "sale2Id")]
        public System.Guid? Sale2Id { get; set; }

        [JsonProperty(PropertyName = "contact1Id")]
        public System.Guid? Contact1Id { get; set; }

        [JsonProperty(PropertyName = "contact2Id")]
        public System.Guid? Contact2Id { get; set; }

        [JsonProperty(PropertyName = "saleProduct1Id")]
        public System.Guid? SaleProduct1Id { get; set; }

        [JsonProperty(PropertyName = "opportActivity1Id")]
        public System.Guid? OpportActivity1Id { get; set; }

        [JsonProperty(PropertyName = "createdBy")]
        public DTOContactResult CreatedBy { get; set; }

        [JsonProperty(PropertyName = "modifiedBy")]
        public DTOContactResult ModifiedBy { get; set; }

        [JsonProperty(PropertyName = "taskType")]
        public DTOLookupInternal TaskType { get; set; }

        [JsonProperty(PropertyName = "taskStatus")]
        public DTOLookupInternal TaskStatus { get; set; }

        [JsonProperty(PropertyName = "taskPriority")]
        public DTOLookupInternal TaskPriority { get; set; }

        [JsonProperty(PropertyName = "taskColor")]
        public DTOLookupExternal TaskColor { get; set; }

        [JsonProperty(PropertyName = "assignee")]
        public DTOContactResult Assignee { get; set; }

        /// <summary>
        /// Vehicles here use DTOVehicleResultLight, whereas DTOSaleVehicle uses DTOVehicleSummary,
        /// so the two cannot be assigned to each other directly.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle1")]
        public DTOVehicleResultLight Vehicle1 { get; set; }

        [JsonProperty(PropertyName = "vehicle2")]
        public DTOVehicleResultLight Vehicle2 { get; set; }

        [JsonProperty(PropertyName = "sale1")]
        public DTOSaleResult Sale1 { get; set; }

        [JsonProperty(PropertyName = "sale2")]
        public DTOSaleResult Sale2 { get; set; }

        [JsonProperty(PropertyName = "contact1")]
        public DTOContactResult Contact1 { get; set; }

        [JsonProperty(PropertyName = "contact2")]
        public DTOContactResult Contact2 { get; set; }

        [JsonProperty(PropertyName = "saleProduct1")]
        public DTOSaleProductSummary SaleProduct1 { get; set; }

        [JsonProperty(PropertyName = "opportActivity1")]
        public DTOOpportunityActivityResult OpportActivity1 { get; set; }

        /// <summary>
        /// The task's own identifier, separate from all the link ids above; it is null on an
        /// instance built without it.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

    }
}
