/*
 * Naming-schema field that renders a mail's received date as day.month.year without zero padding,
 * so day 5 of month 3 gives "5.3." followed by the year.
 */
using Redemption;

namespace MessageCenter
{
    public class ReceiveDateNSField : NSField
    {
        public ReceiveDateNSField()
            : base("Receive Date", "MM/dd/yyyy", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.ReceivedTime.Day.ToString() + "." +
                mail.ReceivedTime.Month.ToString() + "." +
                mail.ReceivedTime.Year.ToString();
        }

    }
}
