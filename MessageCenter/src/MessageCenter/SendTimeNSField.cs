/*
 * Naming-schema field that renders a mail's sent time as hour.minute.second on the 24-hour clock
 * without padding, so 14:05:07 becomes "14.5.7".
 */
using Redemption;

namespace MessageCenter
{
    public class SendTimeNSField : NSField
    {
        public SendTimeNSField()
            : base("Send Time", "hh:mm:ss tt", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.SentOn.Hour.ToString() + "." +
                mail.SentOn.Minute.ToString() + "." +
                mail.SentOn.Second.ToString();
        }
    }
}
