/*
 * Exception type with no message or state; only its type distinguishes it.
 */
using System;

namespace MessageCenter
{
    public sealed class CancelException : Exception
    {
        public CancelException()
        {
        }
    }
}
