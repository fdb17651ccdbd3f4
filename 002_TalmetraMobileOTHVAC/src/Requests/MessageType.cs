/*
 * Flags marking the kind of a service message, so a message can carry several at once.
 */
using System;

namespace Talmetra.Mobile.OTHVAC.Requests
{
    [Flags]
    public enum MessageType
    {
        Default = 0,
        Warning = 1,
        Exception = 2,
        GenericError = 4,
        ValidationError = 8,
        AuthorizationError = 16,
        RecordNotFoundError = 32,
        /// <summary>
        /// Each part is a distinct bit, so the sum equals a bitwise OR, giving 62: every error
        /// flag, but not Warning.
        /// </summary>
        Error = GenericError + ValidationError + AuthorizationError + RecordNotFoundError + Exception
    }
}
