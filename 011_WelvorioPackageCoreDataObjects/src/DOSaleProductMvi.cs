/*
 * Defines the MVI options and their driver list, which DOSaleProduct serializes into
 * CustomFieldsJson through MviFields. DOSaleProductMvi holds cover flags, amounts, lookup ids,
 * payment details and quote figures. It also contains a list of DOSaleProductMviDriver entries, so
 * drivers are stored inside the same JSON text rather than in rows of their own.
 */
namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using GarveRo.Core.DataObjects;
    using System.Collections.Generic;
    using GarveRo.Core.Common.Constants;

    public partial class DOSaleProduct
    {
        public class DOSaleProductMvi
        {
            /// <summary>
            /// An empty Drivers list at construction lets a freshly created options object, such as
            /// the one Deserialize makes when there is no JSON, take drivers without a null check.
            /// </summary>
            public DOSaleProductMvi()
            {
                this.Drivers = new List<DOSaleProductMviDriver>();
            }

            public List<DOSaleProductMviDriver> Drivers
            {
                set;
                get;
            }

            /// <summary>
            /// Nullable flags and amounts keep an unanswered value apart from false or zero.
            /// </summary>
            public bool? ExcludeDriversUnder25 { get; set; }

            public bool? IsImmobilizerConfirmed { get; set; }

            public bool? AllowNamedDriversOnly { get; set; }

            public bool? HasNoClaimsBonusProtection { get; set; }

            public bool? HasRoadsideAssistance { get; set; }

            public bool? HasWindscreenCover { get; set; }

            public decimal? VoluntaryExcessAmount { get; set; }

            public decimal? RentalCarExcessAmount { get; set; }

            public Guid VehicleGaragingAreaId { get; set; }

            public Guid VehicleParkingTypeId { get; set; }

            public int VehicleAnnualDistanceDriven { get; set; }

            public Guid VehicleIntendedUseId { get; set; }

            /// <summary>
            /// Text behind DOSaleProduct.MviGeneralQuestionAnswersMemberFlags, which converts it to
            /// and from an int array through SplitIntArray and MergeIntArray.
            /// </summary>
            public string GeneralQuestionAnswersCsv { get; set; }

            public Guid PaymentMethodId { get; set; }

            public Guid PaymentPeriodId { get; set; }

            public bool? IsImmobilizerRequired { get; set; }

            public TimePeriod PaymentFrequency { get; set; }

            public int PaymentDay { get; set; }

            public DateTime PaymentDate { get; set; }

            public string DirectDebitBankAccName { get; set; }

            public string DirectDebitBankAccNo { get; set; }

            public string PaymentCustomerFirstName { get; set; }

            public string PaymentCustomerLastName { get; set; }

            public string PaymentCustomerPostalAddressLine1 { get; set; }

            public string PaymentCustomerPostalAddressLine2 { get; set; }

            public string PaymentCustomerPostalAddressSuburb { get; set; }

            public Guid PaymentCustomerPostalAddressCityId { get; set; }

            public string PaymentCustomerPostalAddressPostCode { get; set; }

            /// <summary>
            /// Quote figures kept apart from the line's own SaleTaxStatusEnum, SaleAmount and
            /// SaleTaxAmount columns.
            /// </summary>
            public TaxStatusEnum QuoteSaleTaxStatusEnum { get; set; }

            public decimal QuoteSaleAmount { get; set; }

            public decimal QuoteSaleTaxAmount { get; set; }
        }

        /// <summary>
        /// Derives from DOBase for Id and Caption, but its auto-properties do no persistence check
        /// or dirty marking. It lives in the Drivers list of the MVI object, which is serialized
        /// into CustomFieldsJson.
        /// </summary>
        public class DOSaleProductMviDriver : DOBase
        {
            public DOSaleProductMviDriver()
                : this(true)
            {
                this.BirthDate = GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate;
            }

            public DOSaleProductMviDriver(bool init)
                : base(init)
            {
                this.Initialize(init);
                // BirthDate is set after Initialize, so a new driver starts at
                // GeneralConstants.MinimumDate; the parameterless constructor sets it again after
                // chaining here.
                this.BirthDate = GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate;
            }

            /// <summary>
            /// Id is MviDriverId under another name.
            /// </summary>
            public override Guid Id
            {
                get { return this.MviDriverId; }
                set { this.MviDriverId = value; }
            }

            public Guid MviDriverId { get; set; }

            /// <summary>
            /// Always empty; drivers have no display caption.
            /// </summary>
            public override string Caption
            {
                get { return string.Empty; }
            }

            public Salutation Salutation { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public DateTime BirthDate { get; set; }

            public Guid GenderId { get; set; }

            public Guid LicenceTypeId { get; set; }

            public Guid LicenceYearsId { get; set; }

            public Guid LicenceCountryId { get; set; }

            public Guid IncidentsIn5Years { get; set; }

            public Guid IncidentsIn12Months { get; set; }

            public int PercentageUse { get; set; }
        }
    }
}
