using System;
using Redemption;

namespace MessageCenter
{
    public class FromEmailNameNSField : NSField
    {
        public FromEmailNameNSField()
            : base("FromEmail", "%from_email",true)
        {

        }

        public override string Generate(RDOMail mail)
        {
            return mail.SenderEmailAddress;

        }
    }
}
