/*
 * Bit-flag enum for messages; None, zero, is its only value.
 */
using System;


namespace FENROZA.Common.Model
{
    [Flags]
    public enum MessageFlags
    {
        None = 0
    }
}
