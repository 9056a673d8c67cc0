namespace DMSShare.Constants
{
    /// <summary>
    /// Values of command.result: the client inserts Pending, the server sets Accepted (done)
    /// or Failed.
    /// </summary>
    public enum CommandResult
    {
        Pending = 0,
        Accepted = 1,
        Failed = 2
    }
}
