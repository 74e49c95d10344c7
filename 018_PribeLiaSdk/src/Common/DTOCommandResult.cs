/*
 * Result envelopes sharing a status Code and Message, with the payload either an untyped object in
 * DTOCommandResult or a typed T in DTOCommandResult<T>.
 */
namespace PribeLia.Sdk.Common
{
    public class DTOCommandResultBase
    {
        public enum CommandResultStatus
        {
            Success = 10,
            PartialError = 20,
            Error = 30
        }

        public CommandResultStatus Code { get; set; }

        public string Message { get; set; }
    }

    public class DTOCommandResult : DTOCommandResultBase
    {
        public object EntityData { get; set; }
    }

    public class DTOCommandResult<T> : DTOCommandResultBase
    {
        public T EntityData { get; set; }
    }
}
