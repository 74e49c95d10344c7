/*
 * Result envelopes that pair a CommandResultStatus code and message with entity data. The plain
 * class holds the data as object, and the generic class types it as T, with a constructor that
 * sets both code and data.
 */
namespace DorsaFen.Api.Sdk
{
    public class DTOCommandResult
    {
        public CommandResultStatus Code { get; set; }
        public string Message { get; set; }
        public object EntityData { get; set; }
    }
    public class DTOCommandResult<T>
    {
        public DTOCommandResult(){}
        public DTOCommandResult(CommandResultStatus code, T data)
        {
            Code = code;
            EntityData = data;
        }
        public CommandResultStatus Code { get; set; }
        public string Message { get; set; }
        public T EntityData { get; set; }
    }
}
