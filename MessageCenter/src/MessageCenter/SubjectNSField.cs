/*
 * Naming-schema field whose name part is the mail's subject text, which the schema sanitizes
 * later.
 */
using Redemption;

namespace MessageCenter
{
    public class SubjectNSField : NSField
    {
        public SubjectNSField()
            : base("Subject", "E-mail subject", true) { }

        public override string Generate(RDOMail mail)
        {
            return mail.Subject;
        }
    }
}
