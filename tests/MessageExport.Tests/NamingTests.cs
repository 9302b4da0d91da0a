using System.Linq;
using System.Text;
using System.Xml;
using MessageCenter;
using MimeKit;
using Redemption;
using Xunit;

namespace MessageExport.Tests
{
    public class NamingTests
    {
        /// <summary>A message of the mailbox as the exporter reads it (through Redemption's session).</summary>
        internal static RDOMail Message(MimeMessage m)
        {
            Stubs.MailFolder folder = Host.Folder(m);
            return Session.Instance.RDOSession.GetMessageFromID(folder.Messages[0].EntryID, null, 16);
        }

        /// <summary>Saves a part of a profile as profiles.xml holds it and loads it into a fresh one.</summary>
        internal static T RoundTrip<T>(XmlStreamer saved, T fresh) where T : XmlStreamer
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(xml))
            {
                w.WriteStartElement("Part");
                saved.Save(w);
                w.WriteEndElement();
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml.ToString());
            fresh.Load(doc.DocumentElement);
            return fresh;
        }

        [Fact]
        public void AdvancedExpressionSplitsIntoFieldsAndTextAndCheckFindsUnknownFields()
        {
            RDOMail mail = Message(Host.Mail("Report"));
            ExportName name = new ExportName();
            AdvancedNamingSchema adv = name.AdvancedNamingSchema;

            adv.Expression = "%from_name_%importance (%from_email)";
            Assert.True(adv.Check());
            Assert.Equal(new[] { "Alice Archer", "_", "Normal", " (", "alice@example.com", ")" }, adv.GenerateNameFields(mail));

            // a new expression is parsed anew
            adv.Expression = "%from_email";
            Assert.Equal("alice@example.com", adv.GenerateName(mail));

            // an unknown field fails the check and stays as text
            adv.Expression = "%from_name %nosuch";
            Assert.False(adv.Check());
            Assert.Equal("Alice Archer %nosuch", adv.GenerateName(mail));

            // an empty expression gives an empty name (the exporter then applies its empty-name rule)
            adv.Expression = "";
            Assert.Equal("", adv.GenerateName(mail));
        }

        [Fact]
        public void WizardJoinsItsFieldsDroppingEmptyOnesAndPathSeparators()
        {
            MimeMessage m = Host.Mail("Q1/Q2 report");
            m.To.Clear();
            RDOMail mail = Message(m);
            WizardNamingSchema wizard = new ExportName().WizardNamingSchema;
            wizard.ActiveFields = new[] { Field(wizard, "Subject"), new ConstNSField("_"), Field(wizard, "To"), Field(wizard, "FromName") };

            Assert.Equal(new[] { "Q1Q2 report", "_", "Alice Archer" }, wizard.GenerateNameFields(mail));
        }

        [Fact]
        public void NamingSchemasLoadBackFromTheirXmlAndNameAlike()
        {
            RDOMail mail = Message(Host.Mail("Minutes"));
            ExportName name = new ExportName();
            name.AdvancedNamingSchema.Expression = "%from_name-%from_email";
            WizardNamingSchema wizard = name.WizardNamingSchema;
            wizard.ActiveFields = new[] { Field(wizard, "FromName"), new ConstNSField(" on "), Field(wizard, "Subject") };

            ExportName loaded = RoundTrip(name, new ExportName());

            Assert.Equal("%from_name-%from_email", loaded.AdvancedNamingSchema.Expression);
            Assert.Equal("Alice Archer-alice@example.com", loaded.AdvancedNamingSchema.GenerateName(mail));
            Assert.Equal(new[] { "FromName", "Text[ on ]", "Subject" }, loaded.WizardNamingSchema.ActiveFields.Select(f => f.ToString()));
            Assert.Equal("Alice Archer on Minutes", loaded.WizardNamingSchema.GenerateName(mail));
        }

        internal static NSField Field(BaseNamingSchema schema, string name)
        {
            return schema.Fields.First(f => f.Name == name);
        }
    }
}
