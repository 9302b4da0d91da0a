/*
 * Loads and saves the configuration file: Load parses it and runs XmlStreamer.Load, where
 * DoCreateElement yields an ExportProfile for each top-level exports element; Save writes the
 * given streamer inside an exports element.
 */
using System.Xml;

namespace MessageCenter
{
	public class XmlConfig : XmlStreamer
	{
		public XmlConfig()
		{ }

		public void Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			Load(doc);
		}

		public void Save(string path, XmlStreamer root)
		{
			XmlDocument doc = new XmlDocument();
			using (XmlWriter wr = doc.CreateNavigator().AppendChild()) {
				wr.WriteStartElement("exports");
				root.Save(wr);
				wr.WriteEndElement();
			}
			doc.Save(path);
		}

		protected override XmlStreamer DoCreateElement(string name)
		{
			XmlStreamer ch = null;

			if ("exports" == name) {
				ch = new ExportProfile();
			}

			return ch;
		}
	}
}
