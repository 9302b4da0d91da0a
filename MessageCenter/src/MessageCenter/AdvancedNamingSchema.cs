/*
 * Builds a name for a mail from an expression that mixes field masks with literal text. The
 * expression is cut at each '%' into masks, each mask is matched to a field by its longest prefix,
 * and that field's value plus the mask's leftover text become the name pieces. Parsing is
 * deferred: setting Expression clears m_fields, and the next GenerateNameFields call rebuilds
 * masks and fields. Fields, Masks and Expression also round-trip through XML in DoLoad and DoSave.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Redemption;

namespace MessageCenter
{
    public class AdvancedNamingSchema : BaseNamingSchema
    {
        /// <summary>
        /// Fields matched by the masks; null means the expression still has to be parsed.
        /// </summary>
        private List<NSField> m_fields;
        /// <summary>
        /// Expression segments, each from one '%' up to the next; the first may be plain text.
        /// </summary>
        private List<string> m_masks;
        private string m_expression = string.Empty;

        public AdvancedNamingSchema(List<NSField> fields) : base(fields)
        {
        }

        /// <summary>
        /// Returns field values and literal runs in order, merging adjacent literal text. With a
        /// field whose Mask is "%x", masks "ab" and "%x_" give "ab" (held, then flushed by the
        /// field), the field's value, then "_".
        /// </summary>
        public override string[] GenerateNameFields(RDOMail mail)
        {
            List<string> lst = new List<string>();
            // ParseExpression always returns true, so both steps run whenever m_fields is null;
            // the ParseFields result is not checked, and m_fields stays non-null even if a mask
            // matched nothing, so no reparse follows.
            if (m_fields == null && this.ParseExpression())
                this.ParseFields();

            string prevConst = null;
            for (int i = 0; i < m_masks.Count; i++)
            {
                string[] str = this.Parse(m_masks[i], mail);
                if (str[0] != null)
                {
                    if (!string.IsNullOrEmpty(prevConst))
                    {
                        lst.Add(prevConst);
                    }
                    lst.Add(str[0]);
                    prevConst = str[1];
                }
                else
                    prevConst += str[1];
            }
            if (!string.IsNullOrEmpty(prevConst))
                lst.Add(prevConst);
            return lst.ToArray();
        }
        /// <summary>
        /// Linear search over a fresh copy of the base field list for an exact Mask match; returns
        /// null when none matches.
        /// </summary>
        private NSField FindField(string mask)
        {
            NSField founded = null;

            foreach (NSField nsf in this.Fields)
            {
                if (nsf.Mask == mask)
                {
                    founded = nsf;
                    break;
                }
            }

            return founded;
        }
        protected override void DoLoad(XmlElement node)
        {
            foreach (XmlElement e in node.ChildNodes)
            {
                switch (e.Name)
                {
                    case "Fields":
                        {
                            if (this.m_fields == null)
                                this.m_fields = new List<NSField>();
                            foreach (XmlElement fe in e.ChildNodes)
                            {
                                // Saved names are resolved against the shared field list, so a
                                // name no longer present there is dropped without notice.
                                for (int j = 0; j < this.Fields.Length; j++)
                                {
                                    if (this.Fields[j].Name == fe.InnerText)
                                    {
                                        this.m_fields.Add(this.Fields[j]);
                                    }
                                }
                            }
                        }
                        break;
                    case "Masks":
                        {
                            if (this.m_masks == null)
                                this.m_masks = new List<string>();
                            foreach (XmlElement fe in e.ChildNodes)
                            {
                                this.m_masks.Add(fe.InnerText);
                            }
                        }
                        break;
                    // In the order DoSave writes, Expression comes after Fields, so this setter
                    // clears the fields just loaded and the next GenerateNameFields rebuilds masks
                    // and fields from the expression.
                    case "Expression":
                        this.Expression = e.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void DoSave(System.Xml.XmlWriter wr)
        {
            wr.WriteStartElement("Fields");
            if (this.m_fields != null)
            {
                foreach (NSField f in this.m_fields)
                {
                    wr.WriteStartElement("Field");
                    wr.WriteString(f.Name);
                    wr.WriteEndElement();
                }
            }
            wr.WriteEndElement();

            wr.WriteStartElement("Masks");
            if (this.m_masks != null)
            {
                foreach (string s in this.m_masks)
                {
                    wr.WriteStartElement("Mask");
                    wr.WriteString(s);
                    wr.WriteEndElement();
                }
            }
            wr.WriteEndElement();

            wr.WriteStartElement("Expression");
            wr.WriteString(this.m_expression);
            wr.WriteEndElement();
        }
        public string Expression
        {
            get
            {
                return this.m_expression;
            }
            set
            {
                this.m_expression = value;
                this.m_fields = null;
            }
        }
        /// <summary>
        /// True only if every mask maps to a field; it reparses, replacing m_masks and m_fields.
        /// </summary>
        public bool Check()
        {
            return this.ParseExpression() && this.ParseFields();
        }
        /// <summary>
        /// Splits the expression at each '%'. For "ab%x-%y": text before the first '%' gives "ab",
        /// then "%x-" up to the next '%', then "%y" to the end. An empty expression yields an empty
        /// mask list.
        /// </summary>
        private bool ParseExpression()
        {
            List<string> masks = new List<string>();
            if (!string.IsNullOrEmpty(this.m_expression))
            {
                int i = 0;
                do
                {
                    int nextPercentIndex;
                    if (this.m_expression[i] == '%')
                    {
                        if (i + 1 < this.m_expression.Length)
                            nextPercentIndex = this.m_expression.IndexOf('%', i + 1);
                        else
                            nextPercentIndex = -1;
                    }
                    else
                        nextPercentIndex = this.m_expression.IndexOf('%', i);

                    if (-1 == nextPercentIndex)
                        nextPercentIndex = this.m_expression.Length;

                    masks.Add(this.m_expression.Substring(i, nextPercentIndex - i));

                    i = nextPercentIndex;
                }
                while (i != this.m_expression.Length);

            }
            this.m_masks = new List<string>(masks.ToArray());
            return true;
        }
        /// <summary>
        /// Every prefix of at least two characters equal to a field's Mask adds that field, so one
        /// mask may add several. The first mask with no match, such as a leading literal "ab" or a
        /// lone "%", returns false and stops, leaving m_fields partly filled.
        /// </summary>
        private bool ParseFields()
        {
            this.m_fields = new List<NSField>();
            bool result = true;
            foreach (string m in this.m_masks.ToArray())
            {
                bool found = false;
                for (int i = m.Length; i > 1; i--)
                {
                    NSField fld = this.FindField(m.Substring(0, i));
                    if (fld != null)
                    {
                        this.m_fields.Add(fld);
                        found = true;
                    }
                }
                if (!found)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the value of the field with the longest matching mask prefix and the text after
        /// it: "%x_" with a "%x" field gives that value and "_". With no match the first slot stays
        /// null and a non-empty mask goes whole into the second.
        /// </summary>
        private string[] Parse(string m, RDOMail mail)
        {
            string[] s = new string[2];
            s[0] = null;
            s[1] = null;
            for (int i = m.Length; i > 1; i--)
            {
                NSField fld = this.FindField(m.Substring(0, i));
                if (fld != null)
                {
                    s[0] = fld.Generate(mail);
                    s[1] = m.Substring(i);
                    return s;
                }
            }
            if (!string.IsNullOrEmpty(m))
                s[1] = m;
            return s;
        }
    }
}
