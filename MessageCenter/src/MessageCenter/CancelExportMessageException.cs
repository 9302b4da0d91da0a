/*
 * Parameterless exception whose type alone signals the condition to its catcher.
 */
using System;

namespace MessageCenter
{
    public class CancelExportMessageException : Exception
    {
        public CancelExportMessageException()
        {
        }
    }
}
