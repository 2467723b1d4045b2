/*
 * Message statuses, numbered from None as zero up to Fatal.
 */
namespace FENROZA.Common.Model
{
    public enum MessageStatus
    {
        None,
        Success,
        Info,
        State,
        Trace,
        Debug,
        Warning,
        Error,
        Fatal
    }
}
