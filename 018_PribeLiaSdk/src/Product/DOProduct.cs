/*
 * Product entry with code, display name and an integer capacity.
 */
namespace PribeLia.Sdk.Product
{
    public class DOProduct
    {
        public string ProductCode { get; set; }

        public string ProductName { get; set; }

        public int ProductCapacity { get; set; }
    }
}
