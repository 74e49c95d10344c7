/*
 * Holds the MBI answers that DOSaleProduct keeps as JSON in CustomFieldsJson, read and written
 * through CustomFieldsMbi.
 */
namespace Welvorio.Package.Core.DataObjects
{
    using GarveRo.Core.DataObjects;

    public partial class DOSaleProduct
    {
        public class DOSaleProductMbi
        {
            /// <summary>
            /// Each question is a nullable QuestionResult, so an unanswered question stays null
            /// instead of taking the enum's default; two of the questions have a free-text Reason
            /// companion.
            /// </summary>
            public QuestionResult? IsVehicleInVehicleStock
            {
                get; set;
            }

            public string IsVehicleInVehicleStockReason
            {
                get; set;
            }

            public QuestionResult? IsPolicySaleTimeArranged
            {
                get; set;
            }

            public string IsPolicySaleTimeArrangedReason
            {
                get; set;
            }

            public QuestionResult? IsVehicleUseHireReward
            {
                get; set;
            }

            public QuestionResult? HasRoadsideAssist
            {
                get; set;
            }

            public QuestionResult? HasAdditionalTowingCapacity
            {
                get; set;
            }

            public QuestionResult? IsConsumableCoverRequired
            {
                get; set;
            }

            public QuestionResult? IsDiagnosticRequired
            {
                get; set;
            }
        }
    }
}
