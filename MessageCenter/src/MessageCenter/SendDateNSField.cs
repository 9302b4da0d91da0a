/*
 * Naming-schema field that renders a mail's sent date as day.month.year without zero padding, so
 * day 5 of month 3 gives "5.3." followed by the year.
 */
using Redemption;

namespace MessageCenter
{
    public class SendDateNSField : NSField
    {
        public SendDateNSField()
            : base("Send Date", "MM/dd/yyyy", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.SentOn.Day.ToString() + "." +
                mail.SentOn.Month.ToString() + "." +
                mail.SentOn.Year.ToString();
        }
    }
}
