namespace DMSShare.Constants
{
    /// <summary>
    /// Values of command.result: the client inserts Pending, the server sets Accepted (done),
    /// Failed, or Running (a logger download still going on).
    /// </summary>
    public enum CommandResult
    {
        Pending = 0,
        Accepted = 1,
        Failed = 2,
        Running = 3
    }
}
