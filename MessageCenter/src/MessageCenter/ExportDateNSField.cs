/*
 * Ignores the mail and returns the current local date as day.month.year with no zero padding; the
 * base receives "ExportDate" and "%export_date".
 */
using System;
using Redemption;

namespace MessageCenter
{
    public class ExportDateNSField : NSField
    {
        public ExportDateNSField()
            : base("ExportDate", "%export_date",true)
        {

        }

        public override string Generate(RDOMail mail)
        {
            return DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString();

        }
    }
}
