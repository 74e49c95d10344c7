namespace Welvorio.Package.Core.DataObjects
{
    public static class DataContractDataConstants
    {
        /// <summary>
        /// The data contract namespace of the data objects' enums: the one WCF gives by default to
        /// a contract in this CLR namespace.
        /// </summary>
        public const string Namespace = "http://schemas.datacontract.org/2004/07/Welvorio.Package.Core.DataObjects";
    }
}
