/*
 * Holds one ExtenSpec entry: its id, a type enum and a key enum, a property name and eight string
 * parameters.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOExtenSpec : DTOBase
    {
        public string PropertyName { get; set; }
        public int ExtenSpecId { get; set; }
        public Enums.ExtenSpecType ExtenSpecType { get; set; }
        public Enums.ExtenSpecKey ExtenSpecKey { get; set; }
        /// <summary>
        /// All eight parameters are plain strings with no typing or validation here; unset ones
        /// stay null.
        /// </summary>
        public string ParamVal1 { get; set; }
        public string ParamVal2 { get; set; }
        public string ParamVal3 { get; set; }
        public string ParamVal4 { get; set; }
        public string ParamVal5 { get; set; }
        public string ParamVal6 { get; set; }
        public string ParamVal7 { get; set; }
        public string ParamVal8 { get; set; }

    }

}
