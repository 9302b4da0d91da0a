/*
 * Ignores the mail and returns the text given at construction; ToString shows it as Text[...].
 */
using Redemption;

namespace MessageCenter
{
    public class ConstNSField : NSField
    {
        private string m_value;
        public ConstNSField(string text) : base("Const", string.Empty, false)
        {
            m_value = text;
        }

        public override string Generate(RDOMail mail)
        {
            return m_value;
        }

        public override string ToString()
        {
            return "Text[" + m_value + "]";
        }

        public string Value()
        {
            return this.m_value;
        }
    }
}
