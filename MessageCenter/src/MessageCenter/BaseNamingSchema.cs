/*
 * Base for naming schemas: keeps the field list it is given, returns a copy of it from Fields, and
 * builds a name by joining whatever pieces GenerateNameFields returns.
 */
using System.Collections.Generic;
using Redemption;

namespace MessageCenter
{
    public abstract class BaseNamingSchema : XmlStreamer, INamingSchema
    {
        private List<NSField> m_allFields;
        public BaseNamingSchema(List<NSField> allfields)
        {
            this.m_allFields = allfields;
        }
        public string GenerateName(RDOMail mail)
        {
            string res = string.Empty;
            foreach (string nm in this.GenerateNameFields(mail))
                res += nm;
            return res;
        }
        public NSField[] Fields
        {
            get
            {
                return this.m_allFields.ToArray();
            }
        }
        /// <summary>
        /// The default returns one null piece, which the concatenation in GenerateName turns into
        /// an empty name.
        /// </summary>
        public virtual string[] GenerateNameFields(RDOMail mail)
        {
            return new string[1];
        }
    }
}
