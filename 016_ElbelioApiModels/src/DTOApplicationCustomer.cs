/*
 * Describes one applicant inside an application as a JSON object. It holds identity and contact
 * fields, a current and a previous address, household and employment details, and five financial
 * items for income and expenses. Every property is nullable and the class has no logic, so
 * whatever the JSON carries reaches the consumer unchanged, and an absent key gives null. It is
 * built either by Json.NET through the empty constructor and setters, or directly through the
 * constructor with optional arguments.
 */
using System;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOApplicationCustomer
    {
        /// <summary>
        /// Json.NET creates the object with this constructor, then sets each mapped property from
        /// the matching JSON key.
        /// </summary>
        public DTOApplicationCustomer() { }

        /// <summary>
        /// Each argument defaults to null and is copied to its property. Nested addresses and
        /// financial items are kept by reference, not copied. Many string parameters run in a row,
        /// so named arguments keep a first name from landing in the middle-name slot.
        /// </summary>
        public DTOApplicationCustomer(string identificationType = null, string identificationNumber = null, string identificationVersion = null, string title = null, string gender = null, string firstName = null, string middleName = null, string lastName = null, DateTime? birthDate = null, string emailAddress = null, string mobileNumber = null, DTOApplicationAddress addressCurrent = null, DTOApplicationAddress addressPrevious = null, string maritalStatus = null, int? dependentsNumber = null, string livingSituation = null, string employmentStatus = null, string employerName = null, string employmentRole = null, string timeInEmployment = null, DTOFinancialItem income = null, DTOFinancialItem expenseMortgageRent = null, DTOFinancialItem expenseHirePurchase = null, DTOFinancialItem expenseCreditCard = null, DTOFinancialItem expenseOther = null, string driverLicenceType = null, string tenancyType = null, string otherTenancyType = null, int? employmentDurationMonths = null, string residencyStatus = null)
        {
            IdentificationType = identificationType;
            IdentificationNumber = identificationNumber;
            IdentificationVersion = identificationVersion;
            Title = title;
            Gender = gender;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            BirthDate = birthDate;
            EmailAddress = emailAddress;
            MobileNumber = mobileNumber;
            AddressCurrent = addressCurrent;
            AddressPrevious = addressPrevious;
            MaritalStatus = maritalStatus;
            DependentsNumber = dependentsNumber;
            LivingSituation = livingSituation;
            EmploymentStatus = employmentStatus;
            EmployerName = employerName;
            EmploymentRole = employmentRole;
            TimeInEmployment = timeInEmployment;
            Income = income;
            ExpenseMortgageRent = expenseMortgageRent;
            ExpenseHirePurchase = expenseHirePurchase;
            ExpenseCreditCard = expenseCreditCard;
            ExpenseOther = expenseOther;
            DriverLicenceType = driverLicenceType;
            TenancyType = tenancyType;
            OtherTenancyType = otherTenancyType;
            EmploymentDurationMonths = employmentDurationMonths;
            ResidencyStatus = residencyStatus;
        }

        [JsonProperty(PropertyName = "identificationType")]
        public string IdentificationType { get; set; }

        [JsonProperty(PropertyName = "identificationNumber")]
        public string IdentificationNumber { get; set; }

        [JsonProperty(PropertyName = "identificationVersion")]
        public string IdentificationVersion { get; set; }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "gender")]
        public string Gender { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "middleName")]
        public string MiddleName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Read from a JSON date string. An absent key leaves null, not DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "birthDate")]
        public DateTime? BirthDate { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "mobileNumber")]
        public string MobileNumber { get; set; }

        /// <summary>
        /// AddressCurrent and AddressPrevious share one type, so the same postcode and duration
        /// behaviour applies to both. Either one may be null independently.
        /// </summary>
        [JsonProperty(PropertyName = "addressCurrent")]
        public DTOApplicationAddress AddressCurrent { get; set; }

        [JsonProperty(PropertyName = "addressPrevious")]
        public DTOApplicationAddress AddressPrevious { get; set; }

        [JsonProperty(PropertyName = "maritalStatus")]
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Null means the value was not supplied, while 0 is a stated count of none.
        /// </summary>
        [JsonProperty(PropertyName = "dependentsNumber")]
        public int? DependentsNumber { get; set; }

        [JsonProperty(PropertyName = "livingSituation")]
        public string LivingSituation { get; set; }

        [JsonProperty(PropertyName = "employmentStatus")]
        public string EmploymentStatus { get; set; }

        [JsonProperty(PropertyName = "employerName")]
        public string EmployerName { get; set; }

        [JsonProperty(PropertyName = "employmentRole")]
        public string EmploymentRole { get; set; }

        /// <summary>
        /// TimeInEmployment is free text and EmploymentDurationMonths a month count. They are set
        /// separately and never reconciled here.
        /// </summary>
        [JsonProperty(PropertyName = "timeInEmployment")]
        public string TimeInEmployment { get; set; }

        /// <summary>
        /// Each financial item is its own nested object and may be null. The class keeps no total
        /// of income or expenses.
        /// </summary>
        [JsonProperty(PropertyName = "income")]
        public DTOFinancialItem Income { get; set; }

        [JsonProperty(PropertyName = "expenseMortgageRent")]
        public DTOFinancialItem ExpenseMortgageRent { get; set; }

        [JsonProperty(PropertyName = "expenseHirePurchase")]
        public DTOFinancialItem ExpenseHirePurchase { get; set; }

        [JsonProperty(PropertyName = "expenseCreditCard")]
        public DTOFinancialItem ExpenseCreditCard { get; set; }

        [JsonProperty(PropertyName = "expenseOther")]
        public DTOFinancialItem ExpenseOther { get; set; }

        [JsonProperty(PropertyName = "driverLicenceType")]
        public string DriverLicenceType { get; set; }

        [JsonProperty(PropertyName = "tenancyType")]
        public string TenancyType { get; set; }

        /// <summary>
        /// OtherTenancyType sits beside TenancyType as a separate string. Nothing here requires one
        /// to be set when the other holds a given value.
        /// </summary>
        [JsonProperty(PropertyName = "otherTenancyType")]
        public string OtherTenancyType { get; set; }

        [JsonProperty(PropertyName = "employmentDurationMonths")]
        public int? EmploymentDurationMonths { get; set; }

        [JsonProperty(PropertyName = "residencyStatus")]
        public string ResidencyStatus { get; set; }
    }
}
