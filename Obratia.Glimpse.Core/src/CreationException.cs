/*
 * Declares an exception type that adds no members of its own, with empty, message, and
 * message-plus-inner-exception constructors, each passing straight to Exception.
 */
using Microsoft.Extensions.Logging;

using System;

namespace Obratia.Glimpse.Core
{
    public class CreationException : Exception
    {
        public CreationException()
        {
        }

        public CreationException(string message) : base(message)
        {
        }

        public CreationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
