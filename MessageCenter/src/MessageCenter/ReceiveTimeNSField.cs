/*
 * Naming-schema field that renders a mail's received time as hour.minute.second on the 24-hour
 * clock without padding, so 14:05:07 becomes "14.5.7".
 */
using Redemption;

namespace MessageCenter
{
    public class ReceiveTimeNSField : NSField
    {
        public ReceiveTimeNSField()
            : base("Receive Time", "hh:mm:ss tt", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.ReceivedTime.Hour.ToString() + "." +
                mail.ReceivedTime.Minute.ToString() + "." +
                mail.ReceivedTime.Second.ToString();
        }
    }
}
