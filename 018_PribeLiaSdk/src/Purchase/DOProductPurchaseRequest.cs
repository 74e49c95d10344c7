/*
 * Purchase request naming the client, product code, package length and quantity, with a static
 * lookup that turns a package type into the product code string placed in ProductCode.
 */
namespace PribeLia.Sdk.Purchase
{
    public class DOProductPurchaseRequest
    {
        /// <summary>
        /// Separate from DORateCard.PackageType despite overlapping names, and numbered on
        /// different values, e.g. Basic_Package is 60 here while Basic is 10 there.
        /// </summary>
        public enum PackageType
        {
            None = 0,
            Featured = 10,
            Super_Featured = 20,
            SiteLink = 30,
            Subtitle = 40,
            Email_Auto_Response = 50,
            Basic_Package = 60,
            Torque_Package = 70,
            Turbo_Package = 80,
            ShowroomTopPicks = 90
        }

        public string ClientCode { get; set; }

        public string ProductCode { get; set; }

        public string PackageLength { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Switches on the package type and returns its fixed code, e.g. Torque_Package gives
        /// "00113"; codes are strings so their leading zeros survive.
        /// </summary>
        public static string GetProductCode(PackageType packageType)
        {
            // Starting empty means None, or any value with no case, falls through and returns
            // string.Empty.
            var productCode = string.Empty;
            switch (packageType)
            {
                case PackageType.Featured:
                    productCode = "04091";
                    break;
                case PackageType.Super_Featured:
                    productCode = "04092";
                    break;
                case PackageType.SiteLink:
                    productCode = "00130";
                    break;
                case PackageType.Subtitle:
                    productCode = "01400";
                    break;
                case PackageType.Email_Auto_Response:
                    productCode = "01811";
                    break;
                case PackageType.Basic_Package:
                    productCode = "00112";
                    break;
                case PackageType.Torque_Package:
                    productCode = "00113";
                    break;
                case PackageType.Turbo_Package:
                    productCode = "00114";
                    break;
                case PackageType.ShowroomTopPicks:
                    productCode = "04093";
                    break;
            }

            return productCode;
        }
    }
}
