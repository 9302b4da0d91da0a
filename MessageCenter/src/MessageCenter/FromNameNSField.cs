using System;
using Redemption;

namespace MessageCenter
{
    public class FromNameNSField : NSField
    {
        public FromNameNSField()
            : base("FromName", "%from_name",true)
        {

        }

        public override string Generate(RDOMail mail)
        {
            return mail.SenderName;

        }
    }
}
