/*
 * Coarse traffic-light status, with None for no status at all.
 */
namespace FENROZA.Common.Model
{
    public enum SimpleMessageStatus
    {
        None,
        Green,
        Yellow,
        Red
    }
}
