/*
 * Naming-schema field whose name part is the mail's To line as Redemption returns it.
 */
using Redemption;

namespace MessageCenter
{
    public class ToNSField : NSField
    {
        public ToNSField()
            : base("To", "E-mail (To) (1)", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.To;
        }
    }
}
