using System;
using Redemption;

namespace MessageCenter
{
    public class ImportanceNSField : NSField
    {
        public ImportanceNSField()
            : base("Importance", "%importance",true)
        {

        }

        public override string Generate(RDOMail mail)
        {
            return new string[] { "Low", "Normal", "High" }[mail.Importance];

        }
    }
}
