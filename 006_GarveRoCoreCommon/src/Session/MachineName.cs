namespace GarveRo.Core.Common.Session
{
    /// <summary>
    /// The name of the workstation this session runs on, as a task completed on it records.
    /// </summary>
    public static class MachineName
    {
        public static string Value
        {
            get { return System.Environment.MachineName; }
        }
    }
}
