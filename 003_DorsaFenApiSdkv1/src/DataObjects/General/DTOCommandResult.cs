/*
 * Returns a status code, a message and an untyped payload that callers must cast to the expected
 * type.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOCommandResult
    {
        public CommandResultStatus Code
        {
            get; set;
        }
        public string Message
        {
            get; set;
        }
        public object EntityData
        {
            get; set;
        }
    }
}
