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
