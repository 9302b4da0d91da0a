/*
 * Carries no message or data; catchers tell it apart by type only.
 */
using System;

namespace MessageCenter
{
    public class CancelExportException : Exception
    {
        public CancelExportException()
        {
        }
    }
}
